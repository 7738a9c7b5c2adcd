/*
 * Plays the death animation on entry. Each frame after that, it calls OnAnimationDeath once the
 * owner has a mesh renderer that no camera can see.
 */
using UnityEngine;

public class State_Death : TFSM<State_Death>
{
	public override void Enter()
	{
		mOwner.PlayAnimation(mOwner.ANIMATION_DEATH, false, QueueMode.PlayNow);
	}
	
	public override bool Execute()
	{
        if (mOwner.meshRenderer && !mOwner.meshRenderer.isVisible)
            mOwner.OnAnimationDeath();
        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
