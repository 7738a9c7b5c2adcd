/*
 * Gives a shadow object the same layer, cached renderer and renderQueue accessors as VoxelMesh,
 * plus two offset values this class does not read itself.
 */
using UnityEngine;

public class VoxelShadow : VoxelWidget {
    public float offsetWidth;
    public float offsetHeight;

    protected MeshRenderer mMeshRenderer;

    public Layers layer {
        get {
            return (Layers)base.gameObject.layer;
        }
        set {
            base.gameObject.layer = (int)value;
        }
    }

    public MeshRenderer meshRenderer {
        get {
            if (null == this.mMeshRenderer) {
                this.mMeshRenderer = base.GetComponent<MeshRenderer>();
            }
            return this.mMeshRenderer;
        }
    }

    public int renderQueue {
        get {
            if (!this.meshRenderer || !this.meshRenderer.sharedMaterial) {
                return 0;
            }
            return this.meshRenderer.sharedMaterial.renderQueue;
        }
        set {
            // Setting the queue changes the shared material, so every renderer sharing it is
            // affected. With no material, the value is dropped.
            if (null != this.meshRenderer.sharedMaterial) {
                this.meshRenderer.sharedMaterial.renderQueue = value;
            }
        }
    }

    public VoxelShadow() {
    }
}
