/*
 * Mordred's normal shot builds a marker on each target. Bonuses for penetration order, for
 * existing stacks and, by chance, for critical hits raise the damage, which is also added to the
 * marker's stored total. A hit on a target already at three stacks also releases that stored total
 * as true damage and removes the marker.
 */
using UnityEngine;

public class BulletMordredN : BaseBullet
{
    // field
    public GameObject prefabStackEffect;
    /// <summary>
    /// Number of stacks a target must already carry before a hit releases the stored total.
    /// </summary>
    int MAX_STACK = 3;

    // event
    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        // Stack and stored damage are read before this hit changes them.
        int stack = target.fsm.markerStack;
        int markerDamage = target.fsm.markerDamage;
        BaseUnit.DamageParam aDamageParam = owner.GetDamageParam(target, mData.isSkill);

        if (owner.HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE))
        {
            // The count includes this target, so the first one gets +0% and each later one 10%
            // more, capped at +50%; with damage 100, the third target takes 120.
            float value = Mathf.Min(damagedList.Count - 1, 5) * 0.1f;
            aDamageParam.damage += Mathf.CeilToInt(aDamageParam.damage * value);
        }

        if (owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
        {
            // Each stack the target already had adds 20% of the running total: 120 at two stacks
            // becomes 120 + 48 = 168.
            float value = stack * 0.2f;
            aDamageParam.damage += Mathf.CeilToInt(aDamageParam.damage * value);
        }

        // A critical hit has a specialPointValue percent chance to add three times the damage,
        // which quadruples it.
        if (aDamageParam.isCritical && owner.specialPointValue > UnityEngine.Random.Range(0, 100))
        {
            aDamageParam.damage += Mathf.CeilToInt(aDamageParam.damage * 3);
        }

        target.TakeDamage(aDamageParam);
        PlayHitEffect(target);

        if (stack >= MAX_STACK)
        {
            TakeTrueDamage(target, owner);
            target.fsm.RemoveCondition(eCONDITION.MARKER);
        }
        else
        {
            // The marker gains one stack, and its stored total grows by this hit's damage; the
            // buff passed is Weakness_3 offset by the current stack.
            target.fsm.OnMarker(eBUFF.Weakness_3 + stack, stack + 1, markerDamage + aDamageParam.damage);
        }
    }

    void TakeTrueDamage(BaseUnit target, BaseUnit owner)
    {
        BaseUnit.DamageParam aDamageParam = new BaseUnit.DamageParam();
        aDamageParam.isCritical = true;
        aDamageParam.isTrueDamage = true;
        aDamageParam.damage = target.fsm.markerDamage;

        if (owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
        {
            // S_SHOT_UP_2 doubles the released total.
            aDamageParam.damage = target.fsm.markerDamage * 2;
        }
        else
        {
            aDamageParam.damage = target.fsm.markerDamage;
        }

        target.TakeDamage(aDamageParam);

        Transform damagePoint = target.GetTransformByName("damage_point");
        if (null == damagePoint)
            damagePoint = target.cachedTransform;

        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabStackEffect, damagePoint.position);
    }
}
