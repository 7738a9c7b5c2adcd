// The buff cards before a battle, and the time-out: the Apocalypse ends a stage whose time ran out.
using System.Linq;
using Xunit;

public class ReadyAndTimeOutTests : BattleGameTest
{
	[Fact]
	public void EachOfferedBuffHasItsCardAndTheTimeBonusAddsItsTime()
	{
		GameManager.STAGE.SetStageState(1004, eSTAGE_STATE.CLEAR);
		GameManager.ACCOUNT.totalCash = 3 * GameManager.BATTLE_BUFF_PRICE;
		StartBattle(1004);
		PopupReadyForBattle ready = Popup<PopupReadyForBattle>();
		Assert.Equal(new[] { true, true, true, false, false, false }, ready.goCard.Select(c => c.activeSelf));
		for (int buff = 0; buff < 3; ++buff)
		{
			Click(ready.btnEnableCash[buff]);
			Answer(true);
			Assert.True(BattleManager.HaveBuff((eIN_GAME_BUFF)buff));
			Assert.True(ready.btnEnabled[buff].gameObject.activeInHierarchy);
		}
		Assert.Equal(0, GameManager.ACCOUNT.totalCash);
		Click(ready.btnClose, 1f);
		Assert.Equal(BattleManager.stageInfoRow.m_LimitTime1 + 300f - BattleManager.elapsedTime, BattleManager.remainTime, 2);

		// The colosseum (infinite mode) offers the other three.
		StartBattle(10003);
		Assert.Equal(new[] { false, false, false, true, true, true }, Popup<PopupReadyForBattle>().goCard.Select(c => c.activeSelf));
	}

	[Fact]
	public void TheApocalypseEndsAStageWhoseTimeRanOut()
	{
		StartBattle(1004);
		BaseUnit hero = BattleManager.player;
		// The hero is kept alive until the time runs out.
		while (!BattleManager.isAngryMode)
		{
			hero.hp = hero.maxHP;
			Run(1f);
		}
		Assert.True(Find<PanelBattle>().apocalypse0.gameObject.activeSelf);
		Run(3f);
		Assert.False(hero.isAlive);
		Assert.True(IsActive<PopupGameOver>());

		// Without a revive the defeat shows Retry but not Next.
		Click(Popup<PopupGameOver>().btnExit, 1f);
		PopupResult result = Popup<PopupResult>();
		Assert.True(result.btnRetry[0].gameObject.activeInHierarchy);
		Assert.False(result.btnNext.gameObject.activeInHierarchy);
		Assert.Equal(eSTAGE_STATE.DEFEAT, GameManager.STAGE.GetStageState(1004));
		Assert.Empty(Errors);
	}
}
