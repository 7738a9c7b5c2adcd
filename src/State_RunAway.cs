/*
 * Flees for three seconds along the direction from the target to the owner, taken once on Enter.
 * Afterwards it returns the owner to its previous state. The agent's speed and destination are
 * refreshed every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.Purchasing;

public class State_RunAway : TFSM<State_RunAway> {
    Transform target;
    NavMeshAgent agent { get { return mOwner.agent; } }

    float runningTime;
    Vector3 runDirection;

    public override void Enter() {
        target = GetData<Transform>();
        runDirection = (mOwner.position - target.position).normalized;
        runningTime = 0f;

        if (agent.enabled && agent.isOnNavMesh)
            agent.isStopped = false;
    }

    public override bool Execute() {
        mOwner.PlayAnimation(mOwner.ANIMATION_RUN, false, QueueMode.PlayNow);

        if (agent.enabled && agent.isOnNavMesh) {
            agent.speed = mOwner.moveSpeed;
            agent.angularSpeed = mOwner.moveSpeed * 2f;
            agent.acceleration = mOwner.moveSpeed;
            // The destination is recomputed 10 units ahead of the current position, so the agent
            // keeps running rather than arriving.
            agent.SetDestination(agent.transform.position + runDirection * 10f);
            agent.isStopped = false;
        }

        runningTime += Time.deltaTime;

        // Returning false after OnReturnState skips base.Execute on the frame the flight ends.
        if (runningTime >= 3f) {
            mOwner.OnReturnState();
            return false;
        }			

        return base.Execute();
    }

    public override void Exit() {

        if (agent.enabled && agent.isOnNavMesh) {
            agent.velocity = Vector3.zero;
            agent.isStopped = true;
        }
    }
}
