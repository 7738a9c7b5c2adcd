/*
 * Fades the owner out over one second. Alpha falls linearly from 1 (for example, 0.25 at 0.75 s).
 * Once the second has passed, alpha is forced to 0, OnAnimationDisappear is called and Execute
 * returns false.
 */
using UnityEngine;

public class State_Disappear : TFSM<State_Disappear>
{
    float elapsed = 0.0f;
    float waiting_time = 1.0f;

	public override void Enter()
	{
        elapsed = 0.0f;
        mOwner.PlayAnimation(mOwner.ANIMATION_IDLE_01, false, QueueMode.PlayNow);
    }
	
	public override bool Execute()
	{
        elapsed += Time.deltaTime;
        mOwner.SetAlpha(1.0f - (elapsed / waiting_time));
        if (elapsed > waiting_time)
        {
            mOwner.SetAlpha(0.0f);
            mOwner.OnAnimationDisappear();
            return false;
        }
        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
