using UnityEngine;

/// <summary>
/// A popup under PopupManager: shown it is active (and queued by the manager), hidden it is inactive.
/// </summary>
public abstract class PopupBase : WindowBase
{
	public float padScale = 0.8f;
	public float ratioWidth = 10;
	public float ratioHeight = 16;

	/// <summary>
	/// True on screens narrower than 10:16, as PanelLoading reckons it.
	/// </summary>
	protected bool IsPad { get { return (Screen.width * ratioWidth) < (Screen.height * ratioHeight); } }

	/// <summary>
	/// False keeps the popup open against the close key (PopupManager.CloseLast(true)).
	/// </summary>
	public virtual bool IsKeyClose { get { return true; } }

	/// <summary>
	/// True lets a second show wait for the open one to close, then show again.
	/// </summary>
	public virtual bool IsMultiply { get { return false; } }

	/// <summary>
	/// Called once when PopupManager registers the popup; leaves it hidden.
	/// </summary>
	public void Init()
	{
		gameObject.SetActive(false);
	}

	public void Show(IParam p)
	{
		gameObject.SetActive(true);
		OnShow(p);
	}

	public void Hide(IParam p = null)
	{
		if (!gameObject.activeSelf)
			return;
		OnHide();
		gameObject.SetActive(false);
	}

	protected T CAST_PARAM<T>(IParam p) where T : class
	{
		return p as T;
	}

	protected abstract void OnShow(IParam p);
	protected abstract void OnHide();
}
