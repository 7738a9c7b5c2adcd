/*
 * After normal damage, a surviving target is stunned for 2 s with a chance of specialPointValue
 * percent against an integer roll from 0 to 99, so a value of 25 gives 25%.
 */
using UnityEngine;

public class BulletGuinevereN : BaseBullet
{
    // event
    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        base.OnTakeDamage(target, owner);

        if (target.isAlive)
        {
            if (owner.specialPointValue > UnityEngine.Random.Range(0, 100))
            {
                target.TakeStun(2.0f);
            }
        }
    }
}
