/*
 * With N_SHOT_UPGRADE, each hit also burns the target, and the lifetime stretches so that the
 * range grows by specialPointValue percent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BulletLancelotN : BaseBullet
{
    // event
    protected override void OnHit(BaseUnit owner, BaseUnit target)
    {
        base.OnHit(owner, target);

        if (owner.HaveSp(eSPECIAL_TYPE.N_SHOT_UPGRADE))
        {
            // Runs after base.OnHit, so it applies even when that hit ended the shot.
            target.fsm.OnBurn(3.0f, 2.0f);
        }
    }

    protected override IEnumerator coWaitForHide()
    {
        float time = lifeTime;
        if (mData != null && null != mData.owner)
        {
            float baseDistance = speed * lifeTime;
            float additionalDistance = baseDistance * mData.owner.specialPointValue * 0.01f;

            // Speed cancels out: time is lifeTime × (1 + specialPointValue / 100), so 1 s and 50
            // give 1.5 s.
            time = (baseDistance + additionalDistance) / speed;
        }

        yield return new WaitForFixedUpdate();
        yield return new WaitForSeconds(time);

        Hide(true);
    }
}
