/*
 * Common MonoBehaviour base for the voxel components. It adds no members of its own.
 */
using UnityEngine;

public class VoxelWidget : MonoBehaviour {
    public VoxelWidget() {
    }
}
