/*
 * A pooled drop icon. Show reactivates it at a position, resets its sprite, alpha and scale, and
 * restarts its child particle systems. Hide fades and enlarges the sprite over half a second, then
 * deactivates the object, which makes it free for reuse.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drop-Item
/// </summary>
public class UIMaterialDrop : MonoBehaviour 
{
	public UISprite spIcon;
	
	// Active?
	public bool isActive { get { return gameObject.activeInHierarchy; } }
	
	public void Show( eITEM_INDEX idx, Vector3 pos  )
	{
		// ReShow
		gameObject.SetActive( true );
		spIcon.spriteName = GameManager.ItemToSpriteName( idx );
		spIcon.alpha = 1f;
		spIcon.transform.localScale = Vector3.one;
		
		// Start
		transform.position = pos;
		
		// Particle
		ParticleSystem[] pss = GetComponentsInChildren<ParticleSystem>();
		foreach ( ParticleSystem ps in pss )
		{
			ps.time = 0f;
			ps.Clear();
			ps.Play();
		}
	}
	public void Hide()
	{
		TweenAlpha.Begin( spIcon.gameObject, 0.5f, 0.0f );
		TweenScale.Begin( spIcon.gameObject, 0.5f, new Vector3( 1.5f, 1.5f, 1.5f ) );
		StartCoroutine( coWaitForHide(.5f) );
	}
	IEnumerator coWaitForHide( float time )
	{
		yield return new WaitForSeconds( time );
		gameObject.SetActive( false );
	}
}
