/*
 * Plays the UIScreenTweener children one after another. All of them are hidden in Awake. The Start
 * coroutine then shows each one after its startDelay, keeps it active for maxPlayingTime, hides it
 * and moves to the next. isPlaying is cleared after the last one.
 */
using UnityEngine;
using System.Collections;

public class UIScreenPlayer : MonoBehaviour
{
	private UIScreenTweener[]	mTweener;
	public bool					isPlaying = true;

	void Awake()
	{
		mTweener = GetComponentsInChildren<UIScreenTweener>();
		foreach (UIScreenTweener tweener in mTweener)
		{
			tweener.gameObject.SetActive(false);
		}
	}

    void Start()
    {
		StartCoroutine(coPlaying());
	}
	
	IEnumerator coPlaying()
	{
		isPlaying = true;
		foreach (UIScreenTweener tweener in mTweener)
		{
			// Delays add up in sequence, so each child's startDelay counts from when the previous
			// child was hidden.
			yield return new WaitForSeconds(tweener.startDelay);
			tweener.gameObject.SetActive(true);
			yield return new WaitForSeconds(tweener.maxPlayingTime);
			tweener.gameObject.SetActive(false);
		}
		
		isPlaying = false;
	}
}
