/*
 * Implements the player unit on top of BaseUnit. Input callbacks for move, attack and charge set
 * bits in a flag set, and each Update reads those flags to pick an animation, manage the charge
 * and shield effects, regenerate HP and advance the attack timer. Upgrade totals built in OnCreate
 * raise the BaseUnit stats, and incoming damage hits the shield at half strength before it reaches
 * HP. Heal and shield gains are queued and shown one at a time by a self-restarting coroutine.
 * Units with isAiPlayer set skip face UI changes and destroy their object after the death
 * animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitPlayer : BaseUnit 
{
	/// <summary>
	/// 사시용 플래그;
	/// </summary>
	public enum eFlAG
	{
		/// <summary>
		/// Each value is a separate bit, so several states can be held at once in mState and tested
		/// with HasFlag.
		/// </summary>
		MOVE = 0x01,		//이동.
		ATTACK = 0x02,		//공격.
		READY_ATTACK = 0x04,//공격 준비.
		CHARGE = 0x08,		//차지.
		CHARGE_BUST = 0x10, //버스트.
		CHARGE_SHOT = 0x20, //차지 샷 발동 시점.
		DEATH = 0x40,		//사망.
		LOCK_ON = 0x80,		//회전 불가.
	}

	public BaseUnit.BulletInfo bulletNormal;
	public BaseUnit.BulletInfo bulletPower;
	public BaseUnit.BulletInfo bulletSkill;

	/// <summary>
	/// Indexed by shotLevel: AttackDamage multiplies by the entry, and shotCount reads mShotCount
	/// at the same index.
	/// </summary>
	[HideInInspector]
	[SerializeField] public float[] mShotPower = new float[] { 1f, 1f, 1f, 1f };
	[HideInInspector]
	[SerializeField] public int[] mShotCount = new int[] { 1, 1, 1, 1 };
	public List<GameObject> prefabChargeEffect;
	/// <summary>
	/// Holds the live charge effects in creation order. UpdateChargeEffect grows it up to
	/// chargeLevel and empties it when charging stops.
	/// </summary>
	private List<GameObject> mChargeEffect = new List<GameObject>();

	protected GameObject mRunEffect;
	protected GameObject mShieldEffect;
	/// <summary>
	/// Summed upgrade value per type, rebuilt by CreateUpgradeData.
	/// </summary>
	protected Dictionary<eUPGRADE_TYPE, float> mUpgrade = new Dictionary<eUPGRADE_TYPE, float>();
	protected eFlAG mState;
	protected bool attackMotionTurn = true; // 달리며 공격 모션 우선도.

	#region AnimationName
	public override string ANIMATION_IDLE_01 { get { return "B_idle01"; } }
	public override string ANIMATION_IDLE_02 { get { return "B_idle02"; } }
	public override string ANIMATION_IDLE_ATTACK { get { return "B_idle_attack"; } }
	public override string ANIMATION_IDLE_CHARGE { get { return "B_idle_charge"; } }
	public override string ANIMATION_DEATH { get { return "Death"; } }
	public override string ANIMATION_RUN { get { return "Run"; } }
	public override string ANIMATION_RUN_ATTACK { get { return attackMotionTurn ? ANIMATION_RUN_ATTACK_01 : ANIMATION_RUN_ATTACK_02; } }
	public override string ANIMATION_RUN_ATTACK_01 { get { return "Run_attack01"; } }
	public override string ANIMATION_RUN_ATTACK_02 { get { return "Run_attack02"; } }
	public override string ANIMATION_RUN_CHARGE { get { return "Run_charge"; } }
	#endregion
	#region BaseUnitOverride
	/// <summary>
	/// Each stat adds the matching upgrade total rounded up, so a P_HP_UP total of 12.5 adds 13 to
	/// maxHP. specialPointValue comes from the upgrade alone, with no base value.
	/// </summary>
	public override int AttackDamageForValue { get { return base.AttackDamageForValue + Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_ATK_UP)); } }
	public override int maxShield { get { return base.maxShield + Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_BARRIER_UP)); } }
	public override int maxHP { get { return base.maxHP + Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_HP_UP)); } }
	public override int criChanceForValue { get { return base.criChanceForValue + Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_CRI_UP)); } }
	public override int criDamage { get { return base.criDamage + Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_CRIDAM_UP)); } }
	public override int HpRegen { get { return base.HpRegen + Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_REGEN_UP)); } }
	public override float specialPointValue { get { return Mathf.CeilToInt(GetUpgradeValue(eUPGRADE_TYPE.P_SP_UP_01)); } }
	#endregion

	#region UiProperty
	protected GameObject runEffect
	{
		get
		{
			// Created on first use under the unit when the manager has a prefab, and left null
			// otherwise, which is why callers check for null.
			if (null == mRunEffect && MonoBehaviourSingleton<InGameObjectManager>.instance.prefabRunDust)
			{
				mRunEffect = Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.prefabRunDust);
                mRunEffect.transform.parent = cachedTransform;
                mRunEffect.transform.localPosition = Vector3.zero;
			}

			return mRunEffect;
		}
	}

	protected GameObject shieldEffect
	{
		get
		{
			if (null == mShieldEffect && MonoBehaviourSingleton<InGameObjectManager>.instance.prefabShield)
			{
				mShieldEffect = Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.prefabShield);
                mShieldEffect.transform.parent = GetDamagePoint();
                mShieldEffect.transform.localPosition = Vector3.zero;
			}

			return mShieldEffect;
		}
	}
	#endregion

	public override int AttackDamage
	{
		get
		{
			// Example: a base of 10 with mShotPower[shotLevel] of 1.5 gives 15. With the ATK_BONUS
			// buff it becomes 15 + 4.5 = 19.5, which rounds up to 20.
			float dmg = base.AttackDamage;

			// The default arrays hold four entries, indices 0..3.
			if (shotLevel < mShotPower.Length)
			{
				dmg *= mShotPower[shotLevel];
			}
			if (BattleManager.HaveBuff(eIN_GAME_BUFF.ATK_BONUS))
			{
				dmg += dmg * 0.3f;
			}
			return Mathf.CeilToInt(dmg);
		}
	}

	public int shotCount
	{
		get
		{
			return this.mShotCount[shotLevel];
		}
	}
	/// <summary>
	/// Sets or clears only the given bits and leaves the others alone.
	/// </summary>
	public void SetFlag(eFlAG state, bool tf)
	{
		if (tf) mState |= state;
		else mState &= ~state;
	}
	public void AddFlag(eFlAG state)
	{
		SetFlag(state, true);
	}
	public void RemoveFlag(eFlAG state)
	{
		SetFlag(state, false);
	}

	public bool HasFlag(eFlAG state)
	{
		// True if any of the given bits is set.
		return (mState & state) != 0;
	}

	protected override void Start()
	{
		StartCoroutine(coTextUI());
		base.Start();
	}
	protected virtual void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable means a disabled unit receives no kill
		// events.
		BattleManager.EventMonsterKill += EventMonsterKill;
	}
	protected virtual void OnDisable()
	{
		BattleManager.EventMonsterKill -= EventMonsterKill;
	}
	protected override void OnCreate()
	{
		// Upgrades and items are loaded before hp and shield are filled, because maxHP and
		// maxShield include the upgrade totals.
		ClearItemTable();
		CreateUpgradeData();

		foreach (ePART_TYPE part in Enum.GetValues(typeof(ePART_TYPE)))
		{
			DataItem item = DataItem.GetItem(dataRow.m_UniqueIndex, part);
			AddItemTable(item);
		}
		hp = maxHP;
		shield = maxShield;
		base.OnCreate();
	}

	protected override void OnLevelUp(eLEVEL_TYPE type)
	{
		//쉴드는 레벨업하면 max;
		if (type == eLEVEL_TYPE.SHIELD)
		{
			shield = maxShield;
		}
		base.OnLevelUp(type);
	}

	private void EventMonsterKill()
	{
		if (HaveSp(eSPECIAL_TYPE.SHIELD_ENEMY_KILL))
		{
			// Each kill restores 2% of maxShield, clamped between 1 and maxShield; with maxShield
			// 50 the shield rises by 1 per kill.
			shield = Mathf.Max(1f, Mathf.Min((float)maxShield, this.shield + maxShield * 0.02f));
		}
	}
	public override void OnMoveStart()
	{
		AddFlag(eFlAG.MOVE);

		if (null != runEffect)
		{
			runEffect.SetActive(true);
		}
	}

	public override void OnMove(Vector3 dir)
	{
        // Knockback blocks movement. Facing changes only when no attack, charge, burst or lock
        // flag is set.
        if (fsm.isKnockback) return;

        position += (dir * Time.deltaTime * moveSpeed);

		if (!HasFlag(eFlAG.ATTACK) && !HasFlag(eFlAG.CHARGE) && !HasFlag(eFlAG.CHARGE_BUST) && !HasFlag(eFlAG.LOCK_ON))
		{
			LookAt(dir);
		}
	}
	public override void OnMove(Transform target)
	{

	}
	public override void OnMoveEnd()
	{
		RemoveFlag(eFlAG.MOVE);

		if (null != runEffect)
		{
			runEffect.SetActive(false);
		}
	}
	public override void OnAttackStart()
	{
		RemoveFlag(eFlAG.READY_ATTACK);
		AddFlag(eFlAG.ATTACK);
	}

	public override void OnAttack(Vector3 dir)
	{
		if (HasFlag(eFlAG.CHARGE_BUST))
			return;
		
		// UpdateAttackTime caps attackElapsed at attackDelay, so subtracting here leaves it at 0
		// and READY_ATTACK is raised at most once per delay. UpdateAnimation then consumes it to
		// play one attack motion.
		if (this.attackElapsed >= this.attackDelay)
		{
			this.attackElapsed -= this.attackDelay;
			AddFlag(eFlAG.READY_ATTACK);
		}
		if (!HasFlag(eFlAG.LOCK_ON))
		{
			LookAt(dir);
		}
	}
	public override void OnAttackEnd(Vector3 dir)
	{
		RemoveFlag(eFlAG.ATTACK);
	}

	public override void OnChargeStart()
	{
		chargeElapsed = 0f;
		AddFlag(eFlAG.CHARGE);

		if (!isAiPlayer)
		{
			UIFace.ShowFace(UIFace.eFACE.ANGRY, faceUIName);
		}
	}
	public override void OnCharge(Vector3 dir)
	{
		// Charge time stops growing during a burst and never goes past chargeMax.
		if (!HasFlag(eFlAG.CHARGE_BUST))
		{
			chargeElapsed += Time.deltaTime;
			chargeElapsed = Mathf.Min(chargeElapsed, this.chargeMax);
		}

		if (!HasFlag(eFlAG.LOCK_ON))
		{
			LookAt(dir);
		}
	}
	public override void OnChargeEnd(Vector3 dir)
	{
		// The shot fires before chargeElapsed is reset, so OnChargeShot overrides still see the
		// charge that was reached.
		OnChargeShot(dir);
		chargeElapsed = 0;
		RemoveFlag(eFlAG.CHARGE);

		if (!isAiPlayer)
		{
			UIFace.ShowFace(UIFace.eFACE.NORMAL, faceUIName);
		}
	}

	public override void TakeKnockback(Vector3 dir, float dis, float power)
	{
		if (fsm.isKnockback) return;

		base.TakeKnockback(dir, dis, power);
	}

	public override void TakeStun(float time)
	{
		// Stun cancels charge progress and clears every flag before BaseUnit applies it.
		chargeElapsed = 0;
		chargeBust = 0;
		mState = 0;

		base.TakeStun(time);
	}
	public virtual void OnChargeShot(Vector3 dir)
	{

	}

	public virtual void OnUpdateAttackController(Vector3 dir, float strenght)
	{

	}

	public override void OnRevival()
	{
		chargeBust = 0;
		mState = 0;
		if (!isAiPlayer)
		{
			UIFace.ShowFace(UIFace.eFACE.NORMAL, faceUIName);
		}
		UpdateAnimation();
	}

	protected override void Update()
	{
        UpdateHp();
        UpdateAnimation();
		UpdateChargeEffect();
        UpdateShieldEffect();
        UpdateAttackTime();

        base.Update();
	}

    void UpdateAttackTime()
    {
        // Counts up to attackDelay and then holds there, so a long pause never stores more than
        // one ready attack.
        if (attackElapsed < attackDelay)
        {
            attackElapsed += Time.deltaTime;
        }
        else
        {
            attackElapsed = attackDelay;
        }
    }

    float hpRegenTime;

    void UpdateHp()
    {
        if (!isAlive) return;

        // Regen ticks every 5 seconds while hp is below maxHP, and the timer restarts whenever hp
        // is full. Example: with maxHP 100, hp 97 and HpRegen 5, the tick heals 3, not 5.
        if (maxHP == hp)
        {
            hpRegenTime = 0f;
            return;
        }
        hpRegenTime += Time.deltaTime;
        if(5f <= hpRegenTime)
        {
            hpRegenTime -= 5f;
            int tempCrtHp = hp;
            int tempHp = Mathf.Min(maxHP, hp + HpRegen);
            TakeHeal(tempHp - tempCrtHp);
        }
    }

    void UpdateShieldEffect()
    {
        if (null == shieldEffect) return;

        if (!shieldEffect.activeInHierarchy && 0f < shield)
        {
            shieldEffect.SetActive(true);
        }
        if (shieldEffect.activeInHierarchy && shield <= 0f)
        {
            shieldEffect.SetActive(false);
        }
    }

    /// <summary>
    /// One queued popup: the amount and its text color.
    /// </summary>
    public class DamageUIInfo
    {
        public int value;
        public Color color;

        public DamageUIInfo(int v, Color cr)
        {
            value = v;
            color = cr;
        }
    }

    List<DamageUIInfo> mUIQueue = new List<DamageUIInfo>();

    public override void TakeHeal(int value)
    {
        // Heals are queued green and shield gains cyan, and coTextUI shows them in that order.
        mUIQueue.Add(new DamageUIInfo(value, Color.green));
        base.TakeHeal(value);
    }

    public override void RecoveryShield(int value)
    {
        mUIQueue.Add(new DamageUIInfo(value, Color.cyan));
        base.RecoveryShield(value);
    }

    IEnumerator coTextUI()
    {
        // Shows one queued popup every 0.1 seconds, oldest first, then restarts itself as a fresh
        // coroutine.
        while (mUIQueue.Count == 0)
        {
            yield return null;
        }

        UIDamageManager.Show(position, "+" + mUIQueue[0].value, mUIQueue[0].color);
        mUIQueue.RemoveAt(0);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(coTextUI());
    }

    public override void TakeDamage(BaseUnit.DamageParam p)
	{
		// While ANGEL_WING is active the hit is ignored entirely, including base.TakeDamage.
		if (fsm.HaveCondition(eCONDITION.ANGEL_WING))
		{
			return;
		}
		// Damage is applied first, so the death check below sees the new hp before base.TakeDamage
		// runs.
		OnTakeDamage(p.damage);

		//죽음.
		if (hp <= 0)
		{
			if (!isAiPlayer)
			{
				UIFace.ShowFace(UIFace.eFACE.DEATH, faceUIName);
			}
			AddFlag(eFlAG.DEATH);
			OnActionDead();
		}
		else if(!isAiPlayer)
		{
			UIFace.ShowFace(UIFace.eFACE.PAIN, faceUIName);
		}

		base.TakeDamage(p);
	}

	public virtual void OnTakeDamage(int dmg)
	{
		// Any positive shield takes the hit at half strength, rounded up (7 becomes 4), and hp is
		// untouched even if the shield drops below zero. Only with no shield does hp take the full
		// amount.
		if (0 < shield)
		{
			dmg = Mathf.CeilToInt(dmg * 0.5f);
			shield -= dmg;
			UIDamageManager.Show(position, "-"+dmg, Color.cyan);
		}
		else
		{
			hp -= dmg;
			UIDamageManager.Show(position, "-"+dmg, Color.red);
		}
	}

	public override void OnAnimationAttack()
	{
		GameManager.PlayFX(dataRow.m_AtkSound);
	}

	public override void OnAnimationDeath()
	{
		GameManager.PlayFX(dataRow.m_DeathSound);
		if (isAiPlayer)
		{
			// AI units remove their object once the death animation event fires.
			Destroy(cachedGameObject);
		}
	}

	public override void AiPlay(BaseUnit owner)
	{
		// The owner passed in becomes the data of the AI state.
		isAiPlayer = true;
		fsm.SetCurrentState(State_AiPlayer.GetObject(), owner);
		base.AiPlay(owner);
	}
	#region 애니메이션 실행 제어 함수.
	public virtual void PlayAnimationIdleAttack()
	{
		PlayAnimation(ANIMATION_IDLE_ATTACK, false, QueueMode.PlayNow);
	}

	public virtual void PlayAnimationRunAttack()
	{
		// The flag is toggled before it is read, so the first call, starting from true, plays
		// Run_attack02; later calls alternate between 01 and 02.
		attackMotionTurn = !attackMotionTurn;
		PlayAnimation(ANIMATION_RUN_ATTACK, false, QueueMode.PlayNow);
	}

	public virtual void PlayAnimationChargeBust()
	{
	}
	public bool isAttackAnimation
	{
		get
		{
			if (string.IsNullOrEmpty(playAnimationName))
			{
				return false;
			}
			// Matches by substring, so any clip whose name contains these parts counts as an
			// attack.
			return playAnimationName.Contains("Run_attack") || playAnimationName.Contains("B_idle_attack");
		}
	}

	protected virtual void UpdateAnimation()
	{
		// Nothing plays while maxHP is 0.
		if (maxHP == 0)
		{
			return;
		}
		if (!isAlive)
		{
			if (ANIMATION_DEATH != playAnimationName)
			{
				PlayAnimation(ANIMATION_DEATH, false, QueueMode.PlayNow);
			}
			return;
		}
		// Stun forces idle and clears all flags on every frame it lasts, so actions held before it
		// do not resume.
		if (fsm.isStun)
		{
			if (ANIMATION_IDLE_01 != playAnimationName)
			{
				PlayAnimation(ANIMATION_IDLE_01, false, QueueMode.PlayNow);
			}
			mState = 0;
			return;
		}

		// In both the moving and standing branches the priority is burst, then charge, then
		// attack, then the plain run or idle clip.
		if (this.HasFlag(eFlAG.MOVE))
		{
			if (HasFlag(eFlAG.CHARGE_BUST))
			{
				PlayAnimationChargeBust();
			}
			else if (HasFlag(eFlAG.CHARGE))
			{
				PlayAnimation(ANIMATION_RUN_CHARGE, false, QueueMode.PlayNow);
			}
			else if (this.HasFlag(eFlAG.ATTACK))
			{
				//<- 애니메이션 진행 조건 ->
				//공격 상태로 바뀐 순간 or 애니메이션 출력이 끝난 직후;
				//<- 가중치 ->
				//공격 애니메이션 시간이 끝나지 않았다면 출력 가중치가 더 높음,
				//미실행 시에는 무조건으로 실행;

				//달리며 공격 했고, 공격 애니메이션가 진행중이 아니라면;
				if (!isAttackAnimation)
				{
					//먼저 달리며 공격했다면 약공 애니메이션 분기 진행;
					if (true == HasFlag(eFlAG.READY_ATTACK))
					{
						// A pending READY_ATTACK starts an attack clip only when none is playing,
						// and the flag is then cleared. An attack clip already in progress runs
						// until it stops.
						PlayAnimationRunAttack();
						RemoveFlag(eFlAG.READY_ATTACK);
					}
					else
					{
						PlayAnimation(ANIMATION_RUN, false, QueueMode.PlayNow);
					}
				}
				// 공격 애니메이션을 출력해야하고 공격 애니메이션이 끝났다면 이동 애니메이션 재출력;
				else if (!animation.isPlaying)
				{
					PlayAnimation(ANIMATION_RUN, false, QueueMode.PlayNow);
				}
			}
			else
			{
				PlayAnimation(ANIMATION_RUN, false, QueueMode.PlayNow);
			}
		}
		else
		{
			if (HasFlag(eFlAG.CHARGE_BUST))
			{
				PlayAnimationChargeBust();
			}
			else if (HasFlag(eFlAG.CHARGE))
			{
				PlayAnimation(ANIMATION_IDLE_CHARGE, false, QueueMode.PlayNow);
			}
			else if (this.HasFlag(eFlAG.ATTACK))
			{
				//<- 애니메이션 진행 조건 ->
				//공격 상태로 바뀐 순간 or 애니메이션 출력이 끝난 직후;
				//<- 가중치 ->
				//공격 애니메이션 시간이 끝나지 않았다면 출력 가중치가 더 높음,
				//미실행 시에는 무조건으로 실행;
				
				//달리는 중이 아니고, 공격 애니메이션가 진행중이 아니라면;
				if (!isAttackAnimation)
				{
					//먼저 달리며 공격한 상태였다면 약공 애니메이션 분기 진행;
					if (true == HasFlag(eFlAG.READY_ATTACK))
					{
						PlayAnimationIdleAttack();
						RemoveFlag(eFlAG.READY_ATTACK);
					}
					else
					{
						PlayAnimation(ANIMATION_IDLE_01, false, QueueMode.PlayNow);
					}
				}
				// 공격 애니메이션을 출력해야하고 공격 애니메이션이 끝났다면 기본 애니메이션 재출력;
				else if (!animation.isPlaying)
				{
					PlayAnimation(ANIMATION_IDLE_01, false, QueueMode.PlayNow);
				}
			}
			else
			{
				PlayAnimation(ANIMATION_IDLE_01, false, QueueMode.PlayNow);
			}
		}
	}

	protected virtual void UpdateChargeEffect()
	{
		UpdateChargeEffect(GetEffectPoint());
	}

	protected void UpdateChargeEffect(Transform parent)
	{
        // Leaving the charge state destroys all charge effects at once.
        if (!HasFlag(eFlAG.CHARGE))
        {
            if (mChargeEffect.Count > 0)
            {
                foreach(var v in mChargeEffect)
                {
                    DestroyImmediate(v);
                }
                this.mChargeEffect.Clear();
            }
            return;
        }
		int level = chargeLevel;
		
		// When chargeLevel rises, the existing effects other than the last are hidden and one
		// prefab is added per missing level. Example: with one effect and level 3, prefabs 1 and 2
		// are created. Levels beyond the prefab list are skipped.
		if (this.mChargeEffect.Count < level)
		{
			for (int ii = 0; ii < this.mChargeEffect.Count-1; ++ii)
			{
				if (null != this.mChargeEffect[ii] && this.mChargeEffect[ii].activeInHierarchy)
				{
					this.mChargeEffect[ii].SetActive(false);
				}
			}
			for (int ii = this.mChargeEffect.Count; ii < level; ++ii)
			{
				if(0 > ii || ii >= prefabChargeEffect.Count)continue;
				GameObject obj = Instantiate(prefabChargeEffect[ii]);
				obj.transform.parent = parent;
				obj.transform.localPosition = Vector3.zero;
				this.mChargeEffect.Add(obj);
			}
		}
	}
	#endregion

	#region 업그레이드.

	protected void CreateUpgradeData()
	{
		this.mUpgrade.Clear();
		List<Data_Cha_PointUpgradeRow> list = TableManager._DATA_CHA_POINTUPGRADE.GetList(dataRow.m_UniqueIndex);
		// Each type totals m_Upvalue times the owned level. Two rows of the same type, 2 at level
		// 1 and 3 at level 2, give 8.
		foreach (Data_Cha_PointUpgradeRow row in list)
		{
			int lv = GameManager.CHARACTER.GetUpgrade(row.m_UniqueIndex);
			float value = row.m_Upvalue * lv;
			eUPGRADE_TYPE type = row.GetUpgradeType();
			if (this.mUpgrade.ContainsKey(type))
			{
				this.mUpgrade[type] += value;
			}
			else
			{
				this.mUpgrade.Add(type, value);
			}
		}
	}

	public float GetUpgradeValue(eUPGRADE_TYPE type)
	{
		// Types with no row read as 0, so the stat overrides then add nothing.
		if (this.mUpgrade.ContainsKey(type))
		{
			return this.mUpgrade[type];
		}
		return 0f;
	}
	#endregion

	public BaseBullet GetBullet(bool skill)
	{
		if (skill)
		{
			return bulletSkill.Get();
		}
		// The power bullet replaces the normal one only with N_SHOT_UPGRADE and when it is active.
		// Skill requests skip both checks.
		if (HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE) && bulletPower.isActive)
		{
			return bulletPower.Get();
		}
		return bulletNormal.Get();
	}
    
	#region AI	관련 코드
	public override void OnReturnState()
	{
		if (!isAlive)
		{
			return;
		}
		// The switch to State_Custom goes through the queue, so it happens at the state machine's
		// next Update.
		fsm.SetCurrentState(State_Custom.GetObject(), null);
	}

	public BaseUnit foucsTarget	{	get	{ return mFocusTarget; } }
	private BaseUnit mFocusTarget;
	public virtual float AUTO_FOCUS_DISTANCE { get { return 200; } }

	public bool isAutoFocus
	{
		get
		{
			return null != mFocusTarget
				&& mFocusTarget.isAlive
				&& Vector3.Distance(mFocusTarget.position, this.position) <= AUTO_FOCUS_DISTANCE;
		}
	}

	public bool AutoFocus()
	{
		if (isAutoFocus)
		{
			return true;
		}
		// The monster list is copied so that removing dead monsters and sorting leave the shared
		// list unchanged.
		List<BaseUnit> list = new List<BaseUnit>(UnitMonster.mMonsterList.ToArray());
		list.RemoveAll((BaseUnit r) => { return (!r.isAlive); });
		if (list.Count > 0)
		{
			list.Sort((BaseUnit a, BaseUnit b) =>
			{
				float distA = Vector3.Distance(a.position, position);
				float distB = Vector3.Distance(b.position, position);
				return distA.CompareTo(distB);
			});
			// The nearest living monster is stored even when it is out of range. If the nearest is
			// 250 away, the field is set but the result is false.
			mFocusTarget = list[0];
		}
		else
		{
			mFocusTarget = null;
		}
		return isAutoFocus;
	}

	public void AutoLookAt(float speed)
	{
		if (isAutoFocus)
		{
			// Aims along the vector from the shot point to the target.
			LookAt(this.mFocusTarget.position - pointToShot, speed);
		}
	}

    public bool isAiPlayer;

	#endregion
}
