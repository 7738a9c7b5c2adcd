/*
 * Runs Morgan's charged burst and a timed speed buff. Releasing a charge stores the level and sets
 * a bullet budget from chargeShotCount. It also primes the attack timer and may start the buff, at
 * a chance equal to specialPointValue percent. Each attack fires bullets whose speed, life, sight
 * and penetration come from the stored level and the N_SHOT_UPGRADE level, spending the budget
 * until the burst ends. Update counts the buff down and swaps the ground circle's texture to match
 * the current level.
 */
using UnityEngine;

public class UnitMorgan : UnitPlayer
{
	public Texture[] texCircles;
	public MeshRenderer meshCircle;
	/// <summary>
	/// Seconds of speed buff left; positive means active.
	/// </summary>
	private float mMoveSpeedBuff;
	/// <summary>
	/// Burst bullet budget per charge level; level 0 never reaches it, because of the chargeLevel
	/// &gt; 0 check.
	/// </summary>
	private int[] chargeShotCount = { 0, 1, 3, 3 };
	private int mChargeLevel = 0;

	public override float moveSpeed {
		get {
			if (mMoveSpeedBuff > 0f) {
				// A 30% speed bonus while the buff lasts.
				return base.moveSpeed * 1.3f;
			} else {
				return base.moveSpeed;
			}
		}
	}

	public override void OnAnimationAttack()
	{
		int shotCnt = 1;
		// A level 2 burst with S_SHOT_UP_2 fires three bullets per attack, which spends the whole
		// level 2 budget of 3 in one volley.
		if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2) && mChargeLevel == 2) {
			shotCnt = 3;
		}
		int shotUpgradeLevel = GetLevelSp(eSPECIAL_TYPE.N_SHOT_UPGRADE);
		for (int i = 0; i < shotCnt; i++) {
			BulletMorgan bullet = bulletNormal.Get() as BulletMorgan;
			BulletParam param = new BulletParam(this);
			param.startpos = pointToShot;
			param.direction = forward;
			param.charge = mChargeLevel;
			// At upgrade level 2: speed 120, life 6 s, sight 200.
			bullet.speed = 100 + shotUpgradeLevel * 10;
			bullet.lifeTime = 5f + shotUpgradeLevel * 0.5f;
			bullet.sight = 160f + shotUpgradeLevel * 20f;
			bullet.penetrate = mChargeLevel == 2 ? 1 : 0;
			bullet.Shot(param);

			if (HasFlag(eFlAG.CHARGE_BUST)) {
				chargeBust--;
				if (chargeBust <= 0) {
					// Once the level is reset here, any later bullets in the same volley fire at
					// level 0 with no penetration.
					mChargeLevel = 0;
					RemoveFlag(eFlAG.CHARGE_BUST);
				}
			}
		}
		base.OnAnimationAttack();
	}

	public override void PlayAnimationChargeBust()
	{
		// Subtracting attackDelay instead of zeroing keeps the leftover time for the next attack.
		if (attackElapsed >= attackDelay) {
			attackElapsed -= attackDelay;
			AddFlag(eFlAG.READY_ATTACK);
		}
		
		if (HasFlag(eFlAG.MOVE)) {
			if (!isAttackAnimation) {
				if (HasFlag(eFlAG.READY_ATTACK)) {
					PlayAnimationRunAttack();
					RemoveFlag(eFlAG.READY_ATTACK);
				} else {
					PlayAnimation(ANIMATION_RUN, isLoop: false, queue: QueueMode.PlayNow);
				}
			} else if (!animation.isPlaying) {
				PlayAnimation(ANIMATION_RUN, isLoop: false, queue: QueueMode.PlayNow);
			}
		} else {
			if (!isAttackAnimation) {
				if (HasFlag(eFlAG.READY_ATTACK)) {
					PlayAnimationIdleAttack();
					RemoveFlag(eFlAG.READY_ATTACK);
				} else {
					PlayAnimation(ANIMATION_IDLE_01, isLoop: false, queue: QueueMode.PlayNow);
				}
			} else if (!animation.isPlaying) {
				PlayAnimation(ANIMATION_IDLE_01, isLoop: false, queue: QueueMode.PlayNow);
			}
		}
		base.PlayAnimationChargeBust();
	}

	public override void OnChargeShot(Vector3 dir)
	{
		if (chargeLevel > 0) {
			GameManager.PlayFX(dataRow.m_SklSound);
			// Setting the timer to a full delay makes the next PlayAnimationChargeBust raise
			// READY_ATTACK at once.
			attackElapsed = attackDelay;
			mChargeLevel = chargeLevel;
			chargeBust = chargeBustMax = chargeShotCount[chargeLevel];
			AddFlag(eFlAG.CHARGE_BUST);
			
			// Random.Range with ints excludes the upper bound, so specialPointValue 30 wins on
			// rolls 0 to 29: a 30% chance.
			if (specialPointValue > Random.Range(0, 100)) {
				// Update subtracts deltaTime each frame, so the buff lasts about three seconds.
				mMoveSpeedBuff = 3f;
			}
		}
		base.OnChargeShot(dir);
	}

	protected override void Update()
	{
		base.Update();
		UpdateCircle();

		if (mMoveSpeedBuff > 0f) {
			mMoveSpeedBuff -= Time.deltaTime;
		}
	}

	private void UpdateCircle()
	{
		// While charging the texture index is chargeLevel, otherwise mChargeLevel.
		if (texCircles.Length > (HasFlag(eFlAG.CHARGE) ? chargeLevel : mChargeLevel)) {
			if (HasFlag(eFlAG.CHARGE)) {
				meshCircle.material.mainTexture = texCircles[chargeLevel];
			} else {
				meshCircle.material.mainTexture = texCircles[mChargeLevel];
			}
		}
	}

	public override float AUTO_FOCUS_DISTANCE {
		get {
			// Returns 0 for every call, whatever the unit's state.
			return 0.0f;
		}
	}
}
