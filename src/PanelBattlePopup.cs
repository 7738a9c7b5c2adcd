/*
 * Panel with no show or hide behaviour of its own.
 */
using UnityEngine;

public class PanelBattlePopup : PanelBase
{
	protected override void OnShow(PanelBase.PanelParam param)
	{
	}

	protected override void OnHide()
	{
	}
}
