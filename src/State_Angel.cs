/*
 * Shows a spinning angel-wing icon on the owner while the ANGEL_WING condition holds. Enter spawns
 * the icon under the owner's "ui_point" transform, Execute spins it at 180 degrees per second and
 * removes this global state once the condition is gone, and Exit destroys the icon.
 */
using UnityEngine;

public class State_Angel : TFSM<State_Angel>
{
    GameObject goEffect = null;
    Transform mTrans = null;
    Quaternion rotate = Quaternion.identity;
    
	public override void Enter()
	{
        goEffect = Object.Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.iconAngelWing);
        mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;
    }
	
	public override bool Execute()
	{
        if (!mOwner.fsm.HaveCondition(eCONDITION.ANGEL_WING))
        {
            mOwner.fsm.RemoveGlobalState(this);
        }

        if (mTrans)
        {
            // The world rotation is stored in a field and restored before each Rotate, so the spin
            // keeps its own angle however the parent turns.
            mTrans.rotation = rotate;
            mTrans.Rotate(Vector3.up, Time.deltaTime * 180.0f);
            rotate = mTrans.rotation;
        }

        return base.Execute();
	}
	
	public override void Exit()
	{
        if (goEffect)
            Object.DestroyImmediate(goEffect);
    }
}
