/*
 * Arthur's normal shot: a hit at charge 2 deals double damage and banks a shield amount, which the
 * owner receives when the shot hides.
 */
using UnityEngine;

public class BulletArthurN : BaseBullet
{
    int recoveryShield;

    // event
    public override void Shot(BulletParam data)
    {
        recoveryShield = 0;
        base.Shot(data);
    }

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        BaseUnit.DamageParam aDamageParam = owner.GetDamageParam(target, mData.isSkill);

        if (mData.charge == 2)
        {
            aDamageParam.damage *= 2;
            // Only the largest value over all hits is kept, not their sum: with specialPointValue
            // 20, a doubled 300 gives ceil(60) = 60.
            recoveryShield = Mathf.Max(recoveryShield, Mathf.CeilToInt(owner.specialPointValue * (float)aDamageParam.damage * 0.01f));
        }

        if (owner.HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE) && owner.hp < owner.maxHP)
        {
            owner.TakeHeal(Mathf.CeilToInt(aDamageParam.damage * 0.1f));
        }

        PlayHitEffect(target);
        target.TakeDamage(aDamageParam);
    }

    public override void Hide(bool tf)
    {
        if (recoveryShield > 0)
        {
            mData.owner.RecoveryShield(recoveryShield);
            recoveryShield = 0;
        }

        base.Hide(tf);
    }
}
