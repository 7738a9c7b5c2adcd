using UnityEngine;

/// <summary>
/// The battle camera rig. GameController moves this transform after the hero; the camera itself
/// is the child in main, which Shake jolts around its resting place.
/// </summary>
public class GameCamera : MonoBehaviour
{
	public static GameCamera instance { get; protected set; }

	/// <summary>
	/// The camera that sees the battle field; the UI projects world positions through it.
	/// </summary>
	public static Camera uiCamera { get; protected set; }

	public Camera main;

	// Largest offset of a shake, in world units.
	public float shakePower = 2f;

	protected Vector3 mRestPosition;
	protected float mShakeTime;

	void Awake()
	{
		instance = this;
		if (main == null)
		{
			main = GetComponentInChildren<Camera>();
		}
		uiCamera = main;
		if (main != null)
		{
			mRestPosition = main.transform.localPosition;
		}
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
			uiCamera = null;
		}
	}

	/// <summary>
	/// Shakes the camera for the given seconds; a longer shake already running is kept.
	/// </summary>
	public static void Shake(float time)
	{
		if (instance == null)
		{
			return;
		}
		instance.mShakeTime = Mathf.Max(instance.mShakeTime, time);
	}

	void LateUpdate()
	{
		if (mShakeTime <= 0f || main == null || main.transform == transform)
		{
			return;
		}

		mShakeTime -= Time.deltaTime;
		Vector3 offset = Vector3.zero;
		if (mShakeTime > 0f)
		{
			offset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f) * shakePower;
		}
		main.transform.localPosition = mRestPosition + offset;
	}
}
