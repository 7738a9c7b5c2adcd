using UnityEngine;
using System.Collections;

/// <summary>
/// Reward-Item : Coin/Cash 밑에 있는 오브젝트들, 텍스트 각 부분의 애니메이션이 타임과 각도가 다름, 이 방식을 사용하여 해당 item과 부합되게 맞출것
/// </summary>
public class UIRewardText : MonoBehaviour 
{
	public UILabel txtItemCount;
	protected UITweener[] tweeners;

	// Active?
	public bool isActive { get { return gameObject.activeInHierarchy; } }
	
	// Prefetch
	void Awake()
	{
		// Cached once, so tweeners added to children later are not played.
		tweeners = GetComponentsInChildren<UITweener>();
	}
	
	public void Show( Vector3 pos, int text, Color cr )
	{
		// Numbers are shown with a leading plus, so 50 gives "+50".
		Show( pos, "+" + text.ToString(), cr );
	}
	
	public void Show( Vector3 pos, string text, Color cr )
	{
		// ReShow
		gameObject.SetActive( true );

		// Start
		transform.position = pos;
		transform.localScale = Vector3.one;

		if ( null != txtItemCount )
		{
			// Text
			txtItemCount.color = cr;
			txtItemCount.text = text;
			txtItemCount.alpha = 1f;
		}
		
		// Tweeners
		foreach( UITweener t in tweeners )
		{
			// Each tween is rewound before playing, so reused texts animate from the start.
			t.ResetToBeginning();			
			t.PlayForward();
		}
		
		StartCoroutine( coHide() );
	}
	
	IEnumerator coHide()
	{
		yield return new WaitForSeconds( 2f );
		// Two seconds is assumed to cover the tweens, and the object then goes back to the pool.
		gameObject.SetActive( false );
	}
}
