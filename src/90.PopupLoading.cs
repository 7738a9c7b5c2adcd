/*
 * Shows a loading message through PopupManager. The static Show wraps the text in Params, OnShow
 * writes it to txtMessage, and HidePopup hides the instance only if the manager returns one.
 */
using UnityEngine;

public class PopupLoading : PopupBase
{
	public UILabel txtMessage;

	public override bool IsKeyClose { get { return false; } }
	public class Params : IParam
	{
		public string message;
		public Params(string msg) { message = msg; }
	}
	protected override void OnShow(IParam obj)
	{		
		var param = CAST_PARAM<Params>(obj);
		txtMessage.text = param.message;	
	}
	protected override void OnHide()
	{
		
	}

	public static void Show(string msg)
	{
		PopupManager.ActivePopup<PopupLoading>(new Params(msg));	
	}
	public static void HidePopup()
	{
		var popup = PopupManager.GetInstance<PopupLoading>();
		if(null != popup)
		{
			popup.Hide();
		}
	}
}
