/*
 * Spawns one NPC per row of the staff string table when the scene starts. Rows with unique index 1
 * or 2 get their own prefabs and the rest share one. Each NPC shows its row's text and is warped
 * 200 units from the world origin in a random direction.
 */
using UnityEngine;

public class NpcManager : MonoBehaviourSingleton<NpcManager>
{
    public GameObject prefabNpc;
    public GameObject prefabNpc1;
    public GameObject prefabNpc2;
    void Start()
    {
        var i = TableManager._STRING_STAFF.m_Data.Values.GetEnumerator();
        while (i.MoveNext())
        {
            GameObject go = null;
            if (i.Current.m_UniqueIndex == 1)
            {
                go = Instantiate(prefabNpc1);
            }
            else if (i.Current.m_UniqueIndex == 2)
            {
                go = Instantiate(prefabNpc2);
            }
            else
            {
                go = Instantiate(prefabNpc);
            }
            UnitNpc npc = go.GetComponent<UnitNpc>();
            npc.text.text = i.Current.m_Text;
            Vector3 v = Vector3.zero;
            v.x = Random.Range(-1f, 1f);
            v.z = Random.Range(-1f, 1f);
            npc.agent.Warp(v.normalized * 200f);
            if (i.Current.m_UniqueIndex > 2)
            {
                // Only NPCs from the shared prefab get a random sub colour.
                npc.SetSubColor(new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f)) , 60000f);
            }
        }
    }
}
