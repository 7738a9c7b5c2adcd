/*
 * Loads localized text rows, a key followed by thirteen language cells, into m_Data keyed by the
 * text key.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One text key with its text in each language column.
/// </summary>
public class String_SystemRow : BaseTableRow {

    public string m_UniqueIndex    ;
    public string m_Kor    ;
    public string m_Eng    ;
    public string m_Jpn    ;
    public string m_Fra    ;
    public string m_Deu    ;
    public string m_Esp    ;
    public string m_Prt    ;
    public string m_Chn    ;
    public string m_Twn    ;
    public string m_Rus    ;
    public string m_Tha    ;
    public string m_Tur    ;
    public string m_Idn    ;

    public String_SystemRow() {
        ;
    }

	public override void DoField( string line ) {
		// The split is on every comma, so no translated text can contain one. A line with fewer
		// than fourteen cells throws IndexOutOfRangeException, and later cells are ignored.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        m_UniqueIndex = ( ct[idx++] );
        // Cells are kept as written, so an empty translation stays an empty string, not null.
        m_Kor = ( ct[idx++] );
        m_Eng = ( ct[idx++] );
        m_Jpn = ( ct[idx++] );
        m_Fra = ( ct[idx++] );
        m_Deu = ( ct[idx++] );
        m_Esp = ( ct[idx++] );
        m_Prt = ( ct[idx++] );
        m_Chn = ( ct[idx++] );
        m_Twn = ( ct[idx++] );
        m_Rus = ( ct[idx++] );
        m_Tha = ( ct[idx++] );
        m_Tur = ( ct[idx++] );
        m_Idn = ( ct[idx++] );
	}
}

public class String_SystemList : BaseTableList{
	public Dictionary<string,String_SystemRow> m_Data;

    public String_SystemList() {
        m_Data = new Dictionary<string,String_SystemRow>();
	}

    public override void SetRow( string line ) {
        String_SystemRow _row = new String_SystemRow();
        _row.DoField( line );
        // Keys are matched case-sensitively, and a repeated key makes Add throw ArgumentException.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    /// <summary>
    /// Gives null for an unknown key rather than throwing.
    /// </summary>
    public String_SystemRow GetRow( string index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
