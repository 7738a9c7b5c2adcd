using UnityEngine;

public class State_Move : TFSM<State_Move>
{
    /// <summary>
    /// elapsed is reset in Enter, so Execute returns false once 0.5 seconds have passed since
    /// entering.
    /// </summary>
    float elapsed = 0.0f;
    float waiting_time = 0.5f;
    public override void Enter()
	{
        elapsed = 0.0f;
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
