/*
 * Shows a static guide with a title, body text and four material descriptions, all set once in
 * Start from STR. The close widget hides the popup, and OnShow and OnHide do nothing.
 */
using UnityEngine;

public class PopupGoodsGuide : PopupBase
{
	public UIWidget btnClose;
	public UILabel  txtTitle;
	public UILabel  txtContent;
	public UILabel  txtMat1;
	public UILabel  txtMat2;
	public UILabel  txtMat3;
	public UILabel  txtMat4;

	void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnClose, (a) =>{
			this.Hide();
		});
		this.txtTitle.text   = STR.SYS_POPUP_GOODS_GUIDE_TITLE;
		this.txtContent.text = STR.SYS_POPUP_GOODS_GUIDE_CONTENT;
		this.txtMat1.text    = STR.SYS_POPUP_GOODS_GUIDE_ITEM_1;
		this.txtMat2.text    = STR.SYS_POPUP_GOODS_GUIDE_ITEM_2;
		this.txtMat3.text    = STR.SYS_POPUP_GOODS_GUIDE_ITEM_3;
		this.txtMat4.text    = STR.SYS_POPUP_GOODS_GUIDE_ITEM_4;

	}

	protected override void OnShow(PopupBase.IParam param)
	{
	}

	protected override void OnHide()
	{

	}
}
