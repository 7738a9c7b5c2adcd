/*
 * Resets all point upgrades of one hero in exchange for gems and refunds the points. The price and
 * the refund come from the upgrade-point row keyed by 1 plus the sum of the hero's upgrades.
 * UpdateText shows these values and the OK button charges and refunds them.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupCharacterUpgradeReset : PopupBase
{
    public UIButton btnClose;

    public UIButton btnOK;
    public UILabel txtPoint;
    public UILabel txtContent;

    public class Params : IParam
    {
        public string charKey;
    }

    // The hero whose upgrades are reset: the one handed in, else the hero chosen for battle.
    string mCharKey;

    // Use this for initialization
    void Start()
    {
        btnClose.SetEventOnClick(a => Hide());
        btnOK.SetEventOnClick(a =>
        {
            // Recomputed on each click so the price matches the current upgrades; upgrades 1 and 1
            // use row 3.
            List<Data_Cha_PointUpgradeRow> data = TableManager._DATA_CHA_POINTUPGRADE.GetList(mCharKey);
            // get total point
            int upgradeLevel = 1;
            foreach (var item in data)
            {
                upgradeLevel += GameManager.CHARACTER.GetUpgrade(item.m_UniqueIndex);
            }

            // get next point info
            Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);
            if (pointrow == null)
                return;

            // Upgrades are cleared and points refunded only when the gem payment succeeds;
            // otherwise the popup stays open.
            if (GameManager.UseCash(pointrow.m_ResetGem))
            {
                foreach (var item0 in data)
                {
                    GameManager.CHARACTER.SetUpgrade(item0.m_UniqueIndex, 0);
                }
                // The row's return point is the sum of the points that the upgrades were charged.
                GameManager.ACCOUNT.totalUpPoint += pointrow.m_ReturnPoint;
                Hide();
            }
        });
    }

    protected override void OnShow(IParam param)
    {
        Params p = CAST_PARAM<Params>(param);
        // Falls back to the battle's selected hero when no Params comes through.
        mCharKey = p != null ? p.charKey : BattleManager.SELECT_CHARACTER;
        UpdateText();
    }

    protected override void OnHide()
    {
    }

    void UpdateText()
    {
        List<Data_Cha_PointUpgradeRow> data = TableManager._DATA_CHA_POINTUPGRADE.GetList(mCharKey);
        int upgradeLevel = 1;
        foreach (var item in data)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(item.m_UniqueIndex);
        }

        Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);
        // With no row, the labels keep their earlier text.
        if (pointrow == null)
            return;
        // The [#VALUE] placeholder in the localized text is replaced with the gem price.
        txtContent.text = STR.SYS_POP_POINT_UPGRADE_RESET_INFO.Replace("[#VALUE]", pointrow.m_ResetGem.ToString());
        txtPoint.text = pointrow.m_ReturnPoint.ToString();
    }
}
