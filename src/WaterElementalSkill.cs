/*
 * Holds a start and an end point transform, with no behaviour of its own.
 */
using UnityEngine;

public class WaterElementalSkill : MonoBehaviour
{
	public Transform trEndPoint;
    public Transform trStartPoint;
}
