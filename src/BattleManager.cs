using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The battle session: which stage and hero were chosen, and the state, time, score, gains,
/// exp and buffs of the battle in progress. InitializeGameData starts a new session.
/// </summary>
public static class BattleManager
{
	#region Constants
	public const int TUTORIAL_STAGE = 1001;
	// The hero trial stage: a Data_Stage_Info row with m_GameMode EXPERIENCE.
	public const int EXPERIENCE_STAGE = 9001;
	// Monsters on the field at once; WaveRoot holds further spawns until the count drops below.
	public const int MAX_MONSTER = 50;
	// PopupGameOver allows two ad revivals besides the paid ones; three in all.
	public const int REVIVAL_MAX = 3;
	// Seconds left at which the timer turns to its angry look (PanelBattle warns at 60 too).
	private const float ANGRY_WARNING_TIME = 60f;
	// Percent of extra hero exp with the CLV_BONUS buff, as KLV_BONUS adds 30 to account exp.
	private const int CLV_BONUS_PERCENT = 30;
	#endregion

	#region Selection
	public static event Action<string> EventSelectCharacter;
	public static event Action EventMonsterKill;

	// Kept in PlayerPrefs as GameManager keeps the player's other choices. Unsaved, it is the free starting hero, as
	// GarrisonScene defaults to; the first tutorial battle comes before the garrison.
	public static string SELECT_CHARACTER
	{
		get { return PlayerPrefs.GetString("SELECT_CHARACTER", "1"); }
		set
		{
			PlayerPrefs.SetString("SELECT_CHARACTER", value);
			if (EventSelectCharacter != null)
				EventSelectCharacter(value);
		}
	}

	public static int SELECT_STAGE;
	public static string EXPERIENCE_CHARACTER;
	#endregion

	#region Session
	public static BaseUnit player;
	public static eGAME_STATE gameState = eGAME_STATE.OVER;
	public static eGAME_MODE gameMode;
	public static Data_Stage_InfoRow stageInfoRow;
	public static eITEM_INDEX stageDropMaterial;

	public static bool isAngryMode;
	public static bool isAngryWarning;
	public static bool waveAlert;
	public static string waveAlertIcon;

	public static float remainTime;
	public static float elapsedTime;

	public static long point;
	public static int gainCoin;
	public static int gainMaterial;

	public static int characterExp;
	public static int characterNextExp;
	public static int characterLevel;

	public static int revivalCount;

	private static List<eIN_GAME_BUFF> m_BuffList = new List<eIN_GAME_BUFF>();

	private static WaveRoot m_WaveRoot;
	public static WaveRoot waveRoot
	{
		get
		{
			// The WaveRoot lives in the additive stage scene, so it is looked up once it is there.
			if (m_WaveRoot == null)
				m_WaveRoot = UnityEngine.Object.FindObjectOfType<WaveRoot>();
			return m_WaveRoot;
		}
	}

	public static int wave
	{
		get { return waveRoot == null ? 0 : waveRoot.playWave; }
	}

	public static int maxWave
	{
		get { return waveRoot == null ? 0 : waveRoot.maxWave; }
	}
	#endregion

	/// <summary>
	/// Starts a session for SELECT_STAGE before the stage scene loads: the stage row, its mode and
	/// drop, a full timer, and zero score, gains, revivals and buffs. Nothing runs until
	/// ChangeGameState(PALYING).
	/// </summary>
	public static void InitializeGameData()
	{
		stageInfoRow = TableManager._DATA_STAGE_INFO.GetRow(SELECT_STAGE);
		gameMode = stageInfoRow.GameMode();
		stageDropMaterial = (eITEM_INDEX)stageInfoRow.m_DropItem;
		gameState = eGAME_STATE.OVER;

		m_WaveRoot = null;
		player = null;

		isAngryMode = false;
		isAngryWarning = false;
		waveAlert = false;
		waveAlertIcon = string.Empty;

		elapsedTime = 0f;
		remainTime = stageInfoRow.m_LimitTime1;

		point = 0;
		gainCoin = 0;
		gainMaterial = 0;
		revivalCount = 0;

		m_BuffList.Clear();
	}

	/// <summary>
	/// The hero's saved level and exp carry through the battle; PopupResult writes them back.
	/// </summary>
	public static void SetCharacterData(string charIndex)
	{
		characterLevel = GameManager.CHARACTER.GetCharacterLevel(charIndex);
		characterExp = GameManager.CHARACTER.GetCharacterExp(charIndex);
		characterNextExp = GetNextExp();
	}

	public static void SetPlayer(BaseUnit unit)
	{
		player = unit;
	}

	public static void ChangeGameState(eGAME_STATE state)
	{
		gameState = state;
	}

	/// <summary>
	/// Called each playing frame: the time runs against the first limit (WaveRoot adds the
	/// TIME_BONUS buff); the last minute warns, and at zero the monsters turn angry.
	/// </summary>
	public static void UpdatePlayTime()
	{
		elapsedTime += Time.deltaTime;

		float limitTime = waveRoot == null ? stageInfoRow.m_LimitTime1 : waveRoot.limitTime;
		remainTime = Mathf.Max(0f, limitTime - elapsedTime);

		isAngryWarning = remainTime <= ANGRY_WARNING_TIME;
		isAngryMode = remainTime <= 0f;
	}

	/// <summary>
	/// Exp the hero needs for the next level, as PopupResult reads it (row characterLevel + 1).
	/// With no such row the hero is at the top level and never reaches it.
	/// </summary>
	public static int GetNextExp()
	{
		Data_LevelRow row = TableManager._DATA_LEVEL.GetRow(characterLevel + 1);
		if (row == null || row.m_NEED_EXP <= 0)
			return int.MaxValue;
		return row.m_NEED_EXP;
	}

	#region Buff
	public static bool HaveBuff(eIN_GAME_BUFF buff)
	{
		return m_BuffList.Contains(buff);
	}

	public static void AddBuff(eIN_GAME_BUFF buff)
	{
		if (!m_BuffList.Contains(buff))
			m_BuffList.Add(buff);
	}
	#endregion

	#region Gain
	public static void KillMonster(BaseUnit monster)
	{
		point += monster.score;

		int exp = monster.exp;
		if (HaveBuff(eIN_GAME_BUFF.CLV_BONUS))
			exp += Mathf.CeilToInt(exp * CLV_BONUS_PERCENT * 0.01f);
		characterExp += exp;

		if (EventMonsterKill != null)
			EventMonsterKill();
	}

	public static void GainCoin(int value)
	{
		gainCoin += value;
	}

	public static void GainMaterial(int value)
	{
		gainMaterial += value;
	}

	// GameController counts each charge shot; nothing in the game reads the count, so none is kept.
	public static void ChargeShotCountUp()
	{
	}
	#endregion
}
