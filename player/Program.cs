// The start: a stand-in for the Unity player. It knows the five scenes and the scripts that stand in each,
// loads Menu, runs frames and takes one typed command a line on stdin (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace GamePlayer
{
	public static class Player
	{
		/// <summary>The scenes in the order of Application.loadedLevel, each with the scripts that stand once in it.</summary>
		public static readonly (string name, string[] scripts)[] SceneTable =
		{
			("Menu", new[] {
				"ControlMenu", "DATAMenu", "SoundSystem_Menu", "MapLogicMenu", "TabPlayGamesCloud", "SavedGamesGPG",
				"StatisticPanel", "AboutPanel", "VKpanelControl", "VkView", "SundukPanelFriend", "SundukPanelFriendPrize",
				"TransitionLevel_Menu", "ZoomCalcFromProp_Menu", "FontMenu", "InviteFriendsView" }),
			("MainMap", new[] {
				"Control", "ChooseBuild", "DATA", "SoundSystem_Map", "SystemBuild", "BuildCore", "BuildUpgradeProduction",
				"BuildMiniMenu", "ProductionCore", "RepearCore", "KuznicaProduction", "CompleteResourceUpgrade", "AltarProduction",
				"Discription", "DiscriptionStart", "Kazino", "GameSunduchki", "QuestionsMenu", "QuestHelper",
				"QuestLibrary", "KladoiskatelPanel", "ArrowHelperBuild", "ShowingSuperBuild", "SundukPanel", "SundukDaily",
				"SpritePackage", "FontBuilding", "FontMainMap", "UpPanelOptions", "DwPanelOptions", "Market", "TransitionLevel",
				"DragonSystem", "FireBuilding", "MessageSystem", "MessageHelper", "LevelCastlePanel", "LevelCastlePrise",
				"AddCoinPanel", "Purchaser", "AppodealStartAds", "AdsController", "SwipeControl", "CameraMove", "CameraZoomTarget",
				"ZoomCalcFromProp_MM", "ShowMessageResultLocation", "StatisticGame", "SendAnalytics", "PanelResourse", "GetFood",
				"CloudSystem", "ObservatoryRangeShow", "ItemCoreTopor", "ItemCoreLopata", "ItemCoreKirka", "ItemCoreKosa",
				"Build_lesopilka", "Build_kirpZavod", "Build_kuznica", "Build_ribak", "Build_kladoiskatel", "Build_geolog",
				"Build_lodka", "Build_remeslenaya", "Build_liteiniy", "Build_koster", "Build_altar", "Build_kazino",
				"Build_observatory", "Build_most", "Build_rinok", "Build_fontan", "Build_kolodec", "Build_melnica", "Build_pole",
				"Build_pekarnya", "Build_ferma", "Build_uvelirnaya", "Build_monetniyDvor", "Build_house1", "Build_house2",
				"Build_zamok" }),
			("Forest", Location("F", "DATAForest", "FontForest", "SoundSystem_Forest", "DiscriptionForest", "ForestKuznica_F",
				"ItemCoreTopor_F", "ItemCoreLopata_F")),
			("Mine", Location("M", "DATAMine", "FontMine", "SoundSystem_Mine", "DiscriptionMine", "MineKuznica_M",
				"ItemCoreKirka_M", "ItemCoreLopata_M")),
			("Pole", Location("P", "DATAPole", "FontPole", "SoundSystem_Pole", "PoleKuznica_P",
				"ItemCoreKosa_P", "ItemCoreLopata_P")),
		};

		/// <summary>The scripts that each match-3 location has, by its suffix, with the ones of its own.</summary>
		static string[] Location(string s, params string[] own) => own.Concat(new[] {
			"ControlUI_", "GameControl_", "Match3Logic_", "GlobalCellSystem_", "BonusControl_", "BonusLogicCell_",
			"BonusLogicLine_", "BonusLogicRes_", "BonusLogicAllRes_", "SundukLogic_", "SundukControl_", "PriseCreated_",
			"HelperDiscriptions_", "ZoomCalcFromProp_", "CameraStartMove_", "CameraUIStartMove_",
			"MapStartMove_", "TransitionLevel_", "CalculatePauseGame_" }.Select(n => n + s))
			.Concat(new[] { "ComboLogic", "PulseComboX", "DragonForestMine", "QuestionsMenu", "QuestControl", "QuestHelper", "QuestLibrary",
				"StatisticGame", "AppodealStartAds", "AdsController" }).ToArray();

		/// <summary>Starts the game as the Unity player would: the first scene, then a second of frames.</summary>
		public static void Boot(TextWriter output)
		{
			Engine.Reset();
			PlayerPrefs.Reload();
			Engine.Output = output;
			Engine.Scenes = SceneTable.ToList();
			// The scene sized these prize arrays for the 17 resource ids (a blank array holds 10).
			Engine.ArraySizes = new[] { "SundukPanel.coreSundukDaily", "SundukPanelFriendPrize.coreSundukDaily", "KladoiskatelPanel.iconRes",
				"KladoiskatelPanel.textRes", "SundukControl_F.iconRes", "SundukControl_F.textRes", "SundukControl_M.iconRes",
				"SundukControl_M.textRes", "SundukControl_P.iconRes", "SundukControl_P.textRes" }.ToDictionary(k => k, k => 17);
			Engine.SceneLoaded = SceneValues;
			Engine.ScriptAssembly = typeof(Control).Assembly;
			Engine.LoadScene("Menu");
			Engine.Run(1f);
		}

		/// <summary>What the scene files held that the jobs need, set once a scene is loaded, before its scripts wake.</summary>
		static void SceneValues(string scene)
		{
			var quests = UnityEngine.Object.FindObjectOfType<QuestionsMenu>();
			// Each quest's prize button was hidden until QuestionCore.ShowButPrize shows it.
			foreach (var plane in new[] { quests?.questPlane1, quests?.questPlane2, quests?.questPlane3 }.Where(p => p != null))
				plane.butGetPrise.gameObject.SetActive(false);
			if (scene == "Menu")
			{
				// The friends list stood on the VK window's friends page, hidden until OpenFriend shows it, so that its
				// Start (the one friends request) ran the first time the page opened, after a login.
				var vk = UnityEngine.Object.FindObjectOfType<VKpanelControl>();
				UnityEngine.Object.FindObjectOfType<Assets.Project.Script.MainMap.Vk.InviteFriendsView>().transform.SetParent(vk.panelFriends.transform);
				vk.panelFriends.SetActive(false);
			}
			else if (scene == "MainMap")
			{
				// The tutorial's mine entrance, found by its name (ChooseBuild, page 10).
				new GameObject("Mine", typeof(BoxCollider)).transform.position = new Vector3(-20, -20, 0);
				// SwipeControl's collider covered the screen; the camera pivot stood inside the scroll limits.
				var swipe = UnityEngine.Object.FindObjectOfType<SwipeControl>();
				swipe.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(10000, 10000);
				swipe.camControlPivot.transform.localPosition = new Vector3(0f, 4.75f, -7.5f);
				// The casino's three chests stood each on its own arm of the ring.
				var casino = UnityEngine.Object.FindObjectOfType<GameSunduchki>();
				for (int i = 0; i < 3; i++) casino.sundukObject[i].transform.SetParent(casino.sundukCRotation[i], false);
				// The coins that an ad watched for free coins pays, an inspector amount (a plain one: the scene's is unknown).
				UnityEngine.Object.FindObjectOfType<AddCoinPanel>().coinCostFree = 100;
			}
			else if (scene is "Forest" or "Mine" or "Pole")
			{
				quests.LocationNow = Enum.Parse<QuestionsMenu.Location>(scene);
				// The combo's x1 picture alone showed until ComboLogic.SetPicture first runs.
				var combo = UnityEngine.Object.FindObjectOfType<ComboLogic>();
				combo.x2picture.SetActive(false);
				combo.x3picture.SetActive(false);
				Board(scene[0].ToString());
			}
		}

		/// <summary>A location's board as its scene held it: six columns (IDline 0..5) a column apart under GlobalCellSystem_*,
		/// shared by Match3Logic_*.cellLine and CalculatePauseGame_*.cellSystem; the curves that a new cell grows and the
		/// start moves run along (0 to 1); and each cell prefab's tag, the one GameControl_* compares (cell_tree_1 is
		/// "Cell_Tree", the Pole's dirt is "Cell_Sand").</summary>
		static void Board(string s)
		{
			Component One(string name) => (Component)UnityEngine.Object.FindObjectOfType(typeof(Control).Assembly.GetType(name + "_" + s));
			void Set(object o, string field, object value) => o.GetType().GetField(field).SetValue(o, value);
			Component global = One("GlobalCellSystem");
			Type column = typeof(Control).Assembly.GetType("CellSystem_" + s);
			var columns = Array.CreateInstance(column, 6);
			for (int i = 0; i < 6; i++)
			{
				var go = new GameObject("column" + i);
				go.transform.SetParent(global.transform);
				go.transform.localPosition = new Vector3(1.4f * i - 3.5f, -3.5f, 0);
				var c = go.AddComponent(column);
				Set(c, "IDline", (byte)i);
				Set(c, "globalCell", global);
				columns.SetValue(c, i);
			}
			Set(One("Match3Logic"), "cellLine", columns);
			Set(One("CalculatePauseGame"), "cellSystem", columns);
			var curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
			Set(global, "birthAnim", curve);
			Set(One("CameraStartMove"), "softMove", curve);
			Set(One("CameraUIStartMove"), "softMove", curve);
			foreach (var f in global.GetType().GetFields().Where(f => f.Name.StartsWith("cell_")))
			{
				string kind = f.Name.Split('_')[1];
				((Component)f.GetValue(global)).tag = "Cell_" + (kind == "dirt" ? "Sand" : char.ToUpper(kind[0]) + kind.Substring(1));
			}
		}

		/// <summary>Carries out one typed command; false once the player quits.</summary>
		public static bool Execute(string line)
		{
			string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0) return true;
			try
			{
				switch (a[0])
				{
					case "tap":
						Vector3 p = Camera.main != null ? Camera.main.WorldToScreenPoint(Object(a).transform.position) : Object(a).transform.position;
						Input.SetPointer(p); Input.Press(); Engine.Step();
						Input.Release(); Engine.Step();
						break;
					case "drag":
						float[] v = a.Skip(1).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
						if (v.Length != 4) throw new FormatException("drag takes x1 y1 x2 y2");
						Input.SetPointer(new Vector3(v[0], v[1], 0)); Input.Press(); Engine.Step();
						for (int i = 1; i <= 10; i++) { Input.SetPointer(new Vector3(v[0] + (v[2] - v[0]) * i / 10, v[1] + (v[3] - v[1]) * i / 10, 0)); Engine.Step(); }
						Input.Release(); Engine.Step();
						break;
					case "key":
						Input.Key(Enum.Parse<KeyCode>(a[1])); Engine.Step();
						break;
					case "wait":
						Engine.Run(float.Parse(a[1], CultureInfo.InvariantCulture));
						break;
					case "show":
						Engine.Log(Describe(Object(a)));
						break;
					case "prefs":
						foreach (var kv in PlayerPrefs.All().Where(k => a.Length < 2 || k.Key == a[1])) Engine.Log($"{kv.Key} = {kv.Value}");
						break;
					case "scene":
						Engine.Log(Application.loadedLevelName);
						break;
					case "pause":
					case "resume":
						Engine.Broadcast("OnApplicationPause", a[0] == "pause"); Engine.Step();
						break;
					case "quit":
						// A phone pauses an app before it closes it.
						Engine.Broadcast("OnApplicationPause", true);
						Engine.Broadcast("OnApplicationQuit");
						PlayerPrefs.Save();
						return false;
					default:
						Engine.Log($"error: unknown command '{a[0]}'");
						break;
				}
			}
			catch (Exception e) when (e is FormatException or ArgumentException or IndexOutOfRangeException or OverflowException)
			{
				Engine.Log($"error: {line}: {e.Message}");
			}
			PlayerPrefs.Save();
			return true;
		}

		static GameObject Object(string[] a)
		{
			if (a.Length < 2) throw new ArgumentException("name an object, such as ControlMenu/buttonPlay");
			return Engine.Find(a[1]) ?? throw new ArgumentException($"no object '{a[1]}'");
		}

		static string Describe(GameObject go)
		{
			string s = $"{go.transform.Path}: active={go.activeInHierarchy} position={go.transform.position}";
			var text = go.GetComponents<TextMesh>().FirstOrDefault();
			if (text != null) s += $" text=\"{text.text}\" color={text.color}";
			var sprite = go.GetComponents<SpriteRenderer>().FirstOrDefault();
			if (sprite != null) s += $" color={sprite.color}";
			// The tagged children, such as a board column's cells.
			foreach (Transform child in go.transform)
				if (child.gameObject.tag != "Untagged") s += $"\n  {child.Path} tag={child.gameObject.tag} position={child.position}";
			return s;
		}

		public static void Main()
		{
			Boot(Console.Out);
			string line;
			while ((line = Console.ReadLine()) != null)
				if (!Execute(line)) return;
			PlayerPrefs.Save();
		}
	}
}
