/*
 * Advances every child particle system by real elapsed time each frame, so the effect keeps
 * playing when Time.timeScale is zero. It destroys the object once lifeTime seconds of real time
 * have passed.
 */
using UnityEngine;
using System.Collections.Generic;

public class IgnoreTimeScaleEffect : MonoBehaviour
{
	List< ParticleSystem > mParticles;
	float lastTime;
	public float lifeTime;

	// Use this for initialization
	void Awake()
	{
		mParticles = new List< ParticleSystem >( GetComponentsInChildren< ParticleSystem >() );
		lastTime = Time.realtimeSinceStartup;
	}

	// Update is called once per frame
	void Update()
	{
		float deltaTime = Time.realtimeSinceStartup - lastTime;
		lifeTime -= deltaTime;
		if( lifeTime <= 0.0f )
		{
			Destroy( gameObject );
			return;
		}

		foreach( var item in mParticles )
		{
			// With restart set to false, Simulate advances each system from its current state
			// instead of replaying it from the start.
			item.Simulate( deltaTime, true, false );
		}
		lastTime = Time.realtimeSinceStartup;
	}
}
