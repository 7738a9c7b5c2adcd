/*
 * A piercing shield shot: it hides enemy bullets it touches, passes through up to 100 units, stuns
 * and pushes each one harder the closer it is, and gives the owner shield for each unit hit when
 * it hides.
 */
using UnityEngine;

public class BulletLancelotS : BaseBullet
{
    // event
    public override void OnTriggerEnter(Collider other)
    {
        // Bullets are checked before the base wall and unit tests; bullets from the same owner and
        // isAttack bullets are left alone.
        CheckBullet(other);
        base.OnTriggerEnter(other);
    }

    void CheckBullet(Collider other)
    {
        BaseBullet target = other.GetComponent<BaseBullet>();

        if (null == target)
            return;

        if (target.mData.owner == mData.owner)
            return;

        if (target.isAttack)
            return;

        target.Hide(true);
    }

    protected override void OnHit(BaseUnit owner, BaseUnit target)
    {
        // Overwriting penetrate on every hit lets the shot record up to 100 units before a hit can
        // end it.
        penetrate = 100;
        base.OnHit(owner, target);
    }

    protected override void OnTakeKnockback(BaseUnit target)
    {
        if (knockback > 0.0f)
        {
            // Closer targets are pushed further: at distance 30 the push is 70.
            float moveAmount = 100.0f - Vector3.Distance(cachedTransform.position, target.position);

            if (mData.owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
            {
                target.TakeStun(10.0f);
            }
            else
            {
                target.TakeStun(2.0f);
            }

            if (mData.owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
            {
                moveAmount *= 2.0f;
                // With S_SHOT_UP_2, a target at distance 30 is pushed (100 − 30) × 2 = 140, plus
                // the owner's SHIELD level.
                moveAmount += mData.owner.GetLevel(eLEVEL_TYPE.SHIELD);
            }

            // The direction points from the target to the shot; knockback moves the unit opposite
            // to it, pushing targets away from the shot.
            target.TakeKnockback((cachedTransform.position - target.position).normalized, moveAmount, 800.0f);
        }
    }

    public override void Hide(bool tf)
    {
        // Each recorded unit is worth ceil(0.2% of maxShield), so maxShield 1000 with 5 units
        // gives 5 × 2 = 10; clearing the list stops a second Hide from paying again.
        int recoverShield = damagedList.Count * Mathf.CeilToInt(mData.owner.maxShield * 0.002f);
        if (recoverShield > 0)
        {
            mData.owner.RecoveryShield(recoverShield);
            damagedList.Clear();
        }

        base.Hide(tf);
    }
}
