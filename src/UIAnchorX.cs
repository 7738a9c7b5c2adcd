/*
 * Moves and scales this object only on screens whose longer side is at least twice the shorter
 * side. It sets the local position to xPosition and the x and y scale to xScale, with z scale 1.
 * This happens only at the one moment that type selects: once in Awake, on each enable, or every
 * frame.
 */
using UnityEngine;

public class UIAnchorX : MonoBehaviour
{
	public enum eUPDATE_TYPE
	{
		Awake,
		Enable,
		Update,
	}

	public eUPDATE_TYPE 	type;
	
	[Range(0.1f, 2.0f)]
	public float		xScale				= 1.0f;
	
	public Vector3		xPosition;
	
	protected Transform 	mTransform;

	public bool isWide
	{
	    get
	    {
	        int min = Mathf.Min(Screen.width, Screen.height);
	        int max = Mathf.Max(Screen.width, Screen.height);
	        // Tests max/min >= 2 without dividing. A 2400x1080 screen gives 21600 >= 19440, which
	        // counts as wide. A 1920x1080 screen gives 17280 < 19440, which does not.
	        return max * 9 >= min * 18;
	    }
	}
	
	public Transform cachedTransform
	{
		get
		{
			if (null == mTransform)
			{
				// The transform is fetched on first use and reused after that.
				mTransform = transform;
			}
			return mTransform;
		}
	}
	void Awake()
	{
		if (isWide && type == eUPDATE_TYPE.Awake)
		{
			cachedTransform.localPosition = xPosition;
			cachedTransform.localScale	  = new Vector3(xScale, xScale, 1.0f);
		}
	}
	
	void OnEnable()
	{
		if (isWide && type == eUPDATE_TYPE.Enable)
		{
			cachedTransform.localPosition = xPosition;
			cachedTransform.localScale	  = new Vector3(xScale, xScale, 1.0f);
		}
	}

	void Update()
	{
		if (isWide && type == eUPDATE_TYPE.Update)
		{
			cachedTransform.localPosition = xPosition;
			cachedTransform.localScale	  = new Vector3(xScale, xScale, 1.0f);
		}
	}
}
