/*
 * Global state that shows a frost icon and tints the owner blue while either slow condition is
 * active. It removes itself once both have expired, and Exit destroys the icon and removes the
 * same tint.
 */
using UnityEngine;

public class State_Slow : TFSM<State_Slow> {
    GameObject goEffect;
	static Color color = new Color(0f, 0.4f, 1f);

    public override void Enter() {
        goEffect = GameObject.Instantiate<GameObject>(MonoBehaviourSingleton<InGameObjectManager>.instance.iconFrost);
        goEffect.transform.parent = mOwner.GetTransformByName("ui_point");
        goEffect.transform.localPosition = Vector3.zero;
		mOwner.AddSubColor (color);
    }

    public override bool Execute() {
        if(!mOwner.fsm.isSlow)
            mOwner.fsm.RemoveGlobalState(this);

        return base.Execute();
    }

    public override void Exit() {
        if(goEffect)
            GameObject.DestroyImmediate(goEffect);
		mOwner.RemoveSubColor (color);
    }
}
