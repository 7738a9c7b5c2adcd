/*
 * Represents one item as a table row index plus a bonus percentage, and persists it in
 * EncryptedPlayerPrefs as JSON under a key built from unit and part. Items are read back with
 * GetItem and written with SetItem; only mItemIndex and mBonus go into the stored dictionary, so
 * soldOut is not kept between loads. Prices and the frame tier are derived from the row and the
 * bonus.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LC.MiniJSON;

public class DataItem
{
    protected Dictionary<string, object> mDictionary;

    protected DataItem()
    {
    }

    // 저장된 값을 읽어들일때.
    protected DataItem(string unit, ePART_TYPE type)
    {
        string key = MakeItemSaveKey(unit, type);

        string str = EncryptedPlayerPrefs.GetString(key);
        // When deserialization gives null the item loads empty: index and bonus 0 and no row, so
        // hasData is false.
        mDictionary = StringExtensions.jsonDeserialize(str);

        if (mDictionary != null)
        {
            mItemIndex = mDictionary.GetInt("mItemIndex");
            mBonus = mDictionary.GetInt("mBonus");
            mRow = TableManager._DATA_CHA_ITEM.GetRow(mItemIndex);
        }
        else
        {
            mItemIndex = 0;
            mBonus = 0;
            mRow = null;
        }
    }

    //  처음 생성.
    public DataItem(int itemIndex, int bonus)
    {
        mItemIndex = itemIndex;
        mBonus = bonus;
        mRow = TableManager._DATA_CHA_ITEM.GetRow(mItemIndex);

        // The dictionary mirrors the two fields and is what SetItem serializes.
        mDictionary = new Dictionary<string, object>();
        mDictionary.Add("mItemIndex", mItemIndex);
        mDictionary.Add("mBonus", mBonus);
    }

    public int mItemIndex { get; protected set; }
    public int mBonus { get; protected set; }
    public Data_Cha_ItemRow mRow { get; protected set; }

    public bool hasData
    {
        get
        {
            return mRow != null;
        }
    }

    public bool soldOut
    {
        get;
        set;
    }

    public int frameUI
    {
        // Frame tier by bonus: above 80 gives 4, 41–80 gives 3, 21–40 gives 2, 1–20 gives 1, and 0
        // or less gives 0.
        get
        {
            if (mBonus > 80)
            {
                return 4;
            }
            else if (mBonus > 40)
            {
                return 3;
            }
            else if (mBonus > 20)
            {
                return 2;
            }
            else if (mBonus > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    public int coinPrice
    {
        get
        {
            if (mRow == null)
            {
                return 0;
            }

            // Buy price raised by the bonus percent and rounded up; e.g. price 99 with bonus 10
            // gives 108.9, so 109.
            return Mathf.CeilToInt(mRow.m_BuyPrice + (mRow.m_BuyPrice * mBonus * 0.01f));
        }
    }

    public int GetCashPrice(int slot)
    {
        // Slot 1 pays 70 percent rounded up: a cash price of 15 becomes 10.5, so 11; any other
        // slot pays full price.
        if (slot == 1)
        {
            return Mathf.CeilToInt(mRow.m_CashPrice * 0.7f);
        }
        else
        {
            return mRow.m_CashPrice;
        }
    }

    static public DataItem GetItem(string unit, ePART_TYPE type)
    {
        return new DataItem(unit, type);
    }

    static public void SetItem(DataItem item)
    {
        if (!item.hasData)
        {
            return;
        }

        // The key comes from the row's own unit style and part, so GetItem with those values reads
        // it back; items without a row are not saved.
        SetItem(item.mRow.m_UnitStyle, (ePART_TYPE)item.mRow.m_Part, item);
    }

    static public void SetItem(string unit, ePART_TYPE type, DataItem item)
    {
        EncryptedPlayerPrefs.SetString(MakeItemSaveKey(unit, type), LC.MiniJSON.Json.Serialize(item.mDictionary));
    }

    static public string MakeItemSaveKey(string unit, ePART_TYPE part_type)
    {
        StringBuilder sb = new StringBuilder();

        // Key is ITEM_, the unit, an underscore and the part's enum name.
        sb.Append("ITEM_");
        sb.Append(unit);
        sb.Append("_");
        sb.Append(part_type);

        return sb.ToString();
    }
}

public class DataItemComparer : IComparer<DataItem>
{
    public DataItemComparer()
    {

    }

    public int Compare(DataItem a, DataItem b)
    {
        if (a.hasData == false || b.hasData == false)
        {
            return -1;
        }

        // Orders by part first, then by unique index within a part.
        if (a.mRow.m_Part == b.mRow.m_Part)
        {
            return a.mRow.m_UniqueIndex.CompareTo(b.mRow.m_UniqueIndex);
        }

        return a.mRow.m_Part.CompareTo(b.mRow.m_Part);
    }
}
