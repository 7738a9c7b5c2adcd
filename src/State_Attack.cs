/*
 * Plays the idle-attack animation and falls back to the idle animation once nothing is playing.
 * While idling, the owner turns toward the Transform passed as data. After attackDelay seconds
 * from entry it calls OnReturnState.
 */
using UnityEngine;

public class State_Attack : TFSM<State_Attack>
{
	float attackElapsed = 0.0f;
	Transform target = null;
	public override void Enter()
	{
		attackElapsed = 0;
		mOwner.PlayAnimation(mOwner.ANIMATION_IDLE_ATTACK, false, QueueMode.PlayNow);
		target = GetData<Transform>();
	}

	public override bool Execute()
	{
		attackElapsed += Time.deltaTime;
		if (!mOwner.animation.isPlaying)
		{
			mOwner.PlayAnimation(mOwner.ANIMATION_IDLE_01, false, QueueMode.PlayNow);
		}
		if (attackElapsed >= mOwner.attackDelay)
		{
			mOwner.OnReturnState();
		}
		else if (mOwner.playAnimationName == mOwner.ANIMATION_IDLE_01)
		{
			mOwner.LookAt(target.position - mOwner.position, mOwner.rotateSpeed);
		}
		return base.Execute();
	}

	public override void Exit()
	{
	}
}
