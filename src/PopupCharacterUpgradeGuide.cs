/*
 * Shows the upgrade guide text with a do-not-show-again toggle bound to
 * GameManager.SHOW_UPGRADE_GUIDE, the flag PopupCharacterUpgrade checks before opening this popup.
 */
using UnityEngine;

public class PopupCharacterUpgradeGuide : PopupBase
{
    public UISprite btnClose;
    public UILabel txtTitle;
    public UILabel txtContent;
    public UILabel txtDoNotShowAgain;
    public UIToggle tgDoNotShowAgain;

    // Use this for initialization
    void Start()
    {
        btnClose.SetEventOnClick(a => Hide());
        txtTitle.text = STR.SYS_POP_POINT_UPGRADE_GUIDE_TITLE;
        txtContent.text = STR.SYS_POP_POINT_UPGRADE_GUIDE_CONTENT;
        // The toggle is the inverse of the flag, so a checked toggle keeps the guide from opening.
        tgDoNotShowAgain.value = !GameManager.SHOW_UPGRADE_GUIDE;
        tgDoNotShowAgain.SetEventOnClick(go => { GameManager.SHOW_UPGRADE_GUIDE = !tgDoNotShowAgain.value; });
        txtDoNotShowAgain.text = STR.SYS_TEXT_DO_NOT_SHOW_AGAIN;
    }

    protected override void OnShow(IParam param)
    {
    }

    protected override void OnHide()
    {

    }
}
