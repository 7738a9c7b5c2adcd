/*
 * Loads game data tables from text assets and hands them out through static properties on one
 * scene-wide component. On Awake every table object is created and filled from a Resources text
 * asset whose path comes from its type name. AllLoadTable can later swap in tables read from an
 * AssetBundle's text assets. Both paths run each text through the same line rules: the first line
 * is skipped as a header, empty lines are dropped, and each remaining line goes to the table's
 * SetRow. The static accessors reach the fields through instance, so the first access may create
 * the component and trigger loading.
 */
using UnityEngine;


using System.IO;
using System.Collections.Generic;
using System;

public class TableManager : MonoBehaviour
{
	/// <summary>
	/// Prefix for the Resources path built in CreateTable, so Data_ChaList is loaded from
	/// "CSV/Data_Cha".
	/// </summary>
	public static string MEDIA_PATH = "CSV/";
	public static string MEDIA_EXT  = string.Empty;

	static TableManager singleton;
	/// <summary>
	/// Lazily resolves the single manager: it first searches the loaded scene, and only if none
	/// exists does it create a new GameObject named after the type and add the component. Adding
	/// the component to an active object runs Awake at once, so the tables are already loaded when
	/// this getter returns.
	/// </summary>
	public static TableManager instance
	{
		get { 
			if(singleton == null)
			{
				singleton = FindObjectOfType(typeof(TableManager)) as TableManager;
			}
			if(singleton == null)
			{
				GameObject obj = new GameObject(typeof(TableManager).ToString());
				singleton = obj.AddComponent(typeof(TableManager)) as TableManager;
			}
			return singleton; 
		}
	}

    /// <summary>
    /// Each accessor returns the field's current object. A caller that keeps a reference still
    /// holds the old list after AllLoadTable assigns a new one, so callers should read through the
    /// accessor again after a reload.
    /// </summary>
    public static Data_AccountBonusList _DATA_ACCOUNTBONUS { get { return instance.m_Data_AccountBonus; } }
    public static Data_AccountLevelList _DATA_ACCOUNTLEVEL { get { return instance.m_Data_AccountLevel; } }
    public static Data_BuildList _DATA_BUILD { get { return instance.m_Data_Build; } }
    public static Data_ChaList _DATA_CHA { get { return instance.m_Data_Cha; } }
    public static Data_Cha_baseLevelList _DATA_CHA_BASELEVEL { get { return instance.m_Data_Cha_baseLevel; } }
    public static Data_Cha_ItemList _DATA_CHA_ITEM { get { return instance.m_Data_Cha_Item; } }
    public static Data_Cha_NorLevelList _DATA_CHA_NORLEVEL { get { return instance.m_Data_Cha_NorLevel; } }
    public static Data_Cha_PointUpgradeList _DATA_CHA_POINTUPGRADE { get { return instance.m_Data_Cha_PointUpgrade; } }
    public static Data_Cha_SpLevelList _DATA_CHA_SPLEVEL { get { return instance.m_Data_Cha_SpLevel; } }
    public static Data_CouponList _DATA_COUPON { get { return instance.m_Data_Coupon; } }
    public static Data_KingdomBonusList _DATA_KINGDOMBONUS { get { return instance.m_Data_KingdomBonus; } }
    public static Data_LevelList _DATA_LEVEL { get { return instance.m_Data_Level; } }
    public static Data_MonList _DATA_MON { get { return instance.m_Data_Mon; } }
    public static Data_MonGroupList _DATA_MONGROUP { get { return instance.m_Data_MonGroup; } }
    public static Data_MonLvList _DATA_MONLV { get { return instance.m_Data_MonLv; } }
    public static Data_Shop_ArmorList _DATA_SHOP_ARMOR { get { return instance.m_Data_Shop_Armor; } }
    public static Data_Shop_Armor_PreList _DATA_SHOP_ARMOR_PRE { get { return instance.m_Data_Shop_Armor_Pre; } }
    public static Data_Shop_CashList _DATA_SHOP_CASH { get { return instance.m_Data_Shop_Cash; } }
    public static Data_Shop_CharacterList _DATA_SHOP_CHARACTER { get { return instance.m_Data_Shop_Character; } }
    public static Data_Shop_MedalList _DATA_SHOP_MEDAL { get { return instance.m_Data_Shop_Medal; } }
    public static Data_Shop_WeaponList _DATA_SHOP_WEAPON { get { return instance.m_Data_Shop_Weapon; } }
    public static Data_Shop_Weapon_PreList _DATA_SHOP_WEAPON_PRE { get { return instance.m_Data_Shop_Weapon_Pre; } }
    public static Data_StageList _DATA_STAGE { get { return instance.m_Data_Stage; } }
    public static Data_Stage_InfoList _DATA_STAGE_INFO { get { return instance.m_Data_Stage_Info; } }
    public static Data_UpgradePointList _DATA_UPGRADEPOINT { get { return instance.m_Data_UpgradePoint; } }
    public static Data_Use_CashList _DATA_USE_CASH { get { return instance.m_Data_Use_Cash; } }
    public static SoundTableList _SOUNDTABLE { get { return instance.m_SoundTable; } }
    public static String_StaffList _STRING_STAFF { get { return instance.m_String_Staff; } }
    public static String_SystemList _STRING_SYSTEM { get { return instance.m_String_System; } }

