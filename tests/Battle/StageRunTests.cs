// A stage from its Data_Stage_Info row, its waves, kills, drops and the saved result.
using System.Linq;
using UnityEngine;
using Xunit;

public class StageRunTests : BattleGameTest
{
	[Fact]
	public void StageFromItsRowCountsTimeKillsScoreAndCoinThenSavesTheClear()
	{
		StartBattle(1004);
		Data_Stage_InfoRow row = TableManager._DATA_STAGE_INFO.GetRow(1004);
		Assert.Same(row, BattleManager.stageInfoRow);
		Assert.Equal(eGAME_STATE.PALYING, BattleManager.gameState);
		Assert.Equal("1", BattleManager.player.dataRow.m_UniqueIndex);

		float start = BattleManager.elapsedTime;
		Run(12f);
		Assert.InRange(BattleManager.elapsedTime - start, 11.9f, 12.1f);
		Assert.Equal(row.m_LimitTime1 - BattleManager.elapsedTime, BattleManager.remainTime, 2);
		// Wave 1 is two steps (groups 4 and 5) on time triggers; wave 2 waits for an empty field.
		Assert.Equal(1, BattleManager.wave);
		Assert.Equal(2, BattleManager.maxWave);
		Assert.NotEmpty(UnitMonster.mMonsterList);

		// Killing all, wave 2 comes and goes too.
		long score = KillAll();
		Assert.Equal(score, BattleManager.point);
		Assert.True(BattleManager.gainCoin > 0, "dropped coin is picked up");
		Assert.Equal(BattleManager.gainCoin, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(2, BattleManager.wave);
		Assert.Equal(eGAME_STATE.CLEAR, BattleManager.gameState);
		Assert.True(IsActive<PopupResult>());
		Assert.Equal(eSTAGE_STATE.CLEAR, GameManager.STAGE.GetStageState(1004));
		Assert.Equal(3, GameManager.STAGE.GetStageScore(1004));
		// Clear exp and all the wave exp (160 + 50) pass account level 1 (200).
		Assert.Equal(2, GameManager.ACCOUNT.accountLevel);
		Assert.Equal(row.m_ClearExp + row.m_WaveExp - 200, GameManager.ACCOUNT.accountExp);
		Assert.Equal(BattleManager.characterExp, GameManager.CHARACTER.GetCharacterExp("1"));
		Assert.Equal(BattleManager.characterLevel, GameManager.CHARACTER.GetCharacterLevel("1"));
		Assert.Empty(Errors);
	}
}
