// The result's buttons (Retry, Next, double reward), Retry's energy cost, and the code's own path for a missing table row.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ResultTests : BattleGameTest
{
	void LeaveBattle()
	{
		Click(Object.FindObjectOfType<PanelBattle>().btnPause);
		Click(Popup<PopupPause>().btnExit, 1f);
		Assert.True(IsActive<PopupResult>());
	}

	[Fact]
	public void RetryShortOfTheStageEnergyOffersTheChargeAndSpendsNothing()
	{
		// The colosseum costs 2 energy; 1 is left.
		StartBattle(10003);
		Click(Popup<PopupReadyForBattle>().btnClose, 1f);
		LeaveBattle();
		PopupResult result = Popup<PopupResult>();
		Assert.True(result.goTopRetry.activeSelf);
		GameManager.UseEnergy(GameManager.GetEnergy() - 1);

		Click(result.btnRetry[0], 1f);
		Assert.True(IsActive<PopupADEnergyCharge>());
		Assert.True(IsActive<PopupResult>());
		Assert.Equal(1, GameManager.GetEnergy());

		// With the cost at hand the battle starts again and spends it.
		GameManager.AddEnergy(1);
		Click(result.btnRetry[0], 1f);
		Assert.Equal(0, GameManager.GetEnergy());
		Assert.False(IsActive<PopupResult>());
		Assert.Equal(10003, BattleManager.stageInfoRow.m_UniqueIndex);
		Assert.Equal(GameManager.SCENE_BATTLE, SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void MissingRowsEndTheLevelsAndTheStages()
	{
		// No Data_Level row above level 30: the hero shows "level max", cannot level up, and kills add no level.
		GameManager.CHARACTER.SetCharacterLevel("1", 30);
		Assert.Null(TableManager._DATA_LEVEL.GetRow(31));
		StartBattle(1010);
		Assert.Equal(int.MaxValue, BattleManager.characterNextExp);

		// No Data_Stage_Info row after the last stage: Next on its result opens nothing.
		Assert.Null(TableManager._DATA_STAGE_INFO.GetRow(1011));
		KillAll();
		Assert.True(IsActive<PopupResult>());
		Assert.Equal(eSTAGE_STATE.CLEAR, GameManager.STAGE.GetStageState(1010));
		Assert.Equal(30, GameManager.CHARACTER.GetCharacterLevel("1"));
		Assert.Contains("level max", Popup<PopupResult>().txtCharacterExp.text);
		Click(Popup<PopupResult>().btnNext);
		Assert.False(IsActive<PopupStageSelect2>());
	}

	[Fact]
	public void TheDoubleRewardPaysAgainOnlyAfterALoadedAd()
	{
		StartBattle(1004);
		KillAll();
		PopupResult result = Popup<PopupResult>();
		int coin = GameManager.ACCOUNT.totalCoin;
		int material = GameManager.GetMaterial(BattleManager.stageDropMaterial);
		Assert.True(coin > 0 && material > 0, "coin and material were picked up");

		// No ad loaded: the ad fails and nothing is paid twice.
		Click(result.btnBonus2X);
		PopupADView view = Popup<PopupADView>();
		Assert.True(IsActive<PopupADView>());
		Click(view.btnDoubleShow);
		Assert.Equal(STR.POPUP_AD_FAIL, Message);
		OK();
		Assert.Equal(coin, GameManager.ACCOUNT.totalCoin);

		GoogleMobileAds.Api.RewardBasedVideoAd.Instance.TestLoad();
		Click(result.btnBonus2X);
		Click(view.btnDoubleShow);
		Assert.Equal(2 * coin, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(2 * material, GameManager.GetMaterial(BattleManager.stageDropMaterial));
		Assert.False(result.btnBonus2X.gameObject.activeSelf);
		Assert.Empty(Errors);
	}
}
