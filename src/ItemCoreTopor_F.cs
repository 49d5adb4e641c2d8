/*
 * Runs the timed repair and upgrade of a second tool, with its level and saved progress in static
 * DATAForest fields. Awake fills per-level tables. Start, or a later Init triggered by
 * calculateItemGet, restores idle, repair or upgrade mode and elapsed time from
 * DATAForest.prodUpgrTopor. Each frame, Update adds Time.deltaTime to timeNow, refreshes the
 * early-finish cost and, once the level's duration passes, calls CompleteRepair or CompleteUpdate.
 * Those reset the timer, store the new strength, save and report quest progress.
 * GetResourseForUpgrade and CalculateNeedBuild answer outside queries about upgrade costs and the
 * building level required.
 */
using UnityEngine;

public class ItemCoreTopor_F : MonoBehaviour {
	/// <summary>
	/// Full cost passed to GetSpeedUpFactor while repairing. Like every table here, it is indexed
	/// by DATAForest.itemTopor minus one.
	/// </summary>
	[HideInInspector] 
	public int[] coinSpeedGet;
	/// <summary>
	/// Strength stored in DATAForest.itemToporStrenght after a repair or upgrade, by level.
	/// </summary>
	[HideInInspector] 
	public int[] numberClick;
	/// <summary>
	/// Repair duration per level in seconds, matched against timeNow.
	/// </summary>
	[HideInInspector] 
	public int[] workTime;	
	/// <summary>
	/// Upgrade duration per level in seconds.
	/// </summary>
	[HideInInspector] 
	public int[] updatingTime;
	/// <summary>
	/// Full cost passed to GetSpeedUpFactor while upgrading.
	/// </summary>
	[HideInInspector] 
	public int[] coinSpeedUpdate;
	/// <summary>
	/// Cleared at level 30, where the tables end.
	/// </summary>
	[HideInInspector] 
	public bool accessUpdate;
	/// <summary>
	/// Static request to re-run Init from Update; Update clears it once handled.
	/// </summary>
	public static bool calculateItemGet;
	[HideInInspector]
	public bool startProduction;
	[HideInInspector]
	public bool startUpgrading;
	/// <summary>
	/// Elapsed seconds of whichever mode is active.
	/// </summary>
	public float timeNow;
	public int coinSpeedFactor;
	public bool needRepear;
	public bool accessUpgrade;
	public ControlUI_F controlUI;
	public FontMainMap fontMainMap;

	/// <summary>
	/// These tables must be filled before Start, since Init reads them and may complete work
	/// immediately.
	/// </summary>
	void Awake () {
		coinSpeedGet = new int[30] { 42, 56, 70, 84, 98, 112, 126, 140, 154, 168, 182, 196, 210, 224, 238, 252, 266, 280, 294, 308, 322, 336, 350, 364, 378, 392, 406, 420, 434, 448};
		numberClick = new int[30] { 625, 700, 775, 850, 925, 1000, 1075, 1150, 1225, 1300, 1375, 1450, 1525, 1600, 1675, 1750, 1825, 1900, 1975, 2050, 2125, 2200, 2275, 2350, 2425, 2500, 2575, 2650, 2725, 2800};
		workTime = new int[30] { 180, 240, 300, 360, 420, 480, 540, 600, 660, 720, 780, 840, 900, 960, 1020, 1080, 1140, 1200, 1260, 1320, 1380, 1440, 1500, 1560, 1620, 1680, 1740, 1800, 1860, 1920};
		updatingTime = new int[30] { 300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 3300, 3600, 3900, 4200, 4500, 4800, 5100, 5400, 5700, 6000, 6300, 6600, 6900, 7200, 7500, 7800, 8100, 8400, 8700, 9000};
		coinSpeedUpdate = new int[30] { 70, 140, 210, 280, 350, 420, 490, 560, 630, 700, 770, 840, 910, 980, 1050, 1120, 1190, 1260, 1330, 1400, 1470, 1540, 1610, 1680, 1750, 1820, 1890, 1960, 2030, 2100};
	}

