/// <summary>
/// Item ids as the tables and the in-game item prefabs (Prefabs/item/ingame_item_<id>) carry them.
/// The materials follow MAT_TICKET_GREEN in order (PanelMain shows label i as MAT_TICKET_GREEN + i).
/// </summary>
public enum eITEM_INDEX
{
	NONE = 0,
	COIN = 1,
	CASH = 2,
	MEDAL = 3,
	UP_POINT = 4,
	SCORE_POINT = 5,
	REDSTAR = 6,
	YELLOWSTAR = 7,

	HEAL_50 = 101,
	BOMB_BURN = 102,
	BOMB_FROST = 103,
	BOMB_TWISTER = 104,
	ATK_DMG_UP = 105,
	ATK_SPD_UP = 106,
	MOV_SPD_UP = 107,
	ANGEL_WING = 108,

	MAT_TICKET_GREEN = 201,
	MAT_202 = 202,
	MAT_203 = 203,
	MAT_204 = 204,
	MAT_205 = 205,
}
