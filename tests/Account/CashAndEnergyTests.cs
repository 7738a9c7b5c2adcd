// The cash shop, energy, free gems from a rewarded ad and more games, and the rules they rest on:
// billing answers unpaid, an ad that is not loaded pays nothing, energy comes back one point per 900 s up to 8.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class CashAndEnergyTests : GameTest
{
	[Fact]
	public void CashShopPurchaseIsRefusedUnlessTheStoreCompletesIt()
	{
		PanelMain main = Garrison();
		PopupCashShop shop = Popup<PopupCashShop>();
		Click(main.btnCash, 1f);
		Assert.True(shop.gameObject.activeInHierarchy);
		Assert.True(SDKManager.UNITY_IAP.isInitialize);
		UICashShopListItem[] items = shop.gridList.GetComponentsInChildren<UICashShopListItem>();
		Assert.Equal(TableManager._DATA_SHOP_CASH.m_Data.Count, items.Length);
		UICashShopListItem gems = items.First(i => i.dataRow.m_ID_GooglePlay == "gem_100");

		// The player's tap: the shop refuses without a network.
		Click(gems);
		Assert.True(shop.btnBuy.isEnabled);
		Click(shop.btnBuy);
		Assert.Equal(STR.TXT_POP_NET_ERROR, Message);
		OK();
		// The store's answer to the purchase the shop starts: unpaid.
		SDKManager.UNITY_IAP.Purchase(gems.dataRow.ProductId());
		Assert.Equal(STR.TXT_POP_SHOP_PURCHASE_FAIL.Replace("[#ERROR]", PurchaseFailureReason.PaymentDeclined.ToString()), Message);
		OK();
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);

		// The store completes it: GameManager.Payment grants the row.
		Assert.True(UnityPurchasing.TestController.TestCompletePurchase("gem_100"));
		Run(0.5f);
		Assert.Equal(100, GameManager.ACCOUNT.totalCash);
		Assert.Equal(1, PlayerPrefs.GetInt("PAYMENT_COUNT_1"));
		Assert.Equal(STR.To("TXT_POP_SHOP_PURCHASE_COMPLETE_", 1), Message);
		OK();

		// A hero package sells once: the hero, gems and points; a second completion grants nothing.
		UnityPurchasing.TestController.TestCompletePurchase("hero_pack_7");
		UnityPurchasing.TestController.TestCompletePurchase("hero_pack_7");
		Run(0.5f);
		Assert.Equal(400, GameManager.ACCOUNT.totalCash);
		Assert.Equal(10, GameManager.ACCOUNT.totalUpPoint);
		Assert.Equal(eCHARACTER_STATE.UNLOCK, GameManager.CHARACTER.GetCharacterState("7"));
		Assert.True(items.First(i => i.dataRow.m_ID_GooglePlay == "hero_pack_7").goSoldout.activeSelf);
		Assert.Empty(Errors);
	}

	[Fact]
	public void EachCashShopTabScrollsToItsOwnSection()
	{
		PanelMain main = Garrison();
		Click(main.btnCashShop, 1f);
		PopupCashShop shop = Popup<PopupCashShop>();
		int[] types = shop.gridList.GetComponentsInChildren<UICashShopListItem>().Select(i => i.dataRow.m_Type).ToArray();
		// Four rows are in view from the scrollbar's step on; each tab brings the first row of its section into view.
		foreach ((UIToggle tab, eCASH_SHOP_TYPE type) in new[] { (shop.tgCash, eCASH_SHOP_TYPE.CASH), (shop.tgCoin, eCASH_SHOP_TYPE.EXCHANGE), (shop.tgPackage, eCASH_SHOP_TYPE.HERO_PACKAGE) })
		{
			Click(tab);
			int top = Mathf.RoundToInt(shop.barScroll.value * (shop.barScroll.numberOfSteps - 1));
			Assert.InRange(System.Array.IndexOf(types, (int)type), top, top + 3);
		}
	}

	[Fact]
	public void EnergyChargeByAdOnlyWhenLoadedAndByCashOnlyWhenPaid()
	{
		GameManager.UseEnergy(GameManager.MAX_ENERGY);
		PanelMain main = Garrison();
		Assert.Equal(0, GameManager.GetEnergy());
		Assert.True(main.goEnergyEmpty.activeSelf);
		// The wait for the next point, in minutes and seconds under 15 minutes.
		Assert.Matches("^(0[0-9]|1[0-4]):[0-5][0-9]$", main.txtEnergyEmtpy.text);

		Click(main.btnEnergy);
		PopupADEnergyCharge charge = Popup<PopupADEnergyCharge>();
		Assert.True(charge.gameObject.activeInHierarchy);
		Click(charge.btnAds);
		Assert.Equal(STR.POPUP_AD_FAIL, Message);
		OK();
		Assert.Equal(0, GameManager.GetEnergy());

		RewardBasedVideoAd.Instance.TestLoad();
		Click(charge.btnAds);
		Assert.Equal(1, GameManager.GetEnergy());
		Assert.False(charge.gameObject.activeInHierarchy);

		Click(main.btnEnergy);
		Click(charge.btnCash);
		Assert.Equal("Spend " + GameManager.ENERGY_PRICE + " gems?", Popup<PopupMessageBoxYN>().txtMessage.text);
		Answer(true);
		Assert.Equal(1, GameManager.GetEnergy());
		Assert.True(charge.gameObject.activeInHierarchy);

		GameManager.ACCOUNT.totalCash = GameManager.ENERGY_PRICE + 5;
		Click(charge.btnCash);
		Answer(true);
		Assert.Equal(GameManager.MAX_ENERGY, GameManager.GetEnergy());
		Assert.Equal(5, GameManager.ACCOUNT.totalCash);
		Assert.False(charge.gameObject.activeInHierarchy);

		// At full energy the tap opens nothing.
		Click(main.btnEnergy);
		Assert.False(charge.gameObject.activeInHierarchy);
		Assert.Empty(Errors);
	}

	[Fact]
	public void EnergyRecoversOnePointPer900SecondsUpTo8()
	{
		Assert.Equal(8, GameManager.GetEnergy());
		GameManager.UseEnergy(3);
		Assert.Equal(5, GameManager.GetEnergy());
		Run(880f);
		Assert.Equal(5, GameManager.GetEnergy());
		Run(40f);
		Assert.Equal(6, GameManager.GetEnergy());
		Run(900f * 5);
		Assert.Equal(8, GameManager.GetEnergy());

		GameManager.AddEnergy(2);
		Assert.Equal(8, GameManager.GetEnergy());
		GameManager.UseEnergy(8);
		Assert.Equal(0, GameManager.GetEnergy());
		GameManager.UseEnergy(1);
		Assert.Equal(0, GameManager.GetEnergy());
		Run(850f);
		Assert.Equal(0, GameManager.GetEnergy());
		Run(100f);
		Assert.Equal(1, GameManager.GetEnergy());
		Assert.Empty(Errors);
	}

	[Fact]
	public void AtZeroEnergyTheCountdownRunsOnTheGamesClockToTheNextPoint()
	{
		PanelMain main = Garrison(true);
		GameManager.UseEnergy(8);
		Run(1f);
		// The saved time keeps whole seconds, so the last digit may be one off.
		Assert.StartsWith("14:5", main.txtEnergyEmtpy.text);
		Run(600f);
		Assert.StartsWith("04:5", main.txtEnergyEmtpy.text);
		Click(main.btnBattle);
		Assert.StartsWith("04:5", Popup<PopupStageSelect1>().txtEnergyEmtpy.text);
		Run(290f);
		Assert.StartsWith("00:0", Popup<PopupStageSelect1>().txtEnergyEmtpy.text);
		Assert.Equal(0, GameManager.GetEnergy());
		Run(10f);
		Assert.Equal(1, GameManager.GetEnergy());
		Assert.True(main.goEnergyFill.activeSelf);
	}

	[Fact]
	public void FreeGemsShowOnlyWithALoadedAdAndPay20()
	{
		PanelMain main = Garrison();
		Assert.False(main.btnFreeCoin.gameObject.activeSelf);

		RewardBasedVideoAd.Instance.TestLoad();
		main = Garrison();
		Assert.True(main.btnFreeCoin.gameObject.activeSelf);
		Click(main.btnFreeCoin);
		Assert.False(main.btnFreeCoin.gameObject.activeSelf);
		PopupADView view = Popup<PopupADView>();
		Assert.True(view.gameObject.activeInHierarchy);
		Assert.Equal("Watch an ad and get " + GameManager.GetAdsRewardCount(eAD_REWARD_TYPE.GEM_100) + " gems.", view.txtItem.text);

		Click(view.btnShow);
		Assert.Equal(20, GameManager.ACCOUNT.totalCash);
		Assert.Equal(STR.POPUP_AD_REWARD_GET, Message);
		Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
		Assert.Empty(Errors);
	}

	[Fact]
	public void MoreGamesWithoutANetworkSaysSoAndFreesTheButton()
	{
		PanelMain main = Garrison();
		Click(main.btnCommunity);
		Assert.Equal(STR.TXT_POP_NET_ERROR, Message);
		Assert.False(Popup<PopupMoreGame>().gameObject.activeInHierarchy);
		Assert.True(main.btnCommunity.isEnabled);
		Assert.Empty(Errors);
	}
}
