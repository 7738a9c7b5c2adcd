/*
 * A boss monster that is immune to stun and knockback. It charges a skill timer up to chargeMax
 * and forces the skill ready each time its health falls under one of the PatternHp percentages. A
 * separate coroutine hits and knocks back the target after the target has stayed within 80 units
 * for two seconds. Damage, creation and death also update the boss UI frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitBoss : UnitMonster
{
	public float skillCoolTime = 0f;

    public GameObject prefabNearAttack;  

    /// <summary>
    /// Health percentages that each make the skill ready once. readySkill removes an entry when it
    /// fires.
    /// </summary>
    public List<int> PatternHp = new List<int>() { 10, 50, 80};

    #region Property
    public override bool immuneStun
	{
		get
		{
			return true;
		}
	}

	public override bool immuneKnockback
	{
		get
		{
			return true;
		}
	}

    public virtual bool isSkillRunning{ get; set; }
    #endregion Property

    #region MonoBehaviour
    protected override void Start()
	{
		StartCoroutine(coNearAttack());
		base.Start();
	}

	protected override void Update()
	{
		if (skillCoolTime < chargeMax)
		{
			skillCoolTime += Time.deltaTime;
		}

		base.Update();
	}
	#endregion MonoBehaviour

	IEnumerator coNearAttack()
	{
        // Waits until a target is set, since isNearCollision reads the target's position.
        while(targetUnit == null)
        {
            yield return null;
        }

		float nearAttackElapsed = 0f;

        // The two seconds must be continuous. Stepping out of range resets the count to zero.
        while (nearAttackElapsed < 2f)
        {
            if (isNearCollision)
            {
                nearAttackElapsed += Time.deltaTime;
            }
            else
            {
                nearAttackElapsed = 0f;
            }

            yield return null;
        }

        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabNearAttack, position);
        yield return new WaitForSeconds(0.1f);

        // Range is checked again after the 0.1 second delay, so a target that moved away takes no
        // hit.
        if (isNearCollision)
		{
			var dir = (targetUnit.position - position).normalized;
            targetUnit.TakeDamage(GetDamageParam(targetUnit, false, false));
			targetUnit.TakeKnockback(-dir, 50f, 100f);
		}

		// Each cycle restarts as a fresh coroutine.
		StartCoroutine(coNearAttack());
	}

	public bool isNearCollision
	{
		get
		{
			return Vector3.Distance(position, targetUnit.position) < 80f;
		}
	}

    public virtual bool readySkill
    {
        get
        {
            if (maxHP > 0)
            {
                int per = Mathf.CeilToInt(hp * 100f / maxHP);
                // Picks the last threshold above the current percentage. At 45% from {10, 50, 80}
                // it removes 80; a later read, still at 45%, removes 50 and fires again. Reading
                // this property changes state.
                int idx = PatternHp.FindLastIndex(a => a > per);

                if (idx != -1)
                {
                    PatternHp.RemoveAt(idx);
                    skillCoolTime = chargeMax;
                }
            }
            return skillCoolTime >= chargeMax;
        }
    }

    public void ResetSkillCoolTime()
    {
        skillCoolTime = 0.0f;
    }

    #region Event
    public override void OnActionDead()
    {
        // While a skill runs, the boss does not enter the death state, even at zero health.
        if( isSkillRunning )
        {
            return;
        }
        
        base.OnActionDead();
    }

    public override void TakeDamage(DamageParam p)
    {
        base.TakeDamage(p);
		UIFrameBoss.Hit();
	}

	protected override void OnCreate()
	{
		base.OnCreate();

        UIFrameBoss.ShowText(this);
	}

	public override void OnAnimationDeath()
	{
		base.OnAnimationDeath();
		UIFrameBoss.Hide();
	}

    public virtual void OnSkill()
    {
        UIFrameBoss.ShowText(STR.To(faceUIName.ToUpper(), "_SKILL"));
    }
    #endregion Event
}
