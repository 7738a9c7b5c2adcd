/*
 * A monster that fires bulletCount bullets in a fan, angle degrees apart, each carrying a share of
 * the attack damage.
 */
using UnityEngine;

public class UnitInchanter : UnitMonster
{
	[Range(1, 10)]
	public int bulletCount = 1;
	public float angle = 20;

    #region Property
    public override int AttackDamage
	{
		get
		{
			float baseDamage = base.AttackDamage;
			// Rounded up, so 10 damage over 3 bullets gives 4 each.
			return Mathf.CeilToInt(baseDamage / bulletCount);
		}
	}
	#endregion Property

	#region Event
	public override void OnAnimationAttack()
	{
		int count = bulletCount;
		int half = count / 2;

		for (int i = 0; i < count; i++)
		{
			var b = bulletNormal.Get();			
			var param = GetBulletParam();

			if (count % 2 == 1)
			{
				param.direction = Quaternion.AngleAxis((half - i) * angle, Vector3.up) * forward;
			}
			else
			{
				// Even counts are offset by half a step. For example, 4 bullets at 20 degrees go
				// to 30, 10, -10 and -30.
				param.direction = Quaternion.AngleAxis((half - i) * angle - angle * 0.5f, Vector3.up) * forward;
			}
			param.startpos = pointToShot;
			b.Shot(param);
		}
		GameManager.PlayFX(dataRow.m_AtkSound);
	}
	#endregion Event
}