	/// <summary>
	/// Levels 1 to 29 return eleven resource amounts each. Level 30 and any unlisted value return
	/// the initial eight zeros.
	/// </summary>
	public int[] GetResourseForUpgrade(){
		int[] value = new int[8];
		switch (DATAForest.itemTopor) {
		case 1: value = new int[] { 350, 30, 310, 25, 0, 0, 0, 0, 0, 400, 0 }; break;
		case 2:  value = new int[] { 400, 40, 280, 40, 0, 0, 0, 0, 0, 440, 0 }; break;
		case 3:  value = new int[] { 500, 50, 350, 40, 0, 0, 0, 0, 0, 390, 0  }; break;
		case 4:  value = new int[] { 500, 60, 400, 50, 0, 0, 0, 0, 0, 420, 0  }; break;
		case 5:  value = new int[] { 600, 70, 500, 60, 0, 0, 0, 0, 0, 300, 0  }; break;
		case 6:  value = new int[] { 750, 75, 550, 60, 0, 0, 0, 0, 0, 250, 0  }; break;
		case 7:  value = new int[] { 600, 100, 600, 80, 0, 0, 0, 0, 0, 330, 0  }; break;
		case 8:  value = new int[] { 750, 100, 700, 80, 0, 0, 0, 0, 0, 230, 0  }; break;
		case 9:  value = new int[] { 1000, 100, 500, 60, 0, 0, 0, 0, 0, 410, 0  }; break;
		case 10:  value = new int[] { 800, 120, 600, 70, 50, 0, 0, 0 , 0, 410, 0 }; break;
		case 11:  value = new int[] { 800, 130, 500, 85, 100, 0, 0, 0 , 0, 410, 0 }; break;
		case 12:  value = new int[] { 700, 140, 500, 90, 150, 0, 0, 0 , 0, 470, 0}; break;
		case 13:  value = new int[] { 600, 150, 500, 100, 150, 0, 25, 10 , 0, 500, 0}; break;
		case 14:  value = new int[] { 500, 150, 500, 120, 200, 0, 60, 25 , 0, 250, 0}; break;
		case 15:  value = new int[] { 400, 160, 400, 130, 220, 0, 100, 40 , 0, 210, 0}; break;
		case 16:  value = new int[] { 0, 200, 300, 150, 250, 30, 130, 60 , 0, 120, 0}; break;
		case 17:  value = new int[] { 0, 215, 200, 175, 250, 70, 150, 60 , 0, 0, 0}; break;
		case 18:  value = new int[] { 0, 230, 0, 200, 250, 90, 150, 70 , 0, 0, 0}; break;
		case 19:  value = new int[] { 0, 230, 0, 200, 250, 100, 150, 70 , 10, 0, 0}; break;
		case 20:  value = new int[] { 0, 160, 0, 150, 260, 120, 180, 70 , 30, 0, 0}; break;
		case 21:  value = new int[] { 0, 130, 0, 100, 280, 130, 180, 70 , 50, 0, 0}; break;
		case 22:  value = new int[] { 0, 80, 0, 50, 300, 150, 200, 80 , 65, 0, 0}; break;
		case 23:  value = new int[] { 0, 40, 0, 20, 300, 170, 250, 80 , 75, 0, 0}; break;
		case 24:  value = new int[] { 0, 0, 0, 0, 300, 200, 250, 100 , 75, 0, 0}; break;
		case 25:  value = new int[] { 0, 0, 0, 0, 300, 200, 250, 100 , 85, 0, 0}; break;
		case 26:  value = new int[] { 0, 0, 0, 0, 300, 220, 300, 100 , 85, 0, 0}; break;
		case 27:  value = new int[] { 0, 0, 0, 0, 300, 240, 300, 100 , 85, 0, 0}; break;
		case 28:  value = new int[] { 0, 0, 0, 0, 300, 260, 300, 100 , 90, 0, 0}; break;
		case 29:  value = new int[] { 0, 0, 0, 0, 300, 280, 300, 100 , 100, 0, 0}; break;
		}
		return value;
	}

