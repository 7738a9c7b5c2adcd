/*
 * Base behaviour shared by monsters. Every enabled monster registers in the static mMonsterList
 * that traps and bombs scan. Each hit deals at least one damage and queues a damage number, and a
 * coroutine shows these numbers one every 0.1 seconds. The state machine is driven through the
 * move, attack, stun, death and disappear states. Spawn places the monster on the navigation mesh
 * and, if given a lifetime, schedules its disappearance. Death calls BattleManager.KillMonster,
 * drops items, plays effects and destroys the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitMonster : BaseUnit
{
    public float sight;

    [HideInInspector, SerializeField]
    public bool isAngry = false;

    [HideInInspector, SerializeField]
    public int dropItem;
    [HideInInspector, SerializeField]
    public int dropCount;

	protected float lifeTime;

    public BulletInfo bulletNormal;

    public bool isAttack;

	List<DamageParam> mDamageUIList = new List<DamageParam>();

    public Vector3 sightExtents{ get; protected set; }

    public static int referenceCount
    {
        get
        {
            return mMonsterList.Count;
        }
    }

    /// <summary>
    /// Filled by OnEnable and emptied by OnDisable, so it holds only enabled monsters;
    /// referenceCount is its size.
    /// </summary>
    public static List<BaseUnit> mMonsterList = new List<BaseUnit>();

    public override string ANIMATION_IDLE_01
    {
        get
        {
            return "B_idle";
        }
    }

    public override string ANIMATION_IDLE_ATTACK
    {
        get
        {
            return "Attack";
        }
    }

    public override string ANIMATION_DEATH
    {
        get
        {
            return "Death";
        }
    }

    public override string ANIMATION_RUN
    {
        get
        {
            return "Run";
        }
    }

	public override float moveSpeed
	{
		get
		{
			if( isAngry )
			{
				return base.moveSpeed * 2f;
			}
			return base.moveSpeed;
		}
	}

	#region MonoBehaviour
	protected override void Start()
    {
		StartCoroutine(coDelayDamageUI());
        // Half extents of the sight box: the collider's width and height across, and sight deep.
        sightExtents = new Vector3(collider.size.x, collider.size.y, sight) * 0.5f;
        base.Start();
	}

	void OnEnable()
	{
		mMonsterList.Add(this);
	}

	void OnDisable()
	{
		mMonsterList.Remove(this);
	}
	#endregion MonoBehaviour

	#region Damage
	public override void TakeDamage(DamageParam p)
	{
		if (!isAlive)
		{
			return;
		}

		// At least one damage per hit, even when the parameter is zero or negative.
		int damage = Mathf.Max(1, p.damage);
		hp -= damage;

		mDamageUIList.Add( p );

		if (hp <= 0)
        {
			// The death state is requested as soon as health reaches zero. OnActionDead ignores
			// repeats while already dying.
			OnActionDead();
		}

		base.TakeDamage(p);
	}
	#endregion Damage

	public void Spawn( BaseUnit target, Vector3 pos, float time )
	{
		targetUnit = target;

		// A monster already on the navigation mesh is warped directly. Otherwise its position is
		// set and coNavEnable retries the warp after toggling the agent.
		if (agent != null && agent.isOnNavMesh)
		{
			agent.Warp(pos);
		}
		else
		{
			position = pos;
			StartCoroutine(coNavEnable(pos));
		}

		lifeTime = time;
		// A zero or negative time means the monster never disappears on its own.
		if (lifeTime > 0f)
		{
			StartCoroutine(coUpdateLifeTime(lifeTime));
        }

        fsm.SetCurrentState(TFSM<State_Spawn>.GetObject(), null);
		cachedTransform.LookAt(targetUnit.cachedTransform);
	}

	IEnumerator coNavEnable(Vector3 pos)
	{
		if (agent)
		{
			agent.enabled = false;
		}
		// The agent is off for one frame, back on for the next, and the warp happens only if the
		// agent is on the mesh by then.
		yield return null;
		if (agent)
		{
			agent.enabled = true;
		}
		yield return null;
		if (agent && agent.isOnNavMesh)
		{
			agent.Warp(pos);
		}
	}



    #region Item relation method
    public void SetDropInfo(int idx, int count)
	{
		dropItem = idx;
		dropCount = count;
	}
    #endregion Item relation method


	IEnumerator coUpdateLifeTime( float time )
	{
		yield return new WaitForSeconds(time);
		fsm.SetCurrentState(TFSM<State_Disappear>.GetObject(), null);
	}

	public override BulletParam GetBulletParam()
	{
		return new BulletParam(this, false) { direction = forward, startpos = pointToShot };
	}

	public override Vector3 pointToShot
	{
		get
		{
			if( isAttack )
			{
				// While attacking, shots start from the monster's own position.
				return position;
			}
			return base.pointToShot;
		}
	}

	public override bool isCollision
	{
		get
		{
			// Sweeps the sight box forward half the sight distance and walks the hits in
			// TransformComparer order. A voxel mesh that blocks bullets ends the search with
			// false, and a player reached first returns true.
			RaycastHit[] hits = Physics.BoxCastAll(position, sightExtents, forward, cachedTransform.rotation, sight * 0.5f);
			System.Array.Sort(hits, new TransformComparer(position));
			foreach (var hit in hits)
			{
				VoxelMesh v = hit.transform.GetComponent<VoxelMesh>();
				if (null != v && !v.canBullet)
				{
					return false;
				}
				BaseUnit u = hit.transform.GetComponent<BaseUnit>();
				if (u == null)
				{
					continue;
				}
				if (u.isPlayer)
				{
					return true;
				}
			}
			return false;
		}
	}

    #region Animation event
	protected override Color mBaseColor
	{
		get
		{
			return isAngry ? Color.red : Color.black;
		}
	}

	protected override void OnCreate()
	{
		SetColor(mBaseColor);

		base.OnCreate();
    }

    public override void OnAnimationDeath()
    {
        // Stops the damage-number loop and any lifetime timer before the object is destroyed.
        StopAllCoroutines();

        bulletNormal.Clear();

		BattleManager.KillMonster(this);
		InGameObjectManager.DropItem((eITEM_INDEX)dropItem, dropCount, position, cachedTransform.rotation);
        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabDeathEffect, position);
		GameManager.PlayFX(dataRow.m_DeathSound);
		Destroy(cachedGameObject);
	}

	public override void OnAnimationAttack()
	{
		var bullet = bulletNormal.Get();
		bullet.Shot(GetBulletParam());
		GameManager.PlayFX(dataRow.m_AtkSound);
	}

	public override void OnAnimationDisappear()
	{
		StopAllCoroutines();
		Destroy(cachedGameObject);
	}

	public override void OnMoveStart()
	{
		fsm.SetCurrentState(TFSM<State_MoveTarget>.GetObject(), targetUnit.cachedTransform);
	}

	public override void OnAttackStart()
	{
		if( !isAlive )
		{
			return;
		}
		fsm.SetCurrentState(TFSM<State_Attack>.GetObject(), targetUnit.cachedTransform);
	}

	public override void OnActionDead()
	{
		if (fsm._CurrentStateName == TFSM<State_Death>.Name)
		{
			return;
		}

		fsm.SetCurrentState(TFSM<State_Death>.GetObject(), null);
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

		// Death takes priority over stun, and stun over moving.
		if( fsm.isStun )
		{
			if (fsm._CurrentStateName != TFSM<State_Stun>.Name)
			{
                fsm.SetCurrentState(TFSM<State_Stun>.GetObject(), null);
			}
			return;
		}
		OnMoveStart();
    }

	#endregion Animation event

	/// <summary>
	/// Shows one queued number, waits 0.1s, and restarts itself; it waits while the queue is empty.
	/// </summary>
	IEnumerator coDelayDamageUI()
	{
		while (mDamageUIList.Count == 0)
		{
			yield return null;
		}
		UIDamageManager.Show( GetPositionByName("ui_point"), mDamageUIList[0].damage, mDamageUIList[0].isCritical );
		mDamageUIList.RemoveAt(0);
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(coDelayDamageUI());
	}
}
