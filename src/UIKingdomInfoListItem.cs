/*
 * Shows one account-bonus row as a list entry and passes taps on it to the handler given to
 * SetData. The entry is enabled once the account level reaches the row's unique index. While the
 * row is complete, goComplete shows when HaveAccountReward is false and goTouch shows when it is
 * true.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIDragScrollView))]
public class UIKingdomInfoListItem : MonoBehaviour 
{
	public UISprite spIcon;
	public UIButton btnMain;	
	public GameObject goComplete;
	public GameObject goTouch;
	public UILabel txtTitle;
	public UILabel txtContent;
	public UILabel txtTouchToComplete;
	
	// Data
	public Data_AccountBonusRow dataRow { get; protected set; }
	
	// EVENT
	protected System.Action<UIKingdomInfoListItem> mEventTab;
	
	// Use this for initialization
	void Start () 
	{
		btnMain.SetEventOnClick( (GameObject go) =>
		{
			// Taps are ignored until SetData has stored a row.
			if ( dataRow == null ) { return; }			
			if ( mEventTab != null ) { mEventTab( this ); }			
		});
		
		txtTouchToComplete.text = STR.SYS_UI_TOUCH_TO_COMPLETE;
	}
	
	// Data-Set
	public void SetData( Data_AccountBonusRow row, System.Action<UIKingdomInfoListItem> eve )
	{
		dataRow = row;
		mEventTab = eve;
		
		// Example: at account level 5, rows with unique index 1 to 5 are complete, so their
		// buttons are enabled, and row 6 stays disabled.
		bool isComplete = ( dataRow.m_UniqueIndex <= GameManager.ACCOUNT.accountLevel );		// 달성 여부
		bool isReward = ! GameManager.ACCOUNT.HaveAccountReward( dataRow.m_UniqueIndex );		// 수령 여부
		
		spIcon.spriteName = row.m_Icon;
		
		btnMain.isEnabled = isComplete;		
		goComplete.SetActive( isComplete && isReward );
		goTouch.SetActive( isComplete && ! isReward );
		
		txtTitle.text = STR.To( row.m_Title );
		txtContent.text = STR.To( row.m_Reward );
	}
	
	// grid-position setting
	public void SetGrid( UIGrid grid )
	{
		transform.parent = grid.transform;
		transform.localScale = Vector3.one;
	}
	
	// scrollview-setting
	public void SetScrollView( UIScrollView view )
	{
		GetComponent<UIDragScrollView>().scrollView = view;
	}
}
