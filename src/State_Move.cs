using UnityEngine;

public class State_Move : TFSM<State_Move>
{
    /// <summary>
    /// elapsed is never reset in Enter, so after the first 0.5 seconds Execute returns false at
    /// once.
    /// </summary>
    float elapsed = 0.0f;
    float waiting_time = 0.5f;
    public override void Enter()
	{
	}
	
	public override bool Execute()
	{
        elapsed += Time.deltaTime;
        if (elapsed > waiting_time)
        {
            return false;
        }
        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
