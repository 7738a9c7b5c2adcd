/*
 * Current state that plays idle and shows a spinning stun icon until STUN expires, then returns to
 * the previous state. Exit destroys the icon.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class State_Stun : TFSM<State_Stun> {
    GameObject goEffect;
    Transform mTrans;

    Quaternion rotate = Quaternion.identity;

    public override void Enter() {
        goEffect = GameObject.Instantiate<GameObject>(MonoBehaviourSingleton<InGameObjectManager>.instance.iconStun);
        mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;
        mOwner.PlayAnimation(mOwner.ANIMATION_IDLE_01, false, QueueMode.PlayNow);
    }

    public override bool Execute() {
        if ( mTrans) {
            mTrans.rotation = rotate;
            mTrans.Rotate(Vector3.up, Time.deltaTime * 180f);
            rotate = mTrans.rotation;
        }

        // OnStun sets this as the current state rather than a global one, so the state leaves
        // through OnReturnState instead of RemoveGlobalState.
        if (!mOwner.fsm.isStun) {
            mOwner.OnReturnState();
        }

        return base.Execute();
    }

    public override void Exit() {
        if (goEffect)
            GameObject.DestroyImmediate(goEffect);
    }
}
