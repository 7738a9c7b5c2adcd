/*
 * Turns fixed text keys into strings by passing each key to SHString.To and returning what it
 * gives back. Most static properties pass a string literal that is spelled exactly like the
 * property's own name. The To method builds a key at run time from a prefix plus extra parts, so a
 * caller can reach a numbered or suffixed entry such as STAGE_TITLE_3 from a loop index or a
 * computed suffix. Nothing is stored here: each property read and each To call goes through
 * SHString.To again, and the members need no particular order of calls.
 */
using UnityEngine;

public partial class STR {
	/// <summary>
	/// Builds a key by joining key with every element of temp in order, then returns SHString.To of
	/// the joined text. The parts are appended with no separator, so underscores have to be part of
	/// the prefix or passed as their own parts. For example, To("STAGE_TITLE_", 3) builds
	/// "STAGE_TITLE_3", the same literal the STAGE_TITLE_3 property passes. To("A_", 1, 2) builds
	/// "A_12", not "A_1_2". With no extra arguments, the key is passed on unchanged.
	/// </summary>
	public static string To(string key, params object[] temp)
	{		
		// One buffer collects the prefix and any number of parts, so no intermediate string is
		// made for each part.
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		
		// StringBuilder.Append appends nothing for a null string, so a null key leaves only the
		// parts.
		sb.Append(key);
		// A call with only a key gives an empty params array, and the loop does nothing. If null
		// is passed explicitly as the array, the foreach throws a NullReferenceException before
		// SHString.To is reached.
		foreach(var str in temp)
		{
			// Append(object) writes each value's ToString() text, and a null element adds nothing.
			// An int 10 adds "10", and an enum value adds its member name.
			sb.Append(str);	
		}	
		// The joined text only reaches the same entry as a property if it equals that property's
		// literal character for character.
		return  SHString.To(sb.ToString());
	}
	
	
	/// <summary>
	/// Each property here follows one pattern: its getter passes a literal key to SHString.To on
	/// every read. Renaming a property does not change its key, because the key is the literal and
	/// not the name. A dynamic To call that builds the old key only stays in step if both are
	/// changed together.
	/// </summary>
	public static string POPUP_AD_REWARD_GET { 	get { return SHString.To("POPUP_AD_REWARD_GET"); } }

	/// <summary>
	/// These keys share the SYS_POPUP_ prefix, so any of them can also be reached as
	/// To("SYS_POPUP_", suffix), for example To("SYS_POPUP_", "GAME_EXIT").
	/// </summary>
	public static string SYS_POPUP_BUY_CHARACTER_GOLD 					{ get { return SHString.To("SYS_POPUP_BUY_CHARACTER_GOLD"); } }
	public static string SYS_POPUP_STAGE_INFO 							{ get { return SHString.To("SYS_POPUP_STAGE_INFO"); } }
	public static string SYS_POPUP_RETRY_COUNT 							{ get { return SHString.To("SYS_POPUP_RETRY_COUNT"); } }
	
	public static string SYS_POPUP_NOT_ENOUGH_CASH 						{ get { return SHString.To("SYS_POPUP_NOT_ENOUGH_CASH"); } }
	public static string SYS_POPUP_NOT_ENOUGH_COIN 						{ get { return SHString.To("SYS_POPUP_NOT_ENOUGH_COIN"); } }
	public static string SYS_POPUP_NOT_ENOUGH_MEDAL 					{ get { return SHString.To("SYS_POPUP_NOT_ENOUGH_MEDAL"); } }
	/// <summary>
	/// These two keys differ only in their last part, so To("SYS_POPUP_SHOP_LIST_REFRESH_CASH_",
	/// "TITLE") and To("SYS_POPUP_SHOP_LIST_REFRESH_CASH_", "INFO") build the same two keys.
	/// </summary>
	public static string SYS_POPUP_SHOP_LIST_REFRESH_CASH_TITLE 		{ get { return SHString.To("SYS_POPUP_SHOP_LIST_REFRESH_CASH_TITLE"); } }
	public static string SYS_POPUP_SHOP_LIST_REFRESH_CASH_INFO 			{ get { return SHString.To("SYS_POPUP_SHOP_LIST_REFRESH_CASH_INFO"); } }

	public static string SYS_POPUP_GAME_EXIT 							{ get { return SHString.To("SYS_POPUP_GAME_EXIT"); } }

