/*
 * Shows one point-upgrade entry as a card: its current level, its icon, a comment, and stat text
 * for the current and next level. Top and stat sections switch to their max variants once the cap
 * is reached. SetData computes everything from the row and the current upgrade count, and
 * registers a click on the upgrade button that raises EventTabUpgrade.
 */
using UnityEngine;

public class UICharacterUpgradeCard : MonoBehaviour
{
    public UILabel txtLevel;
    public UILabel txtComment;
    public UISprite spIcon;
    public UISprite btnUpgrade;
    public UILabel txtPrevStat;
    public UILabel txtNextStat;
    public UILabel txtMaxStat;
    public GameObject goEffect;
    public TweenScale twCardEffectScale;
    public TweenAlpha twCardEffectAlpha;
    public GameObject goTopLevel;
    public GameObject goTopMax;
    public GameObject goStatLevel;
    public GameObject goStatMax;

    public System.Action<UICharacterUpgradeCard> EventTabUpgrade;

    public Data_Cha_PointUpgradeRow dataRow { get; protected set; }

    void Start()
    {

    }

    public void SetData(Data_Cha_PointUpgradeRow row)
    {
        dataRow = row;
        var upgrade = GameManager.CHARACTER.GetUpgrade(row.m_UniqueIndex);
        // A cap of zero or less means there is no maximum, so the card never shows the max state.
        var isMax = upgrade >= row.m_MaxLevel && row.m_MaxLevel > 0;
        txtLevel.text = upgrade.ToString();
        spIcon.spriteName = row.m_Icon;
        float v = row.m_Upvalue;
        // The total is the per-level value times the current level. With v 2.5 and level 4, TOTAL
        // is 10, the previous stat is 10 and the next stat is 12.5.
        float f = v * upgrade;
        txtComment.text = STR.To(row.m_Comment1)
            .Replace("[#VALUE]", v.ToString())
            .Replace("[#TOTAL]", f.ToString());

        txtPrevStat.text = row.m_ValueType.Replace("[#VALUE]", f.ToString());
        txtNextStat.text = row.m_ValueType.Replace("[#VALUE]", (f + v).ToString());
        // The max-state stat shows the current total, the same value as the previous stat.
        txtMaxStat.text = row.m_ValueType.Replace("[#VALUE]", f.ToString());
        goTopLevel.SetActive(!isMax);
        goTopMax.SetActive(isMax);
        goStatLevel.SetActive(!isMax);
        goStatMax.SetActive(isMax);
        goEffect.SetActive(false);


        btnUpgrade.SetEventOnClick((go) =>
        {
            // isMax is captured when SetData runs, so the card's state stays as computed until
            // SetData is called again.
            if (isMax) { return; }
            if (EventTabUpgrade != null) { EventTabUpgrade(this); }
        });
    }
}
