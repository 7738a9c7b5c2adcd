/*
 * Restarts every UITweener on this object from its beginning each time the object is enabled, if
 * Replay is set. When loopTime is positive, Play also starts a coroutine that calls Play again
 * after that many seconds, so the tweens repeat. Stop cancels the pending restart and jumps each
 * tween to its end state before disabling it.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UITweener))]
public class UIReactiveTweener : MonoBehaviour
{
	public bool Replay = true;
	public float loopTime;
	UITweener[] 	mTweener;
	Coroutine		mLoop;

	void Awake()
	{
	}

	void OnEnable()
	{
		if (!Replay)
			return;
		
		Play();
	}

	public void Play()
	{
		// The tweener list is collected once, on the first Play or replay. Tweeners added later
		// are not seen.
		if (mTweener == null)
			mTweener = GetComponents<UITweener>();

		if (mTweener == null)
			return;

		for (int i=0; i<mTweener.Length; ++i)
		{
			if (mTweener[i])
			{
				mTweener[i].ResetToBeginning();
				mTweener[i].PlayForward();
			}
		}
		
		if (0.0f < loopTime)
		{
			// Any restart still waiting is cancelled first, so calling Play by hand never leaves
			// two loops running.
			if (mLoop != null)
				StopCoroutine(mLoop);
			mLoop = StartCoroutine(coLoopPlay());
		}
	}
    
	IEnumerator coLoopPlay()
	{
		yield return new WaitForSeconds(loopTime);
		mLoop = null;
		// Play schedules the next wait again, so the loop keeps going until the object is
		// disabled or Stop is called.
		Play();
	}

	public void Stop()
	{
		if (mLoop != null)
		{
			StopCoroutine(mLoop);
			mLoop = null;
		}

		if (mTweener == null)
			return;
		
		for (int i=0; i<mTweener.Length; ++i)
		{
			if (mTweener[i])
			{
				// Sampling at factor 1 leaves the tweened values at their final state, not
				// wherever the tween was cut off.
				mTweener[i].Sample(1.0f, false);
				mTweener[i].enabled = false;
			}
		}
	}
}
