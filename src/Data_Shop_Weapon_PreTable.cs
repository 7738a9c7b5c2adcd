using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Same layout as Data_Shop_WeaponRow, for the premium slots of the weapon shop.
/// </summary>
public class Data_Shop_Weapon_PreRow : BaseTableRow, System.ICloneable {

    public int m_UniqueIndex    ;
    public int m_ShopRank    ;
    public int m_Chance    ;
    public int m_ItemIndex    ;

    public Data_Shop_Weapon_PreRow() {
        ;
    }

	public override void DoField( string line ) {
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        int.TryParse( ct[idx++], out m_UniqueIndex );
        int.TryParse( ct[idx++], out m_ShopRank );
        int.TryParse( ct[idx++], out m_Chance );
        int.TryParse( ct[idx++], out m_ItemIndex );
	}

	public object Clone() { 
		return this.MemberwiseClone();
	}
}

public class Data_Shop_Weapon_PreList : BaseTableList{
	public Dictionary<int,Data_Shop_Weapon_PreRow> m_Data;

    public Data_Shop_Weapon_PreList() {
        m_Data = new Dictionary<int,Data_Shop_Weapon_PreRow>();
	}

    public override void SetRow( string line ) {
        Data_Shop_Weapon_PreRow _row = new Data_Shop_Weapon_PreRow();
        _row.DoField( line );
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    public Data_Shop_Weapon_PreRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
	
	public Data_Shop_Weapon_PreList CopyTable() {
		Data_Shop_Weapon_PreList _Table = new Data_Shop_Weapon_PreList();
		foreach (KeyValuePair<int, Data_Shop_Weapon_PreRow> pair in m_Data)
		{
			Data_Shop_Weapon_PreRow newRow = (Data_Shop_Weapon_PreRow)pair.Value.Clone();
			_Table.m_Data.Add( newRow.m_UniqueIndex, newRow);
		}
		return _Table;
	}
}
