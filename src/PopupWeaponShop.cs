/*
 * Runs an item shop for one building slot. OnShow reads the building's type, level, table row and
 * wave. UpdateShopList then loads the slot list saved under a key built from type, index and
 * level, or rolls a new one from weighted pools and saves it. Tapping an entry stores it in
 * mSelectItem, and UpdatePreview compares it with the held item for the same part. Buying goes
 * through coBuyProcess, which asks for confirmations before BuyItem pays, equips the item and
 * marks the slot sold out. Refreshes reroll the list for cash or, once the reward wave is reached,
 * for free.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LC.MiniJSON;
using LitJson;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class PopupWeaponShop : PopupBase
{
    #region Inspecter

    public UILabel txtTitle;
    public UILabel txtShopLevel;
    public UILabel txtMyCoin;
    public UILabel txtPrice;
    public UILabel txtRefreshPrice;
    public UILabel txtRefreshMessage;
    public UISprite spCharacterIcon;
    public UISprite spIconPrice;
    public UILabel txtCharacterName;

    public UIItemIcon iconEquip;
    public UILabel txtEquipStat;
    public UILabel txtEquipRank;
    public UILabel txtEquipRankName;
    public UILabel txtEquipRankValue;
    public GameObject goEquipOn;
    public GameObject goEquipOff;

    public GameObject goSelectOn;
    public GameObject goSelectOff;
    public UIItemIcon iconSelect;
    public UILabel txtSelectStat;
    public UILabel txtSelectRank;
    public UILabel txtSelectRankName;
    public UILabel txtSelectRankValue;

    public UIButton btnClose;
    public UIButton btnRefresh;
    public UIButton btnRefresh_Free;
    public UIButton btnBuy;
    public UIGrid girdList;
    public GameObject prefabItem;

    public UILabel txtFreeRefresh;
    public UILabel txtCashRefresh;
    public UILabel txtSelectItem;
    public UILabel txtEquipEmpty;

    #endregion

    #region Param
    public class Params : IParam
    {
        public int mIndex;

        public Params(int index)
        {
            mIndex = index;
        }
    }

    #endregion

    /// <summary>
    /// Type and level pick the chance tables and the shop rank that GetChanceData filters on, and
    /// both go into the save key.
    /// </summary>
    private eBUILD_TYPE mType;
    private int mLevel;
    /// <summary>
    /// Wave count for this building, compared with mRow.m_RewardWave to choose between the free and
    /// the paid refresh button.
    /// </summary>
    private int mWave;
    private Data_BuildRow mRow;
    private Params mParams;
    /// <summary>
    /// The tapped list entry, or null. The preview and buy path read it, and every refresh or
    /// purchase clears it.
    /// </summary>
    private UIWeaponListItem mSelectItem;
    /// <summary>
    /// Slots 0 and 1 are premium slots drawn from the premium tables. Only slots from this index on
    /// are sorted or can become character slots.
    /// </summary>
    private const int CASH_ITEM_MAX = 2;
    private List<UIWeaponListItem> mIconList = new List<UIWeaponListItem>();
    /// <summary>
    /// Lower and upper bounds applied by GetRandomBouns to the non-premium slots.
    /// </summary>
    private int minBonus = -20;
    private int maxBonus = 50;

    #region Method
    /// <summary>
    /// Reads mParams, so it is only valid once OnShow has stored the parameters.
    /// </summary>
    int mIndex { get { return mParams.mIndex; } }

    #region MonoBehaviour
    // Use this for initialization
    void Start()
    {
        btnClose.SetEventOnClick(go => Hide(null));
        btnRefresh.SetEventOnClick(EventTabRefresh);
        btnRefresh_Free.SetEventOnClick(EventTabRefreshFree);
        btnBuy.SetEventOnClick(EventTabBuy);

        txtRefreshPrice.text = GameManager.REFRESH_PRICE.ToString();

        txtFreeRefresh.text = STR.SYS_UI_BTN_FREE_REFRESH;
        txtCashRefresh.text = STR.SYS_UI_BTN_CASH_REFRESH;
        txtSelectItem.text = STR.SYS_UI_POPUP_WEAPONSHOP_SELECT_ITEM;
        txtEquipEmpty.text = STR.SYS_UI_POPUP_WEAPONSHOP_EQUIP_EMPTY;

    }
    #endregion

    /// <summary>
    /// The paid refresh runs only from the confirmation popup's callback, and only if UseCash
    /// succeeds. It then clears the selection and rerolls with isCash true, which gives two
    /// character slots instead of one.
    /// </summary>
    private void EventTabRefresh(GameObject go)
    {
        // 새로고침 할껀지 체크 한다.
        PopupShopRefresh.Params param = new PopupShopRefresh.Params(() =>
        {
            if (GameManager.UseCash(GameManager.REFRESH_PRICE))
            {
                AnalyticsManager.GemTrackingUse(GameManager.REFRESH_PRICE, eTRACKING_TYPE.shopRefresh, eTRACKING_ID.refreshItemShop);
                mSelectItem = null;
                UpdatePreview();
                UpdateShopList(true, true);
            }
        });
        PopupManager.ActivePopup<PopupShopRefresh>(param);
    }

    /// <summary>
    /// Rerolls with one character slot, then calls GetReward and rereads the wave so
    /// UpdateRefreshUI shows the count after the reward.
    /// </summary>
    private void EventTabRefreshFree(GameObject go)
    {
        mSelectItem = null;
        UpdatePreview();
        UpdateShopList(true);

        GameManager.BUILD.GetReward(mIndex, mRow);
        mWave = GameManager.BUILD.GetWave(mIndex);
        UpdateRefreshUI();
    }

    private void EventTabBuy(GameObject go)
    {
        StopCoroutine(coBuyProcess());
        StartCoroutine(coBuyProcess());
    }

    /// <summary>
    /// 구매하자!
    /// </summary>
    IEnumerator coBuyProcess()
    {
        // Each warning below needs a yes to continue, and any other answer ends the purchase
        // before BuyItem runs.
        if (mSelectItem == null) yield break;
        var itemData = mSelectItem.itemData;
        if (!itemData.hasData) yield break;
        // The item currently held for the same unit style and part, used by the grade warning.
        var prevItem = DataItem.GetItem(itemData.mRow.m_UnitStyle, (ePART_TYPE)itemData.mRow.m_Part);

        // 다른 캐릭터라면 경고한다.
        if (itemData.mRow.m_UnitStyle != BattleManager.SELECT_CHARACTER)
        {
            // yn starts false, so unless the callback answers true, the purchase stops.
            bool yn = false;
            PopupMessageBoxYN.Show(STR.SYS_SHOP_CHARACTER_WARNING, delegate (bool tf) 
            {
                yn = tf;
            });

            // Polls once per frame until no yes/no box is active, then reads the answer the
            // callback stored.
            while (PopupManager.IsActive<PopupMessageBoxYN>())
            {
                yield return null;
            }

            if (!yn) yield break;
        }

        // 상위 버전이 있다면 경고한다.
        if (prevItem.hasData && prevItem.coinPrice >= itemData.coinPrice)
        {
            // Reached when the held item costs at least as many coins as the offered one, for
            // example held 500 against offered 400 or 500.
            bool yn = false;
            PopupMessageBoxYN.Show(STR.SYS_SHOP_GRADE_WARNING, delegate (bool tf) 
            {
                yn = tf;
            });

            while (PopupManager.IsActive<PopupMessageBoxYN>())
            {
                yield return null;
            }

            if (!yn) yield break;
        }
        
        // 캐시템이라면 경고한다.
        if (mSelectItem.isCashItem && mSelectItem.cashPrice <= GameManager.ACCOUNT.totalCash)
        {
            // The cash prompt appears only for cash items the player can afford. An unaffordable
            // one goes straight to BuyItem, where the UseCash result decides.
            bool yn = false;
            PopupMessageBoxYN.Show(STR.SYS_POPUP_USE_CASH.Replace("[#CASH]", mSelectItem.cashPrice.ToString() ), delegate (bool tf) 
            {
                yn = tf;
            });

            while (PopupManager.IsActive<PopupMessageBoxYN>())
            {
                yield return null;
            }

            if (!yn) yield break;
        }
        BuyItem();
    }

    /// <summary>
    /// 구매하자!
    /// </summary>
    void BuyItem()
    {
        if(mSelectItem == null)
        {
            return;
        }

        // 가장 상단에있는 선택된 아이템을 구매한다.
        var itemData = mSelectItem.itemData;
        if (!itemData.hasData)
        {
            return;
        }

        // Everything after depends on paid. Cash items spend cash and log the spend, and the
        // others spend coins.
        bool paid = false;
        if (mSelectItem.isCashItem)
        {
            paid = GameManager.UseCash(mSelectItem.cashPrice);

            if(paid)
            {
                AnalyticsManager.GemTrackingUse(mSelectItem.cashPrice, eTRACKING_TYPE.itemShop, eTRACKING_ID.item(mSelectItem.dataRow));
            }
        }
        else
        {
            paid = GameManager.UseCoin(mSelectItem.coinPrice);
        }

        if (paid)
        {
            int coin    = 0;                
            // Looked up before SetItem, so this is the item being replaced.
            var prevItem = DataItem.GetItem(itemData.mRow.m_UnitStyle, (ePART_TYPE)itemData.mRow.m_Part);
            if (prevItem != null)
            {
                // Returns 10% of the replaced item's coin price, rounded up, so 155 coins gives
                // 16. coin stays 0 without a previous item and is passed to PopupPaid either way.
                coin = Mathf.CeilToInt(prevItem.coinPrice * 0.1f);
                GameManager.AddCoin(coin);
            }
            
            // Sold-out is marked on the icon and in GameManager by slot, so a rebuilt list keeps
            // the slot sold out through IsSoldOut.
            mSelectItem.SoldOut(true);
            GameManager.SoldOut(mIndex, mSelectItem.itemSlot);
            GameManager.PlayFX("fx_equip");
            // Equips the bought item. Clearing the selection next makes UpdatePreview show the
            // empty preview.
            DataItem.SetItem(itemData);          
            mSelectItem = null;

            UpdatePreview();

            // 아이템 판매 수수료는 10%다.
            PopupPaid.Params param = new PopupPaid.Params(coin);
            PopupManager.ActivePopup<PopupPaid>(param);
        }
    }
    #endregion

    protected override void OnShow(IParam param)
    {
        // 데이터 설정.
        mParams = CAST_PARAM<Params>(param);
        // All of these are read again on every show, and the selection and left panel are reset
        // before the list is loaded or rolled.
        mType = GameManager.BUILD.GetType(mIndex);
        mLevel = GameManager.BUILD.GetLevel(mIndex);
        mRow = TableManager._DATA_BUILD.GetRow(mType, mLevel);
        mWave = GameManager.BUILD.GetWave(mIndex);

        // UI 초기화.
        txtMyCoin.text = GameManager.ACCOUNT.totalCoin.ToString("N0");
        txtShopLevel.text = mLevel.ToString();
        txtTitle.text = STR.To("BUILD_NAME_", mRow.m_Type);

        spCharacterIcon.spriteName = string.Empty;
        txtCharacterName.text = string.Empty;

        goSelectOn.SetActive(false);
        goSelectOff.SetActive(true);

        mSelectItem = null;

        UpdateEquipInfo(null);
        // false loads the saved list for this key and rolls a new one only if nothing usable was
        // saved.
        UpdateShopList(false);

        UpdateRefreshUI();
        UpdatePreview();
    }

    void UpdateRefreshUI()
    {
        // Exactly one refresh button is active. For example, wave 3 of a 5-wave row shows the paid
        // one, and the message gets 3 and 5.
        btnRefresh.SetActive(mWave < mRow.m_RewardWave);
        btnRefresh_Free.SetActive(mWave >= mRow.m_RewardWave);
        txtRefreshMessage.text = STR.SYS_SHOP_WAVE_REFRESH
            .Replace("[#WAVE]", mWave.ToString())
            .Replace("[#TOTAL]", mRow.m_RewardWave.ToString());
    }

    /// <summary>
    /// The key holds the enum name, index and level, so WEAPON_SHOP, 0 and 2 give
    /// SHOP_LIST_WEAPON_SHOP_0_2. A new level therefore finds no saved list and gets a fresh roll.
    /// </summary>
    public static string MakeSaveKey( eBUILD_TYPE type, int index, int level)
    {
        StringBuilder  sb = new StringBuilder();
        sb.Append("SHOP_LIST_");
        sb.Append(type);
        sb.Append("_");
        sb.Append(index);
        sb.Append("_");
        sb.Append(level);
        return sb.ToString();
    }

    string SAVE_KEY
    {
        get
        {
            return MakeSaveKey(mType, mIndex, mLevel);
        }
    }

    int SHOP_LIST_MAX
    {
        get
        {
            return GameManager.SHOP_LIST_MAX;
        }
    }

    /// <summary>
    /// 아이템 리스트 초기화.
    /// </summary>
    void UpdateShopList(bool refresh, bool isCash = false)
    {
        // 아이템 갯수를 초기에 한번 게임 오브젝트 만든다
        if(mIconList.Count == 0)
        {
            // Icons are made once, on the first call, and reused by every later refresh.
            for (int i = 0; i < SHOP_LIST_MAX ; ++i)
            {
                var clone           = Instantiate(prefabItem);
                clone.transform.parent = girdList.transform;
                clone.transform.localScale= Vector3.one;
                clone.name = typeof(UIWeaponListItem).Name + i.ToString("d2");
                mIconList.Add(clone.GetComponent<UIWeaponListItem>() );
            }

            // 그리드 재배열.
            girdList.Reposition();
        }

        // 아이템 리스트.
        List<DataItem> itemList = new List<DataItem>();

        // Saved data is JSON with a key_itemidx and a key_bouns entry per slot. A slot missing
        // either key is skipped, so later items move up.
        string save = EncryptedPlayerPrefs.GetString(SAVE_KEY);
        Dictionary<string, object> listJson = StringExtensions.jsonDeserialize(save);
       
        if(listJson != null)
        {
            for (int i = 0; i < SHOP_LIST_MAX; i++)
            {
                string key = "key_itemidx" + i;
                string key2 = "key_bouns" + i;

                if (listJson.ContainsKey(key) && listJson.ContainsKey(key2))
                {
                    int itemIdx = listJson.GetInt(key);
                    int bonus = listJson.GetInt(key2);
                    itemList.Add(new DataItem(itemIdx, bonus));
                }
            }
        }

        // 저장 데이터가 비어있다면 초기화해준다.
        if (refresh || itemList.Count == 0)
        {            
            // A forced refresh or an empty load discards what was read and rolls a new list.
            itemList.Clear();                       
            
            // 확률 정보들을 가져온다.
            var infoList = GetChanceData(false/*일반*/);
            var common = infoList[0];
            var charCommon = infoList[1];

            var infoListP = GetChanceData(true/*프리미엄*/);
            var commonP = infoListP[0];
            var charCommonP = infoListP[1];

            Dictionary<string, object>  saveList = new Dictionary<string, object>();
            HashSet<int>  charIndex = new HashSet<int>();

            // Draws distinct slot indices from CASH_ITEM_MAX up to SHOP_LIST_MAX - 1 until it has
            // two for a paid refresh, or one otherwise. The HashSet ignores repeats, so the loop
            // needs at least that many non-premium slots to end.
            while(true)
            {
                if (isCash && charIndex.Count == 2)
                {
                    break;
                }

                if (isCash == false && charIndex.Count == 1)
                {
                    break;
                }

                charIndex.Add(UnityEngine.Random.Range(CASH_ITEM_MAX, SHOP_LIST_MAX));
            }

            // 아이템 정보를 셋팅한다.
            for (int i = 0; i < SHOP_LIST_MAX; ++i)
            {            
                // Slot 0 uses the premium character pool and slot 1 the premium general pool.
                // Every other slot uses the character pool if it was drawn above, and the general
                // pool if not.
                CChanceData<int> temp = null;
                if(i == 0)
                {
                    temp = charCommonP;
                }
                else if(i == 1)
                {
                    temp = commonP;
                }
                else
                {
                    if (charIndex.Contains(i))
                    {
                        temp = charCommon;
                    }
                    else
                    {
                        temp = common;
                    }
                }

                // An empty pool leaves the slot out of both the save and the list, so the items
                // after it shift to lower icons.
                if(temp._Count == 0)
                {
                    continue;
                }

                int itemIdx     = temp.GetRandom();
                int bonus       = GetRandomBouns(i);
                saveList.Add("key_itemidx" + i, itemIdx);
                saveList.Add("key_bouns" + i, bonus);
                itemList.Add(new DataItem(itemIdx, bonus) );
            }

            // Every roll restocks the building and overwrites the saved list.
            GameManager.Restock(mIndex);
            EncryptedPlayerPrefs.SetString(SAVE_KEY, LC.MiniJSON.Json.Serialize(saveList));
        }

        // 앞의 두 개를 제외하고 정렬한다.
        if (itemList.Count > CASH_ITEM_MAX)
        {
            // Sorts only the non-premium range. For example, six items sort indices 2 to 5, and
            // slots 0 and 1 keep their places.
            itemList.Sort(CASH_ITEM_MAX, itemList.Count - CASH_ITEM_MAX, new DataItemComparer());
        }

        // 아이템 리스트 정보를 분배한다.
        for (int i = 0; i < itemList.Count; ++i)
        {
            var item = itemList[i];
            if (item == null)
            {
                mIconList[i].SetEmpty();
            }
            else
            {
                mIconList[i].SetData(item, i);
            }
            mIconList[i].Select(false);
            // Sold-out state comes from GameManager by icon index, not from the item itself.
            mIconList[i].SoldOut( GameManager.IsSoldOut(mIndex, i));
            // Replaced on each call, so a tap selects the entry and highlights only that icon. The
            // casts to object make the test a plain reference comparison.
            mIconList[i].EventTab = (a) =>
            {
                mSelectItem = a;                
                UpdatePreview();
                foreach (var ic in mIconList)
                {
                    ic.Select( (object)ic == (object)a);
                }
            };
        }

        // 아이템 리스트 정보를 분배한다.
        for (int i = itemList.Count; i < SHOP_LIST_MAX; ++i)
        {
            // Icons past the end of the list are cleared, which covers lists shortened by skipped
            // slots.
            mIconList[i].SetEmpty();
        }
    }

    /// <summary>
    /// Slot 0 always gets 100, and slot 1 gets a value from 50 to 99 because the integer Range
    /// excludes its upper bound.
    /// </summary>
    int GetRandomBouns(int idx)
    {
        if(idx==0)
        {
            return 100;
        }
        else if(idx == 1)
        {
            return UnityEngine.Random.Range(50, 100);
        }

        // Each non-premium slot's bonus is the smallest of three draws, capped at maxBonus and
        // floored at minBonus, which keeps most rolls low. The sine term ranges from -20 to 70.
        // For example, at 30 degrees it is 0.5*90-20=25. With lowRoll 40 and highRoll 10 the
        // value is 10, so the bonus is 10.
        float sineRoll = Mathf.Sin(Mathf.Deg2Rad * UnityEngine.Random.Range(0, 91)) * 90f - 20f;
        float lowRoll = UnityEngine.Random.Range(-20f, 51f);
        float highRoll = UnityEngine.Random.Range(-10f, 71f);
        float value = Mathf.Min(maxBonus, sineRoll, lowRoll, highRoll);
        return Mathf.Max(minBonus, Mathf.CeilToInt(value));
    }

    /// <summary>
    /// 미리보기 갱신.
    /// </summary>
    void UpdatePreview()
    {
        // With nothing selected, or an entry without data, the preview shows its placeholder and
        // buying is disabled.
        if(mSelectItem == null || !mSelectItem.itemData.hasData)
        {
            goSelectOn.SetActive(false);
            goSelectOff.SetActive(true);
            btnBuy.isEnabled = false;
            return;
        }

        goSelectOn.SetActive(true);
        goSelectOff.SetActive(false);

        // 정보.
        var sel = mSelectItem.itemData;
        // The held item for the same unit style and part goes to the left panel for comparison.
        var prev = DataItem.GetItem(sel.mRow.m_UnitStyle, (ePART_TYPE)sel.mRow.m_Part);

        UpdateEquipInfo(prev);
        UpdateSelectInfo();
        UpdateCharacter(sel.mRow.m_UnitStyle);
    }

    /// <summary>
    /// 캐릭터 스킨 정보를 출력.
    /// </summary>
    void  UpdateCharacter(string key)
    {
        Data_ChaRow Data = TableManager._DATA_CHA.GetRow(key);
        // A key with no character row clears the portrait and the name.
        if (Data == null)
        {
            spCharacterIcon.spriteName = string.Empty;
            txtCharacterName.text = string.Empty;
            return;
        }

        // 캐릭터 스킨 정보.
        spCharacterIcon.spriteName = UIFace.To(Data.m_Face, UIFace.eFACE.HAPPY);
        txtCharacterName   .text   = STR.To("SYS_CHARACTER_NAME_", Data.m_UniqueIndex);
    }

    /// <summary>
    /// 좌측 장착 정보 갱신.
    /// </summary>
    void UpdateEquipInfo(DataItem item)
    {
        // A null item or one without data clears the left panel.
        bool on = item != null && item.hasData;
        goEquipOn.SetActive(on);
        goEquipOff.SetActive(!on);

        if (!on)
        {            
            iconEquip.SetEmpty();
            txtEquipStat.text = string.Empty;
            txtEquipRank.text = string.Empty;
            txtEquipRankName.text = string.Empty;
            txtEquipRankValue.text = string.Empty;
            return;
        }

        var result = item.mRow;

        iconEquip.SetData(item);
        txtEquipStat.text = result.ToValueString(item.mBonus);
        txtEquipRank.text = result.m_Rank.ToString();
        txtEquipRankName.text = result.ToTypeString();
        txtEquipRankValue.text = result.ToFixedValueString();
    }

    /// <summary>
    /// 선택 아이템 정보 갱신.
    /// </summary>
    void UpdateSelectInfo()
    {
        var sel = mSelectItem.itemData;
        var result = sel.mRow;

        // The price sprite is set even when the row is missing. The buy button is only enabled on
        // the filled path.
        spIconPrice.spriteName = mSelectItem.priceSpriteName;

        if (result == null)
        {
            txtPrice.text = "0";
            iconSelect.SetEmpty();
            txtSelectStat  .text = string.Empty;
            txtSelectRankName.text = string.Empty;
            txtSelectRank.text = string.Empty;
            txtSelectRankValue.text = string.Empty;            
            return;
        }        

        iconSelect.SetData(sel);
        txtSelectStat     .text = result.ToValueString(sel.mBonus);
        txtSelectRank     .text = result.m_Rank.ToString();
        txtSelectRankName .text = result.ToTypeString();
        txtSelectRankValue.text = result.ToFixedValueString();
        txtPrice          .text = mSelectItem.price.ToString("N0");
        btnBuy            .isEnabled = true;
    }

    /// <summary>
    /// 확률 리스트를 가져온다
    /// [0] all
    /// [1] only my chracter
    /// </summary>
    private List<CChanceData<int>> GetChanceData(bool premium)
    {
        // Pool 0 takes every item of this shop rank, and pool 1 only those for the selected
        // character, both with the same chance weight. Rows without a character item row are
        // skipped. Building types other than the two shops return both pools empty, so
        // UpdateShopList skips every slot.
        var chracter = BattleManager.SELECT_CHARACTER;

        List<CChanceData<int>>  list = new List<CChanceData<int>>();
        list.Add(new CChanceData<int>());
        list.Add(new CChanceData<int>());

        switch (mType)
        {
            case eBUILD_TYPE.ARMOR_SHOP:
                if (premium)
                {
                    foreach (Data_Shop_Armor_PreRow row in TableManager._DATA_SHOP_ARMOR_PRE.m_Data.Values)
                    {
                        if (row.m_ShopRank != mLevel)
                        {
                            continue;
                        }

                        //이 정보로 캐릭터와 스타일 정보를 얻어오자.
                        var data = TableManager._DATA_CHA_ITEM.GetRow(row.m_ItemIndex);
                        if (data == null)
                        {
                            continue;
                        }

                        //총 확률에 더한다.
                        list[0].AddData(row.m_ItemIndex, row.m_Chance);

                        if (data.m_UnitStyle == chracter)
                        {
                            list[1].AddData(row.m_ItemIndex, row.m_Chance);
                        }
                    }

                }
                else
                {
                    foreach (Data_Shop_ArmorRow row in TableManager._DATA_SHOP_ARMOR.m_Data.Values)
                    {
                        if (row.m_ShopRank != mLevel)
                        {
                            continue;
                        }

                        //이 정보로 캐릭터와 스타일 정보를 얻어오자.
                        var data = TableManager._DATA_CHA_ITEM.GetRow(row.m_ItemIndex);
                        if (data == null)
                        {
                            continue;
                        }

                        //총 확률에 더한다.
                        list[0].AddData(row.m_ItemIndex, row.m_Chance);

                        if (data.m_UnitStyle == chracter)
                        {
                            list[1].AddData(row.m_ItemIndex, row.m_Chance);
                        }
                    }
                }
                break;                  
            case eBUILD_TYPE.WEAPON_SHOP:
                if (premium)
                {
                    foreach (Data_Shop_Weapon_PreRow row in TableManager._DATA_SHOP_WEAPON_PRE.m_Data.Values)
                    {
                        if (row.m_ShopRank != mLevel)
                        {
                            continue;
                        }

                        //이 정보로 캐릭터와 스타일 정보를 얻어오자.
                        var data = TableManager._DATA_CHA_ITEM.GetRow(row.m_ItemIndex);
                        if (data == null)
                        {
                            continue;
                        }

                        //총 확률에 더한다.
                        list[0].AddData(row.m_ItemIndex, row.m_Chance);

                        if (data.m_UnitStyle == chracter)
                        {                        
                            list[1].AddData(row.m_ItemIndex, row.m_Chance);
                        }
                    }
                }
                else
                {
                    foreach (Data_Shop_WeaponRow row in TableManager._DATA_SHOP_WEAPON.m_Data.Values)
                    {
                        if (row.m_ShopRank != mLevel)
                        {
                            continue;
                        }

                        //이 정보로 캐릭터와 스타일 정보를 얻어오자.
                        var data = TableManager._DATA_CHA_ITEM.GetRow(row.m_ItemIndex);
                        if (data == null)
                        {
                            continue;
                        }

                        //총 확률에 더한다.
                        list[0].AddData(row.m_ItemIndex, row.m_Chance);

                        if (data.m_UnitStyle == chracter)
                        {
                            list[1].AddData(row.m_ItemIndex, row.m_Chance);
                        }
                    }
                }
                break;                        
        }
        return list;
    }
    protected override void OnHide()
    {
    }

    private void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so coin or cash changes refresh the coin text
        // and preview only while the popup is enabled.
        GameManager.ACCOUNT.EventChangeTotalCoin += EventCoinChange;
        GameManager.ACCOUNT.EventChangeTotalCash += EventCashChange;
    }

    private void OnDisable()
    {
        GameManager.ACCOUNT.EventChangeTotalCoin -= EventCoinChange;
        GameManager.ACCOUNT.EventChangeTotalCash -= EventCashChange;
    }

    void EventCoinChange()
    {
        txtMyCoin.text = GameManager.ACCOUNT.totalCoin.ToString("N0");
        UpdatePreview();
    }

    void EventCashChange()
    {
        // Cash has no label in this popup, so only the preview is refreshed.
        UpdatePreview();
    }


}
