/*
 * Drives a homing summon on a NavMeshAgent instead of straight flight. Shot shows the model
 * matching mData.charge, freezes the agent at the start point and starts three timers: a
 * one-second fade-in, after which the agent moves and the collider turns on; a 0.4 s reset of the
 * hit list that keeps repeating; and the lifetime, which ends with a fade-out before Hide. Each
 * frame, UpdateMove steers toward mTarget, or searches for the nearest monster within sight while
 * there is none. The charge also picks the attack type that OnTakeDamage dispatches on.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
public class BulletMorgan : BaseBullet
{
    /// <summary>
    /// Matched to mData.charge through attackType; a charge outside 0 to 3 matches no case in
    /// OnTakeDamage, so such a hit deals no damage.
    /// </summary>
    public enum eATTACK_TYPE
    {
        NORMAL = 0,
        WEB = 1,
        DOT = 2,
        BOMB = 3
    }

    // params
    public float sight;

    /// <summary>
    /// Both colors are black; the fades blend _Color between them, so only alpha changes.
    /// </summary>
    Color ALPHA_0 = new Color(0, 0, 0, 0);
    Color ALPHA_1 = new Color(0, 0, 0, 1);
    // field
    protected BoxCollider mCollider;
    protected UnityEngine.AI.NavMeshAgent mAgent;
    BaseUnit mTarget;
    /// <summary>
    /// Kept between FindTarget calls and refilled from the monster list only once it is empty.
    /// </summary>
    List<BaseUnit> mEnemys = new List<BaseUnit>();
    Coroutine clearAttackListRoutine;
    public GameObject[] mainObject;
    public GameObject[] prefabWebTrap;
    public GameObject prefabBombEffect;

    public BoxCollider collider
    {
        get
        {
            if (null == mCollider)
            {
                mCollider = GetComponent<BoxCollider>();
            }

            return mCollider;
        }
    }

    public UnityEngine.AI.NavMeshAgent agent
    {
        get
        {
            if (null == mAgent)
            {
                mAgent = GetComponent<UnityEngine.AI.NavMeshAgent>();
            }

            return mAgent;
        }
    }

    public override void Shot(BulletParam data)
    {
        // Only the child whose index equals charge stays active, and the fades take their renderer
        // from it.
        for( int i=0;i < mainObject.Length;i++)
        {
            mainObject[i].SetActive(i==data.charge);
        }

        base.Shot(data);

        // base.Shot has already stopped all coroutines; the agent is zeroed, stopped and warped,
        // so it starts at startpos without pathing there.
        agent.speed = 0.0f;
        agent.acceleration = 0.0f;
        agent.angularSpeed = 360.0f;
        agent.isStopped = true;
        agent.Warp(data.startpos);

        StopCoroutine(coWaitForStart());
        StartCoroutine(coWaitForStart());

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
        if (attackType == eATTACK_TYPE.DOT)
        {
            CheckTarget(other);
        }
    }

    private IEnumerator coWaitForStart()
    {
        mTarget = null;
        // The collider stays off during the fade-in, so nothing can be hit in the first second.
        collider.enabled = false;
        SkinnedMeshRenderer meshRenderer = null;

        for (int i = 0; i < mainObject.Length; i++)
        {
            if (mainObject[i].activeInHierarchy)
            {
                meshRenderer = mainObject[i].GetComponentInChildren<SkinnedMeshRenderer>();
            }
        }

        float elapsed = 0.0f;
        // elapsed adds frame time up to 1, so alpha rises from 0 to 1 over about a second;
        // Color.Lerp clamps the final overshooting step.
        while (elapsed < 1.0f)
        {
            elapsed += Time.deltaTime;
            if (null != meshRenderer)
            {
                meshRenderer.material.SetColor("_Color", Color.Lerp(ALPHA_0, ALPHA_1, elapsed));
            }
            yield return null;
        }

        // Acceleration equal to speed means the agent takes about one second to reach full speed.
        agent.speed = speed;
        agent.acceleration = speed;
        agent.isStopped = false;
        collider.enabled = true;
    }

    IEnumerator coClearAttackList()
    {
        // Emptying the hit list lets the same unit be hit again; together with OnTriggerStay, this
        // gives DOT a damage tick about every 0.4 s.
        yield return new WaitForSeconds(0.4f);

        damagedList.Clear();
        clearAttackListRoutine = StartCoroutine(coClearAttackList());
    }

    protected override IEnumerator coWaitForHide()
    {
        yield return new WaitForFixedUpdate();
        yield return new WaitForSeconds(lifeTime);

        // At the end of its lifetime, the summon stops colliding and moving, fades out over about
        // a second, and then hides.
        collider.enabled = false;
        agent.velocity = Vector3.zero;
        agent.isStopped = true;

        SkinnedMeshRenderer meshRenderer = null;

        for (int i = 0; i < mainObject.Length; i++)
        {
            if (mainObject[i].activeInHierarchy)
            {
                meshRenderer = mainObject[i].GetComponentInChildren<SkinnedMeshRenderer>();
            }
        }

        float elapsed = 0.0f;
        while (elapsed < 1.0f)
        {
            elapsed += Time.deltaTime;
            if (null != meshRenderer)
            {
                meshRenderer.material.SetColor("_Color", Color.Lerp(ALPHA_1, ALPHA_0, elapsed));
            }
            yield return null;
        }

        Hide(true);
    }

    protected override void OnHit(BaseUnit owner, BaseUnit target)
    {
        // Same penetrate rule as BaseBullet, except that DOT never hides when penetrate runs out,
        // and an ownerless summon gets no sound, knockback or damage.
        if (penetrate > damagedList.Count)
        {
            damagedList.Add(target);
        }
        else if (!target.dodge && attackType != eATTACK_TYPE.DOT)
        {
            Hide(true);
        }

        if (owner)
        {
            GameManager.PlayFX(owner.dataRow.m_HitSound);

            OnTakeKnockback(target);
            OnTakeDamage(target, owner);
        }
    }

    void FindTarget()
    {
        // Destroyed units compare equal to null in Unity and are dropped first.
        mEnemys.RemoveAll(r => r == null);

        if ( mEnemys.Count == 0 )
        {
            mEnemys.AddRange( UnitMonster.mMonsterList.ToArray() );
        }

        Vector3 myPos = cachedTransform.position;
        // Units beyond sight leave the cached list for good, until it empties and is refilled.
        mEnemys.RemoveAll(a => Vector3.Distance(a.position, myPos) > sight);

        if ( mEnemys.Count > 0 )
        {
            // Nearest first: with units at 30 and 12, the one at 12 becomes mTarget; if none is
            // within sight, mTarget stays null and the search runs again next frame.
            mEnemys.Sort(delegate (BaseUnit a, BaseUnit b)
                {
                    float diffA = Vector3.Distance(a.transform.position, cachedTransform.position);
                    float diffB = Vector3.Distance(b.transform.position, cachedTransform.position);
                    return diffA.CompareTo(diffB);
                }
            );
            mTarget = mEnemys[0];
        }
    }

    public override void UpdateMove()
    {
        // The straight move and ground check of BaseBullet are not used; once a target is set, the
        // agent is sent to its current position every frame.
        if(null != mTarget)
        {
            agent.SetDestination(mTarget.position);
        }
        else
        {
            FindTarget();
        }
    }

    eATTACK_TYPE attackType
    {
        get { return (eATTACK_TYPE)mData.charge; }
    }

    protected override void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        switch (attackType)
        {
            case eATTACK_TYPE.NORMAL:
                base.OnTakeDamage(target, owner);
                break;
            case eATTACK_TYPE.WEB:
                AttackTypeWeb(target, owner);
                break;
            case eATTACK_TYPE.DOT:
                AttackTypeDot(target, owner);
                break;
            case eATTACK_TYPE.BOMB:
                AttackTypeBomb(target, owner);
                break;
        }
    }

    void AttackTypeWeb(BaseUnit target, BaseUnit owner)
    {
        // The trap spawns at the summon's position rather than the target's, and S_SHOT_UP_1 picks
        // the second prefab; the hit itself deals no damage.
        Vector3 pos = transform.position;

        bool isCastActive = owner.HaveSp(eSPECIAL_TYPE.S_SHOT_UP_1);

        if (isCastActive)
        {
            Instantiate(prefabWebTrap[1], pos, Quaternion.identity);
        }
        else
        {
            Instantiate(prefabWebTrap[0], pos, Quaternion.identity);
        }
    }

    void AttackTypeDot(BaseUnit target, BaseUnit owner)
    {
        PlayHitEffect(target);
        target.TakeDamage(owner.GetDamageParam(target, mData.isSkill));
    }

    void AttackTypeBomb(BaseUnit target, BaseUnit owner)
    {
        GameCamera.Shake( 0.2f );

        Vector3 myPos = transform.position;
        var hasShotUp3 = owner.HaveSp( eSPECIAL_TYPE.S_SHOT_UP_3 );

        // S_SHOT_UP_3 doubles the blast radius from 50 to 100 and burns every monster caught.
        float radious = ( hasShotUp3 ) ? 100 : 50;

        foreach ( var monster in UnitMonster.mMonsterList )
        {
            if ( Vector3.Distance( myPos, monster.position ) > radious )
            {
                continue;
            }

            // Each monster in mMonsterList within the radius takes damage built with isSkill true,
            // whatever mData.isSkill is.
            monster.TakeDamage( owner.GetDamageParam( monster, true ) );
            MonoBehaviourSingleton<EffectManager>.instance.PlayEffect( prefabBombEffect, monster.position );

            if ( hasShotUp3 )
            {
                monster.fsm.OnBurn( 3.0f, 2.0f );
            }
        }
    }
}
