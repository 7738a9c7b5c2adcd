/*
 * Shows one kingdom bonus table row as a list entry. SetData looks up the row's character and sets
 * the face icon, then fills four UIData blocks, one for each clear-stage and bonus pair. Each
 * block builds its title and bonus labels from string keys, with the bonus value put into the
 * [#BONUS] slot. SetGrid and SetScrollView attach the entry to a grid and a scroll view.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIDragScrollView))]
public class UIKingdomBonusListItem : MonoBehaviour 
{
	public UISprite spIcon;
	
	[System.Serializable]
	public class UIData
	{
		public UIButton btnMain;
		public UILabel txtTitle;
		public UILabel txtBonus;

		public GameObject goClear;

		public void Set( string character, int stageidx, int material, int bonus )
		{
			// One flag sets both the button's enabled state and the clear marker, so a stage not
			// yet cleared by this character shows a disabled button and no marker.
			bool active = GameManager.STAGE.IsClearStage( stageidx, character );			
			btnMain.isEnabled = active;
			goClear.SetActive( active );			
			
			txtTitle.text = STR.To( "SYS_UI_KINGDOM_BONUS_STAGE_", stageidx );
			txtBonus.text = STR.To( "SYS_UI_KINGDOM_BONUS_ITEM_", material ).Replace( "[#BONUS]", bonus.ToString() );			
		}
	}
	
	public UIData data1;
	public UIData data2;
	public UIData data3;
	public UIData data4;
	
	// Use this for initialization
	void Start () {
	}
	public void SetData( Data_KingdomBonusRow row )
	{	
		Data_ChaRow charRow = TableManager._DATA_CHA.GetRow( row.m_CharIndex );
		// If the character index is unknown, the icon and all four blocks keep whatever they
		// showed before.
		if ( charRow == null ){ return; }
		spIcon.spriteName = UIFace.To( charRow.m_Face, UIFace.eFACE.NORMAL );
		
		data1.Set( row.m_CharIndex, row.m_ClearStage1, row.m_BonusItem1, row.m_BonusValue1 );
		data2.Set( row.m_CharIndex, row.m_ClearStage2, row.m_BonusItem2, row.m_BonusValue2 );
		data3.Set( row.m_CharIndex, row.m_ClearStage3, row.m_BonusItem3, row.m_BonusValue3 );
		data4.Set( row.m_CharIndex, row.m_ClearStage4, row.m_BonusItem4, row.m_BonusValue4 );	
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
	
	// Update
	public void Refresh()
	{
	}
}
