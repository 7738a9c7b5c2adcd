/*
 * Fills one row of a skill list from a Data_Cha_SpLevelRow and the current level, then hooks the
 * row into a grid and a scroll view. SetScrollView assigns that view to the row's
 * UIDragScrollView, so dragging the row scrolls the list.
 */
using UnityEngine;

[RequireComponent(typeof(UIDragScrollView))]
public class UISkillListItem : MonoBehaviour
{
    public GameObject goLock;
    public UISprite icon;
    public UILabel txtRank;
    public UILabel txtLevel;
    public UILabel txtName;
    public UILabel txtComment;

    public void SetData(Data_Cha_SpLevelRow row, int level)
    {
        // The lock shows while the given level is below the row's required level; for example,
        // level 3 against m_Level 5 shows it, and level 5 hides it.
        goLock.SetActive(level < row.m_Level);
        icon.spriteName = row.m_Icon;
        //rare생각 않한다고 했었음
        txtRank.text = "1";
        txtLevel.text = row.m_Level.ToString();
        txtName.text = STR.To(row.m_Name);
        txtComment.text = STR.To(row.m_Comment1);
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
