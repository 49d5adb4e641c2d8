using UnityEngine;

/// <summary>
/// The map's pickaxe in the forge: repair and upgrade timing for the tool whose tier lives in
/// DATA.itemKirka, valid from 1 to 30; every lookup uses the tier minus one. The pickaxe works in
/// the mine, so like ItemCoreTopor (the forest's axe) it is written as a class of its own.
/// </summary>
public class ItemCoreKirka : MonoBehaviour
{
	/// <summary>
	/// timeNow and both status flags are static, so they are shared by every instance of this class
	/// but kept apart from the other tools' fields.
	/// </summary>
	[HideInInspector] public int [] coinSpeedGet;
	[HideInInspector] public int [] numberClick;
	[HideInInspector] public int [] workTime;
	[HideInInspector] public int [] updatingTime;
	[HideInInspector] public int [] coinSpeedUpdate;
	[HideInInspector] public bool accessUpdate;
	public static bool calculateItemGet = false;

	// статус ремонта / статус улучшения
	public static bool startProduction;
	public static bool startUpgrading;
	public static float timeNow;
	public int coinSpeedFactor;
	public bool needRepear;

	public bool accessUpgrade;

	public BuildUpgradeProduction buildUpgradeProduction;
	public FontMainMap fontMainMap;

	void Awake()
	{
		// The same five 30-entry tables as the mine's pickaxe (ItemCoreKirka_M), read at index
		// itemKirka - 1.
		coinSpeedGet = new int[] {42, 56, 70, 84, 98, 112, 126, 140, 154, 168, 182, 196, 210, 224, 238, 252, 266, 280, 294, 308, 322, 336, 350, 364, 378, 392, 406, 420, 434, 448};
		numberClick = new int[] {625, 700, 775, 850, 925, 1000, 1075, 1150, 1225, 1300, 1375, 1450, 1525, 1600, 1675, 1750, 1825, 1900, 1975, 2050, 2125, 2200, 2275, 2350, 2425, 2500, 2575, 2650, 2725, 2800};
		workTime = new int [] {180, 240, 300, 360, 420, 480, 540, 600, 660, 720, 780, 840, 900, 960, 1020, 1080, 1140, 1200, 1260, 1320, 1380, 1440, 1500, 1560, 1620, 1680, 1740, 1800, 1860, 1920}; //seconds
		updatingTime = new int [] {300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 3300, 3600, 3900, 4200, 4500, 4800, 5100, 5400, 5700, 6000, 6300, 6600, 6900, 7200, 7500, 7800, 8100, 8400, 8700, 9000}; //seconds
		coinSpeedUpdate = new int[] {70, 140, 210, 280, 350, 420, 490, 560, 630, 700, 770, 840, 910, 980, 1050, 1120, 1190, 1260, 1330, 1400, 1470, 1540, 1610, 1680, 1750, 1820, 1890, 1960, 2030, 2100};
	}

