/*
 * Runs the same yes/no flow as PopupMessageBoxYN but with fixed labels. Start sets the two button
 * texts once, each button records mResult before Hide, and OnHide hands the result to EventReturn.
 */
using UnityEngine;

public class PopupMobidoorYN : PopupBase
{
	public UILabel txtMessage;
	public UIButton btnOK;
	public UIButton btnCancel;

	public UILabel txtOK;
	public UILabel txtClose;
	bool mResult = false;

	protected Params mParam;

	public class Params : IParam
	{
		public string message;
		public System.Action<bool> EventReturn;
		public Params(string msg, System.Action<bool> eve) { message = msg; EventReturn = eve; }
	}

	public override bool IsMultiply { get { return true; } }
	void Start()
	{
		btnOK.SetEventOnClick((go) => { 
			mResult = true;
			Hide();
		});
		btnCancel.SetEventOnClick((go) => { 
			mResult = false;
			Hide();
		});
		txtOK.text = STR.SYS_BTN_MOBI_DOOR_OK;
		txtClose.text = STR.SYS_BTN_MOBI_DOOR_CLOSE;
	}
	protected override void OnShow(IParam param)
	{		
		mParam = CAST_PARAM<Params>(param);
		// Cleared on each show, so the callback gets false unless OK was pressed during this
		// showing.
		mResult = false;

		txtMessage.text = mParam.message;
	}
	protected override void OnHide()
	{		
		if (null != mParam && null != mParam.EventReturn)
			mParam.EventReturn(mResult);	
	}

	public static void Show(string msg, System.Action<bool> result)
	{
		PopupManager.ActivePopup<PopupMobidoorYN>(new Params(msg, result));
	}
}
