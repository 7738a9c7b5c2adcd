/*
 * Picks spawn points for WaveRoot around this area's position and snaps them onto the NavMesh. The
 * type field tells WaveRoot whether to use the area in place, to move it to the player first, or
 * to swap in a random STATIC_RANDOM area.
 */
using UnityEngine;
using UnityEngine.AI;

public class WaveArea : MonoBehaviour
{
    public enum eTYPE
    {
        STATIC,
        FOLLOW_PLAYER,
        STATIC_BOSS,
        STATIC_RANDOM,
    }

    public eTYPE type = eTYPE.STATIC;
    [HideInInspector]
    [SerializeField]
    public int uniqueIndex = 0;
    /// <summary>
    /// Distance of the edge point from the area's centre.
    /// </summary>
    public float areaSpawn;

    private Vector3 randomSpawnVector;
    private float randomAngle;

    protected Transform mTransform = null;
    public Transform cachedTransform
    {
        get
        {
            if (null == mTransform)
            {
                mTransform = transform;
            }
            return mTransform;
        }
    }

    public Vector3 RandomPostion()
    {
        Vector3 result = Vector3.zero;

        int i = 0;
        // Tries up to 100 candidates and returns the first that has NavMesh within 1 unit, snapped
        // onto it; if none qualifies, the last unsnapped candidate is returned.
        for (i = 0; i < 100; i++)
        {
            // The int overload excludes the upper bound, so this is a whole number from 0 to 90,
            // passed as it is to Sin and Cos.
            randomAngle = Random.Range(0 , 91);
            randomSpawnVector.x = (Mathf.Sin(randomAngle) * areaSpawn) + cachedTransform.position.x;
            randomSpawnVector.z = (Mathf.Cos(randomAngle) * areaSpawn) + cachedTransform.position.z;
            randomSpawnVector.y = cachedTransform.position.y;

            // Vector3.Lerp clamps t to 0..1, so a negative draw (about half of them) gives the edge
            // point itself; the rest lie between the edge point and the centre.
            result = Vector3.Lerp(randomSpawnVector, cachedTransform.position, Random.Range(-1.0f, 1.0f));

            NavMeshHit hit;
            if (NavMesh.SamplePosition(result, out hit, 1.0f, NavMesh.AllAreas))
            {
                return hit.position;
            }
        }
        return result;
    }
}
