/*
 * Multiplies every drag movement by scale before the base drag handling applies it, so a scale of
 * 0.5 moves the item half as far as the pointer.
 */
using UnityEngine;

public class UIDragDropItemScale : UIDragDropItem
{
	public float		scale			= 1.0f;
	
	protected override void OnDragDropMove (Vector2 delta)
	{
		base.OnDragDropMove (delta * scale);
	}
}
