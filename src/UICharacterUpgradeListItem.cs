/*
 * Shows one point-upgrade entry as a scrollable list row in one of two layouts, upgrade or view.
 * SetData fills the level, icon and two comment lines from the row and the current upgrade count,
 * disables the button at the cap, and wires the button to EventTabUpgrade. PlayEffect shows an
 * effect object and plays its tween.
 */
using UnityEngine;

[RequireComponent(typeof(UIDragScrollView))]
public class UICharacterUpgradeListItem : MonoBehaviour
{
    public UILabel txtComment1;
    public UILabel txtComment2;
    public UISprite spIcon;
    public UILabel txtLevel;
    public UIButton btnUpgrade;
    public GameObject goType1;
    public GameObject goType2;
    public System.Action<UICharacterUpgradeListItem> EventTabUpgrade;
    public GameObject goEffect;
    public UITweener twEffect;

    public Data_Cha_PointUpgradeRow dataRow { get; protected set; }

    /// <summary>
    /// Chooses the visible layout: UPGRADE shows goType1 and VIEW shows goType2.
    /// </summary>
    public enum eTYPE
    {
        UPGRADE,
        VIEW,
    }

    void Start()
    {

    }

    public void SetData(Data_Cha_PointUpgradeRow row, eTYPE type)
    {
        dataRow = row;
        var upgrade = GameManager.CHARACTER.GetUpgrade(row.m_UniqueIndex);
        // A cap of zero or less means no maximum, and the level text shows MAX only when a
        // positive cap is reached.
        var isMax = upgrade >= row.m_MaxLevel && row.m_MaxLevel > 0;
        txtLevel.text = isMax ? "MAX" : upgrade.ToString();
        spIcon.spriteName = row.m_Icon;
        float v = row.m_Upvalue;
        // Both comment lines share the same substitutions; with v 3 and level 5, VALUE is 3 and
        // TOTAL is 15.
        float f = v * upgrade;
        txtComment1.text = STR.To(row.m_Comment1)
            .Replace("[#VALUE]", v.ToString())
            .Replace("[#TOTAL]", f.ToString());

        txtComment2.text = STR.To(row.m_Comment2)
            .Replace("[#VALUE]", v.ToString())
            .Replace("[#TOTAL]", f.ToString());

        goType1.SetActive(type == eTYPE.UPGRADE);
        goType2.SetActive(type == eTYPE.VIEW);
        // A maxed row only disables the button; the handler itself does not check isMax.
        btnUpgrade.isEnabled = !isMax;
        btnUpgrade.SetEventOnClick((go) =>
        {
            if (EventTabUpgrade != null) { EventTabUpgrade(this); }
        });
    }
    public void PlayEffect()
    {
        // Activates the effect and plays its tween forward; nothing in this class hides the effect
        // again.
        goEffect.SetActive(true);
        twEffect.PlayForward();
    }

    public void SetGrid(UIGrid grid)
    {
        transform.parent = grid.transform;
        transform.localScale = Vector3.one;
    }
    public void SetScrollView(UIScrollView view)
    {
        GetComponent<UIDragScrollView>().scrollView = view;
    }
}
