/*
 * Shows a build row's material cost. It picks a one-, two- or three-material layout and colors
 * each count white when the player holds enough of that material and red when not.
 */
using UnityEngine;

public class UIBuildPrice : MonoBehaviour
{
	public GameObject goType1;
	public GameObject goType2;
	public GameObject goType3;

	public UISprite[] spIcon1;
	public UISprite[] spIcon2;
	public UISprite[] spIcon3;
	public UILabel[] txtCount1;
	public UILabel[] txtCount2;
	public UILabel[] txtCount3;

	public void SetData(Data_BuildRow row)
	{
		if (row == null)
			return;

		// Slot 2 is checked after slot 3, so an empty slot 2 forces layout 1 even when slot 3 is
		// filled. For example, mat2 zero with mat3 set gives type 1.
		var type = 3;
		if (row.m_MatIndex3 == 0 || row.m_MatCount3 == 0)
			type = 2;
		if (row.m_MatIndex2 == 0 || row.m_MatCount2 == 0)
			type = 1;

		goType1.SetActive(type == 1);
		goType2.SetActive(type == 2);
		goType3.SetActive(type == 3);

		foreach (var temp in spIcon1)
			temp.spriteName = GameManager.ItemToSpriteName(row.m_MatIndex1);
		foreach (var temp in spIcon2)
			temp.spriteName = GameManager.ItemToSpriteName(row.m_MatIndex2);
		foreach (var temp in spIcon3)
			temp.spriteName = GameManager.ItemToSpriteName(row.m_MatIndex3);

		foreach (var temp in txtCount1)
		{
			temp.text = row.m_MatCount1.ToString();
			// The count turns white when the owned amount is at least the amount required.
			temp.color = GameManager.GetMaterial((eITEM_INDEX)row.m_MatIndex1) >= row.m_MatCount1 ? Color.white : Color.red;
		}
		foreach (var temp in txtCount2)
		{
			temp.text = row.m_MatCount2.ToString();
			temp.color = GameManager.GetMaterial((eITEM_INDEX)row.m_MatIndex2) >= row.m_MatCount2 ? Color.white : Color.red;
		}
		foreach (var temp in txtCount3)
		{
			temp.text = row.m_MatCount3.ToString();
			temp.color = GameManager.GetMaterial((eITEM_INDEX)row.m_MatIndex3) >= row.m_MatCount3 ? Color.white : Color.red;
		}
	}
}
