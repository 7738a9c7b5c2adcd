/*
 * A timed web zone. It applies OnWeb with its power to living, targetable monsters entering its
 * trigger, for the time the zone has left. Leaving the trigger does nothing, and the object is
 * destroyed after lifeTime seconds.
 */
using UnityEngine;

public class BombWeb : MonoBehaviour
{
	public float lifeTime = 0f;
	public float power;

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
        // The duration is the remaining zone time, so a monster entering late is webbed for less.
        unit.fsm.OnWeb(lifeTime - mElapsedTime, power);
	}

	public virtual void OnTriggerExit(Collider other)
    {
	}
	#endregion MonoBehaviour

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

	/// <summary>
	/// Sets the trigger size. It does nothing if the object has no SphereCollider.
	/// </summary>
	public void SetRadius(float value)
	{
		SphereCollider c = GetComponent<SphereCollider>();
		if( null == c )
		{
			return;
		}

		c.radius = value;
	}
}
