/// <summary>
/// Unit kinds, as Data_Cha m_Type carries them. 0 is none: a unit without a table row (the
/// Apocalypse) is then no hero, so its shots hit the hero.
/// </summary>
public enum eUNIT_TYPE
{
	GUINEVERE = 1,
	MORDRED = 2,
	LANCELOT = 3,
	GALAHAD = 4,
	ATHER = 5,
	GAWAIN = 6,
	VIVIEN = 7,
	MORGANA = 8,
	MONSTER_1 = 9,
	MONSTER_2 = 10,
	BOSS_1 = 11,
	BOX = 12,
}
