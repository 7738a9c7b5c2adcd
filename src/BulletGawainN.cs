/*
 * Spins a visual child while flying and, with N_SHOT_UPGRADE, hits each target a second time.
 */
using UnityEngine;

public class BulletGawainN : BaseBullet
{
    // field
    public Transform rotateObject;

    // event
    public override void UpdateMove()
    {
        // 1800 degrees per second about the local x axis, or five turns a second; rotateObject
        // must be assigned.
        rotateObject.Rotate(Vector3.right, 1800.0f * Time.deltaTime);
        base.UpdateMove();
    }

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        PlayHitEffect(target);
        BaseUnit.DamageParam aDamageParam = owner.GetDamageParam(target, mData.isSkill);
        target.TakeDamage(aDamageParam);

        if (owner.HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE))
        {
            // The clone leaves the first DamageParam unchanged; the extra hit is 30%, so 100 adds
            // ceil(30) = 30.
            BaseUnit.DamageParam aClone = aDamageParam.Clone() as BaseUnit.DamageParam;
            aClone.damage = Mathf.CeilToInt((float)aClone.damage * 0.3f);
            target.TakeDamage(aClone);
        }
    }
}
