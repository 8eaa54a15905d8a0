// Builds the game's scenes from the real classes, as the editor's scene would hold them: every
// object, component and reference the scripts read, art left blank.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene in code. Build brackets the work with Engine.BeginScene and EndScene.
/// BuildGame creates the objects, assigns the references the scripts read, and fills the remaining
/// widget fields through AutoWire. Prefab objects are built as ordinary objects and passed to
/// Engine.MarkPrefab, some at once and the rest at the end of BuildGame.
/// </summary>
public static class SceneBuilder
{
	/// <summary>Where managerOF_ADs checks the connection (the host answers there).</summary>
	public static string connectionCheckUrl;

	public static void Build(string scene)
	{
		Engine.BeginScene();
		// A scene name other than these two yields an empty scene.
		if (scene == "game") BuildGame();
		else if (scene == "mushroom") Obj("mushroomScene").AddComponent<mushroomScene>();
		Engine.EndScene();
	}

	// ---- helpers ----
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		// Parenting keeps the local position, and the active flag is applied after parenting.
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	/// <summary>
	/// Objects made here are not marked as prefabs; the caller marks them.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		var go = Obj(name);
		foreach (var t in components) AutoWire(go.AddComponent(t));
		return go;
	}

	/// <summary>Gives every unset public widget field a child object of its own, named after the field.</summary>
	static T AutoWire<T>(T c) where T : Component
	{
		// Only public instance fields that are null or hold an empty array are filled, so a field
		// set before the call keeps its value. That is why the build code assigns prefabs, parents
		// and parts before calling AutoWire. Only fields of type GameObject, a UIWidget type,
		// UIGrid, UIButton, UIScrollView, ParticleSystem or Animator, or arrays of these, are
		// touched.
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(c) != null && !(f.GetValue(c) is Array a && a.Length == 0)) continue;
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (t != typeof(GameObject) && !typeof(UIWidget).IsAssignableFrom(t) && t != typeof(UIGrid) && t != typeof(UIButton)
				&& t != typeof(UIScrollView) && t != typeof(ParticleSystem) && t != typeof(Animator)) continue;
			if (f.FieldType.IsArray)
			{
				// Arrays get two children for UIButton and four otherwise, named after the field
				// plus an index. A UIButton[] field named x gets children x0 and x1 under the
				// component's object.
				int n = t == typeof(UIButton) ? 2 : 4;
				Array arr = Array.CreateInstance(t, n);
				for (int i = 0; i < n; i++) arr.SetValue(Part(f.Name + i, c.gameObject, t), i);
				f.SetValue(c, arr);
			}
			else f.SetValue(c, Part(f.Name, c.gameObject, t));
		}
		return c;
	}

	static object Part(string name, GameObject parent, Type t)
	{
		var go = Obj(name, parent);
		// A GameObject field receives the new child itself; any other type receives a new
		// component of that type on the child.
		return t == typeof(GameObject) ? go : (object)go.AddComponent(t);
	}

	static void SetPrivate(object target, string field, object value)
	{
		// Reaches private fields too. A name that matches no field leaves GetField null, and the
		// call throws.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}

	static GameObject WithSword<T>(GameObject part) where T : MonoBehaviour
	{
		// Returns the part rather than the sword, so Parts can mark the part as a prefab.
		AutoWire(part.AddComponent<T>());
		return part;
	}

	// ---- the game scene ----
	static void BuildGame()
	{
		// the camera, its scrolling and the blocker that talks switch on
		var cam = Obj("Main Camera");
		cam.transform.position = new Vector3(5.496788f, 0f, -10f);
		cam.AddComponent<Camera>();
		var listener = cam.AddComponent<AudioListener>();
		var scrolling = cam.AddComponent<Scrolling>();
		// Starts inactive; Host.Tap refuses taps while it is active.
		scrolling.clickDisabled_collider = Obj("clickDisabled_collider", null, false);

		Obj("FileManager").AddComponent<FileManager>();
		Obj("AndroidManager").AddComponent<AndroidManager>();
		var ads = Obj("managerOF_ADs").AddComponent<managerOF_ADs>();
		SetPrivate(ads, "androidGameId", "1000001");
		// connectionCheckUrl must already hold a value, which the Host constructor sets before
		// building.
		SetPrivate(ads, "connectionCheckUrl", connectionCheckUrl);

		var sound = Obj("SoundManager");
		sound.AddComponent<AudioSource>();
		var soundManager = sound.AddComponent<SoundManager>();
		soundManager.clips = new AudioClip[4];
		// Each clip is named after the SOUND value with the same index, so clips[0] takes the name
		// of (SOUND)0.
		for (int i = 0; i < 4; i++) soundManager.clips[i] = new AudioClip { name = ((SoundManager.SOUND)i).ToString() };
		soundManager.background = Add<AudioSource>("background", sound);

		// the UI: the hub, its panels and the rows' prefabs
		var ui = Obj("UI");
		var uiCam = Add<Camera>("UICamera", ui);
		var uiparent = ui.AddComponent<UIparent>();
		uiparent.gui_Cam = uiCam;
		uiparent.parent = Obj("labels_km", ui);
		uiparent.prefab_label_km = Prefab("prefab_label_km", typeof(UILabel)).GetComponent<UILabel>();
		uiparent.prefab_label_depth = Prefab("label_depth", typeof(TextMesh));
		var talkbox = Prefab("talkbox", typeof(UILabel), typeof(UIButton));
		uiparent.prefab_talkbox = talkbox;
		// Starts inactive; Host.Tap also treats it as a blocker while it is active.
		uiparent.background_disable = Obj("background_disable", ui, false);
		// One star prefab is shared by the cargo, drill, engine, fan and miner rows.
		var star = Prefab("star", typeof(UISprite)).GetComponent<UISprite>();

		// cargo shop and sell rows
		var cargoShop = Obj("ShopOfCargo");
		// Id 0 gets no prefab, so id i lands at index i - 1. With Last at 4, ids 1, 2 and 3 fill
		// indexes 0, 1 and 2.
		var cargoPrefabs = new GameObject[(int)ENUM.CargoId.Last - 1];
		for (int i = 1; i < (int)ENUM.CargoId.Last; i++)
		{
			var p = Prefab(((ENUM.CargoId)i).ToString());
			var tag = p.AddComponent<NameTagCargo>();
			tag.id = (ENUM.CargoId)i;
			// BOX_SMALL becomes "SMALL BOX".
			tag.NameOfKorea = tag.id.ToString().Replace("BOX_", "") + " BOX";
			cargoPrefabs[i - 1] = p;
		}
		cargoShop.AddComponent<ShopOfCargo>().prefab_Cargos = cargoPrefabs;

		var panelCargo = Obj("panel_cargo", ui, false).AddComponent<Panel_Cargo>();
		uiparent.panel_cargo = panelCargo;
		var sell = Obj("Panel_MineralSell", panelCargo.gameObject).AddComponent<Panel_mineralSell>();
		sell.prefab_Frame_Mineral = Prefab("Frame_Mineral", typeof(Frame_Mineral));
		sell.prefab_SectionDivide = Prefab("SectionDivide");
		// Runs after both prefab fields are set, so they are not replaced by blank children.
		AutoWire(sell);
		panelCargo.Panel_MineralSell = sell.gameObject;
		var cargoCraft = Obj("Panel_CargoCraft", panelCargo.gameObject, false).AddComponent<Panel_CargoCraft>();
		var cargoRow = Obj("Frame_CraftCargo").AddComponent<Frame_CraftCargo>();
		cargoRow.prefab_star = star;
		// MarkPrefab hands back its argument, so the marked row is assigned in the same step.
		cargoCraft.prefab_Frame_CraftCargo = Engine.MarkPrefab(AutoWire(cargoRow).gameObject);
		cargoCraft.parent = panelCargo;
		AutoWire(cargoCraft);
		panelCargo.Panel_CargoCraft = cargoCraft.gameObject;
		panelCargo.panel_craft = cargoCraft;
		panelCargo.panel_curCargo = AutoWire(Add<Frame_CurCargoProfile>("panel_curCargo", panelCargo.gameObject));
		AutoWire(panelCargo);
		AutoWire(Add<panel_confirm>("panel_confirm", ui));

		// drill shop
		var drillShop = Obj("ShopOfDrill").AddComponent<ShopOfDrill>();
		drillShop.prefab_Drills = Parts<ENUM.DrillId>((int)ENUM.DrillId.Last, (int)ENUM.DrillId.SwordDrill_swear);
		drillShop.prefab_Engines = Parts<ENUM.EngineId>((int)ENUM.EngineId.Last, (int)ENUM.EngineId.SwordEngine_swear);
		drillShop.prefab_Fans = Parts<ENUM.FanId>((int)ENUM.FanId.Last, (int)ENUM.FanId.SwordFan_swear);

		var panelDrill = Obj("panel_drill", ui, false).AddComponent<Panel_Drill>();
		uiparent.panel_drill = panelDrill;
		panelDrill.panel_gumWarning = Obj("panel_gumWarning", panelDrill.gameObject, false);
		var craftDrill = Obj("Panel_CraftDrill", panelDrill.gameObject).AddComponent<Panel_CarftDrill>();
		craftDrill.prefab_frame_CarftDrill = Row<Frame_CraftDrill>(star);
		var craftEngine = Obj("Panel_CraftEngine", panelDrill.gameObject, false).AddComponent<Panel_CarftEngine>();
		craftEngine.prefab_frame_CarftEngine = Row<Frame_CraftEngine>(star);
		var craftFan = Obj("Panel_CraftFan", panelDrill.gameObject, false).AddComponent<Panel_CraftFan>();
		craftFan.prefab_frame_CarftFan = Row<Frame_CraftFan>(star);
		// One chained assignment gives all three craft panels panelDrill as their parent.
		craftDrill.parent = craftEngine.parent = craftFan.parent = panelDrill;
		// Runs after the row prefabs and parents are set, so AutoWire keeps them.
		AutoWire(craftDrill); AutoWire(craftEngine); AutoWire(craftFan);
		panelDrill.Panel_CraftDrill = craftDrill.gameObject;
		panelDrill.Panel_CraftEngine = craftEngine.gameObject;
		panelDrill.Panel_CraftFan = craftFan.gameObject;
		panelDrill.panel_carftDrill = craftDrill;
		panelDrill.panel_craftEngine = craftEngine;
		panelDrill.panel_carftfan = craftFan;
		panelDrill.frame_curdrill = AutoWire(Add<Frame_CurDrillProfile>("frame_curdrill", panelDrill.gameObject));
		panelDrill.frame_curEngine = AutoWire(Add<Frame_CurEngineProfile>("frame_curEngine", panelDrill.gameObject));
		panelDrill.frame_curFan = AutoWire(Add<Frame_CurFanProfile>("frame_curFan", panelDrill.gameObject));
		AutoWire(panelDrill);

		// miners
		var minerShop = Obj("ShopOfMiner").AddComponent<ShopOfMiner>();
		minerShop.prefab_Miners = new GameObject[(int)ENUM.MinerId.Last - 1];
		for (int i = 1; i < (int)ENUM.MinerId.Last; i++)
		{
			var tag = Obj(((ENUM.MinerId)i).ToString()).AddComponent<NameTagMiner>();
			tag.id = (ENUM.MinerId)i;
			tag.NameOfKorea = tag.id.ToString();
			minerShop.prefab_Miners[i - 1] = Engine.MarkPrefab(tag.gameObject);
		}
		var panelMiner = Obj("panel_miner", ui, false).AddComponent<Panel_Miner>();
		uiparent.panel_miner = minerShop.panel_miner = panelMiner;
		var hire = Obj("panel_upgrade", panelMiner.gameObject).AddComponent<Panel_HireMiner>();
		var minerRow = Obj("Frame_Miner").AddComponent<Frame_Miner>();
		minerRow.prefab_star = star;
		// The row is wired first because AutoWire creates the panel_use child that the next line
		// hides.
		hire.prefab_frame_CarftDrill = Engine.MarkPrefab(AutoWire(minerRow).gameObject);
		minerRow.panel_use.SetActive(false);
		hire.parent = panelMiner;
		hire.present_startMiner = ENUM.MinerId.BasicMiner;
		hire.present_lastMiner = ENUM.MinerId.Demon;
		panelMiner.panel_upgrade = AutoWire(hire);
		var curMiner = Add<Frame_CurMiner>("frame_curMiner", panelMiner.gameObject);
		curMiner.parent = panelMiner;
		panelMiner.frame_curMiner = AutoWire(curMiner);
		Obj("Miners").AddComponent<MinerManagement>();

		// mineral changer screen
		var changer = Obj("panel_mineralChanger", ui, false).AddComponent<Panel_MineralChanger>();
		changer.prefab_Frame_Mineral = Prefab("Frame_changer", typeof(Frame_changer));
		changer.prefab_SectionDivide = Prefab("SectionDivide");
		uiparent.panel_mineralChanger = AutoWire(changer);

		// the main screen's mineral view, the gift box, the toast
		var view = Obj("mainMineralView", ui).AddComponent<Panel_mainMineralView>();
		view.prefab_frameMineralSimple = Prefab("frame_mineralMainScreen", typeof(frame_mineralMainScreen));
		view.prefab_sectionSaprate = Prefab("sectionSaprate");
		view.tweenMaxCapacity = Obj("tweenMaxCapacity", view.gameObject);
		var tween = view.tweenMaxCapacity.AddComponent<TweenColor>();
		// The tween exists but stays disabled.
		tween.enabled = false;
		AutoWire(view);
		view.gameObject.AddComponent<ScrollDisable>().scroll = scrolling;
		var gift = Obj("giftBox", ui).AddComponent<giftBox>();
		AutoWire(gift);
		// panel_reward exists only after the AutoWire just above, and is then hidden.
		gift.panel_reward.SetActive(false);
		Obj("Panel_Toast", ui).AddComponent<Panel_Toast>().label = Add<UILabel>("toast_label", ui, false);

		// menu, settings, help, control tower, UFO panels
		uiparent.panel_menu = Obj("panel_menu", ui, false);
		Obj("panel_cachy", uiparent.panel_menu).AddComponent<panel_cachy>();
		var adjust = Obj("panel_adjust", ui, false).AddComponent<panel_adjust>();
		adjust.listener = listener;
		uiparent.panel_adjust = AutoWire(adjust).gameObject;
		// slider_sensevalue is created by the AutoWire just above. Its changes call
		// adjustScrollSensitive by name.
		adjust.slider_sensevalue.onChange.Add(new EventDelegate(adjust, "adjustScrollSensitive"));
		adjust.sprite_check_mineralSafe.SetActive(false);
		uiparent.panel_help = BuildHelp(ui);
		uiparent.panel_controlltower = BuildControlTower(ui);
		var ufoMain = Obj("panel_ufo", ui, false).AddComponent<panel_ufoMain>();
		// Order matters, because index 7 is read below as panel_Artificial.
		ufoMain.panels = new[]
		{
			AutoWire(Add<panel_Amplifier>("panel_Amplifier", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_timeMachine>("panel_timeMachine", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_MineralChanger>("panel_MineralChanger", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_GoldChestDetector>("panel_GoldChestDetector", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_MoneyCollector>("panel_MoneyCollector", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_amplifierboundary>("panel_amplifierboundary", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_tradeLicense>("panel_tradeLicense", ufoMain.gameObject)).gameObject,
			AutoWire(Add<panel_Artificial>("panel_Artificial", ufoMain.gameObject)).gameObject,
		};
		ufoMain.panels[7].GetComponent<panel_Artificial>().btn_onoff.SetActive(false);
		uiparent.panel_ufo = ufoMain;

		// the managers of the world
		var world = Obj("GameManager");
		world.AddComponent<Earth>();
		world.AddComponent<Timer>();
		world.AddComponent<Cargo>();
		world.AddComponent<autosave>();
		world.AddComponent<gameTest>();
		var chests = Obj("ChestManager").AddComponent<ChestManager>();
		chests.prefab_chest = Prefab("chest", typeof(Chest));
		chests.prefab_goldChest = Prefab("goldChest", typeof(Chest));
		// Both chest prefabs carry Chest; only the gold one is flagged.
		chests.prefab_goldChest.GetComponent<Chest>().isGold = true;
		Obj("DebugCube").AddComponent<DebugCube>();

		// the drill and its three parts
		var drill = Obj("Drill").AddComponent<Drill>();
		// The three part objects are set before AutoWire, so it keeps them.
		drill.curDrill = Obj("drill_part", drill.gameObject);
		drill.curEngine = Obj("engine_part", drill.gameObject);
		drill.curFan = Obj("fan_part", drill.gameObject);
		AutoWire(drill);

		var tutorial = Obj("Tutorial").AddComponent<Tutorial>();
		tutorial.tutorials = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Three hidden label pages, tutorial1 to tutorial3.
			var page = Add<UILabel>("tutorial" + (i + 1), ui, false);
			page.text = "tutorial page " + (i + 1);
			tutorial.tutorials[i] = page.gameObject;
		}

		BuildStory(cam, uiparent, ui);
		// Objects built with Prefab earlier are marked here, together with the cargo prefabs.
		foreach (var p in new[] { uiparent.prefab_label_km.gameObject, uiparent.prefab_label_depth, talkbox, star.gameObject,
			sell.prefab_Frame_Mineral, sell.prefab_SectionDivide, changer.prefab_Frame_Mineral, changer.prefab_SectionDivide,
			view.prefab_frameMineralSimple, view.prefab_sectionSaprate, chests.prefab_chest, chests.prefab_goldChest })
			Engine.MarkPrefab(p);
		foreach (var p in cargoPrefabs) Engine.MarkPrefab(p);
	}

	static GameObject Row<T>(UISprite star) where T : Component
	{
		var row = Obj(typeof(T).Name).AddComponent<T>();
		// T must have a public field named prefab_star; otherwise GetField returns null and
		// SetValue throws.
		typeof(T).GetField("prefab_star").SetValue(row, star);
		return Engine.MarkPrefab(AutoWire(row).gameObject);
	}

	/// <summary>One blank prefab per part id (element 0 unused); the set parts carry their sword.</summary>
	static GameObject[] Parts<TId>(int last, int firstSet) where TId : struct, Enum
	{
		// Index 0 stays null, and ids 1 to last - 1 each get a marked prefab. The five ids
		// starting at firstSet get the five swords in order. With firstSet 10, id 12 carries
		// Sword_time and id 15 none.
		var parts = new GameObject[last];
		for (int i = 1; i < last; i++)
		{
			var p = Obj(((TId)(object)i).ToString());
			switch (i - firstSet)
			{
				case 0: WithSword<Sword_swear>(p); break;
				case 1: WithSword<Sward_earth>(p); break;
				case 2: WithSword<Sword_time>(p); break;
				case 3: WithSword<Sword_darknight>(p); break;
				case 4: WithSword<Sword_bright>(p); break;
			}
			parts[i] = Engine.MarkPrefab(p);
		}
		return parts;
	}

	static Panel_help BuildHelp(GameObject ui)
	{
		var help = Obj("panel_help", ui, false).AddComponent<Panel_help>();
		AutoWire(help);
		// the topic pages are hidden until one is opened
		foreach (var f in typeof(Panel_help).GetFields())
			if (f.Name.StartsWith("panel_")) ((GameObject)f.GetValue(help)).SetActive(false);
		var pages = Obj("help_pages", help.gameObject);
		pages.AddComponent<help_tween>();
		for (int i = 1; i <= 3; i++) Add<UILabel>("page" + i, pages).text = "help page " + i;
		return help;
	}

	static PanelControllTower BuildControlTower(GameObject ui)
	{
		var tower = Obj("panel_controlltower", ui, false).AddComponent<PanelControllTower>();
		tower.btns = new UIButton[4];
		// Forty slots: four tabs of ten quests.
		tower.uis = new UiQuest_StateChange[40];
		var tabs = new[] { "panel_qq1", "panel_qq2", "panel_qq3", "panel_qq4" };
		for (int t = 0; t < 4; t++)
		{
			// Only the first tab starts active. Each tab object is also stored in the tower field
			// of the same name.
			var tab = Obj(tabs[t], tower.gameObject, t == 0);
			typeof(PanelControllTower).GetField(tabs[t]).SetValue(tower, tab);
			tower.btns[t] = Add<UIButton>("tab" + (t + 1), tower.gameObject);
			// Tab t + 1 calls open_qq1 through open_qq4 by name.
			tower.btns[t].onClick.Add(new EventDelegate(tower, "open_qq" + (t + 1)));
			for (int q = 1; q <= 10; q++)
			{
				var row = Obj("quest" + (t * 10 + q), tab).AddComponent<UiQuest_StateChange>();
				// Quest numbers run from 1 to 40: tab index 2, row 3 gives 23, stored at uis[22].
				row.questNum = t * 10 + q;
				// Set before AutoWire, so the button keeps its reward handler.
				row.btn_Reward = Add<UIButton>("btn_Reward", row.gameObject);
				row.btn_Reward.onClick.Add(new EventDelegate(row, "reward"));
				AutoWire(row);
				tower.uis[row.questNum - 1] = row;
			}
		}
		tower.q2_lock = Obj("q2_lock", tower.gameObject, false);
		tower.q3_lock = Obj("q3_lock", tower.gameObject, false);
		tower.q4_lock = Obj("q4_lock", tower.gameObject, false);
		return tower;
	}

	static TalkEvent_Start Talk(GameObject go, string endMethod, MonoBehaviour end, params string[] talks)
	{
		var talk = go.AddComponent<TalkEvent_Start>();
		talk.talks = talks;
		// When the talk ends, endingNotify calls endMethod on end by name.
		talk.endingNotify = new EventDelegate(end, endMethod);
		return talk;
	}

	static GameObject AtDepth(string name, int depth, bool active = true)
	{
		var go = Obj(name, null, active);
		go.AddComponent<setObjIndepth>().depth = depth;
		return go;
	}

	static void BuildStory(GameObject cam, UIparent uiparent, GameObject ui)
	{
		var center = Obj("ControllTower").AddComponent<ControllCenter>();
		center.ui = uiparent.panel_controlltower;

		// the underground UFO: its clip stops for the talk, then shows the sky UFO
		var ufo = AtDepth("UFO_UnderGround", 25);
		var ufoScript = ufo.AddComponent<UFO_UnderGround>();
		var ani = ufo.AddComponent<Animator>();
		// The animator starts disabled; its clip raises TalkStart at time 1 and AnimationFinish at
		// time 2.
		ani.enabled = false;
		ani.clipEvents = new[] { new AnimationEvent(1f, "TalkStart"), new AnimationEvent(2f, "AnimationFinish") };
		ufo.AddComponent<AudioSource>().enabled = false;
		Talk(ufo, "TalkEnd", ufoScript, "...beep. You found us.", "We will trade our gadgets for viberanium.", "Look for us in the sky.");
		// The sky UFO starts hidden.
		var sky = Obj("UFO_Sky", null, false);
		sky.AddComponent<open_ufoPanel_whenclick>();
		center.q7_obj_ufo = ufo;
		center.q7_obj_ufoshop = sky;

		var monster = AtDepth("monster", 60);
		var monsterScript = monster.AddComponent<monsterAni>();
		var move = monster.AddComponent<MoveLinearPingpong>();
		// Paces between x -3 and x 3 at velocity 1.
		move.xl = -3; move.xr = 3; move.velocity = 1; move.isRotani = true;
		Talk(monster, "talkend", monsterScript, "GRRR... who digs into my home?", "I am leaving!");
		center.q9_obj_monster = monster;

		// the wisp town and the wisps it lets out
		var wisps = AtDepth("wisps", 503, false);
		var wispScript = wisps.AddComponent<wisp>();
		wispScript.wispsP = Obj("wispsP", wisps);
		for (int i = 0; i < 32; i++) Obj("wisp" + i, wispScript.wispsP).AddComponent<SpriteRenderer>();
		wispScript.progbar = Obj("progbar", wisps).AddComponent<progressBar>();
		wispScript.progbar.bar = Obj("bar", wispScript.progbar.gameObject);
		wispScript.progbar.bar.AddComponent<SpriteRenderer>();
		var town = AtDepth("wispTown", 503);
		var townScript = town.AddComponent<wispTown>();
		townScript.maincam = cam;
		townScript.town = town;
		townScript.Enter = Obj("Enter", ui);
		// The Enter button calls MoveTo on the town by name.
		townScript.Enter.AddComponent<UIButton>().onClick.Add(new EventDelegate(townScript, "MoveTo"));
		townScript.scrollbtn2 = new[] { Add<UIButton>("scroll_up", ui), Add<UIButton>("scroll_down", ui) };
		townScript.wisps = wisps;
		Talk(town, "TalkEnd", townScript, "Welcome to the fairy town.", "Take our wisps with you.");
		center.q_obj_wsip_town = town;
		center.q_obj_wsips = wisps;

		var friends = AtDepth("wispFriends", 7000);
		Talk(friends, "TalkEnd", friends.AddComponent<wispFriends>(), "Have you seen our friends?", "Thank you!");
		center.q_obj_wsipfriends = friends;
		center.q_obj_ending = AtDepth("ending", 12000);

		// Each dragon ball and its UFO share a depth from this list, and the UFO starts hidden.
		int[] depths = { 620, 730, 850, 990, 1300, 1700, 6000 };
		center.q_obj_dragonbals = new GameObject[7];
		center.q_obj_dragonbals_ufos = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			center.q_obj_dragonbals[i] = AtDepth("dragonbal" + (i + 1), depths[i]);
			center.q_obj_dragonbals[i].AddComponent<dragonbal>();
			center.q_obj_dragonbals_ufos[i] = AtDepth("dragonbal_ufo" + (i + 1), depths[i], false);
		}

		// the UFO shop and its eight gadgets, in UFO_Stuff order, inactive until crafted
		var shop = Obj("UFOShop").AddComponent<UFOShop>();
		shop.UFO_UnderGround = ufo;
		shop.UFO_Sky = sky;
		shop.stuffs = new GameObject[(int)ENUM.UFO_Stuff.Last];
		Type[] kinds = { typeof(Amplifier), typeof(TimeMachine), typeof(mineralChanger), typeof(DetectorOfChest),
			typeof(MoneyCollector), typeof(AmplifierOfDrillBoundary), typeof(TradeLicense), typeof(ArtificialInteligence) };
		// Gadget i is named after UFO_Stuff value i and gets kinds[i], so kinds must keep the
		// UFO_Stuff order. The cast needs each kind to derive from UFOSTUFF.
		for (int i = 0; i < kinds.Length; i++)
		{
			var gadget = Obj(((ENUM.UFO_Stuff)i).ToString(), null, false);
			var stuff = (UFOSTUFF)gadget.AddComponent(kinds[i]);
			stuff.stuffName = (ENUM.UFO_Stuff)i;
			shop.stuffs[i] = gadget;
		}
		// Clicking the mineral changer gadget opens the mineral changer panel.
		shop.stuffs[2].AddComponent<UIButton>().onClick.Add(new EventDelegate(uiparent, "open_panel_mineralchanger"));
		var machine = shop.stuffs[1].GetComponent<TimeMachine>();
		shop.stuffs[1].AddComponent<AudioSource>();
		// The animator and progress bar are set before AutoWire, so it keeps them.
		machine.ani = shop.stuffs[1].AddComponent<Animator>();
		machine.progBar = Obj("progBar", shop.stuffs[1]).AddComponent<progressBar>();
		machine.progBar.bar = Obj("bar", machine.progBar.gameObject);
		machine.progBar.bar.AddComponent<SpriteRenderer>();
		AutoWire(machine);
		var detector = shop.stuffs[3].GetComponent<DetectorOfChest>();
		// The animator is set before AutoWire, so it keeps it.
		detector.ani = shop.stuffs[3].AddComponent<Animator>();
		AutoWire(detector);
	}
}
