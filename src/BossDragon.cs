/*
 * Drives a dragon boss with two attacks: a fanned burst of normal shots on the attack animation,
 * and a timed skill that fires a child bullet and drops ground effects while the boss turns toward
 * the target. OnAttackStart picks the skill whenever readySkill is set. While the skill is ready,
 * isCollision also reports a player caught in a box ahead. Normal shots run as delayed coroutines
 * that turn the boss between shots, so each shot's direction depends on the turns made before it.
 * A self-restarting coroutine, started in Start, replays the skill sound while the Skill01
 * animation plays.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BossDragon : UnitBoss
{
    public BulletInfo bulletSkill;

    public GameObject prefabSkill;

    /// <summary>
    /// Turn speed passed to every LookAt in the normal attack fan.
    /// </summary>
    float attackRotate = 3600;
    // Constructors ////////////////////////////////////////////////////////
    public BossDragon()
    {
    }


    protected override void Start()
    {
        StartCoroutine(coPlaySkillFX());
        base.Start();
        // Half-extents for the skill box cast: twice the collider width, the collider height and
        // the full sight as depth, all halved.
        sightExtents = new Vector3(collider.size.x * 2, collider.size.y, sight) * 0.5f;
    }

    public override void OnAnimationAttack()
    {
        float angle = 15f;
        int count = 6;
        var targetFoward = (targetUnit.position - position).normalized;
        // The up component of the cross product tells which side the target is on. In Unity's
        // left-handed frame a target to the right gives a positive dot and keeps angle at +15, and
        // one to the left flips it. A target straight ahead or behind picks a side at random.
        Vector3 axis = Vector3.Cross(forward, targetFoward);
        float dot = Vector3.Dot(axis, Vector3.up);
        if (dot == 0)
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                angle *= -1;
            }
        }
        else if (dot < 0)
        {
            angle *= -1;
        }
        // Starts the fan turned away from the target side by angle*(count/2-1), which is 30
        // degrees with count 6. Each shot then requests a further turn of angle toward the target
        // side.
        LookAt(Quaternion.AngleAxis(-angle * (count / 2 - 1), Vector3.up) * forward, attackRotate);

        float delay = 1 / 15f;

        // Percent of health left, rounded up; at or below 30 each main shot gets an extra bullet.
        // At full health speed1 is 100 and the main bullets go 100, 150 ... 350; at 30 percent
        // speed1 is 170.
        int nHP = Mathf.CeilToInt(hp * 100 / maxHP);
        float speed1 = 100f + (100 - nHP) * 1f;
        // Drawn once, so every extra low-health bullet shares this speed.
        float speed2 = UnityEngine.Random.Range(speed1, speed1 + 100f);
        for (int i = 0; i < count; i++)
        {
            // Main shots leave 1/15 s apart, from 0 to 1/3 s.
            StartCoroutine(coDelayAttack(delay * i, speed1 + i * 50, 3f, angle));
            if(nHP <= 30)
            {
                // Extras fire halfway between main shots and pass angle 0, so they never turn the
                // boss.
                StartCoroutine(coDelayAttack(delay * i + delay*0.5f, speed2, 3f, 0));
            }
        }
    }

    IEnumerator coDelayAttack(float delay, float speed, float lifeTime, float angle)
    {
        yield return new WaitForSeconds(delay);
        var bullet = bulletNormal.Get();
        bullet.lifeTime = lifeTime;
        bullet.speed = speed;
        // GetBulletParam is read when the delayed shot fires, after any earlier turns.
        bullet.Shot(GetBulletParam());

        if(angle != 0)
        {
            LookAt(Quaternion.AngleAxis(angle, Vector3.up) * forward, attackRotate);
        }
    }

    public override void OnAttackStart()
    {
        if (!isAlive) return;
        if (readySkill)
        {
            OnSkill();
        }
        else
        {
            base.OnAttackStart();
        }
    }
    
    public override bool isCollision
    {
        get
        {
            if (readySkill)
            {
                // Casts the box along forward for half the sight distance; the first hit on a
                // player unit ends the check with true.
                RaycastHit[] results = Physics.BoxCastAll(position, sightExtents, forward, cachedTransform.rotation, sight * 0.5f);

                System.Array.Sort<RaycastHit>(results, new TransformComparer(position));


                foreach (RaycastHit hit in results)
                {
                    BaseUnit unit = hit.transform.GetComponent<BaseUnit>();
                    if (null == unit)
                        continue;
                    if (unit.isPlayer)
                    {                        
                        return true;
                    }
                }
            }

            return base.isCollision;
        }
    }

    public override void OnSkill()
    {
        base.OnSkill();
        // The FSM is put in the custom state before the coroutine starts; coSkill hands control
        // back through OnReturnState.
        fsm.SetCurrentState(TFSM<State_Custom>.GetObject());
        StopCoroutine(coSkill());
        StartCoroutine(coSkill());
    }

    /// <summary>
    /// Waits on the ready and end animations by polling animation.isPlaying each frame.
    /// isSkillRunning stays true from the start until the end animation is done.
    /// </summary>
    IEnumerator coSkill()
    {
        ResetSkillCoolTime();
        isSkillRunning = true;

        PlayAnimation("Skill01_ready", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        PlayAnimation("Skill01", false, QueueMode.CompleteOthers);


        var bullet = bulletSkill.Get();

        var p = new BulletParam(this, true);
        p.direction = forward;
        p.startpos = position;
        // Parented to the boss so the skill bullet follows its turns until Hide.
        bullet.transform.parent = cachedTransform;
        bullet.Shot(p);

        float elapsed = 0f;
        float frame = 1.5f;

        int tic = 0;

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;

            // Turn speed ramps from zero up to 0.3 times rotateSpeed over the 1.5 s.
            LookAt((targetUnit.position - position).normalized, rotateSpeed * 0.3f * (elapsed / frame));

            // tic is ceil(elapsed*2), so it changes on the first frame and then every half second.
            // Effects play at about 0, 0.5 and 1.0 s, plus one more if the last frame passes 1.5
            // s.
            if (Mathf.CeilToInt(elapsed * 2) != tic)
            {
                tic = Mathf.CeilToInt(elapsed * 2);

                // The effect lands 180 units ahead, on the ground plane.
                Vector3 pos = position + forward * 180f;
                pos.y = 0f;
                EffectManager.instance.PlayEffect(prefabSkill, pos);
            }

            yield return null;
        }

        bullet.Hide();

        PlayAnimation("Skill01_end", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        isSkillRunning = false;

        OnReturnState();
    }


    IEnumerator coPlaySkillFX()
    {
        while (!isAlive)
        {
            yield return null;
        }

        // While Skill01 plays, the skill sound is replayed after each clip ends; a null clip waits
        // one frame instead.
        while (playAnimationName == "Skill01")
        {
            AudioClip clip = GameManager.PlayFX(dataRow.m_SklSound);
            if (null != clip)
            {
                yield return new WaitForSeconds(clip.length);
            }
            else
            {
                yield return null;
            }
            
        }

        yield return new WaitForEndOfFrame();
        StartCoroutine(coPlaySkillFX());
    }
}
