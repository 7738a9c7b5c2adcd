using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs B.5-9: camp view, unlock and build, finish/collect/rush, upgrade, demolish.</summary>
public class BuildTests : GameTest
{
	static void Tap(Component c, float seconds = 0.5f)
	{
		Assert.True(c.gameObject.activeInHierarchy, c.name + " is not shown");
		Click(c, seconds);
	}

	static void Tap(GameObject menu, string button) { Tap(menu.GetComponentsInChildren<UIButton>(true).First(b => b.name == button)); }

	static UIBuildInfo Slot(int index)
	{
		return Object.FindObjectsOfType<UIBuildInfo>().Single(s => s.mIndex == index);
	}

	/// <summary>The garrison as the player reaches it, past the tutorial page.</summary>
	void LoadGarrison()
	{
		Load("01_GarrisonScene", 4f);
		Click("btnContinue");
	}

	static void Put(int slot, eBUILD_TYPE type, eBUILD_STATE state, int level = 1, int wave = 0)
	{
		GameManager.BUILD.SetType(slot, type);
		GameManager.BUILD.SetState(slot, state);
		GameManager.BUILD.SetLevel(slot, level);
		GameManager.BUILD.SetWave(slot, wave);
	}

	static int Saved(string key) { return EncryptedPlayerPrefs.GetInt(key); }

	[Fact]
	public void CampViewLoadsTheCampSlotsHeroAndReviewPrompt()
	{
		GameManager.review = eREVIEW.READY;
		GameManager.ready_review = true;
		Load("01_GarrisonScene", 4f);
		Assert.NotNull(Find<BuildRoot>());
		Assert.NotNull(Find<CampCamera>());
		Assert.IsType<PanelMain>(PanelManager._ActivePanel);
		Assert.Equal(8, Object.FindObjectsOfType<UIBuildInfo>().Length);
		Assert.NotNull(Find("arthur(Clone)"));
		Assert.True(Slot(2).btnLock.gameObject.activeSelf);

		Click("btnContinue");
		Assert.True(PopupManager.IsActive<PopupMessageBoxYN>());
		Tap(PopupManager.GetInstance<PopupMessageBoxYN>().btnOK);
		Assert.Equal((int)eREVIEW.OK, PlayerPrefs.GetInt("IS_REVIEW"));
	}

