/*
 * Reads the weapon shop table line by line into rows of four integers, held in m_Data by
 * m_UniqueIndex.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One weapon shop entry: rank, weight-like chance and item index, all integers.
/// </summary>
public class Data_Shop_WeaponRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public int m_ShopRank    ;
    public int m_Chance    ;
    public int m_ItemIndex    ;

    public Data_Shop_WeaponRow() {
        ;
    }

	public override void DoField( string line ) {
		// Only the first four comma cells are read; a shorter line throws, and a longer one loses
		// its extra cells.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        // Each int.TryParse leaves 0 for an empty or non-numeric cell, so such rows still load.
        int.TryParse( ct[idx++], out m_UniqueIndex );
        int.TryParse( ct[idx++], out m_ShopRank );
        int.TryParse( ct[idx++], out m_Chance );
        int.TryParse( ct[idx++], out m_ItemIndex );
	}
}

public class Data_Shop_WeaponList : BaseTableList{
	public Dictionary<int,Data_Shop_WeaponRow> m_Data;

    public Data_Shop_WeaponList() {
        m_Data = new Dictionary<int,Data_Shop_WeaponRow>();
	}

    public override void SetRow( string line ) {
        Data_Shop_WeaponRow _row = new Data_Shop_WeaponRow();
        _row.DoField( line );
        // A repeated index makes Add throw, and GetRow gives null for an index that is absent.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    public Data_Shop_WeaponRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
