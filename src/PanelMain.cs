/*
 * Runs the main lobby panel. Start wires every button once, mostly to open a popup or call an SDK
 * screen, and sets the fixed captions, the new-hero and new-kingdom badges and the account level
 * bar. After that, Update refreshes currency, material, energy and character-name labels every
 * frame from GameManager. The free-coin path runs in this order: the button hides itself,
 * coStartFreeCoin opens the reward ad popup, EventShowAds gets the result, and coWaitForReward
 * grants the reward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;

public class PanelMain : PanelBase
{
	public UIButton 	btnBattle;

	public UIWidget 	btnCharacterInfo;
	public UIButton[] 	btnCharacter;			
	public UIButton[] 	btnCharacterManagerment;
	public UIButton 	btnCharacterUpgrade;

	public UIButton 	btnOption;

	public UIButton 	btnCommunity;
	public UIButton 	btnFreeCoin;
	public UIButton 	btnCashShop;
	public UIButton 	btnKingdomBonus;
	public UISprite     btnKingdomInfo;
    public UISprite     spNewKingdomInfo;
    public UIButton[]	btnAchievement;		
	public UIButton[]	btnLeadboard;		
	public UIButton[]	btnMoreGame;

	public UIButton		btnSignIn;		
	public UIButton		btnSignOut;		

	public UIWidget		btnEnergy;
	public UIButton		btnCoin;
	public UIButton		btnCash;
	public UIWidget		btnMaterial;
    public UISprite     spNewHero;

	public UILabel		txtCoin;
	public UILabel		txtCash;
    public UILabel		txtLevel;
    public UILabel		txtExpPer;
	public UIProgressBar barExp;
	public GameObject	goEnergyFill;
	public GameObject   goEnergyEmpty;
	public UILabel		txtEnergyEmtpy;
	public UILabel		txtCharacterUpgrade;
	public UILabel		txtShowAds;
    public UILabel[]    txtMaterial;
    public UILabel		txtLevelName;
    public UILabel		txtKingdomBonus;
    public UILabel		txtCharacterChange;
    public UILabel		txtCharacterManaged;

    public GameObject	goGameMenuIOS;
	public GameObject	goGameMenuGoogleSignIn;
	public GameObject	goGameMenuGoogleSignOut;

	/// <summary>
	/// Filled once, the first time UpdateEnergy finds energy above zero, and reused on every later
	/// frame.
	/// </summary>
	List<UIEnergy> mEnergyList = new List<UIEnergy>();
	
	/// <summary>
	/// Keeps btnCommunity disabled while the more-game coroutine runs, so repeated taps cannot
	/// start it twice; it is re-enabled only after that coroutine finishes.
	/// </summary>
	System.Collections.IEnumerator coReadyMoreGameButton()
	{
		yield return SDKManager.VELROVO.coMoreGame ();

		this.btnCommunity.isEnabled = true;
	}

	void Start()
	{
		btnBattle.SetEventOnClick (delegate(GameObject go) {
			PopupManager.ActivePopup<PopupStageSelect1>(null);
		});

		foreach(UIButton btn in this.btnCharacter)
		{
			btn.SetEventOnClick(delegate(GameObject go) 
			{
				// Opening character selection clears the new-hero badge. UpdateNewHero runs only
				// from Start, so the badge stays off until the panel starts again.
				this.spNewHero.SetActive(false);
			
				PopupManager.ActivePopup<PopupCharacterSelect>();
			});
		}

		foreach(UIButton btn in this.btnCharacterManagerment)
		{
			btn.SetEventOnClick(delegate(GameObject go) 
			{
				PopupManager.ActivePopup<PopupCharacterSetting> ();
			});
		}


		btnCharacterInfo.SetEventOnClick (delegate(GameObject go) {
			PopupManager.ActivePopup<PopupCharacterInfo> ();
		});
			
		btnCharacterUpgrade.SetEventOnClick (delegate(GameObject go) {
			PopupManager.ActivePopup<PopupCharacterUpgrade>();
		});

		btnOption.SetEventOnClick (delegate(GameObject go) {
			PopupManager.ActivePopup<PopupOption>();
		});

		
		btnMaterial.SetEventOnClick(delegate(GameObject go) {
			PopupManager.ActivePopup<PopupGoodsGuide>();
		});

		btnCommunity.SetEventOnClick (delegate(GameObject go) 
		{
			this.btnCommunity.isEnabled = false;
		
			StartCoroutine(coReadyMoreGameButton());
		});

		foreach(UIButton btn in this.btnMoreGame)
		{
			btn.SetEventOnClick (delegate(GameObject go) {
				// Each more-game button gets its click handler and is then hidden; nothing shown
				// in this panel makes it visible again.
				Application.OpenURL(STR.SYS_URL_MORE_GAME);
			});
			btn.SetActive(false);
		}

		this.btnSignIn.SetEventOnClick (delegate(GameObject go) {
			SDKManager.GPGS.Login ();
		});
		this.btnSignOut.SetEventOnClick(delegate(GameObject go) {
			SDKManager.GPGS.LogOut ();
		});

		this.btnEnergy.SetEventOnClick(delegate(GameObject go) {
			// A tap opens the ad recharge popup only while energy is below the cap. At full energy
			// the tap does nothing.
			if(GameManager.GetEnergy() != GameManager.MAX_ENERGY)
				PopupManager.ActivePopup<PopupADEnergyCharge>();
		});

		foreach(UIButton btn in this.btnAchievement)
		{
			btn.SetEventOnClick(delegate(GameObject go) {
				SDKManager.GPGS.ShowAchievementsUI ();
			});
		}

		foreach(UIButton btn in this.btnLeadboard)
		{
			btn.SetEventOnClick (delegate(GameObject go) {
				SDKManager.GPGS.ShowLeaderboardUI ();
			});
		}

        btnKingdomBonus.SetEventOnClick(delegate (GameObject go) {
            PopupManager.ActivePopup<PopupKingdomBonus>();
        });

	    btnKingdomInfo.SetEventOnClick (delegate(GameObject go)
	    {
            this.spNewKingdomInfo.SetActive(false);
            PopupManager.ActivePopup<PopupKingdomInfo>();
        });

		this.btnFreeCoin.SetEventOnClick(delegate (GameObject go)
		{
			StartCoroutine(this.coStartFreeCoin());
			this.btnFreeCoin.SetActive(false);

		});
		// Whether the free-coin button shows is checked once, at Start. After a tap it stays
		// hidden until the panel starts again.
		this.btnFreeCoin.SetActive(SDKManager.ADMOB.isReadyRewardedVideo);

		// The cash, package and coin buttons all open PopupCashShop and differ only in the shop
		// type passed in.
		this.btnCash.SetEventOnClick(delegate(GameObject go) {
			PopupManager.ActivePopup<PopupCashShop>(new PopupCashShop.Params(eCASH_SHOP_TYPE.CASH));
		});
		this.btnCashShop.SetEventOnClick(delegate(GameObject go) {
			PopupManager.ActivePopup<PopupCashShop>(new PopupCashShop.Params(eCASH_SHOP_TYPE.NOR_PACKAGE));
		});
		this.btnCoin.SetEventOnClick(delegate(GameObject go) {
			PopupManager.ActivePopup<PopupCashShop>(new PopupCashShop.Params(eCASH_SHOP_TYPE.EXCHANGE));
		});
        
		this.txtShowAds.text = STR.SYS_UI_BTN_SHOW_ADS;
		this.txtCharacterUpgrade.text = STR.SYS_UI_BTN_CHARACTER_UPGRADE;
		this.txtKingdomBonus.text = STR.SYS_UI_MAIN_BTN_KINGDOM_BONUS;
		this.txtCharacterChange.text = STR.SYS_UI_MAIN_BTN_CHARACTER_CHANGE;
		this.txtCharacterManaged.text = STR.SYS_UI_MAIN_BTN_CHARACTER_MANAGEMENT;

		UpdateNewHero();
        UpdateNewKingdomInfo();

        UpdateAccountInfo();
	}

	/// <summary>
	/// The 0.1 second wait delays the ad popup until shortly after the click handler has finished.
	/// </summary>
	IEnumerator coStartFreeCoin()
	{
		yield return new WaitForSeconds(0.1f);

		PopupManager.ActivePopup<PopupADView>(new PopupADView.Params()
		{
			EventResult = EventShowAds,
			type = PopupADView.eType.REWARD,
		});
	}

	/// <summary>
	/// Only Finished and Failed are handled. Any other ShowResult leaves the free-coin button
	/// hidden and grants nothing.
	/// </summary>
	void EventShowAds(ShowResult result, eAD_REWARD_TYPE type)
	{
		switch(result)
		{
		case ShowResult.Finished: // 정상시청
			this.btnFreeCoin.SetActive(false);
			StartCoroutine(coWaitForReward(type));	
			break;
		case ShowResult.Failed: 		
			PopupMessageBox.Show(STR.POPUP_AD_FAIL);		
			break;
		}
	}

	void OnEnable()
	{

	}

	void OnDisable()
	{
	}

	/// <summary>
	/// The while(true) loop runs once and exists so break can exit early. fPer stays 0 when the
	/// level has no table row or its required exp is 0, which also avoids dividing by zero.
	/// Example: 30 exp of 120 gives 0.25, shown as 25 percent with no decimals and as a
	/// quarter-filled bar.
	/// </summary>
	void UpdateAccountInfo()
	{
		txtLevel.text = GameManager.ACCOUNT.accountLevel.ToString();

		float fPer = 0f;
		while(true)
		{
			Data_AccountLevelRow dataRow = TableManager._DATA_ACCOUNTLEVEL.GetRow(GameManager.ACCOUNT.accountLevel);
			if(dataRow == null)
				break;
			
			if(dataRow.m_AccountEXP == 0)
				break;
			
			fPer = (float)GameManager.ACCOUNT.accountExp / (float)dataRow.m_AccountEXP;
			break;
		}	

		txtExpPer.text = fPer.ToString("p0");
		barExp.value = fPer;
	}

	void UpdateNewHero()
	{
		bool bNew = false;

		// Stops at the first match. Characters that are not locked are skipped, and so are rows
		// with both level and cash price 0. The badge lights for a locked, free character whose
		// level is at or below the account level; for example, level 3 and price 0 at account
		// level 5.
		foreach(Data_Shop_CharacterRow dataRow in TableManager._DATA_SHOP_CHARACTER.m_Data.Values)
		{
			if(bNew) break;
			if(GameManager.CHARACTER.GetCharacterState(dataRow.m_UniqueIndex) != eCHARACTER_STATE.LOCK) continue;
			if(dataRow.m_Level == 0 && dataRow.m_CashPrice == 0) continue;
			bNew = dataRow.m_Level <= GameManager.ACCOUNT.accountLevel && dataRow.m_CashPrice == 0;
		}

        this.spNewHero.SetActive(bNew);
	}

	void UpdateNewKingdomInfo()
	{
		bool bNew = false;
		int nAccountLevel = GameManager.ACCOUNT.accountLevel;

		foreach (Data_AccountBonusRow bonus in TableManager._DATA_ACCOUNTBONUS.m_Data.Values)
		{
			// The badge lights if any bonus whose index is at or below the account level passes
			// HaveAccountReward.
			if (bonus.m_UniqueIndex > nAccountLevel) continue;
			if (!GameManager.ACCOUNT.HaveAccountReward(bonus.m_UniqueIndex)) continue;
			bNew = true;
			break;
		}

		this.spNewKingdomInfo.SetActive(bNew);
	}

	public override void Update ()
	{
		UpdateMaterialCount();
		UpdateTotalCash();
		UpdateTotalCoin();
		UpdateEnergy();
		UpdateSocialMenu();
		UpdateCharacterName();

		base.Update ();
	}

	void UpdateTotalCash()
	{
		this.txtCash.text = GameManager.ACCOUNT.totalCash.ToString("N0");
	}

	void UpdateTotalCoin()
	{
		this.txtCoin.text = GameManager.ACCOUNT.totalCoin.ToString("N0");
	}

	void UpdateMaterialCount()
	{
		// Label i shows the material at eITEM_INDEX.MAT_TICKET_GREEN + i, so the labels must be
		// ordered like those consecutive enum values.
		for(int i = 0; i < this.txtMaterial.Length; i++)
		{
			this.txtMaterial[i].text = GameManager.GetMaterial((eITEM_INDEX)((int)eITEM_INDEX.MAT_TICKET_GREEN+i)).ToString();
		}
	}

	void UpdateSocialMenu ()
	{
		goGameMenuIOS.SetActive(true);
	}

	void UpdateEnergy()
	{
		int nEnergyEA = GameManager.GetEnergy();
		
		goEnergyFill.SetActive(nEnergyEA > 0);
		goEnergyEmpty.SetActive(nEnergyEA == 0);
		
		// With no energy, a countdown to the next recovery is shown: energyTime plus
		// ENERGY_RECOVERY seconds, minus nowTime. Only the Minutes and Seconds parts are printed,
		// so 90 seconds left reads 01:30 and any hours are dropped.
		if(nEnergyEA == 0)
		{
			var dt = GameManager.energyTime.AddSeconds(GameManager.ENERGY_RECOVERY);
			TimeSpan dt_span = dt - GameManager.nowTime;
			txtEnergyEmtpy.text = dt_span.Minutes.ToString("d2") + ":" + dt_span.Seconds.ToString("d2");
		}
		else
		{
			// goEnergyFill is activated above before this lookup, because GetComponentsInChildren
			// with no arguments skips inactive objects.
			if (this.mEnergyList.Count == 0) {
				this.mEnergyList.AddRange(goEnergyFill.GetComponentsInChildren<UIEnergy>());
			}

			for(int i = 0; i < this.mEnergyList.Count; i++) {
				// Icons below the current energy count are shown as filled. With 3 energy and 5
				// icons, icons 0 to 2 are filled and 3 and 4 are not.
				this.mEnergyList[i].Show(i < nEnergyEA);
			}
		}
	}

	void UpdateCharacterName ()
	{
		string characterIdx = BattleManager.SELECT_CHARACTER;

		StringBuilder strInfo = new StringBuilder();
		strInfo.Append("LV.");
		// The stored level is shown plus one, so a stored 0 reads "LV.1".
		strInfo.Append(GameManager.CHARACTER.GetCharacterLevel(characterIdx) + 1);
		strInfo.Append(" ");
		strInfo.Append(STR.To("SYS_CHARACTER_NAME_", characterIdx));

		txtLevelName.text = strInfo.ToString();		
	}

	IEnumerator coWaitForReward(eAD_REWARD_TYPE type)
	{
		// Waits for the end of the frame before adding 20 CASH, then waits one more frame before
		// showing the reward message.
		yield return new WaitForEndOfFrame();
		GameManager.AddMaterial(eITEM_INDEX.CASH, 20);

		yield return null;

		PopupMessageBox.Show(STR.POPUP_AD_REWARD_GET);
	}

	protected override void OnShow(PanelParam param)
	{
		
	}
	protected override void OnHide()
	{

	}
}
