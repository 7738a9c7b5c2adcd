/*
 * A reusable fire trap. coUpdate waits until a tracked unit passes the targetType filter, then
 * hides the main model, spawns the effect under the trap and burns every living monster and the
 * player within burnArea. After reloadTime it restores the model, destroys the effect and starts
 * waiting again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TrapFire : MonoBehaviour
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

	public float burnArea = 40f;
	public float burnTime = 3f;
	public float burnPower = 2f;
    public float reloadTime = 15f;

    /// <summary>
    /// Every BaseUnit currently inside the trigger, kept up to date by OnTriggerEnter and
    /// OnTriggerExit. Filtering happens only when coUpdate scans it.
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
        // Polls once per frame. The trap stays armed until at least one unit in the trigger passes
        // IsEnable.
        while (targetList.Count == 0)
        {
            targetList.AddRange(mTargetList.FindAll(r => IsEnable(r)));
            yield return null;
        }
        goMainModel.SetActive(false);
        var go = Instantiate(prefabEffect, cachedTransform);
		
        float damageDelay = 0f;
        yield return new WaitForSeconds(damageDelay);
        // targetType only decides when the trap fires. TakeBurn itself checks just isAlive and
        // distance, so it reaches units outside the trigger too.
        TakeBurn();

        yield return new WaitForSeconds(reloadTime);

        goMainModel.SetActive(true);
        Destroy(go);

		// The next cycle runs in a new coroutine with a fresh, empty local list.
		StartCoroutine(coUpdate());
    }

	private void TakeBurn()
	{
		// Iterates a copy of the monster list with the player appended, rather than mMonsterList
		// itself.
		var list = new List<BaseUnit>(UnitMonster.mMonsterList) { BattleManager.player };
		foreach (var u in list)
		{
			if (!u.isAlive)
			{
				continue;
			}
			float distance = (u.position - cachedTransform.position).magnitude;
			if (distance > burnArea)
			{
				continue;
			}
			u.fsm.OnBurn(burnTime, burnPower);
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
