/*
 * Drives a necromancer boss. Its normal attack fires two mirrored fans from two shot points. Its
 * skill holds a child bullet for five seconds while the boss slowly turns toward the target.
 * OnSkill puts the FSM in the custom state, and coSkill gives control back through OnReturnState.
 * A self-restarting coroutine replays the skill sound while Skill01 plays.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BossNecromancer : UnitBoss
{
    public BulletInfo bulletSkill;

    // Constructors ////////////////////////////////////////////////////////
    public BossNecromancer()
    {
    }


    protected override void Start()
    {
        StartCoroutine(coPlaySkillFX());
        base.Start();
        sightExtents = new Vector3(collider.size.x * 2, collider.size.y, sight) * 0.5f;
    }

    public override void OnAnimationAttack()
    {
        ShotNormal();
    }


    /// <summary>
    /// Fires two volleys, one from P_shot01 and one from P_shot02. spreadAngle is drawn once
    /// between 30 and 45 degrees and flips sign before each volley, so the second mirrors the
    /// first.
    /// </summary>
    void ShotNormal()
    {
        int count = 2;
        float spreadAngle = UnityEngine.Random.Range(30f, 45f);
        int nHP = Mathf.CeilToInt(hp * 100 / maxHP);
        if (nHP <= 30)
        {
            count = 3;
        }
        // With count 2, half is 1, the angles are s/2 and -s/2 and the speeds are 50 and 120. With
        // count 3 (health at or below 30 percent) the angles are s, 0 and -s and the speeds are
        // 50, 120 and 190.
        int half = count / 2;
        for (int h = 0; h < 2; h++)
        {
            spreadAngle *= -1;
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
                p.startpos = GetPositionByName("P_shot0" + (h + 1));

                // Speed rises by 70 per index, so in the mirrored volley the fastest bullet goes
                // out on the other side.
                bullet.speed = 120 + (i - half) * 70;
                bullet.Shot(p);
            }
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

    public override void OnSkill()
    {
        base.OnSkill();
        fsm.SetCurrentState(TFSM<State_Custom>.GetObject());
        StopCoroutine(coSkill());
        StartCoroutine(coSkill());
    }

    IEnumerator coSkill()
    {
        ResetSkillCoolTime();
        isSkillRunning = true;

        float elapsed = 0f;
        float frame = 4f;

        PlayAnimation("Skill01_ready", false, QueueMode.CompleteOthers);

        while (animation.isPlaying)
            yield return null;

        var bullet = bulletSkill.Get();

        var p = new BulletParam(this, true);
        p.direction = forward;
        p.startpos = position;
        // Parented so the skill bullet moves and turns with the boss until Hide.
        bullet.transform.parent = cachedTransform;
        bullet.Shot(p);

        elapsed = 0f;
        frame = 5f;

        PlayAnimation("Skill01", false, QueueMode.CompleteOthers);

        while (elapsed < frame)
        {
            elapsed += Time.deltaTime;

            // Turns at a fifth of rotateSpeed throughout the 5 s hold.
            LookAt((targetUnit.position - position).normalized, rotateSpeed * 0.2f);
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
        // Restarts itself each frame as a fresh coroutine and ends this one.
        StartCoroutine(coPlaySkillFX());
    }
}
