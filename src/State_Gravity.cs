/*
 * Pulls the owner, while playing the run animation, from where it stood on entry toward the
 * Vector3 passed as data over one second. Each frame it evaluates the curve, lerps between start
 * and target, and moves the transform only by the change since the last frame, so other movement
 * applied meanwhile is kept.
 */
using UnityEngine;

public class State_Gravity : TFSM<State_Gravity>
{
    Vector3 startPoint = Vector3.zero;
    Vector3 targetPoint = Vector3.zero;
    Vector3 prevPoint = Vector3.zero;
    float elapsed = 0.0f;
    public AnimationCurve curve = new AnimationCurve(
        new Keyframe(0.0f, 0.0f, 1.0f, 0.0f),
        new Keyframe(1.0f, 1.0f, 3.0f, 1.0f));

    float totalElapsed = 1.0f;

    public override void Enter()
	{
        startPoint = mOwner.position;
        targetPoint = (Vector3)data;
        prevPoint = startPoint;
        elapsed = 0.0f;
        mOwner.PlayAnimation(mOwner.ANIMATION_RUN, false, QueueMode.PlayNow);
    }

	public override bool Execute()
	{
        elapsed += Time.deltaTime;
        if(totalElapsed > 0.0f)
        {
            // Min caps the factor at 1 so the owner is never carried past the target. The state
            // never leaves on its own; after one second the factor stays at 1 and the pull stops.
            float v = Mathf.Min(1.0f, curve.Evaluate(elapsed / totalElapsed));
            Vector3 result = Vector3.Lerp(startPoint, targetPoint, v);
            mOwner.cachedTransform.position += (result - prevPoint);
            prevPoint = result;
        }
        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
