/*
 * A straight bullet that, when its owner has S_SHOT_UP_2, turns by a random yaw of up to
 * bounceRotate degrees after recorded unit hits and bounces once off a wall whose canBullet is
 * false.
 */
using UnityEngine;

public class BulletRicochet : BaseBullet
{
    public float bounceRotate = 45.0f;

    // event
    protected override void OnHit(BaseUnit owner, BaseUnit target)
    {
        base.OnHit(owner, target);

        if (mData.owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
        {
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
            // Adding the owner records the single wall bounce: the next blocking wall finds a
            // non-empty list and is handled by BaseBullet, and the marker uses up one penetrate
            // slot.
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
