/*
 * Gates analytics events behind one cached check and keeps a persisted play-progress step. Each
 * public method first reads isIgnore and returns at once when it is true. isIgnore is worked out
 * on its first read and stored in the static mCheckState, so the answer holds for the rest of the
 * process. playStep reads and writes the progress value in PlayerPrefs, and CheckAndPlayStep only
 * ever moves it forward.
 */
using UnityEngine;

public class AnalyticsManager
{
    /// <summary>
    /// 0 means not yet checked, 1 means ignore and 2 means report; once it is set to 1 or 2,
    /// nothing shown here sets it back to 0.
    /// </summary>
    static int mCheckState = 0;

    static string battleStageIndex
    {
        get
        {
            if (BattleManager.stageInfoRow == null)
            {
                return string.Empty;
            }
            return BattleManager.stageInfoRow.m_UniqueIndex.ToString();
        }
    }
    static string battleCharIndex
    {
        get
        {
            if (null == BattleManager.player || BattleManager.player.dataRow == null)
            {
                return string.Empty;
            }
            return BattleManager.player.dataRow.m_UniqueIndex.ToString();
        }
    }

    public static bool isIgnore
    {
        get
        {
            // Worked out once. In free ads mode with totalCash 150000 the state becomes 1 and
            // every later call is ignored; with exactly 100000, or outside free ads mode, it stays
            // 2.
            if (mCheckState == 0)
            {//우선은 2
                mCheckState = 2;
                if (GameManager.isFreeModeAds)
                {//게임이 무료면
                    if (GameManager.ACCOUNT.totalCash > 100000)
                    {
                        mCheckState = 1;
                    }
                }
            }
            return mCheckState == 1;
        }
    }

    public static void StageStart()
    {
        if (isIgnore)
        {
            return;
        }

    }

    /// <summary>
    /// Stored under the PlayerPrefs key PLAY_STEP, so it survives restarts; before the first write
    /// GetInt returns 0, which is read as the enum value 0.
    /// </summary>
    public static ePLAY_STEP playStep
    {
        get
        {
            return (ePLAY_STEP)PlayerPrefs.GetInt("PLAY_STEP");
        }
        set
        {
            PlayerPrefs.SetInt("PLAY_STEP", (int)value);
        }
    }

    public static void StageResult(bool isClear)
    {
        if (isIgnore)
        {
            return;
        }

    }

    public static void CheckAndPlayStep(ePLAY_STEP step)
    {
        if (isIgnore)
        {
            return;
        }

        // Moves the stored step to one past the given step and never backwards: stored 3 with step
        // 3 becomes 4, while stored 5 with step 3 stays 5.
        if (playStep <= step)
        {
            playStep = step + 1;
        }
    }

    /// <summary>
    /// Maps the seven currency and material items to labels; any other item gives an empty string.
    /// </summary>
    protected static string ItemToCurrency(eITEM_INDEX index)
    {
        switch (index)
        {
            case eITEM_INDEX.COIN:
                return "Gold";
            case eITEM_INDEX.MAT_202:
                return "Grain";
            case eITEM_INDEX.MAT_203:
                return "Metal";
            case eITEM_INDEX.MAT_204:
                return "Wood";
            case eITEM_INDEX.MAT_205:
                return "Opal";
            case eITEM_INDEX.CASH:
                return "GEM";
            case eITEM_INDEX.MEDAL:
                return "Medal";
            default:
                return string.Empty;
        }
    }

    public static void AddMaterial(eITEM_INDEX index, int value)
    {
        if (isIgnore)
        {
            return;
        }

    }

    public static void UseMaterial(eITEM_INDEX index, int value)
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void GemTrackingAdd(int amount, eTRACKING_TYPE itemType, string itemId)
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void GemTrackingUse(int amount, eTRACKING_TYPE itemType, string itemId)
    {
        if (isIgnore)
        {
            return;
        }

    }

    public static void Save(bool isStart)
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void Load(bool isStart)
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void GameStart()
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void GameStartComplete()
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void OpenningStart()
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void OpenningComplete()
    {
        if (isIgnore)
        {
            return;
        }

    }
    public static void OpenningSkip()
    {
        if (isIgnore)
        {
            return;
        }

    }

}
