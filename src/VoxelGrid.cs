/*
 * Lines up the VoxelObject children of this transform along one local axis, or snaps them to zero
 * on that axis. The L, R, F and B methods stack children edge to edge in sibling order, using half
 * of each child's mesh bounds, toward negative or positive x or z. The X and Z methods and
 * Reposion reset positions instead. Only the chosen axis is written, and children without a
 * VoxelObject are skipped, except in Reposion.
 */
using UnityEngine;

public class VoxelGrid : VoxelWidget {
    public void ReposionL() {
        float offset = 0f;
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            // Every VoxelObject child needs a mesh with a non-null sharedMesh, or reading its
            // extents below throws.
            VoxelObject component = child.GetComponent<VoxelObject>();
            if (!component) {
                continue;
            }
            // Offset moves by the half-width before and after placing, so each center sits one
            // half-width past the previous edge. Extents.x of 1 then 2 give positions -1 and -4,
            // ending at -6. Bounds are in mesh space, so child scale is ignored.
            offset = offset - component.mesh.sharedMesh.bounds.extents.x;
            Vector3 localPosition = child.localPosition;
            localPosition.x = offset;
            child.localPosition = localPosition;
            offset = offset - component.mesh.sharedMesh.bounds.extents.x;
        }
    }

    public void ReposionR() {
        float offset = 0f;
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            VoxelObject component = child.GetComponent<VoxelObject>();
            if (!component) {
                continue;
            }
            // Mirror of ReposionL toward positive x: the same extents 1 and 2 give positions 1 and
            // 4.
            offset = offset + component.mesh.sharedMesh.bounds.extents.x;
            Vector3 localPosition = child.localPosition;
            localPosition.x = offset;
            child.localPosition = localPosition;
            offset = offset + component.mesh.sharedMesh.bounds.extents.x;
        }
    }

    public void ReposionX() {
        float offset = 0f;
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            VoxelObject component = child.GetComponent<VoxelObject>();
            if (!component) {
                continue;
            }
            Vector3 localPosition = child.localPosition;
            // offset never changes in this loop, so every VoxelObject child gets x = 0.
            localPosition.x = offset;
            child.localPosition = localPosition;
        }
    }

    public void ReposionF() {
        float offset = 0f;
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            VoxelObject component = child.GetComponent<VoxelObject>();
            if (!component) {
                continue;
            }
            // Same stacking as ReposionL on the z axis, using extents.z, toward negative z.
            offset = offset - component.mesh.sharedMesh.bounds.extents.z;
            Vector3 localPosition = child.localPosition;
            localPosition.z = offset;
            child.localPosition = localPosition;
            offset = offset - component.mesh.sharedMesh.bounds.extents.z;
        }
    }

    public void ReposionB() {
        float offset = 0f;
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            VoxelObject component = child.GetComponent<VoxelObject>();
            if (!component) {
                continue;
            }
            offset = offset + component.mesh.sharedMesh.bounds.extents.z;
            Vector3 localPosition = child.localPosition;
            localPosition.z = offset;
            child.localPosition = localPosition;
            offset = offset + component.mesh.sharedMesh.bounds.extents.z;
        }
    }

    public void ReposionZ() {
        float offset = 0f;
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            VoxelObject component = child.GetComponent<VoxelObject>();
            if (!component) {
                continue;
            }
            Vector3 localPosition = child.localPosition;
            localPosition.z = offset;
            child.localPosition = localPosition;
        }
    }

    public void Reposion() {
        // Unlike the other methods, this touches every child, with or without a VoxelObject. It
        // clears both x and z and keeps y.
        for (int i = 0; i < base.transform.childCount; i++) {
            Transform child = base.transform.GetChild(i);
            Vector3 localPosition = child.localPosition;
            localPosition.x = 0f;
            localPosition.z = 0f;
            child.localPosition = localPosition;
        }
    }
}
