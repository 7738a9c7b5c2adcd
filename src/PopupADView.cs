/*
 * Asks the player to watch a rewarded ad. OnShow reads the Params and shows the GEM_100 reward
 * text and the layout for the requested type. Either show button starts the ad and hides the popup
 * right away; when the ad result arrives later, it is passed to the caller's EventResult together
 * with the reward type.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupADView : PopupBase 
{
	public enum eType
	{
		REWARD,
		DOUBLE,
	}

	public UIButton 		btnClose;
	public UIButton 		btnShow;
	public UILabel 			txtItem;
	public UILabel 			txtCancel;
	public UILabel 			txtShow;

	public List<GameObject>	goType;

	protected eAD_REWARD_TYPE mType;
	protected Params mParams;

	public class Params : IParam
	{
		public eType 		type;
		public System.Action<ShowResult, eAD_REWARD_TYPE> EventResult;
	}

	public UIButton btnDoubleShow;	
	public UIButton btnDoubleCancel;
	
	public UILabel txtDoubleText;
	public UILabel txtDoubleBtnShow;
	public UILabel txtDoubleBtnCancel;

	void Start()
	{
		btnShow.SetEventOnClick (EventTabView);		
		btnClose.SetEventOnClick (delegate(GameObject go) {
			Hide(null);
		});		

		txtCancel.text = STR.SYS_UI_BNT_CANCEL;
		txtShow.text = STR.SYS_UI_BNT_SHOW_ADS;
			
		this.btnDoubleShow.SetEventOnClick(EventTabView);		
		this.btnDoubleCancel.SetEventOnClick(delegate(GameObject go) {
			Hide(null);
		});		

		this.txtDoubleText.text = STR.SYS_POPUP_REWARD_DOUBLE;
		this.txtDoubleBtnShow.text = STR.SYS_POPUP_REWARD_DOUBLE_BTN_OK;
		this.txtDoubleBtnCancel.text = STR.SYS_UI_BNT_CANCEL;
	}

	protected override void OnShow (IParam obj)
	{
		mParams = this.CAST_PARAM<Params>(obj);
			
		// The reward type is set to GEM_100 whatever the caller passed in.
		this.mType = eAD_REWARD_TYPE.GEM_100;
		
		int nRewardCount = GameManager.GetAdsRewardCount(mType);

		// The same count goes into the gold, gem and material placeholders, so the text works
		// whichever one the string contains.
		this.txtItem.text = STR.To("POPUP_AD_REWARD_", (int)mType).Replace("[#GOLD]", nRewardCount.ToString()).Replace("[#GEM]", nRewardCount.ToString()).Replace("[#MAT]", nRewardCount.ToString());

		for(int i = 0; i < this.goType.Count; i++)
		{
			// Only the layout whose index equals the type's value is active: REWARD uses index 0
			// and DOUBLE uses index 1.
			this.goType[i].SetActive(i == (int)mParams.type);
		}
	}

	void EventTabView (GameObject go)
	{
		// The callback may run after Hide below. It reads mParams and mType from fields and checks
		// both the params and the callback for null.
		SDKManager.ADMOB.ShowRewardBasedVideoAd((ShowResult result) =>
		{
			if (mParams != null && mParams.EventResult != null) 
			{
				mParams.EventResult (result, mType);
			}			
		});
		
		Hide(null);
	}

	protected override void OnHide ()
	{
	}
}
