/*
 * Runs the timed repair and upgrade of one tool whose level and saved progress live in static
 * DATAForest fields. Awake fills the per-level tables. Start, and any later Init call, reads
 * DATAForest.prodUpgrLopata to pick idle, repair or upgrade mode and restore the elapsed time.
 * Update then advances timeNow each frame and recomputes the cost of finishing early. When the
 * level's duration is reached it calls CompleteRepair or CompleteUpdate, which reset the timer,
 * write the new strength to DATAForest, save and report quest progress. GetResourseForUpgrade and
 * CalculateNeedBuild are public lookups for upgrade costs and the building level an upgrade needs.
 */
using UnityEngine;

public class ItemCoreLopata_F : MonoBehaviour {
	/// <summary>
	/// Full cost passed to GetSpeedUpFactor while repairing, by level. Every table here is indexed
	/// by level minus one, so levels 1 to 30 map to slots 0 to 29.
	/// </summary>
	[HideInInspector] 
	public int[] coinSpeedGet;
	/// <summary>
	/// Strength written to DATAForest.itemLopataStrenght when a repair or upgrade finishes, by
	/// level.
	/// </summary>
	[HideInInspector] 
	public int[] numberClick;
	/// <summary>
	/// Repair duration per level, in seconds, since timeNow accumulates Time.deltaTime.
	/// </summary>
	[HideInInspector] 
	public int[] workTime;	
	/// <summary>
	/// Upgrade duration per level, in seconds; an upgrade from level N uses slot N-1.
	/// </summary>
	[HideInInspector] 
	public int[] updatingTime;
	/// <summary>
	/// Full cost passed to GetSpeedUpFactor while upgrading, by level.
	/// </summary>
	[HideInInspector] 
	public int[] coinSpeedUpdate;
	/// <summary>
	/// False only at level 30, the last level the tables cover.
	/// </summary>
	public bool accessUpdate;
	/// <summary>
	/// Static flag set elsewhere to make Update reload state from DATAForest through Init; it is
	/// cleared right after that reload.
	/// </summary>
	public static bool calculateItemGet;
	[HideInInspector]
	public bool startProduction;
	[HideInInspector]
	public bool startUpgrading;
	/// <summary>
	/// Seconds elapsed in the current repair or upgrade; both modes share it because only one runs
	/// at a time.
	/// </summary>
	public float timeNow;
	/// <summary>
	/// Remaining cost of finishing now, recomputed every frame while work runs.
	/// </summary>
	public int coinSpeedFactor;
	public bool needRepear;
	public bool accessUpgrade;
	public ControlUI_F controlUI;
	public FontMainMap fontMainMap;

	/// <summary>
	/// The tables must exist before Start calls Init, because Init indexes workTime and
	/// updatingTime.
	/// </summary>
	void Awake () {
		coinSpeedGet = new int[30] { 55, 75, 100, 120, 140, 160, 180, 200, 225, 245, 260, 290, 310, 330, 350, 370, 390, 410, 435, 455, 475, 500, 520, 540, 560, 580, 600, 620, 645, 665};
		numberClick = new int[30] { 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2100, 2200, 2300, 2400, 2500, 2600, 2700, 2800, 2900, 3000, 3100, 3200, 3300, 3400, 3500, 3600, 3700, 3800, 3900, 4000};
		workTime = new int[30] { 240, 330, 420, 510, 600, 690, 780, 870, 960, 1050, 1140, 1230, 1320, 1410, 1500, 1590, 1680, 1770, 1860, 1950, 2040, 2130, 2220, 2310, 2400, 2490, 2580, 2670, 2760, 2850};
		updatingTime = new int[30] { 300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 3300, 3600, 3900, 4200, 4500, 4800, 5100, 5400, 5700, 6000, 6300, 6600, 6900, 7200, 7500, 7800, 8100, 8400, 8700, 9000};
		coinSpeedUpdate = new int[30] { 70, 140, 210, 280, 350, 420, 490, 560, 630, 700, 770, 840, 910, 980, 1050, 1120, 1190, 1260, 1330, 1400, 1470, 1540, 1610, 1680, 1750, 1820, 1890, 1960, 2030, 2100};
	}

