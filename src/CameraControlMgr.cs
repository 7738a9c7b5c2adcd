using UnityEngine;

/// <summary>
/// Answers how much of the battle field the camera shows: halfWorldSize is half the width (x)
/// and height (y) of the view, in world units, around the point the camera rig follows.
/// </summary>
public class CameraControlMgr : MonoBehaviourSingleton<CameraControlMgr>
{
	// Used while there is no battle camera to measure.
	public Vector2 defaultHalfWorldSize = new Vector2(100f, 60f);

	public Vector2 halfWorldSize
	{
		get
		{
			GameCamera gameCamera = GameCamera.instance;
			if (gameCamera == null || gameCamera.main == null || Screen.height <= 0)
			{
				return defaultHalfWorldSize;
			}

			// The camera looks at the rig from its child offset; the view there spans
			// distance * tan(fov / 2) up and down, and that times the aspect sideways.
			float distance = Vector3.Distance(gameCamera.main.transform.position, gameCamera.transform.position);
			float halfHeight = distance * Mathf.Tan(gameCamera.main.fieldOfView * 0.5f * Mathf.Deg2Rad);
			if (halfHeight <= 0f)
			{
				return defaultHalfWorldSize;
			}
			return new Vector2(halfHeight * Screen.width / Screen.height, halfHeight);
		}
	}
}
