/*
 * Builds a character's displayed stat text by adding its base table row, per-level growth, saved
 * equipment and point upgrades. SetData gathers all inputs up front: it loads the saved item of
 * each part through DataItem.GetItem, folds each into running totals with AddItemTable, and sums
 * upgrade values read from GameManager.CHARACTER. GetTypeValue only reads those cached totals, so
 * equipment or upgrade changes appear after SetData runs again.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using NGUI;
using LC.MiniJSON;
using AssetBundles;
using UnityEngine;


public class DataCharacter
{
    Data_ChaRow mDataRow;
    Data_Cha_ItemRow mItemRow;
    Data_Cha_baseLevelRow mLevelRow;
    int mLevel;
    Dictionary<eUPGRADE_TYPE, float> mUpgrade = new Dictionary<eUPGRADE_TYPE, float>();
    /// <summary>
    /// Sum of equipped items' fixed values, keyed by each item's own stat type and added on top of
    /// that stat in GetTypeValue.
    /// </summary>
    Dictionary<eLEVEL_TYPE, float> mItemLevelValues = new Dictionary<eLEVEL_TYPE, float>();

    public DataCharacter(string index, int level)
    {
        SetData(index, level);
    }

    public void SetData(string index, int level)
    {
        mDataRow = TableManager._DATA_CHA.GetRow(index);
        // A fresh accumulator replaces the one from any earlier call, so item totals from a
        // previous SetData don't carry over.
        mItemRow = new Data_Cha_ItemRow();
        mLevelRow = TableManager._DATA_CHA_BASELEVEL.GetRow(index);
        mLevel = level;

        // Cleared so that calling SetData again on the same instance rebuilds the totals instead
        // of adding to old ones.
        mItemLevelValues.Clear();
        foreach (ePART_TYPE part in Enum.GetValues(typeof(ePART_TYPE)))
        {
            DataItem item = DataItem.GetItem(index, part);
            if (item.mRow == null)
            {
                continue;
            }

            AddItemTable(item);
        }

        mUpgrade.Clear();
        List<Data_Cha_PointUpgradeRow> list = TableManager._DATA_CHA_POINTUPGRADE.GetList(index);
        foreach (var iter in list)
        {
            // Each row adds m_Upvalue times its current upgrade level, e.g. 2.5 at level 4 adds
            // 10, and rows sharing a type are summed.
            var upgradeLevel = GameManager.CHARACTER.GetUpgrade(iter.m_UniqueIndex);
            var value = iter.m_Upvalue * upgradeLevel;
            var type = iter.GetUpgradeType();
            if (mUpgrade.ContainsKey(type))
            {
                mUpgrade[type] += value;
            }
            else
            {
                mUpgrade.Add(type, value);
            }
        }
    }

    public float GetUpgradeValue(eUPGRADE_TYPE type)
    {
        if (mUpgrade.ContainsKey(type))
        {
            return mUpgrade[type];
        }
        else
        {
            return 0.0f;
        }
    }

    public string GetTypeValue(eLEVEL_TYPE type)
    {
        // Found by the enum name; the row supplies the display template, and without it no number
        // is produced.
        Data_Cha_NorLevelRow row = TableManager._DATA_CHA_NORLEVEL.GetRowFromType(type.ToString());
        if (row == null)
        {
            return "table is missing";
        }

        float value = 0.0f;
        // Stat = base + summed item stat + growth × level, plus an upgrade term for six stats;
        // e.g. ATTACK with base 50, items 13, growth 2 at level 10 and upgrade 5 gives 88.
        // DEFENCE, ATTACK_SPEED and MOVE_SPEED get no upgrade term, and types not listed start at
        // 0.
        switch (type)
        {
            case eLEVEL_TYPE.ATTACK:
                value = mDataRow.m_ATK + mItemRow.m_ATK + mLevelRow.m_ATK * mLevel + GetUpgradeValue(eUPGRADE_TYPE.P_ATK_UP);
                break;

            case eLEVEL_TYPE.DEFENCE:
                value = mDataRow.m_DEF + mItemRow.m_DEF + mLevelRow.m_DEF * mLevel;
                break;

            case eLEVEL_TYPE.SHIELD:
                value = mDataRow.m_Shield + mItemRow.m_Shield + mLevelRow.m_Shield * mLevel + GetUpgradeValue(eUPGRADE_TYPE.P_BARRIER_UP);
                break;

            case eLEVEL_TYPE.MAX_HP:
                value = mDataRow.m_HP + mItemRow.m_HP + mLevelRow.m_HP * mLevel + GetUpgradeValue(eUPGRADE_TYPE.P_HP_UP);
                break;

            case eLEVEL_TYPE.ATTACK_SPEED:
                value = mDataRow.m_AttackSPD + mItemRow.m_AttackSPD + mLevelRow.m_AttackSPD * mLevel;
                break;

            case eLEVEL_TYPE.MOVE_SPEED:
                value = mDataRow.m_MoveSPD + mItemRow.m_MoveSPD + mLevelRow.m_MoveSPD * mLevel;
                break;

            case eLEVEL_TYPE.CRI_CHANCE:
                value = mDataRow.m_Cri_Prob + mItemRow.m_Cri_Prob + mLevelRow.m_Cri_Prob * mLevel + GetUpgradeValue(eUPGRADE_TYPE.P_CRI_UP);
                break;

            case eLEVEL_TYPE.HP_REGEN:
                value = mDataRow.m_HP_Regen + mItemRow.m_HP_Regen + mLevelRow.m_HP_Regen * mLevel + GetUpgradeValue(eUPGRADE_TYPE.P_REGEN_UP);
                break;

            case eLEVEL_TYPE.CRI_DAMAGE:
                value = mDataRow.m_Cri_DMG + mItemRow.m_Cri_DMG + mLevelRow.m_Cri_DMG * mLevel + GetUpgradeValue(eUPGRADE_TYPE.P_CRIDAM_UP);
                break;
        }

        // The item fixed value is added for every type; with 3 here the ATTACK example becomes 91.
        value += GetItemLevelValue(type);

        string format = "{0:G}";

        // Attack speed shows two decimals, crit chance one, move speed and HP regen whole numbers,
        // other stats general format.
        switch (type)
        {
            case eLEVEL_TYPE.ATTACK_SPEED:
                format = "{0:F2}";
                break;

            case eLEVEL_TYPE.CRI_CHANCE:
                format = "{0:F1}";
                break;

            case eLEVEL_TYPE.MOVE_SPEED:
                format = "{0:F0}";
                break;

            case eLEVEL_TYPE.HP_REGEN:
                format = "{0:F0}";
                break;
        }
        return row.m_StatValue.Replace("[#VALUE]", string.Format(format, value));
    }

    /// <summary>
    /// Adds one item to both totals: its fixed value under its own type, and its bonus-scaled stats
    /// into mItemRow; a null row is ignored.
    /// </summary>
    public void AddItemTable(DataItem item)
    {
        Data_Cha_ItemRow row = item.mRow;

        if (row == null)
        {
            return;
        }

        eLEVEL_TYPE type = row.LevelType();

        if (mItemLevelValues.ContainsKey(type))
        {
            mItemLevelValues[type] += row.m_FixedValue;
        }
        else
        {
            mItemLevelValues.Add(type, row.m_FixedValue);
        }

        mItemRow.Sum(row, item.mBonus);
    }

    public float GetItemLevelValue(eLEVEL_TYPE type)
    {
        return mItemLevelValues.ContainsKey(type) ? mItemLevelValues[type] : 0.0f;
    }
}
