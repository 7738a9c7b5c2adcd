/// <summary>
/// A player unit whose normal attacks fire a power bullet on every Nth attack, with N set by
/// shotLevel. A charge shot turns chargeLevel into a timed CHARGE_BUST skill lasting chargeLevel ×
/// 3 seconds. During it, coStartSkill attaches a skill bullet to ef_point01 and flickers the sub
/// colour, while movement speed is zero and normal attacks are blocked. Moving during the skill
/// sets chargeBust to 0, which ends it. coPlayFX loops the skill sound while the flag is set.
/// </summary>
public class UnitArthur : UnitPlayer
{
    /// <summary>
    /// Increases on every attack animation and is never reset here.
    /// </summary>
    private int attackCount = 0;
    public UnityEngine.GameObject prefabSkillAura;

    /// <summary>
    /// Indexed by shotLevel, so shotLevel must stay within 0–4. Each entry is the attack interval
    /// for the power shot.
    /// </summary>
    private int[] doubleAttack = new int[] { 7, 5, 3, 3, 3 };

    public override float moveSpeed
    {
        get
        {
            // The unit is rooted for as long as the skill runs.
            if (HasFlag(eFlAG.CHARGE_BUST))
                return 0;
            return base.moveSpeed;
        }
    }

    protected override void Start()
    {
        StartCoroutine(coPlayFX());

        base.Start();
    }

    public override void OnAnimationAttack()
    {
        attackCount++;

        // With shotLevel 1 the value is 5, so attacks 5, 10, 15 and so on fire a power bullet with
        // charge 2.
        if (0 == attackCount % doubleAttack[shotLevel])
        {
            var bullet = bulletPower.Get();
            bullet.Shot(new BulletParam(this, false)
            {
                startpos = pointToShot,
                direction = this.forward,
                charge = 2,
            });
        }
        else
        {
            var bullet = bulletNormal.Get();
            bullet.Shot(new BulletParam(this, false)
            {
                startpos = pointToShot,
                direction = this.forward,
                charge = 1,
            });
        }

        base.OnAnimationAttack();
    }

    public override void OnAttack(UnityEngine.Vector3 dir)
    {
        // Regular attacks are suppressed while the skill runs.
        if (HasFlag(eFlAG.CHARGE_BUST))
            return;

        base.OnAttack(dir);
    }

    public override void OnMoveStart()
    {
        // Setting chargeBust to 0 makes coStartSkill's countdown drop below zero on its next
        // frame, which ends the skill.
        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            chargeBust = 0;
        }
        base.OnMoveStart();
    }

    public override void OnCharge(UnityEngine.Vector3 dir)
    {
        base.OnCharge(dir);

        if (chargeLevel > 0)
        {
            if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
            {
                // Regenerates shield while charging, at maxShield / chargeMax × 0.3 per second.
                // With maxShield 100 and chargeMax 2 that is 15 per second, capped at maxShield.
                var r = UnityEngine.Time.deltaTime * this.maxShield / this.chargeMax * 0.3f;
                shield = UnityEngine.Mathf.Min(maxShield, shield + r);
            }
        }
    }

    public override void OnChargeShot(UnityEngine.Vector3 dir)
    {
        if (chargeLevel > 0)
        {
            AddFlag(eFlAG.CHARGE_BUST);
            // The skill lasts 3 seconds per charge level; level 2 gives 6 seconds. chargeBustMax
            // keeps the starting value.
            chargeBustMax = chargeBust = chargeLevel * 3;
            StopCoroutine(coStartSkill());
            StartCoroutine(coStartSkill());
        }
    }

    public override void OnUpdateAttackController(UnityEngine.Vector3 dir, float strenght)
    {
        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            // During the skill the stick rotates the unit, which aims the attached skill bullet.
            LookAt(dir, rotateSpeed);
        }

        base.OnUpdateAttackController(dir, strenght);
    }

    /// <summary>
    /// Waits until the unit is alive, then repeats the skill sound, pausing for each clip's length,
    /// while the flag is set. After that it waits for the end of the frame and restarts, so it
    /// checks for the flag once per frame indefinitely.
    /// </summary>
    private System.Collections.IEnumerator coPlayFX()
    {
        while (!isAlive)
            yield return null;

        while (HasFlag(eFlAG.CHARGE_BUST))
        {
            var clip = GameManager.PlayFX(dataRow.m_SklSound);

            if (null != clip)
                yield return new UnityEngine.WaitForSeconds(clip.length);
            else
                yield return null;
        }

        yield return new UnityEngine.WaitForEndOfFrame();

        StartCoroutine(coPlayFX());
    }

    private System.Collections.IEnumerator coStartSkill()
    {
        AddFlag(eFlAG.LOCK_ON);
        SetAnimationSpeed("Skill01", 0.2f);
        PlayAnimation("Skill01", false, UnityEngine.QueueMode.PlayNow);
        // The aura is parented at the unit's origin and destroyed when the skill ends.
        var effect = UnityEngine.Object.Instantiate(prefabSkillAura);
        effect.transform.parent = cachedTransform;
        effect.transform.localPosition = UnityEngine.Vector3.zero;

        var bullet = bulletSkill.Get();
        var p = new BulletParam(this, true);
        p.startpos = GetPositionByName("ef_point01");
        p.direction = forward;
        // Parenting the bullet to ef_point01 makes it follow the unit. The local position and
        // rotation are zeroed after Shot so it sits exactly on that point.
        bullet.transform.parent = GetTransformByName("ef_point01");
        // The bullet's lifetime is the skill duration.
        bullet.lifeTime = chargeBust;
        bullet.Shot(p);
        bullet.transform.localPosition = UnityEngine.Vector3.zero;
        bullet.transform.localRotation = UnityEngine.Quaternion.identity;

        var tic = 0;

        while (chargeBust > 0)
        {
            chargeBust -= UnityEngine.Time.deltaTime;

            // ceil(chargeBust × 10) changes every 0.1 s, and its parity picks the colour. For
            // example 5.95 gives 60, which is yellow, and 5.85 gives 59, which is white.
            if (tic != UnityEngine.Mathf.CeilToInt(chargeBust * 10))
            {
                tic = UnityEngine.Mathf.CeilToInt(chargeBust * 10);
                SetSubColor((tic % 2) == 0 ? UnityEngine.Color.yellow : UnityEngine.Color.white);
            }

            yield return null;
        }

        // Restores the colour, hides the bullet and clears both flags. attackElapsed is set to 0
        // so the attack timer starts from zero after the skill.
        SetSubColor(UnityEngine.Color.white);
        bullet.Hide(true);
        RemoveFlag(eFlAG.CHARGE_BUST);
        RemoveFlag(eFlAG.LOCK_ON);

        if (null != effect)
            UnityEngine.Object.Destroy(effect.gameObject);

        attackElapsed = 0;
    }

    public override float AUTO_FOCUS_DISTANCE
    {
        get
        {
            return 80f;
        }
    }
}
