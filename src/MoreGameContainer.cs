/*
 * Fills a more-games popup with up to 12 randomly chosen packages from MoreGameManager, one
 * MoreGameItemContainer per pick, and destroys itself on close after notifying a listener by
 * SendMessage.
 */
using UnityEngine;

public class MoreGameContainer : MonoBehaviour {

	public GameObject moreGameItemContainerPrefab;

	public UITexture mainBGTexture;
	public UITexture closeBGTexture;
	public UITexture moreBGTexture;
	public UITexture startBGTexture;

	public UIGrid itemGrid;

	private GameObject eventListenerObject;
	private string listenerFuncName;

	/// <summary>
	/// The listener object and method name are kept for OnClose; items are also wired to call
	/// OnClose on this object.
	/// </summary>
	public void SetMoreGame(GameObject eventListenerObject, string listenerFuncName){

		this.eventListenerObject = eventListenerObject;
		this.listenerFuncName = listenerFuncName;

		mainBGTexture.mainTexture = MoreGameManager.Instance.mainBGTexture;
		closeBGTexture.mainTexture = MoreGameManager.Instance.closeBGTexture;
		moreBGTexture.mainTexture = MoreGameManager.Instance.moreBGTexture;
		startBGTexture.mainTexture = MoreGameManager.Instance.startBGTexture;
		closeBGTexture.SetEventOnClick((go) => { OnClose(); });
		moreBGTexture.SetEventOnClick((go) => { OnClickMore(); });

		int [] items;

		// Capped at 12: with 20 packages 12 are picked, with 5 all 5 appear in random order.
		if(MoreGameManager.Instance.moreGamePackages.Count >= 12){
			items = new int[12];
		}else{
			items = new int[MoreGameManager.Instance.moreGamePackages.Count];
		}

		// A pick that equals an earlier one lowers i, so the outer loop draws that slot again; the
		// result is distinct indices.
		for(int i=0; i<items.Length; ++i){

			items[i] = Random.Range(0, MoreGameManager.Instance.moreGamePackages.Count);

			for(int k=0; k<i; ++k){
				if(items[i] == items[k]){
					i--;
				}
			}
		}

		for(int i=0; i<items.Length; ++i){

			GameObject o = NGUITools.AddChild(itemGrid.gameObject, moreGameItemContainerPrefab);

			o.GetComponent<MoreGameItemContainer>().SetItem(MoreGameManager.Instance.moreGamePackages[items[i]], gameObject, "OnClose");
		}


		itemGrid.Reposition();

	}

	public void OnClickMore(){
		PlatformToolsManager.Instance.OpenMoregame();
	}

	/// <summary>
	/// Sets the shared first-shown flag, notifies the listener if one was given, then destroys the
	/// whole popup.
	/// </summary>
	public void OnClose(){

		Common.isFirstShowMoreGame = true;

		if(eventListenerObject != null && listenerFuncName != string.Empty){
			eventListenerObject.SendMessage(listenerFuncName, SendMessageOptions.DontRequireReceiver);
		}

		Destroy(gameObject);
	}
}
