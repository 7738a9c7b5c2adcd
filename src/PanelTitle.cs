/*
 * Runs the title screen. It logs analytics on start and keeps the start button disabled while a
 * coroutine works through the pre-start steps: a GDPR popup, Korean access terms, a network check
 * and the more-game call. After that the button loads either the opening scene, once, or the
 * garrison scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class PanelTitle : PanelBase
{
    public UIWidget		btnStart;
    public UILabel		txtVersion;


    void Start()
    {
		AnalyticsManager.GameStart ();
		AnalyticsManager.CheckAndPlayStep (ePLAY_STEP.title);

        NGUIExtensions.SetEventOnClick (btnStart, delegate (GameObject go)
		{
			AnalyticsManager.GameStartComplete();

			if (GameManager.SHOW_OPENNING) 
			{
				// Clearing the flag before loading means later taps go straight to the garrison
				// scene.
				GameManager.SHOW_OPENNING = false;
				SceneManager.LoadScene (GameManager.SCENE_OPENING, LoadSceneMode.Single);
			}
			else 
			{
				SceneManager.LoadScene (GameManager.SCENE_GARRISON, LoadSceneMode.Single);
			}
		});

        txtVersion.text = "Ver" + BuildManager.instance.GAME_VERSION;

		this.btnStart.enabled = false;

		StartCoroutine(coShowOpenningButton());
    }

    IEnumerator coShowOpenningButton()
    {
        yield return new WaitForSeconds(2f);

		// The GDPR popup is shown when the preference is missing, since it defaults to true. The
		// coroutine then waits, checking each frame, until the popup closes.
		if(Prefs.GetBoolean(PrefsKeys.is_GDPR_EU_Country, true))
		{
			PopupManager.ActivePopup<PopupGDPR>(new PopupGDPR.Params { isIntro = true });
			yield return new WaitForEndOfFrame();
			while(PopupManager.IsActive<PopupGDPR>())
			{
				yield return null;
			}
		}
		else
		{
			Common.isGDPRCountry = false;
		}

		switch(SHString._Localize)
		{
		case SHString.eLocalize.KOR:
			if(GameManager.ACCESS_TERMS_KOR == false)
			{
				PopupManager.ActivePopup<PopupAccessTerms>();
				yield return new WaitForEndOfFrame();
				while(PopupManager.IsActive<PopupAccessTerms>())
				{
					yield return null;
				}
			}
			break;	
		default:
			break;	
		}	

		// With no network only a message is shown and the more-game call is skipped. In every path
		// the start button is re-enabled at the end.
		if(Application.internetReachability == NetworkReachability.NotReachable)
			PopupMessageBox.Show(STR.TXT_POP_NET_CHECK);
		else if(GameManager.SHOW_OPENNING == false)
		{
			yield return SDKManager.VELROVO.coMoreGame();
		}

        this.btnStart.enabled = true;
    }

    protected override void OnShow (PanelParam param)
	{

    }
    protected override void OnHide()
    {

    }
}
