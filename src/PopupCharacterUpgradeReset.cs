using System.Collections.Generic;
using UnityEngine;

public class PopupCharacterUpgradeReset : PopupBase
{
    public UIButton btnClose;

    public UIButton btnOK;
    public UILabel txtPoint;
    public UILabel txtContent;

    // Use this for initialization
    void Start()
    {
        btnClose.SetEventOnClick(a => Hide());
        btnOK.SetEventOnClick(a =>
        {
            List<Data_Cha_PointUpgradeRow> data = TableManager._DATA_CHA_POINTUPGRADE.GetList(BattleManager.SELECT_CHARACTER);
            // get total point
            int upgradeLevel = 1;
            foreach (var item in data)
            {
                upgradeLevel += GameManager.CHARACTER.GetUpgrade(item.m_UniqueIndex);
            }

            // get next point info
            Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);
            // With no cost row, the button does nothing and no gems are spent.
            if (pointrow == null)
                return;

            // Upgrades are cleared and points refunded only when the gem payment succeeds.
            if (GameManager.UseCash(pointrow.m_ResetGem))
            {
                foreach (var item0 in data)
                {
                    GameManager.CHARACTER.SetUpgrade(item0.m_UniqueIndex, 0);
                }
                // Gives back the row's return point, not the sum of points that were actually
                // spent.
                GameManager.ACCOUNT.totalUpPoint += pointrow.m_ReturnPoint;
                Hide();
            }
        });
    }

    protected override void OnShow(IParam param)
    {
        UpdateText();
    }

    protected override void OnHide()
    {
    }

    void UpdateText()
    {
        // If no row exists, the texts keep whatever they showed before.
        List<Data_Cha_PointUpgradeRow> data = TableManager._DATA_CHA_POINTUPGRADE.GetList(BattleManager.SELECT_CHARACTER);
        int upgradeLevel = 1;
        foreach (var item in data)
        {
            upgradeLevel += GameManager.CHARACTER.GetUpgrade(item.m_UniqueIndex);
        }

        Data_UpgradePointRow pointrow = TableManager._DATA_UPGRADEPOINT.GetRow(upgradeLevel);
        if (pointrow == null)
            return;
        txtContent.text = STR.SYS_POP_POINT_UPGRADE_RESET_INFO.Replace("[#VALUE]", pointrow.m_ResetGem.ToString());
        txtPoint.text = pointrow.m_ReturnPoint.ToString();
    }
}
