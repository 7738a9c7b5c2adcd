// Buffs before the battle, the controls, in-battle level-up, the helper knight, pause and
// leave, game over and revive (by ad or cash).
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleFlowTests : BattleGameTest
{
	[Fact]
	public void ABuffBoughtBeforeTheBattleIsHeldOnlyWhenPaid()
	{
		// Offered once the stage was cleared before.
		GameManager.STAGE.SetStageState(1004, eSTAGE_STATE.CLEAR);
		// With the stage cleared, StartBattle shows the ready popup first. gameState stays OVER
		// until that popup is closed.
		StartBattle(1004);
		Assert.True(IsActive<PopupReadyForBattle>());
		Assert.Equal(eGAME_STATE.OVER, BattleManager.gameState);
		PopupReadyForBattle ready = Popup<PopupReadyForBattle>();

		// With no cash, confirming the purchase still gives no ABSORB buff.
		Click(ready.btnEnableCash[0]);
		Answer(true);
		Assert.False(BattleManager.HaveBuff(eIN_GAME_BUFF.ABSORB));

		// Holding exactly the price lets the purchase go through. It leaves 0 cash and hides the
		// button so the buff cannot be bought twice.
		GameManager.ACCOUNT.totalCash = GameManager.BATTLE_BUFF_PRICE;
		Click(ready.btnEnableCash[0]);
		Answer(true);
		Assert.True(BattleManager.HaveBuff(eIN_GAME_BUFF.ABSORB));
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		Assert.False(ready.btnEnableCash[0].gameObject.activeSelf);

		// Closing the popup starts play, and the bought buff carries into it.
		Click(ready.btnClose, 1f);
		Assert.Equal(eGAME_STATE.PALYING, BattleManager.gameState);
		Assert.True(BattleManager.HaveBuff(eIN_GAME_BUFF.ABSORB));
	}

	[Fact]
	public void TheHeroMovesWithTheKeysAndTheAutoButtonIsSaved()
	{
		StartBattle(1004);
		Vector3 start = BattleManager.player.position;
		// Thirty frames of W must move the hero more than 5 units along +z.
		for (int i = 0; i < 30; ++i)
		{
			Host.PressKey(KeyCode.W);
			Host.Frame();
		}
		Assert.True(BattleManager.player.position.z > start.z + 5f, "moved forward: " + BattleManager.player.position);

		// STICK is the saved controller type at start, and the auto button switches it to
		// AUTO_SHOT.
		Assert.Equal((int)eCONTROLL_TYPE.STICK, GameController.CONTROLLER_TYPE);
		Click("btnAuto");
		Assert.Equal((int)eCONTROLL_TYPE.AUTO_SHOT, GameController.CONTROLLER_TYPE);
		// Auto-shot fires without the attack stick, and its shots hurt the monsters.
		Run(6f);
		Assert.Contains("attack", BattleManager.player.playAnimationName);
		// Either points scored or any monster below full hp counts as shots having landed.
		Assert.True(BattleManager.point > 0 || UnitMonster.mMonsterList.Any(m => m.hp < m.maxHP));
	}

	[Fact]
	public void EnoughKillExpLevelsTheHeroUpInBattleAndHealsIt()
	{
		// Exp one short of the level-1 requirement means any kill crosses the threshold.
		int need = TableManager._DATA_LEVEL.GetRow(1).m_NEED_EXP;
		GameManager.CHARACTER.SetCharacterExp("1", need - 1);
		StartBattle(1004);
		Run(2f);
		BaseUnit player = BattleManager.player;
		// Halving hp before the kill lets the test see the level-up heal to full.
		player.hp = player.maxHP / 2;
		int hpBefore = player.maxHP;

		BaseUnit monster = UnitMonster.mMonsterList[0];
		Kill(monster);
		Assert.Equal(1, BattleManager.characterLevel);
		// The leftover exp is need - 1 + monster.exp - need. For example, need 100 and a kill
		// worth 10 leave 9.
		Assert.Equal(need - 1 + monster.exp - need, BattleManager.characterExp);
		// The in-battle level raises the MAX_HP level to 1, so maxHP grows and hp is set to the
		// new maximum.
		Assert.Equal(1, player.GetLevel(eLEVEL_TYPE.MAX_HP));
		Assert.True(player.maxHP > hpBefore);
		Assert.Equal(player.maxHP, player.hp);
		Assert.Equal(eGAME_STATE.PALYING, BattleManager.gameState);
	}

	[Fact]
	public void TheHelperKnightJoinsOncePerBattleInTheColosseumOnlyWithAnotherOwnedHero()
	{
		// With only the starting hero owned, stage 10003's battle panel keeps the helper button
		// hidden.
		StartBattle(10003);
		Click(Popup<PopupReadyForBattle>().btnClose, 1f);
		Assert.False(Object.FindObjectOfType<PanelBattle>().btnHelper.gameObject.activeSelf);

		// Owning hero 5 shows the button. Tapping it spawns hero 5 as the one other UnitPlayer, an
		// AI player, and hides the button so it joins only once.
		GameManager.CHARACTER.SetCharacterState("5", eCHARACTER_STATE.UNLOCK);
		StartBattle(10003);
		Click(Popup<PopupReadyForBattle>().btnClose, 1f);
		PanelBattle panel = Object.FindObjectOfType<PanelBattle>();
		Assert.True(panel.btnHelper.gameObject.activeSelf);

		Click(panel.btnHelper);
		UnitPlayer helper = Object.FindObjectsOfType<UnitPlayer>().Single(u => u != BattleManager.player);
		Assert.True(helper.isAiPlayer);
		Assert.Equal("5", helper.dataRow.m_UniqueIndex);
		Assert.False(panel.btnHelper.gameObject.activeSelf);
	}

	[Fact]
	public void PauseStopsTimeAndLeavingEndsInADefeat()
	{
		StartBattle(1004);
		PanelBattle panel = Object.FindObjectOfType<PanelBattle>();
		Click(panel.btnPause);
		Assert.True(IsActive<PopupPause>());
		// Pause sets timeScale to 0, and two seconds of running leave elapsedTime unchanged.
		Assert.Equal(0f, Time.timeScale);
		float elapsed = BattleManager.elapsedTime;
		Run(2f);
		Assert.Equal(elapsed, BattleManager.elapsedTime);

		// Exit restores timeScale 1, ends the battle with the defeat result and records DEFEAT for
		// the stage.
		Click(Popup<PopupPause>().btnExit, 1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(eGAME_STATE.OVER, BattleManager.gameState);
		Assert.True(IsActive<PopupResult>());
		Assert.True(Popup<PopupResult>().goDefeatMessage.activeSelf);
		Assert.Equal(eSTAGE_STATE.DEFEAT, GameManager.STAGE.GetStageState(1004));
	}

	[Fact]
	public void AFallenHeroIsOfferedTheAdReviveTwiceAndAnAdThatFailsStillRevives()
	{
		StartBattle(1004);
		Run(2f);
		BaseUnit player = BattleManager.player;
		PopupGameOver over = Popup<PopupGameOver>();
		// Each pass kills the hero with a 10000-damage hit and expects the game-over popup with 3,
		// 2 and then 1 revives left. The third pass stops without reviving.
		for (int revived = 0; revived < 3; ++revived)
		{
			Hit(UnitMonster.mMonsterList.First(m => m.isAlive), player, 10000);
			Run(3f);
			Assert.True(IsActive<PopupGameOver>());
			Assert.Equal("Revives left: " + (3 - revived), over.txtRemainRevival.text);
			if (revived == 2)
				break;
			// The ad fails here, yet after the failure message the hero still revives at maxHP /
			// 2.
			Click(over.btnContinueCoin);
			Assert.Equal(STR.POPUP_AD_FAIL_REVIVAL, Message);
			OK();
			Assert.False(IsActive<PopupGameOver>());
			Assert.Equal(player.maxHP / 2, player.hp);
			// The ad revive's angel wing guards the hero for 10 seconds.
			Run(11f);
		}
		// After two ad revives the ad button is hidden and revivalCount is 2.
		Assert.False(over.btnContinueCoin.gameObject.activeSelf);
		Assert.Equal(2, BattleManager.revivalCount);
	}

	[Fact]
	public void AFallenHeroIsRevivedForCashOnlyWhenPaid()
	{
		StartBattle(1004);
		Run(2f);
		BaseUnit player = BattleManager.player;
		Hit(UnitMonster.mMonsterList[0], player, 10000);
		Run(1f);
		Assert.True(IsActive<PopupGameOver>());
		Assert.Equal(eGAME_STATE.OVER, BattleManager.gameState);
		PopupGameOver over = Popup<PopupGameOver>();

		// Without cash the cash revive does nothing: the popup stays and the hero stays dead.
		Click(over.btnContinueCash);
		Assert.True(IsActive<PopupGameOver>());
		Assert.False(player.isAlive);

		// Exactly REVIVAL_PRICE buys a revive at full hp, counts one revival and resumes play with
		// 0 cash left.
		GameManager.ACCOUNT.totalCash = GameManager.REVIVAL_PRICE;
		Click(over.btnContinueCash);
		Assert.False(IsActive<PopupGameOver>());
		Assert.Equal(player.maxHP, player.hp);
		Assert.Equal(1, BattleManager.revivalCount);
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		Assert.Equal(eGAME_STATE.PALYING, BattleManager.gameState);
	}
}
