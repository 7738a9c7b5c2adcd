/// <summary>
/// A player unit whose charge shot becomes chargeDashCount[chargeLevel] dashes. Each dash plays the
/// run-attack animation while Update pushes the unit forward, and each attack event during a dash
/// spawns a short-lived bullet attached to the unit. coChargeAction chains the dashes with 0.5 s
/// gaps, lowering chargeBust by one after each, then calls OnChargeBustEnd. Incoming damage is
/// reduced during dashes and during the 5 s buff granted by S_SHOT_UP_2, which also doubles move
/// speed. Touching a VoxelMesh whose canMove is false stops the animation, which ends the forward
/// push.
/// </summary>
public class UnitGalahad : UnitPlayer
{
    public float normalShotSpacing = 30f;
    public float chargeMoveDistance = 100f;

    /// <summary>
    /// Number of dashes per charge level. Index 0 is not reached through OnChargeShot, which
    /// requires chargeLevel &gt; 0.
    /// </summary>
    public int[] chargeDashCount = new int[] { 1, 2, 3, 5 };
    /// <summary>
    /// Seconds left on the buff; Update counts it down.
    /// </summary>
    private float mShotUpBuffTime = 0;

    public override void OnAnimationAttack()
    {
        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            var bullet = GetBullet(true);
            bullet.Shot(new BulletParam(this, true)
            {
                direction = forward,
                charge = UnityEngine.Mathf.CeilToInt(chargeBustMax - chargeBust) + 1,
            });
            // The bullet has zero speed and is parented to the unit, so it stays on the unit for
            // about 0.13 s.
            bullet.lifeTime = 0.4f / 3f;
            bullet.speed = 0f;
            bullet.transform.parent = cachedTransform;
            bullet.transform.localPosition = UnityEngine.Vector3.zero;
            bullet.transform.localRotation = UnityEngine.Quaternion.identity;
        }
        else
        {
            var cnt = shotCount;
            var mid = cnt / 2;

            var point = pointToShot;

            // Spaces the bullets normalShotSpacing apart along the unit's right axis. With 3
            // bullets they sit at −30, 0 and +30; with 2, at −15 and +15.
            point -= (cachedTransform.right * mid * normalShotSpacing);

            if (0 == cnt % 2)
                point += (cachedTransform.right * mid) * normalShotSpacing * 0.5f;

            for (int i = 0; i < cnt; ++i)
            {
                var bullet = GetBullet(false);
                var p = new BulletParam(this, false);
                p.direction = forward;
                p.startpos = point;
                point += (cachedTransform.right * normalShotSpacing);
                bullet.Shot(p);
            }

            // The base attack handling runs only for normal shots, not for dash attacks.
            base.OnAnimationAttack();
        }
    }

    public override float moveSpeed
    {
        get
        {
            if (mShotUpBuffTime > 0)
                return base.moveSpeed * 2f;
            return base.moveSpeed;
        }
    }

    public override void OnMove(UnityEngine.Vector3 dir)
    {
        // Movement input is ignored while a dash animation plays; Update moves the unit instead.
        if (HasFlag(eFlAG.CHARGE_BUST) && animation.isPlaying && isAttackAnimation)
        {
            return;
        }
        base.OnMove(dir);
    }

    public override void OnUpdateAttackController(UnityEngine.Vector3 dir, float strenght)
    {
        // Between dashes, LOCK_ON is off, so the stick can turn the unit for the next dash.
        if (HasFlag(eFlAG.CHARGE_BUST) && !HasFlag(eFlAG.LOCK_ON))
        {
            if (dir != UnityEngine.Vector3.zero)
                LookAt(dir, rotateSpeed);
        }
        base.OnUpdateAttackController(dir, strenght);
    }

    public override void OnChargeShot(UnityEngine.Vector3 dir)
    {
        if (chargeLevel > 0 && !HasFlag(eFlAG.CHARGE_BUST))
        {
            AddFlag(eFlAG.CHARGE_BUST);
            AddFlag(eFlAG.LOCK_ON);
            // chargeBust stores the number of dashes left as a float.
            chargeBustMax = chargeBust = chargeDashCount[chargeLevel];
            StopCoroutine("coChargeAction");
            StartCoroutine(coChargeAction((int)chargeBust));
        }

        base.OnChargeShot(dir);
    }

    private System.Collections.IEnumerator coChargeAction(int count)
    {
        // Each call runs one dash. It then yields the next call as a nested coroutine, so 3 dashes
        // give calls with counts 3, 2 and 1, and the last one ends the skill.
        AddFlag(eFlAG.LOCK_ON);
        PlayAnimationRunAttack();
        GameManager.PlayFX(dataRow.m_SklSound);
        // Gives the animation a frame to start before isPlaying is polled.
        yield return new UnityEngine.WaitForEndOfFrame();

        if (chargeBust > 0)
        {
            while (animation.isPlaying)
            {
                yield return null;
            }

            PlayAnimation(ANIMATION_RUN, false, UnityEngine.QueueMode.PlayNow);

            // LOCK_ON is cleared between dashes and set again at the start of the next one.
            RemoveFlag(eFlAG.LOCK_ON);
        }

        chargeBust = count - 1;

        if (chargeBust > 0)
        {
            yield return new UnityEngine.WaitForSeconds(0.5f);
            yield return coChargeAction((int)chargeBust);
        }
        else
        {
            OnChargeBustEnd();
        }
    }

    protected void OnChargeBustEnd()
    {
        RemoveFlag(eFlAG.CHARGE_BUST);
        RemoveFlag(eFlAG.LOCK_ON);
        // Grants the 5-second buff that moveSpeed and OnTakeDamage read.
        if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
            mShotUpBuffTime = 5f;
        attackElapsed = 0f;
    }

    protected override void Update()
    {
        if (HasFlag(eFlAG.CHARGE_BUST) && animation.isPlaying && isAttackAnimation)
        {
            // With the default chargeMoveDistance of 100, the unit moves 750 units per second
            // while the dash animation plays.
            var dis = 7.5f * chargeMoveDistance;
            position += this.forward * dis * UnityEngine.Time.deltaTime;
        }

        if (mShotUpBuffTime > 0)
        {
            mShotUpBuffTime -= UnityEngine.Time.deltaTime;
        }

        base.Update();
    }

    public override void PlayAnimationChargeBust()
    {
    }

    /// <summary>
    /// Positions the charge effect at the unit's damage point.
    /// </summary>
    protected override void UpdateChargeEffect()
    {
        UpdateChargeEffect(GetDamagePoint());
    }

    public override void OnTakeDamage(int dmg)
    {
        // Rounds up after scaling. With 25 damage during a dash this is 13, or 5 with S_SHOT_UP_1;
        // during the buff it is 13.
        var scale = 1f;

        if (HasFlag(eFlAG.CHARGE_BUST))
        {
            if (HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
                scale = 0.2f;
            else
                scale = 0.5f;
        }
        else if (mShotUpBuffTime > 0)
        {
            scale = 0.5f;
        }
        base.OnTakeDamage(UnityEngine.Mathf.CeilToInt(dmg * scale));
    }

    public void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (false == HasFlag(eFlAG.CHARGE_BUST))
            return;

        var map = other.GetComponent<VoxelMesh>();

        if (null == map)
            return;

        // Stopping the animation ends both the forward push in Update and the isPlaying wait in
        // coChargeAction.
        if (false == map.canMove && chargeBust >= 0 && isAttackAnimation && animation.isPlaying)
        {
            animation.Stop();
        }
    }
}
