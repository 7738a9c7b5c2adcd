/*
 * Spawns prefabEffect at efPoint's position with no rotation each time PlayEffect runs, and
 * destroys that copy after lifeTime seconds.
 */
using UnityEngine;

public class AnimationKeyFrameEffect : MonoBehaviour 
{
    public GameObject   prefabEffect;
    public float        lifeTime;

    public Transform    efPoint;

    public void PlayEffect()
    {
        GameObject go = GameObject.Instantiate( prefabEffect, efPoint.position, Quaternion.identity );

        Destroy( go, lifeTime );
    }
}
