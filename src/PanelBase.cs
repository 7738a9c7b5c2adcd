using UnityEngine;

/// <summary>
/// A panel under PanelManager: one is shown at a time, active while shown.
/// </summary>
public abstract class PanelBase : WindowBase
{
	/// <summary>
	/// What PanelManager shows a panel with; no panel reads the start window or its param.
	/// </summary>
	public class PanelParam
	{
		public PanelParam(string startwindow, WindowBase.IParam p)
		{
		}
	}

	/// <summary>
	/// A locked panel is not shown; PanelManager calls OnPanelLock instead.
	/// </summary>
	public bool _IsLock = false;

	/// <summary>
	/// PanelManager waits after Show while this is true.
	/// </summary>
	public bool _IsLoaded = false;

	public void Show(PanelParam param)
	{
		gameObject.SetActive(true);
		OnShow(param);
	}

	public void Hide()
	{
		if (!gameObject.activeSelf)
			return;
		OnHide();
		gameObject.SetActive(false);
	}

	public virtual void OnPanelLock()
	{
	}

	public virtual void Update()
	{
	}

	protected abstract void OnShow(PanelParam param);
	protected abstract void OnHide();
}
