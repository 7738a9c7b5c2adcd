/*
 * One-shot particle effect. Show activates the object, places it, and restarts every cached child
 * particle system. It keeps as its run time the largest value of duration plus start delay plus
 * start lifetime. Update counts that time down in real seconds, so Time.timeScale has no effect,
 * and destroys the object when the time reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectBase : MonoBehaviour 
{
	List< ParticleSystem > mParticles;
	protected Transform mTrans;
	float lastTime;
	float duration;

	public Transform cachedTransform
	{
		get
		{
			if ( !mTrans ) mTrans = base.transform;
			return mTrans;
		}
	}

	public bool activeInHierarchy
	{
		get
		{
			return gameObject.activeInHierarchy;
		}
	}

	private void Awake ()
	{
		// The list is filled once, so particle systems added as children later are not restarted
		// by Show.
		mParticles = new List<ParticleSystem> ( GetComponentsInChildren<ParticleSystem>() );
	}	

	public void Show ( Vector3 pos )
	{
		gameObject.SetActive ( true );
		cachedTransform.position = Vector3.zero;
		// pos is applied as a local position, so it is relative to the parent.
		cachedTransform.localPosition = pos;
		lastTime = Time.realtimeSinceStartup;

		foreach ( var item in mParticles )
		{
			item.time = 0.0f;
			item.Clear ();
			item.Play ();
			duration = Mathf.Max ( duration, item.duration + item.startDelay + item.startLifetime );
		}
	}

	public void Hide ()
	{
		Destroy( gameObject );
	}

	private void Update ()
	{
		// Time.realtimeSinceStartup keeps advancing when the game is paused with a time scale of
		// zero.
		float deltaTime = Time.realtimeSinceStartup - lastTime;
		duration -= deltaTime;
		if ( duration <= 0.0f )
		{
			Hide ();
			return;
		}
		lastTime = Time.realtimeSinceStartup;
	}
}
