/*
 * Spawns in-game pickups at a position. A drop is split into pieces by its value, and a piece's
 * item index may be swapped for a random one from a fixed group. Each piece is then loaded from
 * Resources by its numeric index. Material, medal and coin pieces are scattered to a nearby
 * NavMesh point. The static chance tables are filled on first use and kept afterwards.
 * TransformComparer orders raycast hits by their transforms' distance from a fixed point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TransformComparer : IComparer<RaycastHit>
{
    private Vector3 mPosition;
    public TransformComparer(Vector3 pos)
    {
        this.mPosition = pos;
    }
    /// <summary>
    /// Sorts nearest-first by distance from the stored point to each hit's transform position, not
    /// to the hit point, and returns -1 whenever either hit lacks a transform.
    /// </summary>
    public int Compare(RaycastHit a, RaycastHit b)
    {
        if (!a.transform || !b.transform)
        {
            return -1;
        }

        float distanceA = Vector3.Distance(mPosition, a.transform.position);
        float distanceB = Vector3.Distance(mPosition, b.transform.position);
        return distanceA.CompareTo(distanceB);
    }
}

public class InGameObjectManager : MonoBehaviourSingleton<InGameObjectManager>
{
    public GameObject iconAngelWing;
    public GameObject iconMoveSpeedUp;
    public GameObject iconAttackSpeedUp;
    public GameObject iconAttackDamageUp;
    public GameObject iconPointUp;
    public GameObject iconBurn;
    public GameObject iconFrost;
    public GameObject iconStun;
    public GameObject iconWeb;
    public GameObject iconMarker;
    public GameObject prefabRunDust;
    public GameObject prefabShield;
    public GameObject trapTwister;
    public GameObject trapBurn;
    public GameObject trapFrost;
    static CChanceData<eITEM_INDEX> mRandomBomb = new CChanceData<eITEM_INDEX>();
    static CChanceData<eITEM_INDEX> mRandomBuff = new CChanceData<eITEM_INDEX>();
    
    /// <summary>
    /// Materials and medals get one piece per started 10 of value, up to 10 pieces, and coins
    /// follow wider steps. For example, a coin value of 250 gives 3 pieces, and DropItem gives each
    /// 250 / 3 = 83 by integer division.
    /// </summary>
    protected static int GetCount(eITEM_INDEX idx, int value)
    {
        switch (idx)
        {
            case eITEM_INDEX.MAT_202:
            case eITEM_INDEX.MAT_203:
            case eITEM_INDEX.MAT_204:
            case eITEM_INDEX.MAT_205:
            case eITEM_INDEX.MEDAL:
                if (value <= 10) return 1;
                if (value <= 20) return 2;
                if (value <= 30) return 3;
                if (value <= 40) return 4;
                if (value <= 50) return 5;
                if (value <= 60) return 6;
                if (value <= 70) return 7;
                if (value <= 80) return 8;
                if (value <= 90) return 9;
                else return 10;
            case eITEM_INDEX.COIN:
                if (value <= 50) return 1;
                if (value <= 100) return 2;
                if (value <= 300) return 3;
                if (value <= 500) return 4;
                if (value <= 800) return 5;
                if (value <= 1000) return 6;
                if (value <= 1300) return 7;
                if (value <= 1600) return 8;
                if (value <= 1999) return 9;
                else return 10;
            default:
                return 1;

        }
    }

    /// <summary>
    /// Bomb and buff indices are replaced by a pick from a shared table, each entry added with
    /// weight 1. The buff table holds only four entries, so SCORE_POINT input also yields one of
    /// those four; other indices pass through unchanged.
    /// </summary>
    protected static eITEM_INDEX RandomItem(eITEM_INDEX idx)
    {
        switch (idx)
        {
            case eITEM_INDEX.BOMB_BURN:
            case eITEM_INDEX.BOMB_FROST:
            case eITEM_INDEX.BOMB_TWISTER:
                if (mRandomBomb._Count == 0)
                {
                    mRandomBomb.AddData(eITEM_INDEX.BOMB_BURN, 1);
                    mRandomBomb.AddData(eITEM_INDEX.BOMB_FROST, 1);
                    mRandomBomb.AddData(eITEM_INDEX.BOMB_TWISTER, 1);
                }
                return mRandomBomb.GetRandom();
            case eITEM_INDEX.ATK_DMG_UP:
            case eITEM_INDEX.ATK_SPD_UP:
            case eITEM_INDEX.MOV_SPD_UP:
            case eITEM_INDEX.ANGEL_WING:
            case eITEM_INDEX.SCORE_POINT:
                if (mRandomBuff._Count == 0)
                {
                    mRandomBuff.AddData(eITEM_INDEX.MOV_SPD_UP, 1);
                    mRandomBuff.AddData(eITEM_INDEX.ATK_DMG_UP, 1);
                    mRandomBuff.AddData(eITEM_INDEX.ATK_SPD_UP, 1);
                    mRandomBuff.AddData(eITEM_INDEX.ANGEL_WING, 1);
                }
                return mRandomBuff.GetRandom();
            default:
                return idx;
        }
    }
    
    public static void DropItem(eITEM_INDEX idx, int value, Vector3 pos, Quaternion rot)
    {
        if (idx == eITEM_INDEX.NONE) return;
        int count = GetCount(idx, value);
        for (int i = 0; i < count; ++i)
        {
            // RandomItem runs once per piece, so the pieces of one bomb or buff drop can differ
            // from each other.
            MonoBehaviourSingleton<InGameObjectManager>.instance.CreateItem(RandomItem(idx), value / count, pos, rot);
        }
    }
    
    private void CreateItem(eITEM_INDEX idx, int value, Vector3 pos, Quaternion rot)
    {
        // The prefab path ends in the enum's integer value, and nothing spawns when no asset
        // loads.
        Object obj = Resources.Load("Prefabs/item/ingame_item_" + (int)idx);
        if (null == obj)
        {
            Debug.Log("not found resource : " + idx);
            return;
        }
        GameObject go = (GameObject)Instantiate(obj, pos, rot);
        InGameItem item = go.GetComponent<InGameItem>();
        item.startPosition = pos;
        item.dropPosition = pos;
        switch (idx)
        {
            case eITEM_INDEX.MAT_202:
            case eITEM_INDEX.MAT_203:
            case eITEM_INDEX.MAT_204:
            case eITEM_INDEX.MAT_205:
            case eITEM_INDEX.MEDAL:
                if (item)
                {
                    item.transform.Rotate(Vector3.up, Random.Range(-90f, 90f));
                    // Integer splitting can leave 0 or less, so power is kept at 1 or above.
                    item.itemPower = Mathf.Max(1, value);
                    item.dropPosition = GetDropPosition(pos);
                }
                break;
            case eITEM_INDEX.COIN:
                if (item)
                {
                    item.transform.Rotate(Vector3.up, Random.Range(-90f, 90f));
                    // Coin power ranges from 70% to 130% of the share, rounded up, so a share of
                    // 83 gives 59 to 108.
                    item.itemPower = Mathf.CeilToInt(Random.Range(value * 0.7f, value * 1.3f));
                    item.dropPosition = GetDropPosition(pos);
                }
                break;
        }
    }

    /// <summary>
    /// Makes up to 100 tries and returns the first point found within 1 unit of the NavMesh in any
    /// area, or pos unchanged. Each offset comes from the XZ unit square scaled by 0 to 90, so it
    /// can reach about 127 along a diagonal; (0.5, 0, -1) scaled by 40 gives (20, 0, -40).
    /// </summary>
    private Vector3 GetDropPosition(Vector3 pos)
    {
        Vector3 v = Vector3.zero;
        for (int i = 0; i < 100; ++i)
        {
            v.x = UnityEngine.Random.Range(-1f, 1f);
            v.z = UnityEngine.Random.Range(-1f, 1f);

            UnityEngine.AI.NavMeshHit hit;
            if (UnityEngine.AI.NavMesh.SamplePosition(pos + v * UnityEngine.Random.Range(0f, 90f), out hit, 1f, -1))
            {
                return hit.position;
            }
        }
        return pos;
    }
    
}
