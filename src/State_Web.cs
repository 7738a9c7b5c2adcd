/*
 * Global state that roots the owner, tints it gray and deals true damage each second while WEB
 * lasts. Exit undoes the tint and the agent stop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.Purchasing;

public class State_Web : TFSM<State_Web> {
    GameObject goEffect;
	Transform mTrans;

    float elapsed;

    Quaternion rotate = Quaternion.identity;

    float tic = 1f;
    BaseUnit.DamageParam dmg = new BaseUnit.DamageParam();

    Color bodyColor = Color.gray;

    public override void Enter() {
        goEffect = GameObject.Instantiate<GameObject>(MonoBehaviourSingleton<InGameObjectManager>.instance.iconWeb);
		mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;

        // Data is the fraction that OnWeb passes as percent*0.01; for example, 5 percent of 1000
        // maxHP gives 50 damage per tick, rounded up.
        dmg.damage = Mathf.CeilToInt(mOwner.maxHP * (float)data);
        dmg.isTrueDamage = true;

        elapsed = 0f;

        mOwner.AddSubColor(bodyColor);

        if (mOwner.agent && !mOwner.immuneStun) {
            mOwner.agent.velocity = Vector3.zero;
            mOwner.agent.isStopped = true;
        }
    }

	public override bool Execute() {
		elapsed += Time.deltaTime;

		if(elapsed >= tic && dmg.damage > 0) {
			// Subtracting tic rather than resetting to zero keeps the leftover time, so ticks stay
			// one second apart across uneven frames.
			elapsed-=tic;
			mOwner.TakeDamage(dmg);
		}

		if (mTrans) {
			mTrans.rotation = rotate;
			mTrans.Rotate(Vector3.up, Time.deltaTime * 180f);
			rotate = mTrans.rotation;
		}

		if(!mOwner.fsm.isWeb)
			mOwner.fsm.RemoveGlobalState(this);

		return base.Execute();
	}

	public override void Exit() {
		if(goEffect)
			GameObject.DestroyImmediate(goEffect);
		mOwner.RemoveSubColor(bodyColor);
		if (mOwner.agent && !mOwner.immuneStun)
			mOwner.agent.isStopped = false;
	}
}
