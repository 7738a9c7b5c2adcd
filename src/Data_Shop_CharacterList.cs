using System.Collections.Generic;

/// <summary>
/// Character shop entries keyed by the hero's string index (the pair of Data_Shop_CharacterRow).
/// </summary>
public class Data_Shop_CharacterList : BaseTableList{
	public Dictionary<string,Data_Shop_CharacterRow> m_Data;

    public Data_Shop_CharacterList() {
        m_Data = new Dictionary<string,Data_Shop_CharacterRow>();
	}

    public override void SetRow( string line ) {
        Data_Shop_CharacterRow _row = new Data_Shop_CharacterRow();
        _row.DoField( line );
        m_Data.Add( _row.m_UniqueIndex, _row );
    }

    public Data_Shop_CharacterRow GetRow( string index ) {
		if( m_Data.ContainsKey(index) ) {
			return m_Data[index];
		}
		return null;
	}
}
