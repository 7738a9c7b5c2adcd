/*
 * Exposes text keys as static string properties on the partial STR class. Each getter passes a
 * literal key to SHString.To and returns the result. It does this on every read, so nothing is
 * cached here. The literal key is separate from the property name: renaming a property leaves the
 * key it looks up unchanged.
 */
using UnityEngine;

public partial class STR 
{
	/// <summary>
	/// Callers read these like constants, but each access makes a fresh call. A value read once and
	/// stored will not follow a later change in what SHString.To returns.
	/// </summary>
	public static string TXT_POPUP_CLEAR_NEXT_LV { get{ return SHString.To ("TXT_POPUP_CLEAR_NEXT_LV"); }}
	public static string TXT_POPUP_CLEAR_NEXT_SKILL { get{ return SHString.To ("TXT_POPUP_CLEAR_NEXT_SKILL"); }}
	public static string TXT_MAIN_BUTTON_BATTLE_START { get{ return SHString.To ("TXT_MAIN_BUTTON_BATTLE_START"); }}
	public static string TXT_POPUP_KINDOM_INFO_ACHIEVEMENT { get{ return SHString.To ("TXT_POPUP_KINDOM_INFO_ACHIEVEMENT"); }}
	public static string TXT_POPUP_CHARACTER_BUTTON_LEVEL_UP { get{ return SHString.To ("TXT_POPUP_CHARACTER_BUTTON_LEVEL_UP"); }}
	public static string TXT_POPUP_CHARACTER_BUTTON_SKILLS { get{ return SHString.To ("TXT_POPUP_CHARACTER_BUTTON_SKILLS"); }}
	public static string SYS_UI_BUILD_STAGE_CLEAR { get{ return SHString.To ("SYS_UI_BUILD_STAGE_CLEAR"); }}

	/// <summary>
	/// Settings keys: the title and three tab labels, each fetched the same way as every other
	/// entry.
	/// </summary>
	public static string TXT_POP_SETTING_TITLE{ get{ return SHString.To ("TXT_POP_SETTING_TITLE"); }}
	public static string TXT_POP_SETTING_TAP_GAME{ get{ return SHString.To ("TXT_POP_SETTING_TAP_GAME"); }}
	public static string TXT_POP_SETTING_TAP_LANGUAGE{ get{ return SHString.To ("TXT_POP_SETTING_TAP_LANGUAGE"); }}
	public static string TXT_POP_SETTING_TAP_SUPPORT{ get{ return SHString.To ("TXT_POP_SETTING_TAP_SUPPORT"); }}

	/// <summary>
	/// The three build popup titles are separate keys, so each state needs its own property.
	/// </summary>
	public static string TXT_POP_BUILD_TITLE_DESTROY{ get{ return SHString.To ("TXT_POP_BUILD_TITLE_DESTROY"); }}
	public static string TXT_POP_BUILD_TITLE_CONSTRUCTION{ get{ return SHString.To ("TXT_POP_BUILD_TITLE_CONSTRUCTION"); }}
	public static string TXT_POP_BUILD_TITLE_UPGRADE{ get{ return SHString.To ("TXT_POP_BUILD_TITLE_UPGRADE"); }}

	public static string TXT_POP_SHOP_SOLD_OUT{ get{ return SHString.To ("TXT_POP_SHOP_SOLD_OUT"); }}
	public static string TXT_CAHSH_SHOP_REFUND{ get{ return SHString.To ("TXT_CAHSH_SHOP_REFUND"); }}
	public static string TXT_CASH_SHOP_BUTTON_REFUND{ get{ return SHString.To ("TXT_CASH_SHOP_BUTTON_REFUND"); }}
	/// <summary>
	/// This key is fetched through the same call as display text, and whatever string it yields is
	/// returned unchanged.
	/// </summary>
	public static string SYS_URL_REFUND{ get{ return SHString.To ("SYS_URL_REFUND"); }}

	/// <summary>
	/// Generic button labels shared across popups, looked up like every other entry.
	/// </summary>
	public static string SYS_BTN_OK{ get{ return SHString.To ("SYS_BTN_OK"); }}
	public static string SYS_BTN_CANCEL{ get{ return SHString.To ("SYS_BTN_CANCEL"); }}

	public static string TXT_BTN_FACEBOOK_FAN_PAFE{ get{ return SHString.To ("TXT_BTN_FACEBOOK_FAN_PAFE"); }}




	public static string TXT_POP_SHOP_RESTORE{ get{ return SHString.To ("TXT_POP_SHOP_RESTORE"); }}


	/// <summary>
	/// One property per purchase-complete message. The numeric suffix is part of the key, so there
	/// is no lookup by number and each new message needs its own property.
	/// </summary>
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_1{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_1"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_2{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_2"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_3{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_3"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_4{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_4"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_5{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_5"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_6{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_6"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_7{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_7"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_8{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_8"); }}

	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_9{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_9"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_10{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_10"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_12{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_12"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_13{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_13"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_14{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_14"); }}

	/// <summary>
	/// Suffixes in the hundreds are independent keys, not derived from the smaller numbers.
	/// </summary>
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_101{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_101"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_102{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_102"); }}
	public static string TXT_POP_SHOP_PURCHASE_COMPLETE_201{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_COMPLETE_201"); }}

	/// <summary>
	/// The failure text is a single key, unlike the numbered completion messages above.
	/// </summary>
	public static string TXT_POP_SHOP_PURCHASE_FAIL{ get{ return SHString.To ("TXT_POP_SHOP_PURCHASE_FAIL"); }}




	/// <summary>
	/// A caller showing these when a network error happens gets whatever text SHString.To returns
	/// at that moment.
	/// </summary>
	public static string TXT_POP_NET_ERROR{ get{ return SHString.To ("TXT_POP_NET_ERROR"); }}
	public static string TXT_POP_NET_CHECK{ get{ return SHString.To ("TXT_POP_NET_CHECK"); }}



}
