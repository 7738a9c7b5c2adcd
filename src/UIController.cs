/*
 * Drives an on-screen virtual stick. A press on goDrag computes an offset, limits it to
 * MAX_DISTANCE and moves trMover to it, and each frame UpdateDrag rebuilds the offset from
 * goDrag's local position scaled by the UI camera's orthographic size. Releasing resets goDrag and
 * tweens trMover back to the centre. Other code reads the offset through isDragging, direction and
 * strength.
 */
using UnityEngine;

public class UIController : MonoBehaviour
{
    public GameObject goDrag;
    public Transform trMover;
    protected Transform mTrans;
    public Vector3 dragPosition;

    /// <summary>
    /// Radius of the stick; offsets are clamped to it and strength is measured against it.
    /// </summary>
    public float MAX_DISTANCE = 100f;

    public Transform cachedTransform
    {
        get
        {
            if (mTrans == null)
            {
                mTrans = transform;
            }
            return mTrans;
        }
    }

    void Start()
    {
        InitEvent();
    }
    void Update()
    {
        UpdateDrag();
    }
    void InitEvent()
    {
        var listener = UIEventListener.Get(goDrag);
        if (!listener) { return; }
        listener.onPress = OnPress;
    }

    public bool isDragging
    {
        get
        {
            // Dragging means any offset other than exactly zero, so a released stick with goDrag
            // at zero reads as idle.
            return dragPosition != Vector3.zero;
        }
    }

    public Vector3 direction
    {
        get
        {
            // Maps the stick's x and y onto the world's x and z plane, so an upward push gives a
            // forward direction with no height.
            return new Vector3(dragPosition.normalized.x, 0, dragPosition.normalized.y);
        }
    }

    public float strength
    {
        get
        {
            // Because offsets are clamped, strength runs from 0 to 1. An offset of (30, 40) with
            // MAX_DISTANCE 100 gives 0.5, and (120, 160) is first clamped to (60, 80), giving 1.
            return Vector2.Distance(dragPosition, Vector2.zero) / MAX_DISTANCE;
        }
    }

    void OnPress(GameObject go, bool tf)
    {
        if (tf == true)
        {
            goDrag.transform.localPosition = Vector3.zero;
            // The offset is the mover's world position minus the last touch position. goDrag is
            // then placed at that offset divided by the negative orthographic size, and UpdateDrag
            // reads it back multiplied by the orthographic size.
            dragPosition = trMover.transform.position - UICamera.lastWorldPosition;
            goDrag.transform.localPosition = dragPosition / -UICamera.mainCamera.orthographicSize;

            // The distance here uses only x and y, because the Vector3 is converted to Vector2.
            if (Vector2.Distance(dragPosition, Vector2.zero) > MAX_DISTANCE)
            {
                dragPosition = dragPosition.normalized * MAX_DISTANCE;
            }

            trMover.localPosition = dragPosition;
        }
        else
        {
            // Zeroing goDrag makes isDragging false from the next frame on. UpdateDrag then
            // returns early and leaves trMover to the 0.2-second tween back to the centre.
            goDrag.transform.localPosition = Vector3.zero;
            TweenPosition.Begin(trMover.gameObject, 0.2f, Vector2.zero);
        }
    }

    public void UpdateDrag()
    {
        // Recomputed every frame from goDrag, so the offset follows wherever goDrag is moved while
        // held.
        dragPosition = goDrag.transform.localPosition * UICamera.mainCamera.orthographicSize;
        if(!isDragging) { return; }

        if (Vector2.Distance(dragPosition, Vector2.zero) > MAX_DISTANCE)
        {
            dragPosition = dragPosition.normalized * MAX_DISTANCE;
        }
        trMover.localPosition = dragPosition;
    }
}
