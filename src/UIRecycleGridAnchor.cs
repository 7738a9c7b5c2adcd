/*
 * Places the recycling grid's transform once, in Awake, at one of nine anchor points of the parent
 * panel's clip region. The math matches the plain grid anchor and uses the recycling grid's cell
 * size. It needs a parent carrying a UIPanel and a UIRecycleGrid on this object; otherwise the
 * position is left alone. Nothing repositions later, since OnEnable is empty.
 */
using UnityEngine;

[RequireComponent(typeof(UIRecycleGrid))]
public class UIRecycleGridAnchor : MonoBehaviour
{
	public enum eANCHOR
	{
		TOP_LEFT, TOP_CENTER, TOP_RIGHT,
		MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT,
		BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT,
	}
	
	public eANCHOR			anchor;
	
	protected UIRecycleGrid mGrid;
	protected UIPanel		mPanel;

	void Awake()
    {
		if (!transform.parent)
			return;

        mGrid  = GetComponent<UIRecycleGrid>();
		mPanel = transform.parent.GetComponent<UIPanel>();

		UpdatePosition();
	}

	void OnEnable()
	{
	}

	void UpdatePosition()
	{
		if (!mGrid || !mPanel)
			return;

		Vector3 position = Vector3.zero;

		switch (anchor)
		{
			case eANCHOR.TOP_LEFT:
				// A clip width of 1000 and a cell width of 250 put the first column at -500 + 125
				// = -375.
				position.x = -(mPanel.baseClipRegion.z / 2) + mGrid.cellWidth / 2;
				position.y = (mPanel.baseClipRegion.w / 2) - mGrid.cellHeight / 2 + (mPanel.baseClipRegion.y) - 5;
				break;
			case eANCHOR.TOP_CENTER:
				position.x = 0;
				position.y = (mPanel.baseClipRegion.w / 2) - mGrid.cellHeight / 2 + (mPanel.baseClipRegion.y) - 5;
				break;
			case eANCHOR.TOP_RIGHT:
				position.x = +(mPanel.baseClipRegion.z / 2) - mGrid.cellWidth/ 2;
				// The right anchors mirror the left anchors: the same clip and cell sizes give
				// +375.
				position.y = (mPanel.baseClipRegion.w / 2) - mGrid.cellHeight / 2 + (mPanel.baseClipRegion.y) - 5;
				break;
			case eANCHOR.MIDDLE_LEFT:
				position.x = -(mPanel.baseClipRegion.z / 2) + mGrid.cellWidth / 2;
				position.y = 0;
				break;
			case eANCHOR.MIDDLE_CENTER:
				position.x = 0;
				position.y = 0;
				break;
                case eANCHOR.MIDDLE_RIGHT:
				position.x = (mPanel.baseClipRegion.z / 2) - mGrid.cellWidth/ 2;
				position.y = 0;
				break;
			case eANCHOR.BOTTOM_LEFT:
				position.x = -(mPanel.baseClipRegion.z / 2) + mGrid.cellWidth / 2;
				// Bottom anchors sit one whole cell above the lower clip edge. A clip height of
				// 600 and a cell height of 120 give -300 + 120 = -180.
				position.y = -(mPanel.baseClipRegion.w / 2) + mGrid.cellHeight;
				break;
			case eANCHOR.BOTTOM_CENTER:
				position.x = 0;
				position.y = -(mPanel.baseClipRegion.w / 2) + mGrid.cellHeight;
				break;
			case eANCHOR.BOTTOM_RIGHT:
				position.x = +(mPanel.baseClipRegion.z / 2) - mGrid.cellWidth/ 2;
				position.y = -(mPanel.baseClipRegion.w / 2) + mGrid.cellHeight;
				break;
		}
		transform.localPosition = position;
	}
}
