/*
 * Shows the upgrade prompt for one building slot. OnShow reads the slot's building type and level,
 * looks up the table rows for the current and next level, and fills icons, levels, prices and
 * messages from them. It then checks the account level and the three material counts of the next
 * row to choose which of the can, cannot and level-fail panels is shown. Start wires the buttons
 * once. Their handlers read mIndex and mNextRow when clicked, so they act on whatever OnShow last
 * loaded.
 */
using System;
using LC.MiniJSON;
using LitJson;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class PopupUpgrade : PopupBase
{
    #region Inspecter

    public UILabel txtTitle;

    public UILabel txtPrevLevel;
    public UILabel txtNextLevel;
    public UISprite spPrevIcon;
    public UISprite spNextIcon;

    public UIBuildPrice uiPrice;
    public UIBuildPrice uiFailPrice;
    public UILabel txtMessage;

    public UILabel txtMessageLvFail01;
    public UILabel txtMessageLvFail02;
    public UILabel txtMessageMatFail;

    public UIButton btnYes;
    public UIButton[] btnHides;

    public UIButton btnBuildCash;
    public UILabel txtBuildCash;

    public GameObject goCan;
    public GameObject goCannot;
    public GameObject goFailLv;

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
    /// Set by OnShow, and mIndex reads through it, so the click handlers need OnShow to have run
    /// first.
    /// </summary>
    protected Params mParams;
    private eBUILD_TYPE mType;
    private int         mLevel;
    private Data_BuildRow mPrevRow;
    /// <summary>
    /// Row for mLevel + 1, which supplies the cash cost, unlock level and materials the upgrade
    /// needs.
    /// </summary>
    private Data_BuildRow mNextRow;
         
    private static Action<bool> blw;

    #region Method
    int mIndex { get { return mParams.mIndex; } }

    #region MonoBehaviour
    // Use this for initialization
    void Start()
    {
        // 버튼 설정.
        foreach (UIButton btn in btnHides)
        {
            btn.SetEventOnClick(go => Hide(null));
        }

        // Calls Upgrade with its third argument false, unlike the cash button, which passes true.
        btnYes.SetEventOnClick(go =>
        {
            GameManager.PlayFX("fx_building");
            GameManager.BUILD.Upgrade(mIndex, mNextRow, false);
            Hide(null);
        });

        btnBuildCash.SetEventOnClick(go =>
        {
            // Cash is compared before Upgrade is called. For example, a cost of 300 against 250
            // cash shows the not-enough-cash box instead, and answering yes opens the cash shop on
            // its cash tab.
            if(mNextRow.m_CashBuild <= GameManager.ACCOUNT.totalCash)
            {
                GameManager.PlayFX("fx_building");
                GameManager.BUILD.Upgrade(mIndex, mNextRow, true);
                Hide(null);
            }
            else
            {
                PopupMessageBoxYN.Show(STR.SYS_POPUP_NOT_ENOUGH_CASH, delegate (bool tf)
                {
                    if (tf)
                    {
                        PopupCashShop.Params param = new PopupCashShop.Params(eCASH_SHOP_TYPE.CASH);
                        PopupManager.ActivePopup<PopupCashShop>(param);
                    }
                });
            }
        });

        // 텍스트 설정.
        txtTitle.text = STR.SYS_UI_TITLE_BUILDING;
        txtMessageMatFail.text = STR.SYS_UI_POPUP_UPGRADE_MAT_FAIL;
    }
    #endregion

    protected override void OnShow(IParam obj)
    {
        // 파라메터 및 데이터 갱신.
        mParams       = CAST_PARAM<Params>(obj);
        // Type and level are read again on every show, so the rows always match the slot's level
        // at that moment.
        mType         = GameManager.BUILD.GetType(mIndex);
        mLevel        = GameManager.BUILD.GetLevel(mIndex);
        mPrevRow      = TableManager._DATA_BUILD.GetRow(mType, mLevel);
        mNextRow      = TableManager._DATA_BUILD.GetRow(mType, mLevel + 1);
        spPrevIcon.spriteName = mPrevRow.m_Icon;
        spNextIcon.spriteName = mNextRow.m_Icon;
        txtPrevLevel  .text = mPrevRow.m_Level             .ToString();
        txtNextLevel  .text = mNextRow.m_Level             .ToString();
        uiPrice       .SetData(mNextRow);
        uiFailPrice   .SetData(mNextRow);

        // 텍스트 설정.
        txtMessage            .text = STR.To("BUILD_UPGRADE_", mPrevRow.m_Type)
            .Replace("[#GRADE]", (mLevel + 1).ToString());
        // Above, [#GRADE] becomes the level being reached, for example 4 at level 3. Here,
        // [#LEVEL] takes the account level the next row needs.
        txtMessageLvFail01    .text = STR.SYS_POPUP_BUILD_UPGRADE_FAIL_01;
        txtMessageLvFail02    .text = STR.SYS_POPUP_BUILD_UPGRADE_FAIL_02
            .Replace("[#LEVEL]", mNextRow.m_UnlockLevel.ToString());


        // 구매 가능 상태 유무
        bool has = true;
        // unl holds when the account level is at least the next row's unlock level, so account
        // level 12 against unlock level 15 fails.
        bool unl = GameManager.ACCOUNT.accountLevel >= mNextRow.m_UnlockLevel;

        // 자원이 부족하다!
        if (GameManager.GetMaterial((eITEM_INDEX)mNextRow.m_MatIndex1) < mNextRow.m_MatCount1
         || GameManager.GetMaterial((eITEM_INDEX)mNextRow.m_MatIndex2) < mNextRow.m_MatCount2
         || GameManager.GetMaterial((eITEM_INDEX)mNextRow.m_MatIndex3) < mNextRow.m_MatCount3)
        {
            // A shortage in any one of the three materials is enough, for example holding 7 of the
            // 10 needed for the second.
            has = false; // 자원이 부족해?
        }

        // 입력한 값에 따라 UI 를 바꾼다.
        // Level-1 UI is chosen by the account level check and goes green only when materials also
        // suffice. The three objects are set so at most one of them is ever active.
        goCan.SetActive(has && unl);
        goFailLv.SetActive(!unl);
        goCannot.SetActive(!has && unl);
        // The cash price is filled in whichever panel ends up active.
        txtBuildCash.text = mNextRow.m_CashBuild.ToString();
    }

    protected override void OnHide()
    {
    }
    #endregion

}
