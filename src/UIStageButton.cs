/*
 * Draws one stage button on the stage select screen. SetData numbers the button and reads the new,
 * clear, unlock and star state from GameManager.STAGE. It uses that state to toggle the lock,
 * select and clear object lists, the star displays, the background toggles and the normal or boss
 * markers. Clicks come through UIEventListener and pass the row to mEventTabButton unless the
 * stage is locked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIStageButton : MonoBehaviour
{
	public GameObject goNormalType;
	public GameObject goBossType;
    public List<GameObject> goStateLock;
    public List<GameObject> goStateSelect;
    public List<GameObject> goStateClear;
	public List<UIStageScore> goStageScore;
    public UILabel txtNumber;

    public Data_Stage_InfoRow mDataRow;
    public Action<Data_Stage_InfoRow> mEventTabButton;

	public UIStateToggle[] tgBG;

    private bool isDisable = false;

    void Start()
    {
        InitEvent();
    }

    void InitEvent()
    {
        UIEventListener btn = UIEventListener.Get(gameObject);
        if (!btn)
            return;
        btn.onClick = EventOnClick;
    }

    void EventOnClick(GameObject go)
    {
        // isDisable is set by SetData from the lock flag, so a locked stage ignores clicks.
        if (isDisable)
            return;

        if (mEventTabButton != null)
            mEventTabButton(mDataRow);
    }

    public void SetData(int index, Data_Stage_InfoRow row)
    {
        // index is zero-based and is shown one-based with three digits; for example, index 4 shows
        // "005".
        txtNumber.text = (index + 1).ToString("d3");
        mDataRow = row;

        bool bNewStageFlag = GameManager.STAGE.IsNewStage(mDataRow.m_UniqueIndex);
        bool bClearStageFlag = GameManager.STAGE.IsClearStage(mDataRow.m_UniqueIndex);
        bool bLockStateFlag = false;


        // A stage is locked only when m_Unlock names a nonzero stage that is not yet cleared; an
        // m_Unlock of 0 means the stage is always open.
        if (GameManager.STAGE.IsClearStage(mDataRow.m_Unlock) == false && mDataRow.m_Unlock != 0)
        {
            bLockStateFlag = true;	// 난이도가 열려있지 않은가?s
        }

		int star = GameManager.STAGE.GetStageScore (mDataRow.m_UniqueIndex);

		isDisable = bLockStateFlag;

        foreach (var go in goStateLock)
        {
            go.SetActive(bLockStateFlag);
        }

        foreach (var go in goStateSelect)
        {
            // Select objects show for stages that are neither cleared nor locked. Clear objects
            // show only for cleared stages that are not new, so a cleared new stage shows neither.
            go.SetActive(bClearStageFlag == false && bLockStateFlag == false);
        }

        foreach (var go in goStateClear)
        {
            go.SetActive(bNewStageFlag == false && bClearStageFlag == true);
        }

        foreach( var go in goStageScore)
        {
            go.SetScore( star );
        }

        foreach (var go in tgBG)
        {
            // m_StageGroup is one-based, so group 1 selects toggle state 0.
            go.SetToggleState(mDataRow.m_StageGroup - 1);
        }

        UIDragScrollView drag = GetComponent<UIDragScrollView>();
        if (drag)
        {
            // The drag view is bound to the nearest UIScrollView above the button each time data
            // is set.
            drag.scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
        
		goNormalType.SetActive (row.GameMode () == eGAME_MODE.NORMAL_NEW);
		goBossType.SetActive (row.GameMode () == eGAME_MODE.BOSS_NEW);
    }
}
