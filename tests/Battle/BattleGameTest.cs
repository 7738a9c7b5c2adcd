// Shared steps of the battle tests: a battle loaded as the stage start leaves it, hits as bullets land, and kills.
using System.Linq;
using UnityEngine;
using Xunit;

public abstract class BattleGameTest : GameTest
{
	/// <summary>The battle scene for the chosen stage and hero (the battle tutorial already seen), run until play starts.</summary>
	protected void StartBattle(int stage, string hero = "1")
	{
		PlayerPrefs.SetInt("BATTLE_TUTORIAL", 1);
		BattleManager.SELECT_CHARACTER = hero;
		BattleManager.SELECT_STAGE = stage;
		Load(GameManager.SCENE_BATTLE, 5f);
	}

	/// <summary>Hits as a landed bullet does (BaseBullet.CheckTarget → TakeDamage), so the test decides who is hit and when.</summary>
	protected static void Hit(BaseUnit from, BaseUnit target, int times = 1)
	{
		for (int i = 0; i < times && target.isAlive; ++i)
			target.TakeDamage(from.GetDamageParam(target, false));
	}

	/// <summary>Kills the monsters by hits; their death clip then ends them (drops, score, exp).</summary>
	protected static void Kill(params BaseUnit[] monsters)
	{
		foreach (BaseUnit m in monsters)
			Hit(BattleManager.player, m, 1000);
		Run(1f);
	}

	/// <summary>Kills the monsters as they come until the stage is over (split ones and bosses too); answers their score.</summary>
	protected static long KillAll()
	{
		long score = 0;
		for (int round = 0; round < 30 && BattleManager.gameState == eGAME_STATE.PALYING; ++round)
		{
			BaseUnit[] alive = UnitMonster.mMonsterList.Where(m => m.isAlive).ToArray();
			score += alive.Sum(m => (long)m.score);
			Kill(alive);
		}
		// The result waits until the drops are picked up.
		for (int i = 0; i < 20 && !PopupManager.IsActive<PopupResult>(); ++i)
			Run(1f);
		return score;
	}
}
