/*
 * Confirms leaving the game. OK calls GameManager.KillProcess, Cancel hides the popup, and the
 * more-games button opens PopupMoreGame before hiding.
 */
using UnityEngine;

public class PopupExit : PopupBase
{
	// 복수 출력
	public override bool IsMultiply
	{
		get
		{
			return (true);
		}
	}
	
	// 메시지
	public UILabel txtMessage;
	// OK
	public UIButton btnOK;
	public UILabel txtOK;
	// CANCEL
	public UIButton btnCancel;
	public UILabel txtCancel;
	// MOREGAME
	public UIButton btnMoreGame;

	// Use this for initialization
	void Start()
	{
		NGUIExtensions.SetEventOnClick(this.btnOK, (go)=>{
			GameManager.KillProcess();
			this.Hide();
		});
		NGUIExtensions.SetEventOnClick(this.btnCancel, (go)=>{
			this.Hide();
		});
		NGUIExtensions.SetEventOnClick(this.btnMoreGame, (go)=>{
			PopupManager.ActivePopup<PopupMoreGame>();
			this.Hide();
		});
	}

	protected override void OnShow(IParam param)
	{
		// Labels are set in OnShow rather than Start, so they are refilled each time the popup
		// opens.
		this.txtMessage.text = STR.SYS_POPUP_GAME_EXIT;
		this.txtOK.text = STR.SYS_BTN_OK;
		this.txtCancel.text = STR.SYS_BTN_CANCEL;
	}
	
	protected override void OnHide()
	{

	}
}
