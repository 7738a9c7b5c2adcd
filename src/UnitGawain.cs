/// <summary>
/// A player unit whose attack damage and critical chance rise as its HP falls. A normal attack is
/// split across two animation events. The first records the direction and both muzzle points and
/// fires a fan from p_shot01; the second fires the same fan from p_shot02, with bullets in a fan
/// delayed 0.1 s apart. A charge shot starts a timed aura during which Update hits monsters in
/// range about four times a second, heals by specialPointValue percent of the damage dealt and,
/// with S_SHOT_UP_1, fires bullets in random directions. The skill effect is destroyed when the
/// aura ends, on death and when stunned.
/// </summary>
public class UnitGawain : UnitPlayer
{
    /// <summary>
    /// Recorded by OnAnimationAttack and reused by OnAnimationAttack2, so that event must come
    /// after the first one.
    /// </summary>
    private UnityEngine.Vector3 shotDirection;
    private UnityEngine.Vector3 shotPoint1;
    private UnityEngine.Vector3 shotPoint2;
    public UnityEngine.GameObject prefabHitEffect;
    public UnityEngine.GameObject prefabSkillEffect1;
    public UnityEngine.GameObject prefabSkillEffect2;
    protected UnityEngine.GameObject mSkillEffect;
    /// <summary>
    /// Last quarter-second step at which the aura pulsed.
    /// </summary>
    private float chargeDamageTic;

    /// <summary>
    /// Aura duration in seconds, indexed by chargeLevel.
    /// </summary>
    public float[] chargeShotTime = new float[] { 0f, 2f, 5f, 10f };

    public override int AttackDamage
    {
        get
        {
            var v = base.AttackDamage;
            // s is the fraction of HP missing; multiplying by 1f makes the division floating
            // point. With v 100 and hp 40 of 100, s is 0.6 and the result is 130. At full HP or
            // above, s is 0.
            var s = UnityEngine.Mathf.Max(0, 1f - hp / (maxHP * 1f));
            return UnityEngine.Mathf.CeilToInt(v + (v * s * 0.5f));
        }
    }

    public override int criChance
    {
        get
        {
            var v = base.criChance;
            var s = UnityEngine.Mathf.Max(0, 1f - hp / (maxHP * 1f));
            // Uses the same missing-HP scaling as AttackDamage, up to +50% at zero HP.
            return UnityEngine.Mathf.CeilToInt(v + (v * s * 0.5f));
        }
    }

    protected override void Start()
    {
        StartCoroutine(coPlayFX());


        base.Start();
    }

    public override void OnAnimationAttack()
    {
        shotDirection = forward;
        shotPoint1 = GetPositionByName("p_shot01");
        shotPoint2 = GetPositionByName("p_shot02");

        ShotNormal(shotDirection, shotPoint1, shotCount);

        base.OnAnimationAttack();
    }

    public void OnAnimationAttack2()
    {
        ShotNormal(shotDirection, shotPoint2, shotCount);

        base.OnAnimationAttack();
    }

    private void ShotNormal(UnityEngine.Vector3 direction, UnityEngine.Vector3 point, int cnt)
    {
        // Fans the bullets 8° apart around the direction. With 3 bullets the angles are +8, 0 and
        // −8; with 2, +4 and −4. Bullet i fires after i × 0.1 s.
        var mid = cnt / 2;
        var angleStep = 8f;

        for (int i = 0; i < cnt; ++i)
        {
            var p = new BulletParam(this, false);

            if (1 == cnt % 2)
            {
                p.direction = UnityEngine.Quaternion.AngleAxis((mid - i) * angleStep, UnityEngine.Vector3.up) * direction;
            }
            else
            {
                p.direction = UnityEngine.Quaternion.AngleAxis(((mid - i) * angleStep) - angleStep * 0.5f, UnityEngine.Vector3.up) * direction;
            }
            p.startpos = point;
            StartCoroutine(coDelayShot(i * 0.1f, p));
        }
    }

    /// <summary>
    /// The start point and direction are fixed when the shot is queued, so moving during the delay
    /// does not shift them.
    /// </summary>
    private System.Collections.IEnumerator coDelayShot(float time, BulletParam p)
    {
        yield return new UnityEngine.WaitForSeconds(time);

        var bullet = GetBullet(false);

        bullet.Shot(p);
    }

