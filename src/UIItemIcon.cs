/*
 * Shows one item slot: a rarity number, an icon, and background and frame toggles whose state
 * comes from the item's frameUI value. SetEmpty shows rarity 0, no icon and state 0.
 */
using UnityEngine;

public class UIItemIcon : MonoBehaviour
{
    public UILabel txtRare;
    public UISprite spIcon;
    public UIStateToggle tgBG;
    public UIStateToggle tgFrame;

    protected DataItem mItem;

    /// <summary>
    /// Reads through the stored item, so it needs SetData first. SetEmpty does not clear the stored
    /// item, so after it this still returns the previous item's row.
    /// </summary>
    public Data_Cha_ItemRow dataRow { get { return mItem.mRow; } }
    
    public void SetData(DataItem item)
    {
        mItem = item;
        txtRare.text = dataRow.m_Rare.ToString();
        spIcon.spriteName = dataRow.m_ItemIcon;
        tgBG.SetToggleState(item.frameUI);
        tgFrame.SetToggleState(item.frameUI);
    }

    public void SetEmpty()
    {
        txtRare.text = "0";
        spIcon.spriteName = string.Empty;
        tgBG.SetToggleState(0);
        tgFrame.SetToggleState(0);
    }
}
