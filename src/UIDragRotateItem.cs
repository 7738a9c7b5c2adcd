/*
 * Turns a drag into a rotation of target around rotateAxis. The rotation is saved when the drag
 * starts, and each move adds its delta to a running total that is applied again from that saved
 * rotation.
 */
using UnityEngine;

public class UIDragRotateItem : UIDragDropItem
{
	public Transform	target;
	public Vector3		rotateAxis;
	
	public float		factor			= 1.0f;

	private Quaternion 	mRotationBegin;
	private Vector2		dragDelta;
	
	#region Operation
	protected override void OnDragDropStart()
	{
		base.OnDragDropStart ();
		dragDelta		= Vector2.zero;
		
		if (target)
		{
			mRotationBegin = target.localRotation;
		}
	}

	protected override void OnDragDropMove (Vector2 delta)
	{
		base.OnDragDropMove (delta);		
		dragDelta += delta;
		if (target)
		{
			switch (restriction)
			{
				case Restriction.Horizontal:
					// Resetting to the saved rotation first makes the angle depend on the total
					// drag instead of stacking per-frame turns. Only Horizontal restriction
					// rotates anything.
					target.localRotation = mRotationBegin;
					target.Rotate( rotateAxis * -dragDelta.x * factor);
					break;
			}
		}
	}
	#endregion
}
