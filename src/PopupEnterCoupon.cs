/*
 * Lets the player type a coupon code. OK passes the input's current text to
 * CouponManager.UseCoupon and leaves the popup open, while Close hides it.
 */
using UnityEngine;

public class PopupEnterCoupon : PopupBase {

	public UIInput inText;

	public UILabel txtTitle;
  
	/// <summary>
	/// Done 버튼(설정)
	/// </summary>
	public UIButton btnOK;
	public UIButton btnClose;

	void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnOK, (go)=>{
			CouponManager.UseCoupon(this.inText.value);
		});
		NGUIExtensions.SetEventOnClick(this.btnClose, (go)=>{
			this.Hide();
		});
		
		this.txtTitle.text = STR.SYS_POPUP_COUPON_CONTENT;
	}
	
	protected override void OnShow(IParam obj)
	{

	}
	
	protected override void OnHide()
	{

	}
	
}
