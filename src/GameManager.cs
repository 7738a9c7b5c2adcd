/*
 * Holds the game's persistent state and shared helpers as static members, stored in PlayerPrefs
 * and EncryptedPlayerPrefs under string keys. Currencies and materials go through one lazily built
 * cache of PrefsInt values. Each change to a cached amount is reported to AnalyticsManager, and
 * the ACCOUNT totals also raise change events. Energy is kept as a single saved timestamp and
 * worked out from elapsed time. The nested STAGE, ACCOUNT, BUILD and CHARACTER classes read
 * TableManager rows, so those tables must be loaded before they are used. This is especially true
 * of CHARACTER, whose static constructor reads an upgrade table.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using LcUtil;
using LC.MiniJSON;

public class GameManager
{
	public static readonly string SCENE_TITLE = "00_TitleScene";
	public static readonly string SCENE_GARRISON = "01_GarrisonScene";
	public static readonly string SCENE_BATTLE = "02_BattleScene";
	public static readonly string SCENE_CAMP = "03_CampScene";
	public static readonly string SCENE_OPENING = "04_OpeningScene";
	public static readonly string SCENE_SOUND = "90_SoundTestScene";

	public static bool ready_review = false;

	/// <summary>
	/// Cache of per-item amounts, filled on first access by AddMaterial, SetMaterial or
	/// GetMaterial. Each entry uses the key "TOTAL_MAT_" plus the enum's string form, so renaming
	/// an enum member changes its storage key.
	/// </summary>
	protected static Dictionary<eITEM_INDEX, PrefsInt> mTotalMat = new Dictionary<eITEM_INDEX, PrefsInt>();

	public const int SHOP_LIST_MAX = 8;
	public const int MAX_ENERGY = 8;
	public const int ENERGY_RECOVERY = 900;

	#region 프로퍼티
	/// <summary>
	/// The stored flag is inverted. A stored 0, which is also the default, reads as true, and
	/// setting true writes 0.
	/// </summary>
	public static bool isFreeModeAds
	{
		get
		{
			return EncryptedPlayerPrefs.GetInt("FREE_ADS", 0) == 0;
		}
		set
		{
			EncryptedPlayerPrefs.SetInt("FREE_ADS", value ? 0 : 1);
		}
	}

	/// <summary>
	/// Turns true only once stage 11 has been saved as CLEAR in the stage-state storage that has no
	/// character.
	/// </summary>
	public static bool isStageAds
	{
		get
		{
			return GameManager.STAGE.IsClearStage(11);
		}
	}
	#endregion

	#region 재화 처리
	public static void AddMaterial(int idx, int count)
	{
		AddMaterial((eITEM_INDEX)idx, count);
	}
	/// <summary>
	/// Reports the change to analytics before applying it. A negative count lowers the total but
	/// still goes through AnalyticsManager.AddMaterial.
	/// </summary>
	public static void AddMaterial(eITEM_INDEX idx, int count)
	{
		if (!mTotalMat.ContainsKey(idx))
		{
			mTotalMat.Add(idx, new PrefsInt("TOTAL_MAT_" + idx, 0));
		}

		AnalyticsManager.AddMaterial(idx, count);

		mTotalMat[idx].value += count;
	}
	/// <summary>
	/// Reports only the difference from the current amount. For example, stored 10 and set to 7
	/// reports a use of 3, stored 7 and set to 10 reports an add of 3, and an equal value reports
	/// nothing.
	/// </summary>
	public static void SetMaterial(eITEM_INDEX idx, int count)
	{
		if (!mTotalMat.ContainsKey(idx))
		{
			mTotalMat.Add(idx, new PrefsInt("TOTAL_MAT_" + idx, 0));
		}

		if (mTotalMat[idx].value > count)
		{
			AnalyticsManager.UseMaterial(idx, mTotalMat[idx].value - count);
		}
		else if (mTotalMat[idx].value < count)
		{
			AnalyticsManager.AddMaterial(idx, count - mTotalMat[idx].value);
		}

		mTotalMat[idx].value = count;
	}
	public static int GetMaterial(eITEM_INDEX idx)
	{
		if (!mTotalMat.ContainsKey(idx))
		{
			mTotalMat.Add(idx, new PrefsInt("TOTAL_MAT_" + idx, 0));
		}

		return mTotalMat[idx].value;
	}
	public static bool UseMedal(int value)
	{
		// Spends value from the total; a total short of it spends nothing and answers false.
		// UseCash and UseCoin work the same way.
		if (GameManager.ACCOUNT.totalMedal < value)
			return false;
		// Writing through ACCOUNT.totalMedal also reaches SetMaterial and raises
		// EventChangeTotalMedal, so analytics and listeners both see the spend.
		GameManager.ACCOUNT.totalMedal -= value;
		return true;
	}
	public static bool UseCash(int value)
	{
		if (GameManager.ACCOUNT.totalCash < value)
			return false;
		GameManager.ACCOUNT.totalCash -= value;
		return true;
	}
	/// <summary>
	/// Has no bounds check: a negative value lowers the coin total directly.
	/// </summary>
	public static void AddCoin(int value)
	{
		GameManager.ACCOUNT.totalCoin += value;
	}
	public static bool UseCoin(int value)
	{
		if (GameManager.ACCOUNT.totalCoin < value)
			return false;
		GameManager.ACCOUNT.totalCoin -= value;
		return true;
	}
	#endregion


	#region Setting Data
	/// <summary>
	/// Any non-zero value switches PlayFX and PlayBGM from loading clips through Resources to
	/// playing them by path.
	/// </summary>
	public static int SOUND_TEST_MODE
	{
		get
		{
			return PlayerPrefs.GetInt("SOUND_TEST_MODE");
		}
		set
		{
			PlayerPrefs.SetInt("SOUND_TEST_MODE", value);
		}
	}
	public static bool VIBRATION
	{
		get
		{
			return PlayerPrefs.GetInt("VIBRATION", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("VIBRATION", value ? 1 : 0);
		}
	}
	public static bool LOW_MODE
	{
		get
		{
			return PlayerPrefs.GetInt("LOW_MODE", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("LOW_MODE", value ? 1 : 0);
		}
	}
	/// <summary>
	/// Unlike the other flags, this one and SHOW_UPGRADE_GUIDE default to true when nothing is
	/// stored.
	/// </summary>
	public static bool SHOW_OPENNING
	{
		get
		{
			return PlayerPrefs.GetInt("SHOW_OPENNING", 1) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("SHOW_OPENNING", value ? 1 : 0);
		}
	}
	public static bool SHOW_UPGRADE_GUIDE
	{
		get
		{
			return PlayerPrefs.GetInt("SHOW_UPGRADE_GUIDE", 1) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("SHOW_UPGRADE_GUIDE", value ? 1 : 0);
		}
	}
	/// <summary>
	/// Hard-coded to false and reads no stored value.
	/// </summary>
	public static bool IS_IPAD
	{
		get
		{
			return false;
		}
	}
	public static bool PUSH_ALARM
	{
		get
		{
			return PlayerPrefs.GetInt("PUSH_ALARM", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("PUSH_ALARM", value ? 1 : 0);
		}
	}
	public static bool ACCESS_TERMS_KOR
	{
		get
		{
			return PlayerPrefs.GetInt("ACCESS_TERMS_KOR", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("ACCESS_TERMS_KOR", value ? 1 : 0);
		}
	}
	public static bool ACCESS_TERMS_GLOBAL
	{
		get
		{
			return PlayerPrefs.GetInt("ACCESS_TERMS_GLOBAL", 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt("ACCESS_TERMS_GLOBAL", value ? 1 : 0);
		}
	}
	/// <summary>
	/// Stored as the integer of the eREVIEW value; an empty store reads as the enum's zero value.
	/// </summary>
	public static eREVIEW review
	{
		get
		{
			return (eREVIEW)PlayerPrefs.GetInt("IS_REVIEW", 0);
		}
		set
		{
			PlayerPrefs.SetInt("IS_REVIEW", (int)value);
		}
	}
	#endregion

	#region Data Table Util
	/// <summary>
	/// Returns null for an empty key, an unknown key, or sound-test mode. Otherwise it returns the
	/// clip it loaded, which is itself null if the path does not resolve to an AudioClip.
	/// </summary>
	public static AudioClip PlayFX(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return null;
		}

		SoundTableRow soundData = TableManager._SOUNDTABLE.GetRow(key);
		if (soundData == null)
		{
			return null;
		}

		if (SOUND_TEST_MODE == 0)
		{
			AudioClip clip = Resources.Load(soundData.m_Path) as AudioClip;
			LcAudio.instance.PlayAtClipFX(clip);
			return clip;
		}
		else
		{
			LcAudio.instance.PlayFXAtPath(soundData.m_Path);
			return null;
		}
	}
	public static void PlayBGM(string key, bool fade = true)
	{
		if (string.IsNullOrEmpty(key))
		{
			return;
		}

		SoundTableRow soundData = TableManager._SOUNDTABLE.GetRow(key);
		if (soundData == null)
		{
			return;
		}

		if (SOUND_TEST_MODE == 0)
		{
			AudioClip clip = Resources.Load(soundData.m_Path) as AudioClip;
			// A non-zero m_Loop in the sound row makes the music loop.
			LcAudio.instance.PlayAtClipBGM(clip, soundData.m_Loop != 0, fade);
		}
		else
		{
			LcAudio.instance.PlayBGMAtPath(soundData.m_Path, soundData.m_Loop != 0, fade);
		}
	}
	public static string ItemToSpriteName(int idx)
	{
		return ItemToSpriteName((eITEM_INDEX)idx);
	}
	/// <summary>
	/// Any item without a case here, including the other material indexes, yields an empty sprite
	/// name.
	/// </summary>
	public static string ItemToSpriteName(eITEM_INDEX idx)
	{
		switch (idx)
		{
			case eITEM_INDEX.COIN: return "ico_goods_coin01";
			case eITEM_INDEX.MAT_202: return "ico_goods_material04";
			case eITEM_INDEX.MAT_203: return "ico_goods_material01";
			case eITEM_INDEX.MAT_204: return "ico_goods_material03";
			case eITEM_INDEX.MAT_205: return "ico_goods_material05";
			case eITEM_INDEX.CASH: return "ico_goods_cash02";
			case eITEM_INDEX.MEDAL: return "ico_goods_medal01";
			case eITEM_INDEX.UP_POINT: return "ico_goods_holygrail01";
		}
		return string.Empty;
	}

	/// <summary>
	/// Each of these price properties looks up the SHOP_REFRESH, REVIVAL, BATTLE_BUFF or ENERGY
	/// cash cost in the table on every read.
	/// </summary>
	public static int REFRESH_PRICE
	{
		get
		{
			return TableManager._DATA_USE_CASH.GetValue(eUSE_CASH_TYPE.SHOP_REFRESH);
		}
	}
	public static int REVIVAL_PRICE
	{
		get
		{
			return TableManager._DATA_USE_CASH.GetValue(eUSE_CASH_TYPE.REVIVAL);
		}
	}
	public static int BATTLE_BUFF_PRICE
	{
		get
		{
			return TableManager._DATA_USE_CASH.GetValue(eUSE_CASH_TYPE.BATTLE_BUFF);
		}
	}
	public static int ENERGY_PRICE
	{
		get
		{
			return TableManager._DATA_USE_CASH.GetValue(eUSE_CASH_TYPE.ENERGY);
		}
	}
	#endregion

	#region Energy
	/// <summary>
	/// All energy calculations take the current time from here, so the saved timestamp and "now"
	/// come from the same source.
	/// </summary>
	public static DateTime nowTime
	{
		get
		{
			return UnbiasedTime.Instance.Now();
		}
	}

	/// <summary>
	/// The saved timestamp is the moment energy started counting from zero. It is stored with
	/// DateTime.ToString and read back with TryParse. When nothing parses, as on first run, the
	/// value is set to 7200 seconds (8 × 900) ago and saved, which starts the player at full
	/// energy.
	/// </summary>
	public static DateTime energyTime
	{
		get
		{
			string savedValue = EncryptedPlayerPrefs.GetString("SYSTEM_ENERGY");
			DateTime timeValue = new DateTime();
			if (!DateTime.TryParse(savedValue, out timeValue))
			{
				timeValue = nowTime.AddSeconds(-ENERGY_RECOVERY * MAX_ENERGY);
				energyTime = timeValue;
			}

			return timeValue;
		}
		set
		{
			EncryptedPlayerPrefs.SetString("SYSTEM_ENERGY", value.ToString());
		}
	}

	#region br
	public static TimeSpan GetEnergyTime()
	{
		return nowTime - energyTime;
	}
	// 현재 에너지
	public static int GetEnergy()
	{
		// Energy is the number of whole 900-second periods since energyTime, clamped to 0..8. For
		// example, 2000 seconds elapsed gives floor(2000/900) = 2, and 7200 or more gives 8.
		TimeSpan span = GetEnergyTime();
		int value = Mathf.FloorToInt((float)span.TotalSeconds / ENERGY_RECOVERY);
		return Mathf.Min(MAX_ENERGY, Mathf.Max(0, value));
	}

	public static void UseEnergy(int n)
	{
		int energy = GetEnergy();
		// With no energy, nothing is spent and the timestamp stays as it is.
		if (energy == 0)
		{
			return;
		}

		DateTime time = energyTime;
		// When energy is full, time spent above the cap is discarded by restarting from exactly (8
		// − n) units. For example, n = 1 sets the timestamp to now − 6300, which gives 7.
		if (energy == MAX_ENERGY && time < nowTime)
		{
			time = nowTime.AddSeconds(-(ENERGY_RECOVERY * (MAX_ENERGY - n)));
		}
		else
		{
			// Otherwise the timestamp moves forward by n periods. For example, with 3000 seconds
			// elapsed, spending 1 leaves 2100 seconds elapsed, which is 2 energy.
			time = time.AddSeconds(n * ENERGY_RECOVERY);
		}
		energyTime = time;
	}
	/// <summary>
	/// Moves the timestamp back by n periods. GetEnergy still caps the result at 8, so with 7
	/// energy, adding 3 shows 8, and the next UseEnergy takes the full-energy branch and drops the
	/// excess.
	/// </summary>
	public static void AddEnergy(int n)
	{
		DateTime time = energyTime;
		time = time.AddSeconds(-(ENERGY_RECOVERY * n));
		energyTime = time;
	}
	public static void FullEnergy()
	{
		energyTime = nowTime.AddSeconds(-(ENERGY_RECOVERY * MAX_ENERGY));
	}
	#endregion
	#endregion

	#region Ads Reward
	/// <summary>
	/// Amounts come from the row for the current account level. The 50/150 variants scale the base
	/// by 0.5 and 1.5 and truncate, so m_AdsGem = 25 gives 12, 25 and 37. A missing row or an
	/// unlisted type gives 0.
	/// </summary>
	public static int GetAdsRewardCount(eAD_REWARD_TYPE type)
	{
		Data_AccountLevelRow row = TableManager._DATA_ACCOUNTLEVEL.GetRow(GameManager.ACCOUNT.accountLevel);
		if (row != null)
		{
			switch (type)
			{
				case eAD_REWARD_TYPE.GEM_50: return (int)(row.m_AdsGem * 0.5f);
				case eAD_REWARD_TYPE.GEM_100: return row.m_AdsGem;
				case eAD_REWARD_TYPE.GEM_150: return (int)(row.m_AdsGem * 1.5f);
				case eAD_REWARD_TYPE.GOLD_50: return (int)(row.m_AdsCoin * 0.5f);
				case eAD_REWARD_TYPE.GOLD_100: return row.m_AdsCoin;
				case eAD_REWARD_TYPE.GOLD_150: return (int)(row.m_AdsCoin * 1.5f);
			}

			switch (type)
			{
				case eAD_REWARD_TYPE.ITEM_202:
				case eAD_REWARD_TYPE.ITEM_203:
				case eAD_REWARD_TYPE.ITEM_204:
				// All four material ad types give the same flat m_AdsMaterial amount.
				case eAD_REWARD_TYPE.ITEM_205: return row.m_AdsMaterial;
			}
		}
		return 0;
	}
	#endregion

	#region Part Data
	/// <summary>
	/// Indexes 0 to 3 map to head, body, weapon and leg; any other index falls back to WEAPON, the
	/// same as 2.
	/// </summary>
	public static ePART_TYPE IndexOfPart(int idx)
	{
		switch (idx)
		{
			case 0: return ePART_TYPE.HEAD;
			case 1: return ePART_TYPE.BODY;
			case 2: return ePART_TYPE.WEAPON;
			case 3: return ePART_TYPE.LEG;
		}
		return ePART_TYPE.WEAPON;
	}
	#endregion

	#region STAGE
	public class STAGE
	{
		public static eSTAGE_STATE GetStageState(int stage)
		{
			return (eSTAGE_STATE)EncryptedPlayerPrefs.GetInt("STAGE_STATE_" + stage, 0);
		}
		public static eSTAGE_STATE GetStageState(int stage, string character)
		{
			// The per-character key puts the character before the stage, so these states are
			// stored separately from the states without a character.
			return (eSTAGE_STATE)EncryptedPlayerPrefs.GetInt("STAGE_STATE_" + character + "_" + stage, 0);
		}
		public static void SetStageState(int stage, eSTAGE_STATE value)
		{
			EncryptedPlayerPrefs.SetInt("STAGE_STATE_" + stage, (int)value);
		}
		public static void SetStageState(int stage, string character, eSTAGE_STATE value)
		{
			EncryptedPlayerPrefs.SetInt("STAGE_STATE_" + character + "_" + stage, (int)value);
		}

		public static bool IsClearStage(int stage)
		{
			return GetStageState(stage) == eSTAGE_STATE.CLEAR;
		}
		public static bool IsClearStage(int stage, string character)
		{
			return GetStageState(stage, character) == eSTAGE_STATE.CLEAR;
		}
		public static bool IsNewStage(int stage)
		{
			return GetStageState(stage) == eSTAGE_STATE.NEW;
		}

		public static void SetStageScore(int stage, int value)
		{
			EncryptedPlayerPrefs.SetInt("STAGE_SCORE_" + stage, value);
		}
		public static int GetStageScore(int stage)
		{
			return EncryptedPlayerPrefs.GetInt("STAGE_SCORE_" + stage, 0);
		}

		/// <summary>
		/// Sums rewards across all kingdom-bonus rows. Each row has four stage/item/value slots,
		/// checked against that row's character. For example, two rows that each grant COIN 100 for
		/// cleared stages add up to COIN 200.
		/// </summary>
		public static Dictionary<eITEM_INDEX, int> GetKingdomBonus()
		{
			Dictionary<eITEM_INDEX, int> bonusMap = new Dictionary<eITEM_INDEX, int>();
			foreach (Data_KingdomBonusRow data in TableManager._DATA_KINGDOMBONUS.m_Data.Values)
			{
				if (IsClearStage(data.m_ClearStage1, data.m_CharIndex))
				{
					eITEM_INDEX item = (eITEM_INDEX)data.m_BonusItem1;
					int num = data.m_BonusValue1;
					if (!bonusMap.ContainsKey(item))
					{
						bonusMap.Add(item, 0);
					}
					bonusMap[item] += num;
				}

				if (IsClearStage(data.m_ClearStage2, data.m_CharIndex))
				{
					eITEM_INDEX item = (eITEM_INDEX)data.m_BonusItem2;
					int num = data.m_BonusValue2;
					if (!bonusMap.ContainsKey(item))
					{
						bonusMap.Add(item, 0);
					}
					bonusMap[item] += num;
				}

				if (IsClearStage(data.m_ClearStage3, data.m_CharIndex))
				{
					eITEM_INDEX item = (eITEM_INDEX)data.m_BonusItem3;
					int num = data.m_BonusValue3;
					if (!bonusMap.ContainsKey(item))
					{
						bonusMap.Add(item, 0);
					}
					bonusMap[item] += num;
				}

				if (IsClearStage(data.m_ClearStage4, data.m_CharIndex))
				{
					eITEM_INDEX item = (eITEM_INDEX)data.m_BonusItem4;
					int num = data.m_BonusValue4;
					if (!bonusMap.ContainsKey(item))
					{
						bonusMap.Add(item, 0);
					}
					bonusMap[item] += num;
				}
			}
			return bonusMap;
		}
	}
	#endregion

	#region ACCOUNT
	public class ACCOUNT
	{
		/// <summary>
		/// Each event fires after its total is stored, even when the value is unchanged, so
		/// listeners can read the new total straight away.
		/// </summary>
		public static Action EventChangeTotalCoin;
		public static Action EventChangeTotalCash;
		public static Action EventChangeTotalMedal;
		public static Action EventChangeTotalUpPoint;

		#region #Money
		public static int totalCoin
		{
			get
			{
				return GetMaterial(eITEM_INDEX.COIN);
			}
			set
			{
				SetMaterial(eITEM_INDEX.COIN, value);
				if (EventChangeTotalCoin != null)
					EventChangeTotalCoin();
			}
		}
		public static int totalCash
		{
			get
			{
				return GetMaterial(eITEM_INDEX.CASH);
			}
			set
			{
				SetMaterial(eITEM_INDEX.CASH, value);
				if (EventChangeTotalCash != null)
					EventChangeTotalCash();
			}
		}
		public static int totalMedal
		{
			get
			{
				return GetMaterial(eITEM_INDEX.MEDAL);
			}
			set
			{
				SetMaterial(eITEM_INDEX.MEDAL, value);
				if (EventChangeTotalMedal != null)
					EventChangeTotalMedal();
			}
		}
		public static int totalUpPoint
		{
			get
			{
				return GetMaterial(eITEM_INDEX.UP_POINT);
			}
			set
			{
				SetMaterial(eITEM_INDEX.UP_POINT, value);
				if (EventChangeTotalUpPoint != null)
					EventChangeTotalUpPoint();
			}
		}
		#endregion

		#region #Account Level
		/// <summary>
		/// A fresh account starts at level 1 with 0 experience.
		/// </summary>
		protected static PrefsInt mAccountLevel = new PrefsInt("ACCOUNT_LEVEL", 1);
		protected static PrefsInt mAccountExp = new PrefsInt("ACCOUNT_EXP", 0);

		public static int accountLevel
		{
			get
			{
				return mAccountLevel.value;
			}
			set
			{
				mAccountLevel.value = value;
			}
		}

		public static int accountExp
		{
			get
			{
				return mAccountExp.value;
			}
			set
			{
				mAccountExp.value = value;
			}
		}

		public static void AddExp(int value)
		{
			// Works on a running total so that several levels can be gained in one call. For
			// example, at level 1 needing 100 and level 2 needing 200, adding 300 to 50 gives 350.
			// That becomes 250 at level 2, then 50 at level 3, and 50 is saved if level 3 needs
			// more than that.
			int expTotal = accountExp + value;
			while (true)
			{
				//현재 레벨의 필요 경험치
				Data_AccountLevelRow data = TableManager._DATA_ACCOUNTLEVEL.GetRow(accountLevel);
				// A missing row or a zero requirement ends the loop without writing accountExp.
				if (data == null || data.m_AccountEXP == 0)
				{
					break;
				}
				if (expTotal >= data.m_AccountEXP)
				{
					expTotal -= data.m_AccountEXP;
					// 다음 레벨 확인
					Data_AccountLevelRow nextData = TableManager._DATA_ACCOUNTLEVEL.GetRow(accountLevel + 1);
					// With no row for the next level, the loop stops without changing level or
					// writing accountExp.
					if (nextData == null)
					{
						// 레벨 도달
						break;
					}
					else
					{
						++accountLevel;
						// Every level gained also refills energy to the full 8.
						FullEnergy();
					}
				}
				else
				{
					accountExp = expTotal;
					break;
				}
			}
		}

		public static string AccountRewradData
		{
			get
			{
				return EncryptedPlayerPrefs.GetString("ACCOUNT_LV_VALUE");
			}
			set
			{
				EncryptedPlayerPrefs.SetString("ACCOUNT_LV_VALUE", value);
			}
		}

		/// <summary>
		/// Returns true when lv is not yet in the '/'-separated claimed list. For example, the data
		/// "/3/5" splits into "", "3", "5", so level 5 gives false and level 4 gives true.
		/// </summary>
		public static bool HaveAccountReward(int lv)
		{
			string str = AccountRewradData;

			return Array.IndexOf(str.Split('/'), lv.ToString()) < 0;
		}

		/// <summary>
		/// Appends the level without checking for duplicates; HaveAccountReward only needs one
		/// match.
		/// </summary>
		public static void ReciveAccountReward(int lv)
		{
			string str = AccountRewradData;
			AccountRewradData = str + "/" + lv;
		}
		#endregion
	}
	#endregion

	#region BUILDING
	public class BUILD
	{
		/// <summary>
		/// The number of building slots that WaveUp walks, indexes 0 to 7.
		/// </summary>
		public static int MAX_BUILD = 8;

		/// <summary>
		/// Called with the slot index after every change made by the building-control methods.
		/// </summary>
		public static Action<int> EventUpdate;

		#region 기본 정보
		/// <summary>
		/// A slot with no stored level reads as level 1.
		/// </summary>
		public static int GetLevel(int idx)
		{
			return EncryptedPlayerPrefs.GetInt("BUILD_LEVEL_" + idx, 1);
		}
		public static void SetLevel(int idx, int lv)
		{
			EncryptedPlayerPrefs.SetInt("BUILD_LEVEL_" + idx, lv);
		}

		public static eBUILD_TYPE GetType(int idx)
		{
			return (eBUILD_TYPE)EncryptedPlayerPrefs.GetInt("BUILD_TYPE_" + idx);
		}
		public static void SetType(int idx, eBUILD_TYPE type)
		{
			EncryptedPlayerPrefs.SetInt("BUILD_TYPE_" + idx, (int)type);
		}

		public static eBUILD_STATE GetState(int idx)
		{
			return (eBUILD_STATE)EncryptedPlayerPrefs.GetInt("BUILD_STATE_" + idx);
		}
		public static void SetState(int idx, eBUILD_STATE type)
		{
			EncryptedPlayerPrefs.SetInt("BUILD_STATE_" + idx, (int)type);
		}

		public static int GetWave(int idx)
		{
			return EncryptedPlayerPrefs.GetInt("BUILD_WAVE_" + idx);
		}
		public static void SetWave(int idx, int wave)
		{
			EncryptedPlayerPrefs.SetInt("BUILD_WAVE_" + idx, wave);
		}
		/// <summary>
		/// Finds the table row from the slot's stored type and level, so a slot whose type or level
		/// has no matching row gives whatever the table returns for it.
		/// </summary>
		public static Data_BuildRow GetRow(int idx)
		{
			return TableManager._DATA_BUILD.GetRow(GetType(idx), GetLevel(idx));
		}
		#endregion

		#region 건물 컨트롤
		/// <summary>
		/// Resets the slot to a level-1 build that is under construction. Each of the row's three
		/// costs is then subtracted through SetMaterial, so analytics records each one as a use.
		/// </summary>
		public static void Construction(int idx, Data_BuildRow row)
		{
			if (row == null) return;
			SetType(idx, row.BuildType());
			SetWave(idx, 0);
			SetLevel(idx, 1);
			SetState(idx, eBUILD_STATE.CONSTRUCT);
			// 아이템 소비
			int value = GetMaterial((eITEM_INDEX)row.m_MatIndex1);
			SetMaterial((eITEM_INDEX)row.m_MatIndex1, value - row.m_MatCount1);
			value = GetMaterial((eITEM_INDEX)row.m_MatIndex2);
			SetMaterial((eITEM_INDEX)row.m_MatIndex2, value - row.m_MatCount2);
			value = GetMaterial((eITEM_INDEX)row.m_MatIndex3);
			SetMaterial((eITEM_INDEX)row.m_MatIndex3, value - row.m_MatCount3);

			if (EventUpdate != null) EventUpdate(idx);
		}
		public static void ConstructionComplete(int idx, Data_BuildRow row)
		{
			if (row == null) return;
			// Clearing the wave here restarts the count so that, from now on, it counts toward
			// m_RewardWave instead of m_BuildWave.
			SetState(idx, eBUILD_STATE.COMPLETE);
			SetWave(idx, 0);

			if (EventUpdate != null) EventUpdate(idx);
		}
		/// <summary>
		/// Always restarts the wave count, and adds m_RewardCount of m_RewardIndex only when the
		/// row reports a reward.
		/// </summary>
		public static void GetReward(int idx, Data_BuildRow row)
		{
			if (row == null) return;
			SetWave(idx, 0);

			if (row.HaveReward())
			{
				// 아이템 획득
				int value = GetMaterial((eITEM_INDEX)row.m_RewardIndex);
				SetMaterial((eITEM_INDEX)row.m_RewardIndex, value + row.m_RewardCount);
			}

			if (EventUpdate != null) EventUpdate(idx);
		}
		/// <summary>
		/// Only type and state are reset; the stored level and wave stay as they were.
		/// </summary>
		public static void Distroy(int idx)
		{
			SetType(idx, eBUILD_TYPE.EMPTY);
			SetState(idx, eBUILD_STATE.BLANK);

			if (EventUpdate != null) EventUpdate(idx);
		}
		/// <summary>
		/// Puts the slot back under construction at the next row's level. It pays either
		/// m_CashBuild through UseCash or the row's three material costs.
		/// </summary>
		public static void Upgrade(int idx, Data_BuildRow nextRow, bool isCash)
		{
			SetType(idx, nextRow.BuildType());
			SetWave(idx, 0);
			SetLevel(idx, nextRow.m_Level);
			SetState(idx, eBUILD_STATE.CONSTRUCT);
			if (isCash)
			{
				UseCash(nextRow.m_CashBuild);
			}
			else
			{
				// 아이템 소비
				int value = GetMaterial((eITEM_INDEX)nextRow.m_MatIndex1);
				SetMaterial((eITEM_INDEX)nextRow.m_MatIndex1, value - nextRow.m_MatCount1);
				value = GetMaterial((eITEM_INDEX)nextRow.m_MatIndex2);
				SetMaterial((eITEM_INDEX)nextRow.m_MatIndex2, value - nextRow.m_MatCount2);
				value = GetMaterial((eITEM_INDEX)nextRow.m_MatIndex3);
				SetMaterial((eITEM_INDEX)nextRow.m_MatIndex3, value - nextRow.m_MatCount3);
			}
			if (EventUpdate != null) EventUpdate(idx);
		}
		#endregion

		#region 웨이브
		/// <summary>
		/// Advances each slot by one wave, up to m_BuildWave while under construction or
		/// m_RewardWave once complete. For example, wave 3 with m_BuildWave 3 stays 3. Slots
		/// without a row, or in any other state, are left alone.
		/// </summary>
		public static void WaveUp()
		{
			for (int i = 0; i < MAX_BUILD; ++i)
			{
				Data_BuildRow buildData = GetRow(i);
				if (buildData == null) continue;

				int wave = GetWave(i);
				switch (GetState(i))
				{
					case eBUILD_STATE.CONSTRUCT:
						SetWave(i, Mathf.Min(wave + 1, buildData.m_BuildWave));
						break;
					case eBUILD_STATE.COMPLETE:
						SetWave(i, Mathf.Min(wave + 1, buildData.m_RewardWave));
						break;
				}
			}
		}
		#endregion
	}
	#endregion


	#region 캐릭터
	public class CHARACTER
	{

		public static int GetCharacterLevel(string charIndex)
		{
			return EncryptedPlayerPrefs.GetInt("CHARACTER_LEVEL_" + charIndex, 0);
		}
		public static void SetCharacterLevel(string charIndex, int level)
		{
			EncryptedPlayerPrefs.SetInt("CHARACTER_LEVEL_" + charIndex, level);
		}
		public static int GetCharacterExp(string charIndex)
		{
			return EncryptedPlayerPrefs.GetInt("CHARACTER_EXP_" + charIndex, 0);
		}
		public static void SetCharacterExp(string charIndex, int exp)
		{
			EncryptedPlayerPrefs.SetInt("CHARACTER_EXP_" + charIndex, exp);
		}

		public static eCHARACTER_STATE GetCharacterState(string key)
		{
			return (eCHARACTER_STATE)EncryptedPlayerPrefs.GetInt("CHARACTER_STATE_" + key, 0);
		}
		public static void SetCharacterState(string key, eCHARACTER_STATE state)
		{
			EncryptedPlayerPrefs.SetInt("CHARACTER_STATE_" + key, (int)state);
		}

		/// <summary>
		/// Upgrade levels keyed by the table's unique index, loaded once from the JSON string
		/// "UPGRADE_POINT" and rewritten in full on each change.
		/// </summary>
		protected static Dictionary<int, int> mUpgrade = new Dictionary<int, int>();

		static CHARACTER()
		{
			// Outside play mode the cache stays empty, so GetUpgrade returns 0 for every index.
			if (Application.isPlaying)
				InitTable();
		}

		protected static void InitTable()
		{
			// Once the cache has entries, later calls leave it as it is.
			if (mUpgrade.Count > 0) return;

			string upgrade = EncryptedPlayerPrefs.GetString("UPGRADE_POINT");
			Dictionary<string, object> valueMap = upgrade.jsonDeserialize();
			foreach (Data_Cha_PointUpgradeRow data in TableManager._DATA_CHA_POINTUPGRADE.m_Data.Values)
			{
				int index = data.m_UniqueIndex;
				if (mUpgrade.ContainsKey(index)) continue;
				int value = 0;
				// When deserialization gives no map, every table index starts at 0.
				if (valueMap != null)
				{
					value = valueMap.GetInt(index.ToString());
				}
				mUpgrade.Add(index, value);
			}
		}

		public static int GetUpgrade(int index)
		{
			if (!mUpgrade.ContainsKey(index)) return 0;
			return mUpgrade[index];
		}
		public static void SetUpgrade(int index, int lv)
		{
			if (!mUpgrade.ContainsKey(index))
			{
				mUpgrade.Add(index, lv);
			}
			else
			{
				mUpgrade[index] = lv;
			}

			// Saves the whole cache again after each single change, keeping storage and cache the
			// same.
			EncryptedPlayerPrefs.SetString("UPGRADE_POINT", upgradeSerialize);
		}
		/// <summary>
		/// Reading turns the cache into JSON with string keys. Writing loads a value for every
		/// index in the table from the given JSON and keeps the raw string as given. Cached indexes
		/// that are not in the table keep their old values.
		/// </summary>
		public static string upgradeSerialize
		{
			get
			{
				var dict = new Dictionary<string, object>();
				foreach (KeyValuePair<int, int> pair in mUpgrade)
				{
					dict.Add(pair.Key.ToString(), pair.Value);
				}
				return Json.Serialize(dict);
			}
			set
			{
				Dictionary<string, object> valueMap = value.jsonDeserialize();
				foreach (Data_Cha_PointUpgradeRow data in TableManager._DATA_CHA_POINTUPGRADE.m_Data.Values)
				{
					int index = data.m_UniqueIndex;
					int infoValue = 0;
					if (valueMap != null)
					{
						infoValue = valueMap.GetInt(index.ToString());
					}

					if (mUpgrade.ContainsKey(index))
					{
						mUpgrade[index] = infoValue;
					}
					else
					{
						mUpgrade.Add(index, infoValue);
					}
				}

				EncryptedPlayerPrefs.SetString("UPGRADE_POINT", value);
			}
		}
	}
	#endregion

	#region Payment
	public static void Payment(Data_Shop_CashRow row)
	{
		// A non-zero m_Count limits how many times the item can be bought. For example, with
		// m_Count 1 and one recorded purchase, nothing is granted; with m_Count 0 there is no
		// limit.
		if (row.m_Count != 0 && row.m_Count <= GetPaymentCount(row.m_UniqueIndex))
			return;

		// Each total goes through its ACCOUNT setter, so analytics calls and change events run
		// even when a grant is 0.
		ACCOUNT.totalCash += row.m_GetCash;
		ACCOUNT.totalCoin += row.m_GetGold;
		ACCOUNT.totalUpPoint += row.m_GetPoint;
		CHARACTER.SetCharacterState(row.m_GetChar, eCHARACTER_STATE.UNLOCK);
		int count = GetPaymentCount(row.m_UniqueIndex);
		SetPaymentCount(row.m_UniqueIndex, count + 1);

		// Gem tracking records only packs that grant cash, tagged with the row's store product id.
		if (row.m_GetCash > 0)
		{
			AnalyticsManager.GemTrackingAdd(row.m_GetCash, eTRACKING_TYPE.cashShop, row.m_ID_GooglePlay);
		}

		// Only cash, hero-package and normal-package rows show the purchase popup, using a text
		// key built from the row's unique index.
		switch((eCASH_SHOP_TYPE)row.m_Type)
		{
			case eCASH_SHOP_TYPE.CASH:
			case eCASH_SHOP_TYPE.HERO_PACKAGE:
			case eCASH_SHOP_TYPE.NOR_PACKAGE:
				PopupMessageBox.Show(STR.To("TXT_POP_SHOP_PURCHASE_COMPLETE_", row.m_UniqueIndex));
				break;
		}
	}
	/// <summary>
	/// Purchase counts use plain PlayerPrefs, and an index never bought reads as 0.
	/// </summary>
	public static int GetPaymentCount(int uniqueidx)
	{
		return PlayerPrefs.GetInt("PAYMENT_COUNT_" + uniqueidx);
	}
	public static void SetPaymentCount(int uniqueidx, int count)
	{
		PlayerPrefs.SetInt("PAYMENT_COUNT_" + uniqueidx, count);
	}
	#endregion

	#region Etc
	public static void SetUpQualityMode()
	{
		// Low mode caps the frame rate at 30; otherwise it is 60.
		Application.targetFrameRate = LOW_MODE ? 30 : 60;
	}
	/// <summary>
	/// Sets every eITEM_INDEX amount to 0, with analytics reporting each non-zero amount as a use,
	/// and resets level and experience. Stages, buildings, energy and characters keep their data.
	/// </summary>
	public static void DataReset()
	{
		foreach (eITEM_INDEX idx in Enum.GetValues(typeof(eITEM_INDEX)))
		{
			SetMaterial(idx, 0);
		}

		ACCOUNT.accountLevel = 1;
		ACCOUNT.accountExp = 0;
	}

	#region SHOP
	/// <summary>
	/// Each shop index and slot pair has its own sold-out flag, and 1 means sold out.
	/// </summary>
	public static bool IsSoldOut(int index, int slot)
	{
		string key = "SHOP_SOLD_OUT_" + index + "_" + slot;
		return PlayerPrefs.GetInt(key, 0) == 1;
	}
	public static void SoldOut(int index, int slot)
	{
		string key = "SHOP_SOLD_OUT_" + index + "_" + slot;
		PlayerPrefs.SetInt(key, 1);
	}
	/// <summary>
	/// Clears slots 0 to SHOP_LIST_MAX − 1 of one shop index; slots past that are not touched.
	/// </summary>
	public static void Restock(int index)
	{
		string key = "SHOP_SOLD_OUT_" + index + "_";
		for (int i = 0; i < SHOP_LIST_MAX; ++i)
		{
			PlayerPrefs.SetInt(key + i, 0);
		}
	}
	#endregion

	/// <summary>
	/// Disposes each ProcessThread object of the current process, then kills the process;
	/// Application.Quit comes after the kill.
	/// </summary>
	public static void KillProcess()
	{
		foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
		{
			thread.Dispose();
		}

		Process.GetCurrentProcess().Kill();
		Application.Quit();
	}
	#endregion

	#region Review Callback
	/// <summary>
	/// On a true answer, opens the cash shop on its CASH tab.
	/// </summary>
	private static void ReviewCallbackFRED(bool tf)
	{
		if (tf)
		{
			PopupManager.ActivePopup<PopupCashShop>(new PopupCashShop.Params(eCASH_SHOP_TYPE.CASH));
		}
	}

	/// <summary>
	/// On a true answer, opens the cash shop on its EXCHANGE tab.
	/// </summary>
	private static void ReviewCallbackERT(bool tf)
	{
		if (tf)
		{
			PopupManager.ActivePopup<PopupCashShop>(new PopupCashShop.Params(eCASH_SHOP_TYPE.EXCHANGE));
		}
	}
	#endregion
}
