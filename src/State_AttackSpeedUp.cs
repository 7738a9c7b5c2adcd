/*
 * Shows a spinning speed-up icon on the owner while the ATK_SPD_UP_50 condition holds. Enter
 * spawns the icon under the owner's "ui_point" transform, Execute spins it at 180 degrees per
 * second and removes this global state once the condition is gone, and Exit destroys the icon.
 */
using UnityEngine;

public class State_AttackSpeedUp : TFSM<State_AttackSpeedUp>
{
    GameObject goEffect = null;
    Transform mTrans = null;
    Quaternion rotate = Quaternion.identity;

	public override void Enter()
	{
        goEffect = Object.Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.iconAttackSpeedUp);
        mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;
    }
	
	public override bool Execute()
	{
        if (!mOwner.fsm.HaveCondition(eCONDITION.ATK_SPD_UP_50))
        {
            mOwner.fsm.RemoveGlobalState(this);
        }

        if (mTrans)
        {
            // Restoring the stored world rotation before Rotate keeps the spin independent of the
            // parent's turning.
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
