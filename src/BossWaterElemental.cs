/*
 * Drives a water elemental boss. Its normal attack is a five-step coroutine that turns to offsets
 * around the target and plays the idle attack animation after each turn, and its shot fires one or
 * two bullets at random speeds. Its skill spawns a beam from a named bone and stretches the beam's
 * end onto the captured target position. For five seconds it then drags that end toward the
 * target, dealing damage that grows while it keeps hitting, and four sweeping side beams start
 * along the way. Both attacks enter the custom FSM state and finish through OnReturnState.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BossWaterElemental : UnitBoss
{
    public GameObject prefabSkill;

    // Constructors ////////////////////////////////////////////////////////
    public BossWaterElemental()
    {
    }

    protected override void Start()
    {
        base.Start();
        sightExtents = new Vector3(collider.size.x * 2, collider.size.y, sight) * 0.5f;
    }

    public override void OnAnimationAttack()
    {
        ShotNormal();
    }

    void ShotNormal()
    {
        // Fires one bullet straight ahead. At 30 percent health or less it fires two: half is 1,
        // so (1-i)*10-5 gives +5 and then -5 degrees.
        int count = 1;
        float spreadAngle = 10f;
        int nHP = Mathf.CeilToInt(hp * 100 / maxHP);
        if (nHP <= 30)
        {
            count = 2;
        }
        int half = count / 2;
        for (int i = 0; i < count; i++)
        {
            var bullet = bulletNormal.Get();
            var p = new BulletParam(this, false);
            if (count % 2 == 1)
            {
                p.direction = Quaternion.AngleAxis((half - i) * spreadAngle, Vector3.up) * forward;
            }
            else
            {
                p.direction = Quaternion.AngleAxis((half - i) * spreadAngle - spreadAngle * 0.5f, Vector3.up) * forward;
            }
            p.startpos = pointToShot;    
            bullet.speed = UnityEngine.Random.Range(50f, 200f);
            bullet.Shot(p);
        }
    }

    public override void OnAttackStart()
    {
        if (!isAlive) return;

        // Here the regular attack runs coAttack rather than base.OnAttackStart.
        fsm.SetCurrentState(TFSM<State_Custom>.GetObject());

        if (readySkill)
        {
            OnSkill();
        }
        else
        {
            StopCoroutine(coAttack());
            StartCoroutine(coAttack());
        }
    }

    public override void OnSkill()
    {
        base.OnSkill();
        StopCoroutine(coSkill());
        StartCoroutine(coSkill());
    }

    /// <summary>
    /// Each step turns at twice rotateSpeed until LookAt returns false, checks isAlive, then plays
    /// the attack animation and waits for it to finish. The offsets go +15..25, -15..25, +8..15 and
    /// -8..15 degrees, and the last step faces the target directly.
    /// </summary>
    IEnumerator coAttack()
    {
        Vector3 dir = (targetUnit.position - position).normalized;

        float random = UnityEngine.Random.Range(15f, 25f);
        dir = Quaternion.AngleAxis(random, Vector3.up) * dir;
        while (LookAt(dir, rotateSpeed * 2f))
            yield return null;

        if (!isAlive) yield break;
        animation.Play(ANIMATION_IDLE_ATTACK);
        while (animation.isPlaying)
            yield return null;

        dir = (targetUnit.position - position).normalized;

        random = UnityEngine.Random.Range(-15f, -25f);
        dir = Quaternion.AngleAxis(random, Vector3.up) * dir;

        while (LookAt(dir, rotateSpeed * 2f))
            yield return null;

        if (!isAlive) yield break;
        animation.Play(ANIMATION_IDLE_ATTACK);
        while (animation.isPlaying)
            yield return null;

        dir = (targetUnit.position - position).normalized;
        random = UnityEngine.Random.Range(8f, 15f);
        dir = Quaternion.AngleAxis(random, Vector3.up) * dir;
        while (LookAt(dir, rotateSpeed * 2f))
            yield return null;

        if (!isAlive) yield break;
        animation.Play(ANIMATION_IDLE_ATTACK);
        while (animation.isPlaying)
            yield return null;

        dir = (targetUnit.position - position).normalized;
        random = UnityEngine.Random.Range(-8f, -15f);
        dir = Quaternion.AngleAxis(random, Vector3.up) * dir;
        while (LookAt(dir, rotateSpeed * 2f))
            yield return null;

        if (!isAlive) yield break;
        animation.Play(ANIMATION_IDLE_ATTACK);
        while (animation.isPlaying)
            yield return null;

        dir = (targetUnit.position - position).normalized;
        // The last step snaps the rotation, flattened to the ground plane, instead of turning.
        cachedTransform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0, dir.z));

        if (!isAlive) yield break;
        animation.Play(ANIMATION_IDLE_ATTACK);
        while (animation.isPlaying)
            yield return null;

        OnReturnState();
    }

    IEnumerator coSkill()
    {
        ResetSkillCoolTime();
        isSkillRunning = true;

        // Captured once as the first aim point of the beam.
        Vector3 targetposition = targetUnit.position;        
        float elapsed = 0f;
        float frame = 4f;

        int tic = 0;
        int dmgacc = 0;

        PlayAnimation("Skill01_ready", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        var go = GameObject.Instantiate(prefabSkill);
        go.transform.position = GetPositionByName("ef_skill_point01");

        var follow = go.GetComponent<WaterElementalSkill>();

        elapsed = 0f;
        // The beam end takes about a sixth of a second to stretch from its start point to the
        // captured position.
        frame = 0.166666666f;

        PlayAnimation("Skill01", false, QueueMode.CompleteOthers);

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;
            follow.trEndPoint.position = Vector3.Lerp(follow.trStartPoint.position, targetposition, elapsed / frame);
            yield return null;
        }

        // Side beams start 1.0, 1.8, 2.6 and 3.4 s after this point, all inside the 5 s main
        // phase.
        for (int i = 0; i < 4; ++i)
        {
            StartCoroutine(coSkillShotDir(1f + i * 0.8f));
        }


        elapsed = 0f;
        frame = 5f;
        tic = 0;
        dmgacc = 0;

        GameCamera.Shake(frame);

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;

            // The effect is moved onto the bone every frame, so the beam root follows the
            // animation.
            go.transform.position = GetPositionByName("ef_skill_point01");

            LookAt((targetUnit.position - position).normalized);

            float distance = Vector3.Distance(follow.trEndPoint.position, targetUnit.position);
            // The end point chases the target at up to 50 units per second, and never faster than
            // the remaining distance per second: 20 units away gives 20 per second.
            float speed = Mathf.Min(50, distance);
            Vector3 dir = (targetUnit.position - follow.trEndPoint.position).normalized;
            follow.trEndPoint.position += dir * speed * Time.deltaTime;



            // tic is ceil(elapsed*4), so damage checks run every quarter second, about 20 in the 5
            // s.
            if (Mathf.CeilToInt(elapsed * 4) != tic)
            {
                tic = Mathf.CeilToInt(elapsed * 4);
                var targetList = GameObject.FindObjectsOfType<UnitPlayer>();
                bool isShot = false;
                foreach (var target in targetList)
                {
                    if (!target.isAlive) continue;
                    if (Vector3.Distance(follow.trEndPoint.position, target.position) < 30)
                    {
                        var p = GetDamageParam(target, true);
                        // dmgacc starts at 0 and grows by one for each tic that hits anyone; a
                        // missed tic lowers it by one, but not below 1. On consecutive hits the
                        // multiplier runs 1, 1, 2, 3, and a miss after reaching 3 drops it to 2.
                        p.damage *= Mathf.Max(1, dmgacc);
                        target.TakeDamage(p);
                        isShot = true;
                    }
                }
                if (isShot)
                    dmgacc++;
                else
                {
                    dmgacc--;
                    dmgacc = dmgacc <= 1 ? 1 : dmgacc;
                }
            }
            yield return null;
        }

        elapsed = 0f;
        frame = 0.166666666f;
        targetposition = follow.trEndPoint.position;

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;

            yield return null;
        }

        PlayAnimation("Skill01_end", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        if (null != go)
        {
            GameObject.DestroyImmediate(go);
        }

        isSkillRunning = false;

        OnReturnState();
    }

    /// <summary>
    /// Side beam. After time seconds it stretches a new beam to the boss's own position over about
    /// a sixth of a second. For 1.5 s it then pushes the end along the target direction, turned by
    /// up to 30 degrees either way, at 300 units per second, about 450 units in all. Every quarter
    /// second, live players within 30 units of the end take unscaled skill damage.
    /// </summary>
    IEnumerator coSkillShotDir(float time)
    {
        yield return new WaitForSeconds(time);

        var go = GameObject.Instantiate(prefabSkill);
        go.transform.position = GetPositionByName("ef_skill_point01");

        var follow = go.GetComponent<WaterElementalSkill>();

        float elapsed = 0f;
        float frame = 0.166666666f;
        Vector3 targetposition = position;
        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;
            follow.trEndPoint.position = Vector3.Lerp(follow.trStartPoint.position, targetposition, elapsed / frame);
            yield return null;
        }

        elapsed = 0f;
        frame = 1.5f;
        int tic = 0;
        Vector3 dir = (targetUnit.position - position).normalized;
        dir = Quaternion.AngleAxis(UnityEngine.Random.Range(-30f, 30f), Vector3.up) * dir;

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;

            go.transform.position = GetPositionByName("ef_skill_point01");
            follow.trEndPoint.position += dir * 300 * Time.deltaTime;
            if (Mathf.CeilToInt(elapsed * 4) != tic)
            {
                tic = Mathf.CeilToInt(elapsed * 4);
                var targetList = GameObject.FindObjectsOfType<UnitPlayer>();
                foreach (var target in targetList)
                {
                    if (!target.isAlive) continue;
                    if (Vector3.Distance(follow.trEndPoint.position, target.position) < 30)
                    {
                        target.TakeDamage(GetDamageParam(target, true));
                    }
                }
            }
            yield return null;
        }

        if (null != go)
        {
            GameObject.DestroyImmediate(go);
        }
    }

    public override bool isCollision
    {
        get
        {
            // Being closer than 0.3 of sight counts as contact.
            if (Vector3.Distance(position, targetUnit.position) < sight * 0.3f)
            {
                return true;
            }

            return base.isCollision;
        }
    }
}
