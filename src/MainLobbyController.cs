/*
 * Runs the main lobby screen. Awake does one-time preference and platform setup, picks the UI fit
 * axis from the screen shape, shows or hides the GDPR button, and derives a short support ID from
 * a stored UUID. Start may auto-open the more-games popup, and the button handlers load and open
 * that popup, ask a support server for a coin reward, or start the GDPR check. The loading panel
 * stays visible while work runs and makes Escape do nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

public class MainLobbyController : MonoBehaviour
{	
	public UIRoot uiRoot;
	public GameObject loadingTopPanel;
	public UIButton gdprButton;//GDPR 국가 버튼
	public UIAnchor centerAnchor;

	private string userSuppotUUID = string.Empty;
	private string csUserUUID = string.Empty;

	public UILabel userIDLabel;

	public UILabel logTextLabel;

	public GDPRController gdprController;

	int supportRewardRequest = 0;
	
	// Use this for initialization
	void Awake()
	{
		if (!Prefs.init)
		{
			Prefs.Initialize();		
			PlatformToolsManager.Instance.Initialize();

			Common.GetCountryCode();
			Common.GetGDPRCountryCode();
		}

		// 1.7777778 is 16:9 in portrait. Screens taller than that fit width, so 2340x1080 (about
		// 2.17) fits width; shorter ones fit height, so 1280x1024 (0.8) fits height.
		if (1.7777778f < (float)Screen.height / (float)Screen.width)
		{
			uiRoot.fitWidth = true;
			uiRoot.fitHeight = false;
		}
		else
		{
			uiRoot.fitWidth = false;
			uiRoot.fitHeight = true;
		}

		// The button also stays visible outside GDPR countries once the user has agreed.
		if (Common.isGDPRCountry || Prefs.GetBoolean(PrefsKeys.isAgreeGDPR, false))
		{
			gdprButton.gameObject.SetActive(true);
		}
		else
		{
			gdprButton.gameObject.SetActive(false);
		}

		//user ID = 제외 12자리(UUID 가 너무 기니 label 에 출력될 때 뒤 12자리만 출력)
		if (Prefs.GetString(PrefsKeys.userSuppotUUID, string.Empty) == string.Empty) //최초 실행시 랜덤값으로 userSuppotUUID, csUserUUID 생성
		{
			userSuppotUUID = PlatformToolsManager.Instance.GetDeviceUUID();
			Prefs.SetString(PrefsKeys.userSuppotUUID, userSuppotUUID);
		}
		else //userSuppotUUID, csUserUUID 가 있는 경우
		{
			userSuppotUUID = Prefs.GetString(PrefsKeys.userSuppotUUID, string.Empty);
		}
		// Keeps only the last 12 characters for display, and this value is also sent as the
		// support request idx. A stored UUID shorter than 12 characters makes the start index
		// negative, and Substring throws.
		csUserUUID = userSuppotUUID.Substring(userSuppotUUID.Length - 12);
		userIDLabel.text = "User ID : " + csUserUUID;

		userIDLabel.text += "\n\n User GDPR Country Code : " + Common.gdprCountryCode;
	}

	void Start()
	{
		CheckFirstShowMoreGame();
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// While loading runs, Escape is ignored so the popup cannot close mid-request.
			if (loadingTopPanel.activeInHierarchy)
			{
				return;
			}
			else
			{
				var container = GameObject.FindObjectOfType<MoreGameContainer>();
				if (container != null)
				{
					container.OnClose();
				}
			}
		}
	}

	//처음 실행했는지 체크. 최초실행시 moregame 을 띄우고 save 처리
	public void CheckFirstShowMoreGame()
	{
		// The flag defaults to true, so the first run only clears it. Every branch sets
		// isFirstShowMoreGame, so the popup opens automatically at most once, and only on a later
		// run that has packages.
		if (Prefs.GetBoolean(PrefsKeys.isFirstPlay, true))//최초 실행으로 판정되면.
		{
			Prefs.SetBoolean(PrefsKeys.isFirstPlay, false);//최초실행효과 소모
			Common.isFirstShowMoreGame = true;
		}
		else //최초실행 아닌 경우
		{
			//모어게임 갯수 > 0 이고, 최초 자동재생하지 않았을때
			if (MoreGameManager.Instance.moreGamePackages.Count > 0
			    && !Common.isFirstShowMoreGame)
			{
				Common.isFirstShowMoreGame = true;
				GameObject containerObj = Instantiate(Common.ResourceLoad("Prefabs/UI/MoreGameContainer"), Vector3.zero, Quaternion.identity, centerAnchor.transform) as GameObject;
				containerObj.transform.localScale = new Vector3(1f,1f,1f);
				containerObj.transform.localPosition = Vector3.zero;
				// Passes this object and the name of OnCloseMoreGame to the container.
				containerObj.GetComponent<MoreGameContainer>().SetMoreGame(gameObject, "OnCloseMoreGame");
			}
			else
			{
				Common.isFirstShowMoreGame = true;
			}
		}
	}

	public void OnCloseMoreGame()
	{
		Common.isFirstShowMoreGame = true;
	}	

	public void OnClickMoreGame()
	{
		loadingTopPanel.SetActive(true);
		StartCoroutine(MoreGame());
	}

	public IEnumerator MoreGame()
	{		
		// Waits for the package list to load. If it is empty, the platform's own more-games page
		// opens instead of the popup.
		yield return StartCoroutine(MoreGameManager.Instance.Initialize());
		loadingTopPanel.SetActive(false);
		if(MoreGameManager.Instance.moreGamePackages.Count <= 0)
		{
			PlatformToolsManager.Instance.OpenMoregame();
		}
		else
		{
			GameObject containerObj = Instantiate(Common.ResourceLoad("Prefabs/UI/MoreGameContainer"), Vector3.zero, Quaternion.identity, centerAnchor.transform) as GameObject;
			containerObj.transform.localScale = new Vector3(1f,1f,1f);
			containerObj.transform.localPosition = Vector3.zero;
			containerObj.GetComponent<MoreGameContainer>().SetMoreGame(gameObject, "OnCloseMoreGame");
		}		
	}

	public void OnStartVelrovoDoorCheck()//1:1문의 체크
	{
		// Reset so a failed request leaves no earlier reward count.
		supportRewardRequest = 0;
		loadingTopPanel.SetActive(true);

		string url = Common.velrovoDoor_URL;
		WWWForm form = new WWWForm();
		form.AddField("idx", csUserUUID);
		form.AddField("gameid", Common.velrovoGameID);

		WWW www = new WWW(url, form);

		StartCoroutine(WaitForRequest(www));
	}

	IEnumerator WaitForRequest(WWW www)
	{		
		yield return www;

		if (www.error == null)
		{
			// The response body is read as a coin count. For example, "50" adds 50 to totalCash,
			// while "0" or a negative number shows the not-processed message.
			supportRewardRequest = int.Parse(www.text);
			if (supportRewardRequest <= 0)
			{
				loadingTopPanel.SetActive(false);
				logTextLabel.text = "문의하신 적이 없거나 \n문의사항이 아직 처리되지 않았습니다.";
			}
			else
			{
				loadingTopPanel.SetActive(false);
				logTextLabel.text = string.Format("문의하신 내용이 처리되어 [00ff00]{0} 코인[-] 가 지급되었습니다.", supportRewardRequest.ToString());
				GameManager.ACCOUNT.totalCash += supportRewardRequest;
			}
			www.Dispose();
		}
		else
		{
			// A network error shows the same message as having no processed inquiry.
			loadingTopPanel.SetActive(false);
			logTextLabel.text = "문의하신 적이 없거나 \n문의사항이 아직 처리되지 않았습니다.";
			www.Dispose();
		}
	}

	public void OnClickGDPRButton()
	{
		gdprController.OnStartGDPRCheck(false);
	}
}
