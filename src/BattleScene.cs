/*
 * Drives a battle from loading to game over. Start shows the loading panel and loads the stage
 * scene additively. It then spawns the chosen character, sets up the weather and fades in. The
 * tutorial, alarm and ready popups follow, each waited out in turn, and ReadyToPlay then switches
 * the state to PALYING. While playing, one coroutine applies level-ups and another waits for the
 * main unit to die. Death opens a game-over popup offering revival for cash or a rewarded ad.
 * Revival restores the player, pushes nearby monsters back and calls ReadyToPlay again. Escape and
 * app pause lead to popups or to an exit confirmation that freezes time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class BattleScene : MonoBehaviour
{
	public const int SP_LEVEL_STEP = 5;

	public enum eREVIVAL_TYPE
	{
		FREE_ADS, CASH,
	}

	public GameController controller { get { return GameController.instance; } }
	public GameCamera gameCamera { get { return GameCamera.instance; } }
	public GameWeather gameWeather { get { return GameWeather.instance; } }
	/// <summary>
	/// Found in the loaded scenes on first use and cached. While none exists the search repeats on
	/// every access, so it only yields a value after LoadScene has added the stage scene.
	/// </summary>
	public WaveRoot waveRoot
	{
		get
		{
			if(null == mWaveRoot)
			{
				mWaveRoot = GameObject.FindObjectOfType<WaveRoot>();
			}
			return mWaveRoot;
		}
	}

	/// <summary>
	/// Stage index whose clearance also unlocks the ready-for-battle popup in the NORMAL_NEW and
	/// BOSS_NEW modes.
	/// </summary>
	private int READY_FOR_BATTLE_STAGE = 30;
	private List<Data_ChaRow> mPlayerbleTableList = new List<Data_ChaRow>();

	/// <summary>
	/// Reads through mLoadingPanel, so it can only be used after Start's wait loop has assigned the
	/// panel.
	/// </summary>
	private UILabel mLoadingText { get { return mLoadingPanel.txtText; } }

	protected WaveRoot mWaveRoot;

	protected BaseUnit mainUnit;

	private PanelLoading mLoadingPanel;

	void Awake()
	{
		GameManager.SetUpQualityMode();
	}

	IEnumerator Start()
	{
		PanelManager.ActivePanel<PanelLoading>(null);
		// Polls once per frame until PanelManager reports a PanelLoading as its active panel.
		while (mLoadingPanel == null)
		{
			mLoadingPanel = PanelManager._ActivePanel as PanelLoading;
			yield return null;
		}
		mLoadingText.text = "Loading..0%";

		BattleManager.InitializeGameData();
		// The order of these loads matters. LoadCharacter needs the stage scene for its spawn
		// position, and LoadWeather and the camera call below both use the mainUnit that
		// LoadCharacter assigns.
		yield return LoadScene();
		yield return LoadCharacter();
		yield return LoadWeather();

		StageObject.SetData(BattleManager.stageInfoRow);
	
		System.GC.Collect();
		yield return null;

		mLoadingText.text = "Loading..100%";

		UIFrameBoss.Hide();
		yield return new WaitForSeconds(0.7f);

		AnalyticsManager.CheckAndPlayStep(ePLAY_STEP.battle_start);

		// Re-centres the camera on the spawned unit before the loading panel fades out.
		controller.SetCamera(gameCamera, mainUnit.position);
		yield return FadeIn();

		PanelManager.ActivePanel<PanelBattle>(null);

		// Each of these returns only once its popup has closed, so the popups appear one after
		// another and play starts after the last.
		yield return ShowTutorial();
		yield return ShowAlram();
		yield return ShowBattleReady();

		ReadyToPlay();	

		AnalyticsManager.StageStart();
	}

    IEnumerator LoadScene()
    {
        mLoadingText.text = "Loading..0%";
        // The load is additive, so this scene's objects stay alongside the stage. Unity's
        // AsyncOperation.progress reaches 1 only once the load is done, so a progress of 0.45
        // shows "Loading..45%".
        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(BattleManager.stageInfoRow.m_SceneName, UnityEngine.SceneManagement.LoadSceneMode.Additive);
        while (!async.isDone)
        {
            float progress = async.progress * 100f;
            mLoadingText.text = "Loading.." + Mathf.RoundToInt(progress) + "%";
            yield return true;
        }

        // Stage music starts only once its scene has finished loading.
        GameManager.PlayBGM(BattleManager.stageInfoRow.m_BGM, true);
    }
	

    private IEnumerator LoadCharacter()
    {
        mLoadingText.text = "Loading..100%";

        // In EXPERIENCE mode a fixed character replaces the player's selection.
        string charIndex = BattleManager.SELECT_CHARACTER;
        if (BattleManager.gameMode == eGAME_MODE.EXPERIENCE)
        {
            charIndex = BattleManager.EXPERIENCE_CHARACTER;
        }

        Vector3 spawnpos = waveRoot.GetSpawnPosition();

        Data_ChaRow dataRow = TableManager._DATA_CHA.GetRow(charIndex);
        Data_Cha_baseLevelRow levelRow = TableManager._DATA_CHA_BASELEVEL.GetRow(charIndex);

        GameObject go = Instantiate(Resources.Load(dataRow.m_Resource), spawnpos, Quaternion.identity) as GameObject;
        // Turns the spawned model 180 degrees around the Y axis.
        go.transform.Rotate(new Vector3(0, 180, 0));

        mainUnit = go.GetComponent<BaseUnit>();
        BaseUnit.BaseUnitParam p = new BaseUnit.BaseUnitParam();
        p.level = GameManager.CHARACTER.GetCharacterLevel(charIndex);
        p.chaRow = dataRow;
        p.levelRow = levelRow;
        p.spawnPosition = spawnpos;

        mainUnit.Create(p);
        UIFace.ShowFace(UIFace.eFACE.NORMAL, mainUnit);
        controller.SetMainCharactor(mainUnit);
        controller.SetCamera(gameCamera, go.transform.position);

        // This runs before the SP loop below, which reads BattleManager.characterLevel.
        BattleManager.SetCharacterData(charIndex);
        //캐릭터 SP레벨 설정 (자신이 주체인것만)
        foreach (Data_Cha_SpLevelRow row in TableManager._DATA_CHA_SPLEVEL.m_Data.Values)
        {
            // Every SP row aimed at this character with m_Level up to characterLevel + 1 is
            // applied, one LevelUpSp call per row. For example, with characterLevel 2, rows of
            // level 1, 2 and 3 are applied.
            if (row.m_Target == dataRow.m_UniqueIndex)
            {
                if (row.m_Level <= BattleManager.characterLevel + 1)
                {
                    mainUnit.LevelUpSp(row.LevelType());
                }
            }
        }


        if (BattleManager.gameMode == eGAME_MODE.EXPERIENCE)
        {
            // HP and shield are set after SetLevelAll so that they take the new maxima.
            mainUnit.SetLevelAll(30);
            mainUnit.hp = mainUnit.maxHP;
            mainUnit.shield = mainUnit.maxShield;
        }

        // The tutorial stage gets the same level-30, full-health setup as EXPERIENCE mode.
        if (BattleManager.stageInfoRow.m_UniqueIndex == BattleManager.TUTORIAL_STAGE)
        {
            mainUnit.SetLevelAll(30);
            mainUnit.hp = mainUnit.maxHP;
            mainUnit.shield = mainUnit.maxShield;
        }

        BattleManager.SetPlayer(mainUnit);
        
        yield return new WaitForEndOfFrame();
    }

    IEnumerator FadeIn()
    {
        float fade = 0.5f;
        // Fades the loading panel's main object to alpha 0 over 0.5 s, then waits the same time.
        TweenAlpha.Begin(mLoadingPanel.mainObject.gameObject, fade, 0);
        yield return new WaitForSeconds(fade);
    }

    IEnumerator ShowAlram()
    {
        // The alarm popup is shown only for these three stage indices. The method waits until the
        // end of the frame before polling whether the popup is still open.
        if(BattleManager.SELECT_STAGE == 1001 ||
            BattleManager.SELECT_STAGE == 1002 ||
            BattleManager.SELECT_STAGE == 1003)
        {
            PopupManager.ActivePopup<PopupStageAlarm>(null);
            yield return new WaitForEndOfFrame();
            while (PopupManager.IsActive<PopupStageAlarm>())
            {
                yield return null;
            }
        }
    }

    IEnumerator LoadWeather()
    {
        yield return new WaitForEndOfFrame();

        gameWeather.SetMainCharactor(mainUnit);
        gameWeather.SetCamera(gameCamera);
        gameWeather.SetStageInfo(BattleManager.stageInfoRow);
    }

    IEnumerator ShowBattleReady()
    {
        // NORMAL_NEW and BOSS_NEW show the popup only if this stage or READY_FOR_BATTLE_STAGE is
        // already cleared. HOLYWAR and INFINITE always show it, with different buff choices. In
        // other modes no popup is opened here, and the wait loop ends at once unless one is
        // already open.
        switch (BattleManager.gameMode)
        {
            case eGAME_MODE.NORMAL_NEW:
            case eGAME_MODE.BOSS_NEW:
                if (GameManager.STAGE.IsClearStage(BattleManager.stageInfoRow.m_UniqueIndex) || GameManager.STAGE.IsClearStage(READY_FOR_BATTLE_STAGE))
                {
                    PopupManager.ActivePopup<PopupReadyForBattle>(new PopupReadyForBattle.Params(eIN_GAME_BUFF.ABSORB, eIN_GAME_BUFF.TIME_BONUS, eIN_GAME_BUFF.GOLD_BONUS));
                }
                break;
            case eGAME_MODE.HOLYWAR:
                PopupManager.ActivePopup<PopupReadyForBattle>(new PopupReadyForBattle.Params(eIN_GAME_BUFF.ABSORB, eIN_GAME_BUFF.TIME_BONUS, eIN_GAME_BUFF.GOLD_BONUS));
                break;
            case eGAME_MODE.INFINITE:
                PopupManager.ActivePopup<PopupReadyForBattle>(new PopupReadyForBattle.Params(eIN_GAME_BUFF.ATK_BONUS, eIN_GAME_BUFF.KLV_BONUS, eIN_GAME_BUFF.CLV_BONUS));
                break;
        }

        while (PopupManager.IsActive<PopupReadyForBattle>())
        {
            yield return null;
        }
    }

    IEnumerator ShowTutorial()
    {
        if (TutorialManager.isBattleTutorial)
        {
            PopupManager.ActivePopup<PopupTutorialBattle>(null);
            while (PopupManager.IsActive<PopupTutorialBattle>())
            {
                yield return null;
            }
        }
    }

    /// <summary>
    /// Called at battle start and again after each revival, since the game-over watcher stops every
    /// coroutine on this component. The watchers must be running before the state turns PALYING.
    /// </summary>
    void ReadyToPlay()
    {
        StartCoroutine(coCheckForLevelUp());
        StartCoroutine(coCheckForGameOver());

        BattleManager.ChangeGameState(eGAME_STATE.PALYING);
    }


    void Update()
    {
        // Play time advances only in the PALYING state.
        if (BattleManager.gameState == eGAME_STATE.PALYING)
        {
            BattleManager.UpdatePlayTime();
        }
    }


    void LateUpdate()
    {
        // Escape triggers on release and joystick button 1 on press.
        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            KeyEscape();
        }
    }

    /// <summary>
    /// Sending the app to the background during play opens the exit confirmation.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if(BattleManager.gameState == eGAME_STATE.PALYING)
        {
            if (pause == true)
            {
                ShowBattleExitPopup();
            }
        }
    }

    void ShowBattleExitPopup()
    {
        // Time is frozen while the popup is open. The callback restores scale 1 whichever answer
        // is given, and declining to resume ends the battle as a defeat.
        Time.timeScale = 0;
        PopupPause.Show(STR.SYS_POPUP_BATTLE_EXIT, (bool resume)=>
        {
            Time.timeScale = 1;
            if (resume == false)
            {
                BattleManager.ChangeGameState(eGAME_STATE.OVER);
                PopupResult.ShowDefeat();
            }
        });
    }

    /// <summary>
    /// Checks once per run and restarts itself at the end, so it keeps looping until
    /// StopAllCoroutines. It applies at most one level per run, so larger surpluses are handled
    /// over later runs. Before leveling it waits for PALYING, then yields while the stage cap is
    /// positive and nextLevel is at or above it. With cap 10 and level 9 it holds; a cap of 0 never
    /// holds.
    /// </summary>
    private IEnumerator coCheckForLevelUp()
    {
        yield return new WaitForEndOfFrame();

        BaseUnit player = BattleManager.player;

        int maxSpUp = 0;
        foreach (Data_Cha_SpLevelRow levelUpRow in TableManager._DATA_CHA_SPLEVEL.m_Data.Values)
        {
            if (levelUpRow.m_Target == player.dataRow.m_UniqueIndex)
            {
                maxSpUp++;
            }
        }

        if (BattleManager.characterExp >= BattleManager.characterNextExp)
        {
            while (BattleManager.gameState != eGAME_STATE.PALYING)
            {
                yield return null;
            }

            int nextLevel = BattleManager.characterLevel + 1;
            int maxLevel = BattleManager.stageInfoRow.m_MaxLevel;
            while (0 < maxLevel && maxLevel <= nextLevel)
            {
                yield return null;
            }

            BattleManager.characterLevel = nextLevel;
            // Surplus experience carries over: with exp 130 and next 100, exp becomes 30 and the
            // threshold is recomputed.
            BattleManager.characterExp -= BattleManager.characterNextExp;
            BattleManager.characterNextExp = (int)(BattleManager.GetNextExp());

            // The LEVEL_UP state is entered and left within the same frame.
            BattleManager.ChangeGameState(eGAME_STATE.LEVEL_UP);

            GameManager.PlayFX("fx_levelup");
            player.SetLevelAll(nextLevel);
            UILevelUpText.Show(player.position);
            UIFace.ShowFace(UIFace.eFACE.HAPPY, player);
            player.hp = player.maxHP;
            player.shield = player.maxShield;

            BattleManager.ChangeGameState(eGAME_STATE.PALYING);
        }

        StartCoroutine(coCheckForLevelUp());
    }

    private IEnumerator coCheckForGameOver()
    {
        yield return new WaitForEndOfFrame();

        // Waits for a main unit to exist, then for it to die.
        while (mainUnit == null)
        {
            yield return null;
        }

        while (mainUnit.isAlive)
        {
            yield return null;
        }

        BattleManager.ChangeGameState(eGAME_STATE.OVER);
        // This also ends the level-up coroutine; Revival restarts both through ReadyToPlay.
        StopAllCoroutines();

        // Revival is offered only while revivalCount is below REVIVAL_MAX; otherwise the defeat
        // result is shown straight away.
        if (BattleManager.revivalCount < BattleManager.REVIVAL_MAX)
        {
            PopupManager.ActivePopup<PopupGameOver>(new PopupGameOver.Params()
            {
                EventTabContinueCash = new System.Action(() =>
                {
                    // If UseCash returns false, nothing happens and the game-over popup stays
                    // open.
                    if (GameManager.UseCash(GameManager.REVIVAL_PRICE))
                    {
                        Revival(eREVIVAL_TYPE.CASH);
                        AnalyticsManager.GemTrackingUse(GameManager.REVIVAL_PRICE, eTRACKING_TYPE.inBattle, eTRACKING_ID.battleRevival);
                    }
                }),
                EventTabContinueAds = new System.Action(() =>
                {
                    // A finished ad revives at once. A failed ad shows a message and then revives
                    // anyway. Any other result does nothing.
                    SDKManager.ADMOB.ShowRewardBasedVideoAd((ShowResult result) =>
                    {
                        switch (result)
                        {
                            case ShowResult.Finished:
                                Revival(eREVIVAL_TYPE.FREE_ADS);
                                break;
                            case ShowResult.Failed:
                                PopupMessageBox.Show(STR.POPUP_AD_FAIL_REVIVAL, () =>
                                {
                                    Revival(eREVIVAL_TYPE.FREE_ADS);
                                });
                                break;
                        }
                    });
                })
            });
        }
        else
        {
            PopupResult.ShowDefeat();
        }
    }

    private void Revival(eREVIVAL_TYPE type)
    {
        // Counted first, so the REVIVAL_MAX check sees this revival on the next death.
        BattleManager.revivalCount++;

        controller.Reset();

        //부활후 체력/실드 설정
        BaseUnit player = BattleManager.player;
        // An ad revival restores half of maxHP and passes 10 to OnAngelWing. A cash revival
        // refills HP and shield and passes 30.
        switch (type)
        {
            case eREVIVAL_TYPE.FREE_ADS:
                player.hp = player.maxHP / 2;
                player.fsm.OnAngelWing(10);
                break;
            case eREVIVAL_TYPE.CASH:
                player.hp = player.maxHP;
                player.shield = player.maxShield;
                player.fsm.OnAngelWing(30);
                break;
        }
        player.OnRevival();

        //몬스터 넉백
		foreach (BaseUnit monster in UnitMonster.mMonsterList)
		{
			// Monsters within 200 units are pushed away, and closer ones further: a monster 50
			// units away is pushed 150 units (the power is always 200).
			float dis = Vector3.Distance(monster.position, player.position);
			if (dis < 200) 
			{
				Vector3 dir = (player.position - monster.position).normalized;
				monster.fsm.OnKnockback(dir, 200- dis, 200);
			}
		}

        // Closes the game-over popup, restarts the watchers and restarts the stage music.
        PopupManager.ClosePopup<PopupGameOver>();
        ReadyToPlay();

        GameManager.PlayBGM(BattleManager.stageInfoRow.m_BGM, true);
    }

    /// <summary>
    /// Handled in priority order: close the topmost popup; otherwise press the exit button of an
    /// open game-over or result popup; otherwise, while playing, ask to leave the battle.
    /// </summary>
    protected void KeyEscape()
    {
        if (PopupManager.CloseLast(true))
        {
            return;
        }

        if (PopupManager.IsActive<PopupGameOver>())
        {
            PopupGameOver popup = PopupManager.GetInstance<PopupGameOver>();
            // Sends an OnClick through UICamera.Notify, so the button's own click handler runs
            // just as on a tap.
            UICamera.Notify(popup.btnExit.gameObject, "OnClick", null);


            return;
        }

        if (PopupManager.IsActive<PopupResult>())
        {
            PopupResult popup = PopupManager.GetInstance<PopupResult>();
            // Clicks the first exit button that is active in the hierarchy. With none active,
            // Escape is consumed and nothing happens.
            foreach (UIButton btn in popup.btnExit)
            {
                if (btn.gameObject.activeInHierarchy)
                {
                    UICamera.Notify(btn.gameObject, "OnClick", null);
                    return;
                }
            }

            return;
        }


        if (BattleManager.gameState == eGAME_STATE.PALYING)
        {
            //게임종료하시겠습니까 팝업
            ShowBattleExitPopup();

            return;
        }
    }
}
