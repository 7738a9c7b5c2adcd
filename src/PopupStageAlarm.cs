/*
 * Shows the stage alarm before a battle starts. Start sets the name label and makes the start
 * button only close the popup. OnShow builds the message from BattleManager's current game mode,
 * stage time limit and wave count.
 */
using UnityEngine;

public class PopupStageAlarm : PopupBase
{
	//==========================================================
	// const

	//==========================================================
	// inspector

	public UIButton btnStart;
	public UILabel txtName;
	public UILabel txtMessage;

	//==========================================================
	// override functions

	private void Start()
	{
		this.txtName.text = STR.TXT_PINK_FAIRY;

		NGUIExtensions.SetEventOnClick(btnStart, delegate(GameObject go)
		{
			this.Hide();
		});
	}

	protected override void OnShow( IParam obj )
	{
		// The cast applies before the division, so a limit of 125.7 seconds becomes 125, giving
		// min 2 and sec 5.
		int min = (int)BattleManager.stageInfoRow.m_LimitTime1 / 60;
		int sec = (int)BattleManager.stageInfoRow.m_LimitTime1 % 60;
		int wave = BattleManager.maxWave;

		System.Text.StringBuilder str = new System.Text.StringBuilder();
		switch (BattleManager.gameMode)
		{
		case eGAME_MODE.NORMAL:
		case eGAME_MODE.HOLYWAR:
		case eGAME_MODE.NORMAL_NEW:
		case eGAME_MODE.BOSS_NEW:
			str.Append(STR.POPUP_STAGE_ALARM_MESSAGE);
			str.Replace("[#WAVE]", wave.ToString());
			// Seconds are zero-padded to two digits, so 125 seconds reads 2:05; minutes are not
			// padded.
			str.Replace("[#TIME]", min + ":" + sec.ToString("d2"));
			break;
		case eGAME_MODE.INFINITE:
			str.Append(STR.POPUP_STAGE_ALARM_COLOSSEUM);
			str.Replace("[#TIME]", min + ":" + sec.ToString("d2"));
			break;
		case eGAME_MODE.EXPERIENCE:
			// The experience text is looked up by the prefix plus the experience character, with
			// no wave or time filled in.
			str.Append(STR.To("POPUP_STAGE_ALARM_EXPERIENCE_", BattleManager.EXPERIENCE_CHARACTER));
			break;
		}
		// A game mode that matches no case leaves the builder empty, which clears the label.
		this.txtMessage.text = str.ToString();
	}

	protected override void OnHide()
	{

	}
}