	/// <summary>
	/// Returns the resource amounts for upgrading from the current level. Levels 1 to 29 each give
	/// an eleven-element array. Any other level, including 30, returns the eight zeros created
	/// first.
	/// </summary>
	public int[] GetResourseForUpgrade(){
		int[] value = new int[8];
		switch (DATAForest.itemLopata) {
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
		case 12:  value = new int[] { 700, 140, 500, 90, 150, 0, 0, 0 , 0, 470, 0 }; break;
		case 13:  value = new int[] { 600, 150, 500, 100, 150, 0, 25, 10 , 0, 500, 0 }; break;
		case 14:  value = new int[] { 500, 150, 500, 120, 200, 0, 60, 25 , 0, 250, 0 }; break;
		case 15:  value = new int[] { 400, 160, 400, 130, 220, 0, 100, 40 , 0, 210, 0 }; break;
		case 16:  value = new int[] { 0, 200, 300, 150, 250, 30, 130, 60 , 0, 120, 0 }; break;
		case 17:  value = new int[] { 0, 215, 200, 175, 250, 70, 150, 60 , 0, 0, 0 }; break;
		case 18:  value = new int[] { 0, 230, 0, 200, 250, 90, 150, 70 , 0, 0, 0 }; break;
		case 19:  value = new int[] { 0, 230, 0, 200, 250, 100, 150, 70 , 10, 0, 0 }; break;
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
	/// Checks whether DATAForest.build_kuznica allows the next upgrade. Only levels 3, 6 and so on
	/// up to 27 are gated, each needing level/3 + 1; for example, level 9 needs 4. When blocked, it
	/// clears accessUpgrade and returns two text entries around the required number. Otherwise
	/// accessUpgrade stays true and the result is empty.
	/// </summary>
	public string CalculateNeedBuild(){
		accessUpgrade = true;
		string text = string.Empty;
		switch (DATAForest.itemLopata) {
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
	/// accessUpdate is set after Init so it matches the level even if Init just finished a pending
	/// upgrade.
	/// </summary>
	void Start () {
		Init ();
		if (DATAForest.itemLopata == 30) {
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
			// Init never sets both mode flags, and each completion method clears both, so timeNow
			// is advanced by one block per frame.
			timeNow += Time.deltaTime;
			// For example, at level 1 after 120 of 240 seconds the fraction is 0.5, so the cost is
			// ceil(0.5 × 55) = 28.
			coinSpeedFactor = GetSpeedUpFactor (timeNow / workTime[(DATAForest.itemLopata - 1)], coinSpeedGet[(DATAForest.itemLopata - 1)]);
			if (timeNow >= workTime[(DATAForest.itemLopata - 1)]) {
				CompleteRepair ();
			}
		}
		if (startUpgrading) {
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor (timeNow / updatingTime[(DATAForest.itemLopata - 1)], coinSpeedUpdate[(DATAForest.itemLopata - 1)]);
			if (timeNow >= updatingTime[(DATAForest.itemLopata - 1)]) {
				CompleteUpdate ();
			}
		}
	}

	/// <summary>
	/// Restores the mode from DATAForest.prodUpgrLopata: 0 is idle, 1 is repairing and 2 is
	/// upgrading. In scene 3 the stored time is offset by DATAForest.secondWork_F. If the restored
	/// time already covers the duration, the work completes at once.
	/// </summary>
	void Init () {
		switch (DATAForest.prodUpgrLopata) {
		case 0:
			startProduction = false;
			startUpgrading = false;
			break;

		case 1:
			startProduction = true;
			startUpgrading = false;
			if (DATAForest.CurrentSceneID == 3) {
				timeNow = DATAForest.secondWork_F + DATAForest.timeItemLopata;
			} else {
				timeNow = DATAForest.timeItemLopata;
			}
			if (timeNow >= workTime[(DATAForest.itemLopata - 1)]) {
				CompleteRepair ();
			}
			break;

		case 2:
			startProduction = false;
			startUpgrading = true;
			if (DATAForest.CurrentSceneID == 3) {
				timeNow = DATAForest.secondWork_F + DATAForest.timeItemLopata;
			} else {
				timeNow = DATAForest.timeItemLopata;
			}
			if (timeNow >= updatingTime[(DATAForest.itemLopata - 1)]) {
				CompleteUpdate ();
			}
			break;
		}
	}

	/// <summary>
	/// Ends a repair. It stops both modes, resets the timer and restores strength to the current
	/// level's numberClick value. It then signals ControlUI_F.upgradePersent, saves, and reports
	/// quest progress under id 52.
	/// </summary>
	void CompleteRepair () {
		needRepear = false;
		startProduction = false;
		startUpgrading = false;
		timeNow = 0f;
		DATAForest.itemLopataStrenght = numberClick [DATAForest.itemLopata - 1];
		ControlUI_F.upgradePersent = true;
		DATAForest.SaveItem ();
		controlUI.questionsMenu.AddProgressQuest (52, 0);
	}

	/// <summary>
	/// Raises the level before reading numberClick, so strength comes from the new level: going
	/// from 5 to 6 sets it to numberClick[5] = 1600. It reports quest 56 with the new level.
	/// </summary>
	void CompleteUpdate () {
		needRepear = false;
		startProduction = false;
		startUpgrading = false;
		timeNow = 0f;
		DATAForest.itemLopata++;
		DATAForest.itemLopataStrenght = numberClick [DATAForest.itemLopata - 1];
		ControlUI_F.upgradePersent = true;

		if (DATAForest.itemLopata == 30) {
			accessUpdate = false;
		} else {
			accessUpdate = true;
		}
		DATAForest.SaveItem ();
		controlUI.questionsMenu.AddProgressQuest (56, DATAForest.itemLopata);
	}

	/// <summary>
	/// Scales cost by the unfinished fraction and rounds up. The result starts at the full cost and
	/// reaches 0 when persent reaches 1.
	/// </summary>
	int GetSpeedUpFactor (float persent, int cost) {
		int value = (int) Mathf.CeilToInt ((1f - persent) * cost);
		return value;
	}

}
