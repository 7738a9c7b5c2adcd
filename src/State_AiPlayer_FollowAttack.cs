using UnityEngine;
using System.Collections.Generic;

/// @brief	AI용 플레이어의 FollowAttack 상태
/// 마스터 주변에서 몬스터를 찾아 공격하는 방식
public class State_AiPlayer_FollowAttack : TFSM<State_AiPlayer_FollowAttack>
{
	UnityEngine.AI.NavMeshAgent agent { get { return mOwner.agent; } }
	/// <summary>
	/// Typed as UnitPlayer, so data of any other type becomes null and kills this unit.
	/// </summary>
	UnitPlayer masterPalyer = null;
    float moveNextDelay = 0.0f;
    /// <summary>
    /// The target stays cached across frames and re-entries, and it is replaced only when null, dead or
    /// out of AUTO_FOCUS_DISTANCE.
    /// </summary>
    BaseUnit focusTarget = null;

    /// @brief		상태 초기
    public override void Enter()
	{
        masterPalyer = data as UnitPlayer;
    }
	
	/// @brief		상태 처리
	public override bool Execute()
	{
        // 마스터가 존재 하지 않는다면 자살하자
        if (null == masterPalyer)
        {
            mOwner.OnActionDead();
            return base.Execute();
        }
        // 마스터Player의 죽음처리
        if (!masterPalyer.isAlive)
        {
            mOwner.OnActionDead();
            return base.Execute();
        }
		// 자신이 죽었을경우
		if (!mOwner.isAlive)
		{
			mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer>.GetObject(), masterPalyer);
			return base.Execute();
		}

        // 자동으로 타겟을 찾아 공격하는 행위
        FollowAttack();

        return base.Execute();
	}
	
	/// @brief		상태 종료
	public override void Exit()
	{
        UnitPlayer player = mOwner as UnitPlayer;
        if (player.HasFlag(UnitPlayer.eFlAG.MOVE))
        {
            player.OnMoveEnd();
            agent.velocity = Vector3.zero;
            agent.isStopped = true;
        }
        if (player.HasFlag(UnitPlayer.eFlAG.ATTACK))
        {
            player.OnAttackEnd(player.forward);
        }
    }

    /// @brief		공격자동 처리
    void FollowAttack()
    {
        if (!mOwner.isAlive)
            return;
        if (eGAME_STATE.CLEAR == BattleManager.gameState)
            return;

        // This timer counts how long the unit has stayed beyond 50 units, and it is reset whenever
        // the unit is within range.
        moveNextDelay += Time.deltaTime;
        UnitPlayer player = mOwner as UnitPlayer;

        // 마스터인 Player와 자신의 거리가 일정이상이면 마스터로 이동하자
        float distance = Vector3.Distance(mOwner.position, masterPalyer.position);
        // Within 50 units the unit stops; it returns to the selector only if it was moving, so an
        // idle unit keeps attacking from here.
        if (distance < 50.0f)
        {
            moveNextDelay = 0.0f;
            if (player.HasFlag(UnitPlayer.eFlAG.MOVE))
            {
                player.OnMoveEnd();
                agent.velocity = Vector3.zero;
                agent.isStopped = true;

                // AI 디폴트 상태로 돌아가자
                mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer>.GetObject(), masterPalyer);
            }
        }
        else if (moveNextDelay > 0.5f)
        {
            if (!player.HasFlag(UnitPlayer.eFlAG.MOVE))
            {
                player.OnMoveStart();
            }
            else
            {
                agent.speed = mOwner.moveSpeed;
                agent.angularSpeed = mOwner.moveSpeed;
                agent.acceleration = mOwner.moveSpeed;
                agent.SetDestination(masterPalyer.position);
		        agent.isStopped = false;
            }
        }

        if (null == focusTarget || !focusTarget.isAlive)
        {
            // Copy the list so the shared monster list is left unchanged.
            List<BaseUnit> monster = new List<BaseUnit>(UnitMonster.mMonsterList.ToArray());
            monster.RemoveAll((BaseUnit r) => { return !r.isAlive; });
            if (0 < monster.Count)
            {
                // Sorted by distance from the master, not from this unit, so the unit defends the
                // master's surroundings.
                monster.Sort((BaseUnit a, BaseUnit b) => 
                {
                    float distanceA = Vector3.Distance(a.position, masterPalyer.position);
                    float distanceB = Vector3.Distance(b.position, masterPalyer.position);
                    return distanceA.CompareTo(distanceB);
                });
                focusTarget = monster[0];
            }
            else
            {
                focusTarget = null;
            }
        }
        // 타겟을 자동으로 찾는다.
        if (null == focusTarget || Vector3.Distance(player.position, focusTarget.position) > player.AUTO_FOCUS_DISTANCE)
        {
            player.AutoFocus();
            focusTarget = player.foucsTarget;
        }

        // 타겟이 포커스 영역안에 존재하나?
        if (null != focusTarget)
        {
            // 이제 공격시작 전처리
            if (!player.HasFlag(UnitPlayer.eFlAG.ATTACK))
            {
                player.OnAttackStart();
            }
            else
            {
                Vector3 dir = (focusTarget.position - player.position).normalized;
                player.OnAttack(dir);
            }
        }
        else
        {
            // 이제 공격 종료
            if (player.HasFlag(UnitPlayer.eFlAG.ATTACK))
            {
                player.OnAttackEnd(player.forward);
            }
        }
    }
}
