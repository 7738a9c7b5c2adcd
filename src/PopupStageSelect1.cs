/*
 * Paged list of NORMAL_NEW and BOSS_NEW stages. OnShow builds the filtered, sorted table once,
 * creates one page item for every 20 rows under the scroll view, and shows how many of them are
 * cleared. Tapping a stage on a page calls EventTabStageButton, which opens PopupStageSelect2 with
 * that row. The holy war button opens PopupStageSelect, and Update redraws the energy display
 * every frame, as the other popup does.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupStageSelect1 : PopupBase
{
	//==========================================================
	// const

	//==========================================================
	// inspector

	public UIButton btnClose;
	public UIButton btnHolyWar;
	public UIButton btnPageDown;
	public UILabel txtHolyWar;

	public GameObject goEnergyFill;
	public GameObject goEnergyEmpty;
	public UILabel txtEnergyEmtpy;
	public UIWidget btnEnergy;

	public GameObject prefabStageListItem;

	public UILabel txtClearCount;

	public UIScrollView view;
	public UICenterOnChild viewCenter;

	//==========================================================
	// valirable

	List<UIEnergy> mEnergyList = new List<UIEnergy>();

	List< Data_Stage_InfoRow > mTableList = new List< Data_Stage_InfoRow >();
	List< UIStageListItem > mStageListItem = new List< UIStageListItem >();

	//==========================================================
	// override functions

	private void Start()
	{
		this.btnClose.SetEventOnClick( delegate( GameObject a )
		{
			this.Hide();
		});

		this.btnEnergy.SetEventOnClick( delegate( GameObject go )
		{
			if ( GameManager.GetEnergy() != GameManager.MAX_ENERGY )
			{
				PopupManager.ActivePopup< PopupADEnergyCharge >();
			}
		});

		this.btnPageDown.SetEventOnClick( delegate( GameObject go )
		{
			// Centers on the child after the one currently centered.
			viewCenter.CenterOn( viewCenter.Centered( true ) + 1 , true );
		});

		this.btnHolyWar.SetEventOnClick( delegate( GameObject go )
		{
			PopupManager.ActivePopup< PopupStageSelect >();
		});
		txtHolyWar.text =	STR.SYS_UI_BTN_HOLY_WAR;
	}

	private void Update()
	{
		UpdateEnergy();
	}

	protected override void OnShow( IParam param )
	{
		UpdateStageList();
	}

	protected override void OnHide()
	{

	}

	//==========================================================
	// 

	private void UpdateEnergy()
	{
		int eng = GameManager.GetEnergy();
		goEnergyFill.SetActive( eng > 0 );
		goEnergyEmpty.SetActive( eng == 0 );
		
		if ( eng == 0 )
		{
			System.DateTime full = GameManager.energyTime.AddSeconds( GameManager.ENERGY_RECOVERY );
			System.TimeSpan left = full - GameManager.nowTime;
			txtEnergyEmtpy.text = left.Minutes.ToString( "d2" ) + ":" + left.Seconds.ToString( "d2" );
		}
		else
		{
			if ( mEnergyList.Count == 0 )
			{
				mEnergyList.AddRange( goEnergyFill.GetComponentsInChildren< UIEnergy >() );
			}
			for ( int i = 0; i < mEnergyList.Count; ++i )
			{
				mEnergyList[ i ].Show( i < eng );
			}
		}
	}

	private void InitTable()
	{
		// The table is built only on the first call; later calls keep the existing list.
		if ( mTableList.Count > 0 ) return;

		foreach ( var pair in TableManager._DATA_STAGE_INFO.m_Data )
		{
			if ( pair.Value.GameMode() == eGAME_MODE.NORMAL_NEW || pair.Value.GameMode() == eGAME_MODE.BOSS_NEW )
				mTableList.Add( pair.Value );
		}
		mTableList.Sort( (a,b)=> { return a.m_StageIndex.CompareTo( b.m_StageIndex ); } );
	}

	private void UpdateStageList()
	{
		InitTable();
		// There are 20 stages per page, so 45 rows give ceil(2.25) = 3 pages.
		int maxPage = Mathf.CeilToInt( mTableList.Count / 20f );
		// Starting from the existing item count means a repeat show creates only the pages still
		// missing.
		for ( int i = mStageListItem.Count; i < maxPage; ++i )
		{
			var instance = GameObject.Instantiate< GameObject >( prefabStageListItem );
			UIWidget widget = instance.GetComponent< UIWidget >();
			
			instance.name			= "page" + i.ToString( "d2" );
			instance.transform.parent		= view.transform;
			// Pages are stacked downward by the widget height, so page 2 sits at -2 times that
			// height.
			instance.transform.localPosition= new Vector3( 0 , i * -widget.localSize.y , 0 );
			instance.transform.localScale	= Vector3.one;
			
			UIStageListItem item = instance.GetComponent< UIStageListItem >();
			// Each page receives its index, the shared sorted table and the tap callback.
			item.SetPage( i , ref mTableList , EventTabStageButton );
			mStageListItem.Add( item );
		}
		// The clear count is recomputed on every show and reads like "12/45".
		int clrCount = 0;
		for ( int i = 0; i < mTableList.Count; ++i )
		{
			if ( GameManager.STAGE.IsClearStage( mTableList[i].m_UniqueIndex ) ) ++clrCount;
		}
		txtClearCount.text = clrCount + "/" + mTableList.Count;
	}

	private void EventTabStageButton( Data_Stage_InfoRow row )
	{
		// The tapped row is passed in Params, and the detail popup reads it in its OnShow.
		PopupManager.ActivePopup< PopupStageSelect2 >( new PopupStageSelect2.Params() { mRow = row } );
	}
}
