/*
 * A reusable ice trap. coUpdate waits until a tracked unit passes the targetType filter, then
 * hides the main model, spawns the effect and slows every living monster and the player within
 * slowArea for slowTime seconds. After reloadTime the model returns, the effect is destroyed and
 * the trap re-arms.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TrapIce : MonoBehaviour
{
	public enum eTARGET
	{
		ALL,
		MONSTER,
		PLAYER,
	}
	public eTARGET targetType = eTARGET.ALL;

	protected Transform mTransform;

	public GameObject goMainModel;
	public GameObject prefabEffect;

	public float slowArea = 50f;
	public float slowTime = 5f;
    public float reloadTime = 15f;

    /// <summary>
    /// Every BaseUnit inside the trigger, added on enter and removed on exit. IsEnable is applied
    /// only when coUpdate scans it.
    /// </summary>
    List<BaseUnit> mTargetList = new List<BaseUnit>();

	#region Property
	public Transform cachedTransform
	{
		get
		{
			if (null == mTransform)
			{
				mTransform = transform;
			}
			return mTransform;
		}
	}
	#endregion Property

	#region MonoBehaviour
	void Start()
	{
		StartCoroutine(coUpdate());
	}

	void Update()
	{

	}
    #endregion MonoBehaviour

    public void OnTriggerEnter(Collider other)
    {
        BaseUnit u = other.GetComponent<BaseUnit>();
        if (null == u)
        {
            return;
        }
        mTargetList.Add(u);
    }

    public void OnTriggerExit(Collider other)
    {
        BaseUnit u = other.GetComponent<BaseUnit>();
        if (null == u)
        {
            return;
        }
        mTargetList.Remove(u);
    }

    IEnumerator coUpdate()
    {
        List<BaseUnit> targetList = new List<BaseUnit>();
        // Checked once per frame. An empty trigger, or one holding only dead, untargetable or
        // wrong-type units, keeps the trap waiting.
        while (targetList.Count == 0)
        {
            targetList.AddRange(mTargetList.FindAll(r => IsEnable(r)));
            yield return null;
        }
        goMainModel.SetActive(false);
        var go = Instantiate(prefabEffect, cachedTransform);

        float damageDelay = 0f;
        yield return new WaitForSeconds(damageDelay);
        // The slow ignores targetType and the trigger list. It hits any living monster, or the
        // player, within slowArea of the trap.
        TakeSlow();

        yield return new WaitForSeconds(reloadTime);

        goMainModel.SetActive(true);
        Destroy(go);

        // Re-arming starts a fresh coroutine with its own empty list.
        StartCoroutine(coUpdate());
    }

    private void TakeSlow()
    {
        // Built as a copy of the monster list with the player appended.
        var list = new List<BaseUnit>(UnitMonster.mMonsterList) { BattleManager.player };
        foreach (var u in list)
        {
            if (!u.isAlive)
            {
                continue;
            }
            float distance = (u.position - cachedTransform.position).magnitude;
            if (distance > slowArea)
            {
                continue;
            }
            u.fsm.OnSlow80(slowTime);
        }
    }

    private bool IsEnable(BaseUnit target)
    {
        if (null == target)
        {
            return false;
        }
        if (!target.canTarget)
        {
            return false;
        }
        if (!target.isAlive)
        {
            return false;
        }
        switch (targetType)
        {
            case eTARGET.ALL:
                break;
            case eTARGET.MONSTER:
                if (!target.isMonster)
                {
                    return false;
                }
                break;
            case eTARGET.PLAYER:
                if (!target.isPlayer)
                {
                    return false;
                }
                break;
        }
        return true;
    }
}
