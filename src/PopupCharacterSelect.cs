using UnityEngine;
using System.Collections.Generic;

using System;
using UnityEngine.SceneManagement;
/// <summary>
/// Hero list for picking, buying with cash or gold, or trying a hero in the experience stage.
/// </summary>
public class PopupCharacterSelect : PopupBase {

    /// <summary>
    /// 닫기 버튼
    /// </summary>
    public UIButton btnClose;

    /// <summary>
    /// 변경 버튼
    /// </summary>
    public UIButton btnChange;

    /// <summary>
    /// 체험 버튼
    /// </summary>
    public UIButton btnExperience;

    /// <summary>
    /// 구입 버튼
    /// </summary>
    public UIButton btnBuy;


    /// <summary>
    /// 캐릭터 이름 텍스트
    /// </summary>
    public UILabel txtName;

    /// <summary>
    /// 캐릭터 설명 텍스트
    /// </summary>
    public UILabel txtContent;

    /// <summary>
    /// 체험 버튼 텍스트 
    /// </summary>
    public UILabel txtExperience;

    /// <summary>
    /// 구입 버튼 텍스트
    /// </summary>
    public UILabel txtBuy;

    /// <summary>
    /// 변경 버튼 텍스트
    /// </summary>
    public UILabel txtChange;


    /// <summary>
    /// 타이틀 텍스트
    /// </summary>
    public UILabel txtTitle;

    /// <summary>
    /// 캐릭터 그리드
    /// </summary>
    public UIGrid gridList;

    //
    // 고용 여부에 따른 버튼 온오프
    //
    /// <summary>
    /// 잠김 여부에 따른 온오프 할껀디..? 맥스값은 
    /// </summary>
    public GameObject[] goInfoType;


    /// <summary>
    /// 캐릭터 리스트 프리팹
    /// </summary>
    public GameObject prefabItem;

    protected List<UICharacterItem> mListItem = new List<UICharacterItem>();

    UICharacterItem mSelectItem;

    /// <summary>
    /// 장비 정보 여부 텍스트
    /// </summary>
    public UILabel txtEquipInfo;

    /// <summary>
    /// 무장을 하지 않았을 때 나옴
    /// </summary>
    public UILabel[] txtEquipEmptys;


    private List<Data_ChaRow> mTableList = new List<Data_ChaRow>();
    private void Start()
    {

        btnClose.SetEventOnClick( a => {

            Hide(null);
        
        } );

        btnChange.SetEventOnClick( a => {

            if (null != mSelectItem)
            {
                // Nothing changes when no hero is selected; the popup still closes.
                BattleManager.SELECT_CHARACTER = mSelectItem.dataRow.m_UniqueIndex;
            }
		
		    Hide(null);
        
        } );

        btnBuy.SetEventOnClick( a =>
        {

            if (null != mSelectItem)
            {

                //캐쉬 가 있으면 캐쉬 우선
                if( mSelectItem.shopRow.m_CashPrice > 0 )
                {
                    //캐쉬 우선
                    PopupMessageBoxYN.Show( STR.SYS_POPUP_BUY_CHARACTER.Replace("[#CASH]", mSelectItem.shopRow.m_CashPrice.ToString() ), tf =>
                    {
                        if( tf )
                        {
                            //캐릭터 구매 처리를 하도록 한다
                            string charType = mSelectItem.dataRow.m_UniqueIndex;
                            int    price = mSelectItem.shopRow.m_CashPrice;

                            //계산을 하면
                            if (GameManager.UseCash(mSelectItem.shopRow.m_CashPrice))
                            {
                                // Unlock happens only after UseCash succeeds, so a failed payment
                                // leaves the hero locked.
                                GameManager.CHARACTER.SetCharacterState(charType, eCHARACTER_STATE.UNLOCK);

                                //구입시 생성 가능상태로 해주며,
                                BattleManager.SELECT_CHARACTER = charType;

                                UpdateCharacterState();
                                UpdateHeroInfo();
                                UpdateHeroFace();
                                // Refreshes state, toggles, faces and info so the bought hero
                                // shows as owned and selected.
                                UpdateSelectInfo();

                                AnalyticsManager.GemTrackingUse( price , eTRACKING_TYPE.characterShop , eTRACKING_ID.unlockCharacter(charType) );
                            }
                        }
                    } );
                }
                else if( mSelectItem.shopRow.m_GoldPrice > 0 )
                {
                    //골드 구매
                    PopupMessageBoxYN.Show( STR.SYS_POPUP_BUY_CHARACTER_GOLD.Replace("[#COIN]", mSelectItem.shopRow.m_GoldPrice.ToString() ), tf =>
                    {
                        if( tf )
                        {
                            //캐릭터 구매 처리를 하도록 한다
                            string charType = mSelectItem.dataRow.m_UniqueIndex;
                            int    price = mSelectItem.shopRow.m_GoldPrice;

                            //계산을 하면
                            if (GameManager.UseCoin(mSelectItem.shopRow.m_GoldPrice))
                            {
                                GameManager.CHARACTER.SetCharacterState(charType, eCHARACTER_STATE.UNLOCK);

                                //구입시 생성 가능상태로 해주며,
                                BattleManager.SELECT_CHARACTER = charType;

                                UpdateCharacterState();
                                UpdateHeroInfo();
                                UpdateHeroFace();
                                UpdateSelectInfo();

                                // Gold purchases are logged through the same gem tracking call as
                                // cash.
                                AnalyticsManager.GemTrackingUse( price , eTRACKING_TYPE.characterShop , eTRACKING_ID.unlockCharacter(charType) );
                            }
                        }
                    } );
                }

            }

        } );

        btnExperience.SetEventOnClick( a =>
        {

            if (null != mSelectItem)
            {
                //경험 지역으로 설정한 후 게임 씬을 보낸 다
                BattleManager.SELECT_STAGE = BattleManager.EXPERIENCE_STAGE;
                BattleManager.EXPERIENCE_CHARACTER = mSelectItem.dataRow.m_UniqueIndex;

                SceneManager.LoadScene(GameManager.SCENE_BATTLE);
            }

        } );


        //텍스트 로컬 설정
        txtExperience.text = STR.SYS_UI_BNT_EXPERIENCE;
        txtBuy.text = STR.SYS_UI_BNT_BUY;
        txtChange.text = STR.SYS_UI_BNT_CHANGE;

        txtEquipInfo.text = STR.SYS_UI_POPUP_CHAR_INFO_EQUIP_INFO;
        txtTitle.text = STR.SYS_UI_TITLE_CHARACTER_SELECT;

        foreach( var it in txtEquipEmptys )
        {
            it.text = STR.SYS_UI_POPUP_CHAR_INFO_EQUIP_EMPTY;
        }

    }

