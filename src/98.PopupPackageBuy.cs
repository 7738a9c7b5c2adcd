/*
 * Confirms a cash-shop package purchase. OnShow keeps the Params and fills the icon, title and
 * text from its Data_Shop_CashRow, using the row's fields as the sprite name and as string keys.
 */
using UnityEngine;

public class PopupPackageBuy : PopupBase
{
	public UIButton btnCancel;
	public UIButton btnBuy;
	public UISprite spIcon;
	public UILabel txtTitle;
	public UILabel txtContent;
	public UILabel txtCaution;
	protected Params mParams;

	public class Params : IParam
	{
		public Data_Shop_CashRow mRow;
		public System.Action<bool> EventReturn;

		public Params(Data_Shop_CashRow row, System.Action<bool> eve) { mRow = row; EventReturn = eve; }
	}
	/// <summary>
	/// Reads through mParams, so it is only valid after OnShow.
	/// </summary>
	Data_Shop_CashRow dataRow { get { return mParams.mRow; } }

	void Start()
	{
		btnCancel.SetEventOnClick(a => { 
			Hide(); 
		});
		btnBuy.SetEventOnClick(go => { 
			// Buy reports true before hiding; Cancel only hides and never calls EventReturn.
			if (null != mParams)
				mParams.EventReturn(true);
			Hide();	
		});
		txtCaution.text = STR.POPUP_PACKAGE_CAUTION;
	}
	protected override void OnShow(IParam param)
	{		
		mParams = CAST_PARAM<Params>(param);
		spIcon.spriteName = dataRow.m_Icon;
		txtTitle.text = STR.To(dataRow.m_Title);
		txtContent.text = STR.To(dataRow.m_Text);
	}
	protected override void OnHide()
	{
		
	}
}
