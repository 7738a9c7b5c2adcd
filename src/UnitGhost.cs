/*
 * A monster immune to stun and knockback. It dodges while overlapping a non-movable voxel mesh or
 * during its post-hit immunity, and is drawn half transparent while dodging. A hit that lands
 * starts 3 seconds of immunity, and hits during that time show MISS.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitGhost : UnitMonster
{
	private float mImmuneTime = 0;

	List<VoxelMesh> mMeshs = new List<VoxelMesh>();

	#region Property
	public override bool immuneStun
	{
		get
		{
			return true;
		}
	}

	public override bool immuneKnockback
	{
		get
		{
			return true;
		}
	}
	#endregion Property

	#region Event
	public override void OnMoveStart()
	{
		fsm.SetCurrentState(TFSM<State_MoveGhost>.GetObject(), targetUnit.cachedTransform);
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		VoxelMesh v = other.GetComponent<VoxelMesh>();
		if (null == v)
		{
			return;
		}

		// Only fixed meshes are tracked. Movable ones are ignored on both entry and exit.
		if (!v.canMove)
		{
			mMeshs.Add(v);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		VoxelMesh v = other.GetComponent<VoxelMesh>();
		if (null == v)
		{
			return;
		}

		if (!v.canMove)
		{
			mMeshs.Remove(v);
		}
	}
	#endregion Event

	#region MonoBehaviour
	protected override void Update()
	{
		if (mImmuneTime > 0f)
		{
			mImmuneTime -= Time.deltaTime;
		}

		UpdateAlpha();
		base.Update();
	}
	#endregion MonoBehaviour

	public override void TakeDamage(DamageParam p)
	{
		if (!isAlive)
		{
			return;
		}

		if (mImmuneTime > 0f)
		{
			// Each missed hit shortens the immunity by 0.3 seconds, so ten misses remove the full
			// 3 seconds.
			mImmuneTime -= 0.3f;
			UIDamageManager.Show(GetPositionByName("ui_point"), "MISS", Color.magenta);
			return;
		}

		mImmuneTime = 3f;

		base.TakeDamage(p);
	}


    #region Ghost relation method
    public override bool dodge
	{
		get
		{
			return mMeshs.Count > 0 || mImmuneTime > 0f;
		}
	}

	private void UpdateAlpha()
	{
		SetAlpha( dodge ? 0.5f : 1f );
	}
    #endregion Ghost relation method
}
