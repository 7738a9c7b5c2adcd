/*
 * On first access, mesh finds and caches the first VoxelMesh here or in the children, inactive
 * ones included.
 */
using UnityEngine;

public class VoxelObject : VoxelWidget {
    protected VoxelMesh mMesh;

    public VoxelMesh mesh {
        get {
            if (null == this.mMesh) {
                this.mMesh = base.GetComponentInChildren<VoxelMesh>(true);
            }
            return this.mMesh;
        }
    }

    public VoxelObject() {
    }
}
