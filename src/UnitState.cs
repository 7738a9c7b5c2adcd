/*
 * State machine on a BaseUnit that tracks timed conditions as countdowns in arrays indexed by
 * eCONDITION. Each On* method records a duration and adds the matching global state if it is
 * absent; stun and knockback switch the current state instead. Those states poll HaveCondition or
 * the is* properties and leave when a countdown reaches zero. Update runs the base machine first,
 * then decrements every active countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.Purchasing;

public class UnitState : StateMachine {

    #region Base properties

    protected BaseUnit mBase;
    public const int CONDITION_MAX = 12;
    /// <summary>
    /// Looks up BaseUnit on first use and caches it; Unity's bool check looks it up again if the
    /// cached component was destroyed.
    /// </summary>
    public BaseUnit unitBase { 
        get {
            if(!mBase)
                mBase = GetComponent<BaseUnit>();
            return mBase;
        } 
    }

    float deltaTime;
    /// <summary>
    /// Seconds remaining for each eCONDITION; every enum value used as an index must be below
    /// CONDITION_MAX, or the access throws.
    /// </summary>
    float[] mConditionElapsed = new float[CONDITION_MAX];
    /// <summary>
    /// Holds the duration last applied by SetCondition, which GetConditionMaxTime returns.
    /// </summary>
    float[] mConditionElapsedMax = new float[CONDITION_MAX];
    #endregion

    /// <summary>
    /// ClearItemBuff zeroes only these three conditions; states that poll them then remove
    /// themselves on their next Execute.
    /// </summary>
    eCONDITION[] itemBuff = new eCONDITION[] { eCONDITION.ATK_DMG_UP_50, eCONDITION.ATK_SPD_UP_50, eCONDITION.MOVE_SPD_UP_50};

    #region Properties

    // Condition
    public bool HaveCondition(eCONDITION condition) { return mConditionElapsed[(int)condition] > 0f; }
    public bool isSlow { get { return HaveCondition(eCONDITION.SLOW_50) || HaveCondition(eCONDITION.SLOW_80); } }
    public bool isStun { get { return HaveCondition(eCONDITION.STUN); } }
    public bool isBurn { get { return HaveCondition(eCONDITION.BURN); } }
    public bool isWeb { get { return HaveCondition(eCONDITION.WEB); } }
    public bool isKnockback { get { return _CurrentStateName == TFSM<State_Knockback>.Name; } }
    /// <summary>
    /// Returns 0 unless MARKER is active and the marker global state holds a Param; otherwise
    /// returns the stored stack count.
    /// </summary>
    public int  markerStack {
        get {
            if (!HaveCondition(eCONDITION.MARKER))
                return 0;

            IFSM state = GetGlobalState(TFSM<State_Marker>.Name);
            if (state == null)
                return 0;

            State_Marker.Param param = state.GetData<State_Marker.Param>();
            if (param == null)
                return 0;
            return param.stack;
        }
    }
    public int markerDamage {
        get {
            if (!HaveCondition(eCONDITION.MARKER))
                return 0;

            IFSM state = GetGlobalState(TFSM<State_Marker>.Name);
            if (state == null)
                return 0;

            State_Marker.Param param = state.GetData<State_Marker.Param>();
            if (param == null)
                return 0;
            return param.damage;
        }
    }
    #endregion

    protected override void Update() {
        base.Update();
        UpdateElapsedTime();
    }

    #region Condition Interaction
    public void UpdateElapsedTime() {
        deltaTime = Time.deltaTime;
        for (int i = 0; i < CONDITION_MAX; ++i) {
            // A countdown stops once it reaches zero or below and can end slightly negative, which
            // still reads as inactive. For example, 0.01 left with a 0.016 s frame becomes -0.006.
            if (mConditionElapsed[i] > 0f) {
                mConditionElapsed[i] -= deltaTime;
            }
        }
    }

    // 상태 변이를 유발하는 함수.
    public void SetCondition(eCONDITION c, float time) { mConditionElapsed[(int)c] = mConditionElapsedMax[(int)c] = Mathf.Max(mConditionElapsed[(int)c], time); }
    public float GetConditionTime(eCONDITION c) { return mConditionElapsed[(int)c]; }
    public float GetConditionMaxTime(eCONDITION c) { return mConditionElapsedMax [(int)c]; }
    /// <summary>
    /// Zeroes only the remaining time and leaves the max time alone; a state that polls the
    /// condition removes itself on its next Execute.
    /// </summary>
    public void RemoveCondition(eCONDITION c) { mConditionElapsed[(int)c] = 0f; }
    /// <summary>
    /// Both slow variants share one State_Slow, and each keeps its own countdown; the state stays
    /// until both have expired.
    /// </summary>
    public void OnSlow50(float time) {
        SetCondition(eCONDITION.SLOW_50, time);
        if (!HaveGlobalState(State_Slow.Name))
            AddGlobalState(TFSM<State_Slow>.GetObject(), null);
    }
    public void OnSlow80(float time) {
        SetCondition(eCONDITION.SLOW_80, time);
        if (!HaveGlobalState(State_Slow.Name))
            AddGlobalState(TFSM<State_Slow>.GetObject(), null);
    }
    /// <summary>
    /// The percent becomes a fraction for the state's data. If a burn state is already active, a
    /// new percent is ignored and only the time can grow.
    /// </summary>
    public void OnBurn(float time, float percent) {
        SetCondition(eCONDITION.BURN, time);
        if (!HaveGlobalState(State_Burn.Name))
            AddGlobalState(TFSM<State_Burn>.GetObject(), percent * 0.01f);
    }
    public void OnWeb(float time, float percent) {
        SetCondition(eCONDITION.WEB, time);
        if (!HaveGlobalState(State_Web.Name))
            AddGlobalState(TFSM<State_Web>.GetObject(), percent * 0.01f);
    }
    /// <summary>
    /// Unlike burn and web, a repeated marker replaces the existing state's Param with the new
    /// stack and damage.
    /// </summary>
    public void OnMarker(float time, int stack, int damage) {
        SetCondition(eCONDITION.MARKER, time);
        if (!HaveGlobalState(State_Marker.Name))
            AddGlobalState(TFSM<State_Marker>.GetObject(), new State_Marker.Param(stack, damage));
        else {
            IFSM state = GetGlobalState(TFSM<State_Marker>.Name);
            state.SetData<State_Marker.Param>(new State_Marker.Param(stack, damage));
        }
    }
    public void OnAngelWing(float time) {
        SetCondition(eCONDITION.ANGEL_WING, time);
        if (!HaveGlobalState(State_Angel.Name))
            AddGlobalState(TFSM<State_Angel>.GetObject(), null);
    }

    public void OnAttackSpeed50(float time) {
        SetCondition(eCONDITION.ATK_SPD_UP_50, time);
        if (!HaveGlobalState(State_AttackSpeedUp.Name))
            AddGlobalState(TFSM<State_AttackSpeedUp>.GetObject(), null);
    }	

    public void OnMoveSpeed50(float time) {
        SetCondition(eCONDITION.MOVE_SPD_UP_50, time);
        if (!HaveGlobalState(State_MoveSpeedUp.Name))
            AddGlobalState(TFSM<State_MoveSpeedUp>.GetObject(), null);
    }

    public void OnAttackDamageUp50(float time) {
        SetCondition(eCONDITION.ATK_DMG_UP_50, time);
        if (!HaveGlobalState(State_AttackDamageUp.Name))
            AddGlobalState(TFSM<State_AttackDamageUp>.GetObject(), null);
    }

    public void OnPointUp(float time) {
        SetCondition(eCONDITION.POINT_UP, time);
        if (!HaveGlobalState(State_PointUp.Name))
            AddGlobalState(TFSM<State_PointUp>.GetObject(), null);
    }

    /// <summary>
    /// A stun-immune unit gets no condition at all. A repeated stun only extends the countdown,
    /// because the state is set only when it is not already current.
    /// </summary>
    public void OnStun(float time) {
        if (unitBase.immuneStun)
            return;
        SetCondition(eCONDITION.STUN, time);
        if (_CurrentStateName != TFSM<State_Stun>.Name)
            SetCurrentState(TFSM<State_Stun>.GetObject(), null);
    }
    /// <summary>
    /// Knockback has no timed condition, and every call restarts State_Knockback with new
    /// parameters, even during a knockback.
    /// </summary>
    public void OnKnockback(Vector3 dir, float dis, float power = 200f) {
        if (!unitBase.isAlive)
            return;
        if (unitBase.immuneKnockback)
            return;
        SetCurrentState(TFSM<State_Knockback>.GetObject(), new State_Knockback.Params(dir, dis, power));
    }
    #endregion

    public void ClearItemBuff() {
        foreach (var c in itemBuff) {
            mConditionElapsed[(int)c] = 0f;
        }
    }
}
