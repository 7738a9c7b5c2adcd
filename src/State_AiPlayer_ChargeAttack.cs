/*
 * Runs one charged attack for an AI player. Enter picks a required charge level of 1 to 3. Each
 * frame keeps the nearest living monster as the target and moves the player: straight toward a
 * target more than 100 units away, otherwise along a heading turned until a navmesh point is
 * found. It also aims the attack controller at the target. The charge is held until the player's
 * chargeLevel reaches the chosen level with a target present, then released. After the release,
 * once CHARGE, CHARGE_BUST and CHARGE_SHOT are all clear, it returns to State_AiPlayer.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;

/// @brief	AI용 플레이어의 ChargeAttack 상태
/// 몬스터Attacker를 예측회피방식 / 충전공격 + Attenuation방식
public class State_AiPlayer_ChargeAttack : TFSM<State_AiPlayer_ChargeAttack>
{
	BaseUnit masterPalyer = null;
    int chargeLevel = 0;
    Vector3 moveDirection;

    /// <summary>
    /// Set when the charge is released, so the charge block is skipped and the state may end once
    /// the charge flags clear.
    /// </summary>
    bool isChargeEnd = false;
    float changeDirectionTime = 0.0f;
    /// <summary>
    /// The target is kept across frames and across re-entries of this state, and it is chosen again
    /// only when null or dead.
    /// </summary>
    BaseUnit focusTarget = null;

    /// @brief		상태 초기
    public override void Enter()
	{
        masterPalyer = data as UnitPlayer;
        // The integer overload of Range excludes the max, so the required level is 1, 2 or 3.
        chargeLevel = Random.Range(1, 4);
        isChargeEnd = false;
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

        changeDirectionTime += Time.deltaTime;
        
        UnitPlayer player = mOwner as UnitPlayer;
        if (null == focusTarget || !focusTarget.isAlive)
        {
            // Copies the monster list, drops dead entries and sorts the rest by distance to this
            // player, so monster[0] is the closest; with no living monster the target becomes
            // null.
            List<BaseUnit> monster = new List<BaseUnit>(UnitMonster.mMonsterList.ToArray());
            monster.RemoveAll((BaseUnit r)=> { return !r.isAlive; });
            if (0 < monster.Count)
            {
                monster.Sort((BaseUnit a, BaseUnit b) =>
                {
                    float distanceA = Vector3.Distance(a.position, player.position);
                    float distanceB = Vector3.Distance(b.position, player.position);
                    return distanceA.CompareTo(distanceB);
                });
                focusTarget = monster[0];
            }
            else
            {
                focusTarget = null;
            }
        }

        // 회피기동
        NavMeshHit hit = new NavMeshHit();
        // Targets beyond 100 units are approached directly; a near or missing target triggers the
        // probe-and-rotate movement instead.
        if (null != focusTarget && Vector3.Distance(focusTarget.position, player.position) > 100.0f)
        {
            moveDirection = (focusTarget.position - player.position).normalized;
        }
        else
        {
            bool isRight = Random.Range(0, 2) == 0 ? true : false;
            for (int i = 0; i < 100; ++i)
            {
                Vector3 next = player.position + moveDirection * player.moveSpeed;

                if (NavMesh.SamplePosition(next, out hit, 1.0f, NavMesh.AllAreas))
                {
                    break;
                }

                if (changeDirectionTime > 1.0f)
                {
                    changeDirectionTime = 0.0f;
                }

                // Same turning rule as the around-attack state: 10 degrees per try to the right,
                // or -10*i degrees to the left, starting with no turn.
                moveDirection = Quaternion.AngleAxis(isRight ? 10 : -10 * i, Vector3.up) * moveDirection;
            }
        }

        if (!player.HasFlag(UnitPlayer.eFlAG.MOVE))
        {
            player.OnMoveStart();
        }
        else
        {
            player.OnMove(moveDirection);
        }

        // With no target, the attack aims along the player's current forward.
        Vector3 attackDir = player.forward;
        if (null != focusTarget) {
            attackDir = (focusTarget.position - player.position).normalized;
        }
        player.OnUpdateAttackController(attackDir, 1.0f);

        // 아직 차지공격 종료가 아니다
        if (!isChargeEnd)
        {
            if (!player.HasFlag(UnitPlayer.eFlAG.CHARGE))
            {
                player.OnChargeStart();
            }
            else
            {
                player.OnCharge(attackDir);
            }

            // 일정레벨이 되면 모두 충전 끝 설정하자
            if (focusTarget && player.chargeLevel >= chargeLevel)
            {
                player.OnChargeEnd(attackDir);
                isChargeEnd = true;
            }
        }
        // 차지공격이 끝났나?
        if (!player.HasFlag(UnitPlayer.eFlAG.CHARGE) && !player.HasFlag(UnitPlayer.eFlAG.CHARGE_BUST) && !player.HasFlag(UnitPlayer.eFlAG.CHARGE_SHOT))
        {
            if (isChargeEnd)
            {
                // AI 디폴트 상태로 돌아가자
                mOwner.fsm.SetCurrentState(TFSM<State_AiPlayer>.GetObject(), masterPalyer);
            }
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
        }
    }
}