    /// <summary>
    /// Filled in Awake and possibly replaced one by one in AllLoadTable; each field is the object
    /// that the matching static accessor above returns.
    /// </summary>
    public Data_AccountBonusList m_Data_AccountBonus;
    public Data_AccountLevelList m_Data_AccountLevel;
    public Data_BuildList m_Data_Build;
    public Data_ChaList m_Data_Cha;
    public Data_Cha_baseLevelList m_Data_Cha_baseLevel;
    public Data_Cha_ItemList m_Data_Cha_Item;
    public Data_Cha_NorLevelList m_Data_Cha_NorLevel;
    public Data_Cha_PointUpgradeList m_Data_Cha_PointUpgrade;
    public Data_Cha_SpLevelList m_Data_Cha_SpLevel;
    public Data_CouponList m_Data_Coupon;
    public Data_KingdomBonusList m_Data_KingdomBonus;
    public Data_LevelList m_Data_Level;
    public Data_MonList m_Data_Mon;
    public Data_MonGroupList m_Data_MonGroup;
    public Data_MonLvList m_Data_MonLv;
    public Data_Shop_ArmorList m_Data_Shop_Armor;
    public Data_Shop_Armor_PreList m_Data_Shop_Armor_Pre;
    public Data_Shop_CashList m_Data_Shop_Cash;
    public Data_Shop_CharacterList m_Data_Shop_Character;
    public Data_Shop_MedalList m_Data_Shop_Medal;
    public Data_Shop_WeaponList m_Data_Shop_Weapon;
    public Data_Shop_Weapon_PreList m_Data_Shop_Weapon_Pre;
    public Data_StageList m_Data_Stage;
    public Data_Stage_InfoList m_Data_Stage_Info;
    public Data_UpgradePointList m_Data_UpgradePoint;
    public Data_Use_CashList m_Data_Use_Cash;
    public SoundTableList m_SoundTable;
    public String_StaffList m_String_Staff;
    public String_SystemList m_String_System;