	[Fact]
	public void UnlockedSlotIsBuiltAndTheMaterialsAreSpent()
	{
		GameManager.ACCOUNT.accountLevel = 5;
		GameManager.STAGE.SetStageState(1002, eSTAGE_STATE.CLEAR);
		GameManager.AddMaterial(eITEM_INDEX.COIN, 1500);
		GameManager.AddMaterial(eITEM_INDEX.MAT_205, 7);
		GameManager.AddMaterial(eITEM_INDEX.MAT_202, 3);
		LoadGarrison();

		UIBuildInfo slot = Slot(2);
		Tap(slot.btnUnLock);
		Assert.Equal((int)eBUILD_STATE.BLANK, Saved("BUILD_STATE_2"));
		PopupManager.CloseAll();
		Assert.True(slot.goBtnAdd.activeSelf);

		Tap(slot.btnAdd);
		UIBuildListItem mill = Object.FindObjectsOfType<UIBuildListItem>().Single(i => i.mRow.m_Type == "GRAIN_MILL");
		Tap(mill.btnBuy);
		PopupConstruction construction = PopupManager.GetInstance<PopupConstruction>();
		Assert.True(construction.goCan.activeSelf);
		Tap(construction.btnYes);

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
	public void NothingIsBuiltOrUpgradedWithoutItsMaterials()
	{
		GameManager.ACCOUNT.accountLevel = 9;
		GameManager.AddMaterial(eITEM_INDEX.COIN, 999);
		GameManager.AddMaterial(eITEM_INDEX.MAT_205, 5);
		GameManager.AddMaterial(eITEM_INDEX.MAT_202, 3);
		Put(0, eBUILD_TYPE.EMPTY, eBUILD_STATE.BLANK);
		Put(1, eBUILD_TYPE.GRAIN_MILL, eBUILD_STATE.COMPLETE);
		LoadGarrison();

		// One coin short of a grain mill: the popup offers the exchange shop, not Yes.
		Tap(Slot(0).btnAdd);
		Tap(Object.FindObjectsOfType<UIBuildListItem>().Single(i => i.mRow.m_Type == "GRAIN_MILL").btnBuy);
		PopupConstruction construction = PopupManager.GetInstance<PopupConstruction>();
		Assert.False(construction.goCan.activeSelf);
		Assert.True(construction.goCannot.activeSelf);
		Tap(construction.btnFailCancel);
		Assert.Equal((int)eBUILD_STATE.BLANK, Saved("BUILD_STATE_0"));
		Assert.Equal(999, Saved("TOTAL_MAT_COIN"));
		PopupManager.CloseAll();

		// The same for the upgrade of the mill in slot 1.
		Tap(Slot(1).btnMenu);
		Tap(Slot(1).menuProduct.goMenu, "btnUpgrade");
		PopupUpgrade upgrade = PopupManager.GetInstance<PopupUpgrade>();
		Assert.False(upgrade.goCan.activeSelf);
		Assert.True(upgrade.goCannot.activeSelf);
		Assert.Equal(1, Saved("BUILD_LEVEL_1"));
	}

	[Fact]
	public void BuildingIsFinishedCollectedOrRushedWithCash()
	{
		Put(0, eBUILD_TYPE.GRAIN_MILL, eBUILD_STATE.CONSTRUCT);
		GameManager.ACCOUNT.totalCash = 19;
		// Three battle waves finish the mill in slot 0 (m_BuildWave 3).
		for (int i = 0; i < 3; ++i)
			GameManager.BUILD.WaveUp();
		LoadGarrison();

		Tap(Slot(0).btnComplete);
		Assert.Equal((int)eBUILD_STATE.COMPLETE, Saved("BUILD_STATE_0"));
		Assert.Equal(0, Saved("BUILD_WAVE_0"));

		// Two more waves and the mill has its grain (m_RewardWave 2, 5 of MAT_202), given after the effect.
		GameManager.BUILD.WaveUp();
		GameManager.BUILD.WaveUp();
		Put(1, eBUILD_TYPE.WOOD_MILL, eBUILD_STATE.CONSTRUCT);
		LoadGarrison();
		Tap(Slot(0).btnComplete, 2f);
		Assert.Equal(5, Saved("TOTAL_MAT_MAT_202"));
		Assert.Equal(0, Saved("BUILD_WAVE_0"));

		// Rushing slot 1 costs 20 gems (m_CashBuild): refused with 19, paid with 39.
		PopupMessageBoxYN yn = PopupManager.GetInstance<PopupMessageBoxYN>();
		Tap(Slot(1).btnReadySoon);
		Tap(yn.btnOK);
		Assert.Equal(19, Saved("TOTAL_MAT_CASH"));
		Assert.Equal(0, Saved("BUILD_WAVE_1"));
		Assert.Equal((int)eBUILD_STATE.CONSTRUCT, Saved("BUILD_STATE_1"));
		Assert.False(Slot(1).goBuildComplete.activeSelf);

		GameManager.ACCOUNT.totalCash = 39;
		Tap(Slot(1).btnReadySoon);
		Tap(yn.btnOK);
		Assert.Equal(19, Saved("TOTAL_MAT_CASH"));
		Assert.Equal(3, Saved("BUILD_WAVE_1"));
		Assert.True(Slot(1).goBuildComplete.activeSelf);
	}

	[Fact]
	public void UpgradeSpendsMaterialsOrCashAndRestartsConstruction()
	{
		GameManager.ACCOUNT.accountLevel = 9;
		GameManager.AddMaterial(eITEM_INDEX.COIN, 2000);
		GameManager.AddMaterial(eITEM_INDEX.MAT_205, 10);
		GameManager.AddMaterial(eITEM_INDEX.MAT_202, 6);
		GameManager.ACCOUNT.totalCash = 39;
		Put(0, eBUILD_TYPE.GRAIN_MILL, eBUILD_STATE.COMPLETE, 1, 1);
		Put(1, eBUILD_TYPE.WOOD_MILL, eBUILD_STATE.COMPLETE);
		LoadGarrison();

		Tap(Slot(0).btnMenu);
		Tap(Slot(0).menuProduct.goMenu, "btnUpgrade");
		PopupUpgrade upgrade = PopupManager.GetInstance<PopupUpgrade>();
		Assert.True(upgrade.goCan.activeSelf);
		Tap(upgrade.btnYes);
		Assert.Equal(2, Saved("BUILD_LEVEL_0"));
		Assert.Equal((int)eBUILD_STATE.CONSTRUCT, Saved("BUILD_STATE_0"));
		Assert.Equal(0, Saved("BUILD_WAVE_0"));
		Assert.Equal(0, Saved("TOTAL_MAT_COIN"));
		Assert.Equal(0, Saved("TOTAL_MAT_MAT_205"));
		Assert.Equal(0, Saved("TOTAL_MAT_MAT_202"));

		// With cash (40 gems for level 2): refused with 39, paid with 40.
		Tap(Slot(1).btnMenu);
		Tap(Slot(1).menuProduct.goMenu, "btnUpgrade");
		Tap(upgrade.btnBuildCash);
		Assert.True(PopupManager.IsActive<PopupMessageBoxYN>());
		Assert.Equal(1, Saved("BUILD_LEVEL_1"));
		Assert.Equal(39, Saved("TOTAL_MAT_CASH"));
		PopupManager.CloseAll();

		GameManager.ACCOUNT.totalCash = 40;
		Tap(Slot(1).btnMenu);
		Tap(Slot(1).menuProduct.goMenu, "btnUpgrade");
		Tap(upgrade.btnBuildCash);
		Assert.Equal(2, Saved("BUILD_LEVEL_1"));
		Assert.Equal(0, Saved("TOTAL_MAT_CASH"));
	}

	[Fact]
	public void DemolishLeavesAnEmptySlotToBuildOn()
	{
		Load("00_TitleScene");
		LoadGarrison();
		UIBuildInfo slot = Slot(0);
		Assert.Equal(eBUILD_TYPE.ARMOR_SHOP, slot.mType);

		Tap(slot.btnMenu);
		Tap(slot.menuStore.goMenu, "btnDestroy");
		Tap(PopupManager.GetInstance<PopupDistroy>().btnYes);
		Assert.Equal((int)eBUILD_TYPE.EMPTY, Saved("BUILD_TYPE_0"));
		Assert.Equal((int)eBUILD_STATE.BLANK, Saved("BUILD_STATE_0"));
		Assert.True(slot.goBtnAdd.activeSelf);
		Assert.False(slot.btnMenu.gameObject.activeSelf);
	}
}
