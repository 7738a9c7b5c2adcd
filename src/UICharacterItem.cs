/*
 * Shows one character slot in a scrollable selection grid. SetData loads the character row and
 * looks up its shop row by the same unique index. UpdateInfo then works out the lock overlays, the
 * new marker and the face sprite from the character state, the prices and the account level.
 * SetData must run before UpdateInfo, Select, or a read of isUnLock or isNew, because those read
 * shopRow. SetEmpty hides the icon and shows a placeholder instead.
 */
using UnityEngine;

[RequireComponent(typeof(UIDragScrollView))]
public class UICharacterItem : MonoBehaviour
{
    public UIToggle btnToggle;
    public UISprite spIcon;
    public UISprite spEmpty;
    public UISprite spNew;
    public GameObject goLock;
    public GameObject goLockLv;
    public GameObject goLockCash;
    public GameObject goLockCoin;

    public UILabel txtLockLv;
    public UILabel txtLockCash;
    public UILabel txtLockCoin;

    protected GameObject mainObjcet;

    public Data_ChaRow dataRow { get; protected set; }
    public Data_Shop_CharacterRow shopRow { get; protected set; }

    public bool isUnLock
    {
        get
        {
            // A character counts as unlocked either when its state is UNLOCK, or when both prices
            // are zero and the account level has reached the shop level. For example, prices 0 and
            // 0 with level 5 required are unlocked at account level 5.
            if (GameManager.CHARACTER.GetCharacterState(dataRow.m_UniqueIndex) == eCHARACTER_STATE.UNLOCK) { return true; }
            if (shopRow.m_CashPrice == 0 && shopRow.m_GoldPrice == 0 && GameManager.ACCOUNT.accountLevel >= shopRow.m_Level) { return true; }
            return false;
        }
    }

    public bool isNew
    {
        get
        {
            // Only a still-locked character can be new. It must also have its level reached and no
            // cash price, though its gold price may be nonzero.
            if (GameManager.CHARACTER.GetCharacterState(dataRow.m_UniqueIndex) != eCHARACTER_STATE.LOCK) { return false; }
            return GameManager.ACCOUNT.accountLevel >= shopRow.m_Level && shopRow.m_CashPrice == 0;
        }
    }

    public void SetData(Data_ChaRow row)
    {
        dataRow = row;
        shopRow = TableManager._DATA_SHOP_CHARACTER.GetRow(row.m_UniqueIndex);
        txtLockLv.text = STR.SYS_TEXT_KINGDOM_LV.Replace("[#LEVEL]", shopRow.m_Level.ToString());
        txtLockCash.text = shopRow.m_CashPrice.ToString();
        // The coin label is optional; Unity's object bool check skips it when it is unassigned.
        if (txtLockCoin) { txtLockCoin.text = shopRow.m_GoldPrice.ToString("N0"); }
    }
    public void UpdateInfo()
    {
        spIcon.SetActive(true);
        spEmpty.SetActive(false);
        goLock.SetActive(!isUnLock);
        // The level hint shows only for gold-priced characters whose level is not yet reached. The
        // coin price takes over for the same characters once the level is reached. The cash hint
        // shows whenever there is a cash price.
        goLockLv.SetActive(shopRow.m_Level > GameManager.ACCOUNT.accountLevel && shopRow.m_GoldPrice > 0);
        goLockCash.SetActive(shopRow.m_CashPrice > 0);
        if (goLockCoin) { goLockCoin.SetActive(shopRow.m_Level <= GameManager.ACCOUNT.accountLevel && shopRow.m_GoldPrice > 0); }
        spNew.SetActive(isNew);
        spIcon.spriteName = UIFace.To(dataRow.m_Face, isUnLock ? UIFace.eFACE.DEFAULT : UIFace.eFACE.DISABLED);
    }
    public void SetEmpty()
    {
        spIcon.SetActive(false);
        spEmpty.SetActive(true);
    }
    public void Select(bool tf)
    {
        // Nothing happens before SetData. Once set, a selected slot always uses the select face,
        // and an unselected one uses the default face if unlocked or the disabled face if not.
        if (dataRow != null)
        {
            if (isUnLock)
            {
                spIcon.spriteName = UIFace.To(dataRow.m_Face, tf ? UIFace.eFACE.SELECT : UIFace.eFACE.DEFAULT);
            }
            else
            {
                spIcon.spriteName = UIFace.To(dataRow.m_Face, tf ? UIFace.eFACE.SELECT : UIFace.eFACE.DISABLED);
            }
        }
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
