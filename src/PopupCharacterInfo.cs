using UnityEngine;

using System;

using System.Collections.Generic;

/// <summary>
/// Shows stats and the gear slots for BattleManager.SELECT_CHARACTER.
/// </summary>
public class PopupCharacterInfo : PopupBase
{
    /// <summary>
    /// 닫기 버튼
    /// </summary>
    public UIButton btnClose;


    /// <summary>
    /// 체력 수치
    /// </summary>
    public UILabel txtHp;

    /// <summary>
    /// 공격력 수치
    /// </summary>
    public UILabel txtAtk;

    /// <summary>
    /// 방어력 수치
    /// </summary>
    public UILabel txtDef;

    /// <summary>
    /// 이동 속도 수치
    /// </summary>
    public UILabel txtMoveSpd;

    /// <summary>
    /// 공격 속도 수치
    /// </summary>
    public UILabel txtAtkSpd;

    /// <summary>
    /// 크리티컬 확률 수치
    /// </summary>
    public UILabel txtCriChance;

    /// <summary>
    /// 크리티컬 데미지 수치
    /// </summary>
    public UILabel txtCriDamage;

    /// <summary>
    /// 리전 수치
    /// </summary>
    public UILabel txtHpRegen;


    /// <summary>
    /// 캐릭터 설명 텍스트
    /// </summary>
    public UILabel txtContent;

    /// <summary>
    /// 장비 정보 여부 텍스트
    /// </summary>
    public UILabel txtEquipInfo;


    /// <summary>
    /// 무장을 하지 않았을 때 나옴
    /// </summary>
    public UILabel[] txtEquipEmptys;


    //.....좀 잉여스럽지만
    protected DataCharacter mData;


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




        /// <summary>
        /// item must not be null; only an empty mRow is handled, showing the empty slot.
        /// </summary>
        public void UpdateEquipInfo(DataItem item)
        {

            Data_Cha_ItemRow row = item.mRow;


            goNone.SetActive(row == null);
            goInfo.SetActive(row != null);
            iconEquip.SetActive(row != null);

            // The empty slot state is set before returning so no old item info stays visible.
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

    public List<UIEquipInfo>    uiEquips;

    private void Start()
    {

        btnClose.SetEventOnClick( a => {

            Hide(null);
        
        } );

        txtEquipInfo.text = STR.SYS_UI_POPUP_CHAR_INFO_EQUIP_INFO;

        foreach( var it in txtEquipEmptys )
        {
            it.text = STR.SYS_UI_POPUP_CHAR_INFO_EQUIP_EMPTY;
        }

    }

    protected override void OnShow( PopupBase.IParam param )
    {


        //선택된 인덱스로 가져 옴
        mData = new DataCharacter( BattleManager.SELECT_CHARACTER, GameManager.CHARACTER.GetCharacterLevel( BattleManager.SELECT_CHARACTER ) );

        UpdateHeroInfo();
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

        //캐릭터 설명 텍스트
        txtContent.text = STR.To("SYS_CHARACTER_INFO_", BattleManager.SELECT_CHARACTER);

        //캐릭터 수치 표시
        txtHp.text = mData.GetTypeValue(eLEVEL_TYPE.MAX_HP);
        txtAtk.text = mData.GetTypeValue(eLEVEL_TYPE.ATTACK);
        txtDef.text = mData.GetTypeValue(eLEVEL_TYPE.SHIELD);
        txtMoveSpd.text = mData.GetTypeValue(eLEVEL_TYPE.MOVE_SPEED);
        txtAtkSpd.text = mData.GetTypeValue(eLEVEL_TYPE.ATTACK_SPEED);
        txtCriChance.text = mData.GetTypeValue(eLEVEL_TYPE.CRI_CHANCE);
        txtCriDamage.text = mData.GetTypeValue(eLEVEL_TYPE.CRI_DAMAGE);
        txtHpRegen.text = mData.GetTypeValue(eLEVEL_TYPE.HP_REGEN);

    }

    
    /// <summary>
    /// 장비 화면 업데이트
    /// </summary>
    void UpdateEquipInfo()
    {
        for (int ii = 0; ii < uiEquips.Count; ii++)
        {
            //인덱스는 직접 계산 할수 밖에
            // 선택된 캐릭터의 장비 정보를 가져와서 그린다
            uiEquips[ii].UpdateEquipInfo( DataItem.GetItem(BattleManager.SELECT_CHARACTER, GameManager.IndexOfPart(ii) ) );

        }
    }
}
