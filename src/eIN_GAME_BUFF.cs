/// <summary>
/// Battle buffs bought before a battle; the value is the button index in PopupReadyForBattle,
/// and NONE is what Array.FindIndex gives for no button.
/// </summary>
public enum eIN_GAME_BUFF
{
	NONE = -1,
	ABSORB = 0,
	TIME_BONUS = 1,
	GOLD_BONUS = 2,
	ATK_BONUS = 3,
	KLV_BONUS = 4,
	CLV_BONUS = 5,
}
