/*
 * Dragon skill bullet that slides from its start toward a point speed units ahead, paced by a
 * curve over its lifetime, and plays effects where it is hidden.
 */
using UnityEngine;

public class BossDragonAttack : BaseBullet
{
    public GameObject prefab;

    public AnimationCurve speedCurve;

    protected Vector3 targetPosition;

    protected Vector3 rightVector;

    protected float elapsedMove;
    // Constructors ////////////////////////////////////////////////////////
    public BossDragonAttack()
    {
    }

    public override void Shot(BulletParam data)
    {
        base.Shot(data);
        // Here speed is a distance: speed 200 puts the end point 200 units along forward.
        targetPosition = cachedTransform.position + cachedTransform.forward * speed;
        rightVector = cachedTransform.right;
        elapsedMove = 0f;
    }

    public override void Hide(bool tf)
    {
        ShowEffect(trEffectPoint);

        Vector3 pos = cachedTransform.position;
        pos.y = 0f;
        EffectManager.instance.PlayEffect(prefab, pos);
        base.Hide(tf);
    }

    public override void UpdateMove()
    {
        elapsedMove += Time.deltaTime;
        // The curve input runs from 0 to 1 over lifeTime; with lifeTime 3 and 1.5 s elapsed, the
        // curve is read at 0.5.
        cachedTransform.position = Vector3.Lerp(mData.startpos, targetPosition, speedCurve.Evaluate(elapsedMove / lifeTime));
    }
}
