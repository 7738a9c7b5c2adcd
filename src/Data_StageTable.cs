/*
 * Turns each line of the stage table into a row of twelve cells, stored in m_Data under
 * m_UniqueIndex.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One step of a stage wave: its start trigger, the monster group and the spawn area.
/// </summary>
public class Data_StageRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public int m_Stage    ;
    public int m_Wave    ;
    public int m_Step    ;
    public string m_StartTrigger    ;
    public string m_StartTriggerValue    ;
    public string m_EndTrigger    ;
    public int m_MonGroup    ;
    public string m_SpawnAreaName    ;
    public int m_MinLevel    ;
    public int m_MaxLevel    ;
    public int m_LevelAngry    ;

    public Data_StageRow() {
        ;
    }

	public override void DoField( string line ) {
		// Cells are split on every comma, so the trigger strings and m_SpawnAreaName cannot
		// contain commas, and a line of fewer than twelve cells throws.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        // Numeric cells that fail to parse, blank ones included, become 0.
        int.TryParse( ct[idx++], out m_UniqueIndex );
        int.TryParse( ct[idx++], out m_Stage );
        int.TryParse( ct[idx++], out m_Wave );
        int.TryParse( ct[idx++], out m_Step );
        // Text cells are kept exactly as written and not trimmed; an empty cell gives an empty
        // string, not null.
        m_StartTrigger = ( ct[idx++] );
        m_StartTriggerValue = ( ct[idx++] );
        m_EndTrigger = ( ct[idx++] );
        int.TryParse( ct[idx++], out m_MonGroup );
        m_SpawnAreaName = ( ct[idx++] );
        int.TryParse( ct[idx++], out m_MinLevel );
        int.TryParse( ct[idx++], out m_MaxLevel );
        int.TryParse( ct[idx++], out m_LevelAngry );
	}
}

public class Data_StageList : BaseTableList{
	public Dictionary<int,Data_StageRow> m_Data;

    public Data_StageList() {
        m_Data = new Dictionary<int,Data_StageRow>();
	}

    public override void SetRow( string line ) {
        Data_StageRow _row = new Data_StageRow();
        _row.DoField( line );
        // Add throws ArgumentException on a repeated m_UniqueIndex.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }
}