	/// <summary>
	/// Every field gets a fresh, non-null table object here, even when its text asset is missing,
	/// because CreateTable assigns the object before trying to load; a missing asset just leaves
	/// that table with no rows.
	/// </summary>
	void Awake()
	{
        CreateTable<Data_AccountBonusList>(out m_Data_AccountBonus);
        CreateTable<Data_AccountLevelList>(out m_Data_AccountLevel);
        CreateTable<Data_BuildList>(out m_Data_Build);
        CreateTable<Data_ChaList>(out m_Data_Cha);
        CreateTable<Data_Cha_baseLevelList>(out m_Data_Cha_baseLevel);
        CreateTable<Data_Cha_ItemList>(out m_Data_Cha_Item);
        CreateTable<Data_Cha_NorLevelList>(out m_Data_Cha_NorLevel);
        CreateTable<Data_Cha_PointUpgradeList>(out m_Data_Cha_PointUpgrade);
        CreateTable<Data_Cha_SpLevelList>(out m_Data_Cha_SpLevel);
        CreateTable<Data_CouponList>(out m_Data_Coupon);
        CreateTable<Data_KingdomBonusList>(out m_Data_KingdomBonus);
        CreateTable<Data_LevelList>(out m_Data_Level);
        CreateTable<Data_MonList>(out m_Data_Mon);
        CreateTable<Data_MonGroupList>(out m_Data_MonGroup);
        CreateTable<Data_MonLvList>(out m_Data_MonLv);
        CreateTable<Data_Shop_ArmorList>(out m_Data_Shop_Armor);
        CreateTable<Data_Shop_Armor_PreList>(out m_Data_Shop_Armor_Pre);
        CreateTable<Data_Shop_CashList>(out m_Data_Shop_Cash);
        CreateTable<Data_Shop_CharacterList>(out m_Data_Shop_Character);
        CreateTable<Data_Shop_MedalList>(out m_Data_Shop_Medal);
        CreateTable<Data_Shop_WeaponList>(out m_Data_Shop_Weapon);
        CreateTable<Data_Shop_Weapon_PreList>(out m_Data_Shop_Weapon_Pre);
        CreateTable<Data_StageList>(out m_Data_Stage);
        CreateTable<Data_Stage_InfoList>(out m_Data_Stage_Info);
        CreateTable<Data_UpgradePointList>(out m_Data_UpgradePoint);
        CreateTable<Data_Use_CashList>(out m_Data_Use_Cash);
        CreateTable<SoundTableList>(out m_SoundTable);
        CreateTable<String_StaffList>(out m_String_Staff);
        CreateTable<String_SystemList>(out m_String_System);
    }

	void OnApplicationQuit()
	{
		Destroy(gameObject);
	}

    /// <summary>
    /// The asset name is typeof(T).FullName with every occurrence of "List" removed. For example,
    /// Data_Shop_ArmorList becomes "Data_Shop_Armor" and is loaded from "CSV/Data_Shop_Armor".
    /// FullName includes any namespace, and a type name containing "List" elsewhere would lose that
    /// part too. The result must match the Resources asset path exactly.
    /// </summary>
    void CreateTable<T>(out T table) where T : new()
	{
		table = new T ();
        LoadTable(MEDIA_PATH + typeof(T).FullName.Replace("List", string.Empty), table as BaseTableList);
    }

    /// <summary>
    /// Reads a TextAsset from Resources and feeds its rows to tableList. If Resources.Load finds
    /// nothing, the method returns without touching the table, so the table stays as the caller
    /// created it.
    /// </summary>
    public static void LoadTable(string filename, BaseTableList tableList)
	{
		List<string> rowList = new List<string>();

        TextAsset asset = (TextAsset)Resources.Load(filename, typeof(TextAsset));

        if(null == asset) return;

		using(StringReader reader = new StringReader(asset.text))
		{
			// Peek returns -1 only at the end of the text, so every line is read, including a
			// final line that has no terminator.
			while(reader.Peek() >= 0)
			{
				rowList.Add(reader.ReadLine()); //1行ずつList変数に格納
			}
		}

		// 1行目から最終行まで繰り返す
		for(int row = 1; row < rowList.Count; ++row)
		{
			// 格納された行番号から1行取り出す
			if(rowList[row].Length > 0)
			{
				// 取得した文字列を分割して、配列rowValueに格納
				if( rowList[row].Contains("\r"))
				{
					// Only the text before the first carriage return is kept, so a stray '\r' and
					// anything after it never reaches SetRow.
					string[] rowValue = rowList[row].Split('\r');
					// The two-character sequence backslash-n in the file becomes a real newline.
					// This lets a cell hold multi-line text without splitting the row, because the
					// lines were already separated before this replacement. For example, the text
					// "Hello\nWorld" written with a literal backslash becomes two lines inside one
					// cell.
					tableList.SetRow(rowValue[0].Replace("\\n", "\n"));
				}
				else
				{
					tableList.SetRow(rowList[row].Replace("\\n", "\n"));
				}
			}
		}
	}


    public void LoadTableFromText( string text, BaseTableList tableList )
	{
		List<string> rowList = new List<string>();

		using(StringReader reader = new StringReader(text))
		{
			while(reader.Peek() >= 0)
			{
				rowList.Add(reader.ReadLine()); //1行ずつList変数に格納
			}
		}

		// 1行目から最終行まで繰り返す
		for(int row = 1; row < rowList.Count; ++row)
		{
			// 格納された行番号から1行取り出す
			if(rowList[row].Length > 0)
			{
				// 取得した文字列を分割して、配列rowValueに格納
				if( rowList[row].Contains("\r"))
				{
					string[] rowValue = rowList[row].Split('\r');
					tableList.SetRow(rowValue[0].Replace("\\n", "\n"));
				}
				else
				{
					tableList.SetRow(rowList[row].Replace("\\n", "\n"));
				}
			}
		}
	}


