/*
 * Necromancer skill area that checks targets through OnTriggerStay, empties damagedList every
 * damageTic seconds, and turns its colliders on one after another.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NecromancerSkill : BaseBullet
{
    public GameObject[] colliders;

    public float damageTic = 0.5f;

    private Coroutine clearAttackListRoutine;

    // Constructors ////////////////////////////////////////////////////////
    public NecromancerSkill()
    {
    }

    public override void Shot(BulletParam data)
    {
        base.Shot(data);
        if (clearAttackListRoutine != null)
            StopCoroutine(clearAttackListRoutine);
        // The handle is replaced every cycle, so a later Shot stops the running loop before
        // starting a new one.
        clearAttackListRoutine = StartCoroutine(coClearAttackList());
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].SetActive(false);
            // Colliders turn on 0.2 s apart: four colliders come on at 0, 0.2, 0.4 and 0.6 s.
            StartCoroutine(coDelayAtActive(colliders[i], i * 0.2f));
        }
    }

    IEnumerator coClearAttackList()
    {
        yield return new WaitForSeconds(damageTic);
        damagedList.Clear();
        clearAttackListRoutine = StartCoroutine(coClearAttackList());
    }

    public override void OnTriggerStay(Collider other)
    {
        CheckTarget(other);
    }

    IEnumerator coDelayAtActive(GameObject go, float delay)
    {
        yield return new WaitForSeconds(delay);
        go.SetActive(true);
    }
}
