/*
 * Reads the sound table into rows keyed by their string key, three cells per line.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One sound key with its Resources path; m_Loop is nonzero for looping BGM.
/// </summary>
public class SoundTableRow : BaseTableRow {

    public string m_UniqueIndex    ;
    public string m_Path    ;
    public int m_Loop    ;

    public SoundTableRow() {
        ;
    }

	public override void DoField( string line ) {
		// Splitting on every comma means m_Path cannot contain a comma, and fewer than three cells
		// throws.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        m_UniqueIndex = ( ct[idx++] );
        m_Path = ( ct[idx++] );
        // A blank or non-numeric loop cell gives 0, the non-looping case.
        int.TryParse( ct[idx++], out m_Loop );
	}
}

public class SoundTableList : BaseTableList{
	public Dictionary<string,SoundTableRow> m_Data;

    public SoundTableList() {
        m_Data = new Dictionary<string,SoundTableRow>();
	}

    public override void SetRow( string line ) {
        SoundTableRow _row = new SoundTableRow();
        _row.DoField( line );
        // Keys are compared case-sensitively, and a repeated key makes Add throw.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    public SoundTableRow GetRow( string index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
