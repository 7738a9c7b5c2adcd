/// <summary>
/// Tracking kinds, valued 0 to 9 in declared order.
/// </summary>
public enum eTRACKING_TYPE
{
	achievement,
	battleBuff,
	cashShop,
	characterShop,
	energyMax,
	finishBuild,
	goldExchange,
	inBattle,
	itemShop,
	shopRefresh,
}
