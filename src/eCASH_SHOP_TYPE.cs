/// <summary>
/// Cash shop row kinds, as Data_Shop_Cash m_Type carries them (PopupCashShop counts types 3 and 4 as packages).
/// </summary>
public enum eCASH_SHOP_TYPE
{
	CASH = 1,
	EXCHANGE = 2,
	HERO_PACKAGE = 3,
	NOR_PACKAGE = 4,
}
