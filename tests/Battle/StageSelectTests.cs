// Picking and starting a stage with energy, and its rules: a locked stage, energy short of the cost.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StageSelectTests : GameTest
{
	void OpenStageList()
	{
		Garrison(true);
		Click("btnBattle");
		Assert.True(PopupManager.IsActive<PopupStageSelect1>());
	}

	static UIStageButton StageButton(int stage)
	{
		return Object.FindObjectsOfType<UIStageButton>().First(b => b.mDataRow != null && b.mDataRow.m_UniqueIndex == stage);
	}

	[Fact]
	public void StartingAStageSpendsItsEnergyAndLoadsTheBattle()
	{
		OpenStageList();
		Click(StageButton(1001));
		Assert.True(PopupManager.IsActive<PopupStageSelect2>());
		Click(PopupManager.GetInstance<PopupStageSelect2>().btnStart, 1f);

		Assert.Equal(GameManager.SCENE_BATTLE, SceneManager.GetActiveScene().name);
		Assert.Equal(1001, BattleManager.SELECT_STAGE);
		Assert.Equal(8 - TableManager._DATA_STAGE_INFO.GetRow(1001).m_Energy, GameManager.GetEnergy());
		Assert.Equal(1001, BattleManager.stageInfoRow.m_UniqueIndex);
	}

	[Fact]
	public void AStageIsLockedUntilItsUnlockStageIsClearedAndEnergyShortOpensTheCharge()
	{
		OpenStageList();
		// 1002 unlocks with 1001: a tap on it opens nothing.
		Assert.Equal(1001, StageButton(1002).mDataRow.m_Unlock);
		Click(StageButton(1002));
		Assert.False(PopupManager.IsActive<PopupStageSelect2>());

		// Back in the garrison after clearing 1001 (the list is built once a visit).
		GameManager.STAGE.SetStageState(1001, eSTAGE_STATE.CLEAR);
		OpenStageList();
		Click(StageButton(1002));
		Assert.True(PopupManager.IsActive<PopupStageSelect2>());

		// With no energy left the start button offers the charge and spends nothing.
		GameManager.UseEnergy(GameManager.GetEnergy());
		Click(PopupManager.GetInstance<PopupStageSelect2>().btnStart, 1f);
		Assert.True(PopupManager.IsActive<PopupADEnergyCharge>());
		Assert.Equal(GameManager.SCENE_GARRISON, SceneManager.GetActiveScene().name);
		Assert.Equal(0, GameManager.GetEnergy());
	}

	[Fact]
	public void HolyWarStartsARandomHolyWarStageForItsEnergy()
	{
		OpenStageList();
		Click(PopupManager.GetInstance<PopupStageSelect1>().btnHolyWar);
		Assert.True(PopupManager.IsActive<PopupStageSelect>());
		PopupStageSelect holyWar = PopupManager.GetInstance<PopupStageSelect>();
		Click(holyWar.btnHolyWar);
		Click(holyWar.btnHolyWarStart, 5f);

		Assert.Equal(GameManager.SCENE_BATTLE, SceneManager.GetActiveScene().name);
		Assert.Equal(eGAME_MODE.HOLYWAR, BattleManager.gameMode);
		Assert.Equal(8 - BattleManager.stageInfoRow.m_Energy, GameManager.GetEnergy());
		// After the first-battle tutorial, holy war always offers the buffs before the fight.
		Assert.True(PopupManager.IsActive<PopupTutorialBattle>());
		Click("btnContinue");
		Assert.True(PopupManager.IsActive<PopupReadyForBattle>());
	}
}
