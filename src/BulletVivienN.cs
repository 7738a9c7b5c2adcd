/*
 * Bullet that deals no damage on contact. When hidden with tf true, it damages and slows every
 * live monster within a radius that grows with the owner's N_SHOT_UPGRADE level, then plays an
 * effect chosen by that level.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulletVivienN : BaseBullet
{
    public List<GameObject> hideEffects;
    // Constructors ////////////////////////////////////////////////////////
    public BulletVivienN()
    {
    }

    protected override void CheckObject(Collider other)
    {
        VoxelMesh pMesh = other.GetComponent<VoxelMesh>();
        if (null == pMesh)
            return;
        // Voxels that do not let bullets through stop this shot, unless it is an isAttack shot
        // (as in BaseBullet.CheckObject).
        if (!pMesh.canBullet && !isAttack)
        {
            Hide();
        }
    }    

    // Protected Methods ////////////////////////////////////////////////

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
    }

    // Public Methods ////////////////////////////////////////////////////
    public override void Hide(bool tf = true)
    {
        if (tf)
        {            
            int lv = mData.owner.GetLevelSp(eSPECIAL_TYPE.N_SHOT_UPGRADE);
            // Level 0 gives radius 70 and slow 10; level 2 gives radius 110 and slow 16.
            float radius = 70 + lv * 20;
            float slow = 10 + 3 * lv;
            foreach (var mob in UnitMonster.mMonsterList)
            {
                if (!mob.isAlive) continue;
                float distance = Vector3.Distance(mob.position, cachedTransform.position);
                
                if (distance > radius) continue;
                mob.fsm.OnSlow50(slow);
                mob.TakeDamage(mData.owner.GetDamageParam(mob, mData.isSkill));
            }
            ShowEffect(cachedTransform);
            // The index is capped at the last effect; an empty list gives -1, and then no effect
            // plays.
            int index = Mathf.Min(lv, hideEffects.Count - 1);
            if (index >= 0)
                EffectManager.instance.PlayEffect(hideEffects[index], cachedTransform.position);
        }
        base.Hide(tf);
    }
}
