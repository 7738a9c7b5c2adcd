/*
 * Presents pre-battle buff cards that the player can unlock with cash or by watching a rewarded
 * ad. Every per-card array is indexed by the integer value of eIN_GAME_BUFF, so position i in
 * goCard, the buttons and the labels all refer to the same buff. Start fills the labels and wires
 * the buttons, OnShow shows only the cards listed in Params, and UpdateButton reflects which buffs
 * BattleManager already holds after each purchase.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PopupReadyForBattle : PopupBase
{
    public UIButton btnClose;
    public UILabel txtTitle;
    public UILabel[] txtItemTitle;
    public UILabel[] txtItemComment;
    public UILabel[] txtCashCost;
    public UILabel[] txtEnable;
    public UIButton[] btnShowAds;
    public UIButton[] btnEnableCash;
    public UIButton[] btnEnabled;
    public GameObject[] goCard;

    /// <summary>
    /// Lists which buffs get a visible card; buffs not passed here keep their cards hidden.
    /// </summary>
    public class Params : PopupBase.IParam
    {
        public List<eIN_GAME_BUFF> list = new List<eIN_GAME_BUFF>();
        public Params(params eIN_GAME_BUFF[] buff)
        {
            list.AddRange(buff);
        }
    }
    // Use this for initialization
    void Start()
    {
        btnClose.SetEventOnClick((go) =>
        {
            Hide();
        });

        // Labels are looked up per index, so the order of these arrays must match the buff order.
        for (int index = 0; index < txtItemTitle.Length; ++index)
        {
            txtItemTitle[index].text = STR.To("TXT_BATTLE_BUFF_BONUS_TITLE_", index);
        }
        for (int index = 0; index < txtItemComment.Length; ++index)
        {
            txtItemComment[index].text = STR.To("TXT_BATTLE_BUFF_BONUS_", index);
        }
        for (int index = 0; index < txtCashCost.Length; ++index)
        {
            txtCashCost[index].text = GameManager.BATTLE_BUFF_PRICE.ToString();
        }
        for (int index = 0; index < txtEnable.Length; ++index)
        {
            txtEnable[index].text = STR.TXT_BATTLE_BUFF_DONE;
        }
        for (int index = 0; index < btnEnableCash.Length; ++index)
        {
            btnEnableCash[index].SetEventOnClick(EventTabCash);
        }
        for (int index = 0; index < btnShowAds.Length; ++index)
        {
            btnShowAds[index].SetEventOnClick(EventTabAds);
        }
    }

    protected override void OnShow(PopupBase.IParam obj)
    {
        UpdateButton();

        Params param = CAST_PARAM<Params>(obj);

        for(int i = 0; i < goCard.Length; ++i)
        {
            // Card i is visible only when a buff whose integer value equals i was passed in.
            goCard[i].SetActive(param.list.FindIndex((r) =>
            {
                return (int)r == i;
            }) != -1);
        }
    }

    protected override void OnHide()
    {

    }

    /// <summary>
    /// Owned buffs hide both purchase buttons and show the done button; unowned buffs get the
    /// reverse.
    /// </summary>
    void UpdateButton()
    {
        for (int index = 0; index < btnEnableCash.Length; ++index)
        {
            btnEnableCash[index].SetActive(!BattleManager.HaveBuff((eIN_GAME_BUFF)index));
        }

        for (int index = 0; index < btnShowAds.Length; ++index)
        {
            btnShowAds[index].SetActive(!BattleManager.HaveBuff((eIN_GAME_BUFF)index));
        }

        for (int index = 0; index < btnEnabled.Length; ++index)
        {
            btnEnabled[index].SetActive(BattleManager.HaveBuff((eIN_GAME_BUFF)index));
        }
    }

    void EventTabCash(GameObject go)
    {
        // The clicked button's position in btnEnableCash is taken as the buff value.
        eIN_GAME_BUFF buff = (eIN_GAME_BUFF)System.Array.FindIndex(btnEnableCash, (r) =>
        {
            return r.gameObject == go;
        });

        if (buff == eIN_GAME_BUFF.NONE)
            return;

        PopupMessageBoxYN.Show(STR.SYS_POPUP_USE_CASH.Replace("[#CASH]", GameManager.BATTLE_BUFF_PRICE.ToString()), (tf) =>
        {
            // Short-circuit order matters: cash is spent only after the player confirms, and the
            // buff is granted and tracked only if spending succeeds.
            if(tf && GameManager.UseCash(GameManager.BATTLE_BUFF_PRICE))
            {
                BattleManager.AddBuff(buff);
                UpdateButton();
                AnalyticsManager.GemTrackingUse(GameManager.BATTLE_BUFF_PRICE, eTRACKING_TYPE.battleBuff, eTRACKING_ID.battleBuff((int)buff));
            }
        });
    }

    void EventTabAds(GameObject go)
    {
        eIN_GAME_BUFF buff = (eIN_GAME_BUFF)System.Array.FindIndex(btnShowAds, (r) =>
        {
            return r.gameObject == go;
        });

        if (buff == eIN_GAME_BUFF.NONE)
            return;
        SDKManager.ADMOB.ShowRewardBasedVideoAd((r) =>
        {
            // Only a fully watched ad grants the buff; a failure shows a message, and any other
            // result does nothing.
            if (r == ShowResult.Finished)
            {
                BattleManager.AddBuff(buff);
                UpdateButton();
            }
            else if (r == ShowResult.Failed)
                PopupMessageBox.Show(STR.POPUP_AD_FAIL);
        });
    }
}