	public static string SYS_POPUP_BATTLE_EXIT 							{ get { return SHString.To("SYS_POPUP_BATTLE_EXIT"); } }

	
	/// <summary>
	/// These suffixes are two digits with a leading zero. To("SYS_POPUP_BUILD_UPGRADE_FAIL_", 1)
	/// builds "..._FAIL_1", which differs from the literal here, so the part must be passed as the
	/// string "01".
	/// </summary>
	public static string SYS_POPUP_BUILD_UPGRADE_FAIL_01 				{ get { return SHString.To("SYS_POPUP_BUILD_UPGRADE_FAIL_01"); } }
	public static string SYS_POPUP_BUILD_UPGRADE_FAIL_02 				{ get { return SHString.To("SYS_POPUP_BUILD_UPGRADE_FAIL_02"); } }
	
	public static string SYS_POPUP_BUY_CHARACTER 						{ get { return SHString.To("SYS_POPUP_BUY_CHARACTER"); } }
	
	public static string SYS_BUILD_LIST_ITEM_LOCK 						{ get { return SHString.To("SYS_BUILD_LIST_ITEM_LOCK"); } }
	
	public static string SYS_POPUP_FREE_COIN 							{ get { return SHString.To("SYS_POPUP_FREE_COIN"); } }
	
	/// <summary>
	/// The goods guide has a title, a content key and items numbered 1 to 4.
	/// To("SYS_POPUP_GOODS_GUIDE_ITEM_", 4) builds the last of these keys, and 5 builds a key that
	/// no property here uses.
	/// </summary>
	public static string SYS_POPUP_GOODS_GUIDE_TITLE 					{ get { return SHString.To("SYS_POPUP_GOODS_GUIDE_TITLE"); } }
	public static string SYS_POPUP_GOODS_GUIDE_CONTENT 					{ get { return SHString.To("SYS_POPUP_GOODS_GUIDE_CONTENT"); } }
	public static string SYS_POPUP_GOODS_GUIDE_ITEM_1 					{ get { return SHString.To("SYS_POPUP_GOODS_GUIDE_ITEM_1"); } }
	public static string SYS_POPUP_GOODS_GUIDE_ITEM_2 					{ get { return SHString.To("SYS_POPUP_GOODS_GUIDE_ITEM_2"); } }
	public static string SYS_POPUP_GOODS_GUIDE_ITEM_3 					{ get { return SHString.To("SYS_POPUP_GOODS_GUIDE_ITEM_3"); } }
	public static string SYS_POPUP_GOODS_GUIDE_ITEM_4 					{ get { return SHString.To("SYS_POPUP_GOODS_GUIDE_ITEM_4"); } }
	
	/// <summary>
	/// Three keys share the SYS_POPUP_PAID_ prefix and end in TITLE, BUY_ITEM and RETURN_COIN.
	/// </summary>
	public static string SYS_POPUP_PAID_TITLE 							{ get { return SHString.To("SYS_POPUP_PAID_TITLE"); } }           
	public static string SYS_POPUP_PAID_BUY_ITEM 						{ get { return SHString.To("SYS_POPUP_PAID_BUY_ITEM"); } }
	public static string SYS_POPUP_PAID_RETURN_COIN 					{ get { return SHString.To("SYS_POPUP_PAID_RETURN_COIN"); } }
	
	public static string SYS_POPUP_USE_CASH 							{ get { return SHString.To("SYS_POPUP_USE_CASH"); } }            

	/// <summary>
	/// These eight keys are numbered 1 to 8 with no leading zero. An index i in that range gives
	/// the matching key through To("POPUP_STAGE_ALARM_EXPERIENCE_", i), and 0 or 9 builds a key
	/// that none of these literals uses.
	/// </summary>
	public static string POPUP_STAGE_ALARM_EXPERIENCE_1 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_1"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_2 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_2"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_3 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_3"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_4 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_4"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_5 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_5"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_6 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_6"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_7 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_7"); } }
	public static string POPUP_STAGE_ALARM_EXPERIENCE_8 { get { return SHString.To("POPUP_STAGE_ALARM_EXPERIENCE_8"); } }
	
	/// <summary>
	/// This key is a prefix of the next one, so To("SYS_TEXT_KINGDOM_LV", "_OPEN_CHARACTER") builds
	/// the longer key.
	/// </summary>
	public static string SYS_TEXT_KINGDOM_LV { get { return SHString.To("SYS_TEXT_KINGDOM_LV"); } }
	
