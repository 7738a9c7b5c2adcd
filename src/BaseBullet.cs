/*
 * Moves a pooled projectile straight along its facing every frame and resolves what it touches.
 * Shot takes a BulletParam, places and aims the object, empties the per-shot hit list, restarts
 * child particles and starts a lifetime timer that ends in Hide. Trigger contacts go first through
 * CheckObject for VoxelMesh walls and then through CheckTarget for units. A unit that passes every
 * filter reaches OnHit, which spends the penetrate allowance and then calls the overridable
 * knockback and damage steps that subclasses replace. Hide either deactivates the object for reuse
 * or, once Desroy has been called, destroys it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider), typeof(Rigidbody))]
public class BaseBullet : MonoBehaviour
{
    //----- params -----
    [HideInInspector, SerializeField]
    public BulletParam mData;
    protected Transform mTransform;
    //----- field -----
    //params
    public float speed;
    public float lifeTime;
    public GameObject prefabHitEffect;
    [HideInInspector]
    public Transform trEffectPoint;
    [HideInInspector]
    public Transform trShadow;
    /// <summary>
    /// Number of units the shot can record as hit and fly through; OnHit spends it against
    /// damagedList.Count.
    /// </summary>
    public int penetrate; // 관통
    public float knockback;
    /// <summary>
    /// Read in Awake to decide whether child particle systems are cached at all, and again in Shot
    /// before they are reset.
    /// </summary>
    public bool clearParticle = true;

    private ParticleSystem[] mParticleSystems;
    /// <summary>
    /// Set by Desroy, so that the next Hide(true) destroys the object instead of pooling it.
    /// </summary>
    private bool isDestroy;

    /// <summary>
    /// When true, blocking walls do not stop the shot, and hit effects play on the target instead
    /// of at the shot's own effect point.
    /// </summary>
    public bool isAttack;

    /// <summary>
    /// Name-to-transform map of this object and its children, built once in Awake.
    /// </summary>
    public Dictionary<string, Transform> _TRS = new Dictionary<string, Transform>();
    /// <summary>
    /// Units already hit by the current shot; Shot empties it, and it both blocks repeat hits on
    /// one unit and counts hits against penetrate.
    /// </summary>
    protected List<BaseUnit> damagedList = new List<BaseUnit>();
    //----- properties -----
    public bool isActive
    {
        get { return this.gameObject.activeInHierarchy; }
    }

    public Transform cachedTransform
    {
        get
        {
            if (null == mTransform)
            {
                mTransform = this.transform;
            }

            return mTransform;
        }
    }

    public virtual void Awake()
    {
        FindChildTransformAll();

        trShadow = GetTransformByName("shadow");
        trEffectPoint = GetTransformByName("ef_point");

        // Particle systems are gathered only here, so turning clearParticle on after Awake leaves
        // nothing to reset in Shot.
        if (clearParticle)
            mParticleSystems = GetComponentsInChildren<ParticleSystem>();
    }

    public virtual void Shot(BulletParam data)
    {
        gameObject.SetActive(true);
        //----- field -----
        mData = data;
        // Position is set before LookAt because the look target is the new position plus
        // direction, which makes the shot face along direction.
        cachedTransform.position = mData.startpos;
        cachedTransform.LookAt((mData.direction + cachedTransform.position));
        //----- etc -----
        damagedList.Clear();

        if (null != trShadow)
        {
            Vector3 shadow = cachedTransform.position;
            // The shadow is placed under the start point at y = 0.1.
            shadow.y = 0.1f;
            trShadow.transform.position = shadow;
        }

        //----- particle -----
        if (mParticleSystems != null && clearParticle)
        {
            foreach (ParticleSystem p in mParticleSystems)
            {
                // Rewinding, clearing and replaying makes a reused bullet start its particles from
                // the beginning instead of continuing the previous shot's trail.
                p.time = 0f;
                p.Clear();
                p.Play();
            }
        }

        // A bullet shot again while still active gets a fresh lifetime timer instead of two
        // running at once.
        StopAllCoroutines();
        StartCoroutine(coWaitForHide());
    }

    protected virtual void Update()
    {
        if (!isActive)
        {
            return;
        }

        UpdateMove();
    }

    public virtual void UpdateMove()
    {
        // Advances speed units per second along the current facing, so speed 200 in a 0.02 s frame
        // moves 4 units; subclasses that rotate the transform bend the path this way.
        cachedTransform.position += (Time.deltaTime * cachedTransform.forward * speed);

        // Reaching or passing y = 0 ends the shot early, just as running out of lifetime does.
        if (cachedTransform.position.y <= 0.0f)
        {
            Hide(true);
        }
    }

    protected virtual IEnumerator coWaitForHide()
    {
        // One physics step runs before the lifeTime wait starts.
        yield return new WaitForFixedUpdate();
        yield return new WaitForSeconds(lifeTime);

        Hide(true);
    }

    public virtual void Hide(bool tf = true)
    {
        // Hide(true) destroys the object if Desroy was requested, or else stops its coroutines and
        // deactivates it; Hide(false) only reactivates it and leaves coroutines alone.
        if (tf)
        {
            if (isDestroy)
            {
                Destroy(gameObject);
                return;
            }
            else
            {
                StopAllCoroutines();
            }
        }

        this.gameObject.SetActive(!tf);
    }

    public void Desroy()
    {
        // A bullet still in flight is not destroyed here but at its next Hide(true).
        isDestroy = true;

        if (!isActive)
        {
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Walls are checked before units, and the same collider is still tested as a unit even if
        // the wall check has just hidden the shot.
        CheckObject(other);
        CheckTarget(other);
    }

    public virtual void OnTriggerStay(Collider other)
    {

    }

    public virtual void OnTriggerExit(Collider other)
    {

    }

    protected virtual void CheckObject(Collider other)
    {
        VoxelMesh wall = other.GetComponent<VoxelMesh>();
        if (null == wall)
        {
            return;
        }

        // Only walls whose canBullet is false stop the shot, and isAttack shots pass through even
        // those.
        if (!wall.canBullet && !isAttack)
        {
            Hide(true);
            ShowEffect(trEffectPoint);
        }
    }


    protected virtual void CheckTarget(Collider other)
    {
        BaseUnit aOwner = mData.owner;

        BaseUnit aTarget = other.GetComponent<BaseUnit>();
        // Each check returns early: no unit, the shooter itself, an untargetable unit, a unit on
        // the same side as mData.isMonster, a dead unit, or one already hit by this shot.
        if (null == aTarget || aTarget == aOwner)
            return;

        if (!aTarget.canTarget)
            return;

        if (mData.isMonster == aTarget.isMonster)
            return;

        if (!aTarget.isAlive)
            return;

        if (damagedList.Contains(aTarget))
            return;

        OnHit(aOwner, aTarget);
    }

    protected virtual void OnHit(BaseUnit owner, BaseUnit target)
    {
        // With penetrate 2, the first two units are recorded and the shot flies on, and the third
        // ends it. Once the limit is reached, a dodging target neither ends the shot nor gets
        // recorded, so it can be hit again. Knockback and damage below still apply in every case,
        // even after Hide has run.
        if (penetrate > damagedList.Count)
        {
            damagedList.Add(target);
        }
        else if (!target.dodge)
        {
            Hide(true);
        }

        if (owner)
        {
            GameManager.PlayFX(owner.dataRow.m_HitSound);
        }

        OnTakeKnockback(target);
        OnTakeDamage(target, owner);
    }

    public virtual void PlayHitEffect(BaseUnit target)
    {
        // An isAttack shot shows the effect at the target's damage_point child, or at its root
        // when there is none; other shots show it at the bullet's ef_point.
        if (isAttack)
        {
            if (target.HaveTransformName("damage_point"))
            {
                ShowEffect(target.GetTransformByName("damage_point"));
            }
            else
            {
                ShowEffect(target.cachedTransform);
            }
        }
        else
        {
            ShowEffect(trEffectPoint);
        }
    }

    protected virtual void OnTakeKnockback(BaseUnit target)
    {
        if (knockback > 0.0f)
        {
            // Knockback moves a unit opposite to the direction given, so the negated shot direction
            // pushes the target along the shot's path, away from where it came from.
            target.TakeKnockback(mData.direction.normalized * -1.0f, knockback, 200.0f);
        }
    }

    protected virtual void OnTakeDamage(BaseUnit target, BaseUnit owner)
    {
        PlayHitEffect(target);

        if (null == owner)
        {
            // With no owner, the damage is mData.defaultDamage in an otherwise default
            // DamageParam; with one, the owner builds the parameters from the target and the
            // shot's isSkill flag.
            BaseUnit.DamageParam aDamageParam = new BaseUnit.DamageParam();
            aDamageParam.damage = mData.defaultDamage;
            target.TakeDamage(aDamageParam);
        }
        else
        {
            target.TakeDamage(owner.GetDamageParam(target, mData.isSkill));
        }
    }

    public void ShowEffect(Transform tr)
    {
        // Nothing plays when no hit prefab is assigned or the anchor transform is missing.
        if (null == prefabHitEffect || null == tr)
            return;

        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabHitEffect, tr.position);
    }

    public Transform GetTransformByName(string key)
    {
        if (_TRS.ContainsKey(key))
            return _TRS[key];

        return null;
    }

    public Vector3 GetPositionByName(string key)
    {
        // An unknown name gives Vector3.zero, which cannot be told apart from a child that really
        // sits at the origin.
        if (_TRS.ContainsKey(key))
            return _TRS[key].position;

        return Vector3.zero;
    }

    #region <---import---> 
    protected void FindChildTransformAll()
    {
        // Includes this object's own transform; when names repeat, the first transform met is
        // kept.
        Transform[] trAll = transform.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trAll.Length; i++)
        {
            if (_TRS.ContainsKey(trAll[i].name))
                continue;

            _TRS.Add(trAll[i].name, trAll[i]);
        }
    }
    #endregion
}
