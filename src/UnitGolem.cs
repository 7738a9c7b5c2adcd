/*
 * A monster that, on its first death, replaces itself with splitCount smaller copies instead of
 * dying through the base path. Each copy has maxHP, score and exp divided by splitCount and gets a
 * share of the drops. The unsplit golem gives no score or exp, and split copies die normally.
 */
using UnityEngine;

public class UnitGolem : UnitMonster
{
	private bool isSplit = false;

	public int splitCount = 2;

	#region Property

	public override int maxHP
	{
		get
		{
			int hp = base.maxHP;
			if (isSplit && splitCount > 0)
			{
				hp /= splitCount;
			}
			return hp;
		}
	}

	public override int score
	{
		get
		{
			if (!isSplit)
			{
				return 0;
			}
			int score = base.score;
			if (isSplit && splitCount > 0)
			{
				score /= splitCount;
			}
			return score;
		}
	}

	public override int exp
	{
		get
		{
			if (!isSplit)
			{
				return 0;
			}
			int exp = base.exp;
			if (isSplit && splitCount > 0)
			{
				exp /= splitCount;
			}
			return exp;
		}
	}
	#endregion Property

	#region Event
	public override void OnAnimationDeath()
	{
		if (isSplit)
		{
			base.OnAnimationDeath();
		}
		else
		{
			// The unsplit golem drops no items itself; its drops go to the copies.
			StopAllCoroutines();
			for (int i = 0; i < splitCount; i++)
			{
				SplitMonster();
			}
			BattleManager.KillMonster(this);
			MonoBehaviourSingleton<EffectManager>.instance.PlayEffect(prefabDeathEffect, position);
			GameManager.PlayFX(dataRow.m_DeathSound);
			Destroy(cachedGameObject);
		}
	}
	#endregion Event

	private void SplitMonster()
	{
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(dataRow.m_Resource));
		UnitGolem monster = go.GetComponent<UnitGolem>();
		// Drops are divided with a floor of one. For example, 5 items over 2 copies gives 2 each.
		monster.SetDropInfo(dropItem, Mathf.Max( 1, dropCount / splitCount ) );

		monster.isSplit = true;
		Vector3 scale = go.transform.localScale;
		// Each copy shrinks by 10% per split, so splitCount 2 gives 0.8 of the original scale.
		go.transform.localScale = scale * (1f - splitCount * 0.1f );

		var param = new BaseUnitParam();
		param.level = chargeLevel;
		param.chaRow = dataRow;
		param.levelRow = TableManager._DATA_CHA_BASELEVEL.GetRow(dataRow.m_UniqueIndex);
		param.spawnPosition = position;

		monster.Create(param);
		monster.targetUnit = targetUnit;
		monster.cachedTransform.LookAt(targetUnit.position);
		monster.OnReturnState();
		UIRaderManager.Show(monster);
	}
}
