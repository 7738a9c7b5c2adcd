/*
 * Offers a level-up choice on skill cards drawn from a shuffled queue of normal level rows, and
 * pauses the game around it. Show fills the cards and wires each tap to
 * BattleManager.player.LevelUp. Hide and Update share twMain's value and restartTime to drive
 * Time.timeScale down while the popup fades in, and back to one after it fades out.
 */
using System.Collections.Generic;
using UnityEngine;

//=============================================================================
[RequireComponent(typeof(TweenAlpha))]
public class PopupLevelUpNor : MonoBehaviour
{
	public static PopupLevelUpNor instance;
	public TweenAlpha twMain;
	public bool isShow;

	public List<UISkillCard> listCard;
	/// <summary>
	/// Rows still to offer. A refill puts in five copies of each table row, and each card removes
	/// the row it takes.
	/// </summary>
	List<Data_Cha_NorLevelRow> mQueue = new List<Data_Cha_NorLevelRow>();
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
		HashSet<int> set = new HashSet<int>();
		foreach (var data in mQueue)
		{
			set.Add(data.m_UniqueIndex);
			if (set.Count > listCard.Count)
				break;
		}
		// Counting stops once the distinct unique indexes outnumber the cards. When there are that
		// many or fewer, as with the empty queue on the first call, the queue is rebuilt and
		// reshuffled.
		if (set.Count <= listCard.Count)
		{
			mQueue.Clear();
			foreach (var data in TableManager._DATA_CHA_NORLEVEL.m_Data.Values)
			{
				for (int i = 0; i < 5; ++i)
					mQueue.Add(data);
			}
			for (int i = 0; i < mQueue.Count; ++i)
			{
				var r = Random.Range(0, mQueue.Count);
				var data = mQueue[i];
				mQueue[i] = mQueue[r];
				mQueue[r] = data;
			}
		}

		HashSet<string> names = new HashSet<string>();
		foreach (var card in listCard)
		{
			// Each card takes the first queued row whose name is not on an earlier card. If every
			// remaining name is taken, the first queued row is used.
			int k = 0;
			for (int i = 0; i < mQueue.Count; ++i)
			{
				if (!names.Contains(mQueue[k].m_Name))
					break;
				k++;
			}
			if (k >= mQueue.Count)
				k = 0;
			names.Add(mQueue[k].m_Name);

			card.SetData(mQueue[k], BattleManager.player);
			card.ResetAnimation(1f);
			card._EventTabSelect = (UISkillCard a) => {
				// isSelect is reset in Show, so only the first tap of each showing counts.
				if (isSelect)
					return;
				isSelect = true;
				BattleManager.player.LevelUp(a.mRow.LevelType());
				GameManager.PlayFX("fx_levelup");
				Hide();
				foreach (var tmp in listCard)
					tmp.SelectionAnimation(tmp == a);
			};
			mQueue.RemoveAt(k);
		}
		twMain.value = 0f;
		twMain.ResetToBeginning();
		twMain.PlayForward();
		isShow = true;
	}
	public void OnAnimationFinish()
	{
		foreach (var card in listCard)
			card.Show();
	}
	void Select(int index)
	{
		if (isSelect)
			return;
		var select = listCard[index];
		isSelect = true;
		BattleManager.player.LevelUp(select.mRow.LevelType());
		GameManager.PlayFX("fx_levelup");
		Hide();

		foreach (var card in listCard)
			card.SelectionAnimation(card == select);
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
			// Real time is used because the time scale is zero after Hide. One second after Hide
			// the value follows 2 - t, for example 0.5 at t = 1.5. Time resumes when the value
			// reaches 0.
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
		// Wraps one step below zero, so -1 with three cards highlights card 2.
		if (mSelectNumber < 0)
			mSelectNumber += listCard.Count;
		for (int i = 0; i < listCard.Count; ++i)
			listCard[i].Selection(mSelectNumber == i);
	}
}
