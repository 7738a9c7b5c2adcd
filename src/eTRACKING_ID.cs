/*
 * String identifiers for tracked events: fixed names held in static fields, plus builders that
 * turn a number, a character index or a table row into a name.
 */
using UnityEngine;

public class eTRACKING_ID
{
    public static string pushGem = "pushGem";
    public static string accountReward = "accountReward";
    public static string watchVideo = "watchVideo";
    public static string goldExchange20k = "goldExchange20k";
    public static string goldExchange100k = "goldExchange100k";
    public static string goldExchange200k = "goldExchange200k";
    public static string battleRevival = "battleRevival";

    //캐릭터
    public static string unlockMordred = "unlockMordred";
    public static string unlockGawain = "unlockGawain";
    public static string unlockVivian = "unlockVivian";
    public static string unlockMorganleFay = "unlockMorganleFay";

    /// <summary>
    /// Values 0 to 2 map to the three buff names; any other value gives buff followed by the
    /// number, so 5 becomes buff5.
    /// </summary>
    public static string battleBuff(int value)
    {
        switch (value)
        {
            case 0:
                return buffAbsorb;
            case 1:
                return buffApocalypse;
            case 2:
                return buffGoldBonus;
        }
        return "buff" + value;
    }
    public static string goldExchange(int value)
    {
        // Integer division drops the remainder: 20000 gives goldExchange20k, matching the field,
        // and 25500 gives goldExchange25k.
        return "goldExchange" + value / 1000 + "k";
    }
    //캐릭터
    public static string unlockCharacter(string charindex)
    {
        // Indexes 2, 6, 7 and 8 map to named unlock ids; any other, such as 3, gives
        // unlockCharacter3.
        switch (charindex)
        {
            case "2":
                return unlockMordred;
            case "6":
                return unlockGawain;
            case "7":
                return unlockVivian;
            case "8":
                return unlockMorganleFay;
        }
        return "unlockCharacter" + charindex;
    }
    public static string refreshColosseumShop = "refreshColosseumShop";
    public static string refreshItemShop = "refreshItemShop";

    public static string item(Data_Cha_ItemRow row)
    {
        if (row == null)
        {
            return string.Empty;
        }

        // Builds the key from style, rarity and part and returns the English name; a null row or a
        // missing entry gives an empty string.
        String_SystemRow item = TableManager._STRING_SYSTEM.GetRow("ITEM_NAME_" + row.m_UnitStyle + "_" + row.m_Rare + "_" + row.m_Part);
        if (item == null)
        {
            return string.Empty;
        }
        return item.m_Eng;
    }
    public static string build(Data_BuildRow row, int lv)
    {
        if (row == null)
        {
            return string.Empty;
        }

        String_SystemRow item = TableManager._STRING_SYSTEM.GetRow("BUILD_NAME_" + row.m_Type);
        if (item == null)
        {
            return string.Empty;
        }
        // The level is appended with no separator, so level 3 simply adds 3 to the end of the
        // English name.
        return item.m_Eng + lv;
    }
    public static string energyMax = "energyMax";

    public static string buffAbsorb = "buffAbsorb";
    public static string buffApocalypse = "buffApocalypse";
    public static string buffGoldBonus = "buffGoldBonus";
}
