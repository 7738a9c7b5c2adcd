/// <summary>
/// Stat kinds; table rows name them (Data_Cha_NorLevel / Data_Cha_Item m_Type).
/// </summary>
public enum eLEVEL_TYPE
{
	ATTACK = 0,
	DEFENCE = 1,
	MAX_HP = 2,
	ATTACK_SPEED = 3,
	MOVE_SPEED = 4,
	CRI_CHANCE = 5,
	HP_REGEN = 6,
	CRI_DAMAGE = 7,
	SHIELD = 8,
	EXP = 9,
}
