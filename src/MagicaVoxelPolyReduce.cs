/*
 * Empty serializable component with no fields or behaviour of its own.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System;

[Serializable]
public class MagicaVoxelPolyReduce : MonoBehaviour {
}
