// Stand-in for NGUI 3.x widgets (UIRect, UIWidget, UISprite, UITexture, UILabel, UIPanel, UIRoot, UIAnchor):
// they hold their values (text, sprite name, colour, size, clip region); nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	/// <summary>
	/// The alpha as drawn: multiplied by that of the nearest widget or panel above.
	/// </summary>
	public float finalAlpha
	{
		get
		{
			UIRect parent = (transform.parent != null) ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null;
			return (parent != null) ? parent.finalAlpha * alpha : alpha;
		}
	}
}

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		Center,
	}

	protected Color	m_Color		= Color.white;
	protected int	m_Width		= 100;
	protected int	m_Height	= 100;

	public Color color
	{
		get { return m_Color; }
		set { m_Color = value; }
	}

	public override float alpha
	{
		get { return m_Color.a; }
		set { m_Color.a = value; }
	}

	public int width
	{
		get { return m_Width; }
		set { m_Width = value; }
	}

	public int height
	{
		get { return m_Height; }
		set { m_Height = value; }
	}

	public Vector2 localSize
	{
		get { return new Vector2(m_Width, m_Height); }
	}
}

public class UISprite : UIWidget
{
	protected string m_SpriteName;

	public string spriteName
	{
		get { return m_SpriteName; }
		set { m_SpriteName = value; }
	}
}

public class UITexture : UIWidget
{
	protected Texture m_Texture;

	public Texture mainTexture
	{
		get { return m_Texture; }
		set { m_Texture = value; }
	}
}

public class UILabel : UIWidget
{
	protected string	m_Text		= "";
	protected int		m_FontSize	= 20;

	public string text
	{
		get { return m_Text; }
		set { m_Text = value ?? ""; }
	}

	/// <summary>
	/// Approximate size of the printed text: half the font size per character of the longest line,
	/// the font size per line.
	/// </summary>
	public Vector2 printedSize
	{
		get
		{
			if (string.IsNullOrEmpty(m_Text))
				return Vector2.zero;

			string[] lines = m_Text.Split('\n');
			int longest = 0;
			for (int i = 0; i < lines.Length; ++i)
			{
				if (lines[i].Length > longest)
					longest = lines[i].Length;
			}
			return new Vector2(longest * m_FontSize * 0.5f, lines.Length * m_FontSize);
		}
	}
}

public class UIPanel : UIRect
{
	protected float		m_Alpha				= 1f;
	protected Vector4	m_ClipRange			= new Vector4(0f, 0f, 300f, 200f);
	protected Vector2	m_ClipOffset		= Vector2.zero;

	public int			startingRenderQueue	= 3000;

	public override float alpha
	{
		get { return m_Alpha; }
		set { m_Alpha = value; }
	}

	/// <summary>
	/// Clip region: x and y are the centre, z and w the width and height.
	/// </summary>
	public Vector4 baseClipRegion
	{
		get { return m_ClipRange; }
		set { m_ClipRange = value; }
	}

	public Vector2 clipOffset
	{
		get { return m_ClipOffset; }
		set { m_ClipOffset = value; }
	}
}

public class UIRoot : MonoBehaviour
{
	public bool fitWidth	= false;
	public bool fitHeight	= true;
}

public class UIAnchor : MonoBehaviour
{
}
