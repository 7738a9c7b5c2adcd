/*
 * Destroys its own GameObject delay seconds after the component wakes.
 */
using UnityEngine;

public class DestroyAtDelay : MonoBehaviour 
{
    public float delay;

    private void Awake()
    {
        Destroy( gameObject, delay );
    }
}
