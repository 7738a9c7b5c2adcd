// The boss wave, angry mode when the time runs out, and the rain's lightning.
using System.Linq;
using UnityEngine;
using Xunit;

public class WaveHazardTests : BattleGameTest
{
	/// <summary>Runs the battle with the hero kept alive, so only time and the stage act.</summary>
	static void Survive(float seconds, System.Action frame = null)
	{
		for (float t = 0f; t < seconds; t += 0.1f)
		{
			BattleManager.player.hp = BattleManager.player.maxHP;
			Run(0.1f);
			frame?.Invoke();
		}
	}

	static BaseUnit Boss { get { return UnitMonster.mMonsterList.FirstOrDefault(m => m.unitType == eUNIT_TYPE.BOSS_1 && m.isAlive); } }

	[Fact]
	public void TheBossStageEndsWhenTheBossAndItsEscortFall()
	{
		// 1005: waves 1-2 of monsters, then the dragon (row end trigger BOSS) with group 1 every 15 s while it lives.
		StartBattle(1005);
		for (int round = 0; round < 10 && Boss == null; ++round)
		{
			Kill(UnitMonster.mMonsterList.Where(m => m.isAlive).ToArray());
			Run(2f);
		}
		BaseUnit boss = Boss;
		Assert.IsType<BossDragon>(boss);
		Assert.Equal(3, BattleManager.wave);
		Assert.Equal("boss_dragon", BattleManager.waveAlertIcon);
		Assert.Single(UnitMonster.mMonsterList, m => m.isAlive);

		Survive(16f);
		int escort = UnitMonster.mMonsterList.Count(m => m.isAlive && m != boss);
		Assert.True(escort > 0, "the loop row brings monsters while the boss lives");

		Kill(boss);
		Assert.Equal(eGAME_STATE.PALYING, BattleManager.gameState);
		KillAll();
		Assert.Equal(eGAME_STATE.CLEAR, BattleManager.gameState);
		Assert.True(IsActive<PopupResult>());
		Assert.Equal(eSTAGE_STATE.CLEAR, GameManager.STAGE.GetStageState(1005));
		Assert.Empty(Errors);
	}

	[Fact]
	public void RainStunsTheHeroAndTimeOutSendsTheRestAngry()
	{
		// 1005 is a rain stage; wave 1 stays alive, so waves 2 and 3 wait for an empty field until the time runs out.
		StartBattle(1005);
		GameWeather weather = Find<GameWeather>();
		Assert.True(weather.goRain.activeSelf);
		Assert.False(weather.goNight.activeSelf);

		int stuns = 0;
		bool stunned = false;
		Survive(BattleManager.stageInfoRow.m_LimitTime1 - BattleManager.elapsedTime - 1f, () =>
		{
			if (BattleManager.player.fsm.isStun && !stunned)
				++stuns;
			stunned = BattleManager.player.fsm.isStun;
		});
		Assert.True(stuns > 0, "lightning stunned the hero");
		Assert.False(BattleManager.isAngryMode);
		Assert.Equal(1, BattleManager.wave);
		Assert.DoesNotContain(UnitMonster.mMonsterList, m => ((UnitMonster)m).isAngry);

		Survive(5f);
		Assert.True(BattleManager.isAngryMode);
		Assert.Equal(0f, BattleManager.remainTime);
		Assert.Equal(3, BattleManager.wave);
		UnitMonster[] angry = UnitMonster.mMonsterList.Cast<UnitMonster>().Where(m => m.isAngry).ToArray();
		Assert.Contains(angry, m => m is BossDragon && m.GetLevel(eLEVEL_TYPE.ATTACK) == 8);
		Assert.Contains(angry, m => m.GetLevel(eLEVEL_TYPE.ATTACK) == 9);
		Assert.Empty(Errors);
	}
}
