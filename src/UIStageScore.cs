/*
 * Shows a 0 to 3 star score; SetScore stores it, and LateUpdate applies it to the icons while the
 * object is active.
 */
using UnityEngine;

public class UIStageScore : MonoBehaviour {

	public UIStateToggle[] icon;
	int mScore = 0;//0~3

	public void SetScore( int score )
	{
		mScore = score;
	}
    
	void LateUpdate()
	{
        if(!gameObject.activeInHierarchy)
            return;

		for( int i = 0; i < icon.Length; i ++ )
		{
			// Icon i gets state 0 when the score exceeds i and state 1 otherwise; a score of 2
			// gives states 0, 0, 1.
			icon[i].SetToggleState( mScore > i ? 0 : 1 );
		}
	}    
}
