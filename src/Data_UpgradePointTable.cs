/*
 * Loads the upgrade point table into rows keyed by level (m_UniqueIndex), each line giving four
 * integers.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Point cost of one upgrade level, keyed by level, with the reset gem cost and the points it returns.
/// </summary>
public class Data_UpgradePointRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public int m_NeedPoint    ;
    public int m_ResetGem    ;
    public int m_ReturnPoint    ;

    public Data_UpgradePointRow() {
        ;
    }

	public override void DoField( string line ) {
		// Four comma cells are read in order; a line short of four throws, and extra cells are
		// dropped.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        // Cells that cannot be parsed become 0, so a blank m_ResetGem reads as a gem cost of 0.
        int.TryParse( ct[idx++], out m_UniqueIndex );
        int.TryParse( ct[idx++], out m_NeedPoint );
        int.TryParse( ct[idx++], out m_ResetGem );
        int.TryParse( ct[idx++], out m_ReturnPoint );
	}
}

public class Data_UpgradePointList : BaseTableList{
	public Dictionary<int,Data_UpgradePointRow> m_Data;

    public Data_UpgradePointList() {
        m_Data = new Dictionary<int,Data_UpgradePointRow>();
	}

    public override void SetRow( string line ) {
        Data_UpgradePointRow _row = new Data_UpgradePointRow();
        _row.DoField( line );
        // A level listed twice makes Add throw.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    /// <summary>
    /// Null when the level has no row.
    /// </summary>
    public Data_UpgradePointRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