	/// <summary>
	/// Gates every third level from 3 to 27 on DATAForest.build_kuznica being at least level/3 + 1;
	/// for example, level 27 needs 10. A shortfall clears accessUpgrade and returns the message
	/// naming the required number. Any other case leaves accessUpgrade true and returns an empty
	/// string.
	/// </summary>
	public string CalculateNeedBuild(){
		accessUpgrade = true;
		string text = string.Empty;
		switch (DATAForest.itemTopor) {
		case 3:
			if (DATAForest.build_kuznica < (2)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT 
							[2] + " 2" + fontMainMap.forMenuBuildingTXT
							[26];
			}
			break;
		case 6:
			if (DATAForest.build_kuznica < (3)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 3" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 9:
			if (DATAForest.build_kuznica < (4)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 4" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 12:
			if (DATAForest.build_kuznica < (5)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 5" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 15:
			if (DATAForest.build_kuznica < (6)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 6" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 18:
			if (DATAForest.build_kuznica < (7)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 7" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 21:
			if (DATAForest.build_kuznica < (8)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 8" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 24:
			if (DATAForest.build_kuznica < (9)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 9" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		case 27:
			if (DATAForest.build_kuznica < (10)) {
				accessUpgrade = false;
				text = fontMainMap.forMenuBuildingTXT[2] + " 10" + fontMainMap.forMenuBuildingTXT[26];
			}
			break;
		}
		return text;
	}

	/// <summary>
	/// Init runs first and may finish a pending upgrade, so accessUpdate is computed afterwards
	/// from the current level.
	/// </summary>
	void Start () {
		Init ();
		if (DATAForest.itemTopor == 30) {
			accessUpdate = false;
		} else {
			accessUpdate = true;
		}
	}

	void Update () {
		if (calculateItemGet) {
			Init ();
			calculateItemGet = false;
		}
		if (startProduction) {
			timeNow += Time.deltaTime;
			// For example, at level 1 after 90 of 180 seconds the fraction is 0.5, so the cost is
			// ceil(0.5 × 42) = 21.
			coinSpeedFactor = GetSpeedUpFactor (timeNow / workTime[(DATAForest.itemTopor - 1)], coinSpeedGet[(DATAForest.itemTopor - 1)]);
			if (timeNow >= workTime[(DATAForest.itemTopor - 1)]) {
				CompleteRepair ();
			}
		}
		// Runs only when Init chose upgrade mode; the completion methods clear both flags.
		if (startUpgrading) {
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor (timeNow / updatingTime[(DATAForest.itemTopor - 1)], coinSpeedUpdate[(DATAForest.itemTopor - 1)]);
			if (timeNow >= updatingTime[(DATAForest.itemTopor - 1)]) {
				CompleteUpdate ();
			}
		}
	}

	/// <summary>
	/// Mode 0 is idle, 1 is repairing and 2 is upgrading. In scene 3 DATAForest.secondWork_F is
	/// added to the saved time. Work whose restored time already meets its duration completes
	/// during this call.
	/// </summary>
	void Init () {
		switch (DATAForest.prodUpgrTopor) {
		case 0:
			startProduction = false;
			startUpgrading = false;
			break;

		case 1:
			startProduction = true;
			startUpgrading = false;
			if (DATAForest.CurrentSceneID == 3) {
				timeNow = DATAForest.secondWork_F + DATAForest.timeItemTopor;
			} else {
				timeNow = DATAForest.timeItemTopor;
			}
			if (timeNow >= workTime[(DATAForest.itemTopor - 1)]) {
				CompleteRepair ();
			}
			break;

		case 2:
			startProduction = false;
			startUpgrading = true;
			if (DATAForest.CurrentSceneID == 3) {
				timeNow = DATAForest.secondWork_F + DATAForest.timeItemTopor;
			} else {
				timeNow = DATAForest.timeItemTopor;
			}
			if (timeNow >= updatingTime[(DATAForest.itemTopor - 1)]) {
				CompleteUpdate ();
			}
			break;
		}
	}

	/// <summary>
	/// Finishes a repair by stopping both modes and zeroing the timer. It restores strength to the
	/// current level's numberClick value, flags ControlUI_F.upgradePersent, saves, and reports
	/// quest 50.
	/// </summary>
	void CompleteRepair () {
		needRepear = false;
		startProduction = false;
		startUpgrading = false;
		timeNow = 0f;
		DATAForest.itemToporStrenght = numberClick [DATAForest.itemTopor - 1];
		ControlUI_F.upgradePersent = true;
		DATAForest.SaveItem ();
		controlUI.questionsMenu.AddProgressQuest (50, 0);
	}

	/// <summary>
	/// The level is incremented before the strength lookup, so level 5 to 6 gives numberClick[5] =
	/// 1000. It reports quest 54 with the new level.
	/// </summary>
	void CompleteUpdate () {
		needRepear = false;
		startProduction = false;
		startUpgrading = false;
		timeNow = 0f;
		DATAForest.itemTopor++;
		DATAForest.itemToporStrenght = numberClick [DATAForest.itemTopor - 1];
		ControlUI_F.upgradePersent = true;

		if (DATAForest.itemTopor == 30) {
			accessUpdate = false;
		} else {
			accessUpdate = true;
		}
		DATAForest.SaveItem ();
		controlUI.questionsMenu.AddProgressQuest (54, DATAForest.itemTopor);
	}

	/// <summary>
	/// Rounds up the cost times the unfinished fraction. It falls from the full cost at the start
	/// to 0 at the end.
	/// </summary>
	int GetSpeedUpFactor (float persent, int cost) {
		int value = (int) Mathf.CeilToInt ((1f - persent) * cost);
		return value;
	}

}
