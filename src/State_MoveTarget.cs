/*
 * Chases a target with the owner's NavMeshAgent and stops to face it once it is in sight range and
 * nothing blocks the way. Execute attacks on collision; otherwise it either re-issues the
 * destination through Follow or halts the agent. CheckObject box-casts toward the target and sorts
 * the hits nearest first, so the closest blocker or player decides the outcome.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.Purchasing;

public class State_MoveTarget : TFSM<State_MoveTarget> {
    Transform target;
    NavMeshAgent agent { get { return mOwner.agent; } }

    float sight;
	Vector3 sightExtents;
	float safeFollowTime;

	/// <summary>
	/// Orders hits nearest first by distance from pos; a hit without a transform always compares as
	/// smaller.
	/// </summary>
	public class TransformComparer : IComparer<RaycastHit> {
		Vector3 mPosition;

		public TransformComparer(Vector3 pos) { mPosition = pos; }
		public int Compare(RaycastHit a, RaycastHit b) {
			if (!a.transform || !b.transform)
				return -1;
			float aDist = Vector3.Distance(mPosition, a.transform.position);
			float bDist = Vector3.Distance(mPosition, b.transform.position);
			return aDist.CompareTo(bDist);
		}
	}
    public override void Enter() {
        target = GetData<Transform>();

        // An owner that is not a UnitMonster leaves sight and sightExtents unchanged.
        UnitMonster unit = mOwner as UnitMonster;
        if (unit) {
            sight = unit.sight;
			sightExtents = unit.sightExtents;
        }

        if (agent.enabled && agent.isOnNavMesh)
            agent.isStopped = false;

		Follow();
    }

    public override bool Execute() {
        bool isColliding = mOwner.isCollision;
        bool targetIsClose = false;

        if (isColliding) {
            mOwner.OnAttackStart();
            return base.Execute();
        }

        if (agent.enabled) {
            targetIsClose = Vector3.Distance(target.position, mOwner.position) <= sight;

            // if target is already far. or to close to start attack. chase target.
            if (!targetIsClose || CheckObject() || safeFollowTime > 0f) {
                Follow();

				// safeFollowTime gives a grace period of about one second: once chasing starts it
				// is set to 1 and counted down, and the chase continues even if the target becomes
				// close and clear. When it drops to 0 or below, the close-and-clear branch can run
				// again.
				if (safeFollowTime <= 0f) {
					safeFollowTime = 1f;
				} else {
					safeFollowTime -= Time.deltaTime;
				}
            }
            else {
                // Velocity is zeroed as well as isStopped being set, so the agent halts at once
                // instead of coasting.
                agent.velocity = Vector3.zero;
                mOwner.PlayAnimation(mOwner.ANIMATION_IDLE_01, false, QueueMode.PlayNow);
                mOwner.LookAt((target.position - mOwner.position).normalized, mOwner.rotateSpeed);

                agent.isStopped = true;
            }
        }
        return base.Execute();
    }

	void Follow()
	{
        mOwner.PlayAnimation(mOwner.ANIMATION_RUN, false, QueueMode.PlayNow);

        if ( agent.enabled && agent.isOnNavMesh)
        {   

            agent.speed = mOwner.moveSpeed;
            agent.angularSpeed = mOwner.moveSpeed;
            agent.acceleration = mOwner.moveSpeed;
            agent.SetDestination(target.position);
            agent.isStopped = false;
        }
    }

    bool CheckObject() {
		// find objects
        Vector3 direction = target.position - mOwner.position;

		// The box uses sightExtents as its half-size, faces the owner's rotation and sweeps half
		// the sight distance toward the target.
		var objects = Physics.BoxCastAll(mOwner.position, sightExtents, direction, mOwner.cachedTransform.rotation, sight * 0.5f);
		Array.Sort<RaycastHit>(objects, new TransformComparer(mOwner.position));

		// Returns true, so the chase continues, at the nearest VoxelMesh that bullets cannot pass;
		// returns false at the nearest player. Hits that are neither are skipped.
		foreach (var o in objects) {
			VoxelMesh m = o.transform.GetComponent<VoxelMesh>();
			if (null != m && !m.canBullet)
				return true;

            BaseUnit other = o.transform.GetComponent<BaseUnit>();
            if (other == null)
                continue;

            if (other.isPlayer)
                return false;
		}

		return false;
	}

    public override void Exit() {

        if (agent.enabled && agent.isOnNavMesh) {
            agent.velocity = Vector3.zero;
            agent.isStopped = true;
        }
    }
}