    protected override void OnShow( PopupBase.IParam param )
    {

        InitializeTable();
        CreateList();

        // Selection comes from the current character each show; it is null if that hero is not in
        // the list.
        mSelectItem = mListItem.Find( a => a.dataRow.m_UniqueIndex == BattleManager.SELECT_CHARACTER );

        UpdateCharacterState();
        UpdateHeroInfo();
        UpdateHeroFace();
        UpdateSelectInfo();
        UpdateEquipInfo();
    }

    protected override void OnHide()
    {
    }

    /// <summary>
    /// 캐릭터 화면 업데이트
    /// </summary>
    void UpdateHeroInfo()
    {

        for (int ii = 0; ii < mListItem.Count; ii++)
        {
            mListItem[ii].UpdateInfo();
            mListItem[ii].btnToggle.value = ( mSelectItem == mListItem[ii] );

            //이벤트 넣는당..
            mListItem[ii].btnToggle.SetEventOnClick( (go) => {

                //선택 변경을 하도록 한다
                mSelectItem = mListItem.Find(a => a.btnToggle.gameObject == go);


                UpdateCharacterState();
                UpdateHeroFace();
                UpdateSelectInfo();
                UpdateEquipInfo();
            });
        }
    }

    void UpdateHeroFace()
    {
        for (int ii = 0; ii < mListItem.Count; ii++)
        {

            if (mListItem[ii].dataRow == null)
                continue;

            mListItem[ii].Select(mSelectItem == mListItem[ii]);

        }
    }


    /// <summary>
    /// 선택된 캐릭터의 정보 화면 업데이트
    /// </summary>
    void UpdateSelectInfo()
    {

        if (null == mSelectItem || mSelectItem.dataRow == null )
        {
            txtName.text = string.Empty;
            txtContent.text = string.Empty;

            return;
        }


        string charType = mSelectItem.dataRow.m_UniqueIndex;
        var shop = mSelectItem.shopRow;

        //이름 , 메시지 
        txtName.text = STR.To("SYS_CHARACTER_NAME_" , charType);
        txtContent .text = STR.To("SYS_CHARACTER_INFO_" , charType);

        //언락 정보에 따라...온오프 이다..
        goInfoType[0].SetActive(mSelectItem.isUnLock);
        goInfoType[1].SetActive(!mSelectItem.isUnLock);

        //버튼 기능 세팅
        btnBuy.SetActive(!mSelectItem.isUnLock);
        // Cash heroes can always be bought; gold heroes need the account level to reach
        // shop.m_Level.
        btnBuy.isEnabled = (shop.m_CashPrice > 0 || ( shop.m_GoldPrice > 0 && shop.m_Level <= GameManager.ACCOUNT.accountLevel));

        //잠김 해제가 되어 있는 상태에선 변경 버튼
        btnChange.SetActive(mSelectItem.isUnLock);


    }

