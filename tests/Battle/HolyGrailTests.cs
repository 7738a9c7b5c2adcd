// Holy-grail point upgrades and their reset.
using System.Linq;
using Xunit;

public class HolyGrailTests : BattleGameTest
{
	[Fact]
	public void AnUpgradeSpendsPointsRaisesTheStatAndAResetRefundsForGems()
	{
		// Turned off so the upgrade guide does not show during these flows.
		GameManager.SHOW_UPGRADE_GUIDE = false;
		Garrison(true);
		Click("btnCharacterUpgrade");
		PopupCharacterUpgrade popup = Popup<PopupCharacterUpgrade>();
		Assert.True(IsActive<PopupCharacterUpgrade>());
		// With 0 points the button is disabled. Setting 3 points enables it without reopening the
		// popup.
		Assert.False(popup.btnUpgrade.isEnabled);
		string attack = popup.txtAtk.text;

		GameManager.ACCOUNT.totalUpPoint = 3;
		Assert.True(popup.btnUpgrade.isEnabled);
		Click(popup.btnUpgrade);
		// Each of the hero's upgrade rows shows as a card.
		Assert.Equal(TableManager._DATA_CHA_POINTUPGRADE.GetList("1").Count, popup.mCardList.Count(c => c.gameObject.activeInHierarchy));
		UICharacterUpgradeCard card = popup.mCardList[0];
		Data_Cha_PointUpgradeRow row = card.dataRow;
		Assert.Equal(eUPGRADE_TYPE.P_ATK_UP, row.GetUpgradeType());
		// Four seconds lets the card's upgrade finish before the counts and text are read.
		Click(card.btnUpgrade, 4f);

		Assert.Equal(1, GameManager.CHARACTER.GetUpgrade(row.m_UniqueIndex));
		// The first upgrade takes the level-1 row's m_NeedPoint from the 3 points.
		Assert.Equal(3 - TableManager._DATA_UPGRADEPOINT.GetRow(1).m_NeedPoint, GameManager.ACCOUNT.totalUpPoint);
		// The attack text rises by the row's m_Upvalue, compared through a float parse and
		// ToString.
		Assert.Equal((float.Parse(attack) + row.m_Upvalue).ToString(), popup.txtAtk.text);

		// Reset: refused without the gems, then paid.
		Data_UpgradePointRow level = TableManager._DATA_UPGRADEPOINT.GetRow(2);
		// The reset price is read from the level-2 row while the hero holds one upgrade. The
		// second test holds two upgrades and pays the level-3 row.
		Click(popup.btnUpgradeReset);
		PopupCharacterUpgradeReset reset = Popup<PopupCharacterUpgradeReset>();
		// Without the gems, OK leaves the upgrade in place.
		Click(reset.btnOK);
		Assert.Equal(1, GameManager.CHARACTER.GetUpgrade(row.m_UniqueIndex));

		GameManager.ACCOUNT.totalCash = level.m_ResetGem;
		Click(reset.btnOK);
		// Paying resets the count to 0, returns all 3 points, takes all the gems and restores the
		// attack text.
		Assert.Equal(0, GameManager.CHARACTER.GetUpgrade(row.m_UniqueIndex));
		Assert.Equal(3, GameManager.ACCOUNT.totalUpPoint);
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		Assert.Equal(attack, popup.txtAtk.text);
	}

	[Fact]
	public void AResetOnTheHolyTabResetsAndChargesTheHeroShownAndReturnsWhatWasSpent()
	{
		GameManager.SHOW_UPGRADE_GUIDE = false;
		Garrison(true);
		Click("btnCharacterManagerment");
		PopupCharacterSetting setting = Popup<PopupCharacterSetting>();
		// Toggling hero 2 makes the holy tab act on that hero rather than on the selected one.
		Click(setting.GetComponentsInChildren<UICharacterItem>().First(i => i.dataRow.m_UniqueIndex == "2").btnToggle);
		Click(setting.tgTabHolyBlessing);
		GameManager.ACCOUNT.totalUpPoint = 2;
		// Two upgrades of the first card spend both points.
		for (int i = 0; i < 2; ++i)
		{
			Click(setting.btnUpgrade);
			Click(setting.mCardList[0].btnUpgrade, 4f);
		}
		Assert.Equal(2, GameManager.CHARACTER.GetUpgrade(setting.mCardList[0].dataRow.m_UniqueIndex));
		Assert.Equal(0, GameManager.ACCOUNT.totalUpPoint);

		// The exact reset price for two upgrades is set as cash, so the dialog text must quote
		// that number.
		GameManager.ACCOUNT.totalCash = TableManager._DATA_UPGRADEPOINT.GetRow(3).m_ResetGem;
		Click(setting.btnUpgradeReset);
		PopupCharacterUpgradeReset reset = Popup<PopupCharacterUpgradeReset>();
		Assert.Equal("Reset this hero's holy grail upgrades for " + GameManager.ACCOUNT.totalCash + " gems? The points spent come back.", reset.txtContent.text);
		Click(reset.btnOK);
		Assert.Equal(0, GameManager.CHARACTER.GetUpgrade(setting.mCardList[0].dataRow.m_UniqueIndex));
		// Both spent points come back, and the gems are gone.
		Assert.Equal(2, GameManager.ACCOUNT.totalUpPoint);
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
	}

	[Fact]
	public void TheStateListShowsTheLevelsWithoutAnUpgrade()
	{
		GameManager.SHOW_UPGRADE_GUIDE = false;
		Garrison(true);
		Click("btnCharacterManagerment");
		PopupCharacterSetting setting = Popup<PopupCharacterSetting>();
		Click(setting.tgTabHolyBlessing);
		Click(setting.btnUpgradeState);

		UICharacterUpgradeListItem[] rows = setting.GetComponentsInChildren<UICharacterUpgradeListItem>();
		// With no upgrade bought, hero 1's list shows one row per upgrade-table row, each in the
		// goType2 look and none with an upgrade button.
		Assert.Equal(TableManager._DATA_CHA_POINTUPGRADE.GetList("1").Count, rows.Length);
		Assert.All(rows, r => Assert.True(r.goType2.activeInHierarchy));
		Assert.All(rows, r => Assert.False(r.btnUpgrade.gameObject.activeInHierarchy));
	}
}
