// Choose or buy a hero, try a hero, hero info (its items counted once), level up with gold and materials.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class HeroTests : BattleGameTest
{
	static UICharacterItem Hero<T>(string index) where T : PopupBase
	{
		// Finds the item for the given hero index in popup T's list. First throws if that hero is
		// not listed.
		return Popup<T>().GetComponentsInChildren<UICharacterItem>().First(i => i.dataRow.m_UniqueIndex == index);
	}

	[Fact]
	public void BuyingAHeroWithCashUnlocksAndSelectsItOnlyWhenPaid()
	{
		Garrison(true);
		Click("btnCharacter");
		Assert.True(IsActive<PopupCharacterSelect>());
		PopupCharacterSelect select = Popup<PopupCharacterSelect>();
		// Hero 5 is selected before buying, and its cash price is read from the character shop
		// table.
		Click(Hero<PopupCharacterSelect>("5").btnToggle);
		int price = TableManager._DATA_SHOP_CHARACTER.GetRow("5").m_CashPrice;

		// Short of cash: confirmed, but nothing is unlocked.
		Click(select.btnBuy);
		Answer(true);
		Assert.NotEqual(eCHARACTER_STATE.UNLOCK, GameManager.CHARACTER.GetCharacterState("5"));
		// The selection must not move to a hero that was not paid for.
		Assert.Equal("1", BattleManager.SELECT_CHARACTER);

		// Holding the price plus 5 leaves exactly 5 after the purchase, which unlocks hero 5 and
		// selects it.
		GameManager.ACCOUNT.totalCash = price + 5;
		Click(select.btnBuy);
		Answer(true);
		Assert.Equal(eCHARACTER_STATE.UNLOCK, GameManager.CHARACTER.GetCharacterState("5"));
		Assert.Equal("5", BattleManager.SELECT_CHARACTER);
		Assert.Equal(5, GameManager.ACCOUNT.totalCash);

		// Changing back to Arthur.
		Click(Hero<PopupCharacterSelect>("1").btnToggle);
		// Change applies the toggled hero and closes the list.
		Click(select.btnChange);
		Assert.Equal("1", BattleManager.SELECT_CHARACTER);
		Assert.False(IsActive<PopupCharacterSelect>());
	}

	[Fact]
	public void TheChosenHeroIsKeptAfterARestartAndOwnedHeroesStandBesideItInTheCamp()
	{
		GameManager.CHARACTER.SetCharacterState("2", eCHARACTER_STATE.UNLOCK);
		Garrison(true);
		Click("btnCharacter");
		Click(Hero<PopupCharacterSelect>("2").btnToggle);
		Click(Popup<PopupCharacterSelect>().btnChange);

		// Restart shows the choice was saved, not only held in memory.
		Restart();
		Garrison(true);
		Assert.Equal("2", BattleManager.SELECT_CHARACTER);
		// Lancelot in front; Arthur, unlocked as free when the list opened, beside him at half size.
		Assert.Equal(new Vector3(0, 0, -30f), Find("lancelot(Clone)").transform.localPosition);
		Assert.Equal(new Vector3(40f, 0, -55f), Find("arthur(Clone)").transform.localPosition);
		// A hero that is not owned gets no model in the camp.
		Assert.Null(Find("gawain(Clone)"));
	}

	[Fact]
	public void AHeroNotBoughtIsMarkedNewOnceItsLevelIsReached()
	{
		// At the starting level no hero is newly on sale. Raising the account level to 3 is enough
		// to show the marker.
		Assert.False(Garrison(true).spNewHero.gameObject.activeSelf);
		// Lancelot sells for gold from kingdom level 3.
		GameManager.ACCOUNT.accountLevel = 3;
		Assert.True(Garrison(true).spNewHero.gameObject.activeSelf);
	}

	[Fact]
	public void TryingALockedHeroPlaysTheExperienceStageAtLevel30()
	{
		Garrison(true);
		Click("btnCharacter");
		Click(Hero<PopupCharacterSelect>("7").btnToggle);
		// Five seconds covers the load into the battle scene.
		Click(Popup<PopupCharacterSelect>().btnExperience, 5f);

		Assert.Equal(GameManager.SCENE_BATTLE, SceneManager.GetActiveScene().name);
		Assert.Equal(eGAME_MODE.EXPERIENCE, BattleManager.gameMode);
		Assert.Equal("7", BattleManager.player.dataRow.m_UniqueIndex);
		// The trial hero plays at level 30, checked here through its ATTACK level, and stays
		// locked afterwards.
		Assert.Equal(30, BattleManager.player.GetLevel(eLEVEL_TYPE.ATTACK));
		Assert.NotEqual(eCHARACTER_STATE.UNLOCK, GameManager.CHARACTER.GetCharacterState("7"));
	}

	[Fact]
	public void HeroInfoCountsAnItemBonusOnceAsTheBattleUnitDoes()
	{
		// Arthur wears body armour (+100 HP, fixed value 2 on MAX_HP).
		DataItem.SetItem("1", ePART_TYPE.BODY, new DataItem(1021, 0));
		Garrison(true);
		Click("btnCharacterInfo");
		Assert.True(IsActive<PopupCharacterInfo>());
		// The hp text is read before the battle so it can be compared with the battle unit. Both
		// must count the armour once, giving the table hp + 100 + 2.
		string shown = Popup<PopupCharacterInfo>().txtHp.text;

		StartBattle(1004);
		Assert.Equal(BattleManager.player.maxHP.ToString(), shown);
		Assert.Equal(TableManager._DATA_CHA.GetRow("1").m_HP + 100 + 2, BattleManager.player.maxHP);
	}

	[Fact]
	public void LevellingUpSpendsGoldAndMaterialsAndRefusesWhenShort()
	{
		Garrison(true);
		Click("btnCharacterManagerment");
		PopupCharacterSetting setting = Popup<PopupCharacterSetting>();
		Assert.True(IsActive<PopupCharacterSetting>());
		Data_LevelRow cost = TableManager._DATA_LEVEL.GetRow(1);

		// Nothing held: the button takes no tap and nothing changes.
		Click(setting.btnLevelUp, 2f);
		Assert.Equal(0, GameManager.CHARACTER.GetCharacterLevel("1"));

		// Each resource is given exactly its cost, plus 7 coin and 1 extra MAT_205. One level-up
		// must therefore leave 7 coin, 1 MAT_205 and 0 of the others.
		GameManager.AddCoin(cost.m_Need_Coin + 7);
		GameManager.AddMaterial(eITEM_INDEX.MAT_202, cost.m_Need_Mat1);
		GameManager.AddMaterial(eITEM_INDEX.MAT_203, cost.m_Need_Mat2);
		GameManager.AddMaterial(eITEM_INDEX.MAT_204, cost.m_Need_Mat3);
		GameManager.AddMaterial(eITEM_INDEX.MAT_205, cost.m_Need_Mat4 + 1);
		Click(Hero<PopupCharacterSetting>("1").btnToggle);
		Click(setting.btnLevelUp, 2f);

		Assert.Equal(1, GameManager.CHARACTER.GetCharacterLevel("1"));
		Assert.Equal(7, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(0, GameManager.GetMaterial(eITEM_INDEX.MAT_202));
		Assert.Equal(1, GameManager.GetMaterial(eITEM_INDEX.MAT_205));
		// A successful level-up also opens the level-up popup.
		Assert.True(IsActive<PopupCharacterLevelUp>());
	}
}
