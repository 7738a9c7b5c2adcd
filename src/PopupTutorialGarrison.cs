/*
 * Garrison tutorial popup. Start fills the numbered tutorial texts and links the "don't show
 * again" toggle to TutorialManager.isGarrisonTutorial.
 */
using UnityEngine;

public class PopupTutorialGarrison : PopupBase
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
		tgDontShowNext.value = TutorialManager.isGarrisonTutorial == false;
		tgDontShowNext.SetEventOnClick( delegate( GameObject go )
		{
			TutorialManager.isGarrisonTutorial = !tgDontShowNext.value;
		} );
		for ( int i = 0; i < txtTutorialText.Length; ++i )
		{
			// Empty array slots are skipped, but the index still advances, so each key stays tied
			// to its slot number.
			if ( txtTutorialText[ i ] ) txtTutorialText[ i ].text = STR.To( "TUTORIAL_GARRISON_TEXT_" , i );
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
