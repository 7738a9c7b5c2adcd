// The bombs a fallen monster drops: once the hero picks one up it leaves its area on the ground, which acts on
// the monsters inside it for the area's lifetime and then is gone.
using System.Linq;
using UnityEngine;
using Xunit;

public class ItemBombTests : BattleGameTest
{
	/// <summary>Drops the bomb at the hero's feet, as InGameObjectManager.CreateItem does, with a live monster beside
	/// the hero, and runs until the hero has picked it up.</summary>
	static BaseUnit PickUp(eITEM_INDEX bomb)
	{
		BaseUnit monster = UnitMonster.mMonsterList.First(m => m.isAlive && !m.immuneKnockback);
		Vector3 at = BattleManager.player.position;
		monster.position = at + new Vector3(8f, 0f, 0f);
		GameObject go = Object.Instantiate(Resources.Load<GameObject>("Prefabs/item/ingame_item_" + (int)bomb), at, Quaternion.identity);
		go.GetComponent<InGameItem>().startPosition = go.GetComponent<InGameItem>().dropPosition = at;
		for (int i = 0; i < 12 && go != null; ++i)
		{
			BattleManager.player.hp = BattleManager.player.maxHP;
			Run(0.1f);
		}
		Assert.True(go == null, "the hero did not pick up " + bomb);
		return monster;
	}

	[Fact]
	public void FrostSlowsBurnBurnsAndTwisterPullsForTheBombsLifetime()
	{
		StartBattle(1004);
		RunUntil(() => UnitMonster.mMonsterList.Count(m => m.isAlive) >= 3);

		BaseUnit frozen = PickUp(eITEM_INDEX.BOMB_FROST);
		Run(0.1f);
		Assert.NotNull(Find<BombFrost>());
		Assert.True(frozen.fsm.HaveCondition(eCONDITION.SLOW_80));
		Run(3f);
		Assert.Null(Find<BombFrost>());
		Assert.False(frozen.fsm.HaveCondition(eCONDITION.SLOW_80));

		BaseUnit burnt = PickUp(eITEM_INDEX.BOMB_BURN);
		Run(0.1f);
		Assert.True(burnt.fsm.HaveCondition(eCONDITION.BURN));
		Assert.False(BattleManager.player.fsm.HaveCondition(eCONDITION.BURN));
		Run(3f);
		Assert.Null(Find<BombBurn>());

		BaseUnit pulled = PickUp(eITEM_INDEX.BOMB_TWISTER);
		Run(0.1f);
		Assert.Equal(TFSM<State_Gravity>.Name, pulled.fsm._CurrentStateName);
		Run(3f);
		Assert.Null(Find<BombTwister>());
		Assert.NotEqual(TFSM<State_Gravity>.Name, pulled.fsm._CurrentStateName);
		Assert.Empty(Errors);
	}
}
