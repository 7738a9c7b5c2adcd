/*
 * Stationary golem skill strike. After one second it damages live players within area of its own
 * position, then shows goBlock for ten seconds. While its trigger is touched, bullets from other
 * owners that are not isAttack are hidden and play their effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossGolemSkill : BaseBullet
{
    public GameObject goBlock;

    public float area;
    
    // Constructors ////////////////////////////////////////////////////////
    public BossGolemSkill()
    {
    }
    
    public override void Shot(BulletParam data)
    {
        base.Shot(data);
        StartCoroutine(coWaitForDamage());
    }

    public override void UpdateMove()
    {
        
    }

    public override void OnTriggerEnter(Collider other)
    {
        BaseBullet pBullet = other.GetComponent<BaseBullet>();
        if (null == pBullet) return;

        // Bullets from the same owner, including this boss's own, pass through untouched.
        if (pBullet.mData.owner == mData.owner)
            return;

        if (pBullet.isAttack)
            return;

        pBullet.Hide();
        pBullet.ShowEffect(pBullet.cachedTransform);
    }

    IEnumerator coWaitForDamage()
    {
        goBlock.SetActive(false);

        yield return new WaitForSeconds(1f);

        var targetList = GameObject.FindObjectsOfType<UnitPlayer>();
        foreach (var target in targetList)
        {
            if (!target.isAlive) continue;
            if (area >= Vector3.Distance(cachedTransform.position, target.position))
            {
                PlayHitEffect(target);
                target.TakeDamage(mData.owner.GetDamageParam(target, true));
            }
        }

        // goBlock is off during the one-second wind-up and on for ten seconds after the damage.
        goBlock.SetActive(true);
        yield return new WaitForSeconds(10f);
        goBlock.SetActive(false);
    }
}
