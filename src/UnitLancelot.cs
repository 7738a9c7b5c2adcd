/*
 * Fires Lancelot's normal and charged attacks. A normal attack starts one coroutine per shot, each
 * firing one bullet after its own delay. A charge release fires a fan of skill bullets sized by
 * the charge level, and repeats it twice more when the unit has the S_SHOT_UP_2 special.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitLancelot : UnitPlayer
{
	/// <summary>
	/// Number of bullets in each charged fan, indexed by chargeLevel; only entries 1 to 3 are read,
	/// because index 0 is behind the chargeLevel &gt; 0 check.
	/// </summary>
	public int[] chargeShotCount = { 1, 1, 3, 5 };

	public override void OnAnimationAttack()
	{
		for (int i = 0, max = shotCount; i < max; i++) {
			// Shots are staggered 0.1 s apart, so shotCount 3 fires at 0, 0.1 and 0.2 s.
			StartCoroutine(coDelayShot(i * 0.1f));
		}
		base.OnAnimationAttack();
	}

	private IEnumerator coDelayShot(float time)
	{
		yield return new WaitForSeconds(time);
		// Direction and start point are read when the delay ends, so a unit that turns or moves in
		// the meantime fires from its new pose.
		var bullet = GetBullet(false);
		BulletParam p = new BulletParam(this);
		p.direction = forward;
		p.startpos = pointToShot;
		bullet.Shot(p);
	}

	public override void OnChargeShot(Vector3 dir)
	{
		if (chargeLevel > 0) {
			ShotSkill(chargeShotCount[chargeLevel]);
			if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2)) {
				for (int i = 0; i < 2; i++) {
					// The extra volleys come at 0.4 s and 0.8 s, making three fans in all.
					StartCoroutine(coDelaySkillShot((i + 1) * 0.4f, chargeShotCount[chargeLevel]));
				}
			}
		}
		base.OnChargeShot(dir);
	}

	private IEnumerator coDelaySkillShot(float delay, int cnt)
	{
		yield return new WaitForSeconds(delay);
		ShotSkill(cnt);
	}

	private void ShotSkill(int cnt)
	{
		int center = cnt / 2;
		float spacing = 30f;
		for (int i = 0; i < cnt; i++) {
			var bullet = bulletSkill.Get();
			bullet.lifeTime = 0.2f;
			BulletParam p = new BulletParam(this, isSkill: true);
			// The fan centres on forward, 30 degrees apart; for cnt 5, center is 2 and the angles
			// run +60, +30, 0, -30, -60.
			p.direction = Quaternion.AngleAxis((center - i) * spacing, Vector3.up) * forward;
			p.startpos = position;
			bullet.Shot(p);
		}
		GameManager.PlayFX(dataRow.m_SklSound);
	}

	protected void OnChargeBustEnd()
	{
	}

	protected override void UpdateChargeEffect()
	{
		UpdateChargeEffect(GetDamagePoint());
	}
}
