/// <summary>
/// A trap that stuns units around it. Its trigger collider tracks the BaseUnits inside it, and each
/// frame a coroutine checks whether any of them passes IsEnable. When one does, the coroutine hides
/// the main model, spawns the effect and stuns every living, non-immune monster and the player
/// within stunArea of the trap. It then waits reloadTime, restores the model, destroys the effect
/// and starts itself again. targetType only decides what can set the trap off; the stun itself
/// ignores it.
/// </summary>
public class TrapStun : UnityEngine.MonoBehaviour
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
    public float stunArea = 40f;
    public float stunTime = 3f;
    public float reloadTime = 15f;
    /// <summary>
    /// Holds the units currently inside the trigger. Because this is a List, a unit that enters
    /// twice is added twice, and each exit removes one entry.
    /// </summary>
    private System.Collections.Generic.List<BaseUnit> mTargetList = new System.Collections.Generic.List<BaseUnit>();

    /// <summary>
    /// Looks up the transform on first use and reuses the cached reference after that.
    /// </summary>
    public UnityEngine.Transform cachedTransform { get { if (null == mTransform) mTransform = transform; return mTransform; } }

    private void Start()
    {
        // The whole trap cycle runs in this coroutine; Update does nothing.
        StartCoroutine(coUpdate());
    }

    private void Update()
    {
    }

    public void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Colliders without a BaseUnit are ignored.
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
        // A new list is created for each cycle, so units that set off a previous cycle do not
        // carry over.
        System.Collections.Generic.List<BaseUnit> targetList = new System.Collections.Generic.List<BaseUnit>();

        // Polls once per frame until at least one unit inside the trigger passes IsEnable.
        while (targetList.Count == 0)
        {
            targetList.AddRange(mTargetList.FindAll(delegate (BaseUnit r)
            {
                return IsEnable(r);
            }));
            yield return null;
        }

        // The model stays hidden from the moment the trap fires until the end of reloadTime.
        goMainModel.SetActive(false);

        // The effect is parented to the trap, and the same instance is destroyed when the trap
        // rearms.
        var go = UnityEngine.Object.Instantiate(prefabEffect, cachedTransform);

        var damageDelay = 0f;
        yield return new UnityEngine.WaitForSeconds(damageDelay);


        // The stun is centred on where the trap is when it fires, not on the units that set it
        // off.
        TakeStun(cachedTransform.position);

        yield return new UnityEngine.WaitForSeconds(reloadTime);

        goMainModel.SetActive(true);

        UnityEngine.Object.Destroy(go);

        // Rearming restarts the whole cycle as a fresh coroutine.
        StartCoroutine(coUpdate());
    }

    private void TakeStun(UnityEngine.Vector3 pos)
    {
        // Iterates a copy of the monster list with the player appended, so changes to mMonsterList
        // during TakeStun do not affect this loop.
        foreach (var d in new System.Collections.Generic.List<BaseUnit>(UnitMonster.mMonsterList) { BattleManager.player })
        {
            if (false == d.isAlive)
                continue;

            if (d.immuneStun)
                continue;

            // Distance is measured in 3D, so height counts too. With stunArea 40, a unit 30 away
            // is stunned and one 41 away is not.
            var distance = UnityEngine.Vector3.Distance(d.position, pos);

            if (distance > stunArea)
                continue;

            d.TakeStun(stunTime);
        }
    }

    /// <summary>
    /// Rejects null, untargetable and dead units, then applies the targetType filter. ALL accepts
    /// any unit that passes the first three checks.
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