    void InitializeTable()
    {
        //생성 여부 확인
        if (mTableList.Count > 0)
            return;

        //타입 체크
        foreach (var it in TableManager._DATA_CHA.m_Data.Values)
        {
            // Only playable rows are listed.
            if (!it.IsPlayerble())
                continue;

            mTableList.Add(it);
        }

        mTableList.Sort((a, b) => {

            var aShop = TableManager._DATA_SHOP_CHARACTER.GetRow(a.m_UniqueIndex);
            var bShop = TableManager._DATA_SHOP_CHARACTER.GetRow(b.m_UniqueIndex);

            // Rows with no shop entry sort after rows that have one.
            if (aShop == null || bShop == null)
                return (aShop == null ? 1 : 0) - (bShop == null ? 1 : 0);

            return (aShop.m_Order.CompareTo(bShop.m_Order));
        });
    }

    /// <summary>
    /// 캐릭터의 상태에 따른 행동을 하기 위해서 리스트를 다시 체크 하도록 한다
    /// </summary>
    void UpdateCharacterState()
    {

        foreach (var it in mTableList)
        {
            string charType = it.m_UniqueIndex;
            var shop = TableManager._DATA_SHOP_CHARACTER.GetRow(charType);

            if (shop == null)
                continue;

            //캐릭터 상태를 받아온다
            eCHARACTER_STATE state = GameManager.CHARACTER.GetCharacterState(charType);


            //아직 상태가 정해지지 않았다면...
            if (state == eCHARACTER_STATE.NONE)
            {
                //현재 캐릭터 리스트의 값을 비교한다
                if (shop.m_Level == 0 && shop.m_CashPrice == 0)
                {
                    state = eCHARACTER_STATE.UNLOCK;
                }

                if (mSelectItem != null && mSelectItem.dataRow.m_UniqueIndex == shop.m_UniqueIndex && mSelectItem.isUnLock)
                {
                    state = eCHARACTER_STATE.UNLOCK;
                }
            }

            //상태값 설정
            GameManager.CHARACTER.SetCharacterState(charType, state );

        }


    }

    /// <summary>
    /// 캐릭터 별로 장비 렌더링
    /// </summary>
    void UpdateEquipInfo()
    {
        // Equipment slots keep their old content when nothing is selected.
        if (mSelectItem == null || mSelectItem.dataRow == null )
            return;

        for (int ii = 0; ii < uiEquips.Count; ii++)
        {
            //인덱스는 직접 계산 할수 밖에
            // 선택된 캐릭터의 장비 정보를 가져와서 그린다
            uiEquips[ii].UpdateEquipInfo(DataItem.GetItem(mSelectItem.dataRow.m_UniqueIndex, GameManager.IndexOfPart(ii)));

        }
    }

    void CreateList()
    {

        //생성 여부 확인
        if (mListItem.Count > 0)
            return;

        //타입 체크
        for (int ii = 0; ii < mTableList.Count; ii++ )
        {

            GameObject clone = GameObject.Instantiate(prefabItem);

            clone.transform.parent = gridList.transform;
            clone.transform.localScale = Vector3.one;

            //리스트에 나타내 준다
            var listItem = clone.GetComponent<UICharacterItem>();

            listItem.SetData(mTableList[ii] );

            mListItem.Add(listItem);
        }

        gridList.Reposition();

    }

    /// <summary>
    /// 장비 4부위 개별
    /// </summary>
    [Serializable]
    public class UIEquipInfo
    {
        /// <summary>
        /// 장비 아이콘
        /// </summary>
        public UIItemIcon iconEquip;
        /// <summary>
        /// 장비 속성
        /// </summary>
        public UILabel txtEquipStat;
        /// <summary>
        /// 장비 랭크
        /// </summary>
        public UILabel txtEquipRank;
        /// <summary>
        /// 장비 랭크 이름
        /// </summary>
        public UILabel txtEquipRankName;
        /// <summary>
        /// 장비 랭크 값
        /// </summary>
        public UILabel txtEquipRankValue;

        public GameObject goNone;
        public GameObject goInfo;




        public void UpdateEquipInfo(DataItem item)
        {

            Data_Cha_ItemRow row = item.mRow;


            goNone.SetActive(row == null);
            goInfo.SetActive(row != null);
            iconEquip.SetActive(row != null);

            if (row == null)
                return;

            iconEquip.SetData(item);

            //레어가 뜰 차례입니다....장비 스탯이 나온다
            txtEquipStat.text = row.ToValueString(item.mBonus);
            txtEquipRank.text = row.m_Rank.ToString();
            txtEquipRankName.text = row.ToTypeString();
            txtEquipRankValue.text = row.ToFixedValueString();
        }    
    }

    public List<UIEquipInfo> uiEquips;
}
