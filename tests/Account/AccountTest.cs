// Base of the account, options, shop and publisher tests: the garrison as the player reaches it, and the
// message boxes the game answers with.
using UnityEngine;
using Xunit;

public abstract class AccountTest : GameTest
{
	/// <summary>Loads the garrison and lets it run until PanelMain is up (the first-play tutorial may be open).</summary>
	protected PanelMain Garrison()
	{
		Load(GameManager.SCENE_GARRISON, 3f);
		PanelMain main = Find<PanelMain>();
		Assert.True(main != null && main.gameObject.activeInHierarchy, "PanelMain is not up");
		return main;
	}

	/// <summary>Runs frames until the condition holds; a web request finishes on its own thread, in real time.</summary>
	protected static void RunUntil(System.Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); ++i)
		{
			System.Threading.Thread.Sleep(10);
			Run(0.1f);
		}
	}

	protected static T Popup<T>() where T : PopupBase { return PopupManager.GetInstance<T>(); }

	/// <summary>The text of the open message box, or null.</summary>
	protected static string Message
	{
		get
		{
			PopupMessageBox box = Popup<PopupMessageBox>();
			return box != null && box.gameObject.activeInHierarchy ? box.txtMessage.text : null;
		}
	}

	/// <summary>Taps OK on the open message box.</summary>
	protected static void OK() { Click(Popup<PopupMessageBox>().btnOK); }

	/// <summary>Answers the open yes/no box.</summary>
	protected static void Answer(bool yes)
	{
		PopupMessageBoxYN box = Popup<PopupMessageBoxYN>();
		Assert.True(box.gameObject.activeInHierarchy, "no yes/no box is open");
		Click(yes ? box.btnOK : box.btnCancel);
	}
}
