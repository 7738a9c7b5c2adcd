/// <summary>
/// Building kinds. Saved as an int per slot ("BUILD_TYPE_"+slot): an unset slot reads 0 = NONE.
/// Data_Build rows name them in m_Type.
/// </summary>
public enum eBUILD_TYPE
{
	NONE = 0,
	EMPTY = 1,
	ARMOR_SHOP = 2,
	WEAPON_SHOP = 3,
	COLOSSEUM = 4,
	GRAIN_MILL = 5,
	WOOD_MILL = 6,
	IRON_WORKS = 7,
	GEMSTONE_MINE = 8,
	GOLD_BANK = 9,
	POINT_BANK = 10,
}
