/*
 * Turns comma-separated text lines into typed rows and stores them in dictionaries keyed by each
 * row's first column. A list's SetRow creates a new row, lets that row's DoField split the line
 * and assign cells to fields strictly by position, then adds the row under its parsed index.
 * GetRow returns the stored row or null, and CopyTable builds a fresh list of member-by-member
 * clones. The two abstract bases let a loader feed lines to any table through SetRow without
 * knowing its row type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;



/// <summary>
/// Contract for one parsed line: DoField fills every field of the implementing row from a single
/// comma-separated string.
/// </summary>
public abstract class BaseTableRow
{
	public abstract void DoField( string line );
}
/// <summary>
/// Contract for a whole table: SetRow takes one data line per call, so a loader can fill any table
/// line by line.
/// </summary>
public abstract class BaseTableList
{
	public abstract void SetRow( string line );
}
#region Data_AccountBonusRow
/// <summary>
/// Six columns read in the order of the fields below. MemberwiseClone is enough to copy a row
/// because every field is an int or an immutable string.
/// </summary>
public class Data_AccountBonusRow : BaseTableRow , System.ICloneable
{
	// Table Field Part
	
	public int m_UniqueIndex; 
	public string m_Icon; 
	public string m_Title; 
	public string m_Reward; 
	public int m_ItemIndex; 
	public int m_ItemCount; 
	
	//Doing Table Field
	public override void DoField(string line)
	{		
		// Split keeps empty cells and does not trim them. A line needs at least six cells or
		// indexing throws IndexOutOfRangeException, and cells past the sixth are ignored.
		// Whitespace such as a trailing carriage return stays inside the string fields.
		string[] temp = line.Split(new[] { ',' });
		int idx = 0; 
		// A cell that fails int.TryParse, for example an empty one, leaves the field at 0 instead
		// of throwing. The cell "12" gives 12.
		int.TryParse(temp[idx++], out m_UniqueIndex);
		m_Icon = temp[idx++]; 
		m_Title = temp[idx++]; 
		m_Reward = temp[idx++]; 
		int.TryParse(temp[idx++], out m_ItemIndex);
		int.TryParse(temp[idx++], out m_ItemCount);
	}
	// Clone
	public object Clone() 
	{
		return MemberwiseClone();
	}
}
#endregion
#region Data_AccountBonusList
public class Data_AccountBonusList : BaseTableList
{
	/// <summary>
	/// Rows keyed by m_UniqueIndex. The dictionary is public, so callers may read or change it
	/// directly.
	/// </summary>
	public Dictionary <int, Data_AccountBonusRow> m_Data;
	
	public Data_AccountBonusList()
	{
		m_Data = new Dictionary <int, Data_AccountBonusRow>();
	}
	
	/// <summary>
	/// Dictionary.Add throws ArgumentException on a repeated key, so each line must carry a
	/// distinct first column. Two lines whose index cell fails to parse both get key 0, and the
	/// second one throws.
	/// </summary>
	public override void SetRow( string line )
	{
		Data_AccountBonusRow newRow = new Data_AccountBonusRow();
		newRow.DoField(line);
		m_Data.Add(newRow.m_UniqueIndex, newRow);
	}
	
	/// <summary>
	/// The key is checked first, so a missing index returns null rather than throwing
	/// KeyNotFoundException. Callers must test the result for null.
	/// </summary>
	public Data_AccountBonusRow GetRow( int index )
	{
		if( m_Data.ContainsKey(index) == true )
			return m_Data[index];
		
		return null;
	}
	
	/// <summary>
	/// Each clone is a separate object, so changing a row in the copy leaves the source row
	/// untouched. The copy is keyed by the clone's current m_UniqueIndex, not by the source
	/// dictionary's key.
	/// </summary>
	public Data_AccountBonusList CopyTable()
	{
		Data_AccountBonusList newList = new Data_AccountBonusList();
		foreach( KeyValuePair <int, Data_AccountBonusRow> pair in m_Data )
		{
			Data_AccountBonusRow newRow = (Data_AccountBonusRow)pair.Value.Clone();
			newList.m_Data.Add(newRow.m_UniqueIndex, newRow);
		}
		return newList;
	}
	
}
#endregion
#region Data_AccountLevelRow
/// <summary>
/// Seven integer columns parsed by position, so a line needs at least seven cells.
/// </summary>
public class Data_AccountLevelRow : BaseTableRow , System.ICloneable
{
	// Table Field Part
	
	public int m_UniqueIndex; 
	public int m_AccountLevel; 
	public int m_AccountEXP; 
	public int m_AccountTotalEXP; 
	public int m_AdsCoin; 
	public int m_AdsGem; 
	public int m_AdsMaterial; 
	
	//Doing Table Field
	public override void DoField(string line)
	{		
		// Every cell here goes through int.TryParse with the current culture's integer rules.
		// Surrounding whitespace and a leading sign are accepted, and anything else becomes 0.
		string[] temp = line.Split(new[] { ',' });
		int idx = 0; 
		int.TryParse(temp[idx++], out m_UniqueIndex);
		int.TryParse(temp[idx++], out m_AccountLevel);
		int.TryParse(temp[idx++], out m_AccountEXP);
		int.TryParse(temp[idx++], out m_AccountTotalEXP);
		int.TryParse(temp[idx++], out m_AdsCoin);
		int.TryParse(temp[idx++], out m_AdsGem);
		int.TryParse(temp[idx++], out m_AdsMaterial);
	}
	// Clone
	public object Clone() 
	{
		return MemberwiseClone();
	}
}
#endregion
#region Data_AccountLevelList
public class Data_AccountLevelList : BaseTableList
{
	public Dictionary <int, Data_AccountLevelRow> m_Data;
	
	public Data_AccountLevelList()
	{
		m_Data = new Dictionary <int, Data_AccountLevelRow>();
	}
	
	public override void SetRow( string line )
	{
		Data_AccountLevelRow newRow = new Data_AccountLevelRow();
		newRow.DoField(line);
		// Same duplicate-key rule as the other lists: a repeated index, or a second index that
		// failed to parse to 0, makes Add throw.
		m_Data.Add(newRow.m_UniqueIndex, newRow);
	}
	
	public Data_AccountLevelRow GetRow( int index )
	{
		if( m_Data.ContainsKey(index) == true )
			return m_Data[index];
		
		return null;
	}
	
	public Data_AccountLevelList CopyTable()
	{
		Data_AccountLevelList newList = new Data_AccountLevelList();
		foreach( KeyValuePair <int, Data_AccountLevelRow> pair in m_Data )
		{
			Data_AccountLevelRow newRow = (Data_AccountLevelRow)pair.Value.Clone();
			newList.m_Data.Add(newRow.m_UniqueIndex, newRow);
		}
		return newList;
	}
	
}
#endregion
#region Data_BuildRow
/// <summary>
/// Eighteen columns: the index, three strings, then fourteen integers, read in exactly the order of
/// the fields.
/// </summary>
public class Data_BuildRow : BaseTableRow , System.ICloneable
{
	// Table Field Part
	
	public int m_UniqueIndex; 
	public string m_Type; 
	public string m_Resource; 
	public string m_Icon; 
	public int m_Level; 
	public int m_UnlockLevel; 
	public int m_MatIndex1; 
	public int m_MatCount1; 
	public int m_MatIndex2; 
	public int m_MatCount2; 
	public int m_MatIndex3; 
	public int m_MatCount3; 
	public int m_BuildWave; 
	public int m_RewardWave; 
	public int m_RewardIndex; 
	public int m_RewardCount; 
	public int m_CashBuild; 
	public int m_GemBuild; 

	//Doing Table Field
	public override void DoField(string line)
	{		
		// idx only moves forward, so inserting or removing a column in the data shifts every later
		// field. Edit fields in the same order as the columns.
		string[] temp = line.Split(new[] { ',' });
		int idx = 0; 
		int.TryParse(temp[idx++], out m_UniqueIndex);
		m_Type = temp[idx++]; 
		m_Resource = temp[idx++]; 
		m_Icon = temp[idx++]; 
		int.TryParse(temp[idx++], out m_Level);
		int.TryParse(temp[idx++], out m_UnlockLevel);
		int.TryParse(temp[idx++], out m_MatIndex1);
		int.TryParse(temp[idx++], out m_MatCount1);
		int.TryParse(temp[idx++], out m_MatIndex2);
		int.TryParse(temp[idx++], out m_MatCount2);
		int.TryParse(temp[idx++], out m_MatIndex3);
		int.TryParse(temp[idx++], out m_MatCount3);
		int.TryParse(temp[idx++], out m_BuildWave);
		int.TryParse(temp[idx++], out m_RewardWave);
		int.TryParse(temp[idx++], out m_RewardIndex);
		int.TryParse(temp[idx++], out m_RewardCount);
		int.TryParse(temp[idx++], out m_CashBuild);
		int.TryParse(temp[idx++], out m_GemBuild);
	}
	// Clone
	public object Clone() 
	{
		return MemberwiseClone();
	}
}
#endregion
#region Data_BuildList
public class Data_BuildList : BaseTableList
{
	public Dictionary <int, Data_BuildRow> m_Data;
	
	public Data_BuildList()
	{
		m_Data = new Dictionary <int, Data_BuildRow>();
	}
	
	public override void SetRow( string line )
	{
		Data_BuildRow newRow = new Data_BuildRow();
		newRow.DoField(line);
		// Throws on a repeated index, as in the other lists.
		m_Data.Add(newRow.m_UniqueIndex, newRow);
	}
	
	public Data_BuildRow GetRow( int index )
	{
		if( m_Data.ContainsKey(index) == true )
			return m_Data[index];
		
		return null;
	}
	
	public Data_BuildList CopyTable()
	{
		Data_BuildList newList = new Data_BuildList();
		foreach( KeyValuePair <int, Data_BuildRow> pair in m_Data )
		{
			Data_BuildRow newRow = (Data_BuildRow)pair.Value.Clone();
			newList.m_Data.Add(newRow.m_UniqueIndex, newRow);
		}
		return newList;
	}
	
}
#endregion
#region Data_ChaRow
/// <summary>
/// Twenty-eight columns. Unlike the other rows, the key column stays a string, so the list is keyed
/// by the raw cell text, including any spaces.
/// </summary>
public class Data_ChaRow : BaseTableRow , System.ICloneable
{
	// Table Field Part
	
	public string m_UniqueIndex; 
	public string m_HeroName; 
	public string m_Resource; 
	public string m_Face; 
	public int m_Type; 
	public int m_HP; 
	public float m_HP_Regen; 
	public float m_Skill_Coe; 
	public float m_RotateSPD; 
	public float m_ChargeTime; 
	public int m_ChargeMove1; 
	public int m_ChargeMove2; 
	public int m_ChargeMove3; 
	public int m_ATK; 
	public float m_AttackSPD; 
	public float m_Cri_Prob; 
	public float m_Cri_DMG; 
	public int m_DEF; 
	public float m_MoveSPD; 
	public int m_Shield; 
	public int m_ItemID; 
	public int m_Exp; 
	public int m_Point; 
	public string m_AtkSound; 
	public string m_DeathSound; 
	public string m_HitSound; 
	public string m_SklSound; 
	public string m_UnlockItem; 
	
	//Doing Table Field
	public override void DoField(string line)
	{		
		// float.TryParse uses the invariant culture, so a cell such as "1.5" parses the same on
		// every device.
		string[] temp = line.Split(new[] { ',' });
		int idx = 0; 
		m_UniqueIndex = temp[idx++]; 
		m_HeroName = temp[idx++]; 
		m_Resource = temp[idx++]; 
		m_Face = temp[idx++]; 
		int.TryParse(temp[idx++], out m_Type);
		int.TryParse(temp[idx++], out m_HP);
		// A float cell that fails to parse, such as an empty one, leaves the field at 0f. An
		// exponent is accepted, so "2e-1" gives 0.2.
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_HP_Regen);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_Skill_Coe);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_RotateSPD);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_ChargeTime);
		int.TryParse(temp[idx++], out m_ChargeMove1);
		int.TryParse(temp[idx++], out m_ChargeMove2);
		int.TryParse(temp[idx++], out m_ChargeMove3);
		int.TryParse(temp[idx++], out m_ATK);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_AttackSPD);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_Cri_Prob);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_Cri_DMG);
		int.TryParse(temp[idx++], out m_DEF);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_MoveSPD);
		int.TryParse(temp[idx++], out m_Shield);
		int.TryParse(temp[idx++], out m_ItemID);
		int.TryParse(temp[idx++], out m_Exp);
		int.TryParse(temp[idx++], out m_Point);
		m_AtkSound = temp[idx++]; 
		m_DeathSound = temp[idx++]; 
		m_HitSound = temp[idx++]; 
		m_SklSound = temp[idx++]; 
		// The final column is stored untrimmed, so any line-ending characters left on the line
		// become part of this string.
		m_UnlockItem = temp[idx++]; 
	}
	// Clone
	public object Clone() 
	{
		return MemberwiseClone();
	}
}
#endregion
#region Data_ChaList
public class Data_ChaList : BaseTableList
{
	public Dictionary <string, Data_ChaRow> m_Data;
	
	public Data_ChaList()
	{
		m_Data = new Dictionary <string, Data_ChaRow>();
	}
	
	public override void SetRow( string line )
	{
		Data_ChaRow newRow = new Data_ChaRow();
		newRow.DoField(line);
		// Keys use the default ordinal comparer, so an empty first cell is a valid key and "A1"
		// and "a1" are different keys.
		m_Data.Add(newRow.m_UniqueIndex, newRow);
	}
	
	/// <summary>
	/// Lookup matches the exact text of the first column. A null index makes ContainsKey throw
	/// ArgumentNullException.
	/// </summary>
	public Data_ChaRow GetRow( string index )
	{
		if( m_Data.ContainsKey(index) == true )
			return m_Data[index];
		
		return null;
	}
	
	public Data_ChaList CopyTable()
	{
		Data_ChaList newList = new Data_ChaList();
		foreach( KeyValuePair <string, Data_ChaRow> pair in m_Data )
		{
			Data_ChaRow newRow = (Data_ChaRow)pair.Value.Clone();
			newList.m_Data.Add(newRow.m_UniqueIndex, newRow);
		}
		return newList;
	}
	
}
#endregion
#region Data_Cha_ItemRow
/// <summary>
/// The stat fields share names with Data_ChaRow but sit at different positions: HP and HP_Regen
/// come after MoveSPD here. Column order must therefore be checked per table.
/// </summary>
public class Data_Cha_ItemRow : BaseTableRow , System.ICloneable
{
	// Table Field Part
	
	public int m_UniqueIndex; 
	public string m_ItemName; 
	public string m_ItemIcon; 
	public int m_UnitType; 
	public string m_UnitStyle; 
	public int m_Rare; 
	public int m_Rank; 
	public int m_BuyPrice; 
	public int m_CashPrice; 
	public int m_Part; 
	public string m_Type; 
	public float m_FixedValue; 
	public int m_ATK; 
	public float m_AttackSPD; 
	public float m_Cri_Prob; 
	public float m_Cri_DMG; 
	public int m_DEF; 
	public float m_MoveSPD; 
	public int m_HP; 
	public float m_HP_Regen; 
	public int m_Shield; 
	
	//Doing Table Field
	public override void DoField(string line)
	{		
		// Twenty-one columns. String and numeric cells are mixed in this order, and the floats
		// here use the same invariant-culture parsing.
		string[] temp = line.Split(new[] { ',' });
		int idx = 0; 
		int.TryParse(temp[idx++], out m_UniqueIndex);
		m_ItemName = temp[idx++]; 
		m_ItemIcon = temp[idx++]; 
		int.TryParse(temp[idx++], out m_UnitType);
		m_UnitStyle = temp[idx++]; 
		int.TryParse(temp[idx++], out m_Rare);
		int.TryParse(temp[idx++], out m_Rank);
		int.TryParse(temp[idx++], out m_BuyPrice);
		int.TryParse(temp[idx++], out m_CashPrice);
		int.TryParse(temp[idx++], out m_Part);
		m_Type = temp[idx++]; 
		// m_FixedValue is the only float before the stat block. For example, the cell "0.25" gives
		// 0.25f and a blank cell gives 0f.
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_FixedValue);
		int.TryParse(temp[idx++], out m_ATK);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_AttackSPD);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_Cri_Prob);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_Cri_DMG);
		int.TryParse(temp[idx++], out m_DEF);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_MoveSPD);
		int.TryParse(temp[idx++], out m_HP);
		float.TryParse(temp[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_HP_Regen);
		int.TryParse(temp[idx++], out m_Shield);
	}
	// Clone
	public object Clone() 
	{
		return MemberwiseClone();
	}
}
#endregion
#region Data_Cha_ItemList
public class Data_Cha_ItemList : BaseTableList
{
	public Dictionary <int, Data_Cha_ItemRow> m_Data;
	
	public Data_Cha_ItemList()
	{
		m_Data = new Dictionary <int, Data_Cha_ItemRow>();
	}
	
	public override void SetRow( string line )
	{
		Data_Cha_ItemRow newRow = new Data_Cha_ItemRow();
		newRow.DoField(line);
		// A repeated item index makes Add throw, just as in the other lists.
		m_Data.Add(newRow.m_UniqueIndex, newRow);
	}
	
	public Data_Cha_ItemRow GetRow( int index )
	{
		if( m_Data.ContainsKey(index) == true )
			return m_Data[index];
		
		return null;
	}
	
	public Data_Cha_ItemList CopyTable()
	{
		Data_Cha_ItemList newList = new Data_Cha_ItemList();
		foreach( KeyValuePair <int, Data_Cha_ItemRow> pair in m_Data )
		{
			// Clones hold only ints, floats and strings, so the copied table shares no mutable
			// state with the source.
			Data_Cha_ItemRow newRow = (Data_Cha_ItemRow)pair.Value.Clone();
			newList.m_Data.Add(newRow.m_UniqueIndex, newRow);
		}
		return newList;
	}
	
}
#endregion
