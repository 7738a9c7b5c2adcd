/*
 * Weighted random picker. Each item's weight is added to a running total, and that total becomes
 * the item's dictionary key. GetRandom then returns the first item whose key is above the number
 * it draws.
 */
using UnityEngine;
using System.Collections.Generic;

public class CChanceData< T >
{
    public int _Max { get; protected set; }
    public int _Count { get { return m_list.Count; } }
    private bool m_bBegin = true;
    public Dictionary< int, T > m_list = new Dictionary< int, T >();

    public void AddData( T t, int chance )
    {
        // Skipping non-positive weights keeps every new key larger than the one before it, so Add
        // never meets a duplicate key.
        if ( chance <= 0 )
        {
            Debug.Log( "Chance == 0 : " + typeof( T ) );
            return;
        }

        if ( m_bBegin ) m_bBegin = false;

        _Max += chance;

        m_list.Add( _Max, t );
    }

    public T GetRandom()
    {
        // With weights 3 and 5, the keys are 3 and 8. A draw of 0 to 2 returns the first item and
        // a draw of 3 to 7 returns the second. This relies on entries being enumerated in the
        // order they were added.
        int random = Random.Range( 0, _Max );

        foreach ( KeyValuePair< int, T > temp in m_list )
            if ( temp.Key > random ) return temp.Value;

        return default( T );
    }

    public void Clear()
    {
        _Max = 0;
        m_bBegin = false;
        m_list.Clear();
    }
}
