using UnityEngine;

/// <summary>
/// The camera of the camp scene; GarrisonScene scrolls it and places the building labels
/// through it.
/// </summary>
[RequireComponent(typeof(Camera))]
public class CampCamera : MonoBehaviour
{
	public static Camera mainCamera { get; protected set; }

	void Awake()
	{
		mainCamera = GetComponent<Camera>();
	}

	void OnDestroy()
	{
		if (mainCamera == GetComponent<Camera>())
		{
			mainCamera = null;
		}
	}
}
