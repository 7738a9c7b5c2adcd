/*
 * Offers special level-ups on skill cards, using only table rows whose m_Target matches the
 * player's data row. Show shuffles the queue, gives the first rows to the cards in order, and
 * wires each tap to BattleManager.player.LevelUpSp. A tap also removes the chosen row from the
 * queue. The pause and fade-out use the same Time.timeScale scheme as PopupLevelUpNor.
 */
using System.Collections.Generic;
using UnityEngine;

//=============================================================================
[RequireComponent(typeof(TweenAlpha))]
public class PopupLevelUpSp : MonoBehaviour
{
	public static PopupLevelUpSp instance;
	public TweenAlpha twMain;
	public bool isShow;

	public List<UISkillCardSp> listCard;
	List<Data_Cha_SpLevelRow> mQueue = new List<Data_Cha_SpLevelRow>();
	bool isSelect;

	float restartTime;

	//=========================================================================
	void Awake()
	{
		instance = this;
		twMain = GetComponent<TweenAlpha>();
	}
	void Start()
	{
		if (null != twMain)
		{
			twMain.enabled = false;
			twMain.value = 0;
		}
	}

	//=========================================================================
	public void Show()
	{
		isSelect = false;
		// The queue is refilled only once it is empty, so rows that were not chosen stay queued
		// across showings.
		if (mQueue.Count == 0)
		{
			foreach (var tmp in TableManager._DATA_CHA_SPLEVEL.m_Data.Values)
			{
				if (tmp.m_Target == BattleManager.player.dataRow.m_UniqueIndex)
					mQueue.Add(tmp);
			}
		}
		// Cards take mQueue[0] onward, so there must be more rows than cards. With too few rows,
		// Hide runs instead, which still sets the time scale to 0 and starts the same fade-out in
		// Update.
		if (mQueue.Count <= listCard.Count)
		{
			Hide();
			return;
		}

		for (int i = 0; i < mQueue.Count; ++i)
		{
			var r = Random.Range(0, mQueue.Count);
			var t = mQueue[i];
			mQueue[i] = mQueue[r];
			mQueue[r] = t;
		}

		// While the first two rows share m_Type, the first row moves to the end, at most twice.
		// Types A, A, B become A, B, A.
		if (mQueue.Count > 2)
		{
			for (int i = 0; i < 2; ++i)
			{
				if (mQueue[0].m_Type == mQueue[1].m_Type)
				{
					mQueue.Add(mQueue[0]);
					mQueue.RemoveAt(0);
				}
			}
		}

		for (int i = 0; i < listCard.Count; ++i)
		{
			listCard[i].SetData(mQueue[i]);
			listCard[i].ResetAnimation(1f);
			listCard[i]._EventTabSelect = (UISkillCardSp a) => {
				if (isSelect)
					return;
				isSelect = true;
				BattleManager.player.LevelUpSp(a.mRow.LevelType());
				GameManager.PlayFX("fx_levelup");
				Hide();
				foreach (var tmp in listCard)
					tmp.SelectionAnimation(tmp == a);
				// Removing by unique index drops the chosen row so it is not offered again; rows
				// that were not chosen stay.
				mQueue.RemoveAll(b => { return b.m_UniqueIndex == a.mRow.m_UniqueIndex; });
			};
		}
		twMain.value = 0f;
		twMain.ResetToBeginning();
		twMain.PlayForward();
		isShow = true;
	}
	void Select(int index)
	{
		if (isSelect)
			return;
		var select = listCard[index];
		isSelect = true;
		BattleManager.player.LevelUpSp(select.mRow.LevelType());
		GameManager.PlayFX("fx_levelup");
		Hide();
		foreach (var card in listCard)
			card.SelectionAnimation(card == select);
		mQueue.RemoveAll(a => { return a.m_UniqueIndex == select.mRow.m_UniqueIndex; });
	}
	public void OnAnimationFinish()
	{
		foreach (var card in listCard)
			card.Show();
	}
	void Update()
	{
		if (isShow)
		{
			if (twMain)
				Time.timeScale = Mathf.Max(0, 1 - twMain.value);
		}
		else
		{
			float t = Time.realtimeSinceStartup - restartTime;
			if (twMain.value > 0 && t >= 1f)
			{
				twMain.value = 2 - t;
				twMain.value = Mathf.Max(0, twMain.value);
				if (twMain.value <= 0)
				{
					Time.timeScale = 1f;
				}
			}
		}
		UpdateJoystick();
	}
	public void Hide()
	{
		isShow = false;
		twMain.value = 1f;
		Time.timeScale = 0.0f;
		restartTime = Time.realtimeSinceStartup;
	}

	bool mSelectInput;
	int mSelectNumber;
	void UpdateJoystick()
	{
	}
	void SelectStick(int num)
	{
		mSelectNumber = num;
		mSelectInput = true;
		if (mSelectNumber < 0)
			mSelectNumber += listCard.Count;
		for (int i = 0; i < listCard.Count; ++i)
			listCard[i].Selection(mSelectNumber == i);
	}
}
