/*
 * Adds an area skill to the player unit. While the charge is past level 0, an area marker under
 * the skill point grows from 50 to 200 with charge progress. Releasing the charge starts a
 * coroutine that plays Skill01 and damages living monsters within half the marker's scale. Normal
 * attacks fire a bullet forward from the shot point on the attack animation event, and death or
 * stun removes the marker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitVivien : UnitPlayer
{
    public GameObject prefabHitEffect;
	public GameObject prefabSkillArea;
	public GameObject[] prefabSkillEffect;

    protected GameObject mSkillAreaEffect;

	private Vector3 startSize = new Vector3(50f, 50f, 50f);
	private Vector3 endSize = new Vector3(200f, 200f, 200f);
    public override float chargeMax
    {
        get
        {
            if (this.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
            {
                // S_SHOT_UP_1 halves the full charge time, which also makes the marker reach full
                // size twice as fast.
                return base.chargeMax / 2;
            }
            return base.chargeMax;
        }
    }
	#region 애니메이션 이벤트	
	public override void OnAnimationAttack()
	{
		var bullet = GetBullet(false);
		BulletParam bulletParam = new BulletParam(this, false);

		bulletParam.direction = forward;
		bulletParam.startpos = pointToShot;

		bullet.Shot(bulletParam);

		base.OnAnimationAttack();
	}
	#endregion

	public override void OnChargeStart()
	{
		base.OnChargeStart();
	}

	public override void OnCharge(Vector3 dir)
	{
		if (chargeLevel > 0)
		{
			if (null == mSkillAreaEffect)
			{
				mSkillAreaEffect = Instantiate(prefabSkillArea);
				mSkillAreaEffect.transform.parent = GetTransformByName("skill_point");
				mSkillAreaEffect.transform.localPosition = Vector3.zero;
			}
			// Example: halfway to chargeMax, the scale is 125 on each axis.
			mSkillAreaEffect.transform.localScale = Vector3.Lerp(startSize, endSize, chargeElapsed / chargeMax);
		}

		base.OnCharge(dir);
	}

	public override void OnChargeShot(Vector3 dir)
	{
		if (chargeLevel > 0)
		{
			Vector3 scale = Vector3.Lerp(startSize, endSize, chargeElapsed / chargeMax);
			// The radius is half the scale, so 100 at full charge. The position is captured now,
			// so the damage lands there even if the unit moves.
			StartCoroutine(coStartSkillDamage(this.chargeLevel, this.GetPositionByName("skill_point"), scale.x/2));	
		}
		
		base.OnChargeShot(dir);

		
	}

    protected override void UpdateAnimation()
    {
        // Keeps the base animation logic from replacing Skill01 before it finishes.
        if (playAnimationName == "Skill01" && animation.isPlaying)
        {
            return;
        }
        base.UpdateAnimation();
    }

	IEnumerator coStartSkillDamage(int level, Vector3 pos, float area)
	{
		PlayAnimation("Skill01", false, QueueMode.PlayNow);

		if (null != mSkillAreaEffect)
		{
			// Detached so the marker stays in place while the unit moves, until the first hit
			// destroys it.
			mSkillAreaEffect.transform.parent = null;
		}

		yield return new WaitForSeconds(0.6f);
        int count = 1;
        // Random.Range with ints returns 0 to 99, so a specialPointValue of 30 gives a 30% chance
        // of a second hit.
        if (this.specialPointValue > UnityEngine.Random.Range(0, 100))
        {
            count = 2;
        }
		for (int ii = 0; ii < count; ++ii)
		{
			if (level > 0 && level <= prefabSkillEffect.Length)
			{
				GameObject obj = Instantiate(prefabSkillEffect[level - 1], pos, Quaternion.identity);
				Destroy(obj, 3.0f);
			}

			yield return new WaitForSeconds(0.4f);

			GameCamera.Shake(0.2f);

			if (null != mSkillAreaEffect)
			{
				Destroy(mSkillAreaEffect);
			}

			for (int jj = 0; jj < UnitMonster.mMonsterList.Count; ++jj)
			{
				BaseUnit mon = UnitMonster.mMonsterList[jj];

				if (!mon.isAlive)
					continue;
				float dist = Vector3.Distance(mon.position, pos);

				if (dist <= area)
				{

					if (mon.HaveTransformName("damage_point"))
					{
						ShowDmgEffect(mon.GetTransformByName("damage_point"));
					}
					else
					{
						ShowDmgEffect(mon.cachedTransform);
					}
					
					var param = GetDamageParam(mon, true, false);
					
					if (mon.fsm.isSlow)
					{
						// Slowed monsters take triple damage, or five times with S_SHOT_UP_2.
						param.damage *= HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2) ? 5 : 3;
					}
					
					mon.TakeDamage(param);
				}
			}

			GameManager.PlayFX(this.dataRow.m_SklSound);


			yield return new WaitForSeconds(0.2f);
		}
	}

	public void ShowDmgEffect(Transform tr)
	{
		if (!prefabHitEffect || !tr)
			return;
		MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabHitEffect, tr.position);
	}

	public override void OnActionDead()
	{
		if (null != mSkillAreaEffect)
		{
			Destroy(mSkillAreaEffect);
		}
		base.OnActionDead();
	}

	public override void TakeStun(float time)
	{
		if (null != mSkillAreaEffect)
		{
			Destroy(mSkillAreaEffect);
		}
		base.TakeStun(time);
	}
}
