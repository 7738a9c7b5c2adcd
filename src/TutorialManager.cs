/*
 * Keeps two tutorial flags in PlayerPrefs, stored inverted so 0, the default, means true, plus an
 * unsaved tutorial step.
 */
using UnityEngine;

public class TutorialManager
{
	static public bool isBattleTutorial
	{
		get{ return PlayerPrefs.GetInt("BATTLE_TUTORIAL", 0) == 0; }
		set{ PlayerPrefs.SetInt("BATTLE_TUTORIAL", value ? 0 : 1); }
	}

	static public bool isGarrisonTutorial
	{
		get{ return PlayerPrefs.GetInt("GARRISON_TUTORIAL", 0) == 0; }
		set{ PlayerPrefs.SetInt("GARRISON_TUTORIAL", value ? 0 : 1); }
	}

	public static eTUTORIAL_STEP _TUTORIAL_STEP = eTUTORIAL_STEP.NONE;
}