	/// <summary>
	/// Replaces tables with the text assets found in the bundle. Only tables whose asset name
	/// appears in the bundle get a new object; all others keep whatever Awake or an earlier call
	/// loaded.
	/// </summary>
	public void AllLoadTable(AssetBundle bundle)
	{
		Dictionary< string, string > tables = new Dictionary< string, string >();

		// LoadAllAssets brings in every asset of the bundle; only text assets are used below.
		UnityEngine.Object[] objs = bundle.LoadAllAssets();

		foreach( UnityEngine.Object obj in objs )
		{
			// This is an exact type match, so objects of any other type, including subclasses of
			// TextAsset, are skipped.
			if( obj.GetType() != typeof(UnityEngine.TextAsset) ) continue;

			TextAsset asset = (TextAsset)obj;
			if(null == asset) continue;

			// Keys are asset names, which must be unique within the bundle: a second asset with
			// the same name makes Dictionary.Add throw, and the method stops before any table is
			// replaced.
			tables.Add( obj.name, asset.text );
		}

		// Unload(false) releases the bundle but keeps the loaded objects alive. The texts have
		// already been copied into the dictionary, so they remain readable after this call.
		bundle.Unload(false);

        // Keys are the same names CreateTable derives from the type names, without "List". The
        // lookup is case-sensitive, so "data_cha" would not replace Data_Cha. Each match builds a
        // new list object rather than adding rows to the old one, which keeps rows from being
        // doubled.
        if( tables.ContainsKey( "Data_AccountBonus" ) )
        {
            m_Data_AccountBonus = new Data_AccountBonusList();
            LoadTableFromText( tables["Data_AccountBonus"], m_Data_AccountBonus );
        }
        if (tables.ContainsKey("Data_AccountLevel"))
        {
            m_Data_AccountLevel = new Data_AccountLevelList();
            LoadTableFromText(tables["Data_AccountLevel"], m_Data_AccountLevel);
        }
        if (tables.ContainsKey("Data_Build"))
        {
            m_Data_Build = new Data_BuildList();
            LoadTableFromText(tables["Data_Build"], m_Data_Build);
        }
        if (tables.ContainsKey("Data_Cha"))
        {
            m_Data_Cha = new Data_ChaList();
            LoadTableFromText(tables["Data_Cha"], m_Data_Cha);
        }
        if (tables.ContainsKey("Data_Cha_baseLevel"))
        {
            m_Data_Cha_baseLevel = new Data_Cha_baseLevelList();
            LoadTableFromText(tables["Data_Cha_baseLevel"], m_Data_Cha_baseLevel);
        }
        if (tables.ContainsKey("Data_Cha_Item"))
        {
            m_Data_Cha_Item = new Data_Cha_ItemList();
            LoadTableFromText(tables["Data_Cha_Item"], m_Data_Cha_Item);
        }
        if (tables.ContainsKey("Data_Cha_NorLevel"))
        {
            m_Data_Cha_NorLevel = new Data_Cha_NorLevelList();
            LoadTableFromText(tables["Data_Cha_NorLevel"], m_Data_Cha_NorLevel);
        }
        if (tables.ContainsKey("Data_Cha_PointUpgrade"))
        {
            m_Data_Cha_PointUpgrade = new Data_Cha_PointUpgradeList();
            LoadTableFromText(tables["Data_Cha_PointUpgrade"], m_Data_Cha_PointUpgrade);
        }
        if (tables.ContainsKey("Data_Cha_SpLevel"))
        {
            m_Data_Cha_SpLevel = new Data_Cha_SpLevelList();
            LoadTableFromText(tables["Data_Cha_SpLevel"], m_Data_Cha_SpLevel);
        }
        if (tables.ContainsKey("Data_Coupon"))
        {
            m_Data_Coupon = new Data_CouponList();
            LoadTableFromText(tables["Data_Coupon"], m_Data_Coupon);
        }
        if (tables.ContainsKey("Data_KingdomBonus"))
        {
            m_Data_KingdomBonus = new Data_KingdomBonusList();
            LoadTableFromText(tables["Data_KingdomBonus"], m_Data_KingdomBonus);
        }
        if (tables.ContainsKey("Data_Level"))
        {
            m_Data_Level = new Data_LevelList();
            LoadTableFromText(tables["Data_Level"], m_Data_Level);
        }
        if (tables.ContainsKey("Data_Mon"))
        {
            m_Data_Mon = new Data_MonList();
            LoadTableFromText(tables["Data_Mon"], m_Data_Mon);
        }
        if (tables.ContainsKey("Data_MonGroup"))
        {
            m_Data_MonGroup = new Data_MonGroupList();
            LoadTableFromText(tables["Data_MonGroup"], m_Data_MonGroup);
        }
        if (tables.ContainsKey("Data_MonLv"))
        {
            m_Data_MonLv = new Data_MonLvList();
            LoadTableFromText(tables["Data_MonLv"], m_Data_MonLv);
        }
        if (tables.ContainsKey("Data_Shop_Armor"))
        {
            m_Data_Shop_Armor = new Data_Shop_ArmorList();
            LoadTableFromText(tables["Data_Shop_Armor"], m_Data_Shop_Armor);
        }
        if (tables.ContainsKey("Data_Shop_Armor_Pre"))
        {
            m_Data_Shop_Armor_Pre = new Data_Shop_Armor_PreList();
            LoadTableFromText(tables["Data_Shop_Armor_Pre"], m_Data_Shop_Armor_Pre);
        }
        if (tables.ContainsKey("Data_Shop_Cash"))
        {
            m_Data_Shop_Cash = new Data_Shop_CashList();
            LoadTableFromText(tables["Data_Shop_Cash"], m_Data_Shop_Cash);
        }
        if (tables.ContainsKey("Data_Shop_Character"))
        {
            m_Data_Shop_Character = new Data_Shop_CharacterList();
            LoadTableFromText(tables["Data_Shop_Character"], m_Data_Shop_Character);
        }
        if (tables.ContainsKey("Data_Shop_Medal"))
        {
            m_Data_Shop_Medal = new Data_Shop_MedalList();
            LoadTableFromText(tables["Data_Shop_Medal"], m_Data_Shop_Medal);
        }
        if (tables.ContainsKey("Data_Shop_Weapon"))
        {
            m_Data_Shop_Weapon = new Data_Shop_WeaponList();
            LoadTableFromText(tables["Data_Shop_Weapon"], m_Data_Shop_Weapon);
        }
        if (tables.ContainsKey("Data_Shop_Weapon_Pre"))
        {
            m_Data_Shop_Weapon_Pre = new Data_Shop_Weapon_PreList();
            LoadTableFromText(tables["Data_Shop_Weapon_Pre"], m_Data_Shop_Weapon_Pre);
        }
        if (tables.ContainsKey("Data_Stage"))
        {
            m_Data_Stage = new Data_StageList();
            LoadTableFromText(tables["Data_Stage"], m_Data_Stage);
        }
        if (tables.ContainsKey("Data_Stage_Info"))
        {
            m_Data_Stage_Info = new Data_Stage_InfoList();
            LoadTableFromText(tables["Data_Stage_Info"], m_Data_Stage_Info);
        }
        if (tables.ContainsKey("Data_UpgradePoint"))
        {
            m_Data_UpgradePoint = new Data_UpgradePointList();
            LoadTableFromText(tables["Data_UpgradePoint"], m_Data_UpgradePoint);
        }
        if (tables.ContainsKey("Data_Use_Cash"))
        {
            m_Data_Use_Cash = new Data_Use_CashList();
            LoadTableFromText(tables["Data_Use_Cash"], m_Data_Use_Cash);
        }
        if (tables.ContainsKey("SoundTable"))
        {
            m_SoundTable = new SoundTableList();
            LoadTableFromText(tables["SoundTable"], m_SoundTable);
        }
        if (tables.ContainsKey("String_Staff"))
        {
            m_String_Staff = new String_StaffList();
            LoadTableFromText(tables["String_Staff"], m_String_Staff);
        }
        if (tables.ContainsKey("String_System"))
        {
            m_String_System = new String_SystemList();
            LoadTableFromText(tables["String_System"], m_String_System);
        }
    }
}
