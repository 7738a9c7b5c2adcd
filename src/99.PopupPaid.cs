/*
 * Shows a payment result. Start sets the fixed texts, and OnShow reads mCoin from Params to choose
 * which message group is visible and to show the amount.
 */
using UnityEngine;

public class PopupPaid : PopupBase {
	public UIButton btnClose;

	public GameObject goHaveReturn;
	public GameObject goNotReturn;

	public UILabel txtTitle;

	public UILabel txtNotReturnMessage;
	public UILabel txtReturnMessage;
	public UILabel txtPrice;

	void Start () {
		btnClose.SetEventOnClick((a) => { 
			Hide(); 
		});

		txtTitle.text = STR.SYS_POPUP_PAID_TITLE;
		txtNotReturnMessage.text = STR.SYS_POPUP_PAID_BUY_ITEM;
		txtReturnMessage.text = STR.SYS_POPUP_PAID_RETURN_COIN;
	}

	protected override void OnShow(IParam param)
	{
		Params param1 = CAST_PARAM<Params>(param);
		// A positive amount shows the return group and zero shows the other group; a negative
		// amount leaves both hidden.
		goHaveReturn.SetActive(param1.mCoin > 0);
		goNotReturn.SetActive(param1.mCoin == 0);

		txtPrice.text = param1.mCoin.ToString();
	}
	protected override void OnHide()
	{

	}

	public class Params : IParam
	{
		public int mCoin;
		public Params(int coin) { mCoin = coin; }
	}
}
