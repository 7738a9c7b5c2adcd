/*
 * Shows fixed info and warning text for absorbing, with a cancel button that closes it. OnShow
 * stores the caller's Params, which carry a UI update callback.
 */
using UnityEngine;

public class PopupAbsorb : PopupBase 
{
	public UIButton		btnBuy;
	public UIButton 	btnCancel;
	public UILabel		txtInfo;
	public UILabel		txtRemainCount;
	public UILabel 		txtWarn;

	protected Params mParams;

	public class Params : IParam
	{
		public System.Action EventUpdateUI;
		public Params(System.Action eve)
		{ 
			EventUpdateUI = eve; 
		}
	}

	void Start()
	{		
		btnCancel.SetEventOnClick (delegate(GameObject a) {
			Hide(null);
		});	


		txtInfo.text = STR.POPUP_ABSORB_INFO;
		txtWarn.text = STR.POPUP_ABSORB_WARN;
	}

	protected override void OnShow(IParam param)
	{
		this.mParams = this.CAST_PARAM<Params>(param);
	}

	protected override void OnHide()
	{
	}
}
