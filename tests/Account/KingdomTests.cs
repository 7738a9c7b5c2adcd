// Account-level rewards, the kingdom bonus list, Play Games sign-in, the goods guide.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test ends with Assert.Empty(Errors), so anything collected in Errors during the flow fails
/// the test even when the other assertions pass.
/// </summary>
public class KingdomTests : GameTest
{
	[Fact]
	public void AccountRewardIsClaimedOnceAndOnlyWhenTheLevelIsReached()
	{
		// Account level 3 is past the level-2 reward but below the level-5 one. That makes exactly
		// one row claimable, so the main panel's new marker must show.
		GameManager.ACCOUNT.accountLevel = 3;
		PanelMain main = Garrison();
		Assert.True(main.spNewKingdomInfo.gameObject.activeSelf);

		Click(main.btnKingdomInfo);
		PopupKingdomInfo popup = Popup<PopupKingdomInfo>();
		Assert.True(popup.gameObject.activeInHierarchy);
		UIKingdomInfoListItem[] items = popup.gridList.GetComponentsInChildren<UIKingdomInfoListItem>();
		// The list shows one item per account-bonus table row, so adding a row to the table
		// changes this count.
		Assert.Equal(TableManager._DATA_ACCOUNTBONUS.m_Data.Count, items.Length);
		UIKingdomInfoListItem coin = items.First(i => i.dataRow.m_UniqueIndex == 2);    // level 2: 1000 coin
		UIKingdomInfoListItem level5 = items.First(i => i.dataRow.m_UniqueIndex == 5);  // level 5: 10 MAT_202

		Assert.True(coin.goTouch.activeSelf);
		// Closed before the claim lands: nothing is paid, and the reward can be claimed again.
		Click(coin.btnMain, 0.5f);
		Click(popup.btnClose);
		Assert.Equal(0, GameManager.ACCOUNT.totalCoin);
		Click(main.btnKingdomInfo);
		// This time the popup stays open for two seconds, so the claim completes. It pays 1000
		// coins, HaveAccountReward(2) turns false, and the row swaps its touch marker for the
		// complete marker.
		Click(coin.btnMain, 2f);
		Assert.Equal(1000, GameManager.ACCOUNT.totalCoin);
		Assert.False(GameManager.ACCOUNT.HaveAccountReward(2));
		Assert.True(coin.goComplete.activeSelf);
		Assert.False(coin.goTouch.activeSelf);

		// Tapping the claimed row again, and tapping the level-5 row while at level 3, must both
		// pay nothing. The unchanged coin and MAT_202 counts prove it, and reward 5 stays
		// unclaimed.
		Click(coin.btnMain, 2f);
		Click(level5.btnMain, 2f);
		Assert.Equal(1000, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(0, GameManager.GetMaterial(eITEM_INDEX.MAT_202));
		Assert.True(GameManager.ACCOUNT.HaveAccountReward(5));
		// After one successful claim the encrypted ACCOUNT_LV_VALUE pref reads "/2". The refused
		// taps add nothing to it.
		Assert.Equal("/2", EncryptedPlayerPrefs.GetString("ACCOUNT_LV_VALUE"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void KingdomBonusSumsTheStagesEachHeroCleared()
	{
		// Hero 1 clears stages 1002 and 1004 and hero 2 clears 1002. The last call uses the
		// overload without a hero argument. The popup must turn these clears into 10% gold and 10%
		// first-material bonuses, with the second and fourth materials at 0%.
		GameManager.STAGE.SetStageState(1002, "1", eSTAGE_STATE.CLEAR);
		GameManager.STAGE.SetStageState(1004, "1", eSTAGE_STATE.CLEAR);
		GameManager.STAGE.SetStageState(1002, "2", eSTAGE_STATE.CLEAR);
		GameManager.STAGE.SetStageState(1004, eSTAGE_STATE.CLEAR);
		PanelMain main = Garrison();

		Click(main.btnKingdomBonus);
		PopupKingdomBonus popup = Popup<PopupKingdomBonus>();
		Assert.True(popup.gameObject.activeInHierarchy);
		Assert.Equal("10%", popup.txtBonusGold.text);
		Assert.Equal("10%", popup.txtBonusMat1.text);
		Assert.Equal("0%", popup.txtBonusMat2.text);
		Assert.Equal("0%", popup.txtBonusMat4.text);

		UIKingdomBonusListItem[] items = popup.gridList.GetComponentsInChildren<UIKingdomBonusListItem>();
		Assert.Equal(TableManager._DATA_KINGDOMBONUS.m_Data.Count, items.Length);
		// Row 0's data2 cell shows its clear mark and its data3 cell does not, and row 2's data2
		// cell does not. So each cell is marked from its own stage's state, not from the row as a
		// whole.
		Assert.True(items[0].data2.goClear.activeSelf);
		Assert.False(items[0].data3.goClear.activeSelf);
		Assert.False(items[2].data2.goClear.activeSelf);
		Assert.Empty(Errors);
	}

	[Fact]
	public void SignInAnswersNotSignedInAndTheGameMenusAskForIt()
	{
		PanelMain main = Garrison();

		// With no signed-in Play Games session, the sign-in tap shows the failure message, leaves
		// isLogin false and turns AUTO_LOGIN off.
		Click(main.btnSignIn);
		Assert.False(SDKManager.GPGS.isLogin);
		Assert.False(SDKManager.GPGS.AUTO_LOGIN);
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		OK();

		// The leaderboard and achievement buttons each try sign-in first and show the same
		// failure. OK must dismiss each message before the next tap.
		Click(main.btnLeadboard[0]);
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		OK();
		Click(main.btnAchievement[0]);
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		// The -1 default tells a missing key apart from the 0 that the failed sign-in stores.
		Assert.Equal(0, PlayerPrefs.GetInt("AUTO_LOGIN", -1));
		Assert.Empty(Errors);
	}

	[Fact]
	public void GoodsGuideOpensFromTheMaterialsAndCloses()
	{
		PanelMain main = Garrison();

		Click(main.btnMaterial);
		PopupGoodsGuide guide = Popup<PopupGoodsGuide>();
		Assert.True(guide.gameObject.activeInHierarchy);
		// Both labels are compared with STR values rather than literals, so the check follows
		// whichever string table is loaded.
		Assert.Equal(STR.SYS_POPUP_GOODS_GUIDE_TITLE, guide.txtTitle.text);
		Assert.Equal(STR.SYS_POPUP_GOODS_GUIDE_ITEM_4, guide.txtMat4.text);

		Click(guide.btnClose);
		Assert.False(guide.gameObject.activeInHierarchy);
		Assert.Empty(Errors);
	}
}
