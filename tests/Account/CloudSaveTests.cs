// Cloud save and load from the options: the game's data goes to the signed-in player's saved game and
// comes back; signed out, or with nothing saved yet, the calls end in the failure messages and change nothing.
using GooglePlayGames;
using Xunit;

/// <summary>
/// Each test drives the options popup or CloudManager and reads the outcome from the message popup
/// that follows.
/// </summary>
public class CloudSaveTests : GameTest
{
	[Fact]
	public void SavedDataComesBackThroughOptionsForASignedInPlayer()
	{
		PlayGamesPlatform.Instance.TestSignIn("player");
		// Slot 0 gets a completed level-2 armor shop, so the round trip is checked on a building
		// as well as on coin and stage state.
		Put(0, eBUILD_TYPE.ARMOR_SHOP, eBUILD_STATE.COMPLETE, 2);
		GameManager.STAGE.SetStageState(1001, eSTAGE_STATE.CLEAR);
		GameManager.AddCoin(1200);
		PanelMain main = Garrison();
		Click(main.btnOption);
		PopupOption option = Popup<PopupOption>();

		Click(option.btnSave);
		// Confirms the yes/no prompt that the save button raises, so that the save goes ahead.
		Answer(true);
		Assert.Equal(STR.POPUP_SAVE_DATA_SUCCESS, Message);
		OK();

		// Every saved value is changed after the save so the load has something to restore: coin
		// drops by 1000, slot 0 is emptied and stage 1001 is marked as a defeat.
		GameManager.UseCoin(1000);
		GameManager.BUILD.Distroy(0);
		GameManager.STAGE.SetStageState(1001, eSTAGE_STATE.DEFEAT);
		// The add button shows on an empty slot, so this confirms the building is gone before the
		// load.
		Assert.True(Slot(0).goBtnAdd.activeSelf);

		Click(option.btnLoad);
		Answer(true);
		Assert.Equal(STR.POPUP_LOAD_DATA_SUCCESS, Message);
		Assert.Equal(1200, GameManager.ACCOUNT.totalCoin);
		// The coin label is redrawn after the load, with a thousands separator.
		Assert.Equal("1,200", main.txtCoin.text);
		Assert.Equal(eBUILD_TYPE.ARMOR_SHOP, GameManager.BUILD.GetType(0));
		Assert.Equal(eBUILD_STATE.COMPLETE, GameManager.BUILD.GetState(0));
		Assert.Equal(2, GameManager.BUILD.GetLevel(0));
		Assert.False(Slot(0).goBtnAdd.activeSelf);
		Assert.True(GameManager.STAGE.IsClearStage(1001));
		Assert.Empty(Errors);
	}

	[Fact]
	public void SignedOutOrWithNothingSavedTheCallsFail()
	{
		Garrison();
		GameManager.AddCoin(300);

		// Nobody is signed in yet, so both calls end in their failure messages; Run gives the
		// callbacks half a second to answer.
		CloudManager.SaveToCloud();
		Run(0.5f);
		Assert.Equal(STR.POPUP_SAVE_DATA_FAIL, Message);
		OK();
		CloudManager.LoadFromCloud();
		Run(0.5f);
		Assert.Equal(STR.POPUP_LOAD_DATA_FAIL, Message);
		OK();

		// Signed in but with nothing saved yet for this player, the load still fails and the 300
		// coins stay.
		PlayGamesPlatform.Instance.TestSignIn("player");
		CloudManager.LoadFromCloud();
		Run(0.5f);
		Assert.Equal(STR.POPUP_LOAD_DATA_FAIL, Message);
		Assert.Equal(300, GameManager.ACCOUNT.totalCoin);
		Assert.Empty(Errors);
	}

	[Fact]
	public void SignOutInTheGarrisonLeavesNobodySignedIn()
	{
		PlayGamesPlatform.Instance.TestSignIn("player");
		PanelMain main = Garrison(true);
		Assert.True(SDKManager.GPGS.isLogin);
		Click(main.btnSignOut);
		Assert.False(SDKManager.GPGS.isLogin);
		// After sign-out a save fails, just as it does for a player who never signed in.
		CloudManager.SaveToCloud();
		Run(0.5f);
		Assert.Equal(STR.POPUP_SAVE_DATA_FAIL, Message);
	}
}
