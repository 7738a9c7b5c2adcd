/*
 * Hosts a GDPRController consent flow and hides itself once the controller stops showing. With no
 * network, OnShow hides at once. Otherwise, intro mode runs controller.Initialize as a coroutine,
 * and the other mode calls OnStartGDPRCheck.
 */
using LC.MiniCO;
using UnityEngine;

public class PopupGDPR : PopupBase
{
	public class Params : IParam
	{
		public bool isIntro;
	  
	}

	public GDPRController controller;
  
  	private bool isShow = false;
  	private bool isIntro = false;
  
	public override bool IsKeyClose
	{
		get { return false; }
	}
  
	// Use this for initialization
	void Start()
	{
	}
  
	protected override void OnShow(IParam param)
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Hide();
			return;
		}

		isShow = true;
		Params p = CAST_PARAM<Params>(param);
		isIntro = p.isIntro;

		if (isIntro)
		{
			StartCoroutine(controller.Initialize(OnCloseGDPR, isIntro));
		}
		else
		{
			controller.OnStartGDPRCheck(isIntro);
		}
	}

	protected override void OnHide()
	{
	}

	void OnCloseGDPR()
	{
    		
	}

	void LateUpdate()
	{
		if (!isShow)
		{
			return;
		}
    
		if (!controller)
		{
			return;
		}
    
		// Hides only after the controller's isShow turns false. Clearing isShow then makes Hide
		// run once per show.
		if (controller.isShow)
			return;
    
		Hide();
		isShow = false;
	}
}
