/*
 * Picks an attack behaviour at random for an AI-controlled player. Enter fills a list with the
 * four attack states, and each Execute switches the owner's FSM to one of them, passing the master
 * player along as data. Those attack states hand control back here when their timer or end
 * condition runs out, which leads to another random pick.
 */
using UnityEngine;
using System.Collections.Generic;

/// @brief AI용 플레이어의 상태 클래스
public class State_AiPlayer : TFSM<State_AiPlayer>
{
    BaseUnit masterPalyer = null;
    List<IFSM> mList = new List<IFSM>();

    /// @brief      State : 초기
	public override void Enter()
	{
        // The cast yields null when data is not a UnitPlayer, and Execute then kills the owner
        // through OnActionDead.
        masterPalyer = data as UnitPlayer;
        mList.Clear();
        mList.Add(TFSM<State_AiPlayer_FollowAttack>.GetObject());
        mList.Add(TFSM<State_AiPlayer_FocusAttack>.GetObject());
        mList.Add(TFSM<State_AiPlayer_AroundAttack>.GetObject());
        mList.Add(TFSM<State_AiPlayer_ChargeAttack>.GetObject());
    }

    /// @brief      State : 처리
    public override bool Execute()
    {
        if (null == masterPalyer)
        {
            mOwner.OnActionDead();
            return base.Execute();
        }
        if (!masterPalyer.isAlive)
        {
            mOwner.OnActionDead();
            return base.Execute();
        }
        if (!mOwner.isAlive)
        {
            return base.Execute();
        }

        if (eGAME_STATE.CLEAR == BattleManager.gameState)
        {
            return base.Execute();
        }

        // 상태랜덤으로 돌리자
        int r = UnityEngine.Random.Range(0, mList.Count);

        mOwner.fsm.SetCurrentState(mList[r], masterPalyer);

        return base.Execute();
    }

    ///@brief      State : 종료
    public override void Exit()
    {
    }
}
