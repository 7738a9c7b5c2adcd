// Stand-in for NGUI 3.x controls and input (UIWidgetContainer, UIGrid, UIButtonColor, UIButton, UIToggle,
// UIProgressBar, UISlider, UIScrollBar, UIInput, UIScrollView, UIDragScrollView, UICenterOnChild, UIDragDropItem,
// UIEventListener, UICamera, NGUITools). Controls hold their values; UIGrid lays out its active children;
// UICamera.Notify sends a message that UIEventListener and UIToggle receive, as a tap does in NGUI; UICamera.IsHit
// tells whether a touch reaches an object.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement	arrangement	= Arrangement.Horizontal;
	public int			maxPerLine	= 0;
	public float		cellWidth	= 200f;
	public float		cellHeight	= 200f;

	protected void Start()
	{
		Reposition();
	}

	/// <summary>
	/// Places the active children in sibling order, one cell apart, wrapping after maxPerLine when it is set.
	/// </summary>
	public void Reposition()
	{
		Transform myTrans = transform;
		int x = 0;
		int y = 0;

		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!NGUITools.GetActive(t.gameObject))
				continue;

			float depth = t.localPosition.z;
			t.localPosition = (arrangement == Arrangement.Horizontal) ?
				new Vector3(cellWidth * x, -cellHeight * y, depth) :
				new Vector3(cellWidth * y, -cellHeight * x, depth);

			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}

public class UIButtonColor : UIWidgetContainer
{
	public enum State
	{
		Normal,
		Disabled,
	}

	// Nothing is drawn, so the state shows nowhere.
	public void SetState(State state, bool instant)
	{
	}
}

public class UIButton : UIButtonColor
{
	protected bool m_IsEnabled = true;

	/// <summary>
	/// A disabled button takes no taps: UIEventListener skips its events.
	/// </summary>
	public bool isEnabled
	{
		get { return m_IsEnabled; }
		set { m_IsEnabled = value; }
	}
}

public class UIToggle : UIWidgetContainer
{
	public UIWidget	activeSprite;

	protected bool	m_Value		= false;

	public bool value
	{
		get { return m_Value; }
		set
		{
			m_Value = value;
			if (activeSprite != null)
				activeSprite.alpha = value ? 1f : 0f;
		}
	}

	/// <summary>
	/// A tap flips the toggle before the object's listener hears it.
	/// </summary>
	protected void OnClick()
	{
		if (enabled)
			value = !value;
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public UIWidget	foregroundWidget;
	public int		numberOfSteps	= 0;

	protected float	m_Value			= 1f;

	public float value
	{
		get { return m_Value; }
		set { m_Value = Mathf.Clamp01(value); }
	}
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UISlider
{
	protected float m_Size = 1f;

	public float barSize
	{
		get { return m_Size; }
		set { m_Size = Mathf.Clamp01(value); }
	}
}

public class UIInput : MonoBehaviour
{
	protected string m_Value = "";

	public string value
	{
		get { return m_Value; }
		set { m_Value = value ?? ""; }
	}
}

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
	}

	public Movement			movement		= Movement.Horizontal;
	public UIWidget.Pivot	contentPivot	= UIWidget.Pivot.TopLeft;

	protected UIPanel		m_Panel;

	public UIPanel panel
	{
		get
		{
			if (m_Panel == null)
				m_Panel = GetComponent<UIPanel>();
			return m_Panel;
		}
	}

