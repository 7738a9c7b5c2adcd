/*
 * Singleton that gives each monster passed to the static Show an edge-of-screen icon. It reuses an
 * inactive pooled UIMonsterIcon, or instantiates the prefab under this object. Show does nothing
 * until Awake has stored the instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIRaderManager : MonoBehaviour 
{
	// Singleton
	protected static UIRaderManager instance;
	
	// Queue
	protected List<UIMonsterIcon> mQueue = new List<UIMonsterIcon>();
	
	// IconManage
	public GameObject prefabObject;
	
	// Judge
	public float dot;
	public Vector3 check;
	
	// Use this for initialization
	void Awake() 
	{
		instance = this;						 
	}
	
	// Add-Show
	public static void Show( UnitMonster target )
	{
		if ( instance == null )
		{
			return;
		}
		instance.ShowUI( target );
	}	
	
	// Show UI
	public void ShowUI( UnitMonster target )
	{
		// An icon deactivates itself once its target is gone or inactive, which returns it to the
		// pool.
		UIMonsterIcon ui = mQueue.Find( (UIMonsterIcon a) => { return ( a.isActive == false ); } );
		if ( null == ui )
		{
			GameObject obj = MonoBehaviour.Instantiate( prefabObject );
			obj.transform.parent = transform;

			ui = obj.GetComponent<UIMonsterIcon>();
			mQueue.Add( ui );
		}
		
		ui.SetTarget( target );
	}
	
}
