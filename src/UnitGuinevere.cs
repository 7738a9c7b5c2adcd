/// <summary>
/// A player unit whose normal attack fires a fan of shotCount bullets angle degrees apart. During
/// CHARGE_BUST, each attack event instead fires one skill bullet, auto-aiming when AutoFocus
/// succeeds and penetrating with S_SHOT_UP_2. OnChargeShot sets the burst duration from
/// chargeShotTime, 1.5× longer with S_SHOT_UP_1, and speeds up the attack animations by
/// chargeShotSpeed. Update counts the duration down, and OnChargeBustEnd clears the flags and
/// resets those speeds. Charge time is shortened by the attack-speed level.
/// </summary>
public class UnitGuinevere : UnitPlayer
{
    public UnityEngine.GameObject prefabShotEffect1;
    public UnityEngine.GameObject prefabShotEffect2;

    public float[] chargeShotTime = new float[] { 0f, 2f, 3f, 4f };
    public float[] chargeShotSpeed = new float[] { 1f, 1.2f, 1.8f, 2.5f };

    public float angle = 17;

    public override float chargeMax
    {
        get
        {
            var v = base.chargeMax;

            // Each attack-speed level cuts charge time by 0.5%. At level 20 a chargeMax of 2
            // becomes 1.8.
            return v - (v * GetLevel(eLEVEL_TYPE.ATTACK_SPEED) * 0.005f);
        }
    }

    public override float moveSpeed
    {
        get
        {
            var m = base.moveSpeed;

            // Moves 1.5× faster during the burst with S_SHOT_UP_1.
            if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1) && HasFlag(eFlAG.CHARGE_BUST))
                m *= 1.5f;

            return m;
        }
    }

    public override void OnAnimationAttack()
    {
        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            // When AutoFocus succeeds, the unit turns fast and LOCK_ON blocks stick aiming.
            // Otherwise LOCK_ON is cleared so OnUpdateAttackController can aim.
            if (AutoFocus())
            {
                AutoLookAt(rotateSpeed * 10f);
                AddFlag(eFlAG.LOCK_ON);
            }
            else
            {
                RemoveFlag(eFlAG.LOCK_ON);
            }

            MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabShotEffect2, pointToEffect);

            var bullet = GetBullet(true);

            // With S_SHOT_UP_2 the bullet's penetrate is set to 1; otherwise 0.
            bullet.penetrate = HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2) ? 1 : 0;

            bullet.Shot(new BulletParam(this, true)
            {
                direction = forward,
                startpos = pointToShot,
            });
        }
        else
        {
            MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabShotEffect1, pointToEffect);

            var cnt = shotCount;
            var mid = cnt / 2;

            for (int i = 0; i < cnt; ++i)
            {
                var bullet = GetBullet(false);
                var p = new BulletParam(this, false);

                // The fan is centred on forward. With 3 bullets the angles are +17, 0 and −17;
                // with 2, +8.5 and −8.5.
                if (1 == cnt % 2)
                {
                    p.direction = UnityEngine.Quaternion.AngleAxis((mid - i) * angle, UnityEngine.Vector3.up) * forward;
                }
                else
                {
                    p.direction = UnityEngine.Quaternion.AngleAxis(((mid - i) * angle) - angle * 0.5f, UnityEngine.Vector3.up) * forward;
                }
                p.startpos = pointToShot;
                bullet.Shot(p);
            }
        }


        base.OnAnimationAttack();
    }

    public override void OnUpdateAttackController(UnityEngine.Vector3 dir, float strenght)
    {
        if (HasFlag(eFlAG.CHARGE_BUST) && !HasFlag(eFlAG.LOCK_ON))
        {
            if (dir != UnityEngine.Vector3.zero)
                LookAt(dir);
        }

        base.OnUpdateAttackController(dir, strenght);
    }

    public override void PlayAnimationChargeBust()
    {
        // While moving it plays the run attack, falling back to running when nothing is playing.
        // Standing still it plays the idle attack, falling back to idle.
        if (HasFlag(eFlAG.MOVE))
        {
            if (!isAttackAnimation)
                PlayAnimationRunAttack();
            if (!animation.isPlaying)
                PlayAnimation(ANIMATION_RUN, false, UnityEngine.QueueMode.PlayNow);
        }
        else
        {
            PlayAnimation(ANIMATION_IDLE_ATTACK, false, UnityEngine.QueueMode.PlayNow);
            if (!animation.isPlaying)
                PlayAnimation(ANIMATION_IDLE_01, false, UnityEngine.QueueMode.PlayNow);
        }

        base.PlayAnimationChargeBust();
    }

    public override void OnChargeShot(UnityEngine.Vector3 dir)
    {
        if (chargeLevel > 0)
        {
            // There is no CHARGE_BUST guard, so a new charge shot restarts the timer. Level 2
            // gives 3 s, or 4.5 s with S_SHOT_UP_1.
            chargeBust = chargeShotTime[chargeLevel];
            chargeBustMax = chargeShotTime[chargeLevel];
            if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
            {
                chargeBust *= 1.5f;
                chargeBustMax *= 1.5f;
            }
            AddFlag(eFlAG.CHARGE_BUST);
            // Speeds up the attack animations for the burst; level 2 uses 1.8.
            SetAnimationSpeed("Run_attack01", chargeShotSpeed[chargeLevel]);
            SetAnimationSpeed(ANIMATION_RUN_ATTACK_01, chargeShotSpeed[chargeLevel]);
            SetAnimationSpeed(ANIMATION_RUN_ATTACK_02, chargeShotSpeed[chargeLevel]);
            SetAnimationSpeed(ANIMATION_IDLE_ATTACK, chargeShotSpeed[chargeLevel]);
        }

        base.OnChargeShot(dir);
    }

    protected void OnChargeBustEnd()
    {
        RemoveFlag(eFlAG.CHARGE_BUST);
        RemoveFlag(eFlAG.LOCK_ON);
        SetAnimationSpeed(ANIMATION_RUN_ATTACK_01, 1);
        SetAnimationSpeed(ANIMATION_RUN_ATTACK_02, 1);
        SetAnimationSpeed(ANIMATION_IDLE_ATTACK, 1);
    }

    protected override void Update()
    {
        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            // The burst ends on the first frame the timer reaches zero or below.
            chargeBust -= UnityEngine.Time.deltaTime;

            if (chargeBust <= 0)
            {
                OnChargeBustEnd();
            }
        }

        base.Update();
    }

    public override BaseUnit.DamageParam GetDamageParam(BaseUnit target, bool isSkill, bool isTrue)
    {
        var p = base.GetDamageParam(target, isSkill, isTrue);

        if (HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE))
        {
            // For example, damage 40 at distance 150 gives a factor of 1.5, a bonus of 60 and a
            // total of 100.
            var distance = UnityEngine.Vector3.Distance(target.position, position);
            // Adds 1% of the damage per unit of distance (100% per 100 units), capped at 50 times
            // the damage, rounded up.
            p.damage += UnityEngine.Mathf.CeilToInt(p.damage * UnityEngine.Mathf.Min(50, distance * 0.01f));
        }

        return p;
    }
}
