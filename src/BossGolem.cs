/*
 * Drives a golem boss. Its normal attack drops two or three delayed ground strikes at or near the
 * target. Its skill scatters up to seven strikes around a captured target position while the
 * camera shakes. OnAttackStart moves the FSM to the custom state before choosing between the two,
 * and coSkill returns control through OnReturnState. RandomPostion supplies points for both paths
 * and snaps them to the NavMesh when it can.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BossGolem : UnitBoss
{
    public BulletInfo bulletSkill;

    public GameObject prefabSkill;

    /// <summary>
    /// Scratch state rewritten by RandomPostion on each try; its y is never set.
    /// </summary>
    Vector3 randomSpawnVector;
    float randomAngle;
    /// <summary>
    /// Radius of the ring around the target that RandomPostion starts from, in world units.
    /// </summary>
    public float skillArea = 300f;
    // Constructors ////////////////////////////////////////////////////////
    public BossGolem()
    {
    }
    
    public override void OnAttackStart()
    {
        if (!isAlive) return;
        fsm.SetCurrentState(TFSM<State_Custom>.GetObject());
        if (readySkill)
        {            
            OnSkill();
        }
        else
        {
            base.OnAttackStart();            
        }
    }

    public override void OnSkill()
    {
        base.OnSkill();
        StopCoroutine(coSkill());
        StartCoroutine(coSkill());
    }

    IEnumerator coSkill()
    {
        ResetSkillCoolTime();
        isSkillRunning = true;

        // Captured once, so strikes land around where the target stood when the skill began.
        Vector3 targetposition = targetUnit.position;

        PlayAnimation("Skill01_ready", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        // The effect sits at the boss's origin and is destroyed after the end animation.
        var effectSkill = GameObject.Instantiate(prefabSkill);
        effectSkill.transform.parent = cachedTransform;
        effectSkill.transform.localPosition = Vector3.zero;
        effectSkill.transform.localRotation = Quaternion.identity;

        List<Vector3> shotPosition = new List<Vector3>();
        int cnt = 6;
        // Up to 100 tries collect candidates, and the loop stops once the list holds more than
        // cnt, so it keeps at most seven points. A candidate is rejected if it lies within 30
        // units of an accepted point or within 50 units of the boss. Both tests run inside the
        // loop over accepted points, so the first candidate is always kept.
        for (int i = 0; i < 100; i++)
        {
            if (shotPosition.Count > cnt)
                break;
            var t = RandomPostion(targetposition);
            bool overrap = false;
            foreach (var pos in shotPosition)
            {
                if(Vector3.Distance(pos, t) < 30 || Vector3.Distance(position, t) < 50)
                {
                    overrap = true;
                    break;
                }
            }
            if(!overrap)
                shotPosition.Add(t);
        }

        float elapsed = 0f;
        // Duration grows with the point count: seven points give 1.7 s of shaking.
        float frame = 1f + shotPosition.Count * 0.1f;
        int tic = 0;

        GameCamera.Shake(frame);

        PlayAnimation("Skill01", false, QueueMode.CompleteOthers);

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;

            // tic is ceil(elapsed*10), giving one strike slot per 0.1 s. Only the current slot
            // fires, so a frame longer than 0.1 s skips slots.
            if (Mathf.CeilToInt(elapsed * 10) != tic)
            {
                tic = Mathf.CeilToInt(elapsed * 10);
                if (shotPosition.Count > tic && tic >= 0)
                {
                    var bullet = bulletSkill.Get();

                    var p = new BulletParam(this, true);
                    p.startpos = shotPosition[tic];
                    // Each strike faces a random direction around the up axis.
                    p.direction = Quaternion.AngleAxis(UnityEngine.Random.Range(0f, 360f), Vector3.up) * forward;
                    bullet.Shot(p);
                }
                
            }
            yield return null;
        }

        PlayAnimation("Skill01_end", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        if (null != effectSkill)
        {
            GameObject.DestroyImmediate(effectSkill);
        }

        isSkillRunning = false;

        OnReturnState();
    }

    /// <summary>
    /// At 30 percent health or less a third strike is added; the first strike always aims at the
    /// target's current position.
    /// </summary>
    public override void OnAnimationAttack()
    {
        int count = 2;
        int nHP = Mathf.CeilToInt(hp * 100 / maxHP);
        if (nHP <= 30)
        {
            count = 3;
        }
        for (int i = 0; i < count; i++)
        {
            // bulletNormal must hold BossGolemAttack bullets, and vTargetPosition has to be set
            // before Shot reads it.
            var bullet = bulletNormal.Get() as BossGolemAttack;            
            if (i == 0)
            {
                bullet.vTargetPosition = targetUnit.position;
            }
            else
            {
                bullet.vTargetPosition = RandomPostion(targetUnit.position);
            }
            bullet.Shot(GetBulletParam());
        }
        GameManager.PlayFX(dataRow.m_AtkSound);
    }

    /// <summary>
    /// Tries up to 100 points between the target and a ring of radius skillArea around it. It
    /// returns the first point within 1 unit of the NavMesh, snapped onto the mesh. If none
    /// qualifies, it returns the last unsnapped candidate.
    /// </summary>
    public Vector3 RandomPostion(Vector3 targetpos)
    {
        Vector3 returnPosition = targetpos;
        UnityEngine.AI.NavMeshHit hit = new UnityEngine.AI.NavMeshHit();
        for (int i = 0; i < 100; i++)
        {
            randomAngle = UnityEngine.Random.Range(0.00f, 91.0f);
            randomSpawnVector.x = Mathf.Sin(randomAngle) * skillArea + targetpos.x;
            randomSpawnVector.z = Mathf.Cos(randomAngle) * skillArea + targetpos.z;
            // Vector3.Lerp clamps the factor to 0..1, so the point lies between the ring point and
            // the target, and a negative draw (about half of them) gives the ring point itself.
            returnPosition = Vector3.Lerp(randomSpawnVector, targetpos, UnityEngine.Random.Range(-1f,1f));
            if (UnityEngine.AI.NavMesh.SamplePosition(returnPosition, out hit, 1f, UnityEngine.AI.NavMesh.AllAreas))
            {
                return hit.position;
            }
        }
        return returnPosition;
    }

    public override bool isCollision
    {
        get
        {
            // A target closer than sight counts as contact.
            if(Vector3.Distance(position, targetUnit.position) < sight)
            {
                return true;
            }

            return base.isCollision;
        }
    }
}
