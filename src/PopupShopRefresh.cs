/*
 * Asks the player to confirm a shop list refresh priced at REFRESH_PRICE; OK hides the popup and
 * then runs the caller's callback stored by OnShow, while Cancel only hides.
 */
using UnityEngine;

public class PopupShopRefresh : PopupBase
{
	public UILabel txtTitle;
	public UILabel txtInfo;
	public UILabel txtCash;

	public UIButton btnOK;
	public UIButton btnCancel;

	protected Params mParams;

	public class Params : PopupBase.IParam
	{
		public System.Action EventResultOK;

		public Params(System.Action eve)
		{
			EventResultOK = eve;
		}
	}

	void Start()
	{
		txtTitle.text = STR.SYS_POPUP_SHOP_LIST_REFRESH_CASH_TITLE;
		txtInfo.text = STR.SYS_POPUP_SHOP_LIST_REFRESH_CASH_INFO;
		txtCash.text = GameManager.REFRESH_PRICE.ToString();

		btnOK.SetEventOnClick((go) =>
			{
				Hide();
				// Runs after Hide is requested, and only on OK.
				mParams.EventResultOK();
			});
		btnCancel.SetEventOnClick((go) =>
			{
				Hide();
			});
	}

    protected override void OnShow(PopupBase.IParam param)
    {
		mParams = CAST_PARAM<Params>(param);
    }

    protected override void OnHide()
	{
	}
}
