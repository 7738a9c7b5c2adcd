/*
 * Shows a closing notice as a scrollable column of labels, one for each line of the localized
 * text, with an OK button that hides the popup.
 */
using System;
using UnityEngine;

public class PopupCloseGame : PopupBase
{
    public UIButton btnOK;
    public GameObject prefabTextItem;
    public UIScrollView view;

    public override bool IsKeyClose
    {
        get { return false; }
    }

    protected override void OnShow(IParam param)
    {
        btnOK.SetEventOnClick(go => Hide());
        string[] strClosed = STR.SYS_UI_CLOSED.Split('\n');

        Vector3 offset = new Vector3(-220, 0);
        // Each label sits at x -220, directly below the previous one: labels 40 and 60 high sit at
        // y 0 and -40, and the next one at -100.
        foreach (string item in strClosed)
        {
            GameObject go = Instantiate(prefabTextItem);
            go.transform.parent = view.transform;
            go.transform.localPosition = offset;
            go.GetComponent<UIDragScrollView>().scrollView = view;

            UILabel label = go.GetComponent<UILabel>();
            label.text = item;
            label.height = (int)label.printedSize.y;
            offset.y -= label.printedSize.y;
        }
        view.ResetPosition();
    }

    protected override void OnHide()
    {
    }
}
