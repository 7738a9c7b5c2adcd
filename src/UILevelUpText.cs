/*
 * Spawns the level-up text prefab under the damage UI, when one exists, at the UI-camera point
 * that matches a world position. Each instance destroys itself two seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class UILevelUpText : MonoBehaviour 
{
	// Show
	static public void Show( Vector3 pos )
	{
		GameObject obj = (GameObject)MonoBehaviour.Instantiate( Resources.Load( "Prefabs/UI/UILevelUpText" ) );
		
		UIDamageManager ui = Object.FindObjectOfType<UIDamageManager>();
		if ( ui )
		{
			obj.transform.parent = ui.transform;
		}
		
		// 위치 표시
		Vector3 screen = GameCamera.uiCamera.WorldToScreenPoint( pos );
		screen.z = 0f;
		obj.transform.position = UICamera.mainCamera.ScreenToWorldPoint( screen );
	}
	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine( coHide() );
	}
	
	IEnumerator coHide()
	{
		yield return new WaitForSeconds( 2f );
		Object.DestroyImmediate( gameObject );
	}
}
