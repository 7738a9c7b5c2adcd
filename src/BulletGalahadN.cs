/*
 * With N_SHOT_UPGRADE, every target of one shot shares the first target's critical result;
 * otherwise damage follows BaseBullet.
 */
using UnityEngine;

public class BulletGalahadN : BaseBullet
{
    // field
    bool isCritical;

    // event
    public override void Shot(BulletParam data)
    {
        base.Shot(data);
        isCritical = false;
    }

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        if (owner.HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE))
        {
            BaseUnit.DamageParam aDamageParam = owner.GetDamageParam(target, mData.isSkill);

            // OnHit records a target before damage runs, so a Count of 1 means the first target;
            // its roll is stored and forced onto the later ones.
            if (damagedList.Count == 1)
                isCritical = aDamageParam.isCritical;
            else if (isCritical)
                aDamageParam.isCritical = isCritical;

            target.TakeDamage(aDamageParam);

            PlayHitEffect(target);
        }
        else
        {
            base.OnTakeDamage(target, owner);
        }
    }
}
