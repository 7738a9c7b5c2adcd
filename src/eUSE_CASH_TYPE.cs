/// <summary>
/// Gem uses; the value is the Data_Use_Cash row id holding the price.
/// </summary>
public enum eUSE_CASH_TYPE
{
	SHOP_REFRESH = 1,
	REVIVAL = 2,
	BATTLE_BUFF = 3,
	ENERGY = 4,
}
