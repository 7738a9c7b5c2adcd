/*
 * Shows a CurseStack marker on the owner while the MARKER condition holds. Enter spawns it as a
 * child of the owner, scaled to twice the agent radius. Execute passes the fsm's markerStack count
 * to it each frame and removes this global state once the condition is gone. Exit destroys the
 * marker object.
 */
using UnityEngine;

public class State_Marker : TFSM<State_Marker>
{
    public class Param
    {
        public int stack = 1;
        public int damage = 10;
        public Param(int st, int dmg)
        {
            stack = st;
            damage = dmg;
        }
    }

    CurseStack goEffect = null;

    public override void Enter()
    {
        goEffect = Object.Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.iconMarker).GetComponent<CurseStack>();
        goEffect.transform.parent = mOwner.transform;
        goEffect.transform.localPosition = Vector3.zero;
        // The scale equals the agent's diameter; for example, radius 0.5 gives scale 1.
        goEffect.transform.localScale = Vector3.one * mOwner.agent.radius * 2.0f;
    }

    public override bool Execute()
    {
        if(null != goEffect)
            goEffect.SetStack(mOwner.fsm.markerStack);

        if (!mOwner.fsm.HaveCondition(eCONDITION.MARKER))
        {
            mOwner.fsm.RemoveGlobalState(this);
        }
        return base.Execute();
    }

    public override void Exit()
    {
        if (goEffect)
            Object.DestroyImmediate(goEffect.gameObject);
    }
}
