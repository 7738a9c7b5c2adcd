/*
 * Wraps the renderer, collider and mesh of a voxel piece behind lazily cached accessors. AddColor,
 * RemoveColor and SetAlpha change the tint held in mColor, then push it to the material through
 * SetColor. canMove ties the static flag and the layer together. UpdatePivotVector and UpdatePivot
 * convert between local position and pivotOffset measured in mesh extents.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(MeshCollider))]
public class VoxelMesh : VoxelWidget {
    protected MeshRenderer mMeshRenderer;

    protected MeshCollider mMeshCollider;

    [SerializeField]
    protected bool mCanMove;

    [SerializeField]
    protected VoxelShadow mShadow;

    public bool canBullet;

    [Range(-1f, 1f)]
    public Vector3 pivotOffset;

    public Action<Collider> EventTriggerEnter;

    /// <summary>
    /// Starts as opaque black with alpha 1. Add and subtract change all four channels without
    /// clamping, so adding Color.red gives (1, 0, 0, 2).
    /// </summary>
    private Color mColor = Color.black;

    public VoxelShadow shadow {
        get {
            return this.mShadow;
        }
        set {
            this.mShadow = value;
        }
    }

    public MeshCollider meshCollider {
        get {
            if (null == this.mMeshCollider) {
                this.mMeshCollider = base.GetComponent<MeshCollider>();
            }
            return this.mMeshCollider;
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
            // Writes to the shared material, so every renderer using that material gets the new
            // queue.
            if (null != this.meshRenderer.sharedMaterial) {
                this.meshRenderer.sharedMaterial.renderQueue = value;
            }
        }
    }

    public Vector3 scale {
        get {
            return base.transform.localScale;
        }
        set {
            base.transform.localScale = value;
        }
    }

    public Mesh sharedMesh {
        get {
            MeshFilter component = base.GetComponent<MeshFilter>();
            if (null == component) {
                return null;
            }
            return component.sharedMesh;
        }
    }

    public VoxelMesh() {
    }

    public void AddColor(Color cr) {
        this.mColor += cr;
        this.SetColor(this.mColor);
    }

    public bool canMove {
        get {
            return this.mCanMove;
        }
        set {
            this.mCanMove = value;
            // Non-moving pieces are marked static. The layer switches between VOXEL_OBJECT and
            // VOXEL_OBJECT_MOBILE unless it is VOXEL_NAV, which is left as it is.
            base.gameObject.isStatic = !this.canMove;
            if (this.layer != Layers.VOXEL_NAV) {
                this.layer = (!this.canMove ? Layers.VOXEL_OBJECT : Layers.VOXEL_OBJECT_MOBILE);
            }
        }
    }

    public Layers layer {
        get {
            return (Layers)base.gameObject.layer;
        }
        set {
            base.gameObject.layer = (int)value;
        }
    }

    private void OnTriggerEnter(Collider other) {
        if (this.EventTriggerEnter != null) {
            this.EventTriggerEnter(other);
        }
    }

    public void RemoveColor(Color cr) {
        this.mColor -= cr;
        this.SetColor(this.mColor);
    }

    public void SetAlpha(float a) {
        this.mColor.a = a;
        this.SetColor(this.mColor);
    }

    public void SetColor(Color cr) {
        if (null != this.meshRenderer) {
            // Renderer.material gives this renderer its own material instance, so the tint does
            // not spread to other objects the way renderQueue changes do.
            this.meshRenderer.material.SetColor("_Color", cr);
        }
    }

    public void UpdatePivot() {
        // Inverse of UpdatePivotVector: extents (1, 2, 1) with pivotOffset (0, 0, 0) give position
        // (0, -2, 0).
        base.transform.localPosition = Vector3.Scale(this.sharedMesh.bounds.extents, this.pivotOffset + Vector3.down);
    }

    public void UpdatePivotVector() {
        if (null == this.sharedMesh) {
            return;
        }
        Bounds bound = this.sharedMesh.bounds;
        Vector3 localPosition = base.transform.localPosition;
        // Position is divided by extents per axis, then shifted up by one: (0, -2, 0) over extents
        // (1, 2, 1) gives (0, 0, 0). A zero extent yields an infinite or NaN component.
        this.pivotOffset = new Vector3(localPosition.x / bound.extents.x, localPosition.y / bound.extents.y, localPosition.z / bound.extents.z) + Vector3.up;
    }
}
