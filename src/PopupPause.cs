/*
 * Shows a pause popup with a message and Resume and Exit buttons, and hands the player's choice to
 * a caller-supplied callback when the popup hides. Show builds the Params; OnShow stores them and
 * defaults the result to resume; each button sets the result and hides; OnHide passes the result
 * on.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class PopupPause : PopupBase
{
	public UILabel txtMessage;

	public UIButton btnResume;
	public UIButton btnExit;

	public UILabel txtResume;
	public UILabel txtExit;

	/// <summary>
	/// Result reported on hide: true for Resume, false for Exit.
	/// </summary>
	private bool mResult;

	//-----------------------------------------------------------------------------------------------------

	protected Params mParam;

	//-----------------------------------------------------------------------------------------------------

	public class Params : PopupBase.IParam
	{
		public string message;
		public System.Action<bool> EventReturn;

		public Params(string msg, System.Action<bool> eve)
		{
			message = msg;
			EventReturn = eve;
		}
	}

	//-----------------------------------------------------------------------------------------------------

	private void Start()
	{
		btnResume.SetEventOnClick((go) =>
			{
				mResult = true;
				Hide();
			});
		btnExit.SetEventOnClick((go) =>
			{
				mResult = false;
				Hide();
			});

		txtResume.text = STR.SYS_BTN_PAUSE_RESUME;
		txtExit.text = STR.SYS_BTN_PAUSE_EXIT;
	}

	//-----------------------------------------------------------------------------------------------------
	protected override void OnShow(PopupBase.IParam param)
	{
		mParam = this.CAST_PARAM<Params>(param);

		// Defaults to resume, so a hide that comes from neither button reports true to the
		// callback.
		mResult = true;

		txtMessage.text = mParam.message;
	}

	protected override void OnHide()
	{
		// A null Params or a null callback is allowed; the choice is then dropped.
		if(mParam != null && mParam.EventReturn != null)
			mParam.EventReturn(mResult);
	}

	//-----------------------------------------------------------------------------------------------------  

	static public void Show(string msg, System.Action<bool> result)
	{
		PopupManager.ActivePopup<PopupPause>(new PopupPause.Params(msg, result));
	}
}
