/*
 * Detail popup for one stage. OnShow reads the row from Params and fills in the name, map
 * thumbnail, boss mark, drop material, score icons, energy cost, weather and the selected
 * character's panel. The start button follows the same energy check, stage selection and scene
 * load as the selection popups. The character button opens PopupCharacterSelect, and while this
 * popup is enabled, BattleManager.EventSelectCharacter refreshes the character panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupStageSelect2 : PopupBase
{
	//==========================================================
	// const

	public class Params : IParam {
		public Data_Stage_InfoRow mRow;
	}
    protected Params mParam;

	//==========================================================
	// inspector

	public UIButton btnClose;
	public UIButton btnStart;

	public UIButton btnCharacterChange;
	public UILabel txtCharacterLevel;
	public UILabel txtCharacterName;
	public UILabel txtCharacterExp;
	public UISprite spCharacterIcon;
	public UISlider spCharacterExpProgress;

	public UILabel txtStageName;
	public UILabel txtStageMapName;
	public List< GameObject > rateIconOn;
	public List< GameObject > rateIconOff;
	public UIStateToggle iconMaterial;
	public UISprite spMap;
	public UISprite spBoss;
	public UILabel txtUseEnergy;
	public UIStateToggle tgWeather;
	public GameObject goRain;
	public GameObject goNight;

	/// <summary>
	/// Null until OnShow receives params; every read goes through mParam.
	/// </summary>
	private Data_Stage_InfoRow mRow { get { return mParam == null ? null : mParam.mRow; } }

	//==========================================================
	// override functions

	private void Start()
	{
		this.btnClose.SetEventOnClick( delegate( GameObject a )
		{
			this.Hide();
		});

		this.btnStart.SetEventOnClick( delegate( GameObject a )
		{
            if (mRow == null)
            {
                return;
            }

            if (GameManager.GetEnergy() < mRow.m_Energy)
            {
                PopupManager.ActivePopup< PopupADEnergyCharge >();
				return;
			}

			BattleManager.SELECT_STAGE = mRow.m_UniqueIndex;
			UnityEngine.SceneManagement.SceneManager.LoadScene( GameManager.SCENE_BATTLE );

            GameManager.UseEnergy(mRow.m_Energy);
        });

		this.btnCharacterChange.SetEventOnClick( delegate( GameObject a )
		{
			PopupManager.ActivePopup< PopupCharacterSelect >();
		});
	}

	private void OnEnable()
	{
		BattleManager.EventSelectCharacter	+= EventCharacterChange;
	}

	private void OnDisable()
	{
		BattleManager.EventSelectCharacter	-= EventCharacterChange;
	}

	protected override void OnShow( IParam param )
	{
		// mParam must be assigned first, because every line below reads mRow through it.
		mParam = CAST_PARAM<Params>( param );
		
		txtStageName.text	= STR.To( "STAGE_NAME_" , mRow.m_UniqueIndex );
		txtStageMapName.text= STR.To( "STAGE_TITLE_" , mRow.m_StageIndex );
		// The thumbnail name comes from the group number, so group 3 gives "map_thumbnail03".
		spMap.spriteName	= "map_thumbnail0" + ( mRow.m_StageGroup );
        spBoss.SetActive(mRow.GameMode() == eGAME_MODE.BOSS_NEW);
		iconMaterial.SetToggleState( GameManager.ItemToSpriteName( mRow.m_DropItem ) );
		int score = GameManager.STAGE.GetStageScore( mRow.m_UniqueIndex );
		// With a score of 2 and 3 slots, on-icons 0 and 1 are shown and off-icon 2 is shown.
		for ( int i = 0; i < rateIconOn.Count; ++i ) rateIconOn[ i ].SetActive( score > i );
		for ( int i = 0; i < rateIconOff.Count; ++i ) rateIconOff[ i ].SetActive( score <= i );

		txtUseEnergy.text = "-" + mRow.m_Energy;

		eWEATHER weather = ( eWEATHER )mRow.m_Weather;
		goRain.SetActive( weather == eWEATHER.RAIN );
		// Any weather other than RAIN or NIGHT hides both effects.
		goNight.SetActive( weather == eWEATHER.NIGHT );

		UpdateCharacter();
	}

	private void UpdateCharacter()
	{
		int lv = GameManager.CHARACTER.GetCharacterLevel( BattleManager.SELECT_CHARACTER );
		int exp = GameManager.CHARACTER.GetCharacterExp( BattleManager.SELECT_CHARACTER );
		// The bracketed hex codes are NGUI color tags that set the text color inside the label.
		txtCharacterName.text = "[6B533DFF]" + STR.To( "SYS_CHARACTER_NAME_" , BattleManager.SELECT_CHARACTER );
		// Levels are stored from 0, so the label shows the stored level plus 1, and the next
		// level's row is read at that same number.
		txtCharacterLevel.text = "[EC3F00FF] LV." + ( lv + 1 );
		var row = TableManager._DATA_LEVEL.GetRow( lv + 1 );
		// The level counts as maxed when the next row is missing or needs no experience.
		if ( row == null || row.m_NEED_EXP == 0 )
		{
			txtCharacterExp.text = "[6B533DFF] level max";
			spCharacterExpProgress.value = 1;
		}
		else
		{
			txtCharacterExp.text		= "[6B533DFF] Until next level[EC3F00FF] " + ( row.m_NEED_EXP - exp );
			// With 30 exp and 120 needed, the bar is 0.25 full and the label reads 90.
			spCharacterExpProgress.value= ( ( exp ) * 1f ) / ( row.m_NEED_EXP );
		}
		var characterRow = TableManager._DATA_CHA.GetRow( BattleManager.SELECT_CHARACTER );
		spCharacterIcon.spriteName = characterRow.m_Face + "_default";
	}

	protected override void OnHide()
	{

	}

	//==========================================================
	// event listner

	private void EventCharacterChange( string value )
	{
		UpdateCharacter();
	}
}