	public static string SYS_TEXT_KINGDOM_LV_OPEN_CHARACTER { get { return SHString.To("SYS_TEXT_KINGDOM_LV_OPEN_CHARACTER"); } }
	
	public static string SYS_TEXT_DO_NOT_SHOW_AGAIN { get { return SHString.To("SYS_TEXT_DO_NOT_SHOW_AGAIN"); } }
	
	public static string SYS_TEXT_CONTINUE_TO_TAB { get { return SHString.To("SYS_TEXT_CONTINUE_TO_TAB"); } }
	
	/// <summary>
	/// These eight keys are numbered from 0 to 7, unlike the experience keys above, which start at
	/// 1. A loop from 0 to 7 over To("TUTORIAL_GARRISON_TEXT_", i) visits all eight.
	/// </summary>
	public static string TUTORIAL_GARRISON_TEXT_0		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_0"); } }
	public static string TUTORIAL_GARRISON_TEXT_1		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_1"); } }
	public static string TUTORIAL_GARRISON_TEXT_2		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_2"); } }
	public static string TUTORIAL_GARRISON_TEXT_3		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_3"); } }
	public static string TUTORIAL_GARRISON_TEXT_4		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_4"); } }
	public static string TUTORIAL_GARRISON_TEXT_5		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_5"); } }
	public static string TUTORIAL_GARRISON_TEXT_6		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_6"); } }
	public static string TUTORIAL_GARRISON_TEXT_7		{ get { return SHString.To("TUTORIAL_GARRISON_TEXT_7"); } }
	
	/// <summary>
	/// These thirteen keys run from 0 to 12. Integers are appended as plain decimal digits, so
	/// To("TUTORIAL_BATTLE_TEXT_", 10) builds "TUTORIAL_BATTLE_TEXT_10", and the key has no zero
	/// padding.
	/// </summary>
	public static string TUTORIAL_BATTLE_TEXT_0 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_0"); } }
	public static string TUTORIAL_BATTLE_TEXT_1 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_1"); } }
	public static string TUTORIAL_BATTLE_TEXT_2 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_2"); } }
	public static string TUTORIAL_BATTLE_TEXT_3 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_3"); } }
	public static string TUTORIAL_BATTLE_TEXT_4 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_4"); } }
	public static string TUTORIAL_BATTLE_TEXT_5 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_5"); } }
	public static string TUTORIAL_BATTLE_TEXT_6 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_6"); } }
	public static string TUTORIAL_BATTLE_TEXT_7 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_7"); } }
	public static string TUTORIAL_BATTLE_TEXT_8 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_8"); } }
	public static string TUTORIAL_BATTLE_TEXT_9 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_9"); } }
	public static string TUTORIAL_BATTLE_TEXT_10 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_10"); } }
	public static string TUTORIAL_BATTLE_TEXT_11 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_11"); } }
	public static string TUTORIAL_BATTLE_TEXT_12 { get { return SHString.To("TUTORIAL_BATTLE_TEXT_12"); } }
	
	/// <summary>
	/// Three numbered bonus keys (0 to 2) sit beside two keys with word suffixes, NOTICE and DONE.
	/// An index of 3 passed to To("TXT_BATTLE_BUFF_BONUS_", i) builds a key that none of these
	/// literals uses.
	/// </summary>
	public static string TXT_BATTLE_BUFF_BONUS_0 { get { return SHString.To("TXT_BATTLE_BUFF_BONUS_0"); } }
	public static string TXT_BATTLE_BUFF_BONUS_1 { get { return SHString.To("TXT_BATTLE_BUFF_BONUS_1"); } }
	public static string TXT_BATTLE_BUFF_BONUS_2 { get { return SHString.To("TXT_BATTLE_BUFF_BONUS_2"); } }
	public static string TXT_BATTLE_BUFF_NOTICE  { get { return SHString.To("TXT_BATTLE_BUFF_NOTICE"); } }
	public static string TXT_BATTLE_BUFF_DONE { get { return SHString.To("TXT_BATTLE_BUFF_DONE"); } }
	

