/*
 * Parses each line of the medal shop table into a row and keys the rows by m_UniqueIndex for
 * lookup.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One medal shop entry: rank, chance weight, item, icon sprite, and normal and special count and price.
/// </summary>
public class Data_Shop_MedalRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public int m_ShopRank    ;
    public int m_Chance    ;
    public int m_ItemIndex    ;
    public string m_Icon    ;
    public int m_Count    ;
    public int m_Price    ;
    public int m_SpecialCount    ;
    public int m_SpecialPrice    ;

    public Data_Shop_MedalRow() {
        ;
    }

	public override void DoField( string line ) {
		// Cells are split on every comma with no quoting, so no text cell, such as m_Icon, can
		// hold a comma. A line with fewer than nine cells throws IndexOutOfRangeException, and
		// extra cells are ignored.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        // A cell that fails int.TryParse leaves 0, so an empty cell or 1.5 reads as 0 without
        // error.
        int.TryParse( ct[idx++], out m_UniqueIndex );
        int.TryParse( ct[idx++], out m_ShopRank );
        int.TryParse( ct[idx++], out m_Chance );
        int.TryParse( ct[idx++], out m_ItemIndex );
        m_Icon = ( ct[idx++] );
        int.TryParse( ct[idx++], out m_Count );
        int.TryParse( ct[idx++], out m_Price );
        int.TryParse( ct[idx++], out m_SpecialCount );
        int.TryParse( ct[idx++], out m_SpecialPrice );
	}
}

public class Data_Shop_MedalList : BaseTableList{
	public Dictionary<int,Data_Shop_MedalRow> m_Data;

    public Data_Shop_MedalList() {
        m_Data = new Dictionary<int,Data_Shop_MedalRow>();
	}

    public override void SetRow( string line ) {
        Data_Shop_MedalRow _row = new Data_Shop_MedalRow();
        _row.DoField( line );
        // Add throws ArgumentException on a repeated m_UniqueIndex, so each index must be unique
        // in the table.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    /// <summary>
    /// Gives null for an unknown index instead of throwing.
    /// </summary>
    public Data_Shop_MedalRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
