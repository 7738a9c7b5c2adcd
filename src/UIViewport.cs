/*
 * Each frame, maps two world-space markers through the source camera into a normalised viewport
 * rect for the attached camera, then scales its orthographic size to match.
 */
using UnityEngine;

/// <summary>
/// This script will scale the camera's viewport field to fit a specific target on screen.
/// Usage: Attach this script to a camera for which you want the viewport rect to be adjusted.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Screen coordinates are divided by screen size. With tl at (100,700) and br at
			// (500,300) on a 1000x1000 screen, the rect is x 0.1, y 0.3, width 0.4, height 0.4,
			// and the orthographic size becomes fullSize times 0.4.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			float height = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != height) mCam.orthographicSize = height;
		}
	}
}