	/// <summary>
	/// Nine stat suffixes follow TYPE_NAME_: ATTACK, DEFENCE, SHIELD, MAX_HP, ATTACK_SPEED,
	/// MOVE_SPEED, CRI_CHANCE, CRI_DAMAGE and HP_REGEN. A value whose ToString gives one of these
	/// suffixes can be passed as To("TYPE_NAME_", value).
	/// </summary>
	public static string TYPE_NAME_ATTACK { get { return SHString.To("TYPE_NAME_ATTACK"); } }
	public static string TYPE_NAME_DEFENCE { get { return SHString.To("TYPE_NAME_DEFENCE"); } }
	public static string TYPE_NAME_SHIELD { get { return SHString.To("TYPE_NAME_SHIELD"); } }
	public static string TYPE_NAME_MAX_HP { get { return SHString.To("TYPE_NAME_MAX_HP"); } }
	public static string TYPE_NAME_ATTACK_SPEED { get { return SHString.To("TYPE_NAME_ATTACK_SPEED"); } }
	public static string TYPE_NAME_MOVE_SPEED { get { return SHString.To("TYPE_NAME_MOVE_SPEED"); } }
	public static string TYPE_NAME_CRI_CHANCE { get { return SHString.To("TYPE_NAME_CRI_CHANCE"); } }
	public static string TYPE_NAME_CRI_DAMAGE { get { return SHString.To("TYPE_NAME_CRI_DAMAGE"); } }
	public static string TYPE_NAME_HP_REGEN { get { return SHString.To("TYPE_NAME_HP_REGEN"); } }

	/// <summary>
	/// The same nine suffixes appear here in the same order under TYPE_VALUE_. So one suffix
	/// reaches both its name key and its value key, for example To("TYPE_VALUE_", "MAX_HP") and
	/// To("TYPE_NAME_", "MAX_HP").
	/// </summary>
	public static string TYPE_VALUE_ATTACK { get { return SHString.To("TYPE_VALUE_ATTACK"); } }
	public static string TYPE_VALUE_DEFENCE { get { return SHString.To("TYPE_VALUE_DEFENCE"); } }
	public static string TYPE_VALUE_SHIELD { get { return SHString.To("TYPE_VALUE_SHIELD"); } }
	public static string TYPE_VALUE_MAX_HP { get { return SHString.To("TYPE_VALUE_MAX_HP"); } }
	public static string TYPE_VALUE_ATTACK_SPEED { get { return SHString.To("TYPE_VALUE_ATTACK_SPEED"); } }
	public static string TYPE_VALUE_MOVE_SPEED { get { return SHString.To("TYPE_VALUE_MOVE_SPEED"); } }
	public static string TYPE_VALUE_CRI_CHANCE { get { return SHString.To("TYPE_VALUE_CRI_CHANCE"); } }
	public static string TYPE_VALUE_CRI_DAMAGE { get { return SHString.To("TYPE_VALUE_CRI_DAMAGE"); } }
	public static string TYPE_VALUE_HP_REGEN { get { return SHString.To("TYPE_VALUE_HP_REGEN"); } }
	
