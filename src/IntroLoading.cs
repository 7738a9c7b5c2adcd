/*
 * Runs the boot scene. Awake initialises prefs and platform tools and fills the country codes.
 * Start either runs the GDPR consent flow or skips it, and both paths end in OnAgreeGDPR, which
 * loads more-game data, waits two seconds and then loads the Lobby scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroLoading : MonoBehaviour
{
	public UIRoot uiRoot;

	public GDPRController gdprController;

	void Awake()
	{		
		Prefs.Initialize();		
		PlatformToolsManager.Instance.Initialize();

		Common.GetCountryCode();
		Common.GetGDPRCountryCode();
	}

	// Use this for initialization
	public void Start ()
	{
		OnCheckGDPR();
	}

	public void OnCheckGDPR ()
	{
		// The default of true means a device that has never stored this key goes through the
		// consent flow.
		if (Prefs.GetBoolean(PrefsKeys.is_GDPR_EU_Country, true)) //한번도 설정한적이없으면
		{
			StartCoroutine(gdprController.Initialize(OnAgreeGDPR, true));
		}
		else
		{
			Common.isGDPRCountry = false;
			OnAgreeGDPR();
		}
	}
	public void OnAgreeGDPR()
	{
		StartCoroutine(GameLoadingStart());
	}

	IEnumerator GameLoadingStart() //gdpr 관련 체크 처리 완료 후 실행 코루틴 뭉텅이
	{
		yield return StartCoroutine(MoreGameManager.Instance.Initialize());

		yield return new WaitForSeconds(2f); //로딩 대기 2초

		AsyncOperation asyncSceneOper = SceneManager.LoadSceneAsync("Lobby", LoadSceneMode.Single);
		asyncSceneOper.allowSceneActivation = false; //비동기로딩 완료되더라도 화면 전환되지 않도록 설정
		while (!asyncSceneOper.isDone) //로딩 진행
		{
			if (asyncSceneOper.progress == 0.9f)
			{
				asyncSceneOper.allowSceneActivation = true; //로딩이 완료되면 화면전환
			}
			yield return null;
		}
	}
}
