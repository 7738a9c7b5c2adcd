/*
 * Golem ground strike. On Shot it restarts its child animations and moves a marker toward
 * vTargetPosition. One second later it damages every live player within area of that point.
 * Touching it does nothing, because OnTriggerEnter is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossGolemAttack : BaseBullet
{
    public Transform trKey;

    public float area;

    Animation[] mAinmations;

    public Vector3 vTargetPosition;

    float elapsedMove;
    // Constructors ////////////////////////////////////////////////////////
    public BossGolemAttack()
    {
    }

    public override void Awake()
    {
        base.Awake();
        // Cached once in Awake and replayed from the start on every Shot.
        mAinmations = GetComponentsInChildren<Animation>();
    }

    public override void Shot(BulletParam data)
    {
        base.Shot(data);
        elapsedMove = 0f;

        // A Lerp factor of 0 puts the marker on the bullet itself.
        trKey.position = Vector3.Lerp(cachedTransform.position, vTargetPosition, 0f);

        foreach (var m in mAinmations)
        {
            m.Stop();
            m.Play();
        }

        StartCoroutine(coWaitForDamage());
    }

    public override void UpdateMove()
    {
        elapsedMove += Time.deltaTime;
        // Lerp clamps its factor, so the marker reaches vTargetPosition after one second and stays
        // there.
        trKey.position = Vector3.Lerp(cachedTransform.position, vTargetPosition, elapsedMove);
    }

    public override void OnTriggerEnter(Collider other)
    {
    }

    IEnumerator coWaitForDamage()
    {
        yield return new WaitForSeconds(1f);

        // If the owner is gone after the wait, no damage is dealt.
        if (null == mData.owner)
            yield break;

        var targetList = GameObject.FindObjectsOfType<UnitPlayer>();
        foreach (var target in targetList)
        {
            if (!target.isAlive) continue;
            if (area >= Vector3.Distance(vTargetPosition, target.position))
            {
                PlayHitEffect(target);
                target.TakeDamage(mData.owner.GetDamageParam(target, mData.isSkill));
            }
        }
    }
}
