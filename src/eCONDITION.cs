/// <summary>
/// Unit conditions; the value indexes UnitState's arrays of CONDITION_MAX (12).
/// </summary>
public enum eCONDITION
{
	SLOW_50 = 0,
	SLOW_80 = 1,
	STUN = 2,
	BURN = 3,
	WEB = 4,
	MARKER = 5,
	ANGEL_WING = 6,
	ATK_DMG_UP_50 = 7,
	ATK_SPD_UP_50 = 8,
	MOVE_SPD_UP_50 = 9,
	POINT_UP = 10,
}
