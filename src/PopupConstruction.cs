/*
 * Shows a confirmation dialog for building the structure described by the Data_BuildRow passed in
 * Params. OnShow compares the player's held amount of each of the three required materials with
 * the row's counts, then shows either the goCan or the goCannot group. Yes passes the row to the
 * caller's EventTabYes before hiding. The fail group's OK opens the cash shop on its exchange tab.
 * mRow reads through mParams, so OnShow must run before any button is pressed.
 */
using UnityEngine;
using System;
public class PopupConstruction : PopupBase
{
	public class Params : IParam
	{
		public Data_BuildRow row;
		public Action<Data_BuildRow> EventTabYes;
	}
	
	/// <summary>
	/// 아이콘
	/// </summary>
	public UISprite spIcon;
	
	/// <summary>
	/// 구매금액
	/// </summary>
	public UIBuildPrice uiPrice;
	public UIBuildPrice uiFailPrice;
	
	/// <summary>
	/// 건설 메시지
	/// </summary>
	public UILabel txtNotice;
	public UILabel txtCaution;
	public GameObject goCan;
	public GameObject goCannot;
	
	/// <summary>
	/// Yes 버튼
	/// </summary>
	public UIButton btnYes;
	
	/// <summary>
	/// No 버튼
	/// </summary>
	public UIButton btnNo;
	public UIButton btnFailOK;
	public UIButton btnFailCancel;
	
	/// <summary>
	/// 데이터 Row
	/// </summary>
	public Data_BuildRow mRow { get { return this.mParams.row; } }
	
	/// <summary>
	/// 파라메터
	/// </summary>
	protected Params mParams;
	
	// BTN
	void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnNo, (go)=>{
			this.Hide();
		});
		NGUIExtensions.SetEventOnClick(this.btnYes, (go)=>{
			// The callback is optional; with a null EventTabYes, Yes only closes the popup.
			if(this.mParams.EventTabYes != null)
				this.mParams.EventTabYes(this.mRow);
			Hide();
		});
		txtNotice.text = STR.SYS_UI_POPUP_CONSTRUCT_NOTICE;
		txtCaution.text = STR.SYS_UI_POPUP_CONSTRUCT_MAT_FAIL;
		NGUIExtensions.SetEventOnClick(this.btnFailOK, (go) =>
		{
			PopupManager.ActivePopup<PopupCashShop>(new PopupCashShop.Params(eCASH_SHOP_TYPE.EXCHANGE));
			this.Hide();
		});
		NGUIExtensions.SetEventOnClick(this.btnFailCancel, (go) =>{
			Hide();
		});
	}
	
	protected override void OnShow(IParam obj)
	{
		this.mParams = this.CAST_PARAM<Params>(obj);		
		spIcon.spriteName = this.mRow.m_Icon;
		uiPrice.SetData(mRow);
		uiFailPrice.SetData(mRow);
			
		//보유량
		bool bMat1 = GameManager.GetMaterial((eITEM_INDEX)mRow.m_MatIndex1) >= mRow.m_MatCount1;
		bool bMat2 = GameManager.GetMaterial((eITEM_INDEX)mRow.m_MatIndex2) >= mRow.m_MatCount2;
		bool bMat3 = GameManager.GetMaterial((eITEM_INDEX)mRow.m_MatIndex3) >= mRow.m_MatCount3;
		// Both groups use the same combined result, so exactly one of them is active.
		goCan.SetActive(bMat1 && bMat2 && bMat3);
		goCannot.SetActive(!(bMat1 && bMat2 && bMat3));
	}
	
	protected override void OnHide()
	{
	}
}