	public bool canMoveHorizontally
	{
		get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; }
	}

	public bool canMoveVertically
	{
		get { return movement == Movement.Vertical || movement == Movement.Unrestricted; }
	}

	// Nothing is dragged in the stand-in, so there is no momentum, spring or scroll bar to update.
	public void ResetPosition()
	{
	}

	public void UpdateScrollbars(bool recalculateBounds)
	{
	}

	public void DisableSpring()
	{
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class UICenterOnChild : MonoBehaviour
{
}

public class UIDragDropItem : MonoBehaviour
{
	public enum Restriction
	{
		None,
		Horizontal,
		Vertical,
	}

	public Restriction	restriction	= Restriction.None;

	protected bool		m_Dragging	= false;

	protected void OnPress(bool pressed)
	{
		if (!pressed)
			m_Dragging = false;
	}

	/// <summary>
	/// The first drag of a press starts the drag-drop (if the restriction allows its direction), later ones move it.
	/// </summary>
	protected void OnDrag(Vector2 delta)
	{
		if (!enabled)
			return;

		if (!m_Dragging)
		{
			float ax = System.Math.Abs(delta.x);
			float ay = System.Math.Abs(delta.y);
			if (restriction == Restriction.Horizontal && ax < ay)
				return;
			if (restriction == Restriction.Vertical && ay < ax)
				return;

			m_Dragging = true;
			OnDragDropStart();
		}
		OnDragDropMove(delta);
	}

	protected virtual void OnDragDropStart()
	{
	}

	protected virtual void OnDragDropMove(Vector2 delta)
	{
		transform.localPosition += (Vector3)delta;
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate		onClick;
	public BoolDelegate		onPress;
	public VectorDelegate	onDrag;

	bool isInteractive
	{
		get
		{
			UIButton button = GetComponent<UIButton>();
			return button == null || button.isEnabled;
		}
	}

	void OnClick()
	{
		if (onClick != null && isInteractive)
			onClick(gameObject);
	}

	void OnPress(bool isPressed)
	{
		if (onPress != null && isInteractive)
			onPress(gameObject, isPressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (onDrag != null && isInteractive)
			onDrag(gameObject, delta);
	}

	/// <summary>
	/// The object's listener, added if it has none.
	/// </summary>
	public static UIEventListener Get(GameObject go)
	{
		return NGUITools.AddMissingComponent<UIEventListener>(go);
	}
}

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	static List<UICamera> s_List = new List<UICamera>();

	public static Vector3 lastWorldPosition = Vector3.zero;

	/// <summary>
	/// The camera of the first enabled UICamera.
	/// </summary>
	public static Camera mainCamera
	{
		get
		{
			for (int i = 0; i < s_List.Count; ++i)
			{
				if (s_List[i] != null)
					return s_List[i].GetComponent<Camera>();
			}
			return null;
		}
	}

	public static Camera currentCamera
	{
		get { return mainCamera; }
	}

	void OnEnable()
	{
		s_List.Add(this);
	}

	void OnDisable()
	{
		s_List.Remove(this);
	}

	/// <summary>
	/// Whether a touch on the object reaches it, as NGUI's raycast decides: its widget must be enabled and not
	/// faded out; an object without one, not under a faded-out widget or panel.
	/// </summary>
	public static bool IsHit(GameObject go)
	{
		if (!NGUITools.GetActive(go))
			return false;
		UIWidget w = go.GetComponent<UIWidget>();
		if (w != null)
			return w.enabled && w.finalAlpha > 0.001f;
		UIRect rect = NGUITools.FindInParents<UIRect>(go);
		return rect == null || rect.finalAlpha > 0.001f;
	}

	/// <summary>
	/// Sends the message to an active object, as a tap or drag on it does.
	/// </summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (NGUITools.GetActive(go))
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}

public static class NGUITools
{
	/// <summary>
	/// Instantiates the prefab under the parent, at its origin with unit scale and the parent's layer.
	/// </summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t		= go.transform;
			t.parent		= parent.transform;
			t.localPosition	= Vector3.zero;
			t.localRotation	= Quaternion.identity;
			t.localScale	= Vector3.one;
			go.layer		= parent.layer;
		}
		return go;
	}

	public static T AddMissingComponent<T>(GameObject go) where T : Component
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
			comp = go.AddComponent<T>();
		return comp;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null)
			return null;

		Transform t = go.transform;
		while (t != null)
		{
			T comp = t.GetComponent<T>();
			if (comp != null)
				return comp;
			t = t.parent;
		}
		return null;
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}
}
