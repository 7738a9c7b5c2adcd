/*
 * Fades the owner in from transparent to opaque over waiting_time seconds, then returns it to its
 * previous state. Exit forces full opacity and plays the spawn effect.
 */
using UnityEngine;

public class State_Spawn : TFSM<State_Spawn> {
    float elapsed;
    float waiting_time = 1f;

    public override void Enter() {
        elapsed = 0f;
        mOwner.SetAlpha(0f);
    }

    public override bool Execute() {
        elapsed += Time.deltaTime;
        mOwner.SetAlpha(elapsed / waiting_time);

        if (elapsed > waiting_time) {
            mOwner.SetAlpha(1f);
            mOwner.OnReturnState();
            return false;
        }
        return base.Execute();
    }

    public override void Exit() {
        mOwner.SetAlpha(1f);
        MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(mOwner.prefabSpawnEffect, mOwner.position);
    }
}
