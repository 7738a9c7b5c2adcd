/*
 * Gives each derived type one static instance, resolved on first access. The instance getter
 * reuses the stored one, or finds one in the scene, or creates a GameObject named after the type.
 * OnDestroy empties the slot so the next access resolves again.
 */
using UnityEngine;

public abstract class MonoBehaviourSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T singleton;
    public static T instance
    {
        get
        {
            if (MonoBehaviourSingleton<T>.singleton == null)
            {
                MonoBehaviourSingleton<T>.singleton = FindObjectOfType(typeof(T)) as T;
            }
            if (MonoBehaviourSingleton<T>.singleton == null)
            {
                GameObject obj = new GameObject(typeof(T).ToString());
                MonoBehaviourSingleton<T>.singleton = obj.AddComponent(typeof(T)) as T;
            }
            return MonoBehaviourSingleton<T>.singleton;
        }
    }
    private void OnDestroy()
    {
        MonoBehaviourSingleton<T>.singleton = null;
    }
}
