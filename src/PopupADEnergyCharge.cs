/*
 * Recharges energy from a popup. A finished rewarded ad adds one energy; a confirmed payment of
 * ENERGY_PRICE cash fills energy to full and logs the spend. On a failed ad, a declined confirm or
 * a failed UseCash, the popup stays open.
 */
using UnityEngine;

public class PopupADEnergyCharge : PopupBase 
{
	public UIButton btnAds;
	public UIButton btnCash;
	public UIButton btnClose;
	public UILabel txtTitle;
	public UILabel txtPrice;
	
	void Start()
	{
		btnClose.SetEventOnClick(delegate (GameObject go) {
				Hide(null);
			});
		
		btnAds.SetEventOnClick(delegate (GameObject go) {
 			SDKManager.ADMOB.ShowRewardBasedVideoAd((ShowResult result) =>
 			{
 				switch(result)
 				{
 				case ShowResult.Finished: // 정상시청
					GameManager.AddEnergy (1);
 					Hide(null);
 					break;
 				case ShowResult.Failed: 	// 실패
 					PopupMessageBox.Show(STR.POPUP_AD_FAIL);
 					break;
 				}
 			});
		});
		
		btnCash.SetEventOnClick(delegate (GameObject go) {
			PopupMessageBoxYN.Show(STR.SYS_POPUP_USE_CASH.Replace("[#CASH]", GameManager.ENERGY_PRICE.ToString()), delegate(bool tf) 
			{
				// Cash is spent only if the player confirms and UseCash returns true; only then is
				// energy filled, the popup hidden and the spend tracked.
				if(tf && GameManager.UseCash(GameManager.ENERGY_PRICE))
				{
					GameManager.FullEnergy();
					Hide(null);
					AnalyticsManager.GemTrackingUse(GameManager.ENERGY_PRICE, eTRACKING_TYPE.energyMax, eTRACKING_ID.energyMax);
				}
			});
		});
		
		this.txtTitle.text = STR.SYS_POPUP_ENERGY_CHARGE;
		this.txtPrice.text = GameManager.ENERGY_PRICE.ToString();
	}

	protected override void OnShow(IParam obj)
	{

	}
	protected override void OnHide()
	{

	}
}
