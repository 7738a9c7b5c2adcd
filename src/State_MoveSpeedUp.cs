/*
 * Global state that keeps a spinning speed-up icon on the owner's ui_point while MOVE_SPD_UP_50
 * lasts. It removes itself when the condition ends, and Exit destroys the icon.
 */
using UnityEngine;

public class State_MoveSpeedUp : TFSM<State_MoveSpeedUp> {
    GameObject goEffect;
    Transform mTrans;

    Quaternion rotate = Quaternion.identity;

    public override void Enter() {
        goEffect = GameObject.Instantiate<GameObject>(MonoBehaviourSingleton<InGameObjectManager>.instance.iconMoveSpeedUp);
        mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;
    }

    public override bool Execute() {
        if(!mOwner.fsm.HaveCondition(eCONDITION.MOVE_SPD_UP_50))
            mOwner.fsm.RemoveGlobalState(this);
        // Restoring the saved world rotation before each turn keeps the spin independent of the
        // owner's own turning; the icon turns 180 degrees per second about its up axis.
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
