/*
 * Starts a coroutine in Start that waits delay seconds, then plays the default clip of this
 * GameObject's Animation if one exists.
 */
using System.Collections;
using UnityEngine;

public class SimpleAnimationControll : MonoBehaviour 
{
	
	public float	delay = 0;
	
	protected Animation mAnimation = null;
	public Animation animation
	{
		get
		{
			if( null == mAnimation )
				mAnimation = GetComponent<Animation>();
			return mAnimation;
		}
	}
	
	void Start()
	{
		StartCoroutine( coDelayToPlay() );   
	}
	
	IEnumerator coDelayToPlay()
	{
		yield return new WaitForSeconds(delay);
		if( animation )
			animation.Play();
	}
}
