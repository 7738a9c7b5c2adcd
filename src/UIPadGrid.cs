/*
 * Chooses the grid arrangement at Awake. With the default ratios, a screen where width*10 <
 * height*16, such as 1024x768 (10240 < 12288), gets padArrangement; any other screen gets
 * defaultArrangement.
 */
using UnityEngine;

public class UIPadGrid : MonoBehaviour 
{	
	public UIGrid grid;
	public UIGrid.Arrangement defaultArrangement;
	public UIGrid.Arrangement padArrangement;
	public float ratioWidth = 10.0f;
	public float ratioHeight = 16.0f;
	
	void Awake() 
	{
		if ( grid )
		{
			if ( Screen.width * ratioWidth < Screen.height * ratioHeight )
			{
				grid.arrangement = padArrangement;
			}
			else
			{
				grid.arrangement = defaultArrangement;
			}
		}
	}
}
