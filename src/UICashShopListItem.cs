/*
 * Shows one cash-shop row as a scrollable list entry. SetData fills the labels, icons and badges
 * from a Data_Shop_CashRow, Update re-checks the sold-out state every frame, and a click on the
 * widget raises EventTab unless the row is sold out. For EXCHANGE rows the price text and currency
 * icon come from the row itself; for CASH and package rows they come from the in-app purchase
 * store metadata. SetData must run before Update shows anything and before a click reads dataRow.
 */
using UnityEngine;

[RequireComponent(typeof(UIDragScrollView))]
public class UICashShopListItem : MonoBehaviour
{
    public UIButton btnBG;
    public UISprite spPackageIcon;
    public UILabel txtTag;
    public UILabel txtContent;
    public UILabel txtPrice;
    public UILabel txtBuy;
    public UISprite spPrice;
    public GameObject goNormal;
    public GameObject goSoldout;
    public GameObject goLimit;
    public GameObject goSale;
    public GameObject goBonus;
    public UILabel txtSale;
    public UILabel txtBonus;
    /// <summary>
    /// Raised with this item as the argument when the entry is clicked and not sold out; if left
    /// unset, clicks do nothing.
    /// </summary>
    public System.Action<UICashShopListItem> EventTab;

    public Data_Shop_CashRow dataRow
    { get; set; }

    protected void Start()
    {
        GetComponent<UIWidget>().SetEventOnClick((go) =>
        {
            // The sold-out check runs at click time, not at registration, so purchases made after
            // SetData block further clicks.
            if (isSoldout) { return; }
            if (EventTab != null) { EventTab(this); }
        });
    }

    /// <summary>
    /// A limit of zero or less means unlimited, so the row is never sold out. Otherwise it is sold
    /// out once the purchase count reaches the limit: m_Count 3 with 3 purchases is sold out, and
    /// with 2 it is not.
    /// </summary>
    public bool isSoldout
    {
        get
        {
            var buyed = GameManager.GetPaymentCount(dataRow.m_UniqueIndex);
            return dataRow.m_Count > 0 && !(dataRow.m_Count > buyed);
        }
    }

    void Update()
    {
        // Nothing is shown until SetData assigns a row. After that, the views follow the purchase
        // count every frame, because the count can change while the list is open.
        if (dataRow == null) { return; }

        goNormal.SetActive(!isSoldout);
        goSoldout.SetActive(isSoldout);
    }

    public void SetData(Data_Shop_CashRow row)
    {
        dataRow = row;
        txtContent.text = STR.To(dataRow.m_Text);
        txtTag.text = STR.To(dataRow.m_Tag);
        txtPrice.text = GetItemPrice();
        // The buy label appears only when there is no price text. That happens for a row type
        // GetItemPrice does not handle, or when the store returns an empty price string.
        txtBuy.SetActive(string.IsNullOrEmpty(txtPrice.text));
        spPackageIcon.spriteName = dataRow.m_Icon;
        spPrice.spriteName = GetPriceIcon();

        // Resets to the normal view; Update switches to the sold-out view on the next frame if the
        // limit is already reached.
        goNormal.SetActive(true);
        goSoldout.SetActive(false);
        var isLimited = row.m_Count > 0;
        var hasBonus = row.m_Bonus > 0;
        var isSale = row.m_Sale > 0;
        goLimit.SetActive(isLimited);
        goBonus.SetActive(hasBonus && !isLimited);
        // Only one badge shows, in priority order limit, then bonus, then sale. For example,
        // m_Count 0, m_Bonus 10 and m_Sale 20 shows just the bonus badge.
        goSale.SetActive(isSale && !(isLimited || hasBonus));
        txtBonus.text = row.m_Bonus.ToString() + "%\nBONUS";
        txtSale.text = row.m_Sale.ToString() + "%\nSALE";
    }

    public void Select(bool tf)
    {
        // The selected entry shows its background button in the disabled state, and the others
        // stay enabled.
        btnBG.isEnabled = !tf;
    }

    

    string GetItemValue()
    {
        eCASH_SHOP_TYPE type = (eCASH_SHOP_TYPE)dataRow.m_Type;
        switch (type)
        {
            case eCASH_SHOP_TYPE.EXCHANGE: return dataRow.m_GetGold.ToString();
            case eCASH_SHOP_TYPE.CASH:
            case eCASH_SHOP_TYPE.HERO_PACKAGE:
            case eCASH_SHOP_TYPE.NOR_PACKAGE: return dataRow.m_GetCash.ToString();

        }
        return string.Empty;
    }
    string GetItemPrice()
    {
        eCASH_SHOP_TYPE type = (eCASH_SHOP_TYPE)dataRow.m_Type;
        switch (type)
        {
            case eCASH_SHOP_TYPE.EXCHANGE:
                {
                    return dataRow.m_Price.ToString();
                }
            case eCASH_SHOP_TYPE.CASH:
            case eCASH_SHOP_TYPE.HERO_PACKAGE:
            case eCASH_SHOP_TYPE.NOR_PACKAGE:
                // The price is the store's localized string for the product id derived from this
                // row.
                return SDKManager.UNITY_IAP.GetMetadata(dataRow.ProductId()).localizedPriceString;
        }
        return string.Empty;
    }
    string GetTypeIcon()
    {
        eCASH_SHOP_TYPE type = (eCASH_SHOP_TYPE)dataRow.m_Type;
        switch (type)
        {
            case eCASH_SHOP_TYPE.EXCHANGE: return "ico_goods_coin01";
            case eCASH_SHOP_TYPE.CASH:
            case eCASH_SHOP_TYPE.HERO_PACKAGE:
            case eCASH_SHOP_TYPE.NOR_PACKAGE: return "ico_goods_cash02";
        }
        return string.Empty;
    }
    string GetPriceIcon()
    {
        eCASH_SHOP_TYPE type = (eCASH_SHOP_TYPE)dataRow.m_Type;
        switch (type)
        {
            case eCASH_SHOP_TYPE.EXCHANGE: return "ico_goods_cash02";
            case eCASH_SHOP_TYPE.CASH:
            case eCASH_SHOP_TYPE.HERO_PACKAGE:
            case eCASH_SHOP_TYPE.NOR_PACKAGE:
                {
                    var code = SDKManager.UNITY_IAP.GetMetadata(dataRow.ProductId()).isoCurrencyCode;
                    // An empty currency code from the store falls back to USD. The icon key is
                    // then built by passing the prefix and the upper-cased code to STR.To.
                    if (string.IsNullOrEmpty(code)) { code = "USD"; }
                    return STR.To("IMG_CURRENCY_", code.ToUpper());
                }
        }
        return string.Empty;
    }

    public void SetGrid(UIGrid grid)
    {
        // Setting parent this way keeps the world scale, so the local scale is reset to one to
        // take on the grid's own scale.
        transform.parent = grid.transform;
        transform.localScale = Vector3.one;
    }
    public void SetScrollView(UIScrollView view)
    {
        // Lets drags that start on this entry scroll the given view.
        GetComponent<UIDragScrollView>().scrollView = view;
    }

}
