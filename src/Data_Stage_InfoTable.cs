/*
 * Reads the stage info table, eighteen comma cells per line, into rows keyed by m_UniqueIndex.
 * CloudManager walks these rows to name the per-stage keys it saves and loads.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One playable stage: mode, weather, energy cost, unlock stage, drop item, time limits in seconds, exp, level cap, scene and BGM key.
/// </summary>
public class Data_Stage_InfoRow : BaseTableRow {

    public int m_UniqueIndex    ;
    public int m_StageIndex    ;
    public int m_StageGroup    ;
    public int m_GameMode    ;
    public int m_Weather    ;
    public int m_Energy    ;
    public int m_Unlock    ;
    public int m_Recommend    ;
    public int m_DropItem    ;
    public int m_DropItemMax    ;
    public int m_LimitTime1    ;
    public int m_LimitTime2    ;
    public int m_LimitTime3    ;
    public int m_ClearExp    ;
    public int m_WaveExp    ;
    public int m_MaxLevel    ;
    public string m_SceneName    ;
    public string m_BGM    ;

    public Data_Stage_InfoRow() {
        ;
    }

	public override void DoField( string line ) {
		// Splitting on plain commas means m_SceneName and m_BGM cannot hold a comma. Fewer than
		// eighteen cells throws IndexOutOfRangeException, and more are ignored.
		string[] ct = line.Split( new char[]{','} );
		int idx = 0;

        // m_UniqueIndex is the dictionary key, so a cell that fails to parse gives 0, and two such
        // rows collide in Add.
        int.TryParse( ct[idx++], out m_UniqueIndex );
        int.TryParse( ct[idx++], out m_StageIndex );
        int.TryParse( ct[idx++], out m_StageGroup );
        int.TryParse( ct[idx++], out m_GameMode );
        int.TryParse( ct[idx++], out m_Weather );
        int.TryParse( ct[idx++], out m_Energy );
        int.TryParse( ct[idx++], out m_Unlock );
        int.TryParse( ct[idx++], out m_Recommend );
        int.TryParse( ct[idx++], out m_DropItem );
        int.TryParse( ct[idx++], out m_DropItemMax );
        // The three time limits are parsed as whole numbers, so a cell such as 90.5 fails TryParse
        // and gives 0.
        int.TryParse( ct[idx++], out m_LimitTime1 );
        int.TryParse( ct[idx++], out m_LimitTime2 );
        int.TryParse( ct[idx++], out m_LimitTime3 );
        int.TryParse( ct[idx++], out m_ClearExp );
        int.TryParse( ct[idx++], out m_WaveExp );
        int.TryParse( ct[idx++], out m_MaxLevel );
        m_SceneName = ( ct[idx++] );
        // m_BGM is only the eighteenth cell and is taken untrimmed, so spaces around it stay in
        // the string.
        m_BGM = ( ct[idx++] );
	}
}

public class Data_Stage_InfoList : BaseTableList{
	public Dictionary<int,Data_Stage_InfoRow> m_Data;

    public Data_Stage_InfoList() {
        m_Data = new Dictionary<int,Data_Stage_InfoRow>();
	}

    public override void SetRow( string line ) {
        Data_Stage_InfoRow _row = new Data_Stage_InfoRow();
        _row.DoField( line );
        // Add throws ArgumentException when an index repeats.
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    /// <summary>
    /// Null for an index that is not in the table.
    /// </summary>
    public Data_Stage_InfoRow GetRow( int index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
