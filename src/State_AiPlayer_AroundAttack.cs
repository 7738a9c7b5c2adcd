/*
 * Drives an AI player for a random 3 to 5 seconds. Each frame the player auto-focuses a target,
 * steers along a heading that is turned until a navmesh point is found ahead, and starts,
 * continues or ends attacks depending on whether the target is in focus range. When the time runs
 * out it hands back to State_AiPlayer for a new pick. If it drifts farther from the master than
 * half the camera's world width, it switches to State_AiPlayer_FollowAttack instead. Exit clears
 * any MOVE or ATTACK flag still set.
 */
using UnityEngine;
using UnityEngine.AI;

/// @brief	AI용 플레이어의 AroundAttack 상태
/// 몬스터Attacker를 주변호위 + 강제회피 방식
public class State_AiPlayer_AroundAttack : TFSM<State_AiPlayer_AroundAttack>
{
	BaseUnit masterPalyer = null;
    float elapsedTime = 0.0f;
    float aiPlayTime = 0.0f;
    float changeDirectionTime = 0.0f;

    Vector3 moveDirection;

	/// @brief		상태 초기
	public override void Enter()
	{
        masterPalyer = data as UnitPlayer;
        // The float overload of Range includes both ends, so the state lasts between 3 and 5
        // seconds before Execute hands back.
        aiPlayTime = Random.Range(3.0f, 5.0f);
        elapsedTime = 0.0f;

        moveDirection = mOwner.forward;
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

        elapsedTime += Time.deltaTime;
        if (aiPlayTime > elapsedTime)
        {
            // 자동으로 타겟을 찾아 공격하는 행위
            FollowAttack();
        }
        else
        {
            // 3,4초 한번씩 다른 상태로 변경하자
            mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer>.GetObject(), masterPalyer);
            return false;
        }

        return base.Execute();
	}
	
	/// @brief		상태 종료
	public override void Exit()
	{
        // Cast without a null check, so the owner must be a UnitPlayer for Exit and FollowAttack
        // to work.
        UnitPlayer player = mOwner as UnitPlayer;
        if (player.HasFlag(UnitPlayer.eFlAG.MOVE))
        {
            player.OnMoveEnd();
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

        changeDirectionTime += Time.deltaTime;

        UnitPlayer player = mOwner as UnitPlayer;

        // 타겟을 자동으로 찾는다.
        bool isExecute = player.AutoFocus();

        // 회피기동
        NavMeshHit hit = new NavMeshHit();
        if (player.foucsTarget)
        {
            bool isRight = Random.Range(0, 2) == 0 ? true : false;
            // Tries at most 100 headings; if no probe finds a navmesh point within 1 unit, the
            // last rotated heading is used anyway.
            for (int i = 0; i < 100; ++i)
            {
                // The probe lies one moveSpeed length ahead along the current heading; for
                // example, moveSpeed 5 probes 5 units out.
                Vector3 next = player.position + moveDirection * player.moveSpeed;
                
                if (NavMesh.SamplePosition(next, out hit, 1.0f, NavMesh.AllAreas))
                {
                    break;
                }

                if (changeDirectionTime > 1.0f)
                {
                    changeDirectionTime = 0.0f;
                }

                // When isRight is true, each failed try turns the heading by 10 degrees about the
                // up axis. Otherwise the turn is -10*i degrees, so the first left try (i = 0) does
                // not turn at all.
                moveDirection = Quaternion.AngleAxis(isRight ? 10 : -10 * i, Vector3.up) * moveDirection;
            }

            // On the first frame without the MOVE flag it only starts moving; OnMove with the
            // chosen heading runs on the following frames.
            if (!player.HasFlag(UnitPlayer.eFlAG.MOVE))
            {
                player.OnMoveStart();
            }
            else
            {
                player.OnMove(moveDirection);
            }
        }

        // 타겟이 포커스 영역안에 존재하나?
        if (isExecute)
        {
            // 이제 공격시작 전처리
            if (!player.HasFlag(UnitPlayer.eFlAG.ATTACK))
            {
                player.OnAttackStart();
            }
            else
            {
                // Turns toward the focused target at rotateSpeed, then attacks along the updated
                // forward.
                player.AutoLookAt(player.rotateSpeed);
                player.OnAttack(player.forward);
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

        // Switching to the follow state makes the unit walk back toward the master.
        if (Vector3.Distance(mOwner.position, masterPalyer.position) > MonoBehaviourSingleton<CameraControlMgr>.instance.halfWorldSize.x)
        {
            // AI 디폴트 상태로 돌아가자
            mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer_FollowAttack>.GetObject(), masterPalyer);
        }
    }
}
