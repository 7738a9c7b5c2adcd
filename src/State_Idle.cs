using UnityEngine;

public class State_Idle : TFSM<State_Idle>
{
	/// <summary>
	/// Plays the idle clip on entry and does nothing else.
	/// </summary>
	public override void Enter()
	{
        mOwner.PlayAnimation(mOwner.ANIMATION_IDLE_01, false, QueueMode.PlayNow);
    }
	
	public override bool Execute()
	{
        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
