/*
 * Drives the in-battle HUD from BattleManager's static state: level, points, coin, material,
 * monster count, exp, HP, shield, star score, timer, wave and buff timers. Per-frame values are
 * refreshed in Update, while the timer and wave text come from a coroutine that restarts itself
 * every second. In infinite mode a helper button summons a random unlocked playable character,
 * other than the player's own, as an AI ally; each character can be summoned once per list fill,
 * and the button returns only after the current helper is gone. OnHide stops all the coroutines,
 * including the self-restarting ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LcUtil;

public class PanelBattle : PanelBase
{
	[System.Serializable]
	public class UITime
	{
		public GameObject goMain;
		public UILabel txtMin;
		public UILabel txtSec;
	}

	[System.Serializable]
	public class UIBuff
	{
		public GameObject goMain;
		public UILabel txtMin;
		public UISprite spIcon;
		public UIProgressBar bar;
	}

	public UIButton btnPause;
	public UILabel txtWave;
	public UILabel txtMonsterCount;
	public UITime uiTimeNormal;
	public UITime uiTimeAngry;
	public UIButton btnHelper;

	public UILabel txtCoin;
	public UISprite spMaterialIcon;
	public UILabel txtMaterial;
	public UILabel txtLevel;
	public UILabel txtPoint;

	public GameObject[] goTutorialAnimation;

	public UIProgressBar barExp;
	public UIProgressBar barHP;
	public UIProgressBar barShield;

	public UIWarning	 warning;
	public UIWarning	 apocalypse0;
	public UIWarning	 apocalypse3;

	public UISlider sldStarScore;
	public GameObject[] starScore;
	public GameObject[] starScoreOff;

	public GameObject goHelperInfo;
	public UISprite spHelperIcon;
	public UILabel txtHelperLevel;
	public UIProgressBar barHelperHP;
	public UIProgressBar barHelperShield;

	public UIGrid gridBuff;
	/// <summary>
	/// Read in parallel with buffCondition, so it needs at least as many entries as buffCondition.
	/// </summary>
	public List<UIBuff> buffUI;
	public List<eCONDITION> buffCondition;

	/// <summary>
	/// Helper candidates; filled in OnShow and shrunk by one on each summon.
	/// </summary>
	List<Data_ChaRow> mPlayerbleTableList = new List<Data_ChaRow>();

	BaseUnit helperUnit = null;

	void Start()
	{
		// Pauses with timeScale 0 and restores it when the popup answers; choosing not to resume
		// ends the game as a defeat.
		btnPause.SetEventOnClick((go) =>
		{
			Time.timeScale = 0f;
			PopupPause.Show(STR.SYS_POPUP_BATTLE_EXIT, (resume) =>
			{
				Time.timeScale = 1f;
				if (!resume)
				{
					BattleManager.ChangeGameState(eGAME_STATE.OVER);
					PopupResult.ShowDefeat();
				}
			});
		});

		btnHelper.SetEventOnClick((go) =>
		{
			// With an empty list Random.Range(0, 0) returns 0, the check below fails and the click
			// does nothing.
			int i = Random.Range(0, mPlayerbleTableList.Count);

			if (mPlayerbleTableList.Count > i)
			{
				Vector3 pos = new Vector3(Random.Range(-1f, 1f), 0f, Random.Range(-1f, 1f));
				// Spawns 30 units from the player in a random horizontal direction.
				var spawnPoint = BattleManager.player.position + pos.normalized * 30f;

				string uniqueIndex = mPlayerbleTableList[i].m_UniqueIndex;
				Data_ChaRow chaRow = mPlayerbleTableList[i];
				Data_Cha_baseLevelRow levelRow = TableManager._DATA_CHA_BASELEVEL.GetRow(uniqueIndex);

				GameObject obj = Object.Instantiate(Resources.Load(chaRow.m_Resource), spawnPoint, Quaternion.identity) as GameObject;
				obj.transform.Rotate(new Vector3(0f, Random.Range(0, 360), 0f));
				helperUnit = obj.GetComponent<BaseUnit>();

				BaseUnit.BaseUnitParam param = new BaseUnit.BaseUnitParam();
				param.level = GameManager.CHARACTER.GetCharacterLevel(uniqueIndex);
				param.chaRow = chaRow;
				param.levelRow = levelRow;
				param.spawnPosition = spawnPoint;
				helperUnit.Create(param);
				helperUnit.AiPlay(BattleManager.player);

				// spLevel
				foreach (Data_Cha_SpLevelRow sprow in TableManager._DATA_CHA_SPLEVEL.m_Data.Values)
				{
					if (sprow.m_Target != chaRow.m_UniqueIndex)
						continue;

					// Applies every special-level row for this character up to its shown level,
					// level + 1: stored level 2 applies rows with m_Level up to 3.
					if (sprow.m_Level > param.level + 1)
						continue;

					helperUnit.LevelUpSp(sprow.LevelType());
				}

				txtHelperLevel.text = (param.level + 1).ToString();
				spHelperIcon.spriteName = UIFace.To(chaRow.m_Face, UIFace.eFACE.NORMAL);
				barHelperHP.value = 1f;
				barHelperShield.value = 1f;

				// Removing the pick means a character can help only once until the list is
				// refilled.
				mPlayerbleTableList.RemoveAt(i);
				btnHelper.SetActive(false);
				goHelperInfo.SetActive(true);

				StartCoroutine(coUpdateHelperButton());
				StartCoroutine(coUpdateHelperUI());
			}
		});

		UpdateInfoUI();
		UpdateExpUI();
		UpdateStar();
	}

	IEnumerator coUpdateHelperButton()
	{
		// Waits until the helper object is destroyed, then one more frame, before deciding whether
		// to show the button again.
		while (helperUnit)
			yield return null;

		yield return new WaitForEndOfFrame();

		btnHelper.SetActive(BattleManager.gameMode == eGAME_MODE.INFINITE && mPlayerbleTableList.Count > 0);
	}

	/// <summary>
	/// Restarts itself once per frame until the helper is gone, then hides the helper panel.
	/// </summary>
	IEnumerator coUpdateHelperUI()
	{
		if (helperUnit == null)
		{
			goHelperInfo.SetActive(false);
			yield break;
		}

		if (helperUnit.isAlive == false)
			spHelperIcon.spriteName = UIFace.To(helperUnit.dataRow.m_Face, UIFace.eFACE.DEATH);

		// Ratios are skipped when the maximum is zero to avoid dividing by zero; a zero max shield
		// empties its bar.
		if (helperUnit.maxHP != 0)
			barHelperHP.value = helperUnit.hp / (helperUnit.maxHP * 1f);

		if (helperUnit.maxShield != 0)
			barHelperShield.value = helperUnit.shield / (helperUnit.maxShield * 1f);
		else if (barHelperShield.value != 0)
			barHelperShield.value = 0;

		yield return new WaitForEndOfFrame();
		StartCoroutine(coUpdateHelperUI());
	}

	protected override void OnShow(PanelBase.PanelParam param)
	{
		StartCoroutine(coUpdateForSecond());
		StartCoroutine(coCheckForApocalypse0());
		StartCoroutine(coCheckForApocalypse3());

		UpdateInfoUI();
		UpdateExpUI();
		UpdateStar();

		spMaterialIcon.spriteName = GameManager.ItemToSpriteName(BattleManager.stageDropMaterial);

		foreach (GameObject obj in goTutorialAnimation)
			obj.SetActive(GameManager.STAGE.IsClearStage(BattleManager.TUTORIAL_STAGE) == false);

		// Refills only when empty, so candidates already used stay removed across repeated OnShow
		// calls; locked characters and the player's own character are left out.
		if (BattleManager.gameMode == eGAME_MODE.INFINITE && mPlayerbleTableList.Count == 0)
		{
			foreach (Data_ChaRow item in TableManager._DATA_CHA.m_Data.Values)
			{
				if (item.IsPlayerble() == false)
					continue;

				if (GameManager.CHARACTER.GetCharacterState(item.m_UniqueIndex) == eCHARACTER_STATE.LOCK)
					continue;

				if (BattleManager.player.dataRow.m_UniqueIndex == item.m_UniqueIndex)
					continue;

				mPlayerbleTableList.Add(item);
			}
		}

		goHelperInfo.SetActive(false);
		btnHelper.SetActive(BattleManager.gameMode == eGAME_MODE.INFINITE && mPlayerbleTableList.Count > 0);
	}

	protected override void OnHide()
	{
		// Needed because coUpdateForSecond and coUpdateHelperUI restart themselves and would
		// otherwise keep running.
		StopAllCoroutines();
	}

	public override void Update()
	{
		UpdateInfoUI();
		UpdateExpUI();
		UpdateStar();
		UpdateBuffUI();
		base.Update();
	}

	void UpdateStar()
	{
		if (null == BattleManager.waveRoot)
			return;

		// Work is skipped while the score equals lastStar; since that starts at 0, a score of 0
		// leaves the stars as set in the scene.
		int cnt = BattleManager.waveRoot.starScore;

		if (cnt == lastStar)
			return;

		lastStar = cnt;

		// For a score of 2, stars 0 and 1 are lit and off-marker 2 is shown; the slider reads 2/3.
		for (int i = 0; i < starScore.Length; ++i)
			starScore[i].SetActive(lastStar > i);

		for (int i = 0; i < starScoreOff.Length; ++i)
			starScoreOff[i].SetActive(lastStar <= i);

		sldStarScore.value = BattleManager.waveRoot.starScore / 3f;
	}

	int lastStar = 0;

	void UpdateInfoUI()
	{
		txtLevel.text = (BattleManager.characterLevel + 1).ToString();
		// "d6" pads points to six digits, so 1234 shows 001234; "N0" adds group separators.
		txtPoint.text = BattleManager.point.ToString("d6");
		txtCoin.text = BattleManager.gainCoin.ToString("N0");
		txtMaterial.text = BattleManager.gainMaterial.ToString("N0");
		txtMonsterCount.text = UnitMonster.referenceCount.ToString();
	}

	void UpdateExpUI()
	{
		// A zero next-exp target empties the exp bar and also skips the HP and shield bars for
		// that frame.
		if (BattleManager.characterNextExp == 0)
		{
			barExp.value = 0f;
			return;
		}

		BaseUnit player = BattleManager.player;

		if (player == null)
			return;


		// Float division, so 30 of 120 exp gives 0.25.
		barExp.value = BattleManager.characterExp / ((int)BattleManager.characterNextExp * 1f);

		if (player.maxHP != 0)
			barHP.value = player.hp / (player.maxHP * 1f);

		if (player.maxShield != 0)
			barShield.value = player.shield / (player.maxShield * 1f);
		else if (barShield.value != 0)
			barShield.value = 0;
	}

	IEnumerator coCheckForApocalypse0()
	{
		while (!BattleManager.isAngryMode) yield return null;

		apocalypse0.Show(0f);
	}

	IEnumerator coCheckForApocalypse3()
	{
		// Shows its warning once, when 60 s or less remain.
		while (BattleManager.remainTime > 60f)
			yield return null;

		apocalypse3.Show(3f);
	}

	IEnumerator coUpdateForSecond()
	{
		if (BattleManager.isAngryWarning)
		{
			// For 125.7 s remaining this shows 02 and 05.
			uiTimeAngry.txtMin.text = ((int)(BattleManager.remainTime / 60)).ToString("d2");
			uiTimeAngry.txtSec.text = ((int)(BattleManager.remainTime % 60)).ToString("d2");
		}
		else
		{
			uiTimeNormal.txtMin.text = ((int)(BattleManager.remainTime / 60)).ToString("d2");
			uiTimeNormal.txtSec.text = ((int)(BattleManager.remainTime % 60)).ToString("d2");
		}

		// A pending wave alert is consumed only when the warning is idle; otherwise it waits for a
		// later tick.
		if (BattleManager.waveAlert && !warning.isActive)
		{
			BattleManager.waveAlert = false;
			warning.SetIcon(BattleManager.waveAlertIcon);
			warning.Show(3f);
		}

		uiTimeNormal.goMain.SetActive(!BattleManager.isAngryWarning);
		uiTimeAngry.goMain.SetActive(BattleManager.isAngryWarning);

		switch (BattleManager.gameMode)
		{
			case eGAME_MODE.NORMAL:
			case eGAME_MODE.EXPERIENCE:
			case eGAME_MODE.HOLYWAR:
			case eGAME_MODE.NORMAL_NEW:
			case eGAME_MODE.BOSS_NEW:
				// Finite modes show "wave / max"; other modes not listed leave the text unchanged.
				txtWave.text = BattleManager.wave + " / " + BattleManager.maxWave;
				break;

			case eGAME_MODE.INFINITE:
				txtWave.text = BattleManager.wave.ToString();
				break;
		}

		yield return new WaitForSeconds(1f);
		StartCoroutine(coUpdateForSecond());
	}

	void UpdateBuffUI()
	{
		var player = BattleManager.player;

		if (player == null)
		{
			foreach (var ui in buffUI)
				ui.goMain.SetActive(false);

			return;
		}

		for (int i = 0; i < buffCondition.Count; ++i)
		{
			float cur = player.fsm.GetConditionTime(buffCondition[i]);
			float max = player.fsm.GetConditionMaxTime(buffCondition[i]);

			if (cur <= 0f || max <= 0f)
			{
				buffUI[i].goMain.SetActive(false);
				continue;
			}

			buffUI[i].goMain.SetActive(true);
			// Minutes and seconds are both truncated, so 59.5 shows 0:59 and 119.2 shows 1:59.
			buffUI[i].txtMin.text = Mathf.FloorToInt(cur / 60f) + ":" + Mathf.FloorToInt(cur % 60f).ToString("d2");
			buffUI[i].bar.value = cur / max;
		}

		gridBuff.Reposition();
	}
}
