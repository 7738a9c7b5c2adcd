/*
 * Shows one more-games entry, greyed out with a visible got-it button when its Android package is
 * installed, and opens the store page when its picture is clicked.
 */
using UnityEngine;



public class MoreGameItemContainer : MonoBehaviour {

	public UITexture backBGTexture;
	public UITexture ItemBGTexture;
	public UITexture GotItTexture;

	public GameObject gotItButton;

	private MoreGamePackage moreGamePackage;

	private GameObject eventListenerObject;
	private string listenerFuncName;

	public void SetItem(MoreGamePackage moreGamePackage, GameObject eventListenerObject, string listenerFuncName){

		this.moreGamePackage = moreGamePackage;
		this.eventListenerObject = eventListenerObject;
		this.listenerFuncName = listenerFuncName;

		bool installed = PlatformToolsManager.Instance.IsAppInstalled(moreGamePackage.aosPackage);

		backBGTexture.mainTexture = MoreGameManager.Instance.itemBackBGTexture;
		ItemBGTexture.mainTexture = moreGamePackage.itemBGTexture;
		// Installed games are tinted 70% grey; others keep full colour.
		ItemBGTexture.color = installed ? new Color(0.7f, 0.7f, 0.7f) : Color.white;

		GotItTexture.mainTexture = MoreGameManager.Instance.gotItTexture;

		gotItButton.SetActive(installed);
		ItemBGTexture.SetEventOnClick((go) => { OnClickItem(); });
	}

	/// <summary>
	/// Opens the market page for the stored package id through a market URL.
	/// </summary>
	public void OnClickItem(){

		Application.OpenURL("market://details?id=" + moreGamePackage.aosPackage);
	}

}
