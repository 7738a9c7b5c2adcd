/*
 * Bullet that applies OnSlow80 for 10 to the target before the base damage on each hit.
 */
using UnityEngine;

public class BulletVivienS : BaseBullet
{
    // Constructors ////////////////////////////////////////////////////////
    public BulletVivienS()
    {
    }

    // Protected Methods ////////////////////////////////////////////////
    
    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        target.fsm.OnSlow80(10f);
        base.OnTakeDamage(target, owner);
    }
}
