/*
 * Pushes the owner back along the opposite of a given direction, then calls OnReturnState when the
 * push is done. The duration is distance divided by power. Each frame moves the transform only by
 * the change in the curve-driven position, so other movement is kept.
 */
using UnityEngine;

public class State_Knockback : TFSM<State_Knockback>
{
    Vector3 startPoint = Vector3.zero;
    Vector3 targetPoint = Vector3.zero;
    Vector3 prevPoint = Vector3.zero;
    float elapsed = 0.0f;
    AnimationCurve curve = new AnimationCurve(
        new Keyframe(0.0f, 1.0f),
        new Keyframe(0.2f, 0.95f, -1.2f, -1.3f),
        new Keyframe(0.55f, 0.1f, -1.5f, -1.0f),
        new Keyframe(1.0f, 0.0f));

    float totalElapsed = 1.0f;

    public class Params
    {
        public Vector3 direction = Vector3.zero;
        public float distance = 1.0f;
        public float power = 1.0f;
        public Params(Vector3 dir, float dis, float p)
        {
            direction = dir;
            distance = dis;
            power = p;
        }
    }

    public override void Enter()
	{
        // With null data the target stays at the start, so nothing moves, and totalElapsed keeps
        // the value from the previous entry.
        targetPoint = startPoint = mOwner.position;
        Params p = (Params)data;
        if (null != p)
        {
            // For example, distance 3 and power 6 make the knockback last 0.5 seconds.
            totalElapsed = p.distance / p.power;
            targetPoint -= p.direction * p.distance;
        }
        prevPoint = startPoint;
        elapsed = 0.0f;
    }
	
	public override bool Execute()
	{
        elapsed += Time.deltaTime;
        if (totalElapsed > 0.0f)
        {
            float v = Mathf.Min(1.0f, curve.Evaluate(elapsed / totalElapsed));
            // The curve falls from 1 to 0, and lerping from target to start means v = 1 is the
            // start and v = 0 the target. The owner covers little ground in the first fifth of the
            // time and most of it between 0.2 and 0.55.
            Vector3 result = Vector3.Lerp(targetPoint, startPoint, v);
            mOwner.cachedTransform.position += (result - prevPoint);
            prevPoint = result;
        }
        
        if(elapsed >= totalElapsed)
        {
            mOwner.OnReturnState();
        }

        return base.Execute();
	}
	
	public override void Exit()
	{
	}
}
