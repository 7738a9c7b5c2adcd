/*
 * A monster that, when spawned with a lifetime, waits idle instead of chasing and runs from its
 * target after each hit until it disappears. Without a lifetime, it chases like other monsters.
 */
using UnityEngine;

public class UnitMimic : UnitMonster
{
    public override void TakeDamage(DamageParam p)
    {
        base.TakeDamage(p);
        // It does not flee once dead or already disappearing.
        if (lifeTime > 0f && isAlive && fsm._CurrentStateName != TFSM<State_Disappear>.Name)
        {
            fsm.SetCurrentState(TFSM<State_RunAway>.GetObject(), targetUnit.cachedTransform);
        }
    }

    #region Event
    public override void OnMoveStart()
    {
        if (lifeTime > 0f)
        {
            fsm.SetCurrentState(TFSM<State_Idle>.GetObject(), targetUnit.cachedTransform);
        }
        else
        {
            fsm.SetCurrentState(TFSM<State_MoveTarget>.GetObject(), targetUnit.cachedTransform);
        }
    }

    public override void OnReturnState()
    {
        if (!isAlive)
        {
            if (fsm._CurrentStateName != TFSM<State_Death>.Name)
            {
                fsm.SetCurrentState(TFSM<State_Death>.GetObject(), null);
            }
            return;
        }
        // Unlike the base version, a mimic that is already disappearing is left in that state.
        if (fsm._CurrentStateName == TFSM<State_Disappear>.Name)
        {
            return;
        }

        if (fsm.isStun)
        {
            if (fsm._CurrentStateName != TFSM<State_Stun>.Name)
            {
                fsm.SetCurrentState(TFSM<State_Stun>.GetObject(), null);
            }
            return;
        }
        OnMoveStart();
    }

    #endregion Event
}
