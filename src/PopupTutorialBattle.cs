/*
 * Battle tutorial popup. Start fills the numbered tutorial texts and links the "don't show again"
 * toggle to TutorialManager.isBattleTutorial.
 */
using UnityEngine;

public class PopupTutorialBattle : PopupBase
{
	//==========================================================
	// inspector

	public UIToggle tgDontShowNext;
	public UILabel txtDoNotShowAgain;
	public UILabel txtContinueToTab;

	public UILabel[] txtTutorialText;

	//==========================================================
	// 

	private void Start()
	{
		// The toggle is on when the tutorial is off, and the click handler writes the inverse
		// back.
		tgDontShowNext.value = TutorialManager.isBattleTutorial == false;
		tgDontShowNext.SetEventOnClick( delegate( GameObject go )
		{
			TutorialManager.isBattleTutorial = !tgDontShowNext.value;
		} );

		for ( int i = 0; i < txtTutorialText.Length; ++i )
		{
			// Text keys are numbered from 0 in array order.
			txtTutorialText[ i ].text = STR.To( "TUTORIAL_BATTLE_TEXT_" , i );
		}
		txtDoNotShowAgain.text = STR.SYS_TEXT_DO_NOT_SHOW_AGAIN;
		txtContinueToTab.text = STR.SYS_TEXT_CONTINUE_TO_TAB;
	}

	protected override void OnShow( IParam obj )
	{
	}
	protected override void OnHide()
	{
	}
}