	public int[] GetResourseForUpgrade()
	{
		// Tier 30 matches no case and returns an all-zero array of 11.
		int [] temp = new int [11];
		switch(DATA.itemKirka)
		{
			// 0 # ресурс добывается
			// 1 # древесина
			// 2 # глина
			// 3 # железо
			// 4 # дорогоценные камни
			// 5 # золото
			// 6 # еда
			// 7 # вода
			// 8 # монет
			// 9 # стройматериалы
			// 10 # жемчуг
			case 1:
				temp = new int[] {350, 30, 310, 25, 0, 0, 0, 0, 0, 400, 0};
				break;
			case 2:
				temp = new int[] {400, 40, 280, 40, 0, 0, 0, 0, 0, 440, 0};
				break;
			case 3:
				temp = new int[] {500, 50, 350, 40, 0, 0, 0, 0, 0, 390, 0};
				break;
			case 4:
				temp = new int[] {500, 60, 400, 50, 0, 0, 0, 0, 0, 420, 0};
				break;
			case 5:
				temp = new int[] {600, 70, 500, 60, 0, 0, 0, 0, 0, 300, 0};
				break;
			case 6:
				temp = new int[] {750, 75, 550, 60, 0, 0, 0, 0, 0, 250, 0};
				break;
			case 7:
				temp = new int[] {600, 100, 600, 80, 0, 0, 0, 0, 0, 330, 0};
				break;
			case 8:
				temp = new int[] {750, 100, 700, 80, 0, 0, 0, 0, 0, 230, 0};
				break;
			case 9:
				temp = new int[] {1000, 100, 500, 60, 0, 0, 0, 0, 0, 410, 0};
				break;
			case 10:
				temp = new int[] {800, 120, 600, 70, 50, 0, 0, 0, 0, 410, 0};
				break;
			case 11:
				temp = new int[] {800, 130, 500, 85, 100, 0, 0, 0, 0, 410, 0};
				break;
			case 12:
				temp = new int[] {700, 140, 500, 90, 150, 0, 0, 0, 0, 470, 0};
				break;
			case 13:
				temp = new int[] {600, 150, 500, 100, 150, 0, 25, 10, 0, 500, 0};
				break;
			case 14:
				temp = new int[] {500, 150, 500, 120, 200, 0, 60, 25, 0, 250, 0};
				break;
			case 15:
				temp = new int[] {400, 160, 400, 130, 220, 0, 100, 40, 0, 210, 0};
				break;
			case 16:
				temp = new int[] {0, 200, 300, 150, 250, 30, 130, 60, 0, 120, 0};
				break;
			case 17:
				temp = new int[] {0, 215, 200, 175, 250, 70, 150, 60, 0, 0, 0};
				break;
			case 18:
				temp = new int[] {0, 230, 0, 200, 250, 90, 150, 70, 0, 0, 0};
				break;
			case 19:
				temp = new int[] {0, 230, 0, 200, 250, 100, 150, 70, 10, 0, 0};
				break;
			case 20:
				temp = new int[] {0, 160, 0, 150, 260, 120, 180, 70, 30, 0, 0};
				break;
			case 21:
				temp = new int[] {0, 130, 0, 100, 280, 130, 180, 70, 50, 0, 0};
				break;
			case 22:
				temp = new int[] {0, 80, 0, 50, 300, 150, 200, 80, 65, 0, 0};
				break;
			case 23:
				temp = new int[] {0, 40, 0, 20, 300, 170, 250, 80, 75, 0, 0};
				break;
			case 24:
				temp = new int[] {0, 0, 0, 0, 300, 200, 250, 100, 75, 0, 0};
				break;
			case 25:
				temp = new int[] {0, 0, 0, 0, 300, 200, 250, 100, 85, 0, 0};
				break;
			case 26:
				temp = new int[] {0, 0, 0, 0, 300, 220, 300, 100, 85, 0, 0};
				break;
			case 27:
				temp = new int[] {0, 0, 0, 0, 300, 240, 300, 100, 85, 0, 0};
				break;
			case 28:
				temp = new int[] {0, 0, 0, 0, 300, 260, 300, 100, 90, 0, 0};
				break;
			case 29:
				temp = new int[] {0, 0, 0, 0, 300, 280, 300, 100, 100, 0, 0};
				break;
		}

		return temp;
	}

	public string CalculateNeedBuild()
	{
		// Starts true and is cleared only at every third tier, from 3 to 27, when the forge level
		// is below 2 through 10.
		accessUpgrade = true;
		string message=string.Empty;
		switch (DATA.itemKirka)
		{
			case 3:
				if(DATA.build_kuznica < 2)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 2"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 6:
				if(DATA.build_kuznica < 3)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 3"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 9:
				if(DATA.build_kuznica < 4)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 4"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 12:
				if(DATA.build_kuznica < 5)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 5"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 15:
				if(DATA.build_kuznica < 6)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 6"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 18:
				if(DATA.build_kuznica < 7)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 7"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 21:
				if(DATA.build_kuznica < 8)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 8"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 24:
				if(DATA.build_kuznica < 9)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 9"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
			case 27:
				if(DATA.build_kuznica < 10)
				{
					accessUpgrade = false;
					message=fontMainMap.forMenuBuildingTXT[2]+" 10"+fontMainMap.forMenuBuildingTXT[26];
				}
				break;
		}

		return message;
	}

