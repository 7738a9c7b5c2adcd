/*
 * Displays one weapon slot in a shop list. SetData stores the DataItem and slot and falls back to
 * SetEmpty when the item has no row. Otherwise it fills the name, rarity, price and currency
 * sprite, icon, frame toggles and premium and highlight markers, then updates the character face
 * through UpdateMyIcon. The slot decides the currency, and Select and SoldOut switch the item's
 * display states; clicks on btnBG go to EventTab.
 */
using UnityEngine;
using System;

public class UIWeaponListItem : MonoBehaviour
{
    public UIButton btnBG;
    public UILabel txtItemName;
    public UILabel txtRare;
    public UILabel txtPrice;
    public UISprite spIcon;
    public UISprite spIconPrice;
    public UIStateToggle tgBG;
    public UIStateToggle tgFrame;
    public DataItem itemData;
    public GameObject goItemIcon;
    public GameObject goLock;
    public GameObject goPremium;
    public GameObject goPremiumSelect;
    public GameObject goSoldOut;
    public GameObject goProduct;
    public GameObject goHightLight;
    public GameObject goMyItem;
    public UISprite spCharacterIcon;
    public Action<UIWeaponListItem> EventTab;

	public Data_Cha_ItemRow dataRow{ get{ return itemData.mRow; } }
    public int itemSlot { get; protected set; }
    /// <summary>
    /// Slots 0 and 1 are cash items priced through GetCashPrice with the REDSTAR sprite; every
    /// other slot uses coinPrice with the YELLOWSTAR sprite.
    /// </summary>
    public bool isCashItem { get { return itemSlot < 2; } }
    public int cashPrice { get { return itemData.GetCashPrice(itemSlot); } }
    public int coinPrice { get { return itemData.coinPrice; } }
    public int price { get { if( isCashItem ) return cashPrice; return coinPrice; } }
    public string priceSpriteName { get { return GameManager.ItemToSpriteName(isCashItem ? eITEM_INDEX.REDSTAR : eITEM_INDEX.YELLOWSTAR); } }

    void Start()
    {
        btnBG.SetEventOnClick(go =>
        {
            if (EventTab != null) EventTab(this);
        });
    }

	public void SetData(DataItem data, int slot)
	{
        itemData = data;
        itemSlot = slot;

        if (dataRow == null)
        {
            SetEmpty();
            return;
        }

        txtItemName.text = GetItemName(dataRow);
        txtRare.text = dataRow.m_Rare.ToString();
        // "N0" adds group separators with no decimals, so 12500 shows as "12,500" under cultures
        // that use commas.
        txtPrice.text = price.ToString("N0");
        spIconPrice.spriteName = priceSpriteName;

        spIcon.spriteName = dataRow.m_ItemIcon;
        tgBG.SetToggleState(data.frameUI);
        tgFrame.SetToggleState(data.frameUI);
        goPremium.SetActive(isCashItem);
        // Only frameUI values of 4 or above get the highlight.
        goHightLight.SetActive(data.frameUI >= 4);

        goItemIcon.SetActive(true);
        goLock.SetActive(false);
        
        UpdateMyIcon();
    }

    void UpdateMyIcon()
    {
        if (dataRow == null) return;
        // The my-item marker shows when the item's unit style is the selected character, and it is
        // hidden again if that character has no table row.
        goMyItem.SetActive(dataRow.m_UnitStyle == BattleManager.SELECT_CHARACTER);
        Data_ChaRow row = TableManager._DATA_CHA.GetRow(BattleManager.SELECT_CHARACTER);
        if (row == null)
        {
            goMyItem.SetActive(false);
            return;
        }
        // The face is compared against the DataItem for the same unit style and part. It stays
        // NORMAL when that item has data and costs at least as many coins as this one, and
        // otherwise turns HAPPY; for example, 500 against this item's 800 gives HAPPY.
        DataItem data = DataItem.GetItem(itemData.mRow.m_UnitStyle, (ePART_TYPE)itemData.mRow.m_Part);
        if (data.hasData && data.coinPrice >= itemData.coinPrice)
        {
            spCharacterIcon.spriteName = UIFace.To(row.m_Face, UIFace.eFACE.NORMAL);
        }
        else
        {
            spCharacterIcon.spriteName = UIFace.To(row.m_Face, UIFace.eFACE.HAPPY);
        }
    }

    string GetItemName(Data_Cha_ItemRow row)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // The name has two lines: a key built from unit style, rarity and part, then a type key,
        // each looked up through STR.To.
        sb.Append(STR.To("ITEM_NAME_", dataRow.m_UnitStyle, "_", dataRow.m_Rare, "_", dataRow.m_Part));
        sb.AppendLine();
        sb.Append(STR.To("ITEM_TYPE_", dataRow.m_Type));
        return sb.ToString();
    }

    public void SetEmpty()
    {
        txtRare.text = "0";
        spIcon.spriteName = string.Empty;
        txtItemName.text = string.Empty;
        txtPrice.text = "0";
        tgBG.SetToggleState(0);
        tgFrame.SetToggleState(0);
        goItemIcon.SetActive(false);
        goLock.SetActive(true);
        goPremium.SetActive(false);
    }

    public void Select(bool tf)
    {
        // A selected item's button is disabled so it cannot be tapped again, and its premium
        // selection marker is shown.
        btnBG.isEnabled = !tf;
        goPremiumSelect.SetActive(tf);
    }
    
    public void SoldOut(bool tf)
    {
        // Sold out shows the overlay and hides the product display, and passing false reverses
        // both.
        goSoldOut.SetActive(tf);
        goProduct.SetActive(!tf);
    }
}
