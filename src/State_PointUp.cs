/*
 * Global state that keeps a spinning point-up icon on the owner's ui_point while POINT_UP lasts.
 * It removes itself when the condition ends, and Exit destroys the icon.
 */
using UnityEngine;

public class State_PointUp : TFSM<State_PointUp> {
    GameObject goEffect;
    Transform mTrans;

    Quaternion rotate = Quaternion.identity;

    public override void Enter() {
        goEffect = GameObject.Instantiate<GameObject>(MonoBehaviourSingleton<InGameObjectManager>.instance.iconPointUp);
        mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;
    }

    public override bool Execute() {
        if (!mOwner.fsm.HaveCondition(eCONDITION.POINT_UP))
            mOwner.fsm.RemoveGlobalState(this);
        // Reapplying the saved world rotation keeps the spin independent of the owner's turning;
        // the icon turns 180 degrees per second.
        if (mTrans) {
            mTrans.rotation = rotate;
            mTrans.Rotate(Vector3.up, Time.deltaTime * 180f);
            rotate = mTrans.rotation;
        } return base.Execute();
    }

    public override void Exit() {
        if(goEffect)
            GameObject.DestroyImmediate(goEffect);
    }
}
