/*
 * Sets the render queue of this object's particle material to the nearest parent panel's starting
 * queue plus depth, so the particles draw in a fixed place relative to that panel. This runs at
 * Start and, depending on the flags, on each enable (after fetching the particle system and panel
 * again) and every frame.
 */
using UnityEngine;

public class UIRenderQueue : MonoBehaviour 
{
	public int 				depth;
	public bool 			useForEnable;
	public bool				useForUpdate;
	
	public ParticleSystem 	mPs;
	public UIPanel 			mPanel;

	void Awake()
    {
		mPs		= GetComponent<ParticleSystem>();
		mPanel 	= NGUITools.FindInParents<UIPanel>(gameObject);
	}
	
	void Start()
	{
		SetRenderQueue();
	}
	
	void Update()
	{
		if (useForUpdate)
		{
			SetRenderQueue();
		}
	}
	
	void OnEnable()
	{
		if (useForEnable)
		{
			mPs		= GetComponent<ParticleSystem>();
			mPanel 	= NGUITools.FindInParents<UIPanel>(gameObject);
		
			SetRenderQueue();
		}

	}
	
	void SetRenderQueue()
	{
		// Without a particle system on this object or a panel above it, the material is left
		// untouched.
		if (null == mPs || null == mPanel)
			return;
		
		Material mat = mPs.GetComponent<Renderer>().material;
		if (null == mat)
			return;

		mat.renderQueue = mPanel.startingRenderQueue + depth;
	}
}
