using UnityEngine;

/// <summary>
/// One screen effect that UIScreenPlayer plays in turn: after startDelay it shows for maxPlayingTime (seconds).
/// </summary>
public class UIScreenTweener : MonoBehaviour
{
	public float startDelay = 0f;
	public float maxPlayingTime = 1f;
}
