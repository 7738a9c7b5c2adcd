/*
 * Loads the cash-use price table, two integers per line, into m_Data keyed by m_UniqueIndex.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gem price of one cash use, keyed by the eUSE_CASH_TYPE value.
/// </summary>
public class Data_Use_CashRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public int m_Value    ;

    public Data_Use_CashRow() {
        ;
    }

	public override void DoField( string line ) {
		// Only two cells are read, so a line without a comma throws when the second cell is read.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        int.TryParse( ct[idx++], out m_UniqueIndex );
        // A missing or non-numeric price parses to 0.
        int.TryParse( ct[idx++], out m_Value );
	}
}

public class Data_Use_CashList : BaseTableList{
	public Dictionary<int,Data_Use_CashRow> m_Data;

    public Data_Use_CashList() {
        m_Data = new Dictionary<int,Data_Use_CashRow>();
	}

    public override void SetRow( string line ) {
        Data_Use_CashRow _row = new Data_Use_CashRow();
        _row.DoField( line );
        // A repeated index throws, and GetRow returns null for an absent one.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    public Data_Use_CashRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