    protected override void Update()
    {
        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            chargeBust -= UnityEngine.Time.deltaTime;

            // ceil(chargeBust × 4) changes every 0.25 s, and each change is one pulse. Because
            // chargeDamageTic starts at 0, the first frame pulses at once.
            if (UnityEngine.Mathf.CeilToInt(chargeBust * 4) != chargeDamageTic)
            {
                chargeDamageTic = UnityEngine.Mathf.CeilToInt(chargeBust * 4);

                // Radius 40, or 60 with S_SHOT_UP_2.
                var range = 40f;

                if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
                {
                    range *= 1.5f;
                }


                var totalDamage = 0;
                foreach (var d in UnitMonster.mMonsterList)
                {
                    if (false == d.isAlive)
                        continue;

                    var distance = UnityEngine.Vector3.Distance(d.position, position);

                    if (distance > range)
                        continue;

                    if (d.HaveTransformName("damage_point"))
                    {
                        ShowEffect(d.GetTransformByName("damage_point"));
                    }
                    else
                    {
                        ShowEffect(d.cachedTransform);
                    }

                    var dmg = GetDamageParam(d, true, false);

                    totalDamage += dmg.damage;

                    d.TakeDamage(dmg);
                    // The direction points from the monster toward the unit, and the strength
                    // grows as the monster gets closer. A monster 10 away with range 40 gets 30.
                    d.TakeKnockback((position - d.position).normalized, range - distance, 100);
                }

                if (totalDamage > 0 && specialPointValue > 0)
                {
                    // Heals specialPointValue percent of the total damage, rounded up. 200 damage
                    // at 5 heals 10.
                    var healValue = UnityEngine.Mathf.CeilToInt(totalDamage * specialPointValue * 0.01f);

                    if (0 < healValue)
                        TakeHeal(healValue);
                }
            }

            
            if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
            {
                // Fires once attackElapsed reaches half of attackDelay, then resets the timer.
                // Each fire sends shotCount single bullets from the unit at shot height.
                if (attackElapsed * 2 >= attackDelay)
                {
                    attackElapsed = 0f;

                    for (int i = 0; i < shotCount; ++i)
                    {
                        var dir = UnityEngine.Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), UnityEngine.Vector3.up) * forward;
                        var pos = base.transform.position;
                        pos.y = pointToShot.y;
                        ShotNormal(dir.normalized, pos, 1);
                    }
                }
            }

            if (chargeBust <= 0)
            {
                RemoveFlag(eFlAG.CHARGE_BUST);
                RemoveFlag(eFlAG.LOCK_ON);
                if (null != mSkillEffect)
                    UnityEngine.Object.Destroy(mSkillEffect);
            }
        }

        base.Update();
    }

    public void ShowEffect(UnityEngine.Transform tr)
    {
        if (null == prefabHitEffect || null == tr)
            return;

        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabHitEffect, tr.position);
    }

    public override void OnActionDead()
    {
        if (null != mSkillEffect)
            UnityEngine.Object.Destroy(mSkillEffect);

        base.OnActionDead();
    }

    protected override void UpdateChargeEffect()
    {
        UpdateChargeEffect(GetDamagePoint());
    }

    public override void OnChargeShot(UnityEngine.Vector3 dir)
    {
        if (chargeLevel > 0 && !HasFlag(eFlAG.CHARGE_BUST))
        {
            AddFlag(eFlAG.CHARGE_BUST);

            AddFlag(eFlAG.LOCK_ON);
            chargeBustMax = chargeBust = chargeShotTime[chargeLevel];
            // Resetting the step to 0 makes the aura pulse on the first frame.
            chargeDamageTic = 0;
            SetAnimationSpeed("Skill01", 1.5f);
            PlayAnimation("Skill01", false, UnityEngine.QueueMode.PlayNow);
            // Picks the effect variant that matches the larger S_SHOT_UP_2 range.
            mSkillEffect = UnityEngine.Object.Instantiate(HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2) ? prefabSkillEffect2 : prefabSkillEffect1);
            mSkillEffect.transform.parent = cachedTransform;
            mSkillEffect.transform.localPosition = UnityEngine.Vector3.zero;
        }

        base.OnChargeShot(dir);
    }

    public override void PlayAnimationChargeBust()
    {

    }

    public override void OnTakeDamage(int dmg)
    {
        var scale = 1f;

        if (HasFlag(eFlAG.CHARGE_BUST))
            scale = 0.5f;

        base.OnTakeDamage(UnityEngine.Mathf.CeilToInt(dmg * scale));
    }

    public override void TakeStun(float time)
    {
        // Removes the skill effect before the stun is applied.
        if (null != mSkillEffect)
            UnityEngine.Object.Destroy(mSkillEffect);

        base.TakeStun(time);
    }

    /// <summary>
    /// Waits until the unit is alive, then loops the skill sound while CHARGE_BUST is set, pausing
    /// for each clip's length. It restarts at the end of each frame, so it polls for the flag
    /// indefinitely.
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
}
