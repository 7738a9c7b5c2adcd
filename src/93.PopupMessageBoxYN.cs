/*
 * Asks a yes/no question with labels chosen by the caller and reports the answer. Each button
 * stores mResult before calling Hide, and OnHide passes it to the EventReturn callback kept in
 * mParam.
 */
using UnityEngine;

public class PopupMessageBoxYN : PopupBase
{
	public UILabel txtMessage;
	public UIButton btnOK;
	public UILabel txtOK;
	public UIButton btnCancel;
	public UILabel txtCancel;
	bool mResult = false;

	protected Params mParam;

	public class Params : IParam
	{
		public string message;
		public string y_text;
		public string n_text;

		public System.Action<bool> EventReturn;

		public Params() { }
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
	}
	protected override void OnShow(IParam param)
	{		
		mParam = CAST_PARAM<Params>(param);
		// Reset on every show, so a hide without a button press reports false rather than an
		// earlier answer.
		mResult = false;
		txtMessage.text = mParam.message;
		txtOK.text = mParam.y_text;
		txtCancel.text = mParam.n_text;
	}
	protected override void OnHide()
	{		
		if (null != mParam && null != mParam.EventReturn)
			mParam.EventReturn(mResult);	}

	public static void Show(string msg, System.Action<bool> result)
	{
		// Uses the system OK and Cancel texts as the button labels.
		Show(msg, STR.SYS_BTN_OK, STR.SYS_BTN_CANCEL, result);
	}
	public static void Show(string msg, string y, string n, System.Action<bool> result)
	{
		PopupManager.ActivePopup<PopupMessageBoxYN>(new Params() {
			  message = msg
			, y_text = y
			, n_text = n
			, EventReturn = result
		});	
	}
}
