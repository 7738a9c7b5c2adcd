using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Jobs A.1-4: boot and start game, consent, opening, quit.</summary>
public class TitleTests : GameTest
{
	[Fact]
	public void BootLoadsTheTitleWhoseStartPlaysTheOpeningOnceThenGoesToTheGarrison()
	{
		Host.CreateSceneObject("InitScene", null, typeof(InitScene));
		Run(1f);
		Assert.Equal("00_TitleScene", SceneManager.GetActiveScene().name);
		// The first play seeds the two shops.
		Assert.Equal(eBUILD_TYPE.ARMOR_SHOP, GameManager.BUILD.GetType(0));
		Assert.Equal(eBUILD_TYPE.WEAPON_SHOP, GameManager.BUILD.GetType(1));
		Assert.Equal(eBUILD_STATE.COMPLETE, GameManager.BUILD.GetState(0));
		PanelTitle title = Find<PanelTitle>();
		Assert.False(title.btnStart.enabled);
		Run(2f);
		Assert.True(title.btnStart.enabled);

		Click(title.btnStart);
		Assert.Equal("04_OpeningScene", SceneManager.GetActiveScene().name);
		Assert.Equal(0, PlayerPrefs.GetInt("SHOW_OPENNING", 1));

		Load("00_TitleScene", 3f);
		Click(Find<PanelTitle>().btnStart);
		Assert.Equal("01_GarrisonScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void OpeningSkipStartsTheTutorialBattleOnlyTheFirstTime()
	{
		Load("04_OpeningScene", 0.5f);
		Click("btnSkip");
		Assert.Equal("02_BattleScene", SceneManager.GetActiveScene().name);
		Assert.Equal(BattleManager.TUTORIAL_STAGE, BattleManager.SELECT_STAGE);
		Assert.Equal(0, PlayerPrefs.GetInt("FIRST_OPENNING", 1));

		// Played to its end the second time, the opening leads to the garrison.
		Load("04_OpeningScene", 8f);
		Assert.Equal("01_GarrisonScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void KoreanTermsHoldTheStartButtonUntilBothAreAccepted()
	{
		PlayerPrefs.SetInt("LOCALIZE_STRING", (int)SHString.eLocalize.KOR);
		Load("00_TitleScene", 3f);
		PopupAccessTerms terms = PopupManager.GetInstance<PopupAccessTerms>();
		Assert.True(PopupManager.IsActive<PopupAccessTerms>());

		Click(terms.tgAccess0);
		Assert.True(PopupManager.IsActive<PopupAccessTerms>());
		Assert.False(Find<PanelTitle>().btnStart.enabled);

		Click(terms.tgAccess1);
		Assert.False(PopupManager.IsActive<PopupAccessTerms>());
		Assert.Equal(1, PlayerPrefs.GetInt("ACCESS_TERMS_KOR"));
		Assert.True(Find<PanelTitle>().btnStart.enabled);

		// Accepted once, the terms are not asked again.
		Load("00_TitleScene", 3f);
		Assert.False(PopupManager.IsActive<PopupAccessTerms>());
		Assert.True(Find<PanelTitle>().btnStart.enabled);
	}

	[Fact]
	public void GdprAsksOnlyInTheEuAndKeepsTheAgreement()
	{
		Load("00_TitleScene", 0.5f);
		PopupGDPR popup = PopupManager.GetInstance<PopupGDPR>();
		GDPRController gdpr = popup.controller;
		int passed = 0;

		// As PopupGDPR shows it at the title when the device is online (offline, it closes at once).
		popup.gameObject.SetActive(true);
		Common.gdprCountryCode = "DE";
		gdpr.StartCoroutine(gdpr.Initialize(() => passed++, true));
		Run(0.5f);
		Assert.True(gdpr.introGDPRCheckObject.activeInHierarchy);
		Assert.Equal(0, passed);
		Click("btnAgree");
		Assert.False(gdpr.isShow);
		Assert.Equal(1, passed);
		Assert.True(Prefs.GetBoolean(PrefsKeys.isAgreeGDPR));
		Assert.True(Prefs.GetBoolean(PrefsKeys.is_GDPR_EU_Country));

		// Agreed before: passes at once.
		gdpr.StartCoroutine(gdpr.Initialize(() => passed++, true));
		Run(0.5f);
		Assert.False(gdpr.introGDPRCheckObject.activeInHierarchy);
		Assert.Equal(2, passed);

		// Outside the EU: no question, and the country is saved as not EU.
		Common.gdprCountryCode = "kr";
		gdpr.StartCoroutine(gdpr.Initialize(() => passed++, true));
		Run(0.5f);
		Assert.False(gdpr.isShow);
		Assert.Equal(3, passed);
		Assert.False(Prefs.GetBoolean(PrefsKeys.is_GDPR_EU_Country, true));

		// An unknown country asks the EU web server; unreachable, it counts as the EU and asks.
		Prefs.SetBoolean(PrefsKeys.isAgreeGDPR, false);
		Common.gdprCountryCode = "none";
		gdpr.StartCoroutine(gdpr.Initialize(() => passed++, true));
		Run(0.5f);
		Assert.True(gdpr.introGDPRCheckObject.activeInHierarchy);
		Assert.Equal(3, passed);
		Assert.True(Prefs.GetBoolean(PrefsKeys.is_GDPR_EU_Country));
	}

	[Fact]
	public void EscapeOpensTheExitPopupInTitleAndGarrison()
	{
		Load("00_TitleScene", 3f);
		PopupManager.CloseAll();
		Host.PressKey(KeyCode.Escape);
		Run(0.2f);
		PopupExit exit = PopupManager.GetInstance<PopupExit>();
		Assert.True(PopupManager.IsActive<PopupExit>());
		Assert.Equal(STR.SYS_POPUP_GAME_EXIT, exit.txtMessage.text);
		Click(exit.btnMoreGame);
		Assert.False(PopupManager.IsActive<PopupExit>());
		Assert.True(PopupManager.IsActive<PopupMoreGame>());

		Garrison();
		PopupManager.CloseAll();
		Host.PressKey(KeyCode.Escape);
		Run(0.2f);
		Assert.True(PopupManager.IsActive<PopupExit>());
		// A second Escape closes the top popup, as Cancel does.
		Host.PressKey(KeyCode.Escape);
		Run(0.2f);
		Assert.False(PopupManager.IsActive<PopupExit>());
	}
}
