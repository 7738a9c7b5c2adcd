/*
 * Drives the garrison camp through clicks and popups, then checks the results saved through
 * EncryptedPlayerPrefs. The five tests cover viewing the camp, unlocking and building, finishing
 * and collecting and rushing, upgrading, and demolishing. Each test first seeds account, stage,
 * materials or slots, then enters the camp with Garrison, then acts on slots found by Slot(index).
 * Materials are checked against exact totals, so the costs of the grain mill and its upgrade can
 * be read from the arithmetic.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs B.5-9: camp view, unlock and build, finish/collect/rush, upgrade, demolish.</summary>
public class BuildTests : GameTest
{
	/// <summary>
	/// Reads the stored value, not the in-memory one, so each assertion shows that a change was
	/// saved and not just shown.
	/// </summary>
	static int Saved(string key) { return EncryptedPlayerPrefs.GetInt(key); }

	[Fact]
	public void CampViewLoadsTheCampSlotsHeroAndReviewPrompt()
	{
		GameManager.review = eREVIEW.READY;
		GameManager.ready_review = true;
		Garrison();
		Assert.NotNull(Find<BuildRoot>());
		Assert.NotNull(Find<CampCamera>());
		Assert.IsType<PanelMain>(PanelManager._ActivePanel);
		// The camp is expected to show eight slot widgets, and slot 2 starts locked on this
		// account.
		Assert.Equal(8, Object.FindObjectsOfType<UIBuildInfo>().Length);
		Assert.NotNull(Find("arthur(Clone)"));
		Assert.True(Slot(2).btnLock.gameObject.activeSelf);

		Click("btnContinue");
		Answer(true);
		// The review choice is read through plain PlayerPrefs, unlike the build keys read through
		// Saved.
		Assert.Equal((int)eREVIEW.OK, PlayerPrefs.GetInt("IS_REVIEW"));
	}

	[Fact]
	public void UnlockedSlotIsBuiltOnlyWithItsMaterialsAndSpendsThem()
	{
		GameManager.ACCOUNT.accountLevel = 5;
		GameManager.STAGE.SetStageState(1002, eSTAGE_STATE.CLEAR);
		GameManager.AddMaterial(eITEM_INDEX.COIN, 999);
		GameManager.AddMaterial(eITEM_INDEX.MAT_205, 7);
		GameManager.AddMaterial(eITEM_INDEX.MAT_202, 3);
		Garrison(true);

		UIBuildInfo slot = Slot(2);
		Click(slot.btnUnLock);
		// Unlocking only opens the slot: its saved state becomes BLANK and its type is not set
		// yet.
		Assert.Equal((int)eBUILD_STATE.BLANK, Saved("BUILD_STATE_2"));
		PopupManager.CloseAll();
		Assert.True(slot.goBtnAdd.activeSelf);

		// One coin short of a grain mill: the popup offers the exchange shop, not Yes.
		Click(slot.btnAdd);
		// Single throws unless exactly one list item is a GRAIN_MILL, so a missing or repeated row
		// also fails the test.
		Click(Object.FindObjectsOfType<UIBuildListItem>().Single(i => i.mRow.m_Type == "GRAIN_MILL").btnBuy);
		PopupConstruction construction = PopupManager.GetInstance<PopupConstruction>();
		Assert.False(construction.goCan.activeSelf);
		Assert.True(construction.goCannot.activeSelf);
		Click(construction.btnFailCancel);
		Assert.Equal((int)eBUILD_STATE.BLANK, Saved("BUILD_STATE_2"));
		Assert.Equal(999, Saved("TOTAL_MAT_COIN"));
		PopupManager.CloseAll();

		// With 999 + 501 = 1500 coins, the build leaves 500. That makes the mill cost 1000 coins,
		// 5 MAT_205 (7 to 2) and 3 MAT_202 (3 to 0).
		GameManager.AddMaterial(eITEM_INDEX.COIN, 501);
		Click(slot.btnAdd);
		Click(Object.FindObjectsOfType<UIBuildListItem>().Single(i => i.mRow.m_Type == "GRAIN_MILL").btnBuy);
		// The popup fetched before the first attempt is checked again here, so the test expects
		// PopupConstruction to be reused.
		Assert.True(construction.goCan.activeSelf);
		Click(construction.btnYes);

		Assert.Equal((int)eBUILD_TYPE.GRAIN_MILL, Saved("BUILD_TYPE_2"));
		Assert.Equal((int)eBUILD_STATE.CONSTRUCT, Saved("BUILD_STATE_2"));
		Assert.Equal(500, Saved("TOTAL_MAT_COIN"));
		Assert.Equal(2, Saved("TOTAL_MAT_MAT_205"));
		Assert.Equal(0, Saved("TOTAL_MAT_MAT_202"));
		Assert.False(PopupManager.IsActive<PopupBuilding>());
		Assert.True(slot.goBuildProgress.activeSelf);
		Assert.Equal("wave 0/3", slot.txtProgress[0].text);
	}

	[Fact]
	public void BuildingIsFinishedCollectedOrRushedWithCash()
	{
		Put(0, eBUILD_TYPE.GRAIN_MILL, eBUILD_STATE.CONSTRUCT);
		GameManager.ACCOUNT.totalCash = 19;
		// Three battle waves finish the mill in slot 0 (m_BuildWave 3).
		for (int i = 0; i < 3; ++i)
			GameManager.BUILD.WaveUp();
		Garrison(true);

		Click(Slot(0).btnComplete);
		Assert.Equal((int)eBUILD_STATE.COMPLETE, Saved("BUILD_STATE_0"));
		// Completing resets the wave counter, so the reward waves below count from completion.
		Assert.Equal(0, Saved("BUILD_WAVE_0"));

		// Two more waves and the mill has its grain (m_RewardWave 2, 5 of MAT_202), given after the effect.
		GameManager.BUILD.WaveUp();
		GameManager.BUILD.WaveUp();
		// Slot 1 is set before Garrison reloads the camp, so its widget shows the new wood mill.
		Put(1, eBUILD_TYPE.WOOD_MILL, eBUILD_STATE.CONSTRUCT);
		Garrison(true);
		Click(Slot(0).btnComplete, 2f);
		Assert.Equal(5, Saved("TOTAL_MAT_MAT_202"));
		// Collecting the grain resets the wave counter again.
		Assert.Equal(0, Saved("BUILD_WAVE_0"));

		// Rushing slot 1 costs 20 gems (m_CashBuild): refused with 19, paid with 39.
		Click(Slot(1).btnReadySoon);
		Answer(true);
		Assert.Equal(19, Saved("TOTAL_MAT_CASH"));
		Assert.Equal(0, Saved("BUILD_WAVE_1"));
		Assert.Equal((int)eBUILD_STATE.CONSTRUCT, Saved("BUILD_STATE_1"));
		Assert.False(Slot(1).goBuildComplete.activeSelf);

		// From 39 gems, the 20-gem rush leaves 19, the same total as after the refused attempt.
		// The wave count of 3 shows that the rush happened.
		GameManager.ACCOUNT.totalCash = 39;
		Click(Slot(1).btnReadySoon);
		Answer(true);
		Assert.Equal(19, Saved("TOTAL_MAT_CASH"));
		Assert.Equal(3, Saved("BUILD_WAVE_1"));
		Assert.True(Slot(1).goBuildComplete.activeSelf);
	}

	[Fact]
	public void UpgradeSpendsMaterialsOrCashAndRestartsConstruction()
	{
		GameManager.ACCOUNT.accountLevel = 9;
		GameManager.AddMaterial(eITEM_INDEX.COIN, 1999);
		GameManager.AddMaterial(eITEM_INDEX.MAT_205, 10);
		GameManager.AddMaterial(eITEM_INDEX.MAT_202, 6);
		GameManager.ACCOUNT.totalCash = 39;
		Put(0, eBUILD_TYPE.GRAIN_MILL, eBUILD_STATE.COMPLETE, 1, 1);
		Put(1, eBUILD_TYPE.WOOD_MILL, eBUILD_STATE.COMPLETE);
		Garrison(true);

		// One coin short: no Yes, and the level stays.
		Click(Slot(0).btnMenu);
		Click("btnUpgrade");
		PopupUpgrade upgrade = PopupManager.GetInstance<PopupUpgrade>();
		Assert.False(upgrade.goCan.activeSelf);
		Assert.True(upgrade.goCannot.activeSelf);
		Assert.Equal(1, Saved("BUILD_LEVEL_0"));
		PopupManager.CloseAll();

		// At exactly 2000 coins, 10 MAT_205 and 6 MAT_202, the upgrade spends all three to zero.
		GameManager.AddMaterial(eITEM_INDEX.COIN, 1);
		Click(Slot(0).btnMenu);
		Click("btnUpgrade");
		Assert.True(upgrade.goCan.activeSelf);
		Click(upgrade.btnYes);
		Assert.Equal(2, Saved("BUILD_LEVEL_0"));
		Assert.Equal((int)eBUILD_STATE.CONSTRUCT, Saved("BUILD_STATE_0"));
		Assert.Equal(0, Saved("BUILD_WAVE_0"));
		Assert.Equal(0, Saved("TOTAL_MAT_COIN"));
		Assert.Equal(0, Saved("TOTAL_MAT_MAT_205"));
		Assert.Equal(0, Saved("TOTAL_MAT_MAT_202"));

		// With cash (40 gems for level 2): refused with 39, paid with 40.
		Click(Slot(1).btnMenu);
		Click("btnUpgrade");
		Click(upgrade.btnBuildCash);
		// When cash is short, a yes/no box appears and neither the level nor the cash changes.
		Assert.True(PopupManager.IsActive<PopupMessageBoxYN>());
		Assert.Equal(1, Saved("BUILD_LEVEL_1"));
		Assert.Equal(39, Saved("TOTAL_MAT_CASH"));
		PopupManager.CloseAll();

		GameManager.ACCOUNT.totalCash = 40;
		Click(Slot(1).btnMenu);
		Click("btnUpgrade");
		// With exactly 40 gems, the upgrade is paid without an answer click and the cash drops to
		// 0.
		Click(upgrade.btnBuildCash);
		Assert.Equal(2, Saved("BUILD_LEVEL_1"));
		Assert.Equal(0, Saved("TOTAL_MAT_CASH"));
	}

	[Fact]
	public void DemolishLeavesAnEmptySlotToBuildOn()
	{
		// After loading the title scene, slot 0 is expected to hold an ARMOR_SHOP.
		Load("00_TitleScene");
		Garrison(true);
		UIBuildInfo slot = Slot(0);
		Assert.Equal(eBUILD_TYPE.ARMOR_SHOP, slot.mType);

		Click(slot.btnMenu);
		Click("btnDestroy");
		Click(PopupManager.GetInstance<PopupDistroy>().btnYes);
		Assert.Equal((int)eBUILD_TYPE.EMPTY, Saved("BUILD_TYPE_0"));
		Assert.Equal((int)eBUILD_STATE.BLANK, Saved("BUILD_STATE_0"));
		Assert.True(slot.goBtnAdd.activeSelf);
		// An empty slot offers the add button and hides the building menu.
		Assert.False(slot.btnMenu.gameObject.activeSelf);
	}
}
