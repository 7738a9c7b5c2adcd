/*
 * Adds charge-scaled damage and lifesteal to hits, and provides OnHitAfter, which draws a
 * qualifying enemy back onto the shot and stuns it for 1 s.
 */
using UnityEngine;

public class BulletGalahadS : BaseBullet
{
    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        BaseUnit.DamageParam aDamageParam = owner.GetDamageParam(target, mData.isSkill);

        if(owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
        {
            // Each charge level adds 30%: damage 100 at charge 2 becomes 100 + ceil(60) = 160.
            aDamageParam.damage += Mathf.CeilToInt((float)aDamageParam.damage * (float)mData.charge * 0.3f);
        }

        if (owner.specialPointValue > 0.0f)
        {
            // The owner heals specialPointValue percent of the final damage, so 5 of 160 gives 8.
            int value = Mathf.CeilToInt((float)aDamageParam.damage * owner.specialPointValue * 0.01f);

            if (value > 0)
                owner.TakeHeal(value);
        }

        target.TakeDamage(aDamageParam);
        PlayHitEffect(target);
    }

    public void OnHitAfter(Collider collider)
    {
        BaseUnit aSender = mData.owner;
        BaseUnit aTarget = collider.GetComponent<BaseUnit>();

        if (null == aTarget || null == aSender || aTarget == aSender)
            return;

        if (!aTarget.canTarget)
            return;

        if (aSender.isMonster == aTarget.isMonster)
            return;

        if (!aTarget.isAlive)
            return;

        float distance = Vector3.Distance(cachedTransform.position, aTarget.position);
        // Knockback moves a unit opposite to its direction, so a push from the shot toward the
        // target over their full distance carries the target back to the shot; it is also turned
        // against the shot's flight.
        Vector3 knockbackDir = (aTarget.position - cachedTransform.position).normalized;

        aTarget.LookAt(cachedTransform.forward * -1.0f, aSender.rotateSpeed * 2.0f);
        aTarget.TakeKnockback(knockbackDir, distance, 500.0f);

        aTarget.TakeStun(1.0f);
    }
}
