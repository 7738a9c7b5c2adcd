/*
 * Builds one page of stage buttons inside a grid. SetPage creates buttons until the list holds
 * MAX_BUTTON_COUNT, gives each the stage at its page-wide index along with the click handler, and
 * then repositions the grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIStageListItem : MonoBehaviour
{
    public UIGrid grid;
    public GameObject prefabStageButton;

    public const int MAX_BUTTON_COUNT = 20;

    protected List<UIStageButton> mButtonList = new List<UIStageButton>();

    void Start()
    {
        grid.Reposition();        
    }


    public void SetPage(int page, ref List<Data_Stage_InfoRow> list, Action<Data_Stage_InfoRow> eve)
    {        
        // The loop starts at the current button count, so at most 20 buttons are ever created;
        // once the list is full, a later call creates and updates none.
        for (int i = mButtonList.Count; i < MAX_BUTTON_COUNT; ++i)
        {
            // For example, page 2 and slot 5 give index 45. Indices past list.Count deactivate
            // their button, so a short last page is padded with hidden slots.
            int index = MAX_BUTTON_COUNT * page + i;
            GameObject go = Instantiate(prefabStageButton);
            go.transform.parent = grid.transform;
            go.transform.localScale = Vector3.one;

            UIStageButton btn = go.GetComponent<UIStageButton>();
            if (index >= 0 && index < list.Count)
            {
                btn.SetActive(true);
                btn.SetData(index, list[index]);
                btn.mEventTabButton = eve;
            }
            else
            {
                btn.SetActive(false);
            }
            mButtonList.Add(btn);
        }
        grid.Reposition();
    }
}
