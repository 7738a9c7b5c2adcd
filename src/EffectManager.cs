using UnityEngine;

/// <summary>
/// Plays one-shot effects: each call places a new instance of the effect prefab at the position.
/// </summary>
public class EffectManager : MonoBehaviourSingleton<EffectManager>
{
	public GameObject PlayEffect(GameObject prefab, Vector3 pos)
	{
		if (prefab == null)
		{
			return null;
		}

		return Instantiate(prefab, pos, prefab.transform.rotation);
	}
}
