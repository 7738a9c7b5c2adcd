/*
 * A placeholder state: Enter and Exit are empty, and Execute only defers to the base class.
 */
using UnityEngine;

/// @brief  Custom State Name
public class State_Custom : TFSM<State_Custom>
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
