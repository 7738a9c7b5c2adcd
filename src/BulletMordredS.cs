/*
 * Charged version of Mordred's marker shot. mData.charge indexes the two four-entry tables to set
 * knockback and a damage multiplier, and then the same bonuses for penetration order, stacks and
 * critical hits apply. A hit on a target at three stacks releases the stored total as true damage,
 * four times over with S_SHOT_UP_2, and removes the marker; otherwise the marker gains a stack.
 */
using UnityEngine;

public class BulletMordredS : BaseBullet
{
    // params
    public GameObject prefabStackEffect;
    /// <summary>
    /// Indexed by charge: charge 2 gives knockback 100 and ×1.5 damage, while charge 0 gives no
    /// knockback and a multiplier of 0.
    /// </summary>
    public int[] LevelToKnockback = { 0, 80, 100, 150 };
    public float[] LevelToDamage = { 0.0f, 1.0f, 1.5f, 2.5f };

    int MAX_STACK = 3;

    // event
    public override void Shot(BulletParam data)
    {
        base.Shot(data);
        // Applied after base.Shot, which has just stored the new mData.
        knockback = LevelToKnockback[mData.charge];
    }

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        int stack = target.fsm.markerStack;
        int markerDamage = target.fsm.markerDamage;
        BaseUnit.DamageParam aDamageParam = owner.GetDamageParam(target, mData.isSkill);
        // For example, 100 at charge 3 becomes ceil(250) = 250 before the bonuses below.
        aDamageParam.damage = Mathf.CeilToInt((float)aDamageParam.damage * LevelToDamage[mData.charge]);

        if (owner.HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE))
        {
            // The count includes this target, so the n-th target gets (n − 1) × 10%, at most 50%.
            float value = Mathf.Min(damagedList.Count - 1, 5) * 0.1f;
            aDamageParam.damage += Mathf.CeilToInt(aDamageParam.damage * value);
        }

        if (owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1))
        {
            float value = stack * 0.2f;
            // Adds 20% per stack the target already carried.
            aDamageParam.damage += Mathf.CeilToInt(aDamageParam.damage * value);
        }

        if (aDamageParam.isCritical && owner.specialPointValue > UnityEngine.Random.Range(0, 100))
        {
            // A critical hit may add 300%, with a chance of specialPointValue percent.
            aDamageParam.damage += Mathf.CeilToInt(aDamageParam.damage * 3);
        }

        target.TakeDamage(aDamageParam);
        PlayHitEffect(target);

        // At three or more stacks, the stored total is released and the marker removed; below
        // that, the marker gains a stack and this hit's damage.
        if (stack >= MAX_STACK)
        {
            TakeTrueDamage(target, owner);
            target.fsm.RemoveCondition(eCONDITION.MARKER);
        }
        else
        {
            target.fsm.OnMarker(eBUFF.Weakness_3 + stack, stack + 1, markerDamage + aDamageParam.damage);
        }
    }

    void TakeTrueDamage(BaseUnit target, BaseUnit owner)
    {
        BaseUnit.DamageParam aDamageParam = new BaseUnit.DamageParam();
        aDamageParam.isCritical = true;
        aDamageParam.isTrueDamage = true;

        if (owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
        {
            aDamageParam.damage = target.fsm.markerDamage * 4;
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
