/*
 * Shows a message with an OK button that hides it, through PopupManager with IsMultiply set. The
 * Params given at show time are kept in mParams so that OnHide can run the optional EventHide
 * callback when the box closes.
 */
using UnityEngine;

public class PopupMessageBox : PopupBase
{
	public UILabel txtMessage;
	public UIButton btnOK;

	protected Params mParams;
	public override bool IsMultiply { get { return true; } }
	public class Params : IParam
	{
		public string message;
		public System.Action EventHide;
		public Params(string msg) { message = msg; EventHide = null; }
		public Params(string msg, System.Action eve) { message = msg; EventHide = eve; }
	}

	void Start()
	{
		btnOK.SetEventOnClick((o) => { 
			Hide();
		});
	}
	protected override void OnShow(IParam param)
	{		
		mParams = CAST_PARAM<Params>(param);
		txtMessage.text = mParams.message;
	}
	protected override void OnHide()
	{
		if (null != mParams && null != mParams.EventHide)
			mParams.EventHide();		
	}

	public static void Show(string msg)
	{
		PopupManager.ActivePopup<PopupMessageBox>(new Params(msg));	
	}
	public static void Show(string msg, System.Action eve)
	{
		PopupManager.ActivePopup<PopupMessageBox>(new Params(msg, eve));	
	}
}
