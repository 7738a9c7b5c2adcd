/*
 * Shows the end-of-battle result screen and applies its rewards to the saved account. OnShow
 * drives the flow: it computes building and kingdom bonuses, crediting bonus coin and material at
 * once, records the stage state and best stars, grants account experience, copies the battle's
 * character level and experience into saved data, and starts staggered count-up and experience-bar
 * coroutines. Start reads the stored Params, so it relies on OnShow having run first, and wires
 * Exit, Retry, Next and the double-reward ad button. After five minutes on screen the popup
 * returns to the garrison scene by itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class PopupResult : PopupBase
{
	public enum eRESULT_TYPE
	{
		DEFEAT,
		CLEAR,
	}

	public class Params : PopupBase.IParam
	{
		public eRESULT_TYPE clearType;
		public int starScore;
	}

	public UIButton[] btnExit;
	public UIButton[] btnRetry;
    public UIButton btnNext;
	public UIButton btnBonus2X;

	public GameObject goTopRetry;
	public GameObject goTopRetryNext;
	public GameObject goTopOnly;

	public UILabel[] txtEnergy;

	public UILabel txtPoint;
	public UILabel txtGainCoin;

	public UISprite spMaterialIcon;
	public UILabel txtGainMaterial;

	public GameObject goClearMessage;
	public GameObject goDefeatMessage;

	public UILabel txtBonusCoin;
	public UILabel txtBonusMaterial;
	public UILabel txtStageTitle;
    public GameObject[] goStarScore;
    public GameObject[] goStarScoreOff;

    public UISlider barExp;
	public UILabel txtAccountLevel;
	public GameObject goLevelUp;

	public GameObject goClearEffect;

    public UITexture texIcon;
    public UITexture texBG;

    public UILabel txtCharacterLvName;
    public UILabel txtCharacterExp;
    public UISlider spCharacterExpProgress;

    public GameObject goNextSkillInfo;
    public GameObject goNextSkillLock;
    public GameObject goNextSkillUnLock;
    public UILabel txtNextSkillLevel;
    public UILabel txtNextSkillName;
    public UILabel txtNextSkillComment;
    public UISprite spNextSkillIcon;

    protected Params mParams;

    public List<GameObject> goDouble;

    int m_bonusCoin;
    int m_bonusExp;
    int m_bonusMaterial;

    public override bool IsKeyClose
    {
        get
        {
            return false;
        }
    }

    public string selectCharacterIndex
    {
        get
        {
            // Empty when there is no player or row; the character and table lookups below then
            // receive the empty string as their key.
            if (BattleManager.player == null || BattleManager.player.dataRow == null)
                return string.Empty;
            else
                return BattleManager.player.dataRow.m_UniqueIndex;
        }
    }

    float goback_timer;

    //---------------------------------------------------------------------------------------------------

    void Start()
	{
		foreach (var btn in btnExit)
		{
			btn.SetEventOnClick((go) =>
				{
					ShowAds();
					SceneManager.LoadScene(GameManager.SCENE_GARRISON);
				});
		}

		foreach (var btn in btnRetry)
		{
			btn.SetEventOnClick((go) =>
				{
					ShowAds();

					// Short of the stage's energy cost, Retry opens the energy charge popup instead.
					// Otherwise it loads the battle and deducts the stage's energy cost.
					int energy = GameManager.GetEnergy();

					if (energy < BattleManager.stageInfoRow.m_Energy)
                    {
						PopupManager.ActivePopup<PopupADEnergyCharge>();
					}
					else
                    {
                        SceneManager.LoadScene(GameManager.SCENE_BATTLE);
                        GameManager.UseEnergy(BattleManager.stageInfoRow.m_Energy);
                    }
				});
		}

        btnNext.SetEventOnClick((go) =>
        {
            ShowAds();

            // The next stage is taken to be the next unique index; if no row exists, Next does
            // nothing.
            var nextRow = TableManager._DATA_STAGE_INFO.GetRow(BattleManager.stageInfoRow.m_UniqueIndex + 1);

            if (nextRow != null)
                PopupManager.ActivePopup<PopupStageSelect2>(new PopupStageSelect2.Params() {  mRow = nextRow });
        });

		txtStageTitle.text = STR.To("STAGE_TITLE_", BattleManager.stageInfoRow.m_StageIndex);

        // With starScore 2 and three stars, stars 0 and 1 show lit and star 2 shows its off
        // sprite.
        for (int index = 0; index < goStarScore.Length; ++index)
            goStarScore[index].SetActive(index < mParams.starScore);
        for (int index = 0; index < goStarScoreOff.Length; ++index)
            goStarScoreOff[index].SetActive(index >= mParams.starScore);

		btnBonus2X.SetEventOnClick((go) =>
			{
				PopupManager.ActivePopup<PopupADView>(new PopupADView.Params()
					{
                        EventResult = EventResultDouble,
						type = PopupADView.eType.DOUBLE,
					});
			});

		// Starts the looping count sound, which idles until a count-up begins.
		StartCoroutine(coCountFX());
	}

    void Update()
    {
        goback_timer += Time.deltaTime;
        // Five minutes without a choice returns to the garrison; OnShow zeroes the timer.
        if (goback_timer >= 300f)
        {
            goback_timer = 0f;
            SceneManager.LoadScene(GameManager.SCENE_GARRISON);
        }
    }

    void ShowAds()
    {
    }

	/// <summary>
	/// Callback from the ad popup. On a finished ad the coin and material totals, bonuses included,
	/// are credited a second time and the labels count up from the single amount to double: with
	/// 200 gained coin and a 20 bonus, the label runs 220 to 440 and the account gets another 220.
	/// The button is then hidden so it cannot be pressed again on this screen.
	/// </summary>
	void EventResultDouble(ShowResult result, eAD_REWARD_TYPE t)
	{
		foreach (var go in goDouble)
		{
			// Double-reward markers show only after a finished ad; any other result hides them.
			go.SetActive(result == ShowResult.Finished);
		}

		if (result == ShowResult.Finished)
		{
			int getCoin = (int)BattleManager.gainCoin + m_bonusCoin;
			StartCoroutine(coStartCountText(txtGainCoin, getCoin, 0f, 30f, getCoin));
			int getMaterial = (int)BattleManager.gainMaterial + m_bonusMaterial;
			StartCoroutine(coStartCountText(txtGainMaterial, getMaterial, 1f, 30f, getMaterial));

			if (getCoin > 0)
				GameManager.ACCOUNT.totalCoin += getCoin;

			if (getMaterial > 0)
				GameManager.AddMaterial(BattleManager.stageDropMaterial, getMaterial);

			btnBonus2X.SetActive(false);
		}
		else if (result == ShowResult.Failed)
		{
			PopupMessageBox.Show(STR.POPUP_AD_FAIL);
		}
	}

	protected override void OnShow(PopupBase.IParam param)
	{
		mParams = CAST_PARAM<Params>(param);
        // Restores normal time scale so the WaitForSeconds and deltaTime-driven animations below
        // advance.
        Time.timeScale = 1;
        goback_timer = 0f;

        goClearMessage.SetActive(mParams.clearType == eRESULT_TYPE.CLEAR);
		goDefeatMessage.SetActive(mParams.clearType == eRESULT_TYPE.DEFEAT);

		btnBonus2X.SetActive(mParams.clearType == eRESULT_TYPE.CLEAR);

		// Must run before the counts start, since the coin and material counts add the bonus
		// amounts it returns.
		UpdateBonus(out m_bonusCoin, out m_bonusExp, out m_bonusMaterial);

		switch (BattleManager.gameMode)
		{
            case eGAME_MODE.NORMAL:
            case eGAME_MODE.EXPERIENCE:
            case eGAME_MODE.HOLYWAR:
            case eGAME_MODE.NORMAL_NEW:
            case eGAME_MODE.BOSS_NEW:
			break;
            case eGAME_MODE.INFINITE:
			// Only infinite mode submits its point total to the leaderboard.
			SDKManager.GPGS.ReportScore((int)BattleManager.point);
			break;
		}


		// Counts start staggered at 1, 2.5 and 4 seconds: points, then coin, then material.
		float start = 1f;
		StartCoroutine(coStartCountText(txtPoint, (int)BattleManager.point, start));
		start += 1.5f;
		StartCoroutine(coStartCountText(txtGainCoin, (int)BattleManager.gainCoin + m_bonusCoin, start));
		start += 1.5f;
		StartCoroutine(coStartCountText(txtGainMaterial, (int)BattleManager.gainMaterial + m_bonusMaterial, start));


		StartCoroutine(coEffect());

		spMaterialIcon.spriteName = GameManager.ItemToSpriteName(BattleManager.stageDropMaterial);

        //================================================================

        Data_ChaRow dataRow = TableManager._DATA_CHA.GetRow(selectCharacterIndex);

        switch (mParams.clearType)
        {
            case eRESULT_TYPE.CLEAR:
                if (dataRow != null)
                {
                    SetIcon(dataRow.m_Face + "_clear");
                }

                GameManager.PlayBGM("fx_win", false);
                GameManager.STAGE.SetStageState(BattleManager.SELECT_STAGE, eSTAGE_STATE.CLEAR);
                // Clear state is recorded both for the stage and for the stage with this
                // character.
                GameManager.STAGE.SetStageState(BattleManager.SELECT_STAGE, selectCharacterIndex, eSTAGE_STATE.CLEAR);

                int starScore = GameManager.STAGE.GetStageScore(BattleManager.SELECT_STAGE);

                // Best star score only ever rises; a worse replay keeps the stored score.
                if (starScore < mParams.starScore)
                    GameManager.STAGE.SetStageScore(BattleManager.SELECT_STAGE, mParams.starScore);
                break;
            case eRESULT_TYPE.DEFEAT:
        		if (dataRow != null)
                {
                    SetIcon(dataRow.m_Face + "_defeated");
                }

                if (GameManager.STAGE.IsNewStage(BattleManager.SELECT_STAGE))
                                GameManager.STAGE.SetStageState(BattleManager.SELECT_STAGE, eSTAGE_STATE.DEFEAT);

                GameManager.PlayBGM("fx_defeat", false);
                break;
        }

        UpdateBG();

		UpdateExp(m_bonusExp);

		UpdateWaveUI();

		UpdateCharacter();


        AnalyticsManager.StageResult(mParams.clearType == eRESULT_TYPE.CLEAR);
        AnalyticsManager.CheckAndPlayStep(ePLAY_STEP.battle_finish);

        int energy = BattleManager.stageInfoRow.m_Energy;
        // The Retry and Next rows need a stage with an energy cost outside HOLYWAR; otherwise only
        // the top row shows.
        bool hasEnergy = energy > 0 && BattleManager.gameMode != eGAME_MODE.HOLYWAR;

		goTopRetry.SetActive(hasEnergy && mParams.clearType != eRESULT_TYPE.CLEAR);
		goTopRetryNext.SetActive(hasEnergy && mParams.clearType == eRESULT_TYPE.CLEAR);
		goTopOnly.SetActive(!hasEnergy);

		foreach (var t in txtEnergy)
		{
			// Shows the cost as a negative, e.g. a cost of 5 reads "-5".
			t.text = "-" + energy;
		}

        if (mParams.clearType == eRESULT_TYPE.CLEAR)
        {
            GameManager.ready_review = true;

            if(BattleManager.SELECT_STAGE == 1005 && GameManager.review == eREVIEW.WAITING_CLEAR_STAGE_TEN)
            {
                GameManager.review = eREVIEW.READY;
            }
        }
	}

	protected override void OnHide()
	{
	}

	/// <summary>
	/// Sums percentage bonuses on a clear: each completed building whose table row is POINT_BANK
	/// adds experience percent and GOLD_BANK adds coin percent, then the kingdom bonus adds coin
	/// and drop-material percent. Coin and material percents become amounts and are credited here;
	/// the experience value stays a percent for UpdateExp. On a defeat all three are 0.
	/// </summary>
	void UpdateBonus(out int bonusCoin, out int bonusExp, out int bonusMaterial)
	{
		bonusCoin = 0;
		bonusMaterial = 0;
		bonusExp = 0;

		if(mParams.clearType == eRESULT_TYPE.CLEAR)
		{
			for(int index = 0; index < GameManager.BUILD.MAX_BUILD; ++index)
			{
				if(GameManager.BUILD.GetState(index) != eBUILD_STATE.COMPLETE)
					continue;

				eBUILD_TYPE type = GameManager.BUILD.GetType(index);
				int level = GameManager.BUILD.GetLevel(index);

				var row = TableManager._DATA_BUILD.GetRow(type, level);

				if(row == null)
					continue;

				switch(row.BuildType())
				{
					case eBUILD_TYPE.POINT_BANK:
						bonusExp += row.m_RewardCount;
						break;
					case eBUILD_TYPE.GOLD_BANK:
						bonusCoin += row.m_RewardCount;
						break;
				}
			}

			Dictionary<eITEM_INDEX, int> kingdomBonus = GameManager.STAGE.GetKingdomBonus();

			if (kingdomBonus.ContainsKey(eITEM_INDEX.COIN))
				bonusCoin += kingdomBonus[eITEM_INDEX.COIN];

			if (kingdomBonus.ContainsKey(BattleManager.stageDropMaterial))
				bonusMaterial += kingdomBonus[BattleManager.stageDropMaterial];
		}

		if (bonusCoin > 0)
		{
			txtBonusCoin.text = "[6B533DFF]Gold bonus" + "[EC3F00FF]+" + bonusCoin + "%";

			// Percent to amount, rounded up: 250 coin at 15 percent gives ceil(37.5) = 38.
			bonusCoin = Mathf.CeilToInt((int)BattleManager.gainCoin * bonusCoin * 0.01f);

			GameManager.ACCOUNT.totalCoin += bonusCoin;
		}
		else
		{
			txtBonusCoin.text = "[6B533DFF]Gold bonus";
		}

		if (bonusMaterial > 0)
		{
			txtBonusMaterial.text = "[6B533DFF]Material bonus" + "[EC3F00FF]+" + bonusMaterial + "%";

			bonusMaterial = Mathf.CeilToInt((int)BattleManager.gainMaterial * bonusMaterial * 0.01f);

			GameManager.AddMaterial(BattleManager.stageDropMaterial, bonusMaterial);
		}
		else
		{
			txtBonusMaterial.text = "[6B533DFF]Material bonus";
		}
	}

	void UpdateWaveUI()
	{

	}

	/// <summary>
	/// Account experience is the clear reward, if cleared, plus wave experience spread over the
	/// waves after the first, raised by the percent bonus. Level and experience are read before
	/// AddExp so the bar can animate from the old values.
	/// </summary>
	void UpdateExp(int bonus)
	{
		var stageRow = BattleManager.stageInfoRow;

		float wave = BattleManager.wave;
		float maxWave = BattleManager.maxWave;

		int prevLevel = GameManager.ACCOUNT.accountLevel;
		int prevExp = GameManager.ACCOUNT.accountExp;

		int totalExp = 0;

        if (mParams.clearType == eRESULT_TYPE.CLEAR)
		{
			totalExp += stageRow.m_ClearExp;
		}

		if (maxWave > 1f)
		{
			// With WaveExp 40, maxWave 5 and wave 3, each wave past the first is worth 10, giving
			// 20; a single-wave stage gives no wave experience.
			float advance = stageRow.m_WaveExp / (maxWave - 1f);

			totalExp += Mathf.CeilToInt(advance * (wave - 1f));
		}

		if (BattleManager.HaveBuff(eIN_GAME_BUFF.KLV_BONUS))
		{
			// The account-level buff adds a flat 30 percent on top of the building bonus.
			bonus += 30;
		}

		// E.g. 120 base with a 40 percent bonus adds ceil(48) = 48, for 168.
		totalExp += Mathf.CeilToInt(totalExp * bonus * 0.01f);

		GameManager.ACCOUNT.AddExp(totalExp);

		int nextLevel = GameManager.ACCOUNT.accountLevel;
		int nextExp = GameManager.ACCOUNT.accountExp;

		StartCoroutine(coUpdateExpBar(prevLevel, nextLevel, prevExp, nextExp));
	}

    void UpdateBG()
    {
        string url = string.Empty;

        if (mParams.clearType == eRESULT_TYPE.CLEAR)
            url += "Texture/icon/result_bg01";
        else if (mParams.clearType == eRESULT_TYPE.DEFEAT)
            url += "Texture/icon/result_bg02";

        texBG.SetTextureByPath(url);

    }

    /// <summary>
    /// Copies the battle's character level and experience into saved data, reading the saved level
    /// first so a gain opens the level-up popup. Levels are stored from 0 and shown plus one. It
    /// also shows the nearest special-level skill above the previous shown level, marked unlocked
    /// if the new level reaches it.
    /// </summary>
    void UpdateCharacter()
    {
		int currentLevel = BattleManager.characterLevel;
		int currentExp = BattleManager.characterExp;
        int prevLevel = GameManager.CHARACTER.GetCharacterLevel(selectCharacterIndex);

		GameManager.CHARACTER.SetCharacterExp(selectCharacterIndex, currentExp);
        GameManager.CHARACTER.SetCharacterLevel(selectCharacterIndex, currentLevel);

        txtCharacterLvName.text = "[EC3F00FF]LV." + (currentLevel + 1) + " [6B533DFF]" + STR.To("SYS_CHARACTER_NAME_", selectCharacterIndex);

        Data_LevelRow levelRow = TableManager._DATA_LEVEL.GetRow(currentLevel + 1);

        // A missing next-level row or a zero requirement is treated as max level with a full bar.
        if (levelRow == null || levelRow.m_NEED_EXP == 0)
        {
            txtCharacterExp.text = "[6B533DFF] level max";
            spCharacterExpProgress.value = 1;
        }
        else
        {
            txtCharacterExp.text = "[6B533DFF] Until next level[EC3F00FF] " + (levelRow.m_NEED_EXP - currentExp);
            // Progress is experience held against the next level's requirement, e.g. 30 of 120
            // gives 0.25.
            spCharacterExpProgress.value = (float)currentExp / (float)levelRow.m_NEED_EXP;
        }

        if (prevLevel < currentLevel)
        {
            PopupManager.ActivePopup<PopupCharacterLevelUp>(new PopupCharacterLevelUp.Params() { prevLv = prevLevel + 1, nextLv = currentLevel + 1 });
        }

        List<Data_Cha_SpLevelRow> list = new List<Data_Cha_SpLevelRow>(TableManager._DATA_CHA_SPLEVEL.m_Data.Values);

        list.RemoveAll((a) => { return a.m_Target != selectCharacterIndex; });
        // Keeps skills above the previous shown level: with previous 2 (shown 3) and current 4
        // (shown 5), a level-5 skill shows unlocked and a level-6 one locked.
        list.RemoveAll((a) => { return a.m_Level <= prevLevel + 1; });

        list.Sort((a, b) => { return a.m_Level.CompareTo(b.m_Level); });

        goNextSkillInfo.SetActive(list.Count > 0);

        if(list.Count > 0)
        {
            Data_Cha_SpLevelRow row = list[0];
            goNextSkillLock.SetActive(row.m_Level > currentLevel + 1);
            goNextSkillUnLock.SetActive(row.m_Level <= currentLevel + 1);
            txtNextSkillLevel.text = row.m_Level.ToString();
            txtNextSkillName.text = STR.To(row.m_Name);
            txtNextSkillComment.text = STR.To(row.m_Comment1);
            spNextSkillIcon.spriteName = row.m_Icon;
        }
    }

	/// <summary>
	/// Animates the account bar from the start fraction, fills it once per level gained at one bar
	/// per second with a one-second level-up flash and sound, then fills to the final fraction.
	/// Fractions use each level's own AccountEXP row.
	/// </summary>
	IEnumerator coUpdateExpBar(int startLevel, int endLevel, int startExp, int endExp)
	{
		Data_AccountLevelRow row = TableManager._DATA_ACCOUNTLEVEL.GetRow(startLevel);

		barExp.value = (float)startExp / (float)row.m_AccountEXP;

		txtAccountLevel.text = startLevel.ToString();

		yield return new WaitForSeconds(1f);

		for (int level = startLevel; level < endLevel; ++level)
		{
			while(barExp.value < 1f)
			{
				barExp.value += Time.deltaTime;

				yield return null;
			}

			txtAccountLevel.text = (level + 1).ToString();
			goLevelUp.SetActive(true);

			yield return new WaitForSeconds(1f);

			goLevelUp.SetActive(false);
			barExp.value = 0f;

			GameManager.PlayFX("fx_levelup");
		}

		yield return new WaitForEndOfFrame();

		row = TableManager._DATA_ACCOUNTLEVEL.GetRow(endLevel);

		float last = (float)endExp / (float)row.m_AccountEXP;

		while(barExp.value < last)
		{
			barExp.value += Time.deltaTime;

			yield return null;
		}

		// Snaps to the exact value, since the per-frame increments can overshoot it.
		barExp.value = last;
	}

	public void SetIcon(string path)
	{
		if (null != texIcon)
			texIcon.SetTextureByPath("Texture/icon/" + path);
	}

	/// <summary>
	/// Shows startValue at once, waits delay seconds, then counts value on top of it.
	/// </summary>
	IEnumerator coStartCountText(UILabel label, int value, float delay, float frame = 30f, int startValue = 0)
	{
		label.text = startValue.ToString();

		yield return new WaitForSeconds(delay);

		yield return coCountText(label, value, 0f, frame, startValue);
	}

	/// <summary>
	/// Recursive count-up, one step per frame: step f of totalFrame shows startValue plus value
	/// times f over totalFrame, rounded up, e.g. 300 over 30 steps reads 10 at step 1. The last
	/// step prints the exact sum; a value of 0 or less jumps straight there.
	/// </summary>
	IEnumerator coCountText(UILabel label, int value, float frame, float totalFrame, int startValue)
	{
		yield return new WaitForEndOfFrame();

		isCounting = true;

		if (frame < totalFrame && value > 0)
		{
			label.text = Mathf.CeilToInt(startValue + value * (frame / totalFrame)).ToString("N0");
			yield return coCountText(label, value, frame + 1, totalFrame, startValue);
		}
		else
		{
			label.text = (startValue + value).ToString("N0");
			isCounting = false;
		}
	}

	/// <summary>
	/// One flag shared by every count; each running count sets it on every step and clears it when
	/// it finishes.
	/// </summary>
	bool isCounting = false;

	/// <summary>
	/// Waits for a count to be running, plays the count sound, waits out its length, then repeats
	/// for as long as the popup lives.
	/// </summary>
	IEnumerator coCountFX()
	{
		while(!isCounting)
			yield return null;

		var clip = GameManager.PlayFX("fx_exp");

		if (null != clip)
			yield return new WaitForSeconds(clip.length);

		yield return new WaitForEndOfFrame();

		yield return coCountFX();
	}

	IEnumerator coEffect()
	{
		goClearEffect.SetActive(false);

		yield return new WaitForSeconds(1f);

		// The clear effect appears one second in, and only on a clear.
		goClearEffect.SetActive(mParams.clearType == eRESULT_TYPE.CLEAR);
	}

	static int m_adsCount = 0;

    //---------------------------------------------------------------------------------------------------

    static public void ShowClear(int score)
    {
        PopupManager.ActivePopup<PopupResult>(new PopupResult.Params() { clearType = eRESULT_TYPE.CLEAR, starScore = score });
    }

    static public void ShowDefeat()
    {
        // A defeat carries the default star score of 0.
        PopupManager.ActivePopup<PopupResult>(new PopupResult.Params() { clearType = eRESULT_TYPE.DEFEAT });
    }
}
