/*
 * Shows the Korean access terms. The privacy policy and terms of service texts are loaded from
 * Resources as one label per line in two scroll views. Update checks every frame and closes the
 * popup once both consent toggles are on, recording acceptance in GameManager.ACCESS_TERMS_KOR.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupAccessTerms : PopupBase 
{
	public UIButton 		btnOK;
	public UIToggle			tgAccess0;
	public UIToggle			tgAccess1;
	public UIToggle			tgAccessPush;

	public UILabel			txtTitle;
	public UILabel			txtPushAccess;
	public UILabel			txtPrivacyPolicyAccess;
	public UILabel			txtTermsOfServiceAccess;

	public GameObject		prefabTextItem;
	public UIScrollView		viewPrivacyPolicy;
	public UIScrollView		viewTermsOfService;

	/// <summary>
	/// Makes sure acceptance is recorded and Hide is called only once, even though Update keeps
	/// running.
	/// </summary>
	bool isShow = true;
	
	public override bool IsKeyClose { get { return false; } }

	void Start()
	{
		// Both consent toggles start unchecked, so the player must check each one.
		tgAccess0.value = false;
		tgAccess1.value = false;

		tgAccessPush.SetEventOnClick(delegate (GameObject go){
			GameManager.PUSH_ALARM = tgAccessPush.value;
			
			if(GameManager.PUSH_ALARM)
			{
                PopupMessageBox.Show(STR.SYS_POPUP_PUSH_AGREE.Replace("[#Y]", System.DateTime.Now.Year.ToString()).Replace("[#M]", System.DateTime.Now.Month.ToString()).Replace("[#D]", System.DateTime.Now.Day.ToString()));
			}
		});

		// The push toggle is hidden, but OnShow still sets its value from GameManager.PUSH_ALARM.
		tgAccessPush.SetActive(false);

		txtTitle.text = STR.SYS_UI_TITLE_ACCESSTERMS;
		
		InitPrivacyPolicy();
		InitTermsOfServeice();
	}

	void Update()
	{
		if(isShow && tgAccess0.value && tgAccess1.value)
		{
			GameManager.ACCESS_TERMS_KOR = true;
			isShow = false;
			Hide(null);
		}
	}

	protected override void OnShow(IParam param)
	{
		tgAccessPush.value = GameManager.PUSH_ALARM;
	}
	
	protected override void OnHide()
	{
	}

	void InitPrivacyPolicy()
	{
		// Each line becomes a label placed under the previous one, starting at x -190. Y drops by
		// each label's printed height, and the label's height is set to that same value. A missing
		// asset gives an empty string, which splits into one empty line.
		string[] dataString = LoadText("Text/PRIVACY_POLICY").Split(new char[] { '\n' });
		Vector3 pos = new Vector3(-190, 0, 0);

		foreach (string str in dataString)
		{
			GameObject obj = GameObject.Instantiate(prefabTextItem);
			obj.transform.parent = viewPrivacyPolicy.transform;
			obj.transform.localPosition = pos;
			obj.transform.localScale = Vector3.one;
			obj.GetComponent<UIDragScrollView>().scrollView = viewPrivacyPolicy;

			UILabel label = obj.GetComponent<UILabel>();
			label.text = str;
			label.height = (int)label.printedSize.y;

			pos.y -= label.printedSize.y;
		}

		// ResetPosition runs after all labels exist so the scroll view measures the full content.
		viewPrivacyPolicy.ResetPosition();
	}

	void InitTermsOfServeice()
	{
		string[] dataString = LoadText("Text/TERMS_OF_SERVICE").Split(new char[] { '\n' });
		Vector3 pos = new Vector3(-190, 0, 0);

		foreach (string str in dataString)
		{
			GameObject obj = GameObject.Instantiate(prefabTextItem);
			obj.transform.parent = viewTermsOfService.transform;
			obj.transform.localPosition = pos;
			obj.transform.localScale = Vector3.one;
			obj.GetComponent<UIDragScrollView>().scrollView = viewTermsOfService;

			UILabel label = obj.GetComponent<UILabel>();
			label.text = str;
			label.height = (int)label.printedSize.y;

			pos.y -= label.printedSize.y;
		}

		viewTermsOfService.ResetPosition();
	}

	string LoadText(string path)
	{
		TextAsset obj = (TextAsset)Resources.Load(path, typeof(TextAsset));
		if(null == obj)
		{
			return string.Empty;
		}
		return obj.text;
	}
}
