/*
 * Stage selection popup whose centered view has two pages: index 0 holds the stage-group toggles
 * and difficulty slots, and index 1 holds a randomly picked holy war stage. OnShow builds a cache
 * that groups the stage table by group, then refreshes the group toggles, difficulty slots, start
 * button and holy war info. The chosen group and level are stored in PlayerPrefs, and the level is
 * kept separately for each group. Both start buttons take the same path: resolve a row, open the
 * energy-charge popup if energy is below its cost, and otherwise set BattleManager.SELECT_STAGE,
 * load the battle scene and spend the energy. Update redraws the energy display every frame.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class PopupStageSelect : PopupBase
{
	//==========================================================
	// const

	//==========================================================
	// inspector

	public UIButton btnClose;
	public UIButton btnStart;

	public UILabel txtTitle;

	public UIButton btnHolyWar;
	public UIButton btnHolyWarArrow;
	public UILabel txtHolyWar;

	/// <summary>
	/// One difficulty slot; its index in uiDifficults matches the row index inside the selected
	/// group's sorted list.
	/// </summary>
	[System.Serializable]
	public class UIDifficult
	{
		public UIToggle btnToggle;
		public GameObject goLock;
		public GameObject goNext;
		public UILabel txtRecommend;
		public UILabel txtUnlockText;

		/// <summary>
		/// Locking also hides the next marker, but unlocking leaves goNext as it was, so
		/// UpdateStageDifficult sets goNext before it calls Lock.
		/// </summary>
		public void Lock( bool tf , string text )
		{
			goLock.SetActive( tf );
			txtUnlockText.text = text;
			if ( tf == true ) goNext.SetActive( false );
		}

		public void Select( bool tf )
		{
			btnToggle.value = tf;
		}
	}
	[System.Serializable]
	public class UIStage
	{
		public UIToggle btnToggle;
		public UILabel txtName;
		public UISprite spNew;
		public UISprite spLock;
	}
	public List<UIDifficult> uiDifficults;
	public List<UIStage> uiStages;

	public GameObject goEnergyFill;
	public GameObject goEnergyEmpty;
	public UILabel txtEnergyEmtpy;
	public UIWidget btnEnergy;
	public UILabel txtEnergyCost;

	public UICenterOnChild viewCenter;
	public UIButton btnStageSelectBack;
	public UILabel txtUpPoint;

	// holy war
	public UILabel txtHolyWarIntro;
	public UILabel txtHolyWarCaution;
	public UILabel txtHolyWarTip;
	public UIButton btnHolyWarStart;
	public UILabel txtHolyWarEnergy;

	//==========================================================
	// valirable

	List<UIEnergy> mEnergyList = new List<UIEnergy>();

	//==========================================================
	// private

	// stage table caacher
	Dictionary<int, List<Data_Stage_InfoRow>> mGroupToList = new Dictionary<int, List<Data_Stage_InfoRow>>();

	// holy war
	CChanceData<Data_Stage_InfoRow> mHolyWarDatas = new CChanceData<Data_Stage_InfoRow>();
	Data_Stage_InfoRow mHolyWarStageInfo;
	/// <summary>
	/// The pool is filled only while it is empty, with every HOLYWAR row at the same weight of 10.
	/// The pick is cached and returned on later reads until the setter assigns a new value;
	/// assigning null makes the next read draw again.
	/// </summary>
	Data_Stage_InfoRow holyWarStageInfo
	{
		get
		{
			if ( mHolyWarDatas._Count == 0 )
			{
				foreach ( var row in TableManager._DATA_STAGE_INFO.m_Data.Values )
				{
					if ( row.GameMode() != eGAME_MODE.HOLYWAR ) continue;
					mHolyWarDatas.AddData( row , 10 );
				}
			}
			if ( mHolyWarStageInfo == null ) mHolyWarStageInfo = mHolyWarDatas.GetRandom();
			return mHolyWarStageInfo;
		}
		set
		{
			mHolyWarStageInfo = value;
		}
	}

	//==========================================================
	// override functions

	private void Start()
	{
		this.btnClose.SetEventOnClick(delegate( GameObject a )
		{
			this.Hide();
		});

		this.btnStart.SetEventOnClick( delegate( GameObject a )
		{
			// GetStageInfo returns null when the stored group or level has no row in the table,
			// and the tap then does nothing.
			Data_Stage_InfoRow row = GetStageInfo();
			if ( row == null )
			{
				return;
			}
			
			if ( GameManager.GetEnergy() < row.m_Energy )
			{
				PopupManager.ActivePopup< PopupADEnergyCharge >();
				return;
			}

			// The stage is recorded before the scene load so the battle scene can read which stage
			// to run.
			BattleManager.SELECT_STAGE = row.m_UniqueIndex;
			UnityEngine.SceneManagement.SceneManager.LoadScene( GameManager.SCENE_BATTLE );

			GameManager.UseEnergy( row.m_Energy );
		});

		this.btnClose.SetEventOnClick( delegate( GameObject a )
		{
			this.Hide();
		});

		this.btnEnergy.SetEventOnClick(delegate(GameObject go)
		{
			// The charge popup opens only when energy is below the maximum; at full energy the tap
			// does nothing.
			if ( GameManager.GetEnergy() != GameManager.MAX_ENERGY )
			{
				PopupManager.ActivePopup< PopupADEnergyCharge >();
			}
		});

		this.btnHolyWar.SetEventOnClick( delegate( GameObject a )
		{
			txtTitle.text = STR.SYS_POPUP_HOLY_WAR_TITLE;
			// Centers the view on child index 1, the holy war page; the back button returns to
			// index 0.
			viewCenter.CenterOn( 1 );

			Data_Stage_InfoRow row = holyWarStageInfo;
			if ( row == null ) return;
			// The cost is shown negated, so a cost of 5 reads "-5".
			txtHolyWarEnergy.text = ( -row.m_Energy ).ToString();
		});
		txtHolyWar.text =	STR.SYS_UI_BTN_HOLY_WAR;
		btnStageSelectBack.SetEventOnClick( delegate( GameObject a )
		{
			txtTitle.text = STR.SYS_POPUP_STAGE_SELECT_TITLE;
			viewCenter.CenterOn( 0 );
		});

		// holy war
		txtHolyWarIntro.text	= STR.SYS_POPUP_HOLY_WAR_INTRO;
		txtHolyWarCaution.text	= STR.SYS_POPUP_HOLY_WAR_CAUTION;
		txtHolyWarTip.text		= STR.SYS_POPUP_HOLY_WAR_TIP;
		btnHolyWarStart.SetEventOnClick( delegate( GameObject a )
		{
			Data_Stage_InfoRow row = holyWarStageInfo;
			if ( row == null )
			{
				return;
			}
			
			if ( GameManager.GetEnergy() < row.m_Energy )
			{
				PopupManager.ActivePopup< PopupADEnergyCharge >();
				return;
			}
			
			BattleManager.SELECT_STAGE = row.m_UniqueIndex;
			UnityEngine.SceneManagement.SceneManager.LoadScene( GameManager.SCENE_BATTLE );
			
			GameManager.UseEnergy( row.m_Energy );
		} );
	}

	private void Update()
	{
		UpdateEnergy();
	}

	protected override void OnShow( IParam param )
	{
		// The table must be built first, because every Update call after it reads mGroupToList.
		InitializeTable();

		UpdateStageDifficult();
		UpdateStageInfo();
		UpdateStartButton();

		UpdateHolyWarInfo();

		EventUpPointChange();
	}

	protected override void OnHide()
	{

	}

	//==========================================================
	// event listner

	int selectGroup
	{
		// The default is 0, the first group, when nothing has been saved yet.
		get { return PlayerPrefs.GetInt( "SELECT_STAGE_GROUP" , 0 ); }
		set { PlayerPrefs.SetInt( "SELECT_STAGE_GROUP" , value ); }
	}
	int selectLevel
	{
		// The key includes the current group, so each group remembers its own difficulty, and
		// changing selectGroup changes which saved level is read.
		get { return PlayerPrefs.GetInt( "SELECT_STAGE_LEVLE_" + selectGroup , 0 );  }
		set { PlayerPrefs.SetInt( "SELECT_STAGE_LEVLE_" + selectGroup , value ); }
	}

	private void OnEnable()
	{
		// Subscribed while enabled and removed in OnDisable, so the up-point label follows account
		// changes only while the popup is active.
		GameManager.ACCOUNT.EventChangeTotalUpPoint += EventUpPointChange;
	}

	private void OnDisable()
	{
		GameManager.ACCOUNT.EventChangeTotalUpPoint -= EventUpPointChange;
	}

	private void EventUpPointChange()
	{
		this.txtUpPoint.text = GameManager.ACCOUNT.totalUpPoint.ToString();
	}

	private void UpdateHolyWarInfo()
	{
		txtTitle.text = STR.SYS_POPUP_HOLY_WAR_TITLE;
		Data_Stage_InfoRow row = holyWarStageInfo;
		if ( row == null ) return;
		txtHolyWarEnergy.text = ( -row.m_Energy ).ToString();
	}

	//==========================================================
	// 

	private void UpdateEnergy()
	{
		int eng = GameManager.GetEnergy();
		// The fill object is activated before the icons are gathered below, because
		// GetComponentsInChildren skips inactive children by default.
		goEnergyFill.SetActive( eng > 0 );
		goEnergyEmpty.SetActive( eng == 0 );
		
		if ( eng == 0 )
		{
			// Time left is the last energy time plus the recovery period, minus now. Only the
			// Minutes and Seconds parts are printed, so 4 min 7 s reads 04:07.
			System.DateTime full = GameManager.energyTime.AddSeconds( GameManager.ENERGY_RECOVERY );
			System.TimeSpan left = full - GameManager.nowTime;
			txtEnergyEmtpy.text = left.Minutes.ToString( "d2" ) + ":" + left.Seconds.ToString( "d2" );
		}
		else
		{
			// The icons are gathered once and then reused on every later frame.
			if ( mEnergyList.Count == 0 )
			{
				mEnergyList.AddRange( goEnergyFill.GetComponentsInChildren< UIEnergy >() );
			}
			for ( int i = 0; i < mEnergyList.Count; ++i )
			{
				// The first eng icons are lit; with 3 energy and 5 icons, icons 0 to 2 are lit.
				mEnergyList[ i ].Show( i < eng );
			}
		}
	}

	//==========================================================
	// 

	private void UpdateStageInfo()
	{
		for ( int i = 0; i < uiStages.Count; ++i )
		{
			// Toggle i stands for cache key i, which is m_StageGroup minus 1.
			uiStages[ i ].btnToggle.value = selectGroup == i;
			uiStages[ i ].btnToggle.SetEventOnClick( delegate( GameObject go )
			{
				// Every closure created in a for loop shares the same loop variable, so the
				// handler finds the index of the clicked toggle instead of using i.
				this.selectGroup = this.uiStages.FindIndex( a => a.btnToggle.gameObject == go );
				this.UpdateStageDifficult();
				this.UpdateStartButton();
			} );
			uiStages[ i ].txtName.text = STR.To( "STAGE_TITLE_" , i + 1 );

			bool isNew = false;
			int lock_count = 0;
			int items_count = mGroupToList[ i ].Count;
			for ( int k = 0; k < items_count; ++k )
			{
				var row = mGroupToList[ i ][ k ];
				// A row is locked when it names a prerequisite stage in m_Unlock that has not been
				// cleared; 0 means no prerequisite.
				bool lck = row.m_Unlock != 0 && GameManager.STAGE.IsClearStage( row.m_Unlock ) == false;
				// The group shows as new if any unlocked row is new, and the check stops once one
				// is found.
				if ( isNew == false && lck == false ) isNew = GameManager.STAGE.IsNewStage( row.m_UniqueIndex );
				lock_count += lck ? 1 : 0;
			}
			uiStages[ i ].spNew.SetActive( isNew );
			// The lock icon is shown only when every row in the group is locked.
			uiStages[ i ].spLock.SetActive( lock_count == items_count );
		}
	}

	private void UpdateStageDifficult()
	{
		int gid = selectGroup;
		if ( mGroupToList.ContainsKey( gid ) == false )
		{
			Debug.Log( "stage group is missing : " + gid );
			for ( int i = 0; i < uiDifficults.Count; ++i ) uiDifficults[ i ].Lock( true , "table is missing" );
			return;
		}

		// Only as many slots as both rows and widgets allow are filled; with 3 rows and 4 slots,
		// slot 3 is locked by the loop at the end.
		int items_count = Mathf.Min( mGroupToList[ gid ].Count , uiDifficults.Count );
		for ( int i = 0; i < items_count; ++i )
		{
			Data_Stage_InfoRow row = mGroupToList[ gid ][ i ];
			bool locked = row.m_Unlock != 0 && GameManager.STAGE.IsClearStage( row.m_Unlock ) == false;
            // The next marker marks a stage that is unlocked but not yet cleared.
            uiDifficults[i].goNext.SetActive(!locked && (GameManager.STAGE.IsClearStage(row.m_UniqueIndex) == false));
			uiDifficults[ i ].Lock( locked , STR.To( "STAGE_UNLOCK_TEXT_" , row.m_UniqueIndex ) );
			uiDifficults[ i ].Select( selectLevel == i );
			uiDifficults[ i ].txtRecommend.text = row.m_Recommend.ToString();
			uiDifficults[ i ].btnToggle.SetEventOnClick( delegate( GameObject go )
			{
				// The index is looked up from the clicked toggle for the same closure reason as in
				// UpdateStageInfo.
				this.selectLevel = this.uiDifficults.FindIndex( a => a.btnToggle.gameObject == go );
				this.UpdateStartButton();
			} );
		}
		for ( int i = items_count; i < uiDifficults.Count; ++i ) uiDifficults[ i ].Lock( true , "table is missing" );
	}

	private void UpdateStartButton()
	{
		// The button is enabled when a row exists and its prerequisite is absent or cleared; the
		// cost label is updated only in that case.
		Data_Stage_InfoRow row = GetStageInfo();
		if ( row != null &&
			( row.m_Unlock <= 0 || GameManager.STAGE.IsClearStage( row.m_Unlock ) == true ) )
		{
			btnStart.isEnabled = true;
			txtEnergyCost.text = (- row.m_Energy).ToString();
		}
		else
		{
			btnStart.isEnabled = false;
		}
	}

	private Data_Stage_InfoRow GetStageInfo()
	{
		return GetStageInfo( selectGroup , selectLevel );
	}

	/// <summary>
	/// Returns null when the group is not cached or the level is not below the group's row count.
	/// </summary>
	private Data_Stage_InfoRow GetStageInfo( int group , int level )
	{
		if ( mGroupToList.ContainsKey( group ) == false )
		{
			return null;
		}
		if ( mGroupToList[ group ].Count < 0 || mGroupToList[ group ].Count <= level )
		{
			return null;
		}
		return mGroupToList[ group ][ level ];
	}

	private void InitializeTable()
	{
		// Built once; the cache stays filled for later shows.
		if ( mGroupToList.Count == 0 )
		{
			foreach ( var data in TableManager._DATA_STAGE_INFO.m_Data.Values )
			{
				// Groups in the table start at 1 and are keyed from 0, so group 1 maps to
				// uiStages[0].
				int i = data.m_StageGroup - 1;
				if ( mGroupToList.ContainsKey( i ) == false )
				{
					mGroupToList.Add( i , new List< Data_Stage_InfoRow >() );
				}
				mGroupToList[ i ].Add( data );
				// Each list is sorted by m_StageIndex, so a row's position is its difficulty slot.
				mGroupToList[ i ].Sort( ( a , b ) => a.m_StageIndex.CompareTo( b.m_StageIndex ) );
			}
		}
	}
}