	/// <summary>
	/// One comment key is followed by monster level keys numbered 1 to 10. The last is built with
	/// To("SYS_COLOSSEUM_MONSTER_LEVEL_", 10), which gives "SYS_COLOSSEUM_MONSTER_LEVEL_10".
	/// </summary>
	public static string SYS_COLOSSEUM_COMMENT { get { return SHString.To("SYS_COLOSSEUM_COMMENT"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_1 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_1"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_2 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_2"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_3 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_3"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_4 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_4"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_5 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_5"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_6 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_6"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_7 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_7"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_8 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_8"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_9 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_9"); } }
	public static string SYS_COLOSSEUM_MONSTER_LEVEL_10 { get { return SHString.To("SYS_COLOSSEUM_MONSTER_LEVEL_10"); } }
	
	
	/// <summary>
	/// These info keys are numbered 1 to 8, the same range as the SYS_CHARACTER_NAME_ keys further
	/// down. So one character number n reaches both To("SYS_CHARACTER_INFO_", n) and
	/// To("SYS_CHARACTER_NAME_", n).
	/// </summary>
	public static string SYS_CHARACTER_INFO_1 { get { return SHString.To("SYS_CHARACTER_INFO_1"); } }
	public static string SYS_CHARACTER_INFO_2 { get { return SHString.To("SYS_CHARACTER_INFO_2"); } }
	public static string SYS_CHARACTER_INFO_3 { get { return SHString.To("SYS_CHARACTER_INFO_3"); } }
	public static string SYS_CHARACTER_INFO_4 { get { return SHString.To("SYS_CHARACTER_INFO_4"); } }
	public static string SYS_CHARACTER_INFO_5 { get { return SHString.To("SYS_CHARACTER_INFO_5"); } }
	public static string SYS_CHARACTER_INFO_6 { get { return SHString.To("SYS_CHARACTER_INFO_6"); } }
	public static string SYS_CHARACTER_INFO_7 { get { return SHString.To("SYS_CHARACTER_INFO_7"); } }
	public static string SYS_CHARACTER_INFO_8 { get { return SHString.To("SYS_CHARACTER_INFO_8"); } }
	
	/// <summary>
	/// Four names each have an 01 and an 02 key, and the number sits in the middle of the key. So a
	/// dynamic build needs three parts, such as To("BOSS_", "GOLEM", "_02_SKILL"), which gives
	/// "BOSS_GOLEM_02_SKILL".
	/// </summary>
	public static string BOSS_NECROMANCER_01_SKILL { get { return SHString.To("BOSS_NECROMANCER_01_SKILL"); } }
	public static string BOSS_NECROMANCER_02_SKILL { get { return SHString.To("BOSS_NECROMANCER_02_SKILL"); } }
	public static string BOSS_WATERELEMENTAL_01_SKILL { get { return SHString.To("BOSS_WATERELEMENTAL_01_SKILL"); } }
	public static string BOSS_WATERELEMENTAL_02_SKILL { get { return SHString.To("BOSS_WATERELEMENTAL_02_SKILL"); } }
	public static string BOSS_GOLEM_01_SKILL { get { return SHString.To("BOSS_GOLEM_01_SKILL"); } }
	public static string BOSS_GOLEM_02_SKILL { get { return SHString.To("BOSS_GOLEM_02_SKILL"); } }
	public static string BOSS_DRAGON_01_SKILL { get { return SHString.To("BOSS_DRAGON_01_SKILL"); } }
	public static string BOSS_DRAGON_02_SKILL { get { return SHString.To("BOSS_DRAGON_02_SKILL"); } }


	
	/// <summary>
	/// Stage title keys run from 1 to 4. To("STAGE_TITLE_", n) matches these literals only for n
	/// from 1 to 4.
	/// </summary>
	public static string STAGE_TITLE_1 { get { return SHString.To("STAGE_TITLE_1"); } }
	public static string STAGE_TITLE_2 { get { return SHString.To("STAGE_TITLE_2"); } }
	public static string STAGE_TITLE_3 { get { return SHString.To("STAGE_TITLE_3"); } }
	public static string STAGE_TITLE_4 { get { return SHString.To("STAGE_TITLE_4"); } }
	
	/// <summary>
	/// Character name keys run from 1 to 8, matching the range of the info keys above.
	/// </summary>
	public static string SYS_CHARACTER_NAME_1 { get { return SHString.To("SYS_CHARACTER_NAME_1"); } }
	public static string SYS_CHARACTER_NAME_2 { get { return SHString.To("SYS_CHARACTER_NAME_2"); } }
	public static string SYS_CHARACTER_NAME_3 { get { return SHString.To("SYS_CHARACTER_NAME_3"); } }
	public static string SYS_CHARACTER_NAME_4 { get { return SHString.To("SYS_CHARACTER_NAME_4"); } }
	public static string SYS_CHARACTER_NAME_5 { get { return SHString.To("SYS_CHARACTER_NAME_5"); } }
	public static string SYS_CHARACTER_NAME_6 { get { return SHString.To("SYS_CHARACTER_NAME_6"); } }
	public static string SYS_CHARACTER_NAME_7 { get { return SHString.To("SYS_CHARACTER_NAME_7"); } }
	public static string SYS_CHARACTER_NAME_8 { get { return SHString.To("SYS_CHARACTER_NAME_8"); } }
	
	/// <summary>
	/// Nine building suffixes follow BUILD_COMMENT_: WEAPON_SHOP, ARMOR_SHOP, GOLD_BANK,
	/// POINT_BANK, GRAIN_MILL, WOOD_MILL, IRON_WORKS, GEMSTONE_MINE and COLOSSEUM. The BUILD_NAME_
	/// and BUILD_UPGRADE_ groups use the same nine suffixes in the same order.
	/// </summary>
	public static string BUILD_COMMENT_WEAPON_SHOP { get { return SHString.To("BUILD_COMMENT_WEAPON_SHOP"); } }
	public static string BUILD_COMMENT_ARMOR_SHOP { get { return SHString.To("BUILD_COMMENT_ARMOR_SHOP"); } }
	public static string BUILD_COMMENT_GOLD_BANK { get { return SHString.To("BUILD_COMMENT_GOLD_BANK"); } }
	public static string BUILD_COMMENT_POINT_BANK { get { return SHString.To("BUILD_COMMENT_POINT_BANK"); } }
	public static string BUILD_COMMENT_GRAIN_MILL { get { return SHString.To("BUILD_COMMENT_GRAIN_MILL"); } }
	public static string BUILD_COMMENT_WOOD_MILL { get { return SHString.To("BUILD_COMMENT_WOOD_MILL"); } }
	public static string BUILD_COMMENT_IRON_WORKS { get { return SHString.To("BUILD_COMMENT_IRON_WORKS"); } }
	public static string BUILD_COMMENT_GEMSTONE_MINE { get { return SHString.To("BUILD_COMMENT_GEMSTONE_MINE"); } }
	public static string BUILD_COMMENT_COLOSSEUM { get { return SHString.To("BUILD_COMMENT_COLOSSEUM"); } }
	/// <summary>
	/// Name keys pair one to one with the comment keys above, so To("BUILD_NAME_", suffix) and
	/// To("BUILD_COMMENT_", suffix) share a suffix such as "COLOSSEUM".
	/// </summary>
	public static string BUILD_NAME_WEAPON_SHOP { get { return SHString.To("BUILD_NAME_WEAPON_SHOP"); } }
	public static string BUILD_NAME_ARMOR_SHOP { get { return SHString.To("BUILD_NAME_ARMOR_SHOP"); } }
	public static string BUILD_NAME_GOLD_BANK { get { return SHString.To("BUILD_NAME_GOLD_BANK"); } }
	public static string BUILD_NAME_POINT_BANK { get { return SHString.To("BUILD_NAME_POINT_BANK"); } }
	public static string BUILD_NAME_GRAIN_MILL { get { return SHString.To("BUILD_NAME_GRAIN_MILL"); } }
	public static string BUILD_NAME_WOOD_MILL { get { return SHString.To("BUILD_NAME_WOOD_MILL"); } }
	public static string BUILD_NAME_IRON_WORKS { get { return SHString.To("BUILD_NAME_IRON_WORKS"); } }
	public static string BUILD_NAME_GEMSTONE_MINE { get { return SHString.To("BUILD_NAME_GEMSTONE_MINE"); } }
	public static string BUILD_NAME_COLOSSEUM { get { return SHString.To("BUILD_NAME_COLOSSEUM"); } }	
	
	/// <summary>
	/// VALUE and NEXTVALUE keys exist only for GOLD_BANK and POINT_BANK. Building
	/// To("BUILD_VALUE_", "WOOD_MILL") gives a key that none of these literals uses.
	/// </summary>
	public static string BUILD_VALUE_GOLD_BANK { get { return SHString.To("BUILD_VALUE_GOLD_BANK"); } }
	public static string BUILD_NEXTVALUE_GOLD_BANK { get { return SHString.To("BUILD_NEXTVALUE_GOLD_BANK"); } }
	public static string BUILD_VALUE_POINT_BANK { get { return SHString.To("BUILD_VALUE_POINT_BANK"); } }
	public static string BUILD_NEXTVALUE_POINT_BANK { get { return SHString.To("BUILD_NEXTVALUE_POINT_BANK"); } }
	
	/// <summary>
	/// Upgrade keys cover the same nine building suffixes as the comment and name keys.
	/// </summary>
	public static string BUILD_UPGRADE_WEAPON_SHOP { get { return SHString.To("BUILD_UPGRADE_WEAPON_SHOP"); } }
	public static string BUILD_UPGRADE_ARMOR_SHOP { get { return SHString.To("BUILD_UPGRADE_ARMOR_SHOP"); } }
	public static string BUILD_UPGRADE_GOLD_BANK { get { return SHString.To("BUILD_UPGRADE_GOLD_BANK"); } }
	public static string BUILD_UPGRADE_POINT_BANK { get { return SHString.To("BUILD_UPGRADE_POINT_BANK"); } }
	public static string BUILD_UPGRADE_GRAIN_MILL { get { return SHString.To("BUILD_UPGRADE_GRAIN_MILL"); } }	
	public static string BUILD_UPGRADE_WOOD_MILL { get { return SHString.To("BUILD_UPGRADE_WOOD_MILL"); } }
	public static string BUILD_UPGRADE_IRON_WORKS { get { return SHString.To("BUILD_UPGRADE_IRON_WORKS"); } }
	public static string BUILD_UPGRADE_GEMSTONE_MINE { get { return SHString.To("BUILD_UPGRADE_GEMSTONE_MINE"); } }
	public static string BUILD_UPGRADE_COLOSSEUM { get { return SHString.To("BUILD_UPGRADE_COLOSSEUM"); } }
	
	
	/// <summary>
	/// These keys have no shared numbering, so each one is reached only through its own property or
	/// its full literal.
	/// </summary>
	public static string SYS_CONSTRUCT_PROGRESS { get { return SHString.To("SYS_CONSTRUCT_PROGRESS"); } }
	public static string SYS_CONSTRUCT_COMPLETE { get { return SHString.To("SYS_CONSTRUCT_COMPLETE"); } }
	public static string SYS_SHOP_WAVE_REFRESH { get { return SHString.To("SYS_SHOP_WAVE_REFRESH"); } }
	public static string SYS_SHOP_CHARACTER_WARNING { get { return SHString.To("SYS_SHOP_CHARACTER_WARNING"); } }
	public static string SYS_SHOP_GRADE_WARNING { get { return SHString.To("SYS_SHOP_GRADE_WARNING"); } }
	public static string SYS_BTN_ABSORB_COUNT { get { return SHString.To("SYS_BTN_ABSORB_COUNT"); } }
	
	/// <summary>
	/// The two stage alarm keys differ only in the last word, MESSAGE or COLOSSEUM.
	/// </summary>
	public static string POPUP_STAGE_ALARM_MESSAGE { get { return SHString.To("POPUP_STAGE_ALARM_MESSAGE"); } }
	public static string POPUP_STAGE_ALARM_COLOSSEUM { get { return SHString.To("POPUP_STAGE_ALARM_COLOSSEUM"); } }
	
	/// <summary>
	/// The three absorb keys share the POPUP_ABSORB_ prefix and end in INFO, REMAIN and WARN.
	/// </summary>
	public static string POPUP_ABSORB_INFO { get { return SHString.To("POPUP_ABSORB_INFO"); } }
	public static string POPUP_ABSORB_REMAIN { get { return SHString.To("POPUP_ABSORB_REMAIN"); } }
	public static string POPUP_ABSORB_WARN { get { return SHString.To("POPUP_ABSORB_WARN"); } } 
	
	/// <summary>
	/// Two keys share the POPUP_CASH_ prefix, one ending in EXCHANGE and one in COMPLETE.
	/// </summary>
	public static string POPUP_CASH_EXCHANGE { get { return SHString.To("POPUP_CASH_EXCHANGE"); } }
	public static string POPUP_CASH_COMPLETE { get { return SHString.To("POPUP_CASH_COMPLETE"); } } 
	
	
	/// <summary>
	/// The number in these keys is not continuous: 201 to 205 and then 401. So
	/// To("ITEM_MEDAL_SHOP_LIST_", n) matches these literals only for those six values.
	/// </summary>
	public static string ITEM_MEDAL_SHOP_LIST_201 { get { return SHString.To("ITEM_MEDAL_SHOP_LIST_201"); } }
	public static string ITEM_MEDAL_SHOP_LIST_202 { get { return SHString.To("ITEM_MEDAL_SHOP_LIST_202"); } }
	public static string ITEM_MEDAL_SHOP_LIST_203 { get { return SHString.To("ITEM_MEDAL_SHOP_LIST_203"); } }
	public static string ITEM_MEDAL_SHOP_LIST_204 { get { return SHString.To("ITEM_MEDAL_SHOP_LIST_204"); } }
	public static string ITEM_MEDAL_SHOP_LIST_205 { get { return SHString.To("ITEM_MEDAL_SHOP_LIST_205"); } }
	public static string ITEM_MEDAL_SHOP_LIST_401 { get { return SHString.To("ITEM_MEDAL_SHOP_LIST_401"); } }
	
	/// <summary>
	/// This notice key stands apart from the numbered medal shop list keys above.
	/// </summary>
	public static string SYS_SHOP_MEDAL_NOTICE { get { return SHString.To("SYS_SHOP_MEDAL_NOTICE"); } }
	
	
	/// <summary>
	/// Item name keys carry two numbers after ITEM_NAME_1_: one that counts up within a block, and
	/// a trailing one that stays fixed for that block. Rebuilding one needs the separator passed as
	/// its own part. For example, To("ITEM_NAME_1_", 4, "_", 1) builds "ITEM_NAME_1_4_1".
	/// </summary>
	public static string ITEM_NAME_1_1_1	{ get { return SHString.To("ITEM_NAME_1_1_1"); } }
	public static string ITEM_NAME_1_2_1	{ get { return SHString.To("ITEM_NAME_1_2_1"); } }
	public static string ITEM_NAME_1_3_1	{ get { return SHString.To("ITEM_NAME_1_3_1"); } }
	public static string ITEM_NAME_1_4_1	{ get { return SHString.To("ITEM_NAME_1_4_1"); } }
	public static string ITEM_NAME_1_5_1	{ get { return SHString.To("ITEM_NAME_1_5_1"); } }
	public static string ITEM_NAME_1_6_1	{ get { return SHString.To("ITEM_NAME_1_6_1"); } }
	public static string ITEM_NAME_1_7_1	{ get { return SHString.To("ITEM_NAME_1_7_1"); } }
	public static string ITEM_NAME_1_8_1	{ get { return SHString.To("ITEM_NAME_1_8_1"); } }
	public static string ITEM_NAME_1_9_1	{ get { return SHString.To("ITEM_NAME_1_9_1"); } }
	public static string ITEM_NAME_1_10_1	{ get { return SHString.To(""); } }
	
	/// <summary>
	/// In this block, the trailing number is 2 for every entry, while the middle number counts up
	/// as in the block above.
	/// </summary>
	public static string ITEM_NAME_1_1_2	{ get { return SHString.To("ITEM_NAME_1_1_2"); } }
	public static string ITEM_NAME_1_2_2	{ get { return SHString.To("ITEM_NAME_1_2_2"); } }
	public static string ITEM_NAME_1_3_2	{ get { return SHString.To("ITEM_NAME_1_3_2"); } }
	public static string ITEM_NAME_1_4_2	{ get { return SHString.To("ITEM_NAME_1_4_2"); } }
	public static string ITEM_NAME_1_5_2	{ get { return SHString.To("ITEM_NAME_1_5_2"); } }
	public static string ITEM_NAME_1_6_2	{ get { return SHString.To("ITEM_NAME_1_6_2"); } }
	public static string ITEM_NAME_1_7_2	{ get { return SHString.To("ITEM_NAME_1_7_2"); } }
	public static string ITEM_NAME_1_8_2	{ get { return SHString.To("ITEM_NAME_1_8_2"); } }
	public static string ITEM_NAME_1_9_2	{ get { return SHString.To("ITEM_NAME_1_9_2"); } }
	public static string ITEM_NAME_1_10_2	{ get { return SHString.To(""); } }
	
	/// <summary>
	/// In this block, the trailing number is 3, and the middle numbers follow the same pattern as
	/// the two blocks before it.
	/// </summary>
	public static string ITEM_NAME_1_1_3	{ get { return SHString.To("ITEM_NAME_1_1_3"); } }
	public static string ITEM_NAME_1_2_3	{ get { return SHString.To("ITEM_NAME_1_2_3"); } }
	public static string ITEM_NAME_1_3_3	{ get { return SHString.To("ITEM_NAME_1_3_3"); } }
	public static string ITEM_NAME_1_4_3	{ get { return SHString.To("ITEM_NAME_1_4_3"); } }
	public static string ITEM_NAME_1_5_3	{ get { return SHString.To("ITEM_NAME_1_5_3"); } }
	public static string ITEM_NAME_1_6_3	{ get { return SHString.To("ITEM_NAME_1_6_3"); } }
	public static string ITEM_NAME_1_7_3	{ get { return SHString.To("ITEM_NAME_1_7_3"); } }
	public static string ITEM_NAME_1_8_3	{ get { return SHString.To("ITEM_NAME_1_8_3"); } }
	public static string ITEM_NAME_1_9_3	{ get { return SHString.To("ITEM_NAME_1_9_3"); } }
	public static string ITEM_NAME_1_10_3	{ get { return SHString.To(""); } }
	
	
	/// <summary>
	/// This block has a trailing number of 4, and its middle number only goes from 1 to 2. So
	/// To("ITEM_NAME_1_", 3, "_", 4) builds a key that no property here uses.
	/// </summary>
	public static string ITEM_NAME_1_1_4	{ get { return SHString.To("ITEM_NAME_1_1_4"); } }
	public static string ITEM_NAME_1_2_4	{ get { return SHString.To("ITEM_NAME_1_2_4"); } }
}
