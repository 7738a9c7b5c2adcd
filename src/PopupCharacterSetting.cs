/*
 * Drives a character screen popup with three toggle tabs: stats and equipment with level-up, a
 * skill list, and a point-based upgrade panel. OnShow builds the hero list once from the character
 * table, selects the hero matching BattleManager.SELECT_CHARACTER, and runs each Update method.
 * Every later change goes through mCharacterSelectItem, the shared selection that every Update
 * method reads, and each refresh re-reads levels, exp, upgrades and currencies from GameManager.
 * Level-ups and card upgrades run as coroutines that spend resources, animate, then refresh the
 * panels. OnHide and HideUpgradeCard stop all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopupCharacterSetting : PopupBase
{
    /// <summary>
    /// Binds one equipment slot's widgets; the popup keeps a list of these and fills slot i with
    /// the item for GameManager.IndexOfPart(i).
    /// </summary>
    [Serializable]
    public class UIEquipInfo
    {
        public UIItemIcon iconEquip;

        public UILabel txtEquipStat;

        public UILabel txtEquipRank;

        public UILabel txtEquipRankName;

        public UILabel txtEquipRankValue;

        public UILabel txtNone;

        public GameObject goNone;

        public GameObject goInfo;

        /// <summary>
        /// With no table row, only the empty-state objects and text are shown and the method
        /// returns before touching the icon or labels. Otherwise the icon and the stat, rank, type
        /// and fixed-value labels come from the item's row, with the stat text built from
        /// item.mBonus.
        /// </summary>
        public void UpdateEquipInfo(DataItem item)
        {
            Data_Cha_ItemRow dataRow = item.mRow;
            goNone.SetActive(dataRow == null);
            goInfo.SetActive(dataRow != null);
            UnityExtensions.SetActive(iconEquip, dataRow != null);
            txtNone.text = STR.SYS_UI_POPUP_CHAR_INFO_EQUIP_EMPTY;

            if (dataRow == null)
            {
                return;
            }

            iconEquip.SetData(item);


            txtEquipStat.text = dataRow.ToValueString(item.mBonus);
            txtEquipRank.text = dataRow.m_Rank.ToString() ;
            txtEquipRankName.text = dataRow.ToTypeString();

            txtEquipRankValue.text = dataRow.ToFixedValueString();
        }
    }

    public UIButton btnClose;

    public UIToggle tgTabCharacter;

    public UIToggle tgTabSkill;

    public UIToggle tgTabHolyBlessing;

    public GameObject goTabCharacter;

    public GameObject goTabSkill;

    public GameObject goTabHolyBlessing;

    public UILabel txtCharacter;

    public UILabel txtSkill;

    public UILabel txtHolyBless;

    public UILabel txtLevelName;

    public UILabel txtMaxHP;

    public UILabel txtAtk;

    public UILabel txtShield;

    public UILabel txtMoveSpeed;

    public UILabel txtAttackSpeed;

    public UILabel txtCriChance;

    public UILabel txtCriDamage;

    public UILabel txtHpRegen;

    public UIButton btnLevelUp;

    public UILabel txtLevelNeedCoin;

    public UILabel txtLevelNeedMat1;

    public UILabel txtLevelNeedMat2;

    public UILabel txtLevelNeedMat3;

    public UILabel txtLevelNeedMat4;

    public UILabel txtTabCharacter;

    public UILabel txtTabSkill;

    public UILabel txtTabHolyBless;

    public UILabel txtCharacterInfo;

    public UISlider sldExp;

    public UILabel txtExp;

    public GameObject prefabCharacterIcon;

    public UIGrid girdCharacterIconList;

    /// <summary>
    /// One icon per playable hero, in the order of mTableList. It is filled only once, so later
    /// calls to CreateCharacterList reuse it.
    /// </summary>
    protected List<UICharacterItem> mCharacterIconList = new List<UICharacterItem>();

    /// <summary>
    /// The current selection that every Update method reads. It can be null when no icon matches
    /// BattleManager.SELECT_CHARACTER, and each method then shows an empty or default state.
    /// </summary>
    protected UICharacterItem mCharacterSelectItem;

    public UIScrollView viewSkillList;

    public UIGrid gridSkillList;

    public GameObject prefabSkillListItem;

    public List<UIEquipInfo> uiEquips;

    public UILabel txtUpPoint;

    public GameObject goUpdgradeReady;

    public GameObject goUpdgradeList;

    public GameObject goUpgradeEnable;

    public GameObject goUpgradeDisable;

    public UILabel txtUpgradeLevel;

    public UILabel txtNextLevel;

    public UILabel txtUpgradeState;

    public UILabel txtUpgrade;

    public UILabel txtUpgradeAble;

    public UILabel txtUpgradeUnAble;

    public UILabel txtReset;

    public UILabel txtResetPrice;

    public UILabel txtNextUpgradePoint;

    public UIButton btnUpgrade;

    public UIButton btnUpgradeReset;

    public UIButton btnUpgradeState;

    public GameObject prefabUpgradeItem;

    public UIScrollView viewUpgradeList;

    public UIGrid girdUpgradeList;

    public UIButton btnHideUpgrade;

    public UIGrid girdCardList;

    public GameObject goCardList;

    public UIButton btnHideCardList;

    public List<UICharacterUpgradeCard> mCardList = new List<UICharacterUpgradeCard>();

    /// <summary>
    /// Playable hero rows, sorted by shop order. InitializeTable fills it once, and
    /// CreateCharacterList builds mCharacterIconList from it.
    /// </summary>
    private List<Data_ChaRow> mTableList = new List<Data_ChaRow>();

    /// <summary>
    /// Pooled skill rows. They grow to the largest skill list seen, and any surplus is hidden
    /// rather than destroyed.
    /// </summary>
    private List<UISkillListItem> mSkillListItem = new List<UISkillListItem>();

    /// <summary>
    /// The 3D model of the selected hero. UpdateMainCharacter destroys it before spawning the next
    /// one, so only one exists at a time.
    /// </summary>
    private GameObject mainCharacterModel;

    private List<UICharacterUpgradeListItem> mItemList = new List<UICharacterUpgradeListItem>();

    /// <summary>
    /// Upgrade rows of the selected hero, reloaded by UpdateUpgradeInfo. The cards, the list view
    /// and both EventTabUpgrade overloads sum GetUpgrade over these rows to get the total upgrade
    /// level.
    /// </summary>
    protected List<Data_Cha_PointUpgradeRow> mUpgradeDataList = new List<Data_Cha_PointUpgradeRow>();

    /// <summary>
    /// Set when a card is picked and cleared by HideUpgradeCard, so a second tap during the card
    /// animation starts no second upgrade.
    /// </summary>
    protected bool isUpgrade;

    /// <summary>
    /// Wires every button and tab once and sets the static label texts. Each tab toggle only calls
    /// UpdateTab, which reads all three toggle values.
    /// </summary>
    private void Start()
    {
        NGUIExtensions.SetEventOnClick(btnClose, delegate
        {
            Hide(null);
        });
        NGUIExtensions.SetEventOnClick(tgTabCharacter, delegate
        {
            UpdateTab();
        });
        NGUIExtensions.SetEventOnClick(tgTabSkill, delegate
        {
            UpdateTab();
        });
        NGUIExtensions.SetEventOnClick(tgTabHolyBlessing, delegate
        {
            UpdateTab();
        });

        txtNextLevel.text = STR.SYS_POP_POINT_UPGRADE_NEXT;
        txtUpgradeState.text = STR.SYS_POP_POINT_UPGRADE_STATE;
        txtUpgrade.text = STR.SYS_POP_POINT_UPGRADE_BUTTON;
        txtReset.text = STR.SYS_POP_POINT_UPGRADE_RESET;
        txtUpgradeAble.text = STR.SYS_POP_POINT_UPGRADE_ABLE;
        txtUpgradeUnAble.text = STR.SYS_POP_POINT_UPGRADE_UNABLE;

        txtTabCharacter.text = STR.SYS_UI_CHARACTER_STATUS_CH;
        txtTabSkill.text = STR.SYS_UI_CHARACTER_STATUS_SKILL;
        txtTabHolyBless.text = STR.SYS_UI_CHARACTER_STATUS_HOLY;

        NGUIExtensions.SetEventOnClick(btnLevelUp, delegate
        {
            // The button is disabled before the coroutine starts so repeated taps cannot spend
            // twice. It is re-enabled only when UpdateLevelUpInfo runs again, which happens at the
            // end of a finished level-up or on another refresh.
            btnLevelUp.isEnabled = false;
            StartCoroutine(IELevelUp());
        });

        NGUIExtensions.SetEventOnClick(btnUpgrade, delegate
        {
            ShowUpgradeCard();
        });
        NGUIExtensions.SetEventOnClick(btnUpgradeReset, delegate
        {
            // Opens the reset popup for the selected hero; its result reaches this screen through
            // EventChangeTotalUpPoint, if it changes the point total.
            PopupManager.ActivePopup<PopupCharacterUpgradeReset>(new PopupCharacterUpgradeReset.Params { charKey = mCharacterSelectItem.dataRow.m_UniqueIndex });
        });
        NGUIExtensions.SetEventOnClick(btnUpgradeState, delegate
        {
            ShowUpgradeList(UICharacterUpgradeListItem.eTYPE.VIEW);
        });

        NGUIExtensions.SetEventOnClick(btnHideCardList, delegate
        {
            HideUpgradeCard();
        });
        NGUIExtensions.SetEventOnClick(btnHideUpgrade, delegate
        {
            // UpdateUpgradeInfo turns the ready view back on and hides the upgrade list, which is
            // how this button closes the list.
            UpdateUpgradeInfo();
        });
    }

    protected override void OnShow(IParam param)
    {
        // The table must be filled before CreateCharacterList, which instantiates one icon per
        // table row. Both return at once after the first show.
        InitializeTable();

        CreateCharacterList();

        tgTabCharacter.value = true;
        tgTabSkill.value = false;
        tgTabHolyBlessing.value = false;
        // Find returns null when no icon has the stored hero index, and the refreshes below then
        // fall back to their empty states.
        mCharacterSelectItem = mCharacterIconList.Find((UICharacterItem a) => a.dataRow.m_UniqueIndex == BattleManager.SELECT_CHARACTER);
        UpdateTab();
        UpdateMainCharacter();
        UpdateHeroFace();
        UpdateCharacterInfo();
        UpdateEquipInfo();
        UpdateSkillInfo();
        UpdateUpgradeInfo();
        UpdateLevelUpInfo();
        // Also resets isUpgrade and stops any coroutine left from an earlier showing.
        HideUpgradeCard();
    }

    protected override void OnHide()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// The subscription is paired with OnDisable so the account event never calls into a disabled
    /// popup.
    /// </summary>
    private void OnEnable()
    {
        GameManager.ACCOUNT.EventChangeTotalUpPoint += EventUpPointChange;
    }

    private void OnDisable()
    {
        GameManager.ACCOUNT.EventChangeTotalUpPoint -= EventUpPointChange;
    }

    /// <summary>
    /// The button is enabled only for an unlocked hero with a next level row whose coin and four
    /// material costs are all affordable. Each cost label turns red when its stock is short.
    /// Example: need 500 coins with 300 held gives a red coin label and a disabled button. With no
    /// selection or no next row, which is max level, all costs read 0 and the button stays
    /// disabled.
    /// </summary>
    public void UpdateLevelUpInfo()
    {
        if (null != mCharacterSelectItem && mCharacterSelectItem.dataRow != null)
        {
            Data_ChaRow row = mCharacterSelectItem.dataRow;
            int level = GameManager.CHARACTER.GetCharacterLevel(row.m_UniqueIndex);
            int characterExp = GameManager.CHARACTER.GetCharacterExp(row.m_UniqueIndex);
            // Stored levels start at zero while the screen shows level + 1, so the cost of the
            // next displayed level sits in row level + 1.
            Data_LevelRow nextLevelRow = TableManager._DATA_LEVEL.GetRow(level + 1);
            if (nextLevelRow != null)
            {
                btnLevelUp.isEnabled = mCharacterSelectItem.isUnLock;
                txtLevelNeedCoin.text = nextLevelRow.m_Need_Coin.ToString();
                txtLevelNeedCoin.color = ((nextLevelRow.m_Need_Coin <= GameManager.ACCOUNT.totalCoin) ? Color.white : Color.red);
                txtLevelNeedMat1.text = nextLevelRow.m_Need_Mat1.ToString();
                txtLevelNeedMat1.color = ((nextLevelRow.m_Need_Mat1 <= GameManager.GetMaterial(eITEM_INDEX.MAT_202)) ? Color.white : Color.red);
                txtLevelNeedMat2.text = nextLevelRow.m_Need_Mat2.ToString();
                txtLevelNeedMat2.color = ((nextLevelRow.m_Need_Mat2 <= GameManager.GetMaterial(eITEM_INDEX.MAT_203)) ? Color.white : Color.red);
                txtLevelNeedMat3.text = nextLevelRow.m_Need_Mat3.ToString();
                txtLevelNeedMat3.color = ((nextLevelRow.m_Need_Mat3 <= GameManager.GetMaterial(eITEM_INDEX.MAT_204)) ? Color.white : Color.red);
                txtLevelNeedMat4.text = nextLevelRow.m_Need_Mat4.ToString();
                txtLevelNeedMat4.color = ((nextLevelRow.m_Need_Mat4 <= GameManager.GetMaterial(eITEM_INDEX.MAT_205)) ? Color.white : Color.red);
                if ((nextLevelRow.m_Need_Coin > GameManager.ACCOUNT.totalCoin) || (nextLevelRow.m_Need_Mat1 > GameManager.GetMaterial(eITEM_INDEX.MAT_202)) || (nextLevelRow.m_Need_Mat2 > GameManager.GetMaterial(eITEM_INDEX.MAT_203)) || (nextLevelRow.m_Need_Mat3 > GameManager.GetMaterial(eITEM_INDEX.MAT_204)) || (nextLevelRow.m_Need_Mat4 > GameManager.GetMaterial(eITEM_INDEX.MAT_205)))
                {
                    btnLevelUp.isEnabled = false;
                }
                return;
            }
        }
        btnLevelUp.isEnabled = false;
        txtLevelNeedCoin.text = "0";
        txtLevelNeedCoin.color = Color.white;
        txtLevelNeedMat1.text = "0";
        txtLevelNeedMat1.color = Color.white;
        txtLevelNeedMat2.text = "0";
        txtLevelNeedMat2.color = Color.white;
        txtLevelNeedMat3.text = "0";
        txtLevelNeedMat3.color = Color.white;
        txtLevelNeedMat4.text = "0";
        txtLevelNeedMat4.color = Color.white;
    }

    /// <summary>
    /// Waits one frame after the click, then spends coins and the four materials, raises the stored
    /// level by one, and resets exp to zero. Only then does it animate the exp bar, open the
    /// level-up popup and refresh the panels.
    /// </summary>
    private IEnumerator IELevelUp()
    {

        if (null == mCharacterSelectItem ||mCharacterSelectItem.dataRow == null)
        {
            yield break;
        }
        yield return null;
        Data_ChaRow row = mCharacterSelectItem.dataRow;
        int level = GameManager.CHARACTER.GetCharacterLevel(row.m_UniqueIndex);
        int exp = GameManager.CHARACTER.GetCharacterExp(row.m_UniqueIndex);
        Data_LevelRow nextLevelRow = TableManager._DATA_LEVEL.GetRow(level + 1);



        // nextLevelRow is not null-checked here. The button is only enabled when UpdateLevelUpInfo
        // found a next-level row. Coins are spent first, and a failed spend aborts before any
        // material is taken or the level changes.
        if (GameManager.UseCoin(nextLevelRow.m_Need_Coin) == false)
        {
            yield break;
        }
        GameManager.AddMaterial(eITEM_INDEX.MAT_202, -nextLevelRow.m_Need_Mat1);
        GameManager.AddMaterial(eITEM_INDEX.MAT_203, -nextLevelRow.m_Need_Mat2);
        GameManager.AddMaterial(eITEM_INDEX.MAT_204, -nextLevelRow.m_Need_Mat3);
        GameManager.AddMaterial(eITEM_INDEX.MAT_205, -nextLevelRow.m_Need_Mat4);

        GameManager.CHARACTER.SetCharacterLevel(row.m_UniqueIndex, level + 1);
        GameManager.CHARACTER.SetCharacterExp(row.m_UniqueIndex, 0);

        // elapsed grows by deltaTime * 2, so the bar fills in about half a second. Example: exp 30
        // and NEED_EXP 100 at elapsed 0.5 give expValue 65, slider 0.65 and a label of 35.
        float duration = 2f;
        float elapsed = 0f;


        
        while (elapsed < 1f)
        {
            elapsed += Time.deltaTime * duration;
            float expValue = exp + (nextLevelRow.m_NEED_EXP - exp) * elapsed;
            sldExp.value = expValue / nextLevelRow.m_NEED_EXP;
            txtExp.text = "[6B533DFF] Until next level[EC3F00FF] " + Mathf.Max(0, nextLevelRow.m_NEED_EXP - (int)expValue);
            yield return null;
        }

        // The new stored level is level + 1, which is displayed as level + 2, so these two values
        // are the old and new displayed levels.
        PopupManager.ActivePopup<PopupCharacterLevelUp>(new PopupCharacterLevelUp.Params
        {
            prevLv = level + 1,
            nextLv = level + 2
        });

        UpdateCharacterInfo();
        UpdateSkillInfo();
        UpdateUpgradeInfo();
        UpdateLevelUpInfo();
    }

    /// <summary>
    /// Shows the panel of whichever toggle is on. The skill and upgrade refreshes return early
    /// unless their own tab is active, so only the visible tab does work. The guide popup opens
    /// each time the upgrade tab is shown while GameManager.SHOW_UPGRADE_GUIDE is set.
    /// </summary>
    private void UpdateTab()
    {
        goTabCharacter.SetActive(tgTabCharacter.value);
        goTabSkill.SetActive(tgTabSkill.value);
        goTabHolyBlessing.SetActive(tgTabHolyBlessing.value);
        if (GameManager.SHOW_UPGRADE_GUIDE && tgTabHolyBlessing.value)
        {
            PopupManager.ActivePopup<PopupCharacterUpgradeGuide>(null);
        }
        UpdateSkillInfo();
        UpdateUpgradeInfo();
        UpdateLevelUpInfo();
    }

    /// <summary>
    /// The click handler finds the item by its toggle's GameObject, because NGUI passes the clicked
    /// object, and then runs the same refresh chain as OnShow except UpdateTab.
    /// </summary>
    private void CreateCharacterList()
    {
        if (mCharacterIconList.Count > 0)
        {
            return;
        }

        for (int i = 0; i < mTableList.Count; ++i)
        {
            GameObject go = UnityEngine.Object.Instantiate(prefabCharacterIcon);
            go.transform.parent = girdCharacterIconList.transform;
            go.transform.localScale = Vector3.one;

            UICharacterItem item = go.GetComponent<UICharacterItem>();
            item.SetData(mTableList[i]);
            NGUIExtensions.SetEventOnClick(item.btnToggle, delegate (GameObject go2)
            {
                mCharacterSelectItem = mCharacterIconList.Find((UICharacterItem a) => a.btnToggle.gameObject == go2);
                UpdateHeroFace();
                UpdateMainCharacter();
                UpdateCharacterInfo();
                UpdateEquipInfo();
                UpdateSkillInfo();
                UpdateUpgradeInfo();
                UpdateLevelUpInfo();
            });
            mCharacterIconList.Add(item);
        }
        girdCharacterIconList.Reposition();
    }

    /// <summary>
    /// Keeps only rows for which IsPlayerble is true. The sort compares m_Order from the shop
    /// character table.
    /// </summary>
    private void InitializeTable()
    {
        if (this.mTableList.Count > 0)
        {
            return;
        }
        foreach (Data_ChaRow row in TableManager._DATA_CHA.m_Data.Values)
        {
            if (!row.IsPlayerble())
            {
                continue;
            }
            this.mTableList.Add(row);
        }
        // Heroes missing a shop row are placed after those that have one.
        this.mTableList.Sort(delegate (Data_ChaRow a, Data_ChaRow b)
        {
            Data_Shop_CharacterRow row = TableManager._DATA_SHOP_CHARACTER.GetRow(a.m_UniqueIndex);
            Data_Shop_CharacterRow row2 = TableManager._DATA_SHOP_CHARACTER.GetRow(b.m_UniqueIndex);
            if ((row == null) || (row2 == null))
            {
                // Example: a has no shop row and b has one, so 1 is returned and a moves after b.
                // Two missing rows compare equal.
                return (row == null) ? ((row2 == null) ? 0 : 1) : -1;
            }
            return row.m_Order.CompareTo(row2.m_Order);
        });
    }

    /// <summary>
    /// Icons with no data row are skipped, and exactly the selected icon gets Select(true).
    /// </summary>
    private void UpdateHeroFace()
    {
        for (int i = 0; i < this.mCharacterIconList.Count; i++)
        {
            if (this.mCharacterIconList[i].dataRow == null)
            {
                continue;
            }
            this.mCharacterIconList[i].Select(this.mCharacterSelectItem == this.mCharacterIconList[i]);
        }
    }

    /// <summary>
    /// Every icon refreshes and its toggle is set to match the selection before the hero's own
    /// panel is filled. Stats come from a DataCharacter built for the hero's index and current
    /// stored level.
    /// </summary>
    private void UpdateCharacterInfo()
    {
        for (int i = 0; i < mCharacterIconList.Count; i++)
        {
            mCharacterIconList[i].UpdateInfo();
            mCharacterIconList[i].btnToggle.value = (mCharacterSelectItem == mCharacterIconList[i]);
        }
        if (null == mCharacterSelectItem || mCharacterSelectItem.dataRow == null)
        {
            txtLevelName.text = string.Empty;
            return;
        }

        var characterDataRow = this.mCharacterSelectItem.dataRow;
        int level = GameManager.CHARACTER.GetCharacterLevel(characterDataRow.m_UniqueIndex);
        int exp = GameManager.CHARACTER.GetCharacterExp(characterDataRow.m_UniqueIndex);
        DataCharacter dataCharacter = new DataCharacter(mCharacterSelectItem.dataRow.m_UniqueIndex,level);

        txtLevelName.text = "LV." + (level + 1) + " " + STR.To("SYS_CHARACTER_NAME_", characterDataRow.m_UniqueIndex);
        Data_LevelRow levelRow = TableManager._DATA_LEVEL.GetRow(level + 1);

        // A missing row or a zero requirement is shown as max level, so the slider never divides
        // by zero. Example: exp 40 of 100 gives 60 to go and a slider of 0.4.
        if (levelRow == null || levelRow.m_NEED_EXP == 0)
        {
            txtExp.text = "[6B533DFF] level max";
            sldExp.value = 1;
        }
        else
        {
            txtExp.text = "[6B533DFF] Until next level[EC3F00FF] " + (levelRow.m_NEED_EXP - exp);
            sldExp.value = exp * 1f / levelRow.m_NEED_EXP;
        }

        txtMaxHP.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.MAX_HP);
        txtAtk.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.ATTACK);
        txtShield.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.SHIELD);
        txtMoveSpeed.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.MOVE_SPEED);
        txtAttackSpeed.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.ATTACK_SPEED);
        txtCriChance.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.CRI_CHANCE);
        txtCriDamage.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.CRI_DAMAGE);
        txtHpRegen.text = dataCharacter.GetTypeValue(eLEVEL_TYPE.HP_REGEN);

        txtCharacterInfo.text = STR.To("SYS_CHARACTER_INFO_", characterDataRow.m_UniqueIndex);
    }

    /// <summary>
    /// The model prefab is loaded from Resources by the row's m_Face name; if none is found, no
    /// model is shown. On a pad, both the spawn height and the model's scale are multiplied by
    /// padScale, and it spawns at z -150 instead of -30.
    /// </summary>
    public void UpdateMainCharacter()
    {
        if (null != mainCharacterModel)
        {
            UnityEngine.Object.DestroyImmediate(mainCharacterModel);
            mainCharacterModel = null;
        }
        if (null == mCharacterSelectItem)
        {
            return;
        }
        Data_ChaRow dataRow = TableManager._DATA_CHA.GetRow(mCharacterSelectItem.dataRow.m_UniqueIndex);
        UnityEngine.Object original = Resources.Load("Prefabs/Camp/character/" + dataRow.m_Face);
        if (null == original)
        {
            return;
        }
        if (IsPad)
        {
            mainCharacterModel = UnityEngine.Object.Instantiate(original, new Vector3(0f, 1000f * padScale, -150f), Quaternion.identity) as GameObject;
            mainCharacterModel.transform.localScale = new Vector3(padScale, padScale, padScale);
        }
        else
        {
            mainCharacterModel = UnityEngine.Object.Instantiate(original, new Vector3(0f, 1000f, -30f), Quaternion.identity) as GameObject;
        }
    }

    private void UpdateEquipInfo()
    {
        if (mCharacterSelectItem == null || mCharacterSelectItem.dataRow == null)
        {
            return;
        }
        // Slot i of uiEquips takes the item at GameManager.IndexOfPart(i) for the selected hero,
        // so the inspector order of uiEquips sets which part each slot shows.
        for (int i = 0; i < uiEquips.Count; i++)
        {
            uiEquips[i].UpdateEquipInfo(DataItem.GetItem(this.mCharacterSelectItem.dataRow.m_UniqueIndex, GameManager.IndexOfPart(i)));
        }
    }

    /// <summary>
    /// Skill rows are sorted by m_Level ascending and shown in pooled views. New views are created
    /// only when the list is longer than the pool, and unused ones are hidden. Each row gets the
    /// displayed level, level + 1.
    /// </summary>
    private void UpdateSkillInfo()
    {
        if (!tgTabSkill.value)
        {
            return;
        }

        if (this.mCharacterSelectItem == null || mCharacterSelectItem.dataRow == null)
        {
            return;
        }
        Data_ChaRow characterDataRow = this.mCharacterSelectItem.dataRow;

        var skillDataList = TableManager._DATA_CHA_SPLEVEL.GetList(characterDataRow.m_UniqueIndex);
        skillDataList.Sort(delegate (Data_Cha_SpLevelRow a, Data_Cha_SpLevelRow b)
        {
            return a.m_Level.CompareTo(b.m_Level);
        });
        int level = GameManager.CHARACTER.GetCharacterLevel(characterDataRow.m_UniqueIndex);
        for (int i = this.mSkillListItem.Count; i < skillDataList.Count; i++)
        {
            GameObject go = UnityEngine.Object.Instantiate(this.prefabSkillListItem);
            go.transform.parent = this.gridSkillList.transform;
            go.transform.localScale = Vector3.one;
            this.mSkillListItem.Add(go.GetComponent<UISkillListItem>());
        }
        for (int j = skillDataList.Count; j < mSkillListItem.Count; j++)
        {
            mSkillListItem[j].SetActive(false);
        }
        for (int k = 0; k < skillDataList.Count; k++)
        {
            this.mSkillListItem[k].SetActive(true);
            this.mSkillListItem[k].SetScrollView(this.viewSkillList);
            this.mSkillListItem[k].SetGrid(this.gridSkillList);
            this.mSkillListItem[k].SetData(skillDataList[k], level + 1);
        }
        this.gridSkillList.Reposition();

    }

    /// <summary>
    /// Called by the account's up-point event, so stats and the upgrade panel follow any change to
    /// totalUpPoint.
    /// </summary>
    private void EventUpPointChange()
    {
        UpdateCharacterInfo() ;
        UpdateUpgradeInfo();
    }

    /// <summary>
    /// Ignored while the cards are already visible. Card i shows mUpgradeDataList[i]. Cards beyond
    /// the row count are hidden, and rows beyond the card count get no card. The list then fades in
    /// from alpha 0 to 1 over 0.2 seconds.
    /// </summary>
    private void ShowUpgradeCard()
    {
        if (goCardList.activeInHierarchy)
        {
            return;
        }

        for (int i = 0; i < mCardList.Count; i++)
        {
            mCardList[i].SetActive(mUpgradeDataList.Count > i);
            if (mUpgradeDataList.Count <= i)
            {
                continue;
            }
            mCardList[i].SetData(mUpgradeDataList[i]);
            // The target's delegate type picks the UICharacterUpgradeCard overload of
            // EventTabUpgrade here.
            mCardList[i].EventTabUpgrade = EventTabUpgrade;
        }

        girdCardList.Reposition();
        goCardList.SetActive(true);
        TweenAlpha twAlpha = TweenAlpha.Begin(goCardList, 0.2f, 0f);
        twAlpha.from = 0f;
        twAlpha.to = 1f;

        btnHideCardList.SetActive(true);
    }

    /// <summary>
    /// Resets the alpha instantly and hides the list. StopAllCoroutines also ends IELevelUp or
    /// coSelectCard if one is running; coSelectCard calls this as its last step.
    /// </summary>
    private void HideUpgradeCard()
    {
        isUpgrade = false;

        TweenAlpha.Begin(goCardList, 0f, 0f);
        goCardList.SetActive(false);
        StopAllCoroutines();
    }

    /// <summary>
    /// Pools list rows like UpdateSkillInfo and passes the given view type to each row. The scroll
    /// view is reset so the list opens at its start.
    /// </summary>
    private void ShowUpgradeList(UICharacterUpgradeListItem.eTYPE type)
    {
        goUpdgradeReady.SetActive(false);
        goUpdgradeList.SetActive(true);

        for (int i = mItemList.Count; i < mUpgradeDataList.Count; i++)
        {
            GameObject go = UnityEngine.Object.Instantiate(prefabUpgradeItem);
            go.transform.parent = girdUpgradeList.transform;
            go.transform.localScale = Vector3.one;
            mItemList.Add(go.GetComponent<UICharacterUpgradeListItem>());
        }
        for (int i = 0; i < mItemList.Count; i++)
        {
            mItemList[i].SetActive(mUpgradeDataList.Count > i);
            if (mUpgradeDataList.Count <= i)
            {
                continue;
            }
            mItemList[i].SetData(mUpgradeDataList[i], type);
            mItemList[i].EventTabUpgrade = EventTabUpgrade;
        }

        girdUpgradeList.Reposition();
        viewUpgradeList.ResetPosition();
    }

    /// <summary>
    /// Returns at once unless the upgrade tab is on, and always reopens the ready view before
    /// reading data. Total level is 1 plus the sum of GetUpgrade over the hero's rows. Example:
    /// upgrades 2, 1 and 0 give 4, shown as LV3; point row 4 supplies the reset price and the point
    /// cost. Upgrading also needs row 5 to exist and enough points.
    /// </summary>
    private void UpdateUpgradeInfo()
    {
        if (!tgTabHolyBlessing.value)
        {
            return;
        }

        goUpdgradeReady.SetActive(true);
        goUpdgradeList.SetActive(false);

        if (this.mCharacterSelectItem == null || mCharacterSelectItem.dataRow == null)
        {
            return;
        }
        Data_ChaRow characterDataRow = this.mCharacterSelectItem.dataRow;

        mUpgradeDataList = TableManager._DATA_CHA_POINTUPGRADE.GetList(characterDataRow.m_UniqueIndex);
        int upgradeLevel = 1;
        foreach (var dataRow in mUpgradeDataList)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(dataRow.m_UniqueIndex);
        }

        // Reset is allowed only once at least one upgrade has been bought.
        btnUpgradeReset.SetState(upgradeLevel > 1 ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled , true);

        txtUpgradeLevel.text = "LV" + (upgradeLevel - 1);

        Data_UpgradePointRow nextLevelUpgradePointRow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);

        if (null == nextLevelUpgradePointRow)
        {
            //풀강
            btnUpgrade.isEnabled = false;
            txtResetPrice.text = "0";
            txtNextLevel.text = "-";
            goUpgradeEnable.SetActive(false);
            goUpgradeDisable.SetActive(true);
            return;
        }

        txtResetPrice.text = nextLevelUpgradePointRow.m_ResetGem.ToString();
        Data_UpgradePointRow nextNextLevelUpgradePointRow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel + 1);
        bool canUpgrade = nextNextLevelUpgradePointRow != null 
            && nextLevelUpgradePointRow.m_NeedPoint <= GameManager.ACCOUNT.totalUpPoint;
        if (nextNextLevelUpgradePointRow != null)
        {
            txtNextUpgradePoint.color = nextLevelUpgradePointRow.m_NeedPoint <= GameManager.ACCOUNT.totalUpPoint ? Color.white : Color.red;
            txtNextUpgradePoint.text = nextLevelUpgradePointRow.m_NeedPoint.ToString();
        }
        else
        {
            //만랩
            txtNextUpgradePoint.text = "-";
        }
        btnUpgrade.isEnabled = canUpgrade;
        goUpgradeEnable.SetActive(canUpgrade);
        goUpgradeDisable.SetActive(!canUpgrade);
        txtUpPoint.text = GameManager.ACCOUNT.totalUpPoint.ToString();
    }

    /// <summary>
    /// For the list view: reads the cost from the point row of the current total level, raises this
    /// row's upgrade by one, and subtracts that cost from totalUpPoint. A missing point row changes
    /// nothing.
    /// </summary>
    private void EventTabUpgrade(UICharacterUpgradeListItem item)
    {
        int upgrade = GameManager.CHARACTER.GetUpgrade(item.dataRow.m_UniqueIndex);
        int upgradeLevel = 1;
        foreach (var dataRow in mUpgradeDataList)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(dataRow.m_UniqueIndex);
        }

        Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);

        if (pointrow == null)
        {
            return;
        }

        GameManager.CHARACTER.SetUpgrade(item.dataRow.m_UniqueIndex, upgrade + 1);
        GameManager.ACCOUNT.totalUpPoint -= pointrow.m_NeedPoint;

        UpdateUpgradeInfo();
    }

    /// <summary>
    /// Hiding the close button right away keeps the list open until coSelectCard hides it.
    /// </summary>
    private void EventTabUpgrade(UICharacterUpgradeCard item)
    {
        btnHideCardList.SetActive(false);
        if (!isUpgrade)
        {
            isUpgrade = true;
            StartCoroutine(coSelectCard(item));
        }
    }

    /// <summary>
    /// Moves the other cards up by 800 local units, plays the chosen card's effect tweens, then
    /// moves it to Vector3.zero. It waits for that move and the scale tween to end, because NGUI
    /// disables a tween when it finishes.
    /// </summary>
    private IEnumerator coSelectCard(UICharacterUpgradeCard item)
    {
        yield return null;

        for (int i = 0; i < mCardList.Count; ++i)
        {
            if (mCardList[i] == item)
            {
                continue;
            }
            Vector3 pos = mCardList[i].transform.localPosition;
            pos.y += 800;
            TweenPosition.Begin(mCardList[i].gameObject, 0.3f, pos);
        }

        item.twCardEffectScale.ResetToBeginning();
        item.twCardEffectScale.PlayForward();
        item.twCardEffectAlpha.ResetToBeginning();
        item.twCardEffectAlpha.PlayForward();

        yield return new WaitForSeconds(0.5f);

        TweenPosition tw = TweenPosition.Begin(item.gameObject, 0.2f, Vector3.zero,true);
        while (tw.enabled)
        {
            yield return null;
        }

        item.goEffect.SetActive(true);
        GameManager.PlayFX("fx_levelup");

        while (item.twCardEffectScale.enabled)
        {
            yield return null;
        }

        // The total level is read again after the animation, so the cost reflects the state at the
        // moment the upgrade is applied. No point row means no upgrade, but the panel still
        // refreshes.
        int upgrade = GameManager.CHARACTER.GetUpgrade(item.dataRow.m_UniqueIndex);
        int upgradeLevel = 1;
        foreach (var dataRow in mUpgradeDataList)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(dataRow.m_UniqueIndex);
        }

        Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);

        if (pointrow != null)
        {
            item.txtLevel.text = (upgrade + 1).ToString();
            GameManager.CHARACTER.SetUpgrade(item.dataRow.m_UniqueIndex, upgrade + 1);
            GameManager.ACCOUNT.totalUpPoint -= pointrow.m_NeedPoint;
        }

        UpdateUpgradeInfo();

        // Keeps the effect visible for 1.5 seconds, then fades the list out over 0.3 seconds
        // before HideUpgradeCard clears isUpgrade.
        yield return new WaitForSeconds(1.5f);
        item.goEffect.SetActive(false);

        TweenAlpha tw2 = TweenAlpha.Begin(goCardList, 0.3f, 0f);
        tw2.from = 1f;
        tw2.to = 0f;
        while (tw2.enabled)
        {
            yield return null;
        }

        HideUpgradeCard();
    }
}
