/*
 * Provides a base MonoBehaviour for units, deriving combat stats from a character row, a per-level
 * row and an accumulated item row, and adjusting them by conditions read from the UnitState
 * component. Create must run before the stats are meaningful, because it installs the rows, sets
 * every level and fills hp and shield from the resulting maxima. Movement, attack, charge and
 * death hooks are empty virtuals for subclasses to fill. The class also plays clips, finds named
 * child transforms cached in Awake, and flashes material colors through coroutines. BulletParam
 * copies an owner's damage once, when it is constructed.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// These attributes make Unity add the agent, collider and UnitState, so the lazy getters below
/// find a component.
/// </summary>
[RequireComponent(typeof(NavMeshAgent))]
[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(UnitState))]
public class BaseUnit : MonoBehaviour
{
	protected BoxCollider mCollider;

	protected Animation mAnimation;
	/// <summary>
	/// Clip names default to null; subclasses override or assign them before passing them to
	/// PlayAnimation.
	/// </summary>
	public virtual string ANIMATION_IDLE_01 { get; set; }
	public virtual string ANIMATION_IDLE_02 { get; set; }
	public virtual string ANIMATION_IDLE_ATTACK { get; set; }
	public virtual string ANIMATION_IDLE_CHARGE { get; set; }
	public virtual string ANIMATION_DEATH { get; set; }
	public virtual string ANIMATION_RUN { get; set; }
	public virtual string ANIMATION_RUN_ATTACK { get; set; }
	public virtual string ANIMATION_RUN_ATTACK_01 { get; set; }
	public virtual string ANIMATION_RUN_ATTACK_02 { get; set; }
	public virtual string ANIMATION_RUN_CHARGE { get; set; }
	/// <summary>
	/// Holds the last key that PlayAnimation actually started, which it uses to skip repeat
	/// requests.
	/// </summary>
	public string playAnimationName { get; protected set; }

	protected NavMeshAgent mAgent;
	protected UnitState mFSM;
	protected GameObject mGameObject;
	protected Transform mTransform;

	public SkinnedMeshRenderer meshRenderer;

	/// <summary>
	/// Each getter caches on first use; Unity's null comparison also treats a destroyed component
	/// as null, so the getter fetches it again.
	/// </summary>
	public BoxCollider collider					{ get { if (null == mCollider) mCollider = GetComponent<BoxCollider>(); return mCollider; } }
	public Animation animation					{ get { if (null == mAnimation) mAnimation = GetComponent<Animation>(); return mAnimation; } }
	public NavMeshAgent agent					{ get { if(null == mAgent) mAgent = GetComponent<NavMeshAgent>(); return mAgent; } }
	public UnitState fsm						{ get { if(null == mFSM) mFSM = GetComponent<UnitState>(); return mFSM; } }
	public GameObject cachedGameObject			{ get { if(null == mGameObject) mGameObject = gameObject; return mGameObject; } }
	public Transform cachedTransform			{ get { if(null == mTransform) mTransform = transform; return mTransform; } }
	public Vector3 position						{ get { return cachedTransform.position; } set { cachedTransform.position = value; } }
	public Vector3 forward						{ get { return cachedTransform.forward; } }

	// 타겟
	public BaseUnit targetUnit { get; set; }
	// 생존여부
	public int hp { get; set; }
	/// <summary>
	/// Returns 0 until LevelUpSp has been called for N_SHOT_COUNT.
	/// </summary>
	public int shotLevel { get { return GetLevelSp(eSPECIAL_TYPE.N_SHOT_COUNT); } }

	public bool isAlive { get { return hp > 0; } }
	/// <summary>
	/// True when the unit is dead or stunned.
	/// </summary>
	public bool isControllerDisable { get { return !isAlive || fsm.isStun; } }

	public virtual bool immuneStun { get { return false; } }
	public virtual bool immuneKnockback { get { return false; } }
	public virtual bool dodge { get { return false; } }

	public virtual float specialPointValue { get { return 0f; } }
	// 최대체력
	public virtual int maxHP { get{return Mathf.CeilToInt(dataRow.m_HP + itemRow.m_HP + GetLevelValue(eLEVEL_TYPE.MAX_HP ));} }
	// 체력재생
	public virtual int HpRegen { get{return Mathf.CeilToInt(dataRow.m_HP_Regen + itemRow.m_HP_Regen + GetLevelValue(eLEVEL_TYPE.HP_REGEN ));} }
	// 공격력
	public virtual int AttackDamageForValue { get { return Mathf.CeilToInt(dataRow.m_ATK + itemRow.m_ATK + GetLevelValue(eLEVEL_TYPE.ATTACK )); } }
	/// <summary>
	/// Applies the condition bonus after the base, item and level sum, e.g. 10 with ATK_DMG_UP_50
	/// gives 15.
	/// </summary>
	public virtual int AttackDamage {
		get {
			float dmg = AttackDamageForValue;
			if (fsm.HaveCondition(eCONDITION.ATK_DMG_UP_50)) dmg *= 1.5f;
			return Mathf.CeilToInt(dmg);
		}
	}
	/// <summary>
	/// Scales the buffed attack by the row's skill coefficient, e.g. 15 times 1.2 gives 18.
	/// </summary>
	public virtual int SkillDamage { get { return Mathf.CeilToInt(AttackDamage * dataRow.m_Skill_Coe); } }
	// 치명타 확률
	public virtual int criChance { get { return criChanceForValue; } }
	/// <summary>
	/// A percentage, since GetDamageParam compares it with a roll from 0 to 100.
	/// </summary>
	public virtual int criChanceForValue { get { return Mathf.CeilToInt(dataRow.m_Cri_Prob + itemRow.m_Cri_Prob + GetLevelValue(eLEVEL_TYPE.CRI_CHANCE )); } }
	// 치명타 데미지
	public virtual int criDamage { get{return Mathf.CeilToInt(dataRow.m_Cri_DMG + itemRow.m_Cri_DMG + GetLevelValue(eLEVEL_TYPE.CRI_DAMAGE ));} }
	// 방어력
	public virtual int defence { get { return Mathf.CeilToInt(dataRow.m_DEF + itemRow.m_DEF + GetLevelValue(eLEVEL_TYPE.DEFENCE )); } }
	// 방어막
	public virtual int maxShield { get { return Mathf.CeilToInt(dataRow.m_Shield + itemRow.m_Shield + GetLevelValue(eLEVEL_TYPE.SHIELD )); } }
	public virtual float shield { get; set; }
	// 경험치
	public virtual int exp { get { return Mathf.CeilToInt(dataRow.m_Exp + GetLevelValue(eLEVEL_TYPE.EXP )); } }
	// 이동속도
	public float moveSpeedForValue { get { return dataRow.m_MoveSPD + itemRow.m_MoveSPD + GetLevelValue(eLEVEL_TYPE.MOVE_SPEED ); } }
	/// <summary>
	/// SLOW_80 takes precedence over SLOW_50, then the speed-up multiplies; web and stun give zero
	/// unless immuneStun, in which case web halves and stun is ignored. Example: 4 with SLOW_50 and
	/// MOVE_SPD_UP_50 gives 4 * 0.5 * 1.5 = 3.
	/// </summary>
	public virtual float moveSpeed {
		get {
			float value = moveSpeedForValue;
			if (fsm.HaveCondition(eCONDITION.SLOW_80)) value *= 0.2f;
			else if (fsm.HaveCondition(eCONDITION.SLOW_50)) value *= 0.5f;
			if (fsm.HaveCondition(eCONDITION.MOVE_SPD_UP_50)) value *= 1.5f;
			if (fsm.isWeb == true)
			{
				if (immuneStun) value *= 0.5f;
				else value = 0f;
			}
			if (!immuneStun && fsm.isStun == true) value = 0f;
			return value;
		}
	}
	// 보상 점수
	public virtual int score { get { return dataRow.m_Point; } }
	// 공격속도초당횟수
	public float attackSpeedForValue { get { if(dataRow.m_AttackSPD == 0f) return 1f; return dataRow.m_AttackSPD + itemRow.m_AttackSPD + GetLevelValue(eLEVEL_TYPE.ATTACK_SPEED ); } }
	/// <summary>
	/// When the row's attack speed is 0, the base is 1 and item and level values are ignored; only
	/// the condition bonus is added on top.
	/// </summary>
	public virtual float attackSpeed {
		get {
			float speed = attackSpeedForValue;
			if (fsm.HaveCondition(eCONDITION.ATK_SPD_UP_50)) speed *= 1.5f;
			return speed;
		}
	}
	// 공격속도딜레이
	public virtual float attackDelay { get{ if(dataRow.m_AttackSPD == 0f) return 1f; return 1f / attackSpeed; } }
	public float attackElapsed { get; set; }
	// 충전완료시간
	public virtual float chargeMax { get { return dataRow.m_ChargeTime; } }
	// 회전속도
	public virtual float rotateSpeed { get { return dataRow.m_RotateSPD; } }
	public virtual bool canTarget { get { return true; } }

	/// <summary>
	/// Thresholds are fractions of chargeMax.
	/// </summary>
	private const float CHARGE_LEVEL_1 = 0.2f;
	private const float CHARGE_LEVEL_2 = 0.5f;
	private const float CHARGE_LEVEL_3 = 1f;
	/// <summary>
	/// Example: chargeMax 2 and chargeElapsed 1.2 give progress 0.6, level 2. A chargeMax of 0
	/// returns 0 before the division.
	/// </summary>
	public int chargeLevel {
		get {
			if (chargeMax == 0f) return 0;
			float progress = Mathf.Min(1f, chargeElapsed / chargeMax);
			if (progress >= CHARGE_LEVEL_3) return 3;
			else if (progress >= CHARGE_LEVEL_2) return 2;
			else if (progress >= CHARGE_LEVEL_1) return 1;
			return 0;
		}
	}
	public float chargeProgress {
		get {
			float min = 0f;
			float max = 1f;
			// Maps elapsed time into progress within the current band only, e.g. chargeMax 2 and
			// chargeElapsed 0.7 is level 1 with band 0.4 to 1.0, giving 0.5.
			if (chargeLevel == 0) { min = 0f; max = chargeMax * CHARGE_LEVEL_1; }
			else if (chargeLevel == 1) { min = chargeMax * CHARGE_LEVEL_1; max = chargeMax * CHARGE_LEVEL_2; }
			else if (chargeLevel == 2) { min = chargeMax * CHARGE_LEVEL_2; max = chargeMax * CHARGE_LEVEL_3; }
			else return 1f;

			return (chargeElapsed - min) / (max - min);
		}
	}
	/// <summary>
	/// Only this class and subclasses can advance the charge timers.
	/// </summary>
	public float chargeElapsed { get; protected set; }
	public float chargeBust { get; protected set; }
	public virtual float chargeBustMax { get; protected set; }

	public eUNIT_TYPE unitType { get { return (eUNIT_TYPE) dataRow.m_Type; } }
	/// <summary>
	/// Reads the same row as dataRow, so a unit is exactly one of monster or player.
	/// </summary>
	public bool isMonster { get { return !mDataRow.IsPlayerble(); } }
	public bool isPlayer { get { return mDataRow.IsPlayerble(); } }

	public string faceUIName { get { return dataRow.m_Face; } }


	//유니트 -> 테이블 인저
	private Data_ChaRow mDataRow = new Data_ChaRow();
	/// <summary>
	/// Empty rows let stat getters run before Create replaces the character and level rows; only
	/// ClearItemTable replaces the item row.
	/// </summary>
	private Data_Cha_baseLevelRow mLevelDataRow = new Data_Cha_baseLevelRow();
	private Data_Cha_ItemRow mItemRow = new Data_Cha_ItemRow();
	public Data_ChaRow dataRow { get { return mDataRow; } }
	public Data_Cha_baseLevelRow levelRow { get { return mLevelDataRow; } }
	public Data_Cha_ItemRow itemRow { get { return mItemRow; } }

	//레벨 정보
	private Dictionary<eLEVEL_TYPE, int> mLevelData = new Dictionary<eLEVEL_TYPE, int>();
	/// <summary>
	/// Special levels; a missing key counts as level 0.
	/// </summary>
	private Dictionary<eSPECIAL_TYPE, int> mSpLevelData = new Dictionary<eSPECIAL_TYPE, int>();
	//아이템 레벨 정보
	private Dictionary<eLEVEL_TYPE, float> mItemLevelValues = new Dictionary<eLEVEL_TYPE, float>();
	private Dictionary<eLEVEL_TYPE, int> mItemRankValues = new Dictionary<eLEVEL_TYPE, int>();

	//애니메이션 붙이기위한 TR
	public Dictionary<string, Transform> _TRS = new Dictionary<string, Transform>();

	/// <summary>
	/// Stack of active sub colors; the last entry is the one shown.
	/// </summary>
	private List<Color> mColorList = new List<Color>();
	public GameObject prefabSpawnEffect;
	public GameObject prefabDeathEffect;

	/// <summary>
	/// Pools bullet instances made from one prefab; isActive only means a prefab is assigned.
	/// </summary>
	[System.Serializable]
	public class BulletInfo
	{
		public GameObject prefab;
		protected List<BaseBullet> queue = new List<BaseBullet>();

		public bool isActive { get { return prefab != null; } }

		/// <summary>
		/// Reuses the first pooled bullet whose isActive is false, otherwise instantiates the
		/// prefab and adds it to the pool; returns null without a prefab.
		/// </summary>
		public BaseBullet Get()
		{
			if (null == prefab) return null;
			BaseBullet bullet = queue.Find(a => !a.isActive);
			if (null == bullet)
			{
				GameObject go = Object.Instantiate<GameObject>(prefab);
				bullet = go.GetComponent<BaseBullet>();
				queue.Add(bullet);
			}
			return bullet;
		}

		public void Clear()
		{
			// Iterates over a copy, then empties the pool, so every pooled bullet gets Desroy
			// before the list is cleared.
			BaseBullet[] array = queue.ToArray();
			for (int n = 0; n < array.Length; n++)
			{
				array[n].Desroy();
			}
			queue.Clear();
		}
	}

	/// <summary>
	/// All fields are value types, so the memberwise Clone is a full copy.
	/// </summary>
	public class DamageParam : System.ICloneable
	{
		public int damage;
		public bool isCritical;
		public bool isTrueDamage;

		public object Clone()
		{
			return base.MemberwiseClone();
		}
	}

	/// <summary>
	/// Input for Create; the two rows replace the unit's rows and level is applied to every level
	/// type.
	/// </summary>
	public class BaseUnitParam
	{
		public Data_ChaRow chaRow;
		public Data_Cha_baseLevelRow levelRow;
		public int level;
		public Vector3 spawnPosition;
	}

	virtual protected void Awake()
	{
		// Runs once, so children added after Awake are not in _TRS.
		FindChildTransformAll();
	}

	virtual protected void Start()
	{
	}

	virtual protected void Update()
	{

	}


	public virtual void OnMoveStart()
	{

	}

	public virtual void OnMove(Vector3 dir)
	{

	}

	public virtual void OnMove(Transform target)
	{

	}

	public virtual void OnMoveEnd()
	{

	}

	public virtual void OnShot()
	{
	}

	public virtual void OnAttackStart()
	{

	}

	public virtual void OnAttack(Vector3 dir)
	{

	}

	public virtual void OnAttackEnd(Vector3 dir)
	{

	}

	public virtual void OnChargeStart()
	{
	}

	public virtual void OnCharge(Vector3 dir)
	{

	}

	public virtual void OnChargeEnd(Vector3 dir)
	{

	}

	public virtual void OnReturnState()
	{

	}

	public virtual void OnActionDead()
	{

	}

	public virtual void OnRevival()
	{

	}

	public virtual void OnAnimationAttack()
	{

	}

	public virtual void OnAnimationDeath()
	{

	}
	public virtual void OnAnimationDisappear()
	{

	}

	public virtual BulletParam GetBulletParam()
	{
		return null;
	}
	public void SetLevelAll(int lv)
	{
		 // Sets every eLEVEL_TYPE value to lv without touching characterLevel.
		 var array = System.Enum.GetValues(typeof(eLEVEL_TYPE));
		 for(int n = 0 ; n < array.Length ; n++)
			SetLevel((eLEVEL_TYPE)array.GetValue(n),lv);
	}
	public int characterLevel {get ;set;}
	public void LevelUp(eLEVEL_TYPE type)
	{
		// A missing type starts at 0, so the first call leaves it at 1; characterLevel rises with
		// every call of either level-up method.
		if (!mLevelData.ContainsKey(type)) mLevelData.Add(type, 0);
		++characterLevel;
		mLevelData[type]++;
		OnLevelUp(type);
	}
	protected virtual void OnLevelUp(eLEVEL_TYPE type)
	{
	}


	/// <summary>
	/// Same counting as LevelUp, for special levels.
	/// </summary>
	public void LevelUpSp(eSPECIAL_TYPE type)
	{
		if (!mSpLevelData.ContainsKey(type)) mSpLevelData.Add(type, 0);
		++characterLevel;
		mSpLevelData[type]++;
		OnLevelUpSp(type);
	}
	protected virtual void OnLevelUpSp(eSPECIAL_TYPE type)
	{
	}

	public void SetLevel(eLEVEL_TYPE type, int lv)
	{
		// Inserts or overwrites, so repeated calls keep only the last lv.
		if (!mLevelData.ContainsKey(type)) mLevelData.Add(type, lv);
		mLevelData[type] = lv;
	}
	public int GetLevel(eLEVEL_TYPE type)
	{
		if (!mLevelData.ContainsKey(type)) return 0;
		return mLevelData[type];
	}
	public int GetLevelSp(eSPECIAL_TYPE type)
	{
		if (!mSpLevelData.ContainsKey(type)) return 0;
		return mSpLevelData[type];
	}
	public bool HaveSp(eSPECIAL_TYPE type)
	{
		return GetLevelSp(type) > 0;
	}
	public float GetLevelValue(eLEVEL_TYPE type, int level)
	{
		// Example: a row value of 5 at level 3 with a fixed item value of 2 gives 17.
		return levelRow.GetValue(type) * level + GetItemLevelValue(type);
	}

	public float GetLevelValue(eLEVEL_TYPE type)
	{
		return GetLevelValue(type, GetLevel(type));
	}			      
	public float GetLevelRank(eLEVEL_TYPE type)
	{
		// Summed item ranks plus 1, so a type with no items is rank 1.
		return GetItemLevelRank(type) + 1;
	}

	protected float GetItemLevelValue(eLEVEL_TYPE type)
	{
		if (mItemLevelValues.ContainsKey(type)) return mItemLevelValues[type];
		return 0f;
	}

	protected float GetItemLevelRank(eLEVEL_TYPE type)
	{
		if (mItemRankValues.ContainsKey(type)) return mItemRankValues[type];
		return 0f;
	}

	public void ClearItemTable()
	{
		mItemRow = new Data_Cha_ItemRow();
		mItemLevelValues.Clear();
		mItemRankValues.Clear();
	}

	public void AddItemTable(DataItem item)
	{
		// An item without a row changes nothing.
		Data_Cha_ItemRow src = item.mRow;
		if (src == null)
			return;

		eLEVEL_TYPE type = src.LevelType();
		if (mItemLevelValues.ContainsKey(type))
			mItemLevelValues[type] += src.m_FixedValue;
		else
			mItemLevelValues.Add(type, src.m_FixedValue);

		if (mItemRankValues.ContainsKey(type))
			mItemRankValues[type] += src.m_Rank;
		else
			mItemRankValues.Add(type, src.m_Rank);

		// Item fixed values and ranks accumulate per level type across calls; ClearItemTable
		// resets mItemRow and these dictionaries.
		mItemRow.Sum(src, item.mBonus);
	}

	/// <summary>
	/// The base only flashes the damage color; hp and shield are not changed here.
	/// </summary>
	virtual public void TakeDamage(DamageParam p)
	{
		if (isAlive)
		{
			StopCoroutine(coDamagedColor());
			StartCoroutine(coDamagedColor());
		}
	}

	virtual public void TakeHeal(int value)
	{
		if(isAlive)
		{
			// Healing is capped at maxHP and does nothing for a dead unit.
			hp = Mathf.Min(maxHP, hp + value);
		}
	}

	virtual public void RecoveryShield(int value)
	{
		if (isAlive)
		{
			// Shield is capped at maxShield.
			shield = Mathf.Min(maxShield, shield + value);
		}
	}

	virtual public void TakeKnockback(Vector3 dir, float dis, float power)
	{
		if (isAlive)
		{
			fsm.OnKnockback(dir, dis, power);
		}
	}

	virtual public void TakeStun(float time)
	{
		if (isAlive)
		{
			fsm.OnStun(time);
		}
	}

	/// <summary>
	/// Steps: crit roll, forced crit from specials, random spread of plus or minus 20 percent,
	/// defence subtraction floored at 1 unless true damage, then the crit multiplier. Example:
	/// AttackDamage 100 rolls 90, defence 20 leaves 70, a crit with criDamage 150 gives 105. target
	/// must be non-null unless isTrue is set and SHOT_ENEMY_CRI is absent.
	/// </summary>
	virtual public DamageParam GetDamageParam(BaseUnit target, bool isSkill, bool isTrue = false)
	{
		DamageParam p = new DamageParam();
		p.isCritical = Random.Range(0f, 100f) < criChance;
		p.isTrueDamage = isTrue;

		//최대체력천사 - 적대 전체 생명력이 가득 찬 상태에서 공격 시 치명타 확률이 증가
		if (HaveSp(eSPECIAL_TYPE.SHOT_ENEMY_CRI) && target.hp == target.maxHP) p.isCritical = true;
		//몰락의수호자 - 제압 범위 안에 있는 아군들이 생명력이 가득찬 상태에서 공격시 치명타 확률이 증가
		else if (HaveSp(eSPECIAL_TYPE.SHOT_MINE_CRI) && hp == maxHP) p.isCritical = true;

		int dmg = isSkill ? SkillDamage : AttackDamage;
		dmg = Mathf.CeilToInt(Random.Range(dmg * 0.8f, dmg * 1.2f));
		if (isTrue == false) dmg = Mathf.Max(1, dmg - target.defence);

		if (p.isCritical)
			p.damage = Mathf.CeilToInt(criDamage * dmg * 0.01f);
		else
			p.damage = dmg;

		return p;
	}

	public void Create(BaseUnitParam p)
	{
		// Rows must be installed before SetLevelAll and maxHP read them.
		mDataRow = p.chaRow;
		mLevelDataRow = p.levelRow;
		mItemLevelValues.Clear();
		mItemRankValues.Clear();

		// Warp moves the agent to the spawn point directly, without pathing.
		agent.Warp(p.spawnPosition);

		// SetLevelAll does not touch characterLevel, so it restarts at 1 here.
		characterLevel = 1;
		SetLevelAll(p.level);

		// hp and shield start full at the spawn level; OnCreate runs after this.
		hp = maxHP;
		shield = maxShield;

		OnCreate();
	}

	virtual protected void OnCreate()
	{

	}

	virtual public void AiPlay(BaseUnit owner)
	{
	}

	public bool LookAt(Vector3 look)
	{
		return LookAt(look, rotateSpeed);
	}
	// 바라보기
	public bool LookAt(Vector3 look, float speed)
	{
		look.y = 0;
		float angle = ContAngle(forward, look.normalized);
		if (angle == 0 || look == Vector3.zero || look.normalized == forward) return false;

		Quaternion dir = Quaternion.LookRotation(new Vector3(look.x, 0f, look.z));
		cachedTransform.rotation = Quaternion.RotateTowards(cachedTransform.rotation, dir, speed * Time.deltaTime);
		return true;
	}

	/// <summary>
	/// Returns the clockwise angle from fwd to targetDir seen from above, in 0 to 360, e.g. 90
	/// degrees to the left gives 270.
	/// </summary>
	public float ContAngle(Vector3 fwd, Vector3 targetDir)
	{
		float angle = Vector3.Angle(fwd, targetDir);

		if (AngleDir(fwd, targetDir, Vector3.up) == -1)
		{
			angle = 360.0F - angle;
			// A value that rounds to 360 wraps to near 0.
			if (angle > 359.9999f) angle -= 360.0F;
			return angle;
		}
		else
			return angle;
	}

	/// <summary>
	/// Returns 1 when targetDir lies to the right of fwd about up, -1 to the left, and 0 when they
	/// are parallel.
	/// </summary>
	public int AngleDir(Vector3 fwd, Vector3 targetDir, Vector3 up)
	{
		Vector3 perp = Vector3.Cross(fwd, targetDir);
		float dir = Vector3.Dot(perp, up);

		if (dir > 0d) return 1;
		else if (dir < 0d) return -1;
		else return 0;
	}

	public void PlayAnimation(string key, bool isLoop = false, QueueMode queue = QueueMode.PlayNow)
	{
		// A repeat request for the current clip is ignored unless isLoop is set; a missing clip leaves
		// playAnimationName unchanged.
		if(playAnimationName == key && isLoop == false) return;
		AnimationClip clip = animation.GetClip(key);
		if(null == clip)
		{
			Debug.Log("clip not found (" + name + "-" + key + ")");
			return;
		}

		playAnimationName = key;

		// Plays the clip immediately; isLoop only bypasses the repeat check above.
		animation.Play ( key );
	}

	/// <summary>
	/// Does nothing when there is no Animation component or the clip is missing.
	/// </summary>
	public void SetAnimationSpeed(string name, float speed)
	{
		if (!animation) return;
		AnimationClip clip = animation.GetClip(name);
		if (null == clip)
		{
			return;
		}

		animation[name].speed = speed;
	}

	/// <summary>
	/// Example: a 1 second clip at 30 frames per second with sec 0.5 gets speed 2.
	/// </summary>
	public void SetAnimationSpeedForSec(string name, float sec)
	{
		if (!animation) return;
		AnimationClip clip = animation.GetClip(name);
		if (null == clip)
		{
			return;
		}

		int totalFrame = (int)(clip.length * clip.frameRate);

		// totalFrame / frameRate is the clip length truncated to whole frames, so speed is
		// that length divided by sec.
		animation[name].speed = (totalFrame / clip.frameRate) / sec;
	}

	public Transform GetTransformByName(string key)
	{
		if (_TRS.ContainsKey (key) == true)
			return _TRS [key];
		return null;
	}

	public Vector3 GetPositionByName(string key)
	{
		if (_TRS.ContainsKey(key) == true)
			return _TRS[key].position;
		return Vector3.zero;
	}

	public bool HaveTransformName(string key)
	{
		return _TRS.ContainsKey(key);
	}

	protected void FindChildTransformAll()
	{
		// The list includes this object's own transform; for duplicate names, the first one found
		// is kept.
		Transform[] array = transform.GetComponentsInChildren<Transform> ();
		for (int n = 0; n < array.Length; n++) {
			if (_TRS.ContainsKey (array [n].name)) continue;
			_TRS.Add (array [n].name, array[n]);
		}
	}

	/// <summary>
	/// Points fall back to Vector3.zero, or null for transforms, when the named child is absent.
	/// </summary>
	virtual public Vector3 pointToShot { get { return GetPositionByName("p_shot01"); } }
	virtual public Vector3 pointToEffect { get { return GetPositionByName("ef_point01"); } }
	virtual public Transform GetShotPoint() { return GetTransformByName("p_shot01"); }
	virtual public Transform GetEffectPoint() { return GetTransformByName("ef_point01"); }
	virtual public Transform GetDamagePoint() { return GetTransformByName("damage_point"); }

	/// <summary>
	/// Shows white for 0.075 seconds, then restores mBaseColor.
	/// </summary>
	IEnumerator coDamagedColor()
	{
		SetColor(Color.white);
		yield return new WaitForSeconds(0.075f);
		SetColor(mBaseColor);
	}

	/// <summary>
	/// Subclasses override this to set the color restored after a flash and used by SetAlpha.
	/// </summary>
	virtual protected Color mBaseColor { get { return Color.black; } }
	public void SetColor(Color cr)
	{
		// Accessing material gives this renderer its own material instance, so the change does not
		// affect other units.
		if (null != meshRenderer) meshRenderer.material.SetColor("_Color", cr);
	}

	public void SetAlpha(float a)
	{
		Color cr = mBaseColor;
		cr.a = a;
		SetColor(cr);
	}
	public void AddSubColor(Color cr)
	{
		// A color already present is not added twice but is still shown.
		if (!mColorList.Contains(cr)) mColorList.Add(cr);
		SetSubColor(cr);
	}

	public void RemoveSubColor(Color cr)
	{
		mColorList.Remove(cr);
		// Falls back to the most recently added remaining color, or white when none remain.
		if (mColorList.Count > 0) SetSubColor(mColorList[mColorList.Count - 1]);
		else SetSubColor(Color.white);
	}

	protected void SetSubColor(Color cr)
	{
		if (null != meshRenderer) meshRenderer.material.SetColor("_SubColor", cr);
	}


	public void SetSubColor(Color cr, float time)
	{
		// Each call runs its own coroutine, which removes the color after time seconds.
		StartCoroutine(coSubColor(cr, time));
	}

	IEnumerator coSubColor(Color cr, float time)
	{
		AddSubColor(cr);
		yield return new WaitForSeconds(time);
		RemoveSubColor(cr);
	}

	virtual public bool isCollision { get { return true; } }
}

/// <summary>
/// Damage and side are copied from the owner at construction, so buffs gained later do not change
/// them; a null owner leaves damage 0 and isMonster false.
/// </summary>
[System.Serializable]
public class BulletParam
{
	public Vector3 startpos;
	public Vector3 direction;
	public BaseUnit owner;

	public int defaultDamage { get; protected set; }
	public int charge { get; set; }
	public bool isMonster { get; protected set; }
	public bool isSkill { get; protected set; }

	private BulletParam() {}
	public BulletParam(BaseUnit o, bool isSkill = false)
	{
		owner = o;
		this.isSkill = isSkill;
		if(null != o)
		{
			defaultDamage = isSkill ? o.SkillDamage : o.AttackDamage;
			isMonster = o.isMonster;
		}
	}
}
