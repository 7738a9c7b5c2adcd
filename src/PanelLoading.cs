/*
 * Loading panel that shrinks itself on tall screens, shows one randomly chosen tip and fills the
 * tip title and content labels from STR keys built from a prefix and an index.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelLoading : PanelBase
{
	public GameObject mainObject;
	public UILabel txtText;
	public List<GameObject> tipList;
	public UILabel txtTipTitle;
	public List<UILabel> txtContent;
	public List<UILabel> txtContent2;
	public List<UILabel> txtContent3;
	public float padScale = 0.8f;
	public float ratioWidth = 10;
	public float ratioHeight = 16;

	/// <summary>
	/// True when the screen is narrower than 16:10 (width * 10 &lt; height * 16), e.g. 1536x2048
	/// tablets: 15360 &lt; 32768.
	/// </summary>
	bool IsPad { get { return (Screen.width * ratioWidth) < (Screen.height * ratioHeight); } }

	protected override void OnShow(PanelBase.PanelParam param)
	{
		if (IsPad)
			this.transform.localScale = new Vector3(padScale, padScale);

		// An empty tipList gives tip 0, shows nothing and still loads title key 0.
		int tip = Random.Range(0, tipList.Count);
		for (int i = 0; i < tipList.Count; ++i)
		{
			tipList[i].SetActive((i == tip));
		}

		// The title follows the chosen tip's index, while each content label uses its own list
		// index.
		txtTipTitle.text = STR.To("SYS_UI_TIP_TITLE_", tip);
		for (int i = 0; i < txtContent.Count; ++i)
		{
			txtContent[i].text = STR.To("SYS_UI_TIP_CONTENT_", i);
		}
		for (int i = 0; i < txtContent2.Count; ++i)
		{
			txtContent2[i].text = STR.To("SYS_UI_TIP_CONTENT_2_", i);
		}
		for (int i = 0; i < txtContent3.Count; ++i)
		{
			txtContent3[i].text = STR.To("SYS_UI_TIP_CONTENT_3_", i);
		}
	}

	protected override void OnHide()
	{
		
	}
}
