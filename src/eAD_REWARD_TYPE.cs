/// <summary>
/// Ad rewards; the value picks the text and icons (POPUP_AD_REWARD_<n>, POPUP_AD_REWARD_ICON_S_<n>, _M_<n>).
/// </summary>
public enum eAD_REWARD_TYPE
{
	GEM_50 = 0,
	GEM_100 = 1,
	GEM_150 = 2,
	GOLD_50 = 3,
	GOLD_100 = 4,
	GOLD_150 = 5,
	ITEM_202 = 6,
	ITEM_203 = 7,
	ITEM_204 = 8,
	ITEM_205 = 9,
}
