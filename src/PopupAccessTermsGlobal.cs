/*
 * Records the global access terms. Both buttons set ACCESS_TERMS_GLOBAL to true and close the
 * popup; Yes turns push alarms on and No turns them off.
 */
using UnityEngine;

public class PopupAccessTermsGlobal : PopupBase 
{
	public UIButton	 btnY;
	public UIButton	 btnN;
	public UILabel txtMessage;
	
	public override bool IsKeyClose { get { return false; } }
	
	void Start()
	{
		txtMessage.text = STR.POPUP_ACCESS_TERMS_GLOBAL;
		btnY.SetEventOnClick (delegate(GameObject a) {
			GameManager.PUSH_ALARM = true;
			GameManager.ACCESS_TERMS_GLOBAL = true;
			Hide(null);
		});	
		
		btnN.SetEventOnClick (delegate(GameObject a) {
			GameManager.PUSH_ALARM = false;
			GameManager.ACCESS_TERMS_GLOBAL = true;
			Hide(null);
		});	
	}
	
	protected override void OnShow(IParam param)
	{
	}
	
	protected override void OnHide()
	{
	}
}
