/*
 * Lets the player spend account upgrade points on the selected hero's point-upgrade entries, and
 * shows the hero's name, icon and stats. OnShow loads the hero's upgrade rows into mDataList,
 * closes the card list, shows the ready panel and refreshes everything through EventUpPointChange.
 * EventUpPointChange also runs whenever the account raises EventChangeTotalUpPoint while the popup
 * is enabled. The upgrade button fades in one card per row, and tapping a card starts
 * coSelectCard. coSelectCard animates, charges the cost from the upgrade-point row keyed by 1 plus
 * the sum of all upgrades, raises that entry by one and closes the cards. The state button lists
 * the same rows in a pooled scroll grid instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Character upgrade popup base
/// </summary>
public class PopupCharacterUpgrade : PopupBase
{
    public UIButton btnClose; // close popup
    public UILabel txtCharacterName; // hero name
    public UISprite spCharacterIcon; // hero icon 

    public UILabel txtHp; // Hero current hp
    public UILabel txtAtk; // Hero current attack
    public UILabel txtDef; // Hero current defense
    public UILabel txtMoveSpd; // Hero current movespeed
    public UILabel txtAtkSpd; // Hero current attack speed
    public UILabel txtCriChance; // Hero current critical chance
    public UILabel txtCriDamage; // Hero current critical damage
    public UILabel txtHpRegen; // Hero current hp regeneration

    public UILabel txtTitle; // popup title
    public UILabel txtUpPoint; // Account total up point

    public GameObject goUpdgradeReady; // Upgrade ready group
    public GameObject goUpdgradeList; // Upgrade item list

    public GameObject goUpgradeEnable; // Upgrade enable object
    public GameObject goUpgradeDisable; // Upgrade disable object

    public UILabel txtUpgradeLevel; // current upgrade level
    public UILabel txtNextLevel; // Label of next upgrade require point

    public UILabel txtUpgradeState; // button state upgrade item list
    public UILabel txtUpgrade; // button upgrade

    public UILabel txtUpgradeAble; // UI Info
    public UILabel txtUpgradeUnAble; // UI Info
    public UILabel txtReset; // UI Info
    public UILabel txtResetPrice; // Reset gem
    public UILabel txtNextUpgradePoint; // Next upgrade require point value
    public UIButton btnUpgrade; // Upgrade button
    public UIButton btnUpgradeReset; // Reset upgrade button
    public UIButton btnUpgradeState; // Upgrade state button

    public GameObject prefabUpgradeItem; // UI item prefab
    public UIScrollView viewUpgradeList; // scrollview
    public UIGrid girdUpgradeList; // item grid
    public UIGrid girdCardList; // card grid
    public GameObject goCardList; // Item list view
    public UIButton btnHideCardList; // Back to UIUpgradeInfo


    /// <summary>
    /// Set by the first card tap and cleared only by HideUpgradeCard, so a second tap during the
    /// animation can't start another upgrade.
    /// </summary>
    protected bool isUpgrade = false;
    /// <summary>
    /// Upgrade rows of the selected hero. Row i feeds mCardList[i] and mItemList[i], and the
    /// upgrade level is 1 plus the sum of their upgrades.
    /// </summary>
    protected List<Data_Cha_PointUpgradeRow> mDataList =
            new List<Data_Cha_PointUpgradeRow>(); // upgradeinfo data
    public List<UICharacterUpgradeCard> mCardList = new List<UICharacterUpgradeCard>(); // upgradeinfo card list
    /// <summary>
    /// Grows only when needed in ShowUpgradeList and is reused afterward; surplus entries are
    /// hidden, not destroyed.
    /// </summary>
    private List<UICharacterUpgradeListItem> mItemList = new List<UICharacterUpgradeListItem>(); // upgradeinfo item list

    void Start()
    {
        btnClose.SetEventOnClick(a => Hide());

        txtTitle.text = STR.SYS_UI_BTN_CHARACTER_UPGRADE;
        txtNextLevel.text = STR.SYS_POP_POINT_UPGRADE_NEXT;
        txtUpgradeState.text = STR.SYS_POP_POINT_UPGRADE_STATE;
        txtUpgrade.text = STR.SYS_POP_POINT_UPGRADE_BUTTON;
        txtReset.text = STR.SYS_POP_POINT_UPGRADE_RESET;
        txtUpgradeAble.text = STR.SYS_POP_POINT_UPGRADE_ABLE;
        txtUpgradeUnAble.text = STR.SYS_POP_POINT_UPGRADE_UNABLE;

        btnUpgrade.SetEventOnClick(go => ShowUpgradeCard());
        btnUpgradeReset.SetEventOnClick(go => PopupManager.ActivePopup<PopupCharacterUpgradeReset>());
        btnUpgradeState.SetEventOnClick(go => ShowUpgradeList(UICharacterUpgradeListItem.eTYPE.VIEW));
        btnHideCardList.SetEventOnClick(go => HideUpgradeCard());
        btnHideCardList.SetActive(false);
    }

    protected override void OnShow(IParam param)
    {
        // Reloaded on every show so that a different selected hero gets its own rows; the card and
        // list code index into this list.
        mDataList = TableManager._DATA_CHA_POINTUPGRADE.GetList(BattleManager.SELECT_CHARACTER);

        // hide card list
        HideUpgradeCard();

        // show upgrade info
        ShowUpgradeInfo();
        // Refreshes the points, hero and upgrade labels for the newly loaded rows without waiting
        // for the account event.
        EventUpPointChange();

        if (GameManager.SHOW_UPGRADE_GUIDE)
            PopupManager.ActivePopup<PopupCharacterUpgradeGuide>();
    }

    protected override void OnHide()
    {
        // Stops coSelectCard if the popup closes mid-animation. If it stops before the upgrade
        // step, no points are spent and the level is unchanged.
        StopAllCoroutines();
    }

    void OnEnable()
    {
        // Subscribed only while enabled and removed again in OnDisable, so a disabled popup is not
        // refreshed and the account's event doesn't keep a handler to it.
        GameManager.ACCOUNT.EventChangeTotalUpPoint += EventUpPointChange;
    }

    void OnDisable()
    {
        GameManager.ACCOUNT.EventChangeTotalUpPoint -= EventUpPointChange;
    }

    /// <summary>
    /// Redraws every point-dependent part: the total points, hero header, stats and upgrade state.
    /// </summary>
    void EventUpPointChange()
    {
        txtUpPoint.text = GameManager.ACCOUNT.totalUpPoint.ToString();
        UpdateCharacter();
        UpdateHeroInfo();
        UpdateUpgradeInfo();
    }

    void ShowUpgradeCard()
    {
        // Ignores the button while the cards are already shown, so the tweens and handlers are not
        // restarted.
        if (goCardList.activeInHierarchy)
        {
            return;
        }

        // The number of cards is fixed. A card with no matching row is hidden, and rows beyond the
        // card count get no card; with 3 cards and 2 rows, card 2 is hidden.
        for (int i = 0; i < mCardList.Count; i++)
        {
            mCardList[i].SetActive(mDataList.Count > i);
            if (mDataList.Count > i)
            {
                mCardList[i].SetData(mDataList[i]);
                mCardList[i].EventTabUpgrade = EventTabUpgrade;
            }
        }

        girdCardList.Reposition();
        goCardList.SetActive(true);

        // Begin targets alpha 0; overriding from and to turns it into a 0.2 s fade-in from
        // transparent.
        TweenAlpha tw = TweenAlpha.Begin(goCardList, 0.2f, 0);
        tw.from = 0;
        tw.to = 1;
    }

    void HideUpgradeCard()
    {
        // Clears the tap guard and stops any running coSelectCard, so the next opening starts
        // fresh.
        isUpgrade = false;
        // A zero-length tween sets the alpha to 0 at once, so the next ShowUpgradeCard fades in
        // from transparent.
        TweenAlpha.Begin(goCardList, 0, 0);
        goCardList.SetActive(false);
        StopAllCoroutines();
    }

    void ShowUpgradeList(UICharacterUpgradeListItem.eTYPE type)
    {
        goUpdgradeReady.SetActive(false);
        goUpdgradeList.SetActive(true);

        // Creates items only for rows beyond those already pooled: 3 pooled items and 5 rows
        // create 2 more.
        for (int i = mItemList.Count; i < mDataList.Count; i++)
        {
            GameObject item = Instantiate(prefabUpgradeItem);
            item.transform.parent = girdUpgradeList.transform;
            // Reparenting keeps the world scale, so the local scale is reset to one under the
            // grid.
            item.transform.localScale = Vector3.one;
            mItemList.Add(item.GetComponent<UICharacterUpgradeListItem>());
        }

        // Items left over from a longer earlier list are hidden; each visible item gets its row,
        // the type and the tap handler.
        for (int i = 0; i < mItemList.Count; i++)
        {
            mItemList[i].SetActive(mDataList.Count > i);
            if (mDataList.Count > i)
            {
                mItemList[i].SetData(mDataList[i], type);
                mItemList[i].EventTabUpgrade = EventTabUpgrade;
            }
        }

        girdUpgradeList.Reposition();
        // Scrolls back to the start after the grid is laid out, so the view matches the new
        // contents.
        viewUpgradeList.ResetPosition();
    }

    void ShowUpgradeInfo()
    {
        // Switches from the list panel back to the ready panel; the upgrade handlers call this
        // after each upgrade.
        goUpdgradeReady.SetActive(true);
        goUpdgradeList.SetActive(false);
    }

    void UpdateUpgradeInfo()
    {
        // Starts at 1 so sum is the upgrade-point table key: upgrades 2, 1 and 0 give sum 4, shown
        // as LV3. Row 4 gives the reset price and the next cost; row 5 must exist to upgrade.
        int sum = 1;
        foreach (Data_Cha_PointUpgradeRow item in mDataList)
        {
            sum += GameManager.CHARACTER.GetUpgrade(item.m_UniqueIndex);
        }
        txtUpgradeLevel.text = "LV" + (sum - 1);

        Data_UpgradePointRow row = TableManager._DATA_UPGRADEPOINT.GetRow(sum);
        // Without a row for the current total there is no cost to charge and no reset price, so
        // the disabled state is shown and the method stops.
        if (row == null)
        {
            btnUpgrade.isEnabled = false;
            txtResetPrice.text = "0";

            txtNextLevel.text = "-";
            goUpgradeEnable.SetActive(false);
            
            goUpgradeDisable.SetActive(true);
            return;
        }

        txtResetPrice.text = row.m_ResetGem.ToString();
        
        Data_UpgradePointRow nextinfo = TableManager._DATA_UPGRADEPOINT.GetRow(sum + 1);
        // Upgrading needs a next row and at least the point cost of row sum, the row that is
        // charged. A missing next row counts as max level.
        bool enable = nextinfo != null && row.m_NeedPoint <= GameManager.ACCOUNT.totalUpPoint;
        if (nextinfo != null)
        {
            // Red marks a cost above the account's points: a cost of 30 with 20 points is red, and
            // 30 with 30 points stays white.
            txtNextUpgradePoint.color = row.m_NeedPoint <= GameManager.ACCOUNT.totalUpPoint ? Color.white : Color.red;
            txtNextUpgradePoint.text = row.m_NeedPoint.ToString();
        }
        else
        {
            // At max level no cost is shown.
            txtNextUpgradePoint.text = "-";
        }

        btnUpgrade.isEnabled = enable;
        goUpgradeEnable.SetActive(enable);
        goUpgradeDisable.SetActive(!enable);
    }

    void UpdateHeroInfo()
    {
        // The stats come from a new DataCharacter for the selected hero at its current character
        // level, built on each refresh.
        DataCharacter dc =
                new DataCharacter(BattleManager.SELECT_CHARACTER, GameManager.CHARACTER.GetCharacterLevel(BattleManager.SELECT_CHARACTER));

        txtHp.text = dc.GetTypeValue(eLEVEL_TYPE.MAX_HP);
        txtAtk.text = dc.GetTypeValue(eLEVEL_TYPE.ATTACK);
        txtDef.text = dc.GetTypeValue(eLEVEL_TYPE.SHIELD);
        txtMoveSpd.text = dc.GetTypeValue(eLEVEL_TYPE.MOVE_SPEED);
        txtAtkSpd.text = dc.GetTypeValue(eLEVEL_TYPE.ATTACK_SPEED);
        txtCriChance.text = dc.GetTypeValue(eLEVEL_TYPE.CRI_CHANCE);
        txtCriDamage.text = dc.GetTypeValue(eLEVEL_TYPE.CRI_DAMAGE);
        txtHpRegen.text = dc.GetTypeValue(eLEVEL_TYPE.HP_REGEN);
    }

    void UpdateCharacter()
    {
        Data_ChaRow row = TableManager._DATA_CHA.GetRow(BattleManager.SELECT_CHARACTER);
        // For an unknown hero key the icon and name are blanked, not left over from a previous
        // hero.
        if (row == null)
        {
            spCharacterIcon.spriteName = string.Empty;
            txtCharacterName.text = string.Empty;
            return;
        }

        spCharacterIcon.spriteName = UIFace.To(row.m_Face, UIFace.eFACE.HAPPY);
        // The name is looked up by the prefix plus the row's unique index.
        txtCharacterName.text = STR.To("SYS_CHARACTER_NAME_", row.m_UniqueIndex);
    }

    /// <summary>
    /// Tap handler for list items. It raises the entry's upgrade by one, then charges the point row
    /// keyed by 1 plus the new sum of all upgrades, and returns to the ready panel.
    /// </summary>
    void EventTabUpgrade(UICharacterUpgradeListItem item)
    {
        int upgrade = GameManager.CHARACTER.GetUpgrade(item.dataRow.m_UniqueIndex);
        GameManager.CHARACTER.SetUpgrade(item.dataRow.m_UniqueIndex, upgrade + 1);

        // get total point
        int upgradeLevel = 1;
        foreach (var item0 in mDataList)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(item0.m_UniqueIndex);
        }

        // get next point info
        Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);
        if (pointrow == null)
            return;

        // reduce point
        GameManager.ACCOUNT.totalUpPoint -= pointrow.m_NeedPoint;
        ShowUpgradeInfo();
    }

    void EventTabUpgrade(UICharacterUpgradeCard item)
    {
        // Only the first tap while the cards are open starts the animation, because isUpgrade
        // stays true until HideUpgradeCard.
        if (!isUpgrade)
        {
            isUpgrade = true;
            StartCoroutine(coSelectCard(item));
        }
    }

    IEnumerator coSelectCard(UICharacterUpgradeCard item)
    {
        yield return null;

        // others cards are slid up
        for (int i = 0; i < mCardList.Count; i++)
        {
            if (mCardList[i] == item)
                continue;

            Vector3 toPos = mCardList[i].transform.localPosition;
            toPos.y += 800;
            TweenPosition.Begin(mCardList[i].gameObject, 0.3f, toPos);
        }

        yield return new WaitForSeconds(0.5f);

        // card move center
        TweenPosition tw = TweenPosition.Begin(item.gameObject, 0.2f, Vector3.zero, true);
        // Polls until the tween disables itself at its end.
        while (tw.enabled)
        {
            yield return null;
        }

        // show effect
        item.twCardEffectScale.ResetToBeginning();
        item.twCardEffectScale.PlayForward();

        item.twCardEffectAlpha.ResetToBeginning();
        item.twCardEffectAlpha.PlayForward();

        item.goEffect.SetActive(true);
        GameManager.PlayFX("fx_levelup");
        // The upgrade is applied only after the scale effect ends.
        while (item.twCardEffectScale.enabled)
        {
            yield return null;
        }

        // upgrade hero        
        int upgrade = GameManager.CHARACTER.GetUpgrade(item.dataRow.m_UniqueIndex);

        // get total point
        int upgradeLevel = 1;
        // The level is summed before this entry is raised, so the row charged is the one whose
        // cost UpdateUpgradeInfo showed. Upgrades 2, 1 and 0 give level 4, so row 4's m_NeedPoint
        // is charged and the first entry goes to 3.
        foreach (var item0 in mDataList)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(item0.m_UniqueIndex);
        }

        // get next point info

        Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);
        // With no row for the level nothing is raised or charged, but the animation still closes.
        if (pointrow != null)
        {

            item.txtLevel.text = (upgrade + 1).ToString();
            GameManager.CHARACTER.SetUpgrade(item.dataRow.m_UniqueIndex, upgrade + 1);

            // reduce point
            GameManager.ACCOUNT.totalUpPoint -= pointrow.m_NeedPoint;
        }
        ShowUpgradeInfo();

        yield return new WaitForSeconds(1.5f);
        item.goEffect.SetActive(false);

        // hide card
        TweenAlpha twAlpha = TweenAlpha.Begin(goCardList, 0.3f, 0);
        twAlpha.from = 1;
        twAlpha.to = 0;
        while (twAlpha.enabled)
        {
            yield return null;
        }
        HideUpgradeCard();
    }

}
