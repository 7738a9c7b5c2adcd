/*
 * In Start, sizes the sibling UITexture to a fraction of the screen using the UI camera.
 */
using UnityEngine;

public class UITextureFullScreen : MonoBehaviour {

	protected UITexture mTexture = null;

	[Range(0, 1.0f)] public float wRatio = 1.0f;
	[Range(0, 1.0f)] public float hRatio = 1.0f;

	void Awake ()
	{
		mTexture = GetComponent<UITexture>();
	}
	void Start ()
	{
		if( mTexture )
		{
            // The world point of the screen's top-right corner is doubled on each axis and scaled
            // by the ratios; for example, x 640 with wRatio 0.5 gives a width of 640.
            Vector3 v = UICamera.currentCamera.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
			
			mTexture.width = Mathf.RoundToInt(v.x * wRatio * 2);
			mTexture.height = Mathf.RoundToInt(v.y * hRatio * 2);
		}
	}
}
