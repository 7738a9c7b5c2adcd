/// <summary>
/// A damage trap driven by a trigger collider. A coroutine waits until a qualifying unit is inside,
/// then hides the model, spawns the effect and, 0.06 s later, deals damagePower to the units it saw
/// at that moment, with a hit effect on each. It stays disarmed until no qualifying unit remains
/// inside the trigger. Then it restores the model, destroys the effect and restarts, so a unit
/// standing on the trap is hit only once.
/// </summary>
public class TrapThorn : UnityEngine.MonoBehaviour
{
    public enum eTARGET
    {
        ALL,
        MONSTER,
        PLAYER,
    }

    public eTARGET targetType;
    protected UnityEngine.Transform mTransform;
    public UnityEngine.GameObject goMainModel;
    public UnityEngine.GameObject prefabEffect;
    public UnityEngine.GameObject prefabHitEffect;
    public int damagePower;
    /// <summary>
    /// Units currently inside the trigger; OnTriggerEnter adds them and OnTriggerExit removes them.
    /// </summary>
    private System.Collections.Generic.List<BaseUnit> mTargetList = new System.Collections.Generic.List<BaseUnit>();

    public UnityEngine.Transform cachedTransform { get { if (null == mTransform) mTransform = transform; return mTransform; } }

    private void Start()
    {
        StartCoroutine(coUpdate());
    }

    private void Update()
    {
    }

    public void OnTriggerEnter(UnityEngine.Collider other)
    {
        var u = other.GetComponent<BaseUnit>();

        if (null == u)
            return;

        mTargetList.Add(u);
    }

    public void OnTriggerExit(UnityEngine.Collider other)
    {
        var u = other.GetComponent<BaseUnit>();

        if (null == u)
            return;

        mTargetList.Remove(u);
    }

    private System.Collections.IEnumerator coUpdate()
    {
        System.Collections.Generic.List<BaseUnit> targetList = new System.Collections.Generic.List<BaseUnit>();

        // targetList is filled on the frame the trap detects a unit and is not changed after that.
        while (targetList.Count == 0)
        {
            targetList.AddRange(mTargetList.FindAll(delegate (BaseUnit r)
            {
                return IsEnable(r);
            }));
            yield return null;
        }

        goMainModel.SetActive(false);

        var go = UnityEngine.Object.Instantiate(prefabEffect, cachedTransform);

        // The damage lands 0.06 seconds after the effect appears.
        var damageDelay = 0.06f;
        yield return new UnityEngine.WaitForSeconds(damageDelay);

        // Only the units snapshot at detection are hit. Units that enter during the delay are not
        // hit, and units that left are still hit if they pass IsEnable.
        foreach (var t in targetList)
        {
            // Checked again because a unit may have died or become untargetable during the delay.
            if (false == IsEnable(t))
                continue;

            // Damage is the flat damagePower; no other stats are used.
            var p = new BaseUnit.DamageParam
            {
                damage = damagePower
            };

            t.TakeDamage(p);

            PlayHitEffect(t);
        }

        // Recomputed each frame. The trap rearms only once the trigger holds no unit that passes
        // IsEnable.
        while (mTargetList.FindAll(delegate (BaseUnit r) { return IsEnable(r); }).Count != 0)
        {
            yield return null;
        }

        goMainModel.SetActive(true);

        UnityEngine.Object.Destroy(go);

        StartCoroutine(coUpdate());
    }

    /// <summary>
    /// Places the hit effect on the target's damage_point when it has one. Otherwise it uses the
    /// trap's own position, not the target's.
    /// </summary>
    public void PlayHitEffect(BaseUnit target)
    {
        if (target.HaveTransformName("damage_point"))
        {
            MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabHitEffect, target.GetTransformByName("damage_point").position);
        }
        else
        {
            MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabHitEffect, cachedTransform.position);
        }
    }

    /// <summary>
    /// Same filter as the stun trap: null, untargetable and dead units are rejected first, then
    /// targetType is checked.
    /// </summary>
    private bool IsEnable(BaseUnit target)
    {
        if (null == target)
            return false;

        if (false == target.canTarget)
            return false;

        if (false == target.isAlive)
            return false;

        switch (targetType)
        {
            case eTARGET.ALL:
                break;
            case eTARGET.MONSTER:
                if (false == target.isMonster)
                    return false;
                break;
            case eTARGET.PLAYER:
                if (false == target.isPlayer)
                    return false;
                break;
        }

        return true;
    }
}
