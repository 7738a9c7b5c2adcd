// The 29 tables TableManager loads, each with all its rows, read through the accessor a job uses.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TablesTests : GameTest
{
	[Fact]
	public void EveryTableLoadsAllItsRowsAndTheJobsReadThem()
	{
		// CSV files are read from Resources/CSV beside the assembly that holds TableManager.
		string csv = Path.Combine(Path.GetDirectoryName(typeof(TableManager).Assembly.Location), "Resources", "CSV");
		// Every public instance field whose type derives from BaseTableList counts as a table.
		// Adding such a field breaks the count of 29 until it is updated.
		FieldInfo[] tables = typeof(TableManager).GetFields(BindingFlags.Public | BindingFlags.Instance)
			.Where(f => typeof(BaseTableList).IsAssignableFrom(f.FieldType)).ToArray();
		Assert.Equal(29, tables.Length);
		foreach (FieldInfo f in tables)
		{
			// The list type's name without "List" is its CSV file name; for example, Data_ChaList
			// gives Data_Cha.csv.
			string name = f.FieldType.Name.Replace("List", "");
			// The header line is skipped and empty lines are not counted. Each table must then
			// have at least one data line and exactly as many loaded rows as lines.
			int lines = File.ReadAllLines(Path.Combine(csv, name + ".csv")).Skip(1).Count(l => l.Length > 0);
			// m_Data is read by reflection from TableManager.instance's field, so the loop needs
			// no per-table code.
			ICollection rows = (ICollection)f.FieldType.GetField("m_Data").GetValue(f.GetValue(TableManager.instance));
			Assert.True(lines > 0, name + " is empty");
			Assert.True(lines == rows.Count, name + ": " + rows.Count + " rows of " + lines);
		}

		// Each line below reads one row through the accessor the game itself uses. The expected
		// value comes from the shipped CSV.
		Assert.Equal(1000, TableManager._DATA_ACCOUNTBONUS.GetRow(2).m_ItemCount);                  // account reward
		Assert.Equal(200, TableManager._DATA_ACCOUNTLEVEL.GetRow(1).m_AccountEXP);                   // account level
		Assert.Equal(200, TableManager._DATA_BUILD.GetRow(eBUILD_TYPE.ARMOR_SHOP, 1).m_MatCount1);   // a building's cost
		Assert.Equal("Prefabs/Unit/UnitArthur", TableManager._DATA_CHA.GetRow("1").m_Resource);      // a hero
		Assert.Equal(50f, TableManager._DATA_CHA_BASELEVEL.GetRow("1").m_HP);                        // a hero's stats per level
		Assert.Equal(200, TableManager._DATA_CHA_ITEM.GetRow(1011).m_BuyPrice);                      // an item's price
		Assert.Equal("ico_level_attack", TableManager._DATA_CHA_NORLEVEL.GetRowFromType("ATTACK").m_Icon);
		Assert.Equal(101, TableManager._DATA_CHA_POINTUPGRADE.GetList("1")[0].m_UniqueIndex);       // holy-grail upgrades
		Assert.Equal(5, TableManager._DATA_CHA_SPLEVEL.GetList("1")[0].m_Level);                     // skills
		Assert.Equal(5000, TableManager._DATA_COUPON.GetRow("KNIGHTS").m_ItemCount1);                // a coupon
		Assert.Equal(1002, TableManager._DATA_KINGDOMBONUS.GetRow(1).m_ClearStage1);                 // kingdom bonus
		Assert.Equal(200, TableManager._DATA_LEVEL.GetRow(1).m_Need_Coin);                           // hero level-up cost
		Assert.Equal("Slime", TableManager._DATA_MON.GetRow("101").m_Mon_Name);
		Assert.Equal(4, TableManager._DATA_MONGROUP.GetListForGroup(1)[0].m_Count);                  // a wave's monsters
		Assert.Equal("Prefabs/Unit/UnitMonster", TableManager._DATA_MONLV.GetRow("101").m_Resource);
		Assert.Equal(1011, TableManager._DATA_SHOP_ARMOR.GetRow(1).m_ItemIndex);                     // the shops' stock
		Assert.Equal(1012, TableManager._DATA_SHOP_ARMOR_PRE.GetRow(1).m_ItemIndex);
		Assert.Equal(1031, TableManager._DATA_SHOP_WEAPON.GetRow(1).m_ItemIndex);
		Assert.Equal(1032, TableManager._DATA_SHOP_WEAPON_PRE.GetRow(1).m_ItemIndex);
		Assert.Equal(10, TableManager._DATA_SHOP_MEDAL.GetRow(1).m_Price);
		Assert.Equal("gem_100", TableManager._DATA_SHOP_CASH.GetRow(1).ProductId());                // the cash shop
		Assert.Equal(5000, TableManager._DATA_SHOP_CHARACTER.GetRow("2").m_GoldPrice);               // a hero's price
		Assert.Equal("Area01", TableManager._DATA_STAGE.GetListForStage(1001)[0].m_SpawnAreaName);   // a stage's waves
		Assert.Equal("Stage01", TableManager._DATA_STAGE_INFO.GetRow(1001).m_SceneName);
		Assert.Equal(50, TableManager._DATA_UPGRADEPOINT.GetRow(0).m_ResetGem);
		Assert.Equal(40, TableManager._DATA_USE_CASH.GetValue(eUSE_CASH_TYPE.ENERGY));               // energy price
		Assert.Equal("Sound/bgm_title", TableManager._SOUNDTABLE.GetRow("bgm_title").m_Path);        // sounds
		Assert.Equal("Producer", TableManager._STRING_STAFF.GetRow(1).m_Text);
		Assert.Equal("Korean", STR.To("SYS_UI_LANGUAGE_", 1));                                        // texts

		// A device that writes decimals with a comma reads the tables the same.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		// A fresh Data_ChaList is loaded directly through LoadTable so that the culture change
		// applies to this load, not to the one done at startup.
		Data_ChaList heroes = new Data_ChaList();
		TableManager.LoadTable(TableManager.MEDIA_PATH + "Data_Cha", heroes);
		// The invariant culture is restored before the assertion, so a failing assert cannot leave
		// de-DE set for later code.
		Host.UseInvariantCulture();
		Assert.Equal(1.5f, heroes.GetRow("1").m_AttackSPD);
		Assert.Empty(Errors);
	}
}
