/*
 * Draws one buildable entry in a build list from a Data_BuildRow and the account level. SetData
 * fills the name, comment, icon, lock state and up to three material costs. The buy button does
 * nothing itself and passes the click to whoever set EventTabBG.
 */
using UnityEngine;
using System;

/// <summary>
/// SetScrollView relies on this required component being present.
/// </summary>
[RequireComponent(typeof(UIDragScrollView))]
public class UIBuildListItem : MonoBehaviour
{
	public UILabel txtName;
	public UILabel txtComment;
	public UILabel txtBuy;
	public UISprite spIcon;
	public GameObject goRecommend;
	public UIMaterialInfo uiMat1;
	public UIMaterialInfo uiMat2;
	public UIMaterialInfo uiMat3;
	public GameObject goDisable;
	public UILabel txtLock;
	public UILabel txtRecommend;
	public UIButton btnBuy;

	[Serializable]
	public class UIMaterialInfo
	{
		public GameObject goMain;
		public UISprite spIcon;
		public UILabel txtCount;
	}

	public Data_BuildRow mRow;
	/// <summary>
	/// The owner sets this callback; a buy click passes this item to it.
	/// </summary>
	public System.Action<UIBuildListItem> EventTabBG;

	public void Start()
	{
		btnBuy.SetEventOnClick(go => {
			if (EventTabBG != null)
				EventTabBG(this);

		});

		txtBuy.text = STR.SYS_UI_BUILD_INFO_BUY;
		txtRecommend.text = STR.SYS_UI_RECOMMEND;
	}

	public void SetScrollView(UIScrollView view)
	{
		GetComponent<UIDragScrollView>().scrollView = view;
	}

	public void SetRecommend(bool tf)
	{
		goRecommend.SetActive(tf);
	}

	public void SetData(Data_BuildRow row)
	{
		mRow = row;
		// The entry is locked while the unlock level is above the account level. For example, an
		// unlock level of 10 with an account at level 9 is locked, and at level 10 it is open.
		var isLock = mRow.m_UnlockLevel > GameManager.ACCOUNT.accountLevel;

		txtName.text = STR.To("BUILD_NAME_", mRow.m_Type);
		txtComment.text = STR.To("BUILD_COMMENT_", mRow.m_Type);
		txtLock.text = STR.SYS_BUILD_LIST_ITEM_LOCK.Replace("[#LEVEL]", mRow.m_UnlockLevel.ToString());

		btnBuy.SetActive(!isLock);
		goDisable.SetActive( isLock );

		spIcon.spriteName = mRow.m_Icon;

		// A material slot is hidden when the entry is locked or when its index or count is zero.
		if (isLock || mRow.m_MatIndex1 == 0 || mRow.m_MatCount1 == 0)
		{
			uiMat1.goMain.SetActive(false);
		}
		else
		{
			uiMat1.goMain.SetActive(true);
			uiMat1.spIcon.spriteName = GameManager.ItemToSpriteName(mRow.m_MatIndex1);
			uiMat1.txtCount.text = mRow.m_MatCount1.ToString();
		}

		if (isLock || mRow.m_MatIndex2 == 0 || mRow.m_MatCount2 == 0)
		{
			uiMat2.goMain.SetActive(false);
		}
		else
		{
			uiMat2.goMain.SetActive(true);
			uiMat2.spIcon.spriteName = GameManager.ItemToSpriteName(mRow.m_MatIndex2);
			uiMat2.txtCount.text = mRow.m_MatCount2.ToString();
		}

		if (isLock || mRow.m_MatIndex3 == 0 || mRow.m_MatCount3 == 0)
		{
			uiMat3.goMain.SetActive(false);
		}
		else
		{
			uiMat3.goMain.SetActive(true);
			uiMat3.spIcon.spriteName = GameManager.ItemToSpriteName(mRow.m_MatIndex3);
			uiMat3.txtCount.text = mRow.m_MatCount3.ToString();
		}
		// SetData always clears the recommend mark, so SetRecommend must be called after it.
		goRecommend.SetActive(false);
	}
}
