/*
 * Shows a list of other games. When MoreGameManager has packages, OnShow builds a container prefab
 * under this popup and passes it this GameObject and the method name OnCloseMoreGame. Otherwise it
 * hands off to PlatformToolsManager.
 */
using UnityEngine;

public class PopupMoreGame : PopupBase {

	// Use this for initialization
	void Start () {
		
	}

	protected override void OnShow(IParam param)
	{
		if (MoreGameManager.Instance.moreGamePackages.Count > 0)
		{
			GameObject obj = Instantiate(Common.ResourceLoad("Prefabs/UI/MoreGameContainer", FileType.prefab), Vector3.zero, Quaternion.identity, this.transform) as GameObject;
			// Scale and position are reset after parenting so the container sits at the popup's
			// origin.
			obj.transform.localScale = new Vector3(1, 1, 1);
			obj.transform.localPosition = Vector3.zero;
			obj.GetComponent<MoreGameContainer>().SetMoreGame(gameObject, "OnCloseMoreGame");
		}
		else
		{
			PlatformToolsManager.Instance.OpenMoregame();
		}
	}
	protected override void OnHide()
	{

	}

	public void OnCloseMoreGame()
	{
		Common.isFirstShowMoreGame = true;

		Hide();
	}
}
