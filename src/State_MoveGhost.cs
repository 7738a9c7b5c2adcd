/*
 * Moves the owner straight at the target by shifting its transform directly, without the
 * NavMeshAgent. Each frame it also turns the owner toward the target and starts an attack on
 * collision.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.Purchasing;

public class State_MoveGhost : TFSM<State_MoveGhost> {
    Transform target;
    NavMeshAgent agent { get { return mOwner.agent; } }

    public override void Enter() {
        target = GetData<Transform >();
        mOwner.PlayAnimation(mOwner.ANIMATION_RUN, false , QueueMode.PlayNow);
    }

    public override bool Execute() {
        Vector3 dir = (target.position - mOwner.position).normalized;
        // The owner moves only while it is at least sight away, at moveSpeed units per second, so
        // it halts at the edge of its sight range.
        if (Vector3.Distance(target.position, mOwner.position) >= ((UnitMonster)mOwner).sight)
            mOwner.cachedTransform.position += dir * Time.deltaTime * mOwner.moveSpeed;
        mOwner.LookAt(dir, 360f);
        if (mOwner.isCollision)
            mOwner.OnAttackStart();

        return base.Execute();
    }

    public override void Exit() {
    }
}
