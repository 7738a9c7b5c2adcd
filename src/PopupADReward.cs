/*
 * Shows the reward count and small and medium icons for one ad reward type, then hides itself
 * after 1.5 seconds. The icon sprite names come from STR.To with the type's integer value.
 */
using UnityEngine;
using System.Collections;

public class PopupADReward : PopupBase 
{
	public UISprite 	spIconS;
	public UISprite 	spIconM;
	public UILabel 		txtCount;
	
	public override bool IsKeyClose { get { return false; } }

	public class Params : IParam
	{
		public eAD_REWARD_TYPE	type;
		public Params(eAD_REWARD_TYPE t)
		{ 
			type = t; 
		}
	}

	void Start()
	{			
	}
	
	protected override void OnShow(IParam obj)
	{
		eAD_REWARD_TYPE type = this.CAST_PARAM<Params>(obj).type;

		this.txtCount.text = "+" + GameManager.GetAdsRewardCount(type);
		this.spIconS.spriteName = STR.To("POPUP_AD_REWARD_ICON_S_", (int)type);
		this.spIconM.spriteName = STR.To("POPUP_AD_REWARD_ICON_M_", (int)type);
	
		StartCoroutine(coHide());	
	}

	protected override void OnHide()
	{
	}

	IEnumerator coHide()
	{
		yield return new WaitForSeconds(1.5f);	

		Hide(null);
	}
}
