/*
 * An empty state: Enter and Exit do nothing, and Execute defers to the base class.
 */
using UnityEngine;

public class State_Freeze : TFSM<State_Freeze>
{
	public override void Enter()
	{
	}
	
	public override bool Execute()
	{
        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