	void Start()
	{
		Init();

		if (DATA.itemKirka == 30)
		{
			accessUpdate = false;
		}
		else
		{
			accessUpdate = true;
		}

		// Whole-percent strength, truncated; 624 of 625 at tier 1 gives 99 and marks the tool for
		// repair.
		int allForce = (int)(((float)DATA.itemKirkaStrenght / (float)numberClick[DATA.itemKirka - 1]) * 100);
		if (allForce < 100)
		{
			needRepear = true;
		}
	}

	void Update()
	{
		if(calculateItemGet)
		{
			Init();
			calculateItemGet = false;
		}

		if (startProduction)
		{
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor(timeNow / workTime[DATA.itemKirka - 1], coinSpeedGet[DATA.itemKirka - 1]);
			if (timeNow >= workTime[DATA.itemKirka - 1])
			{
				CompleteRepair();
			}
		}

		if (startUpgrading)
		{
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor(timeNow / updatingTime[DATA.itemKirka - 1], coinSpeedUpdate[DATA.itemKirka - 1]);
			if (timeNow >= updatingTime[DATA.itemKirka - 1])
			{
				CompleteUpdate();
			}
		}
	}

	/// <summary>
	/// Restores timer state from DATA.prodUpgrKirka: 0 idle, 1 repair, 2 upgrade.
	/// </summary>
	private void Init()
	{
		switch (DATA.prodUpgrKirka)
		{
			// from 0 to 1 = ремонтируем ; из 0 в 2 = улучшение
			case 0:
				startProduction = false;
				startUpgrading = false;
				break;
			case 1:
				startProduction = true;
				startUpgrading = false;
				// Coming back from the mine (CurrentSceneID 4), whose forge already ran the
				// pickaxe's timer, the saved time is taken as it is; in every other case the
				// seconds spent away are added.
				if (PlayerPrefs.GetInt("CurrentSceneID") == 4)
				{
					timeNow = DATA.timeItemKirka;
				}
				else
				{
					timeNow = DATA.secondWork + DATA.timeItemKirka;
				}
				if (timeNow >= workTime[DATA.itemKirka - 1])
				{
					CompleteRepair();
				}
				break;
			case 2:
				startProduction = false;
				startUpgrading = true;
				if (PlayerPrefs.GetInt("CurrentSceneID") == 4)
				{
					timeNow = DATA.timeItemKirka;
				}
				else
				{
					timeNow = DATA.secondWork + DATA.timeItemKirka;
				}
				if (timeNow >= updatingTime[DATA.itemKirka - 1])
				{
					CompleteUpdate();
				}
				break;
		}
	}

	private void CompleteRepair()
	{
		needRepear = false;
		startProduction = false;
		startUpgrading = false;
		timeNow = 0;
		DATA.itemKirkaStrenght = numberClick[DATA.itemKirka - 1];
		DATA.SaveItem();
		// Quest material 51 is the pickaxe (50 axe, 52 shovel, 53 scythe).
		buildUpgradeProduction.questionsMenu.AddProgressQuest(51, 0);
	}

	private void CompleteUpdate()
	{
		needRepear = false;
		startProduction = false;
		startUpgrading = false;
		timeNow = 0;
		// Raise the tier first so strength refills to the new tier's click count.
		DATA.itemKirka++;
		DATA.itemKirkaStrenght = numberClick[DATA.itemKirka - 1];
		// Tier 30 closes further upgrades so the 30-entry tables are never indexed past their end.
		if (DATA.itemKirka == 30)
		{
			accessUpdate = false;
		}
		else
		{
			accessUpdate = true;
		}
		DATA.SaveItem();
		// Upgrades report 4 above the repair material: 54 axe, 55 pickaxe, 56 shovel, 57 scythe.
		buildUpgradeProduction.questionsMenu.AddProgressQuest(55, DATA.itemKirka);
	}

	int GetSpeedUpFactor(float persent, int cost)
	{
		int factor = Mathf.CeilToInt((1 - persent) * cost);
		return factor;
	}
}
