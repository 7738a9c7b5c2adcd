// Job 21's buff cards before a battle.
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

}
