using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BulletArthurS : BaseBullet
{
    private Coroutine clearAttackListRoutine;

    // event
    public override void Shot(BulletParam data)
    {
        base.Shot(data);

        // Restarts the periodic list reset for the new shot.
        if (clearAttackListRoutine != null)
            StopCoroutine(clearAttackListRoutine);
        clearAttackListRoutine = StartCoroutine(coClearAttackList());
    }

    public override void OnTriggerEnter(Collider other)
    {
        CheckTarget(other);
    }

    public override void OnTriggerStay(Collider other)
    {
        // Stay also checks, so a unit inside the shot is hit again each time the list clears.
        CheckTarget(other);
    }

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        if (owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_2))
        {
            target.TakeStun(1.0f);
        }

        base.OnTakeDamage(target, owner);
    }

    /// <summary>
    /// Every 0.25 s the hit list is emptied, letting the same units be damaged again; restarting
    /// itself keeps it running until stopped.
    /// </summary>
    IEnumerator coClearAttackList()
    {
        yield return new WaitForSeconds(0.25f);

        damagedList.Clear();


        clearAttackListRoutine = StartCoroutine(coClearAttackList());
    }
}
