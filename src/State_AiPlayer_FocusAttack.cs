/*
 * Makes an AI player chase and attack its auto-focused target with the NavMeshAgent for a random 3
 * to 5 seconds, then hands back to State_AiPlayer. Each frame the player auto-focuses. While a
 * target is found, the agent is steered to the target's position and the attack starts or
 * continues toward it. If focus is lost during an attack, the agent is stopped, the attack ends
 * and control returns to State_AiPlayer. Straying more than 300 units from the master switches to
 * State_AiPlayer_FollowAttack.
 */
using UnityEngine;

/// @brief	AI용 플레이어의 FocusAttack 상태
public class State_AiPlayer_FocusAttack : TFSM<State_AiPlayer_FocusAttack>
{
	/// <summary>
	/// Reads the owner's agent on every access rather than caching it.
	/// </summary>
	UnityEngine.AI.NavMeshAgent agent { get { return mOwner.agent; } }
	BaseUnit masterPalyer = null;
    float elapsedTime = 0.0f;
    float aiPlayTime = 0.0f;

    /// @brief		상태 초기
    public override void Enter()
	{
        masterPalyer = data as UnitPlayer;
        aiPlayTime = Random.Range(3.0f, 5.0f);
        elapsedTime = 0.0f;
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
			// Zeroes velocity and stops the agent so it halts where it is when the master dies.
			agent.velocity = Vector3.zero;
			agent.isStopped = true;
            return base.Execute();
        }
		// 자신이 죽었을경우
		if (!mOwner.isAlive)
		{
			// AI 디폴트 상태로 돌아가자
			mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer>.GetObject(), masterPalyer);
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

        UnitPlayer player = mOwner as UnitPlayer;
        // 타겟을 자동으로 찾는다.
        bool isExecute = player.AutoFocus();

        if (isExecute && player.foucsTarget)
        {
            Vector3 dir = (player.foucsTarget.position - mOwner.position).normalized;
            if (!player.HasFlag(UnitPlayer.eFlAG.MOVE))
            {
                player.OnMoveStart();
            }
            else
            {
                // Speed, angular speed and acceleration all come from moveSpeed each frame; for
                // example, moveSpeed 5 gives 5 units/s, 5 degrees/s turning and 5 units/s²
                // acceleration.
                agent.speed = mOwner.moveSpeed;
                agent.angularSpeed = mOwner.moveSpeed;
                agent.acceleration = mOwner.moveSpeed;
                // The destination is refreshed every frame so the agent follows a moving target.
                agent.SetDestination(player.foucsTarget.position);
		        agent.isStopped = false;
            }

            if (!player.HasFlag(UnitPlayer.eFlAG.ATTACK))
            {
                player.OnAttackStart();
            }
            else
            {
                player.OnAttack(dir);
            }
        }
        else
        {
            // Only an attack in progress triggers the stop and return; with no target and no
            // attack, the state just waits out its timer.
            if (player.HasFlag(UnitPlayer.eFlAG.ATTACK))
            {
                player.OnAttackEnd(player.forward);
				agent.velocity = Vector3.zero;
				agent.isStopped = true;

				// AI 디폴트 상태로 돌아가자
				mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer>.GetObject(), masterPalyer);
			}
		}

        if (Vector3.Distance(mOwner.position, masterPalyer.position) > 300.0f)
        {
            mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer_FollowAttack>.GetObject(), masterPalyer);
        }
    }
}
