/*
 * A timed fire zone. For lifeTime seconds it loops a fire sound and burns each qualifying unit
 * that enters its trigger, for as long as the zone has left. It removes the burn when that unit
 * leaves. IsEnable filters units by targetType, and Update destroys the object once the time runs
 * out.
 */
using UnityEngine;
using System.Collections;

public class BombBurn : MonoBehaviour
{
	public enum eTARGET
	{
		ALL,
		MONSTER,
		PLAYER,
	}
	public float lifeTime = 0f;
	public eTARGET targetType = eTARGET.ALL;

	protected Transform mTransform;
	private float mElapsedTime;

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
		StartCoroutine(coPlayFX());
	}

    void Update()
    {
        mElapsedTime += Time.deltaTime;
        // With lifeTime left at 0, the zone is destroyed on its first Update.
        if (mElapsedTime >= lifeTime)
        {
			GameObject.DestroyImmediate(gameObject);
			return;
        }
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		BaseUnit unit = other.GetComponent<BaseUnit>();
		if (!IsEnable(unit))
		{
			return;
		}
		// The burn lasts for the zone's remaining time, with a fixed power of 6. For example,
		// lifeTime 5 with 2 seconds elapsed gives a 3 second burn.
		unit.fsm.OnBurn(lifeTime - mElapsedTime, 6f);
	}

	public virtual void OnTriggerExit(Collider other)
	{
		BaseUnit unit = other.GetComponent<BaseUnit>();
		if (!IsEnable(unit))
		{
			return;
		}
		unit.fsm.RemoveCondition(eCONDITION.BURN);
	}
	#endregion MonoBehaviour

	private bool IsEnable( BaseUnit target )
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

    IEnumerator coPlayFX()
    {
        while (true)
        {
			var clip = GameManager.PlayFX("fx_state_fire");
			// With no clip returned, the loop waits only to the end of the frame and plays again.
			if( null != clip )
			{
				yield return new WaitForSeconds(clip.length);
			}
            yield return new WaitForEndOfFrame();
        }
    }
}
