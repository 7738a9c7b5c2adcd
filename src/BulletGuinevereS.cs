/*
 * Uses the same stun chance as the normal shot, plus S_SHOT_UP_2 ricochets: recorded unit hits and
 * the first blocking wall each turn the shot by a random yaw within ±bounceRotate degrees.
 */
using UnityEngine;

public class BulletGuinevereS : BaseBullet
{
    public float bounceRotate = 45.0f;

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

    protected override void OnHit(BaseUnit owner, BaseUnit target)
    {
        base.OnHit(owner, target);

        if (mData.owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
        {
            // The count also includes a wall marker, so after a wall bounce every unit hit turns
            // the shot; with penetrate 0 and no bounce, it stays 0 and the shot does not turn.
            if (0 < damagedList.Count)
            {
                cachedTransform.Rotate(0.0f, Random.Range(-bounceRotate, bounceRotate), 0.0f);
            }
        }
    }

    protected override void CheckObject(Collider other)
    {
        VoxelMesh wall = other.GetComponent<VoxelMesh>();
        if (null == wall)
        {
            return;
        }

        if (!wall.canBullet)
        {
            // The first blocking wall adds the owner as a marker, so later walls fall through to
            // BaseBullet and stop the shot; the marker takes one penetrate slot and never blocks a
            // target, because CheckTarget skips the owner.
            if (mData.owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2) && 0 == damagedList.Count)
            {
                damagedList.Add(mData.owner);
                ShowEffect(trEffectPoint);
                cachedTransform.Rotate(0.0f, Random.Range(-bounceRotate, bounceRotate), 0.0f);
            }
            else
            {
                base.CheckObject(other);
            }
        }
    }
}
