/*
 * Fires Mordred's spread shots, arms a charged volley and boosts damage against webbed targets.
 * Releasing a charge only plays the skill sound, sets the CHARGE_BUST and LOCK_ON flags and stores
 * the level. The next attack animation event then fires a skill volley at that level instead of a
 * normal one and clears both flags. While a charge is held, a direction marker is attached to the
 * unit. It is removed on release or death.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitMordred : UnitPlayer
{
	public GameObject prefabShotEffect1;
	public GameObject prefabShotEffect2;
	public GameObject prefabDirection;
	protected GameObject mSkillDirection;
	/// <summary>
	/// Charge level captured at release, used by SkillShot after chargeLevel itself may have
	/// changed.
	/// </summary>
	private int mSkillLevel;
	/// <summary>
	/// Degrees between neighbouring bullets in a spread.
	/// </summary>
	public float angle = 5f;

	public override void OnAnimationAttack()
	{
		MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabShotEffect1, pointToEffect);

		if (HasFlag(eFlAG.CHARGE_BUST)) {
			// Resets the attack timer, so the skill volley is counted as this attack.
			attackElapsed = 0;
			SkillShot();
			RemoveFlag(eFlAG.CHARGE_BUST);
			RemoveFlag(eFlAG.LOCK_ON);
		} else {
			NormalShot();
		}

		base.OnAnimationAttack();
	}

	public void NormalShot()
	{
		int count = shotCount;
		int center = count / 2;
		for (int i = 0; i < count; i++) {
			var bullet = GetBullet(false);
			BulletParam param = new BulletParam(this);
			// Odd counts put one bullet on forward; even counts shift the whole fan by half a step
			// so it stays symmetric.
			if (count % 2 == 1) {
				param.direction = Quaternion.AngleAxis((center - i) * angle, Vector3.up) * forward;
			} else {
				// For count 4 and angle 5: center is 2, giving 7.5, 2.5, -2.5 and -7.5 degrees.
				param.direction = Quaternion.AngleAxis((center - i) * angle - angle * 0.5f, Vector3.up) * forward;
			}
			param.startpos = pointToShot;
			bullet.Shot(param);
		}
	}

	public void SkillShot()
	{
		int count = shotCount;
		int center = count / 2;
		for (int i = 0; i < count; i++) {
			var bullet = GetBullet(true);
			BulletParam param = new BulletParam(this, isSkill: true);
			if (count % 2 == 1) {
				param.direction = Quaternion.AngleAxis((center - i) * angle, Vector3.up) * forward;
			} else {
				param.direction = Quaternion.AngleAxis((center - i) * angle - angle * 0.5f, Vector3.up) * forward;
			}
			param.startpos = pointToShot;
			// The stored release level goes to each bullet as its charge.
			param.charge = mSkillLevel;
			bullet.Shot(param);
		}
		GameCamera.Shake(0.2f);
	}

	public override void OnChargeShot(Vector3 dir)
	{
		if (chargeLevel > 0) {
			GameManager.PlayFX(dataRow.m_SklSound);
			// Removes the charge marker before arming the volley.
			if (null != mSkillDirection) {
				Destroy(mSkillDirection);
			}
			AddFlag(eFlAG.CHARGE_BUST);
			AddFlag(eFlAG.LOCK_ON);
			mSkillLevel = chargeLevel;
		}
		base.OnChargeShot(dir);
	}

	/// <summary>
	/// Spawns level + 1 charge effects at the muzzle, skipping indices past the end of
	/// prefabChargeEffect, and destroys them all after time seconds.
	/// </summary>
	private IEnumerator coReadyToShotEffect(int level, float time)
	{
		List<GameObject> effects = new List<GameObject>();
		int count = level + 1;
		for (int i = 0; i < count; i++) {
			if (i < 0 || i >= prefabChargeEffect.Count) {
				continue;
			}
			var obj = Instantiate(prefabChargeEffect[i]);
			obj.transform.position = pointToShot;
			effects.Add(obj);
		}

		yield return new WaitForSeconds(time);

		foreach (var effect in effects) {
			DestroyImmediate(effect);
		}
	}

	public override DamageParam GetDamageParam(BaseUnit target, bool isSkill = false, bool isTrue = false)
	{
		var dmgParam = base.GetDamageParam(target, isSkill, isTrue);
		// Only non-skill hits on a target whose fsm reports isWeb get the bonus; a damage of 7
		// becomes 10.5 and rounds up to 11.
		if (!isSkill && target.fsm.isWeb) {
			dmgParam.damage = Mathf.CeilToInt(dmgParam.damage * 1.5f);
		}
		return dmgParam;
	}

	public override void PlayAnimationChargeBust()
	{
		// While moving, a run-attack starts unless an attack animation is already playing, and
		// plain run fills any gap; standing plays the idle attack, falling back to idle.
		if (HasFlag(eFlAG.MOVE)) {
			if (!isAttackAnimation) {
				PlayAnimationRunAttack();
			}
			if (!animation.isPlaying) {
				PlayAnimation(ANIMATION_RUN, isLoop: false, queue: QueueMode.PlayNow);
			}
		} else {
			PlayAnimation(ANIMATION_IDLE_ATTACK, isLoop: false, queue: QueueMode.PlayNow);
			if (!animation.isPlaying) {
				PlayAnimation(ANIMATION_IDLE_01, isLoop: false, queue: QueueMode.PlayNow);
			}
		}
		base.PlayAnimationChargeBust();
	}

	public override void OnCharge(Vector3 dir)
	{
		// The null check keeps repeated OnCharge calls from spawning more than one marker.
		if (chargeLevel > 0 && null == mSkillDirection) {
			mSkillDirection = Instantiate(prefabDirection);
			// Parenting at zero local offset and identity rotation makes the marker follow the
			// unit's position and facing.
			mSkillDirection.transform.parent = cachedTransform;
			mSkillDirection.transform.localPosition = Vector3.zero;
			mSkillDirection.transform.localRotation = Quaternion.identity;
		}
		base.OnCharge(dir);
	}

	public override void OnActionDead()
	{
		if (null != mSkillDirection) {
			Destroy(mSkillDirection);
		}
		base.OnActionDead();
	}
}
