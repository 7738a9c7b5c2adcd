/*
 * Popup with no show or hide behaviour of its own.
 */
using UnityEngine;

public class PopupTutorial : PopupBase
{
	protected override void OnShow( IParam obj )
	{
	}
	protected override void OnHide()
	{
	}
}
