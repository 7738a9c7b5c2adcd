using UnityEngine;

/// <summary>
/// Base of the panels and popups; IParam is what is passed to a window when it is shown.
/// </summary>
public abstract class WindowBase : MonoBehaviour
{
	public interface IParam
	{
	}
}
