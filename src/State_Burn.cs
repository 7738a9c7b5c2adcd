/*
 * Deals damage over time while the owner's fsm reports burning. Enter sets a per-tick true-damage
 * value from the fraction in data, tints the owner red and spawns a burn icon. Execute applies
 * that damage once per second and spins the icon at 270 degrees per second. Exit removes the icon
 * and the red tint.
 */
using UnityEngine;

/// @brief  Burn
/// @details
/// 지속 데미지 발생
public class State_Burn : TFSM<State_Burn>
{
    BaseUnit.DamageParam dmg = new BaseUnit.DamageParam();
    float elapsed = 0.0f;
    float tic = 1.0f;
    GameObject goEffect = null;
    Transform mTrans = null;
    Quaternion rotate = Quaternion.identity;

    public override void Enter()
    {
        goEffect = Object.Instantiate(MonoBehaviourSingleton<InGameObjectManager>.instance.iconBurn);
        mTrans = goEffect.transform;
        mTrans.parent = mOwner.GetTransformByName("ui_point");
        mTrans.localPosition = Vector3.zero;

        // data must be a boxed float. For example, 0.05 with maxHP 1000 gives 50 damage per tick,
        // while 0.05 with maxHP 30 gives 1.5, rounded up to 2.
        dmg.damage = Mathf.CeilToInt(mOwner.maxHP * (float)data);
        dmg.isTrueDamage = true;
        elapsed = 0.0f;
        mOwner.AddSubColor(Color.red);
    }

    public override bool Execute()
    {
        elapsed += Time.deltaTime;
        if (elapsed >= tic)
        {
            // Subtracting tic instead of zeroing keeps the leftover time, so ticks stay one second
            // apart on average.
            elapsed -= tic;
            mOwner.TakeDamage(dmg);
        }

        if (mTrans)
        {
            mTrans.rotation = rotate;
            mTrans.Rotate(Vector3.up, Time.deltaTime * 270.0f);
            rotate = mTrans.rotation;
        }

        if (!mOwner.fsm.isBurn)
        {
            mOwner.fsm.RemoveGlobalState(this);
        }

        return base.Execute();
    }

    public override void Exit()
    {
        if (goEffect)
			Object.DestroyImmediate(goEffect);
        mOwner.RemoveSubColor(Color.red);
    }
}
