/*
 * Shows one building slot and its pop-up menu. SetData(idx) reads the slot's type, state, level
 * and wave from GameManager.BUILD and loads the matching table row. It then switches widgets on or
 * off through isEmtpy, isComplete and isRefresh. Start wires every button once, and each click
 * works on whatever mIndex the last SetData stored. A static registry of all enabled slots lets
 * one menu open while the others close, and HideAll closes them all. A one-second coroutine keeps
 * the shop refresh indicator current between SetData calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;

public class UIBuildInfo : MonoBehaviour
{
	public GameObject goBuildInfo;
	public GameObject goBtnAdd;
	public UIWidget btnAdd;
	public UIButton btnComplete;
	public UIWidget btnMenu;
	public UIWidget btnLock;
	public UIWidget btnUnLock;
	public UIButton btnReadySoon;
	public UILabel txtReadySoon;
	public UILabel txtCashReadyPrice;
	public UILabel txtBuilding;
	public UILabel txtBuildComplete;
	public UILabel txtProductComplete;
	public UILabel txtProduction;
	public UILabel txtRefresh;
	public UILabel[] txtBtnUpgrade;
	public UILabel[] txtBtnBuy;
	public UILabel[] txtBtnDestroy;
	public UILabel[] txtBtnJoin;
	public GameObject goBuildProgress;
	public GameObject goBuildComplete;
	public GameObject goProductComplete;
	public GameObject goRefreshFree;
	public UILabel txtLevel;
	public UILabel txtBonusValue;
	public UILabel txtBonusNextValue;
	public UISprite spBuildIcon;
	public GameObject[] goStartEnable;
	public UIMenu menuStore;
	public UIMenu menuBonus;
	public UIMenu menuProduct;
	public UIMenu menuColosseum;
	public UIMenu menuProgress;
	[HideInInspector] public eBUILD_TYPE mType;
	[HideInInspector] public eBUILD_STATE mState;
	[HideInInspector] public int mLevel;
	[HideInInspector] public int mWave;
	[HideInInspector] public Data_BuildRow mRow;
	public List<UIButton> btnUpgrades;
	public List<UIButton> btnDestroy;
	public List<UIButton> btnActions;

	public List<UILabel> txtProgress;
	public List<UISprite> spProductIcon;
	public UIButton btnColosseumEnter;

	bool isShowMenu;
	UIBuildInfoHideAll mHideMenuObject;

	public int mIndex
	{ get; protected set; }

	/// <summary>
	/// Any of these cases counts as no building: a missing table row, a type of NONE, or a state of
	/// NONE or BLANK. The other properties check this first, so their later uses of mRow cannot hit
	/// a null row.
	/// </summary>
	public bool isEmtpy
	{
		get
		{
			if (mRow == null)
				return true;

			if (mType == eBUILD_TYPE.NONE)
				return true;

			if (mState == eBUILD_STATE.NONE)
				return true;

			if (mState == eBUILD_STATE.BLANK)
				return true;

			return false;
		}
	}

	/// <summary>
	/// Under construction, a slot is done once the wave counter reaches m_BuildWave. For example,
	/// with m_BuildWave 5, mWave 5 gives true and mWave 4 gives false. Once built, only the four
	/// producer types can be done, and only when their reward wave has been reached and
	/// m_RewardIndex is above zero; shops, banks and the colosseum return false here.
	/// </summary>
	public bool isComplete
	{
		get
		{
			if (isEmtpy == true)
				return false;

			switch (mState)
			{
				case eBUILD_STATE.CONSTRUCT:
					if (mRow.m_BuildWave <= mWave)
						return true;
					break;
				case eBUILD_STATE.COMPLETE:
					if (mRow.m_RewardWave <= mWave && mRow.m_RewardIndex > 0)
					{
						switch (mType)
						{
							case eBUILD_TYPE.GRAIN_MILL:
							case eBUILD_TYPE.WOOD_MILL:
							case eBUILD_TYPE.IRON_WORKS:
							case eBUILD_TYPE.GEMSTONE_MINE:
								return true;
						}
					}
					break;
			}
			return false;
		}
	}

	/// <summary>
	/// Only a finished armor or weapon shop can be refreshed, and only once its wave counter
	/// reaches m_RewardWave.
	/// </summary>
	public bool isRefresh
	{
		get
		{
			if (isEmtpy == true)
				return false;

			if (mState != eBUILD_STATE.COMPLETE)
				return false;

			if (mType != eBUILD_TYPE.ARMOR_SHOP && mType != eBUILD_TYPE.WEAPON_SHOP)
				return false;

			return mRow.m_RewardWave <= mWave;
		}
	}

	void Start()
	{
		btnAdd.SetEventOnClick(go => PopupManager.ActivePopup<PopupBuilding>(new PopupBuilding.Params(mIndex)));

		// Construction is completed at once. A producer with a reward spawns one material effect
		// per reward unit (a count of 3 gives three effects), then hides its button. It waits the
		// same 1.5 s that the text uses before GetReward grants the reward. Other finished types
		// are paid immediately. The sound plays for every finished type, even when a producer has
		// no reward.
		btnComplete.SetEventOnClick(go =>
			{
				switch (mState)
				{
					case eBUILD_STATE.CONSTRUCT:
						GameManager.BUILD.ConstructionComplete(mIndex, mRow);
						break;
					case eBUILD_STATE.COMPLETE:
					switch (mType)
						{
							case eBUILD_TYPE.GRAIN_MILL:
							case eBUILD_TYPE.WOOD_MILL:
							case eBUILD_TYPE.IRON_WORKS:
							case eBUILD_TYPE.GEMSTONE_MINE:
								if (mRow.HaveReward() == true)
								{
									var index = (eITEM_INDEX)mRow.m_RewardIndex;
									var count = mRow.m_RewardCount;
									for(int i = 0 ; i < count ; ++i)
									{
										UIMaterialManager.Show(index, btnComplete.transform.position);
									}
									goProductComplete.SetActive(false);
									btnComplete.SetActive(false);
									StartCoroutine(coWaitForReward(1.5f));
									UIMaterialManager.ShowText(index, count, 1.5f);
								}
								break;

							default:
								GameManager.BUILD.GetReward(mIndex, mRow);
								UpdateProductInfo();
								break;
						}
						GameManager.PlayFX("fx_get_item");
						break;
				}
			});

		// The clicked slot toggles its own menu, and every other registered slot closes its menu.
		btnMenu.SetEventOnClick(go => 
			{
				foreach(var temp in mAllList)
				{
					if(temp == this)
						temp.ShowMenu();
					else
						temp.HideMenu();
				}
			});

		// Drags and presses on these four widgets are passed on to the hide-all object.
		InitCustomScrollEvent(btnUnLock.gameObject);
		InitCustomScrollEvent(btnLock.gameObject);
		InitCustomScrollEvent(btnMenu.gameObject);
		InitCustomScrollEvent(btnAdd.gameObject);
		
		// The confirm text has the slot's cash price put in place of [#CASH]. Only a yes answer
		// together with a successful UseCash sets the wave to m_BuildWave, which makes isComplete
		// true. SetData then redraws the slot as ready to complete.
		btnReadySoon.SetEventOnClick(go =>
			{
				if (mRow == null ||
					mState != eBUILD_STATE.CONSTRUCT)
					return;

				HideMenu();

				PopupMessageBoxYN.Show(STR.SYS_POPUP_USE_CASH.Replace("[#CASH]", mRow.m_CashBuild.ToString()), tf =>
					{
						if (tf == false ||
							GameManager.UseCash(mRow.m_CashBuild) == false)
							return;
						
						GameManager.BUILD.SetWave(mIndex, mRow.m_BuildWave);
						SetData(mIndex);
						
						AnalyticsManager.GemTrackingUse(
							mRow.m_CashBuild, 
							eTRACKING_TYPE.finishBuild,
							eTRACKING_ID.build(mRow, mLevel));
					});
			});

		// All destroy buttons open the same popup for this slot's current index.
		foreach (var temp in btnDestroy)
		{
			temp.SetEventOnClick(go =>
				{
					HideMenu();
					PopupManager.ActivePopup<PopupDistroy>(new PopupDistroy.Params(mIndex));
				});
		}

		// Upgrade buttons are shown by SetData only when a next-level row exists.
		foreach (var temp in btnUpgrades)
		{
			temp.SetEventOnClick(go =>
				{
					HideMenu();
					PopupManager.ActivePopup<PopupUpgrade>(new PopupUpgrade.Params(mIndex));
				});
		}

		foreach (var temp in btnActions)
			temp.SetEventOnClick(EventTabAction);

		foreach (var temp in goStartEnable)
			temp.SetActive(true);

		txtReadySoon.text = STR.SYS_UI_BTN_READY_SOON;
		txtBuilding.text = STR.SYS_UI_INFO_BUILDING;
		txtBuildComplete.text = STR.SYS_UI_INFO_BUILD_COMPLETE;
		txtProductComplete.text = STR.SYS_UI_INFO_PRODUCT_COMPLETE;
		txtProduction.text = STR.SYS_UI_INFO_PRODUCTION;
		txtRefresh.text = STR.SYS_SHOP_REFRESH;

		foreach (var temp in txtBtnUpgrade) temp.text = STR.SYS_UI_BUILD_INFO_UPGRADE;

		foreach (var temp in txtBtnBuy) temp.text = STR.SYS_UI_BUILD_INFO_BUY;

		foreach (var temp in txtBtnDestroy) temp.text = STR.SYS_UI_BUILD_INFO_DESTROY;

		foreach (var temp in txtBtnJoin) temp.text = STR.SYS_UI_BUILD_INFO_JOIN;

		// The lock message is looked up by slot index.
		btnLock.SetEventOnClick(go => PopupMessageBox.Show(STR.To("BUILD_AREA_UNLOCK_TEXT_", mIndex)));
		btnUnLock.SetEventOnClick(EventTabUnlock);

		btnColosseumEnter.SetEventOnClick(EventTabColosseumEnter);
                
		StartCoroutine(coUpdateForSec());
	}

	/// <summary>
	/// Every second this redraws the two shop widgets, so the free-refresh marker appears as soon
	/// as the reward wave is reached. Each pass starts a fresh copy of itself instead of looping.
	/// </summary>
	IEnumerator coUpdateForSec()
	{
		yield return new WaitForSeconds(1f);

		if (mType == eBUILD_TYPE.ARMOR_SHOP || mType == eBUILD_TYPE.WEAPON_SHOP)
		{
			if (mState == eBUILD_STATE.COMPLETE)
			{
				goBuildInfo.SetActive(isRefresh == false);
				goRefreshFree.SetActive(isRefresh);
			}
		}

		StartCoroutine(coUpdateForSec());
	}

	/// <summary>
	/// The reward is granted only after the effect delay, and the product widgets are then redrawn.
	/// </summary>
	IEnumerator coWaitForReward(float delay)
	{
		yield return new WaitForSeconds(delay);
		GameManager.BUILD.GetReward(mIndex, mRow);
		UpdateProductInfo();
	}

	/// <summary>
	/// Destroyed entries are dropped and this slot is added once. Disabling a slot does not remove
	/// it from the list.
	/// </summary>
	void OnEnable()
	{
		mAllList.RemoveAll(r => r == null);
		if (mAllList.Contains(this) == false)
			mAllList.Add(this);
	}

	/// <summary>
	/// This list is shared by every UIBuildInfo instance.
	/// </summary>
	static List<UIBuildInfo> mAllList = new List<UIBuildInfo>();

	public static void HideAll()
	{
		mAllList.RemoveAll(r => r == null);

		foreach (var temp in mAllList)
			temp.HideMenu();
	}

	/// <summary>
	/// The slot index is also the key suffix for the unlock-stage and message strings. If the stage
	/// string does not parse, TryParse leaves 0, which means the slot has no stage lock.
	/// </summary>
	public void SetData(int idx)
	{
		mIndex = idx;
		var stage = 0;
		int.TryParse(STR.To("BUILD_AREA_UNLOCK_STAGE_", mIndex), out stage);

		mType = GameManager.BUILD.GetType(mIndex);
		mState = GameManager.BUILD.GetState(mIndex);
		mLevel = GameManager.BUILD.GetLevel(mIndex);
		mWave = GameManager.BUILD.GetWave(mIndex);
		mRow = TableManager._DATA_BUILD.GetRow(mType, mLevel);

		txtLevel.text = mLevel.ToString();
                
		// A slot is locked only when it has a nonzero unlock stage that the player has not yet
		// cleared.
		var isLock = stage != 0 && GameManager.STAGE.IsClearStage(stage) == false;
		btnLock.SetActive(isLock);
		btnUnLock.SetActive(mState == eBUILD_STATE.NONE && isLock == false);
		goBtnAdd.SetActive(mState == eBUILD_STATE.BLANK && isEmtpy && isLock == false);
		// A finished building shows its normal info only when it has nothing to collect and no
		// free refresh.
		goBuildInfo.SetActive(mState == eBUILD_STATE.COMPLETE && isComplete == false && isRefresh == false);
		// Construction shows the progress widget until isComplete, then the build-complete widget.
		// For example, m_BuildWave 5 with mWave 3 shows progress.
		goBuildProgress.SetActive(mState == eBUILD_STATE.CONSTRUCT && isComplete == false);
		goBuildComplete.SetActive(mState == eBUILD_STATE.CONSTRUCT && isComplete == true);
		goRefreshFree.SetActive(isRefresh);
		btnComplete.SetActive(isComplete);
		// The menu button is hidden on empty slots and while a reward or completion is waiting.
		btnMenu.SetActive(isEmtpy == false && isComplete == false);
		menuStore.Hide();
                
		var nextRow = TableManager._DATA_BUILD.GetRow(mType, mLevel+1);
		var isHaveUpgrade = (nextRow == null) ? false : true;
		foreach (var temp in btnUpgrades)
			temp.SetActive(isHaveUpgrade);

		UpdateProgress();
		UpdateBonusValue();
		UpdateProductInfo();
	}

	/// <summary>
	/// Under construction the label reads, for example, "wave 3/5". A finished producer still
	/// waiting reads "2/4". In every other case an empty string clears the labels.
	/// </summary>
	void UpdateProgress()
	{
		if (isEmtpy == true)
			return;

		var sb = new StringBuilder();
		switch (mState)
		{
			case eBUILD_STATE.CONSTRUCT:
				if (isComplete == false)
				{
					sb.Append("wave ");
					sb.Append(mWave);
					sb.Append("/");
					sb.Append(mRow.m_BuildWave);
				}
				break;

			case eBUILD_STATE.COMPLETE:
				if (mRow.m_RewardWave <= mWave)
				{
				}
				else if (mRow.HaveReward() == true)
				{
					sb.Append(mWave);
					sb.Append("/");
					sb.Append(mRow.m_RewardWave);
				}
				break;
		}

		foreach (var temp in txtProgress)
			temp.text = sb.ToString();

		spBuildIcon.spriteName = mRow.m_Icon;
	}

	/// <summary>
	/// The current value is shown next to the next level's value. At the top level, where no next
	/// row exists, a fixed MAX label is shown instead.
	/// </summary>
	void UpdateBonusValue()
	{
		if(isEmtpy == true)
			return;
		txtBonusValue.text = STR.To("BUILD_VALUE_", mRow.m_Type).Replace("[#VALUE]", mRow.m_RewardCount.ToString());        

		var row = TableManager._DATA_BUILD.GetRow(mType, mLevel + 1);
		if (row != null)
			txtBonusNextValue.text = STR.To("BUILD_NEXTVALUE_", mRow.m_Type).Replace("[#VALUE]", row.m_RewardCount.ToString());
		else
			txtBonusNextValue.text = "[6B533DFF](MAX)";
	}

	/// <summary>
	/// The product-complete badge shows only for finished producers with a reward ready.
	/// </summary>
	void UpdateProductInfo()
	{
		if(isEmtpy == true)
			return;

		foreach (var temp in spProductIcon)
			temp.spriteName = GameManager.ItemToSpriteName(mRow.m_RewardIndex);

		goProductComplete.SetActive(mState == eBUILD_STATE.COMPLETE && isComplete);

		txtCashReadyPrice.text = mRow.m_CashBuild.ToString();
	}

	/// <summary>
	/// Shops and the colosseum open their own popups; other types only close the menu.
	/// </summary>
	void EventTabAction(GameObject go)
	{
		HideMenu();
		switch (mType)
		{
			case eBUILD_TYPE.WEAPON_SHOP:
			case eBUILD_TYPE.ARMOR_SHOP:
				PopupManager.ActivePopup<PopupWeaponShop>(new PopupWeaponShop.Params(mIndex));
				break;
			case eBUILD_TYPE.COLOSSEUM:
				PopupManager.ActivePopup<PopupColosseumShop>(new PopupColosseumShop.Params(mIndex));
				break;
		}
	}

	void EventTabColosseumEnter(GameObject go)
	{
		// The colosseum popup gets this row's reward index and the slot's level.
		PopupManager.ActivePopup<PopupColosseumEnter>(new PopupColosseumEnter.Params(mRow.m_RewardIndex, mLevel));
	}

	void EventTabUnlock(GameObject go)
	{
		// The slot goes from NONE to BLANK, and any EventUpdate subscribers are told which index
		// changed.
		GameManager.BUILD.SetState(mIndex, eBUILD_STATE.BLANK);
		if (GameManager.BUILD.EventUpdate != null)
			GameManager.BUILD.EventUpdate(mIndex);
		PopupMessageBox.Show(STR.To("BUILD_AREA_OPEN_MESSAGE_", mIndex));
	}

	/// <summary>
	/// A second call closes the menu. During construction the progress menu is used whatever the
	/// type. Types with no case here set the flag but show nothing.
	/// </summary>
	void ShowMenu()
	{
		if (isShowMenu)
		{
			HideMenu();
			return;
		}

		isShowMenu = true;

		if (mState == eBUILD_STATE.CONSTRUCT)
		{
			menuProgress.Show();
			return;
		}

		switch (mType)
		{
			case eBUILD_TYPE.WEAPON_SHOP:
			case eBUILD_TYPE.ARMOR_SHOP:
				menuStore.Show();
				break;
			case eBUILD_TYPE.GOLD_BANK:
			case eBUILD_TYPE.POINT_BANK:
				menuBonus.Show();
				break;
			case eBUILD_TYPE.GRAIN_MILL:
			case eBUILD_TYPE.WOOD_MILL:
			case eBUILD_TYPE.IRON_WORKS:
			case eBUILD_TYPE.GEMSTONE_MINE:
				menuProduct.Show();
				break;
			case eBUILD_TYPE.COLOSSEUM:
				menuColosseum.Show();
				break;
		}
	}

	/// <summary>
	/// HideMenu picks the menu by the same state and type rules as ShowMenu. If mState or mType
	/// changed while the menu was open, a different menu is hidden. The hide animation runs as a
	/// coroutine on this slot.
	/// </summary>
	void HideMenu()
	{
		if (isShowMenu == false)
			return;
		isShowMenu = false;

		if (mState == eBUILD_STATE.CONSTRUCT)
		{
			StopCoroutine(menuProgress.coHide());
			StartCoroutine(menuProgress.coHide());
			return;
		}

		switch (mType)
		{
			case eBUILD_TYPE.WEAPON_SHOP:
			case eBUILD_TYPE.ARMOR_SHOP:
				StopCoroutine(menuStore.coHide());
				StartCoroutine(menuStore.coHide());
				break;
			case eBUILD_TYPE.GOLD_BANK:
			case eBUILD_TYPE.POINT_BANK:
				StopCoroutine(menuBonus.coHide());
				StartCoroutine(menuBonus.coHide());
				break;
			case eBUILD_TYPE.GRAIN_MILL:
			case eBUILD_TYPE.WOOD_MILL:
			case eBUILD_TYPE.IRON_WORKS:
			case eBUILD_TYPE.GEMSTONE_MINE:
				StopCoroutine(menuProduct.coHide());
				StartCoroutine(menuProduct.coHide());
				break;
			case eBUILD_TYPE.COLOSSEUM:
				StopCoroutine(menuColosseum.coHide());
				StartCoroutine(menuColosseum.coHide());
				break;
		}
	}

	//Scroll뷰에서 컴포넌트가 드래그처리를할수없어 가장 위에 덮혀있는 오브젝트의 이벤트를 호출.
	void InitCustomScrollEvent(GameObject targetObject) 
	{
		// The UIBuildInfoHideAll object is found on first use and then cached. DontRequireReceiver
		// keeps SendMessage from raising an error when nothing handles the message.
		UIEventListener targetEvent = UIEventListener.Get(targetObject);
		if (targetEvent)
		{
			targetEvent.onDrag = (GameObject go, Vector2 v) =>
			{
				if (null == mHideMenuObject)
					mHideMenuObject = FindObjectOfType<UIBuildInfoHideAll>();
				if (null != mHideMenuObject)
					mHideMenuObject.gameObject.SendMessage("OnDrag", v, SendMessageOptions.DontRequireReceiver);                
			};
                
			targetEvent.onPress = (GameObject go, bool tf) =>
			{
				if (null == mHideMenuObject)
					mHideMenuObject = FindObjectOfType<UIBuildInfoHideAll>();
				if (null != mHideMenuObject)
					mHideMenuObject.gameObject.SendMessage("OnPress", tf, SendMessageOptions.DontRequireReceiver);
			};
		}
	}

	/// <summary>
	/// Show turns the menu on and plays its tweens forward, and Hide turns it off at once. coHide
	/// plays the tweens in reverse and waits for the longest delay plus duration before hiding. For
	/// example, tweens of 0.2+0.3 and 0+0.4 give a 0.5 s wait.
	/// </summary>
	[Serializable]
	public class UIMenu
	{
		public GameObject goMenu;

		public void Show()
		{
			goMenu.SetActive(true);
			foreach (var temp in goMenu.GetComponentsInChildren<UITweener>())
				temp.PlayForward();
		}

		public void Hide()
		{
			goMenu.SetActive(false);
		}

		public IEnumerator coHide()
		{
			var tweens = goMenu.GetComponentsInChildren<UITweener>();
			var duration = 0f;
			foreach (var temp in tweens)
			{
				temp.PlayReverse();
				duration = Mathf.Max(duration, temp.delay + temp.duration);
			}

			yield return new WaitForSeconds(duration);
			Hide();
		}
	}
}
