/*
 * A timed frost zone that slows monsters inside its trigger. Entry applies OnSlow80 for the time
 * the zone has left, exit removes the SLOW_80 condition, and Update destroys the object after
 * lifeTime seconds.
 */
using UnityEngine;

public class BombFrost : MonoBehaviour
{
	public float lifeTime = 0f;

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
	void Update()
	{
		mElapsedTime += Time.deltaTime;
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
		// Uses the remaining time: lifeTime 4 with 1.5 seconds elapsed slows for 2.5 seconds.
		unit.fsm.OnSlow80(lifeTime - mElapsedTime);
	}

	public virtual void OnTriggerExit(Collider other)
	{
		BaseUnit unit = other.GetComponent<BaseUnit>();
		if (!IsEnable(unit))
		{
			return;
		}
		unit.fsm.RemoveCondition(eCONDITION.SLOW_80);
	}
	#endregion MonoBehaviour

	/// <summary>
	/// Only living, targetable monsters pass, so players are never slowed by this zone.
	/// </summary>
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
		if (!target.isMonster)
		{
			return false;
		}
		if (!target.isAlive)
		{
			return false;
		}
		return true;
	}
}
