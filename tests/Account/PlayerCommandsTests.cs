// The player's typed commands as a user types them: a tap reaches only what NGUI's raycast hits, and a held key steers.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerCommandsTests : BattleGameTest
{
	[Fact]
	public void ATapDoesNotReachTheTitlesStartButtonWhileItIsDisabled()
	{
		Load(GameManager.SCENE_TITLE);
		Assert.True(Program.Command("click btnStart"));
		Run(1f);
		Assert.Equal(GameManager.SCENE_TITLE, SceneManager.GetActiveScene().name);

		// Once the no-network message has shown, the button is enabled and the tap starts the opening.
		Run(1f);
		Program.Command("click btnOK");
		Program.Command("click btnStart");
		Assert.Equal(GameManager.SCENE_OPENING, SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void AKeyHeldForSecondsMovesTheHeroUntilItIsLetGo()
	{
		StartBattle(1004);
		Vector3 start = BattleManager.player.position;
		Program.Command("key W 2");
		Vector3 moved = BattleManager.player.position;
		Assert.True(moved.z > start.z + 30f, "moved forward: " + moved);

		Run(1f);
		Assert.Equal(moved, BattleManager.player.position);
	}
}
