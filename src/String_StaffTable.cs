/*
 * Loads credit lines, each an integer index and one text cell, keyed by the index.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One staff credit line.
/// </summary>
public class String_StaffRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public string m_Text    ;

    public String_StaffRow() {
        ;
    }

	public override void DoField( string line ) {
		// The text is one comma cell, so a credit that contains a comma is cut at it, and the rest
		// of the line is ignored.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        int.TryParse( ct[idx++], out m_UniqueIndex );
        m_Text = ( ct[idx++] );
	}
}

public class String_StaffList : BaseTableList{
	public Dictionary<int,String_StaffRow> m_Data;

    public String_StaffList() {
        m_Data = new Dictionary<int,String_StaffRow>();
	}

    public override void SetRow( string line ) {
        String_StaffRow _row = new String_StaffRow();
        _row.DoField( line );
        // Add throws on a repeated index.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    /// <summary>
    /// Null when no line has that index.
    /// </summary>
    public String_StaffRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
