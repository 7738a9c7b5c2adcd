/// <summary>
/// Unit kinds, as Data_Cha m_Type carries them.
/// </summary>
public enum eUNIT_TYPE
{
	GUINEVERE = 0,
	MORDRED = 1,
	LANCELOT = 2,
	GALAHAD = 3,
	ATHER = 4,
	GAWAIN = 5,
	VIVIEN = 6,
	MORGANA = 7,
	MONSTER_1 = 8,
	MONSTER_2 = 9,
	BOSS_1 = 10,
	BOX = 11,
}
