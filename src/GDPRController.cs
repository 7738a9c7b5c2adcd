/*
 * Decides whether the player must give GDPR consent and shows the intro or settings consent dialog
 * when needed. A stored country code is matched against a fixed list; an unknown code is instead
 * resolved through CheckEUWebServer. Outcomes are saved in Prefs: is_GDPR_EU_Country for the
 * region and isAgreeGDPR for consent. Every path that does not need a dialog ends in PassGDPR,
 * which, like OnAgrre, calls the onAgree callback. Declining from the intro dialog ends the
 * process; declining from settings shows a close-app confirmation instead.
 */
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GDPRController : MonoBehaviour {

	public UILabel debugLabel;
	public GameObject introGDPRCheckObject;
	public GameObject settingGDPRCheckObject;
	public GameObject settingGDPRAppCloseObject;
	public GameObject loadingUI;

	public GameObject introCloseButton;
	public GameObject settingCloseButton;

	public Action onAgree;

	public bool isIntro;

	/// <summary>
	/// Compared case-insensitively with Common.gdprCountryCode, so a stored "DE" matches "de".
	/// </summary>
	private string[] gdprCountryCodes = {
		"gr", "nl", "dk", "de", "lv", "ro", "lu", "lt", "mt", "be", "bg", "se", "es", "sk", "si", "ie", "ee", "gb", "at", "it", "cz", "hr", "cy", "pt", "pl", "fr", "fi", "hu", "is", "li", "no"
	};

	/// <summary>
	/// True while any of the four panels is visible, including the loading UI.
	/// </summary>
	public bool isShow{
		get {
			return introGDPRCheckObject.activeInHierarchy || settingGDPRCheckObject.activeInHierarchy || settingGDPRAppCloseObject.activeInHierarchy || loadingUI.activeInHierarchy;
		}
	}

	/// <summary>
	/// Hides the dialogs and debug label but leaves loadingUI alone; Initialize turns it on.
	/// </summary>
	private void Awake() {
		debugLabel.gameObject.SetActive(false);
		introGDPRCheckObject.SetActive(false);
		settingGDPRCheckObject.SetActive(false);
		settingGDPRAppCloseObject.SetActive(false);
	}


	/// <summary>
	/// Must be run with StartCoroutine. When the code is unknown it returns right after starting
	/// CheckEUWebServer, which makes the decision later; otherwise it decides here after a short
	/// wait.
	/// </summary>
	public IEnumerator Initialize(Action onAgree, bool isIntro){

		this.onAgree = onAgree;

		this.isIntro = isIntro;

		UnityEngine.Debug.Log("gdpr - Initialize");

		loadingUI.SetActive(true);

		bool isStartGDPR = false;

		UnityEngine.Debug.Log("gdpr - Common.gdprCountryCode : " + Common.gdprCountryCode);

		// An unknown, "UN" or empty country code is resolved by asking the EU web server.
		if(Common.gdprCountryCode == "none" || Common.gdprCountryCode == "UN" || Common.gdprCountryCode == string.Empty || Common.gdprCountryCode == string.Empty){

			// Debug text is appended only if something has made the label active, since Awake
			// hides it.
			if(debugLabel.gameObject.activeInHierarchy){
				debugLabel.text += "\nNone GDPR Country Code, Start Check EU Web Server : " + Common.gdprCountryCode;
			}
			StartCoroutine(CheckEUWebServer());

		} else {

			for(int i=0; i<gdprCountryCodes.Length; ++i){
				if(gdprCountryCodes[i].Equals(Common.gdprCountryCode, StringComparison.OrdinalIgnoreCase)){
					isStartGDPR = true;
					break;
				}
			}

			// The decision and the hiding of the loading UI come at least 0.1 s after the loading
			// UI was shown.
			yield return new WaitForSeconds(0.1f);

			if(debugLabel.gameObject.activeInHierarchy){
				debugLabel.text += "\nCheck GDPR Country Code : " + Common.gdprCountryCode + " , " + isStartGDPR.ToString();
			}
			UnityEngine.Debug.Log("Check GDPR Country Code : " + Common.gdprCountryCode + " , " + isStartGDPR.ToString());
		
			if(isStartGDPR){

				Prefs.SetBoolean(PrefsKeys.is_GDPR_EU_Country, true);

				Common.isGDPRCountry = true;

				// Once OnAgrre has stored consent, later runs skip the dialog and go straight to
				// PassGDPR.
				if(!Prefs.GetBoolean(PrefsKeys.isAgreeGDPR, false)){
					OnStartGDPRCheck(isIntro);
				}else{
					PassGDPR();
				}

			}else{

				Prefs.SetBoolean(PrefsKeys.is_GDPR_EU_Country, false);

				PassGDPR();

			}
		}
	}

	/// <summary>
	/// Hides the loading UI and shows exactly one of the two dialogs; both close buttons are
	/// enabled in either mode.
	/// </summary>
	public void OnStartGDPRCheck(bool isIntro){

		this.isIntro = isIntro;

		loadingUI.SetActive(false);

		if(isIntro){
			introGDPRCheckObject.SetActive(true);
			settingGDPRCheckObject.SetActive(false);
		}else{
			introGDPRCheckObject.SetActive(false);
			settingGDPRCheckObject.SetActive(true);
		}

		introCloseButton.SetActive(true);
		settingCloseButton.SetActive(true);

	}

	/// <summary>
	/// Consent is written before onAgree runs, so the callback already sees isAgreeGDPR as true.
	/// </summary>
	public void OnAgrre(){

		if(introGDPRCheckObject.activeInHierarchy){
			introGDPRCheckObject.SetActive(false);
		}

		if(settingGDPRCheckObject.activeInHierarchy){
			settingGDPRCheckObject.SetActive(false);
		}

		Prefs.SetBoolean(PrefsKeys.isAgreeGDPR, true);

		if(onAgree != null){
			onAgree();
		}
	}

	/// <summary>
	/// In intro mode declining quits at once; in settings mode it opens the close-app panel, which
	/// OnClickAppQuit or OnClickCloseAppQuit then resolves.
	/// </summary>
	public void OnDisagree(){

		if(isIntro){
			AppQuit();
		}else{
			settingGDPRAppCloseObject.SetActive(true);
		}

	}

	public void OnCloseSettingGDPRCheckObject(){
		if(settingGDPRCheckObject.activeInHierarchy){
			settingGDPRCheckObject.SetActive(false);
		}
	}

	public void OnClickAppQuit(){
		AppQuit();
	}

	public void OnClickCloseAppQuit(){
		settingGDPRAppCloseObject.SetActive(false);
	}

	/// <summary>
	/// Also reached for players outside the list or with earlier consent, so onAgree fires on every
	/// successful path, not only after a fresh agreement.
	/// </summary>
	public void PassGDPR(){
		
		loadingUI.SetActive(false);

		if(introGDPRCheckObject.activeInHierarchy){
			introGDPRCheckObject.SetActive(false);
		}

		if(settingGDPRCheckObject.activeInHierarchy){
			settingGDPRCheckObject.SetActive(false);
		}

		if(onAgree != null){
			onAgree();
		}
	}

	public void OnClickLearnMoreButton(){
		Application.OpenURL("http://gdprinfo.example:33364/GdprServer/aosdesc.html");
	}
		
	/// <summary>
	/// Polls the request each frame and gives up once the summed frame time passes 3 s. A timeout
	/// or error counts as an EU country, so consent is asked unless already given. Only a reply of
	/// exactly "Y" means EU; any other text, including empty, means not EU.
	/// </summary>
	private IEnumerator CheckEUWebServer(){

		string url = "http://gdprinfo.example:33364/GdprServer/euip.aspx";

		float timer = 0f;
		float timeOut = 3f;

		bool failed = false;

		WWW www = new WWW(url);

		do{
			if(timer > timeOut){
				failed = true;
				break;
			}
			timer += Time.deltaTime;
			yield return null;
		}while(!www.isDone);

		if(failed || !string.IsNullOrEmpty(www.error)){
			
			UnityEngine.Debug.LogError("www.error=" + www.error);

			if(debugLabel.gameObject.activeInHierarchy){
				debugLabel.text += "\nChecked EU Web Server WWW error OR TimeOut";
			}

			www.Dispose();
			Common.isGDPRCountry = true;

			Prefs.SetBoolean(PrefsKeys.is_GDPR_EU_Country, true);

			if(!Prefs.GetBoolean(PrefsKeys.isAgreeGDPR, false)){
				OnStartGDPRCheck(isIntro);
			}else{
				PassGDPR();
			}
			// Stops here so the Dispose at the end is not reached a second time.
			yield break;
		}

		if(debugLabel.gameObject.activeInHierarchy){
			debugLabel.text += "\nChecked EU Web Server : " + www.text;
		}


		if(www.text == "Y"){

			Common.isGDPRCountry = true;

			Prefs.SetBoolean(PrefsKeys.is_GDPR_EU_Country, true);

			if(!Prefs.GetBoolean(PrefsKeys.isAgreeGDPR, false)){
				OnStartGDPRCheck(isIntro);
			}else{
				PassGDPR();
			}

		} else {

			Common.isGDPRCountry = false;

			Prefs.SetBoolean(PrefsKeys.is_GDPR_EU_Country, false);

			PassGDPR();
		}

		www.Dispose();
	}

	/// <summary>
	/// Escape acts only in intro mode, with the loading UI hidden and the intro dialog showing; it
	/// then quits the same way as declining.
	/// </summary>
	private void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			if(isIntro){

				if(loadingUI.gameObject.activeInHierarchy){
					return;
				}

				if(introGDPRCheckObject.activeInHierarchy){
					AppQuit();
				}else{
					return;
				}

			}else{
				return;
			}
		}
	}

	public void AppQuit(){

		StartCoroutine(OnConfirmAppQuit());

	}

	/// <summary>
	/// Clears stored consent first, so the next launch asks again, then shows the loading UI for
	/// 0.5 s before ending the process.
	/// </summary>
	IEnumerator OnConfirmAppQuit(){

		Prefs.SetBoolean(PrefsKeys.isAgreeGDPR, false);

		loadingUI.SetActive(true);

		yield return new WaitForSeconds(0.5f);

		loadingUI.SetActive(false);

		foreach(ProcessThread pt in Process.GetCurrentProcess().Threads){
			pt.Dispose();
		}

		Process.GetCurrentProcess().Kill();

		Application.Quit();
	}

	public void GameRestart(){
		SceneManager.LoadScene(GameManager.SCENE_TITLE);
	}
}
