/*
 * Offers revival choices at game over: an ad-based free continue, a cash continue that runs the
 * caller's callbacks, and an exit that hides the popup and shows the defeat result. Update sets
 * the free button's visibility every frame from canFreeRevival, so it disappears once the free
 * count passes its limit.
 */
using UnityEngine;
using System;

public class PopupGameOver : PopupBase {
	
	public class Params : IParam
	{
		public Action EventTabContinueAds;
		public Action EventTabContinueCash;
	}
	
	public override bool IsKeyClose
	{ 
		get
		{
			return (false);
		}
	}
	
	public UIButton btnContinueCoin;
	public UIButton btnContinueCash;
	public UIButton btnExit;
	
	public UILabel txtRemainRevival;
	public UILabel txtRevivalCost;
	public UILabel txtGameover;
	public UILabel txtFree;
	public UILabel txtFreeAds;
	public UILabel txtBuffFree;
	public UILabel txtBuffCash;
	public UILabel txtBacktoTop;
	
	protected Params	mParams;
	private int mFreeRevivalCount;
	
	/// <summary>
	/// mFreeRevivalCount is only reset to 0 or incremented, so the HOLYWAR check is never true. In
	/// other modes the free option is allowed while the count is 0 or 1; after two ad continues it
	/// is 2 and the button hides.
	/// </summary>
	private bool canFreeRevival
	{ 
		get
		{
			if (BattleManager.gameMode == eGAME_MODE.HOLYWAR)
				return this.mFreeRevivalCount < 0;
			return mFreeRevivalCount <= 1;
		}
	}
		
	void Start()
	{
		// 이어하기
		NGUIExtensions.SetActive(this.btnContinueCoin, false);
		NGUIExtensions.SetEventOnClick(this.btnContinueCoin, (go)=>{
			if (this.mParams != null)
			{
				if(this.mParams.EventTabContinueAds != null)
				{
					this.mParams.EventTabContinueAds();
					// Counted only when an ad callback exists, so a missing callback uses up no
					// free revival.
					this.mFreeRevivalCount++;
				}
			}
		});
		NGUIExtensions.SetEventOnClick(this.btnContinueCash, (go)=>{
			if (this.mParams != null)
			{
				if(this.mParams.EventTabContinueCash != null)
					this.mParams.EventTabContinueCash();
			}
		});

		NGUIExtensions.SetEventOnClick(this.btnExit, (go) => {
			Hide();
			PopupResult.ShowDefeat();
		});
		
		this.txtRevivalCost.text = GameManager.REVIVAL_PRICE.ToString();
		this.txtGameover.text = STR.POPUP_GAMEOVER_TEXT;
		this.txtFree.text = STR.POPUP_GAMEOVER_FREE;
		this.txtFreeAds.text = STR.POPUP_GAMEOVER_ADS;
		this.txtBuffFree.text = STR.POPUP_GAMEOVER_FREE_BUFF;
		this.txtBuffCash.text = STR.POPUP_GAMEOVER_CASH_BUFF;
		this.txtBacktoTop.text = STR.SYS_UI_BTN_BACK_TO_TOP;
	}

	private void Update()
	{
		NGUIExtensions.SetActive(this.btnContinueCoin, canFreeRevival);
	}
	
	protected override void OnShow(IParam param)
	{
		this.mParams = this.CAST_PARAM<Params>(param);
		// The counter resets only when no revival has been used yet, so it carries over between
		// shows within one run.
		if (BattleManager.revivalCount == 0)
			this.mFreeRevivalCount = 0;
		// Remaining revivals are REVIVAL_MAX minus revivalCount, e.g. 3 minus 1 shows 2.
		this.txtRemainRevival.text = STR.SYS_POPUP_RETRY_COUNT.Replace("[#COUNT]", (BattleManager.REVIVAL_MAX - (int)BattleManager.revivalCount).ToString());
	}
	
	protected override void OnHide()
	{
	}
}
