// Stand-in for NGUI 3.x tweens (UITweener, TweenPosition, TweenAlpha, TweenScale, SpringPosition): they tick each
// frame in Update, after their delay, over their duration, on unscaled time (NGUI's ignoreTimeScale default).
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float	delay			= 0f;
	public float	duration		= 1f;

	protected float	m_Factor		= 0f;
	protected bool	m_Forward		= true;
	protected bool	m_Started		= false;
	protected float	m_Wait			= 0f;

	/// <summary>
	/// Signed change of the factor per second.
	/// </summary>
	protected float amountPerDelta
	{
		get
		{
			float amount = (duration > 0f) ? 1f / duration : 1000f;
			return m_Forward ? amount : -amount;
		}
	}

	protected void Update()
	{
		float delta = Time.unscaledDeltaTime;

		// The delay counts from the first frame after Begin, Play or ResetToBeginning.
		if (!m_Started)
		{
			delta		= 0f;
			m_Started	= true;
			m_Wait		= delay;
		}

		if (m_Wait > 0f)
		{
			m_Wait -= delta;
			if (m_Wait > 0f)
				return;
		}

		m_Factor += (duration == 0f) ? (m_Forward ? 1f : -1f) : amountPerDelta * delta;

		if (duration == 0f || m_Factor > 1f || m_Factor < 0f)
		{
			m_Factor = Mathf.Clamp01(m_Factor);
			Sample(m_Factor, true);
			enabled = false;
		}
		else
		{
			Sample(m_Factor, false);
		}
	}

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	public void Play(bool forward)
	{
		m_Forward = forward;
		if (!enabled)
		{
			m_Started	= false;
			enabled		= true;
		}
	}

	public void ResetToBeginning()
	{
		m_Started	= false;
		m_Factor	= m_Forward ? 0f : 1f;
		Sample(m_Factor, false);
	}

	public void Sample(float factor, bool isFinished)
	{
		OnUpdate(Mathf.Clamp01(factor), isFinished);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	/// <summary>
	/// Finds the tween of type T on the object or adds one, and starts it from the beginning.
	/// </summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = NGUITools.AddMissingComponent<T>(go);
		comp.m_Started	= false;
		comp.m_Factor	= 0f;
		comp.m_Forward	= true;
		comp.duration	= duration;
		comp.enabled	= true;
		return comp;
	}

	/// <summary>
	/// Begin with no duration puts the tween at its end at once.
	/// </summary>
	protected void EndIfInstant()
	{
		if (duration <= 0f)
		{
			Sample(1f, true);
			enabled = false;
		}
	}
}

public class TweenPosition : UITweener
{
	public Vector3	from;
	public Vector3	to;
	public bool		worldSpace	= false;

	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set
		{
			if (worldSpace)
				transform.position = value;
			else
				transform.localPosition = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		return Begin(go, duration, pos, false);
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
		comp.worldSpace	= worldSpace;
		comp.from		= comp.value;
		comp.to			= pos;
		comp.EndIfInstant();
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float	from		= 1f;
	public float	to			= 1f;

	protected float	m_Value		= 1f;

	/// <summary>
	/// The alpha of the widget or panel on the object; without one, the value is only held.
	/// </summary>
	public float value
	{
		get
		{
			UIRect rect = GetComponent<UIRect>();
			return (rect != null) ? rect.alpha : m_Value;
		}
		set
		{
			m_Value = value;
			UIRect rect = GetComponent<UIRect>();
			if (rect != null)
				rect.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from + (to - from) * factor;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from	= comp.value;
		comp.to		= alpha;
		comp.EndIfInstant();
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3	from	= Vector3.one;
	public Vector3	to		= Vector3.one;

	public Vector3 value
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from	= comp.value;
		comp.to		= scale;
		comp.EndIfInstant();
		return comp;
	}
}

/// <summary>
/// Moves the object's local position toward target each frame (unscaled time), faster with more strength,
/// and stops there.
/// </summary>
public class SpringPosition : MonoBehaviour
{
	public Vector3	target		= Vector3.zero;
	public float	strength	= 10f;

	protected void Update()
	{
		float delta = Time.unscaledDeltaTime;
		if (delta > 1f)
			delta = 1f;

		// Per millisecond the position covers strength/1000 of the remaining way.
		float step		= (float)System.Math.Round(delta * 1000f);
		float keep		= (float)System.Math.Pow(1.0 - System.Math.Min(1.0, 0.001 * strength), step);
		Vector3 pos		= target + (transform.localPosition - target) * keep;

		if (Vector3.Distance(pos, target) < 0.1f)
		{
			transform.localPosition = target;
			enabled = false;
		}
		else
		{
			transform.localPosition = pos;
		}
	}

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = NGUITools.AddMissingComponent<SpringPosition>(go);
		sp.target	= pos;
		sp.strength	= strength;
		sp.enabled	= true;
		return sp;
	}
}
