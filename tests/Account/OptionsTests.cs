// Options (settings, language, cloud save, support and the Mobi door check) and coupons.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OptionsTests : GameTest
{
	/// <summary>
	/// Builds a garrison panel and opens the options popup from it. Calling it again later reopens
	/// the popup, so the toggles are rebuilt from the saved prefs.
	/// </summary>
	PopupOption Options()
	{
		PanelMain main = Garrison();
		Click(main.btnOption);
		PopupOption option = Popup<PopupOption>();
		Assert.True(option.gameObject.activeInHierarchy);
		return option;
	}

	[Fact]
	public void SettingsTogglesAreSavedAndShownAgain()
	{
		PopupOption option = Options();
		// One tap on each toggle from its starting state stores BGM and FX volume 0, VIBRATION 1,
		// LOW_MODE 1, controller size 1.5 and BATTLE_TUTORIAL 1.
		Click(option.tgBGM);
		Click(option.tgFX);
		Click(option.tgVibrate);
		Click(option.tgLowMode);
		Click(option.tgController);
		Click(option.tgTutorial);

		Assert.Equal(0f, PlayerPrefs.GetFloat("VOLUME_BGM", -1f));
		Assert.Equal(0f, PlayerPrefs.GetFloat("VOLUME_FX", -1f));
		Assert.Equal(1, PlayerPrefs.GetInt("VIBRATION"));
		Assert.Equal(1, PlayerPrefs.GetInt("LOW_MODE"));
		// Low mode also caps Application.targetFrameRate at 30 straight away, not only in the
		// saved pref.
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(1.5f, PlayerPrefs.GetFloat("CONTROLLER_SIZE"));
		Assert.Equal(1, PlayerPrefs.GetInt("BATTLE_TUTORIAL"));

		Click(option.tgPushAlarm);
		Assert.Equal(1, PlayerPrefs.GetInt("PUSH_ALARM"));
		// Only the part of SYS_POPUP_PUSH_AGREE before its first '[' is compared, so whatever the
		// message puts from there on does not affect the match.
		Assert.StartsWith(STR.SYS_POPUP_PUSH_AGREE.Split('[')[0], Message);

		option = Options();
		// The reopened popup shows true for BGM, FX, controller and tutorial and false for
		// vibrate, low mode and push alarm. This pins how each toggle's value maps to the pref
		// these taps saved.
		Assert.True(option.tgBGM.value && option.tgFX.value && option.tgController.value && option.tgTutorial.value);
		Assert.False(option.tgVibrate.value || option.tgLowMode.value || option.tgPushAlarm.value);
		Click(option.tgBGM);
		// A second BGM tap stores volume 1 again, so the toggle both mutes and restores.
		Assert.Equal(1f, PlayerPrefs.GetFloat("VOLUME_BGM"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void LanguageChangeIsAskedSavedAndReloadsTheTitle()
	{
		PopupOption option = Options();
		UIToggle[] buttons = option.gridLanguage.GetComponentsInChildren<UIToggle>();
		// The second language button is Korean. The first one, selected at start, matches the ENG
		// locale asserted below.
		Assert.Equal("Korean", buttons[1].GetComponent<UILabel>().text);
		Assert.True(buttons[0].value);

		Click(buttons[1]);
		// Declining the confirmation must undo the toggle change: English stays selected and
		// SHString._Localize stays ENG.
		Answer(false);
		Assert.True(buttons[0].value);
		Assert.False(buttons[1].value);
		Assert.Equal(SHString.eLocalize.ENG, SHString._Localize);

		Click(buttons[1]);
		// Accepting stores KOR's enum value under LOCALIZE_STRING and sends the game back to the
		// title scene.
		Answer(true);
		Assert.Equal((int)SHString.eLocalize.KOR, PlayerPrefs.GetInt("LOCALIZE_STRING"));
		Assert.Equal(GameManager.SCENE_TITLE, SceneManager.GetActiveScene().name);
		Assert.Empty(Errors);
	}

	[Fact]
	public void CloudSaveAndLoadAskForSignInWhichFails()
	{
		PopupOption option = Options();

		Click(option.btnSave);
		// Save first asks for Play Games sign-in with a plain message box, not the yes/no box. OK
		// then tries the sign-in, which fails and shows the failure message.
		Assert.Equal(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, Message);
		Assert.False(Popup<PopupMessageBoxYN>().gameObject.activeInHierarchy);
		OK();
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		OK();

		// Load takes the same path and leaves the session signed out.
		Click(option.btnLoad);
		Assert.Equal(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, Message);
		OK();
		Assert.Equal(STR.POPUP_LOGIN_FAIL_GPGS, Message);
		Assert.False(SDKManager.GPGS.isLogin);
		Assert.Empty(Errors);
	}

	[Fact]
	public void ContactOpensTheHelpPageAndMobiDoorGivesNothingWithoutTheServer()
	{
		PopupOption option = Options();

		Click(option.btnContact);
		// The contact button's target is checked through the line that opening a URL writes to
		// Log.
		Assert.Contains("open url: https://support.example/hc/en-us", Log);

		// No server: the check's error path (PublisherServerTests pays a grant).
		Click(option.btnMobiDoor);
		// The door check finishes later than the tap, so the test waits until Message is set
		// before reading it.
		RunUntil(() => Message != null);
		Assert.Equal(STR.SYS_POPUP_MOBI_DOOR_REQUEST_EMPTY, Message);
		// The empty answer pays no cash.
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		Assert.Empty(Errors);
	}

	[Fact]
	public void CouponFromTheOptionsPaysOnceAndWrongCodesPayNothing()
	{
		PopupOption option = Options();
		Click(option.btnCoupon);
		PopupEnterCoupon coupon = Popup<PopupEnterCoupon>();
		Assert.True(coupon.gameObject.activeInHierarchy);

		// An unknown code shows the unknown-coupon message and pays nothing.
		coupon.inText.value = "NOSUCHCODE";
		Click(coupon.btnOK);
		Assert.Equal(STR.SYS_POPUP_COUPON_UNKNOWN, Message);
		OK();
		Assert.Equal(0, GameManager.ACCOUNT.totalCoin);

		// The code padded with spaces is still accepted. It pays the KNIGHTS row's 5000 coin and
		// 100 cash and shows its POPUP_COUPON_001 text.
		coupon.inText.value = " KNIGHTS ";
		Click(coupon.btnOK);
		Assert.Equal(SHString.To("POPUP_COUPON_001"), Message);
		OK();
		Assert.Equal(5000, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(100, GameManager.ACCOUNT.totalCash);

		// The same code entered again answers expired and leaves both totals unchanged, so the
		// coupon pays once.
		coupon.inText.value = "KNIGHTS";
		Click(coupon.btnOK);
		Assert.Equal(STR.SYS_POPUP_COUPON_EXPIRE, Message);
		Assert.Equal(5000, GameManager.ACCOUNT.totalCoin);
		Assert.Equal(100, GameManager.ACCOUNT.totalCash);
		Assert.Empty(Errors);
	}
}
