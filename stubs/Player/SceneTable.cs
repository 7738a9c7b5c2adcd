// Stands in for the game's Unity scenes and build settings: for each scene name, the root objects and components
// the code looks up, in plainest form. Unset serialized references get the engine's blank placeholders; only what
// must be specific (list items, prefab templates, arrays with entries, buttons wired in the editor) is set here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class SceneTable
{
	#region Table

	/// <summary>Called by Program and the tests: fills Host.Scenes.</summary>
	public static void Fill()
	{
		Host.Scenes[GameManager.SCENE_TITLE] = BuildTitle;
		Host.Scenes[GameManager.SCENE_OPENING] = BuildOpening;
		Host.Scenes[GameManager.SCENE_GARRISON] = BuildGarrison;
		Host.Scenes[GameManager.SCENE_CAMP] = BuildCamp;
		Host.Scenes[GameManager.SCENE_BATTLE] = BuildBattle;
		Host.Scenes[GameManager.SCENE_SOUND] = BuildSoundTest;
		Host.Scenes["IntroLoading"] = BuildIntroLoading;
		Host.Scenes["Lobby"] = BuildLobby;

		// The stage scenes are the m_SceneName values of Data_Stage_Info.
		Data_Stage_InfoList info = new Data_Stage_InfoList();
		TableManager.LoadTable(TableManager.MEDIA_PATH + "Data_Stage_Info", info);
		foreach (Data_Stage_InfoRow row in info.m_Data.Values)
		{
			string scene = row.m_SceneName;
			if (!string.IsNullOrEmpty(scene) && !Host.Scenes.ContainsKey(scene))
				Host.Scenes[scene] = () => BuildStage(scene);
		}
	}

	#endregion

	#region Scenes

	static void BuildTitle()
	{
		Obj("TitleScene", null, typeof(TitleScene));
		KeepSDKManager();
		Transform ui = UIRootAndCamera();
		Manager(ui, typeof(PanelManager), typeof(PanelTitle));
		Transform popups = Manager(ui, typeof(PopupManager), typeof(PopupAccessTerms), typeof(PopupMessageBox),
			typeof(PopupMessageBoxYN), typeof(PopupMoreGame), typeof(PopupExit), typeof(PopupLoading));
		PopupGDPRWithController(popups);
		PopupAccessTerms terms = popups.GetComponentInChildren<PopupAccessTerms>(true);
		terms.prefabTextItem = Template(popups, "prefabTextItem", typeof(UILabel), typeof(UIDragScrollView));
		OneOfEach(ui);
	}

	static void BuildOpening()
	{
		Obj("OpeningScene", null, typeof(OpeningScene));
		UIRootAndCamera();
		// Three screens of the opening, two seconds each.
		Transform player = Obj("UIScreenPlayer", null, typeof(UIScreenPlayer)).transform;
		for (int i = 0; i < 3; ++i)
			Obj("Screen" + i, player, typeof(UIScreenTweener)).GetComponent<UIScreenTweener>().maxPlayingTime = 2f;
	}

	static void BuildGarrison()
	{
		KeepSDKManager();
		GarrisonScene scene = Add<GarrisonScene>("GarrisonScene", null);
		// Nothing in code creates it: it reports achievements once a player is signed in.
		Add<AchievementSystem>("AchievementSystem", null);
		Transform ui = UIRootAndCamera();
		Transform panels = Manager(ui, typeof(PanelManager), typeof(PanelLoading), typeof(PanelMain));
		WirePanelMain(panels.GetComponentInChildren<PanelMain>(true));
		Transform popups = Manager(ui, typeof(PopupManager),
			typeof(PopupADEnergyCharge), typeof(PopupADView), typeof(PopupBuilding), typeof(PopupCashShop),
			typeof(PopupCharacterInfo), typeof(PopupCharacterLevelUp), typeof(PopupCharacterSelect),
			typeof(PopupCharacterSetting), typeof(PopupCharacterUpgrade), typeof(PopupCharacterUpgradeGuide),
			typeof(PopupCharacterUpgradeReset), typeof(PopupCheat), typeof(PopupColosseumEnter), typeof(PopupColosseumShop),
			typeof(PopupConstruction), typeof(PopupDistroy), typeof(PopupEnterCoupon), typeof(PopupExit),
			typeof(PopupGoodsGuide), typeof(PopupKingdomBonus), typeof(PopupKingdomInfo), typeof(PopupLoading),
			typeof(PopupMessageBox), typeof(PopupMessageBoxYN), typeof(PopupMoreGame), typeof(PopupOption),
			typeof(PopupPackageBuy), typeof(PopupPaid), typeof(PopupShopRefresh), typeof(PopupStageSelect),
			typeof(PopupStageSelect1), typeof(PopupStageSelect2), typeof(PopupTutorialGarrison), typeof(PopupUpgrade),
			typeof(PopupWeaponShop));
		PopupGDPRWithController(popups);
		WireListPopups(popups);
		TapToContinue(popups.GetComponentInChildren<PopupTutorialGarrison>(true));

		scene.prefabBuildInfo = BuildInfoTemplate(ui);

		UIMaterialManager materials = Add<UIMaterialManager>("UIMaterialManager", ui);
		materials.trMaterial = new Transform[6];
		for (int i = 0; i < materials.trMaterial.Length; ++i)
			materials.trMaterial[i] = Obj("trMaterial" + i, materials.transform).transform;
		materials.prefabObject = Template(materials.transform, "prefabObject", typeof(UIMaterialDrop));
		materials.prefabObjectText = Template(materials.transform, "prefabObjectText", typeof(UIRewardText));
		OneOfEach(ui);
	}

	static void BuildCamp()
	{
		// GameManager.BUILD keeps 8 slots; the BuildArea children are slots 0 to 7.
		Transform root = Obj("BuildRoot", null, typeof(BuildRoot)).transform;
		for (int i = 0; i < 8; ++i)
		{
			Transform area = Obj("BuildArea" + i, root, typeof(BuildArea)).transform;
			area.localPosition = new Vector3(i * 40f, 0f, 0f);
		}
		Obj("CampCamera", null, typeof(CampCamera));
	}

	static void BuildBattle()
	{
		KeepSDKManager();
		Obj("BattleScene", null, typeof(BattleScene));
		Obj("GameController", null, typeof(GameController));
		Obj("GameCamera", null, typeof(GameCamera));
		Obj("GameWeather", null, typeof(GameWeather));
		Obj("EffectManager", null, typeof(EffectManager));

		InGameObjectManager objects = Add<InGameObjectManager>("InGameObjectManager", null);
		// The bombs an item leaves: areas that last 3 s, as Prefabs/Effect/WebTrap does.
		objects.trapTwister = Template(objects.transform, "trapTwister", typeof(BombTwister));
		objects.trapTwister.GetComponent<BombTwister>().lifeTime = 3f;
		objects.trapTwister.GetComponent<BombTwister>().area = 15f;
		objects.trapBurn = Trap(objects.transform, "trapBurn", typeof(BombBurn));
		objects.trapBurn.GetComponent<BombBurn>().lifeTime = 3f;
		objects.trapBurn.GetComponent<BombBurn>().targetType = BombBurn.eTARGET.MONSTER;
		objects.trapFrost = Trap(objects.transform, "trapFrost", typeof(BombFrost));
		objects.trapFrost.GetComponent<BombFrost>().lifeTime = 3f;
		objects.iconMarker = Template(objects.transform, "iconMarker", typeof(CurseStack));

		// The time-out unit: once angry mode starts it shoots at the hero from afar.
		Apocalypse apocalypse = Add<Apocalypse>("Apocalypse", null);
		apocalypse.bulletMain.prefab = Resources.Load<GameObject>("Prefabs/Bullet/Apocalypse");
		Obj("p_shot01", apocalypse.transform).transform.localPosition = new Vector3(0f, 8f, 0f);

		Transform ui = UIRootAndCamera();
		Manager(ui, typeof(PanelManager), typeof(PanelLoading), typeof(PanelBattle));
		Transform popups = Manager(ui, typeof(PopupManager),
			typeof(PopupTutorialBattle), typeof(PopupStageAlarm), typeof(PopupReadyForBattle), typeof(PopupPause),
			typeof(PopupGameOver), typeof(PopupResult), typeof(PopupCharacterLevelUp), typeof(PopupADView),
			typeof(PopupADEnergyCharge), typeof(PopupMessageBox), typeof(PopupMessageBoxYN), typeof(PopupStageSelect2),
			typeof(PopupCharacterSelect), typeof(PopupCashShop), typeof(PopupLoading), typeof(PopupPackageBuy));
		WireListPopups(popups);
		TapToContinue(popups.GetComponentInChildren<PopupTutorialBattle>(true));
		Obj("PopupLevelUpNor", ui, typeof(PopupLevelUpNor));
		Obj("PopupLevelUpSp", ui, typeof(PopupLevelUpSp));

		Obj("UIFace", ui, typeof(UIFace), typeof(UISprite));
		Obj("UIFrameBoss", ui, typeof(UIFrameBoss));
		UIDamageManager damage = Add<UIDamageManager>("UIDamageManager", ui);
		damage.prefabObject = Template(damage.transform, "prefabObject", typeof(UIDamageText));
		UIRaderManager rader = Add<UIRaderManager>("UIRaderManager", ui);
		rader.prefabObject = Template(rader.transform, "prefabObject", typeof(UIMonsterIcon));
		// The icon's target is set when it is shown; a sleeping stand-in keeps a live blank monster out of its clones.
		rader.prefabObject.GetComponent<UIMonsterIcon>().mTarget = Template(rader.transform, "noTarget", typeof(UnitMonster)).GetComponent<UnitMonster>();
		OneOfEach(ui);
	}

	/// <summary>A stage scene, loaded over the battle: waves for each stage that names it, and its StageObject.</summary>
	static void BuildStage(string sceneName)
	{
		WaveRoot waveRoot = Add<WaveRoot>("WaveRoot", null);
		Transform stageObject = Obj("StageObject", null, typeof(StageObject)).transform;
		foreach (Data_Stage_InfoRow row in TableManager._DATA_STAGE_INFO.m_Data.Values)
		{
			if (row.m_SceneName != sceneName)
				continue;
			Obj(row.m_UniqueIndex.ToString(), stageObject);
			if (waveRoot.positionDataList.Exists(r => r.stageIndex == row.m_StageIndex))
				continue;

			WavePositionData data = Add<WavePositionData>("Stage" + row.m_StageIndex, waveRoot.transform);
			data.stageIndex = row.m_StageIndex;
			// Slightly above the ground: a bullet at y <= 0 counts as landed (BaseBullet.UpdateMove).
			data.trSpawnPoint = Obj("SpawnPoint", data.transform).transform;
			data.trSpawnPoint.localPosition = new Vector3(0f, 0.1f, 0f);
			foreach (Data_StageRow wave in TableManager._DATA_STAGE.GetListForStage(row.m_StageIndex))
			{
				if (data.areaList.Exists(a => a.name == wave.m_SpawnAreaName))
					continue;
				WaveArea area = Add<WaveArea>(wave.m_SpawnAreaName, data.transform);
				area.areaSpawn = 3f;
				area.transform.localPosition = new Vector3(data.areaList.Count * 40f - 40f, 0.1f, 80f);
				data.areaList.Add(area);
			}
			waveRoot.positionDataList.Add(data);
		}
	}

	static void BuildSoundTest()
	{
		SoundTestScene scene = Add<SoundTestScene>("SoundTestScene", null);
		UIRootAndCamera();
		scene.prefabCharacterListItem = Template(scene.transform, "prefabCharacterListItem", typeof(UIButton), typeof(UILabel));
	}

	static void BuildIntroLoading()
	{
		IntroLoading intro = Add<IntroLoading>("IntroLoading", null);
		intro.uiRoot = UIRootAndCamera().GetComponent<UIRoot>();
		intro.gdprController = Gdpr(intro.uiRoot.transform);
	}

	static void BuildLobby()
	{
		MainLobbyController lobby = Add<MainLobbyController>("MainLobbyController", null);
		lobby.uiRoot = UIRootAndCamera().GetComponent<UIRoot>();
		lobby.gdprController = Gdpr(lobby.uiRoot.transform);
		// The loading cover: hidden, shown by the code while it waits.
		lobby.loadingTopPanel = Host.CreateSceneObject("loadingTopPanel", lobby.uiRoot.transform, false);
		lobby.gdprButton = Button(lobby.uiRoot.transform, "gdprButton", lobby.OnClickGDPRButton).GetComponent<UIButton>();
		Button(lobby.uiRoot.transform, "btnMoreGame", lobby.OnClickMoreGame);
		Button(lobby.uiRoot.transform, "btnVelrovoDoor", lobby.OnStartVelrovoDoorCheck);
	}

	#endregion

	#region Parts

	/// <summary>The SDKManager keeps itself across scenes; a scene makes one only when none is alive.</summary>
	static void KeepSDKManager()
	{
		if (UnityEngine.Object.FindObjectOfType<SDKManager>() == null)
			Obj("SDKManager", null, typeof(SDKManager));
	}

	static Transform UIRootAndCamera()
	{
		Transform root = Obj("UI Root", null, typeof(UIRoot)).transform;
		Obj("Camera", root, typeof(Camera), typeof(UICamera));
		return root;
	}

	/// <summary>A PanelManager or PopupManager with one child per panel or popup type.</summary>
	static Transform Manager(Transform parent, Type manager, params Type[] children)
	{
		Transform t = Obj(manager.Name, parent, manager).transform;
		foreach (Type c in children)
			Obj(c.Name, t, c);
		return t;
	}

	static void PopupGDPRWithController(Transform popups)
	{
		PopupGDPR popup = Add<PopupGDPR>("PopupGDPR", popups);
		popup.controller = Gdpr(popup.transform);
	}

	/// <summary>GDPRController with its panels and the buttons the editor wires to its methods.</summary>
	static GDPRController Gdpr(Transform parent)
	{
		GDPRController c = Add<GDPRController>("GDPRController", parent);
		c.introGDPRCheckObject = Obj("introGDPRCheckObject", c.transform);
		Button(c.introGDPRCheckObject.transform, "btnAgree", c.OnAgrre);
		Button(c.introGDPRCheckObject.transform, "btnDisagree", c.OnDisagree);
		Button(c.introGDPRCheckObject.transform, "btnLearnMore", c.OnClickLearnMoreButton);
		c.settingGDPRCheckObject = Obj("settingGDPRCheckObject", c.transform);
		Button(c.settingGDPRCheckObject.transform, "btnAgree", c.OnAgrre);
		Button(c.settingGDPRCheckObject.transform, "btnDisagree", c.OnDisagree);
		Button(c.settingGDPRCheckObject.transform, "btnClose", c.OnCloseSettingGDPRCheckObject);
		c.settingGDPRAppCloseObject = Obj("settingGDPRAppCloseObject", c.transform);
		Button(c.settingGDPRAppCloseObject.transform, "btnQuit", c.OnClickAppQuit);
		Button(c.settingGDPRAppCloseObject.transform, "btnCancel", c.OnClickCloseAppQuit);
		return c;
	}

	/// <summary>The tutorial pages close on a tap anywhere: a full-screen button.</summary>
	static void TapToContinue(PopupBase popup)
	{
		Button(popup.transform, "btnContinue", () => popup.Hide());
	}

	static void WirePanelMain(PanelMain main)
	{
		Transform t = main.transform;
		main.btnCharacter = new UIButton[] { Add<UIButton>("btnCharacter", t) };
		main.btnCharacterManagerment = new UIButton[] { Add<UIButton>("btnCharacterManagerment", t) };
		main.btnAchievement = new UIButton[] { Add<UIButton>("btnAchievement", t) };
		main.btnLeadboard = new UIButton[] { Add<UIButton>("btnLeadboard", t) };
		main.btnMoreGame = new UIButton[] { Add<UIButton>("btnMoreGame", t) };
		// One label per material, MAT_TICKET_GREEN to MAT_205.
		main.txtMaterial = new UILabel[5];
		for (int i = 0; i < main.txtMaterial.Length; ++i)
			main.txtMaterial[i] = Add<UILabel>("txtMaterial" + i, t);
		// The energy icons PanelMain finds under goEnergyFill.
		main.goEnergyFill = Obj("goEnergyFill", t);
		for (int i = 0; i < 8; ++i)
			Obj("UIEnergy" + i, main.goEnergyFill.transform, typeof(UIEnergy));
	}

	/// <summary>The list item templates of the popups that fill lists.</summary>
	static void WireListPopups(Transform popups)
	{
		foreach (PopupBase p in popups.GetComponentsInChildren<PopupBase>(true))
		{
			Transform t = p.transform;
			if (p.GetType().GetField("uiEquips") != null)
				EquipSlots(p);
			if (p is PopupBuilding building)
				building.prefabListItem = Template(t, "prefabListItem", typeof(UIBuildListItem));
			else if (p is PopupConstruction construction)
			{
				// The build buttons show with goCan, the exchange-shop buttons with goCannot.
				construction.goCan = Obj("goCan", t);
				construction.btnYes = Add<UIButton>("btnYes", construction.goCan.transform);
				construction.btnNo = Add<UIButton>("btnNo", construction.goCan.transform);
				construction.goCannot = Obj("goCannot", t);
				construction.btnFailOK = Add<UIButton>("btnFailOK", construction.goCannot.transform);
				construction.btnFailCancel = Add<UIButton>("btnFailCancel", construction.goCannot.transform);
			}
			else if (p is PopupCashShop cash)
				cash.prefabItem = Template(t, "prefabItem", typeof(UIWidget), typeof(UICashShopListItem));
			else if (p is PopupCharacterSelect select)
			{
				select.prefabItem = Template(t, "prefabItem", typeof(UICharacterItem));
				select.goInfoType = new GameObject[] { Obj("goInfoUnlock", t), Obj("goInfoLock", t) };
			}
			else if (p is PopupCharacterSetting setting)
			{
				setting.prefabCharacterIcon = Template(t, "prefabCharacterIcon", typeof(UICharacterItem));
				setting.prefabSkillListItem = Template(t, "prefabSkillListItem", typeof(UISkillListItem));
				setting.prefabUpgradeItem = UpgradeItem(t);
				setting.mCardList = UpgradeCards(t, out setting.goCardList, out setting.girdCardList);
			}
			else if (p is PopupCharacterUpgrade upgrade)
			{
				upgrade.prefabUpgradeItem = UpgradeItem(t);
				upgrade.mCardList = UpgradeCards(t, out upgrade.goCardList, out upgrade.girdCardList);
			}
			else if (p is PopupKingdomBonus bonus)
				bonus.prefabItem = Template(t, "prefabItem", typeof(UIKingdomBonusListItem));
			else if (p is PopupKingdomInfo info)
				info.prefabItem = Template(t, "prefabItem", typeof(UIKingdomInfoListItem));
			else if (p is PopupOption option)
			{
				// One toggle with its label a language, which InitLanguage finds under the grid.
				option.gridLanguage = Add<UIGrid>("gridLanguage", t);
				for (int i = 0; i < SHString.SuppotedLanguageCount; ++i)
					Obj("Language" + i, option.gridLanguage.transform, typeof(UIToggle), typeof(UILabel));
			}
			else if (p is PopupWeaponShop shop)
				shop.prefabItem = Template(t, "prefabItem", typeof(UIWeaponListItem));
			else if (p is PopupColosseumShop medals)
			{
				// Slots 0 to 2 and the special slot 3 (UIMedalListItem.isSpecial).
				for (int i = 0; i < 4; ++i)
					medals.mItemList.Add(Add<UIMedalListItem>("mItemList" + i, t));
			}
			else if (p is PopupUpgrade raise)
			{
				// Yes shows with goCan, pay-with-cash with goCannot (too few materials).
				raise.goCan = Obj("goCan", t);
				raise.btnYes = Add<UIButton>("btnYes", raise.goCan.transform);
				raise.goCannot = Obj("goCannot", t);
				raise.btnBuildCash = Add<UIButton>("btnBuildCash", raise.goCannot.transform);
			}
			else if (p is PopupReadyForBattle ready)
				BuffCards(ready);
			else if (p is PopupResult result)
			{
				// Retry with a defeat, Retry and Next with a clear.
				result.goTopRetry = Obj("goTopRetry", t);
				result.goTopRetryNext = Obj("goTopRetryNext", t);
				result.btnRetry = new UIButton[] { Add<UIButton>("btnRetry", result.goTopRetry.transform), Add<UIButton>("btnRetry", result.goTopRetryNext.transform) };
				result.btnNext = Add<UIButton>("btnNext", result.goTopRetryNext.transform);
			}
			else if (p is PopupStageSelect1 stages)
			{
				GameObject page = Template(t, "prefabStageListItem", typeof(UIWidget), typeof(UIStageListItem));
				page.GetComponent<UIStageListItem>().prefabStageButton = Template(page.transform, "prefabStageButton", typeof(UIStageButton));
				stages.prefabStageListItem = page;
			}
		}
	}

	/// <summary>The equipment slots of a hero popup: one entry a part, in ePART_TYPE order, with the widgets it sets.</summary>
	static void EquipSlots(PopupBase popup)
	{
		FieldInfo f = popup.GetType().GetField("uiEquips");
		Type e = f.FieldType.GetGenericArguments()[0];
		System.Collections.IList list = (System.Collections.IList)f.GetValue(popup);
		foreach (ePART_TYPE part in Enum.GetValues(typeof(ePART_TYPE)))
		{
			Transform slot = Obj("uiEquips" + (int)part, popup.transform).transform;
			object entry = Activator.CreateInstance(e);
			foreach (FieldInfo w in e.GetFields())
				w.SetValue(entry, Entry(w.FieldType, w.Name, slot));
			list.Add(entry);
		}
	}

	/// <summary>The holy-grail cards, one for each upgrade row a hero has, in the grid of the card list.</summary>
	static List<UICharacterUpgradeCard> UpgradeCards(Transform parent, out GameObject cardList, out UIGrid grid)
	{
		cardList = Obj("goCardList", parent);
		grid = Add<UIGrid>("girdCardList", cardList.transform);
		List<UICharacterUpgradeCard> cards = new List<UICharacterUpgradeCard>();
		Data_Cha_PointUpgradeList table = new Data_Cha_PointUpgradeList();
		TableManager.LoadTable(TableManager.MEDIA_PATH + "Data_Cha_PointUpgrade", table);
		int rows = table.m_Data.Values.GroupBy(r => r.m_Target).Max(g => g.Count());
		for (int i = 0; i < rows; ++i)
			cards.Add(Add<UICharacterUpgradeCard>("mCardList" + i, grid.transform));
		return cards;
	}

	/// <summary>One card for each buff, indexed by eIN_GAME_BUFF, each holding its own labels and buttons.</summary>
	static void BuffCards(PopupReadyForBattle ready)
	{
		int count = (int)eIN_GAME_BUFF.CLV_BONUS + 1;
		ready.goCard = new GameObject[count];
		ready.txtItemTitle = new UILabel[count];
		ready.txtItemComment = new UILabel[count];
		ready.txtCashCost = new UILabel[count];
		ready.txtEnable = new UILabel[count];
		ready.btnShowAds = new UIButton[count];
		ready.btnEnableCash = new UIButton[count];
		ready.btnEnabled = new UIButton[count];
		for (int i = 0; i < count; ++i)
		{
			Transform card = (ready.goCard[i] = Obj("goCard" + i, ready.transform)).transform;
			ready.txtItemTitle[i] = Add<UILabel>("txtItemTitle", card);
			ready.txtItemComment[i] = Add<UILabel>("txtItemComment", card);
			ready.txtCashCost[i] = Add<UILabel>("txtCashCost", card);
			ready.txtEnable[i] = Add<UILabel>("txtEnable", card);
			ready.btnShowAds[i] = Add<UIButton>("btnShowAds", card);
			ready.btnEnableCash[i] = Add<UIButton>("btnEnableCash", card);
			ready.btnEnabled[i] = Add<UIButton>("btnEnabled", card);
		}
	}

	/// <summary>The slot label GarrisonScene makes for each BuildArea, with its menus and their buttons.</summary>
	static GameObject BuildInfoTemplate(Transform parent)
	{
		GameObject go = Template(parent, "UIBuildInfo", typeof(UIBuildInfo));
		UIBuildInfo info = go.GetComponent<UIBuildInfo>();
		Transform t = go.transform;
		// The add and rush buttons show only with their slot states' objects.
		info.goBtnAdd = Obj("goBtnAdd", t);
		info.btnAdd = Add<UIWidget>("btnAdd", info.goBtnAdd.transform);
		info.goBuildProgress = Obj("goBuildProgress", t);
		info.btnReadySoon = Add<UIButton>("btnReadySoon", info.goBuildProgress.transform);
		info.menuStore = Menu(t, "menuStore");
		info.menuBonus = Menu(t, "menuBonus");
		info.menuProduct = Menu(t, "menuProduct");
		info.menuColosseum = Menu(t, "menuColosseum");
		info.menuProgress = Menu(t, "menuProgress");
		info.btnActions.Add(Add<UIButton>("btnShop", info.menuStore.goMenu.transform));
		info.btnColosseumEnter = Add<UIButton>("btnColosseumEnter", info.menuColosseum.goMenu.transform);
		info.btnActions.Add(Add<UIButton>("btnColosseumShop", info.menuColosseum.goMenu.transform));
		foreach (UIBuildInfo.UIMenu menu in new[] { info.menuStore, info.menuBonus, info.menuProduct, info.menuColosseum })
		{
			info.btnUpgrades.Add(Add<UIButton>("btnUpgrade", menu.goMenu.transform));
			info.btnDestroy.Add(Add<UIButton>("btnDestroy", menu.goMenu.transform));
		}
		info.btnDestroy.Add(Add<UIButton>("btnDestroy", info.menuProgress.goMenu.transform));
		info.txtProgress.Add(Add<UILabel>("txtProgress", t));
		info.spProductIcon.Add(Add<UISprite>("spProductIcon", t));
		return go;
	}

	static UIBuildInfo.UIMenu Menu(Transform parent, string name)
	{
		UIBuildInfo.UIMenu menu = new UIBuildInfo.UIMenu();
		menu.goMenu = Obj(name, parent);
		menu.goMenu.SetActive(false);
		return menu;
	}

	#endregion

	#region Helpers

	static GameObject Obj(string name, Transform parent, params Type[] components)
	{
		return Host.CreateSceneObject(name, parent, components);
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		return Host.Create<T>(name, parent);
	}

	/// <summary>A button whose tap calls the method, as a button's On Click list set in the editor does.</summary>
	static GameObject Button(Transform parent, string name, Action onClick)
	{
		GameObject go = Obj(name, parent, typeof(UIButton));
		UIEventListener.Get(go).onClick = g => onClick();
		return go;
	}

	/// <summary>
	/// A prefab a component instantiates: kept under an inactive holder, so the template itself never wakes, while
	/// its clones (active, at the root) do.
	/// </summary>
	static GameObject Template(Transform parent, string name, params Type[] components)
	{
		GameObject holder = Host.CreateSceneObject("Templates", parent, false);
		return Obj(name, holder.transform, components);
	}

	/// <summary>A bomb area template with a trigger box, as Prefabs/Effect/WebTrap has.</summary>
	static GameObject Trap(Transform parent, string name, Type bomb)
	{
		GameObject trap = Template(parent, name, bomb, typeof(BoxCollider));
		trap.GetComponent<BoxCollider>().isTrigger = true;
		trap.GetComponent<BoxCollider>().size = new Vector3(30f, 10f, 30f);
		return trap;
	}

	/// <summary>A state-list row: its upgrade button inside goType1, the UPGRADE look, so the VIEW look hides it.</summary>
	static GameObject UpgradeItem(Transform parent)
	{
		UICharacterUpgradeListItem item = Template(parent, "prefabUpgradeItem", typeof(UICharacterUpgradeListItem)).GetComponent<UICharacterUpgradeListItem>();
		item.goType1 = Obj("goType1", item.transform);
		item.btnUpgrade = Add<UIButton>("btnUpgrade", item.goType1.transform);
		return item.gameObject;
	}

	/// <summary>
	/// Gives each empty array or list of objects of the components under root one blank entry named after the
	/// field (such as the one Exit button in PopupResult.btnExit); counts that matter are set by the builders.
	/// </summary>
	static void OneOfEach(Transform root)
	{
		foreach (MonoBehaviour c in root.GetComponentsInChildren<MonoBehaviour>(true))
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
					continue;
				Type t = f.FieldType;
				bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
				Type e = t.IsArray ? t.GetElementType() : list ? t.GetGenericArguments()[0] : null;
				if (e == null || !(e == typeof(GameObject) || typeof(Component).IsAssignableFrom(e)) || e.IsAbstract)
					continue;
				System.Collections.IList v = (System.Collections.IList)f.GetValue(c);
				if (v != null && v.Count > 0)
					continue;
				object entry = Entry(e, f.Name, c.transform);
				if (t.IsArray)
				{
					Array a = Array.CreateInstance(e, 1);
					a.SetValue(entry, 0);
					f.SetValue(c, a);
				}
				else
				{
					v = v ?? (System.Collections.IList)Activator.CreateInstance(t);
					v.Add(entry);
					f.SetValue(c, v);
				}
			}
	}

	/// <summary>A named child answered as a GameObject or as its component of type t.</summary>
	static object Entry(Type t, string name, Transform parent)
	{
		GameObject go = Obj(name, parent, t == typeof(GameObject) ? new Type[0] : new[] { t });
		return t == typeof(GameObject) ? go : (object)go.GetComponent(t);
	}

	#endregion
}
