// Tutorial hints' "don't show again", analytics PLAY_STEP, the cheat panel, the sound test scene.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// These tests read the PlayerPrefs keys GARRISON_TUTORIAL and PLAY_STEP directly, so they break if
/// the game renames them.
/// </summary>
public class HintsAndDebugTests : GameTest
{
	[Fact]
	public void GarrisonTutorialDontShowAgainIsKept()
	{
		Garrison();
		PopupTutorialGarrison tutorial = Popup<PopupTutorialGarrison>();
		Assert.True(tutorial.gameObject.activeInHierarchy);
		Assert.False(tutorial.tgDontShowNext.value);

		// The toggle writes the pref as soon as it changes, before the player continues.
		Click(tutorial.tgDontShowNext);
		Assert.Equal(1, PlayerPrefs.GetInt("GARRISON_TUTORIAL"));
		Click("btnContinue");
		Assert.False(tutorial.gameObject.activeInHierarchy);

		// Loading the garrison again leaves the tutorial hidden because the pref is 1.
		Garrison();
		Assert.False(Popup<PopupTutorialGarrison>().gameObject.activeInHierarchy);
		Assert.Empty(Errors);
	}

	[Fact]
	public void PlayStepRecordsOnlyForwardProgress()
	{
		Load(GameManager.SCENE_TITLE);
		// PLAY_STEP holds one above the last step reached, so the title gives title + 1.
		Assert.Equal((int)ePLAY_STEP.title + 1, PlayerPrefs.GetInt("PLAY_STEP"));

		Garrison();
		// Opening the garrison alone does not move the step; continuing past its tutorial does.
		Assert.Equal((int)ePLAY_STEP.title + 1, PlayerPrefs.GetInt("PLAY_STEP"));
		Click("btnContinue");
		Assert.Equal((int)ePLAY_STEP.garrison + 1, PlayerPrefs.GetInt("PLAY_STEP"));

		// Returning to the title keeps the higher value, so the step never goes back.
		Load(GameManager.SCENE_TITLE);
		Assert.Equal((int)ePLAY_STEP.garrison + 1, PlayerPrefs.GetInt("PLAY_STEP"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void CheatPanelWorksOnlyWithItsKey()
	{
		Garrison();
		// No code opens the panel: it is shown as a popup of the garrison scene.
		PopupManager.ActivePopup<PopupCheat>();
		Run(0.2f);
		PopupCheat cheat = Popup<PopupCheat>();
		// Without the key, typing into the panel's fields changes nothing and the cheat UI stays
		// hidden; Run gives the input time to be read.
		cheat.inputCash.value = "500";
		Run(0.2f);
		Assert.False(cheat.goCheatUI.activeSelf);
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);

		// Once the key is set, the UI shows and the cash typed earlier is applied; an account
		// level of 999 leaves the level at 1, while 5 is accepted.
		PopupCheat.cheatkey = "dlzlsk";
		cheat.inputAccountLv.value = "999";
		Run(0.2f);
		Assert.True(cheat.goCheatUI.activeSelf);
		Assert.Equal(500, GameManager.ACCOUNT.totalCash);
		Assert.Equal(1, GameManager.ACCOUNT.accountLevel);
		cheat.inputAccountLv.value = "5";
		Run(0.2f);
		Assert.Equal(5, GameManager.ACCOUNT.accountLevel);

		Click(cheat.btnStageClear);
		// Stage clear marks every stage in the stage table as cleared.
		Assert.All(TableManager._DATA_STAGE_INFO.m_Data.Keys, id => Assert.True(GameManager.STAGE.IsClearStage(id)));
		Click(cheat.tgSoundTest);
		Assert.Equal(1, GameManager.SOUND_TEST_MODE);

		Click(cheat.btnSoundTool, 1f);
		Assert.Equal(GameManager.SCENE_SOUND, SceneManager.GetActiveScene().name);
		Assert.Empty(Errors);
	}

	[Fact]
	public void SoundTestSceneListsTheMonstersSpawnsOneAndExits()
	{
		Load(GameManager.SCENE_SOUND);
		SoundTestScene scene = Find<SoundTestScene>();
		// The list has one entry for each distinct resource among the non-player rows, so monsters
		// that share a resource appear only once.
		int monsters = TableManager._DATA_CHA.m_Data.Values.Where(r => !r.IsPlayerble()).Select(r => r.m_Resource).Distinct().Count();
		Transform list = scene.grCharacter.transform;
		Assert.Equal(monsters, list.childCount);

		Transform first = list.GetChild(0);
		Click(first.GetComponentInChildren<UIButton>());
		// The spawned unit is matched to the list entry by its data row's unique index, which
		// equals the entry's name.
		BaseUnit unit = Object.FindObjectsOfType<BaseUnit>().FirstOrDefault(u => u.dataRow != null && u.dataRow.m_UniqueIndex == first.name);
		Assert.True(unit != null, "no unit spawned for " + first.name);
		Assert.Equal(Vector3.zero, unit.transform.localPosition);

		// Holding W moves the spawned unit forward along z from its start at the origin.
		Host.PressKey(KeyCode.W);
		Run(0.1f);
		Assert.True(unit.transform.localPosition.z > 0f);

		Click(scene.btnExit, 1f);
		Assert.Equal(GameManager.SCENE_GARRISON, SceneManager.GetActiveScene().name);
		Assert.Empty(Errors);
	}
}
