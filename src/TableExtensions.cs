/*
 * Extension methods over the table types: grouped lookups cached in static dictionaries,
 * conversions of string type columns into enums, and helpers that scale and format item stats. The
 * grouping caches are filled on first use and not rebuilt afterwards, so they reflect the table
 * contents at that moment. Sum is the shared stat arithmetic: DataCharacter accumulates equipped
 * items with it, and ToValueString reuses it to show one item's bonus-scaled values.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;


using AssetBundles;
using NGUI;
using UnityEngine;

static public class TableExtensions
{
    static private Dictionary<int, List<Data_StageRow>> mQueueStageGroup = null;
    /// <summary>
    /// Groups every stage row by m_Stage on the first call and serves later calls from that cache.
    /// Rows come from TableManager._DATA_STAGE, not from the list the method is called on, and an
    /// unknown stage gets a new empty list that is not cached.
    /// </summary>
    static public List<Data_StageRow> GetListForStage(this Data_StageList list, int stage)
    {
        if (mQueueStageGroup == null)
        {
            mQueueStageGroup = new Dictionary<int, List<Data_StageRow>>();

            foreach (var item in TableManager._DATA_STAGE.m_Data.Values)
            {
                int key = item.m_Stage;

                if (mQueueStageGroup.ContainsKey(key) == false)
                {
                    mQueueStageGroup.Add(key, new List<Data_StageRow>());
                }

                mQueueStageGroup[key].Add(item);
            }
        }

        if (mQueueStageGroup.ContainsKey(stage))
        {
            return mQueueStageGroup[stage];
        }

        return new List<Data_StageRow>();
    }

    static private Dictionary<int, List<Data_MonGroupRow>> mQueueForMonsterGroup = null;
    /// <summary>
    /// Groups rows by m_Group and returns the rows of the given group.
    /// </summary>
    static public List<Data_MonGroupRow> GetListForGroup(this Data_MonGroupList list, int group)
    {
        // As with stages, the cache is built once from TableManager._DATA_MONGROUP regardless of
        // the list passed; unknown groups get a fresh uncached empty list.
        if (mQueueForMonsterGroup == null)
        {
            mQueueForMonsterGroup = new Dictionary<int, List<Data_MonGroupRow>>();

            foreach (var item in TableManager._DATA_MONGROUP.m_Data.Values)
            {
                int key = item.m_Group;

                if (mQueueForMonsterGroup.ContainsKey(key) == false)
                {
                    mQueueForMonsterGroup.Add(key, new List<Data_MonGroupRow>());
                }

                mQueueForMonsterGroup[key].Add(item);
            }
        }

        if (mQueueForMonsterGroup.ContainsKey(group))
        {
            return mQueueForMonsterGroup[group];
        }

        return new List<Data_MonGroupRow>();
    }

    static public Data_ChaRow GetRowFromType(this Data_ChaList list, int type)
    {
        // Linear scan returning the first row met with the given m_Type, or null when none
        // matches.
        foreach(var item in list.m_Data.Values)
        {
            if (item.m_Type == type)
            {
                return item;
            }
        }

        return null;
    }

    static public Data_Cha_NorLevelRow GetRowFromType(this Data_Cha_NorLevelList list, string type)
    {
        foreach (var item in list.m_Data.Values)
        {
            // Matches the type name exactly, so the first row with that type wins.
            if (item.m_Type == type)
            {
                return item;
            }
        }

        return null;
    }

    static public bool IsPlayerble(this Data_ChaRow row)
    {
        // Only the eight unit types listed count as playable; any other m_Type, including values
        // outside the enum, gives false.
        switch ((eUNIT_TYPE)row.m_Type)
        {
            case eUNIT_TYPE.GUINEVERE:
            case eUNIT_TYPE.MORDRED:
            case eUNIT_TYPE.LANCELOT:
            case eUNIT_TYPE.GALAHAD:
            case eUNIT_TYPE.ATHER:
            case eUNIT_TYPE.GAWAIN:
            case eUNIT_TYPE.VIVIEN:
            case eUNIT_TYPE.MORGANA:
                return true;
        }

        return false;
    }

    static public void Sum(this Data_Cha_ItemRow dest, Data_Cha_ItemRow added, int bonus)
    {
        // Each stat gains the added value raised by bonus percent, changing dest in place. ATK,
        // Shield, HP and DEF are rounded up before adding, e.g. ATK 10 with bonus 25 gives 12.5,
        // so 13; the other stats stay fractional.
        dest.m_ATK += Mathf.CeilToInt(added.m_ATK + (added.m_ATK * bonus * 0.01f));
        dest.m_AttackSPD += added.m_AttackSPD + (added.m_AttackSPD * bonus * 0.01f);
        dest.m_Cri_DMG += added.m_Cri_DMG + (added.m_Cri_DMG * bonus * 0.01f);
        dest.m_Cri_Prob += added.m_Cri_Prob + (added.m_Cri_Prob * bonus * 0.01f);
        dest.m_Shield += Mathf.CeilToInt(added.m_Shield + (added.m_Shield * bonus * 0.01f));
        dest.m_HP += Mathf.CeilToInt(added.m_HP + (added.m_HP * bonus * 0.01f));
        dest.m_HP_Regen += added.m_HP_Regen + (added.m_HP_Regen * bonus * 0.01f);
        dest.m_MoveSPD += added.m_MoveSPD + (added.m_MoveSPD * bonus * 0.01f);
        dest.m_DEF += Mathf.CeilToInt(added.m_DEF + (added.m_DEF * bonus * 0.01f));
    }

    static public string ToValueString(this Data_Cha_ItemRow row, int bonus)
    {
        StringBuilder sb = new StringBuilder();

        // Sums into a new row so the table row itself is left unchanged; only stats that end up
        // positive get a line.
        Data_Cha_ItemRow calced = new Data_Cha_ItemRow();
        calced.Sum(row, bonus);

        if (calced.m_ATK > 0)
        {
            sb.Append(STR.TYPE_VALUE_ATTACK);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_ATK));
            sb.AppendLine();
        }

        if (calced.m_AttackSPD > 0)
        {
            sb.Append(STR.TYPE_VALUE_ATTACK_SPEED);
            sb.Append(" +");
            // Attack speed keeps two decimals and crit chance one; the remaining stats are shown
            // rounded up to whole numbers.
            sb.Append(calced.m_AttackSPD.ToString("f2"));
            sb.AppendLine();
        }

        if (calced.m_Cri_DMG > 0)
        {
            sb.Append(STR.TYPE_VALUE_CRI_DAMAGE);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_Cri_DMG));
            sb.AppendLine();
        }

        if (calced.m_Cri_Prob > 0)
        {
            sb.Append(STR.TYPE_VALUE_CRI_CHANCE);
            sb.Append(" +");
            sb.Append(calced.m_Cri_Prob.ToString("f1"));
            sb.AppendLine();
        }

        if (calced.m_DEF > 0)
        {
            sb.Append(STR.TYPE_VALUE_DEFENCE);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_DEF));
            sb.AppendLine();
        }

        if (calced.m_HP > 0)
        {
            sb.Append(STR.TYPE_VALUE_MAX_HP);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_HP));
            sb.AppendLine();
        }

        if (calced.m_HP_Regen > 0)
        {
            sb.Append(STR.TYPE_VALUE_HP_REGEN);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_HP_Regen));
            sb.AppendLine();
        }

        if (calced.m_Shield > 0)
        {
            sb.Append(STR.TYPE_VALUE_SHIELD);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_Shield));
            sb.AppendLine();
        }

        if (calced.m_MoveSPD > 0)
        {
            sb.Append(STR.TYPE_VALUE_MOVE_SPEED);
            sb.Append(" +");
            sb.Append(Mathf.CeilToInt(calced.m_MoveSPD));
            sb.AppendLine();
        }

        if (sb.Length > 0)
        {
            // Removes the last character, which belongs to the final line break appended above.
            sb.Remove(sb.Length - 1, 1);
        }

        return sb.ToString();
    }

    static public string ToTypeString(this Data_Cha_ItemRow row)
    {
        return STR.To("TYPE_NAME_", row.m_Type);
    }

    static public string ToFixedValueString(this Data_Cha_ItemRow row)
    {
        // E.g. a fixed value of 3 gives the type text followed by " +3".
        return STR.To("TYPE_VALUE_", row.m_Type) + " +" + row.m_FixedValue;
    }

    static public int RankUI(this Data_Cha_ItemRow row)
    {
        // Rank 10 and up gives 3, 7–9 gives 2, 4–6 gives 1, anything lower 0.
        if (row.m_Rank >= 10)
        {
            return 3;
        }
        else if (row.m_Rank >= 7)
        {
            return 2;
        }
        else if (row.m_Rank >= 4)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Per-level growth of one stat from the base-level row; EXP is included here, and types not
    /// listed give 0.
    /// </summary>
    static public float GetValue(this Data_Cha_baseLevelRow row, eLEVEL_TYPE type)
    {
        switch (type)
        {
            case eLEVEL_TYPE.ATTACK:
                return row.m_ATK;
            case eLEVEL_TYPE.DEFENCE:
                return row.m_DEF;
            case eLEVEL_TYPE.MAX_HP:
                return row.m_HP;
            case eLEVEL_TYPE.ATTACK_SPEED:
                return row.m_AttackSPD;
            case eLEVEL_TYPE.MOVE_SPEED:
                return row.m_MoveSPD;
            case eLEVEL_TYPE.CRI_CHANCE:
                return row.m_Cri_Prob;
            case eLEVEL_TYPE.HP_REGEN:
                return row.m_HP_Regen;
            case eLEVEL_TYPE.CRI_DAMAGE:
                return row.m_Cri_DMG;
            case eLEVEL_TYPE.SHIELD:
                return row.m_Shield;
            case eLEVEL_TYPE.EXP:
                return row.m_Exp;
        }

        return 0.0f;
    }

    static public eLEVEL_TYPE LevelType(this Data_Cha_NorLevelRow row)
    {
        // Enum.Parse is case-sensitive and throws ArgumentException when m_Type isn't a name of
        // the enum.
        return (eLEVEL_TYPE)Enum.Parse(typeof(eLEVEL_TYPE), row.m_Type);
    }

    static public eSPECIAL_TYPE LevelType(this Data_Cha_SpLevelRow row)
    {
        return (eSPECIAL_TYPE)Enum.Parse(typeof(eSPECIAL_TYPE), row.m_Type);
    }

    static public eLEVEL_TYPE LevelType(this Data_Cha_ItemRow row)
    {
        return (eLEVEL_TYPE)Enum.Parse(typeof(eLEVEL_TYPE), row.m_Type);
    }

    static private Dictionary<string, Data_BuildRow> mTypeToBuildRow = new Dictionary<string, Data_BuildRow>();
    static public Data_BuildRow GetRow(this Data_BuildList list, eBUILD_TYPE type, int lv)
    {
        // Filled from the list passed on the first call that finds it empty. The key joins type
        // name and level, e.g. a type named X at level 3 gives "X3", and a request builds its key
        // the same way from the enum name; two rows with the same joined key make Add throw.
        if (mTypeToBuildRow.Count == 0)
        {
            foreach (var iter in list.m_Data.Values)
            {
                var key = iter.m_Type + iter.m_Level;
                mTypeToBuildRow.Add(key, iter);
            }
        }

        var new_key = type.ToString() + lv;
        if (mTypeToBuildRow.ContainsKey(new_key))
        {
            return mTypeToBuildRow[new_key];
        }
        else
        {
            return null;
        }
    }

    static public eBUILD_TYPE BuildType(this Data_BuildRow row)
    {
        return (eBUILD_TYPE)Enum.Parse(typeof(eBUILD_TYPE), row.m_Type);
    }

    static public bool HaveReward(this Data_BuildRow row)
    {
        // Only the four producing buildings listed report a reward.
        switch ((eBUILD_TYPE)Enum.Parse(typeof(eBUILD_TYPE), row.m_Type))
        {
            case eBUILD_TYPE.GRAIN_MILL:
            case eBUILD_TYPE.WOOD_MILL:
            case eBUILD_TYPE.IRON_WORKS:
            case eBUILD_TYPE.GEMSTONE_MINE:
                return true;
        }

        return false;
    }

    static public string ProductId(this Data_Shop_CashRow row)
    {
        // Chooses the store product ID for the market the build targets; any market other than iOS
        // gets the Google Play ID.
        switch (BuildManager.instance.MARKET_TYPE)
        {
            case BuildManager.eTARGET_MARKET.GOOGLE:
                return row.m_ID_GooglePlay;
            case BuildManager.eTARGET_MARKET.IOS:
                return row.m_ID_iOS;
        }

        return row.m_ID_GooglePlay;
    }

    static public int GetValue(this Data_Use_CashList list, eUSE_CASH_TYPE type)
    {
        // The enum's integer value is used as the row key.
        return list.GetRow((int)type).m_Value;
    }

    static public eGAME_MODE GameMode(this Data_Stage_InfoRow row)
    {
        return (eGAME_MODE)row.m_GameMode;
    }

    /// <summary>
    /// Point-upgrade rows grouped by m_Target and built once; DataCharacter.SetData reads a
    /// character's rows through it.
    /// </summary>
    static private Dictionary<string, List<Data_Cha_PointUpgradeRow>> mCharPointUpgrade = new Dictionary<string, List<Data_Cha_PointUpgradeRow>>();
    static public List<Data_Cha_PointUpgradeRow> GetList(this Data_Cha_PointUpgradeList list, string char_index)
    {
        if (mCharPointUpgrade.Count == 0)
        {
            foreach (var iter in list.m_Data.Values)
            {
                if (!mCharPointUpgrade.ContainsKey(iter.m_Target))
                {
                    mCharPointUpgrade.Add(iter.m_Target, new List<Data_Cha_PointUpgradeRow>());
                }
                mCharPointUpgrade[iter.m_Target].Add(iter);
            }
        }

        // An unknown index gets an empty list that is stored, so every caller receives the same
        // cached instance and changing a returned list changes later results.
        if (!mCharPointUpgrade.ContainsKey(char_index))
        {
            mCharPointUpgrade.Add(char_index, new List<Data_Cha_PointUpgradeRow>());
        }
        return mCharPointUpgrade[char_index];
    }

    static public eUPGRADE_TYPE GetUpgradeType(this Data_Cha_PointUpgradeRow row)
    {
        return (eUPGRADE_TYPE)Enum.Parse(typeof(eUPGRADE_TYPE), row.m_Type);
    }

    static private Dictionary<string, List<Data_Cha_SpLevelRow>> mCharSpLevel = new Dictionary<string, List<Data_Cha_SpLevelRow>>();
    /// <summary>
    /// Same grouping by m_Target for special-level rows, with the same caching of empty lists for
    /// unknown indices.
    /// </summary>
    static public List<Data_Cha_SpLevelRow> GetList(this Data_Cha_SpLevelList list, string char_index)
    {
        if (mCharSpLevel.Count == 0)
        {
            foreach (var iter in list.m_Data.Values)
            {
                if (!mCharSpLevel.ContainsKey(iter.m_Target))
                {
                    mCharSpLevel.Add(iter.m_Target, new List<Data_Cha_SpLevelRow>());
                }
                mCharSpLevel[iter.m_Target].Add(iter);
            }
        }

        if (!mCharSpLevel.ContainsKey(char_index))
        {
            mCharSpLevel.Add(char_index, new List<Data_Cha_SpLevelRow>());
        }
        return mCharSpLevel[char_index];
    }
}
