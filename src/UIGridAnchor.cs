/*
 * Places a grid's transform once, in Awake, so its first cell lines up with one of nine anchor
 * points of the parent panel's clip region. Awake needs a parent and a UIPanel on that parent, and
 * the grid must be found; otherwise nothing moves. UpdatePosition builds the offset from half the
 * clip size and the grid's cell size. The empty OnEnable repositions nothing, so later changes to
 * the panel or grid are not followed.
 */
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class UIGridAnchor : MonoBehaviour
{
	public enum eANCHOR
	{
		TOP_LEFT, TOP_CENTER, TOP_RIGHT,
		MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT,
		BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT,
	}
	
	public eANCHOR		anchor;
	
	protected UIGrid 	mGrid;
	protected UIPanel	mPanel;

	void Awake()
    {
		if (!transform.parent)
			return;

        mGrid  = GetComponent<UIGrid>();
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
				// The left clip edge plus half a cell centers the first column on that edge. A
				// clip width of 600 and a cell width of 100 give -300 + 50 = -250.
				position.x = -(mPanel.baseClipRegion.z / 2) + mGrid.cellWidth / 2;
				// Top rows use the top clip edge minus half a cell, plus the clip center's y,
				// minus 5. A clip height of 800, center y 0 and cell height 100 give 400 - 50 + 0
				// - 5 = 345.
				position.y = (mPanel.baseClipRegion.w / 2) - mGrid.cellHeight / 2 + (mPanel.baseClipRegion.y) - 5;
				break;
			case eANCHOR.TOP_CENTER:
				position.x = 0;
				position.y = (mPanel.baseClipRegion.w / 2) - mGrid.cellHeight / 2 + (mPanel.baseClipRegion.y) - 5;
				break;
			case eANCHOR.TOP_RIGHT:
				position.x = +(mPanel.baseClipRegion.z / 2) - mGrid.cellWidth/ 2;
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
				// Bottom anchors rise one whole cell height above the lower clip edge and ignore
				// the clip center's y. A clip height of 800 and a cell height of 100 give -400 +
				// 100 = -300.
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
