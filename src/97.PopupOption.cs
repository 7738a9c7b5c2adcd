/*
 * Builds the options screen. Start wires the controls once through InitGame, InitLanguage and
 * InitInfo; OnShow only re-marks the current language, and Update mirrors the login state each
 * frame. Settings are read from and written straight to static fields on GameManager, LcAudio,
 * TutorialManager, GameController and SHString. Several toggles are inverted, so checked means the
 * feature is off. Cloud save and load ask for confirmation and need SDKManager.GPGS login, and
 * changing the language reloads the title scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PopupOption : PopupBase
{
	public UIButton btnHide;
	public UIWidget btnCheat;

	public UILabel[] txtGameMenu;
	public UIToggle tgTutorial;
	public UIToggle tgBGM;
	public UIToggle tgFX;
	public UIToggle tgVibrate;
	public UIToggle tgLowMode;
	public UIToggle tgPushAlarm;
	public UIToggle tgController;
	public UIButton btnSave;
	public UIButton btnLoad;
	public UIButton btnOpenning;
	public UILabel txtOpenning;


	[System.Serializable]
	public class UILanguageButton
	{
		public UIToggle btn;
		public UILabel txt;
	}
	[HideInInspector]
	public List<UILanguageButton> mLanguageList = new List<UILanguageButton>();
	public UIGrid gridLanguage;

	public UILabel txtGameVersion;
	public UILabel txtReview;
	public UILabel txtContact;
	public UILabel txtMobiDoor;
	public UILabel txtUserID;
	public UILabel txtFacebookFanPage;
	public UIToggle btnGooglePlay;
	public UIToggle btnGameCenter;
	public UIButton btnFacebook;
	public UIButton btnReview;
	public UIButton btnContact;
	public UIButton btnCoupon;
	public UIButton btnMobiDoor;
	public UIButton btnGdpr;
	public UIButton btnFacebookFan;

	public GameObject goVirbrate;
	public GameObject goGooglePlayLogin;
	public GameObject goGameCenterLogin;

	// Use this for initialization
	void Start () {
		btnHide.SetEventOnClick((go) => { Hide(); });

		btnCheat.SetActive(false);

		InitGame();
		InitLanguage();
		InitInfo();
	}

	protected override void OnShow(IParam obj)
	{
		UpdateLanguageButtons();
	}
	protected override void OnHide()
	{
	}

	// Update is called once per frame
	void Update () {
		// Set every frame from SDKManager.GPGS.isLogin, so a click on either toggle is overwritten
		// on the next frame.
		btnGooglePlay.value = SDKManager.GPGS.isLogin;
		btnGameCenter.value = SDKManager.GPGS.isLogin;
	}

	void UpdateLanguageButtons()
	{
		for (int i = 0; i < mLanguageList.Count; ++i)
		{
			// Checks only the button whose index equals the current language's enum value.
			mLanguageList[i].btn.value = (int)SHString._Localize == i;
		}
	}
	void InitGame()
	{
		for (int i = 0; i < txtGameMenu.Length; ++i)
		{
			// Null entries are skipped, but each label still uses its array index i as the key
			// suffix.
			if (null == txtGameMenu[i])
				continue;
			txtGameMenu[i].text = STR.To("SYS_UI_GAME_OPTION_", i);	
		}
		tgTutorial.value = !TutorialManager.isBattleTutorial;
		tgTutorial.SetEventOnClick((go) => {
			TutorialManager.isBattleTutorial = !tgTutorial.value;
		});
		// Checked means muted. A click sets BGM volume to 0 when checked and 1 when not; the FX
		// toggle below uses 0.6 instead of 1.
		tgBGM.value = LcAudio._VolumeBGM == 0;
		tgBGM.SetEventOnClick((go) => {
			LcAudio._VolumeBGM = (tgBGM.value ? 0 : 1);
		});
		tgFX.value = LcAudio._VolumeFX == 0;
		tgFX.SetEventOnClick((go) => {
			LcAudio._VolumeFX = (tgFX.value ? 0 : 0.6f);
		});
		// Checked means vibration is off; turning vibration on calls Handheld.Vibrate once.
		tgVibrate.value = !GameManager.VIBRATION;
		tgVibrate.SetEventOnClick((go) => {
			GameManager.VIBRATION = !tgVibrate.value;
			if (GameManager.VIBRATION)
				Handheld.Vibrate();
		});
		// Checked means low mode is off; the quality mode is reapplied right after the flag
		// changes.
		tgLowMode.value = !GameManager.LOW_MODE;
		tgLowMode.SetEventOnClick((go) => {
			GameManager.LOW_MODE = !tgLowMode.value;
			GameManager.SetUpQualityMode();
		});
		tgPushAlarm.value = !GameManager.PUSH_ALARM;
		tgPushAlarm.SetEventOnClick((go) => {
			GameManager.PUSH_ALARM = !tgPushAlarm.value;
			if (GameManager.PUSH_ALARM)
			{
				// The tokens [#Y], [#M] and [#D] are replaced with the year, month and day from
				// the device clock.
				PopupMessageBox.Show(STR.SYS_POPUP_PUSH_AGREE
					.Replace("[#Y]", System.DateTime.Now.Year.ToString())
					.Replace("[#M]", System.DateTime.Now.Month.ToString())
					.Replace("[#D]", System.DateTime.Now.Day.ToString())
				);
			}
		});
		// An exact float compare: only a stored size of 1.5 shows as checked, and unchecking
		// stores 1.
		tgController.value = GameController.CONTROLLER_SIZE == 1.5f;
		tgController.SetEventOnClick((go) => {
			GameController.CONTROLLER_SIZE = tgController.value ? 1.5f : 1f;;
		});

		btnSave.SetEventOnClick((go) => {
			// Without login, closing the message box starts the login instead of saving.
			if (SDKManager.GPGS.isLogin)
			{
				PopupMessageBoxYN.Show(STR.POPUP_SAVE_DATA, (yn) => {
					if (yn)
					{
						CloudManager.SaveToCloud();
					}
				});
			}
			else
			{
				PopupMessageBox.Show(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, () => {
					SDKManager.GPGS.Login();
				});
			}
		});
		btnLoad.SetEventOnClick((go) => {
			if (SDKManager.GPGS.isLogin)
			{
				PopupMessageBoxYN.Show(STR.POPUP_LOAD_DATA, (yn) => {
					if (yn)
					{
						CloudManager.LoadFromCloud();
					}
				});
			}
			else
			{
				PopupMessageBox.Show(STR.POPUP_NEED_GOOGLEPLAY_LOGIN, () => {
					SDKManager.GPGS.Login();
				});
			}
		});
		btnOpenning.SetEventOnClick((go) => {
			// The flag is cleared before the opening scene loads, and that scene replaces the
			// loaded scenes in single mode.
			GameManager.SHOW_OPENNING = false;
			SceneManager.LoadScene(GameManager.SCENE_OPENING, LoadSceneMode.Single);
		});
		txtOpenning.text = STR.TXT_SHOW_OPENNING;
    	
		goVirbrate.SetActive(!GameManager.IS_IPAD);
	}
	void InitLanguage()
	{
		// Runs once; the guard keeps a second call from adding duplicate entries and handlers.
		if (mLanguageList.Count == 0)
		{
			var list = gridLanguage.GetComponentsInChildren<UIToggle>();
			var current = (int)SHString._Localize;
			for (int i = 0; i < list.Length; ++i)
			{
				var btn = new UILanguageButton();
				btn.txt = list[i].GetComponentInChildren<UILabel>();
				btn.txt.text = STR.To("SYS_UI_LANGUAGE_", i);	 
				btn.btn = list[i];
				// Toggles at or past the supported language count are hidden.
				btn.btn.SetActive(SHString.SuppotedLanguageCount > i);
				btn.btn.value = current == i;
				btn.btn.SetEventOnClick((go) => {
					// The clicked toggle's position in mLanguageList gives the language index;
					// clicking the current language does nothing.
					int idx = mLanguageList.FindIndex(r => { return r.btn.gameObject == go; });
					if (idx != -1 && (int)SHString._Localize != idx)
					{
						PopupMessageBoxYN.Show(STR.POPUP_LANGUAGE_CHANGE, (tf) => {
							if (tf)
							{
								SHString._Localize = (SHString.eLocalize)idx;

								SceneManager.LoadScene(GameManager.SCENE_TITLE, LoadSceneMode.Single);
							}
							else
							{
								// Puts the check marks back on the current language after a
								// declined change.
								UpdateLanguageButtons();
							}
						});
					}
				});
				mLanguageList.Add(btn);
			}
			gridLanguage.Reposition();
		}
	}

	void InitInfo()
	{
		txtContact.text = STR.SYS_UI_BTN_CONTACT;
    	btnContact.SetEventOnClick((go) => {
    		// Opens one support page for Korean and another for every other language.
    		if (SHString._Localize == SHString.eLocalize.KOR)
				Application.OpenURL("https://support.example/hc/ko");
			else
				Application.OpenURL("https://support.example/hc/en-us");
		});
		txtMobiDoor.text = STR.SYS_BTN_MOBI_DOOR_OK;
		btnMobiDoor.SetEventOnClick((go) => {
			StartCoroutine(SDKManager.VELROVO.coStartVelrovoDoorCheck());
		});
		btnCoupon.SetEventOnClick((go) => {
			PopupManager.ActivePopup<PopupEnterCoupon>();
		});
		txtFacebookFanPage.text = STR.TXT_BTN_FACEBOOK_FAN_PAFE;
		btnFacebookFan.SetEventOnClick((go) => {
			Application.OpenURL("https://www.facebook.com/examplefanpage");
		});
		Debug.Log(Common.gdprCountryCode);
		// The button is shown only for GDPR countries, and the popup it opens has isIntro set to
		// false.
		btnGdpr.SetActive(Common.isGDPRCountry);
		btnGdpr.SetEventOnClick((go) => {
			PopupManager.ActivePopup<PopupGDPR>(new PopupGDPR.Params() {
				isIntro = false
			});
		});

		txtUserID.text = "UserID : " + SDKManager.VELROVO.UserID;
		txtGameVersion.text = "Ver " + BuildManager.instance.GAME_VERSION;
	}
}
