/*
 * Drives the garrison's weapon shop, medal shop and colosseum entry through real taps on a fresh
 * player. A test builds what it needs with Put and OpenFromSlot, sets a currency directly to one
 * short of the price, and checks that the saved totals, sold-out marks and equipment stay
 * unchanged. It then gives enough currency to check what the purchase saves. The weapon test
 * reopens the garrison to check that the shop list and the equipped item survive the reload. The
 * medal test checks that a refresh clears the choice, and the entry test checks the energy cost.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Jobs C.10-12: weapon/armor shop, medal shop, colosseum entry; spending refused when short.</summary>
public class ShopTests : GameTest
{
	/// <summary>Opens the garrison (its tutorial seen), then the slot's menu and one of its buttons.</summary>
	void OpenFromSlot(int index, string button)
	{
		// With the tutorial marked as seen, the first-play page does not cover the slot's menu.
		Garrison(true);
		// Slot uses Single, so the test fails if no slot, or more than one slot, has that index.
		Click(Slot(index).btnMenu);
		Click(button);
	}

	static List<UIWeaponListItem> ShopList()
	{
		// Sorting by itemSlot makes a list index equal to the shop slot, which the reload check
		// relies on through ShopList()[slot].
		return PopupManager.GetInstance<PopupWeaponShop>().girdList.GetComponentsInChildren<UIWeaponListItem>().OrderBy(i => i.itemSlot).ToList();
	}

	[Fact]
	public void WeaponShopBuyIsRefusedWhenShortEquipsWhenPaidAndSurvivesAReload()
	{
		Load("00_TitleScene");
		OpenFromSlot(1, "btnShop");
		PopupWeaponShop shop = PopupManager.GetInstance<PopupWeaponShop>();
		Assert.True(PopupManager.IsActive<PopupWeaponShop>());
		Assert.Equal(8, ShopList().Count(i => i.itemData.hasData));
		// The free-refresh counter starts at 0 out of the weapon shop level-1 row's m_RewardWave.
		Assert.Equal("Waves until a free refresh: 0/" + TableManager._DATA_BUILD.GetRow(eBUILD_TYPE.WEAPON_SHOP, 1).m_RewardWave, shop.txtRefreshMessage.text);
		// A snapshot of item and bonus per slot, compared with the list after the reload.
		var before = ShopList().Select(i => (i.itemData.mItemIndex, i.itemData.mBonus)).ToList();
		// Opening the shop already saves its list under the slot's key.
		Assert.False(string.IsNullOrEmpty(EncryptedPlayerPrefs.GetString(PopupWeaponShop.MakeSaveKey(eBUILD_TYPE.WEAPON_SHOP, 1, 1))));

		// A premium item (slot 0, the chosen hero's) with no gems, then a coin item one coin short.
		UIWeaponListItem premium = ShopList()[0];
		Click(premium.btnBG);
		Click(shop.btnBuy);
		// Skip(2) passes over the first two slots and takes a coin item for the selected hero.
		UIWeaponListItem item = ShopList().Skip(2).First(i => i.dataRow.m_UnitStyle == BattleManager.SELECT_CHARACTER);
		int slot = item.itemSlot, index = item.itemData.mItemIndex, bonus = item.itemData.mBonus;
		GameManager.ACCOUNT.totalCoin = item.coinPrice - 1;
		Click(item.btnBG);
		Click(shop.btnBuy);
		// The premium tap left cash at 0, and the coin tap left coins at price minus 1, so neither
		// buy spent anything.
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("TOTAL_MAT_CASH"));
		Assert.Equal(item.coinPrice - 1, EncryptedPlayerPrefs.GetInt("TOTAL_MAT_COIN"));
		Assert.False(GameManager.IsSoldOut(1, 0) || GameManager.IsSoldOut(1, slot));
		Assert.False(DataItem.GetItem(item.dataRow.m_UnitStyle, (ePART_TYPE)item.dataRow.m_Part).hasData);

		GameManager.ACCOUNT.totalCoin = item.coinPrice + 5;
		// The item stays selected from the earlier tap, so Buy is pressed again without choosing
		// it.
		Click(shop.btnBuy);
		// Coins were set to price plus 5, so exactly 5 remain after the purchase.
		Assert.Equal(5, EncryptedPlayerPrefs.GetInt("TOTAL_MAT_COIN"));
		// The sold-out mark is kept in plain PlayerPrefs, not in EncryptedPlayerPrefs.
		Assert.Equal(1, PlayerPrefs.GetInt("SHOP_SOLD_OUT_1_" + slot));
		Assert.True(item.goSoldOut.activeSelf);
		Assert.Equal(index, DataItem.GetItem(item.dataRow.m_UnitStyle, (ePART_TYPE)item.dataRow.m_Part).mItemIndex);
		Assert.True(PopupManager.IsActive<PopupPaid>());
		Assert.False(shop.btnBuy.isEnabled);

		// The list, the sold-out mark and the equipped item survive a reload.
		OpenFromSlot(1, "btnShop");
		Assert.Equal(before, ShopList().Select(i => (i.itemData.mItemIndex, i.itemData.mBonus)).ToList());
		Assert.True(ShopList()[slot].goSoldOut.activeSelf);
		DataItem equipped = DataItem.GetItem(item.dataRow.m_UnitStyle, (ePART_TYPE)item.dataRow.m_Part);
		Assert.Equal(index, equipped.mItemIndex);
		Assert.Equal(bonus, equipped.mBonus);
		// Choosing the same item again shows it as the one equipped.
		shop = PopupManager.GetInstance<PopupWeaponShop>();
		Click(ShopList()[slot].btnBG);
		Assert.True(shop.goEquipOn.activeSelf);
		Assert.Equal(equipped.mRow.ToValueString(bonus), shop.txtEquipStat.text);
	}

	[Fact]
	public void MedalShopSpendsMedalsOnlyWhenThereAreEnough()
	{
		// A completed colosseum in slot 0 gives its menu the shop and entry buttons.
		Put(0, eBUILD_TYPE.COLOSSEUM, eBUILD_STATE.COMPLETE);
		OpenFromSlot(0, "btnColosseumShop");
		PopupColosseumShop shop = PopupManager.GetInstance<PopupColosseumShop>();
		Assert.True(PopupManager.IsActive<PopupColosseumShop>());
		// The special slot (3) of the four.
		UIMedalListItem item = shop.mItemList[3];
		Assert.True(item.isSpecial);
		int reward = item.dataRow.m_ItemIndex, count = item.itemCount, price = item.itemPrice;

		// One medal short: the saved total, the reward count and the sold-out state must all stay
		// unchanged.
		GameManager.ACCOUNT.totalMedal = price - 1;
		Click(item.btnBG);
		Click(shop.btnBuy);
		Assert.Equal(price - 1, EncryptedPlayerPrefs.GetInt("TOTAL_MAT_MEDAL"));
		Assert.Equal(0, GameManager.GetMaterial((eITEM_INDEX)reward));
		Assert.False(item.isSoldOut);

		// Exactly the price, so the medal total drops to 0 and the item's count is saved as the
		// reward.
		GameManager.ACCOUNT.totalMedal = price;
		Click(shop.btnBuy);
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("TOTAL_MAT_MEDAL"));
		Assert.Equal(count, EncryptedPlayerPrefs.GetInt("TOTAL_MAT_" + (eITEM_INDEX)reward));
		Assert.Equal(1, EncryptedPlayerPrefs.GetInt("SHOP_LIST_MEDAL_0_1_3"));
		Assert.True(item.goSoldOut.activeSelf);
		Assert.Equal("thank you.", PopupManager.GetInstance<PopupMessageBox>().txtMessage.text);

		// A paid refresh drops the choice, so Buy does not buy a slot's new, unseen item.
		PopupManager.GetInstance<PopupMessageBox>().Hide();
		Click(shop.mItemList[0].btnBG);
		// Cash covers exactly one refresh, and medals are plentiful, so only a dropped choice can
		// explain why nothing is bought.
		GameManager.ACCOUNT.totalCash = GameManager.REFRESH_PRICE;
		GameManager.ACCOUNT.totalMedal = 100000;
		Click(shop.btnRefresh);
		Click(Popup<PopupShopRefresh>().btnOK);
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		Click(shop.btnBuy);
		// The medals are unchanged, so Buy found no selected item after the refresh.
		Assert.Equal(100000, GameManager.ACCOUNT.totalMedal);
	}

	[Fact]
	public void ColosseumEntryNeedsEnergyThenStartsItsBattle()
	{
		Put(0, eBUILD_TYPE.COLOSSEUM, eBUILD_STATE.COMPLETE);
		GameManager.UseEnergy(GameManager.MAX_ENERGY - 1);
		OpenFromSlot(0, "btnColosseumEnter");
		PopupColosseumEnter enter = PopupManager.GetInstance<PopupColosseumEnter>();
		// The entry popup shows a cost of two energy.
		Assert.Equal("-2", enter.txtEnergyCost.text);

		// One energy left of the two it costs: the charge popup instead of the battle.
		Click(enter.btnStart);
		Assert.True(PopupManager.IsActive<PopupADEnergyCharge>());
		// The scene stays on the garrison, so no battle was loaded.
		Assert.Equal("01_GarrisonScene", SceneManager.GetActiveScene().name);

		GameManager.FullEnergy();
		Click(enter.btnStart, 0.1f);
		Assert.Equal("02_BattleScene", SceneManager.GetActiveScene().name);
		Assert.Equal(10003, BattleManager.SELECT_STAGE);
		// The bar was filled first and entry cost two, which leaves MAX_ENERGY minus 2.
		Assert.Equal(GameManager.MAX_ENERGY - 2, GameManager.GetEnergy());
	}
}
