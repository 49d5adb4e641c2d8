/*
 * Runs one building's production and upgrade timers and decides whether its next upgrade is
 * allowed. Awake fills per-level tables, and Start calls Init to restore the running process from
 * DATA.prodUpgrKirpZavod and the saved seconds. Update then advances the static timeNow each frame
 * and calls CompleteProduction or CompleteUpdate once the timer reaches the table duration. The
 * process flags and timer are static, so all instances share one timer, and Reset clears them.
 * CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild each reset and then write the
 * same accessUpgrade field, so whichever runs last decides its value.
 */
using UnityEngine;

public class Build_kirpZavod : MonoBehaviour
{
	/// <summary>
	/// Static, like the other process flags, so it is shared by every instance and outlives the
	/// object until Reset clears it; Init sets it together with startUpgrading so that at most one
	/// of the two is true.
	/// </summary>
	public static bool startProduction = false;

	/// <summary>
	/// Production duration in seconds, indexed by level minus one, so production needs
	/// DATA.build_kirpZavod of at least 1; level 1 runs for 150 seconds.
	/// </summary>
	[HideInInspector]
	public int[] timeWork; //время выполнения производственного процесса

	[HideInInspector]
	public int[] resurseNeed; //количество ресурсов необходимых для произведения работ

	[HideInInspector]
	public int[] resurseGet; //количество производимых ресурсов

	/// <summary>
	/// Food consumed per production cycle, indexed by level minus one; Update deducts it when
	/// production switches from the slow no-food rate to the full rate.
	/// </summary>
	[HideInInspector]
	public int[] foodGet;

	/// <summary>
	/// Scaled by the remaining fraction in GetSpeedUpFactor to give coinSpeedFactor while
	/// production runs.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedGet; //цена ускорения производства

	public static bool compliteProduction; //производство завершено

	/// <summary>
	/// Accumulates frame time in the no-food mode so that the food stock is rechecked once every 3
	/// seconds rather than every frame.
	/// </summary>
	private float timerReplay; //таймер для учета расхода еды, если не произведен

	/// <summary>
	/// Exactly one of these two is set while production runs: productionEat advances timeNow at
	/// full rate and productionNoEat at one tenth of it.
	/// </summary>
	public bool productionEat; 	//производство с учетом еды
	public bool productionNoEat; //производство без еды

	/// <summary>
	/// Indexed by the current level, not level minus one, so entry 0 is the time to go from level 0
	/// to level 1 (10 seconds).
	/// </summary>
	[HideInInspector]
	public int[] upgradingTime; //время обновления зданий

	[HideInInspector]
	public int[] coinSpeedUpgrade; //цена ускорения обновления

	[HideInInspector]
	public bool accessUpgrade; //доступность обновления

	[HideInInspector]
	public bool accessUpgradeMaxLevel; //достигнут максимальный уровень

	/// <summary>
	/// When this flag is set, Update adds frame time to timeNow, the same counter production uses.
	/// </summary>
	public static bool startUpgrading; //идет обновление

	public static bool compliteUpgrading; //обновление завершено

	[HideInInspector]
	public int[] expMaterialGet; //опыт за генерируемый ресурс
	[HideInInspector]
	public int[] expBuildingGet; //опыт за построенное здание

	public static bool calculateGet; //расчет необходимых ресурсов для обновления

	public ParticleEmitter constructionDust; //пыль при обновлениии

	/// <summary>
	/// Seconds elapsed in the current production or upgrade; it is static and shared, and
	/// CompleteProduction and CompleteUpdate clamp it to the full duration.
	/// </summary>
	public static float timeNow;

	/// <summary>
	/// Recomputed every frame while a timer runs, so it always reflects the fraction still left.
	/// </summary>
	public int coinSpeedFactor;

	public BuildUpgradeProduction buildUpgradeProduction;

	public Discription discription;

	public float repearTime = 60; //время восстановления

	public byte[] IDNeedBuild; //id здания для улучения

	public PointForUI pointForUI;

	private void Awake()
	{
		// Each table holds ten entries, one per level; the production tables are read at level
		// minus one and the upgrade tables at the current level.
		timeWork = new int[] { 150, 450, 880, 1670, 2880, 4480, 6740, 8900, 12400, 16200 };
		resurseNeed = new int[] { 30, 90, 190, 390, 675, 1050, 1650, 2200, 3100, 4000 };
		resurseGet = new int[] { 8, 20, 35, 55, 80, 110, 140, 180, 240, 300 };
		foodGet = new int[] { 25, 60, 110, 200, 315, 440, 640, 780, 1000, 1200 };
		coinSpeedGet = new int[] { 35, 100, 200, 390, 670, 1050, 1570, 2070, 2890, 3780 };

		// Upgrade tables, read at DATA.build_kirpZavod itself.
		upgradingTime = new int[] { 10, 240, 1500, 9000, 18000, 28800, 43200, 64800, 86400, 100800 };
		coinSpeedUpgrade = new int[] { 10, 60, 350, 2100, 4200, 6700, 10100, 15100, 20100, 23500 };

		expMaterialGet = new int[] { 5, 7, 9, 11, 14, 18, 22, 28, 34, 40 };
		expBuildingGet = new int[] { 250, 300, 400, 500, 600, 750, 900, 1050, 1200, 1350 };
	}

	public int[] GetResourseForUpgrade()
	{
		// Starts as twelve zeros, so any level outside 0..9, including 10, returns a cost of
		// nothing.
		int[] newResurseUpgrad = new int[12];

		// The returned array uses the same twelve-slot resource order as the list in
		// GetResourseForRepear; for example, level 0 needs 40 logs, 30 stones and 10 food.
		switch (DATA.build_kirpZavod)
		{
			case 0:
				newResurseUpgrad = new int[] { 40, 0, 30, 0, 0, 0, 0, 0, 0, 0, 10, 0 };
				break;
			case 1:
				newResurseUpgrad = new int[] { 500, 120, 450, 100, 0, 0, 0, 0, 0, 0, 300, 0 };
				break;
			case 2:
				newResurseUpgrad = new int[] { 800, 200, 600, 150, 200, 0, 0, 0, 0, 0, 450, 0 };
				break;
			case 3:
				newResurseUpgrad = new int[] { 1000, 250, 850, 230, 300, 50, 0, 0, 0, 0, 600, 0 };
				break;
			case 4:
				newResurseUpgrad = new int[] { 1300, 350, 1150, 300, 500, 100, 0, 0, 0, 0, 1000, 0 };
				break;
			case 5:
				newResurseUpgrad = new int[] { 1600, 500, 1400, 450, 500, 130, 50, 0, 0, 0, 1200, 0 };
				break;
			case 6:
				newResurseUpgrad = new int[] { 1900, 700, 1600, 550, 500, 150, 80, 0, 0, 0, 1300, 0 };
				break;
			case 7:
				newResurseUpgrad = new int[] { 0, 1000, 2000, 700, 1250, 250, 100, 75, 0, 0, 1700, 0 };
				break;
			case 8:
				newResurseUpgrad = new int[] { 0, 1100, 0, 1000, 1500, 0, 150, 120, 80, 40, 5000, 0 };
				break;
			case 9:
				newResurseUpgrad = new int[] { 0, 1300, 0, 1200, 2000, 400, 250, 200, 0, 100, 2800, 0 };
				break;
		}

		return newResurseUpgrad;
	}

	public int[] GetResourseForRepear()
	{
		// Only levels 0 and 1 have a repair cost; at any other level the twelve zeros are
		// returned.
		int[] newResurseRepear = new int[12];

		//список ресурсов:    0бревна, 1доски, 2камни, 3тесаные блоки, 4глина, 5гончарка, 6металл, 7золото, 8алмазы, 9перстень, 10еда, 11монеты

		switch (DATA.build_kirpZavod)
		{
			case 0:
				newResurseRepear = new int[] { 25, 10, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
				break;
			case 1:
				newResurseRepear = new int[] { 25, 10, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
				break;
		}

		return newResurseRepear;
	}

	public bool CalculateAccess(int[] massiveRes)
	{
		// Assumes massiveRes has at least twelve entries; any entry above the matching DATA stock
		// turns the result false, and nothing turns it back to true.
		accessUpgrade = true;
		for (int i = 0; i < 12; i++)
			switch (i)
			{
				case 0:
					// A zero requirement is skipped, so that slot passes even when the stock is
					// zero.
					if (massiveRes[i] == 0)
						break;
					// Example: with the level 0 cost of 40 logs and DATA.resLog at 35, this sets
					// accessUpgrade false while the other slots are still checked.
					if (massiveRes[i] > DATA.resLog)
						accessUpgrade = false;
					break;
				case 1:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resLumber)
						accessUpgrade = false;
					break;
				case 2:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resStone)
						accessUpgrade = false;
					break;
				case 3:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resBlock)
						accessUpgrade = false;
					break;
				case 4:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resClay)
						accessUpgrade = false;
					break;
				case 5:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resClayware)
						accessUpgrade = false;
					break;
				case 6:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resMetal)
						accessUpgrade = false;
					break;
				case 7:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resGold)
						accessUpgrade = false;
					break;
				case 8:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resDiamond)
						accessUpgrade = false;
					break;
				case 9:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resRing)
						accessUpgrade = false;
					break;
				case 10:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resFood)
						accessUpgrade = false;
					break;
				case 11:
					if (massiveRes[i] == 0)
						break;
					if (massiveRes[i] > DATA.resCoins)
						accessUpgrade = false;
					break;
			}

		return accessUpgrade;
	}

	/// <summary>
	/// Written only when the castle requirement fails; it keeps its previous value otherwise, so
	/// read it only when accessUpgrade is false.
	/// </summary>
	public string needLevel;

	public void CalculateNeedBuildLevel()
	{
		// Levels 1 to 9 need a castle level equal to twice the current level; level 0 has no
		// castle requirement.
		accessUpgrade = true;
		switch (DATA.build_kirpZavod)
		{
			case 1:
				if (DATA.levelCastle < 2)
				{
					accessUpgrade = false;
					needLevel = "2";
				}
				break;
			case 2:
				if (DATA.levelCastle < 4)
				{
					accessUpgrade = false;
					needLevel = "4";
				}
				break;
			case 3:
				if (DATA.levelCastle < 6)
				{
					accessUpgrade = false;
					needLevel = "6";
				}
				break;
			case 4:
				if (DATA.levelCastle < 8)
				{
					accessUpgrade = false;
					needLevel = "8";
				}
				break;
			case 5:
				if (DATA.levelCastle < 10)
				{
					accessUpgrade = false;
					needLevel = "10";
				}
				break;
			case 6:
				if (DATA.levelCastle < 12)
				{
					accessUpgrade = false;
					needLevel = "12";
				}
				break;
			case 7:
				if (DATA.levelCastle < 14)
				{
					accessUpgrade = false;
					needLevel = "14";
				}
				break;
			case 8:
				if (DATA.levelCastle < 16)
				{
					accessUpgrade = false;
					needLevel = "16";
				}
				break;
			case 9:
				if (DATA.levelCastle < 18)
				{
					accessUpgrade = false;
					needLevel = "18";
				}
				break;
			// At level 10 no further upgrade exists, so access is denied and the max-level flag is
			// raised; this flag is never cleared here.
			case 10:
				accessUpgrade = false;
				accessUpgradeMaxLevel = true;
				break;
			default:
				break;
		}
	}

	public FontMainMap fontMainMap;

	public string CalculateNeedBuild()
	{
		// Builds a comma-separated list of the missing prerequisite buildings and their levels,
		// and records a code for each in IDNeedBuild; an empty string means nothing is missing.
		accessUpgrade = true;
		string text = string.Empty;
		// count becomes 1 once an entry has been written, so the next entry is prefixed with ", ".
		byte count = 0;
		// time counts the entries written so far; a line break goes in only when exactly two
		// entries precede the next one.
		byte time = 0;
		switch (DATA.build_kirpZavod)
		{
			case 1:
				// The array is replaced on every call; the slot of any prerequisite that is met
				// stays 0.
				IDNeedBuild = new byte[2];
				if (DATA.build_ribak < 1)
				{
					accessUpgrade = false;
					// Each entry is a building name from fontMainMap.forMenuBuildingTXT, followed
					// by the required level and then the text at index 26.
					text = fontMainMap.forMenuBuildingTXT[3] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					IDNeedBuild[0] = 4;
				}
				if (DATA.build_altar < 1)
				{
					// If the first prerequisite is met, count is still 0 and the second entry
					// starts the text with no comma.
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[5] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[1] = 11;
				}
				break;
			case 2:
				IDNeedBuild = new byte[2];
				if (DATA.build_geolog < 1)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[6] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					IDNeedBuild[0] = 6;
				}
				if (DATA.build_kuznica < 2)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[2] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[1] = 3;
				}
				break;
			case 3:
				IDNeedBuild = new byte[2];
				if (DATA.build_remeslennaya < 1)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[10] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					IDNeedBuild[0] = 8;
				}
				if (DATA.build_kuznica < 3)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[2] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[1] = 3;
				}
				break;
			case 4:
				IDNeedBuild = new byte[3];
				if (DATA.build_ribak < 3)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[3] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					time++;
					IDNeedBuild[0] = 4;
				}
				if (DATA.build_geolog < 3)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[6] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					// Set to 1 instead of incremented, so the comma test keeps working whether or
					// not the first entry was written.
					count = 1;
					time++;
					IDNeedBuild[1] = 6;
				}
				if (DATA.build_liteiniy < 2)
				{
					if (count == 1)
						text += ", ";
					// Example with all three missing: the first two entries give time 2, so the
					// third is written as ", \n" plus its name. With only one entry before it, no
					// break is added.
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[7] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[2] = 9;
				}
				break;
			case 5:
				IDNeedBuild = new byte[3];
				if (DATA.build_lesopilka < 3)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[0] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					time++;
					IDNeedBuild[0] = 1;
				}
				if (DATA.build_altar < 2)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[5] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[1] = 11;
				}
				if (DATA.build_rinok < 2)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[14] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[2] = 15;
				}
				break;
			case 6:
				IDNeedBuild = new byte[4];
				if (DATA.build_ribak < 4)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[3] + " 4" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					time++;
					IDNeedBuild[0] = 4;
				}
				if (DATA.build_pekarnya < 3)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[1] = 20;
				}
				if (DATA.build_liteiniy < 4)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[7] + " 4" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[2] = 9;
				}
				if (DATA.build_lesopilka < 5)
				{
					// With all four missing, time is 3 by this point, so the fourth entry gets a
					// comma but no second line break.
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[0] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 1;
				}
				break;
			case 7:
				IDNeedBuild = new byte[4];
				if (DATA.build_altar < 4)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					time++;
					IDNeedBuild[0] = 11;
				}
				if (DATA.build_geolog < 6)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[6] + " 6" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[1] = 6;
				}
				if (DATA.build_ribak < 5)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[3] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[2] = 4;
				}
				if (DATA.build_lodka < 5)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[4] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 7;
				}
				break;
			case 8:
				IDNeedBuild = new byte[4];
				if (DATA.build_rinok < 5)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[14] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					time++;
					IDNeedBuild[0] = 15;
				}
				if (DATA.build_lesopilka < 7)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[0] + " 7" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[1] = 1;
				}
				if (DATA.build_ferma < 5)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[20] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[2] = 21;
				}
				if (DATA.build_liteiniy < 5)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[7] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 9;
				}
				break;
			case 9:
				IDNeedBuild = new byte[4];
				if (DATA.build_uvelirnaya < 3)
				{
					accessUpgrade = false;
					text = fontMainMap.forMenuBuildingTXT[21] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					count++;
					time++;
					IDNeedBuild[0] = 22;
				}
				if (DATA.build_lodka < 6)
				{
					if (count == 1)
						text += ", ";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[4] + " 6" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[1] = 7;
				}
				if (DATA.build_liteiniy < 6)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[7] + " 6" + fontMainMap.forMenuBuildingTXT[26];
					count = 1;
					time++;
					IDNeedBuild[2] = 9;
				}
				if (DATA.build_remeslennaya < 5)
				{
					if (count == 1)
						text += ", ";
					if (time == 2)
						text += "\n";
					accessUpgrade = false;
					text = text + fontMainMap.forMenuBuildingTXT[10] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 8;
				}
				break;
		}

		return text;
	}

	private void Start()
	{
		// Dust is turned off before Init, which turns it back on only when an upgrade is being
		// restored.
		if (constructionDust != null)
			constructionDust.emit = false;
		Init();
	}

	/// <summary>
	/// Per-instance copies of static and DATA state, refreshed at the start of every Update so they
	/// can be seen in the Inspector; nothing reads them back.
	/// </summary>
	public bool startProductionC;
	public bool compliteProductionC;
	public bool startUpgradingC;
	public bool compliteUpgradingC;
	public byte proUpg;
	public byte burnKirpZavod;
	public float timeBurnKirpZavod;
	public float timeNowC;

	private void Update()
	{
		startProductionC = startProduction;
		compliteProductionC = compliteProduction;
		startUpgradingC = startUpgrading;
		compliteUpgradingC = compliteUpgrading;
		proUpg = DATA.prodUpgrKirpZavod;
		burnKirpZavod = DragonSystem.build_burn_kirpZavod;
		timeNowC = timeNow;
		timeBurnKirpZavod = DATA.time_burn_kirpZavod;

		// A static request flag that makes Init run again to reread the saved process; it is
		// cleared afterwards so Init runs only once per request.
		if (calculateGet)
		{
			Init();
			calculateGet = false;
		}

		if (startProduction) //таймер производства
		{
			// Value 2 returns from the whole Update, so both the production timer and the upgrade
			// timer stay frozen while it holds.
			if (DragonSystem.build_burn_kirpZavod == (byte)2)
				return;

			if (productionEat) //производство с учетом еды
			{
				timeNow += Time.deltaTime;
			}
			else if (productionNoEat) //производство без учета еды
			{
				// In no-food mode, every 3 seconds the stock is checked against the food cost;
				// once it is enough, the cost is paid and production switches to full rate.
				timerReplay += Time.deltaTime;
				if (timerReplay >= 3)
				{
					timerReplay = 0;
					// Example at level 1: foodGet[0] is 25, so with 30 food the stock drops to 5,
					// DATA.eat_kirpZavod becomes 1 and the resources are saved.
					if (DATA.resFood >= foodGet[DATA.build_kirpZavod - 1])
					{
						productionEat = true;
						productionNoEat = false;
						DATA.resFood -= foodGet[DATA.build_kirpZavod - 1];
						DATA.eat_kirpZavod = 1;
						UpPanelOptions.updateEat = true;
						UpPanelOptions.createFoodIcon = true;
						UpPanelOptions.IDBuild = 2;
						DATA.SaveResources();
					}
				}
				// Runs on the frame of the switch as well, so that frame still advances at the
				// slow rate.
				timeNow += Time.deltaTime * 0.1f;
			}
			if (DragonSystem.build_burn_kirpZavod == (byte)1)
			{
				// The repair finishes only when DATA.time_burn_kirpZavod is 0; the second test
				// then holds for any non-negative timeNow, so it finishes on the first frame it is
				// checked.
				if (DATA.time_burn_kirpZavod == 0)
					if (timeNow >= DATA.time_burn_kirpZavod)
					{
						buildUpgradeProduction.completeResourceUpgrade.IconPicture(3, false, false, false);
						timeNow = 0;
						startProduction = false;
						// Production is stopped and the timer zeroed before CompleteRepear, so the
						// repair ends this cycle rather than resuming it.
						CompleteRepear(true, true, false);
					}
			}
			else
			{
				// Example at level 1 after 37.5 of 150 seconds: the fraction is 0.25, so
				// GetSpeedUpFactor(0.25, 35) gives 25.
				coinSpeedFactor = GetSpeedUpFactor(timeNow / timeWork[DATA.build_kirpZavod - 1], coinSpeedGet[DATA.build_kirpZavod - 1]);
				if (timeNow >= timeWork[DATA.build_kirpZavod - 1])
					CompleteProduction();
			}
			
		}
		if (startUpgrading) //таймер обновления
		{
			if (DragonSystem.build_burn_kirpZavod == (byte)2)
				return;

			// Upgrades always advance at full rate; food plays no part in them.
			timeNow += Time.deltaTime;
			if (DragonSystem.build_burn_kirpZavod == (byte)1)
			{
				if (DATA.time_burn_kirpZavod == 0)
					if (timeNow >= DATA.time_burn_kirpZavod)
					{
						buildUpgradeProduction.completeResourceUpgrade.IconPicture(3, false, false, false);
						timeNow = 0;
						startUpgrading = false;
						CompleteRepear(false, true, false);
					}
			}
			else
			{
				// Uses the upgrade tables at the current level, the same index that CompleteUpdate
				// uses to clamp timeNow.
				coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[DATA.build_kirpZavod], coinSpeedUpgrade[DATA.build_kirpZavod]);
				if (timeNow >= upgradingTime[DATA.build_kirpZavod])
					CompleteUpdate();
			}
			
		}
	}

	private void Init()
	{
		// Rebuilds the static flags and timeNow from the saved process code: 0 for idle, 1 for
		// production, 2 for upgrade.
		switch (DATA.prodUpgrKirpZavod)
		{
			case 0: //nothing
				startProduction = false;
				startUpgrading = false;
				// While idle with DragonSystem value 2, the saved seconds are restored into
				// timeNow and the icon is shown.
				if (DragonSystem.build_burn_kirpZavod == 2)
				{
					timeNow = DATA.time_kirpZavod;
					constructionDust.emit = false;
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(3, true, false, true);
				}

				break;
			case 1: //start production
				startProduction = true;
				startUpgrading = false;

				if (DATA.eat_kirpZavod == 0) //расчет с учетом еды
				{
					// Without paid food, DATA.secondWork counts at one tenth. Example: 600 seconds
					// plus a saved 20 gives timeNow 80.
					timeNow = DATA.secondWork * 0.1f + DATA.time_kirpZavod;
					productionEat = false;
					productionNoEat = true;
				}
				else
				{
					timeNow = DATA.secondWork + DATA.time_kirpZavod;
					productionEat = true;
					productionNoEat = false;
				}

				// If the restored time already covers the duration, production completes right
				// away instead of waiting a frame in Update.
				if (timeNow >= timeWork[DATA.build_kirpZavod - 1])
					CompleteProduction();

				break;
			case 2: //start upgrade
				startProduction = false;
				startUpgrading = true;

				// Upgrades restore DATA.secondWork at full weight, matching the full-rate upgrade
				// timer.
				timeNow = DATA.secondWork + DATA.time_kirpZavod;

				if (constructionDust != null)
					constructionDust.emit = true;
				if (timeNow >= upgradingTime[DATA.build_kirpZavod])
					CompleteUpdate();
				break;
		}
	}

	public void CompleteProduction()
	{
		// Clearing startProduction first stops Update from calling this method again on later
		// frames.
		startProduction = false;
		compliteProduction = true;

		// Clamped to the full duration so that any overshoot from the last frame or from restored
		// time is dropped.
		timeNow = timeWork[DATA.build_kirpZavod - 1];

		productionEat = false;
		productionNoEat = false;

		// Static request flags read elsewhere, asking for the process state to be recalculated and
		// a completion icon to be shown.
		SystemBuild.calculateProcessUpgrading = true;
		CompleteResourceUpgrade.showIcon = true;

		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kamenolomnya) //если нужно, обновляем инфопанель
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowProdComplete();
			buildUpgradeProduction.UpdateInfoWindowProdComplete();
		}

		buildUpgradeProduction.questionsMenu.AddProgressQuest(10, resurseGet[DATA.build_kirpZavod - 1]); //прогресс квеста производство+сбор
	}

	public void CompleteUpdate()
	{
		startUpgrading = false;
		compliteUpgrading = true;

		// Clamps to the duration of the upgrade just finished; the level itself is raised only in
		// LevelUp.
		timeNow = upgradingTime[DATA.build_kirpZavod];
		SystemBuild.calculateProcessUpgrading = true;

		if (constructionDust != null)
			constructionDust.emit = false;

		CompleteResourceUpgrade.showIcon = true;

		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kamenolomnya) //если нужно, обновляем инфопанель
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}

		// Passes 2 to systemBuild.SpeedUpgrade once the upgrade is complete.
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(2);
	}

	public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
	{
		// Unlike Start and Init, this dereferences constructionDust without a null check, so it
		// must be assigned in the Inspector.
		constructionDust.emit = activeDust;
		buildUpgradeProduction.completeResourceUpgrade.IconPicture(3, false, false, false);
		// Resetting the value to 0 sends Update back to the normal completion path on later
		// frames.
		DragonSystem.build_burn_kirpZavod = (byte)0;
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
		// Saves the fire state and then reads it back, so the state held in DragonSystem matches
		// what was just saved.
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
		buildUpgradeProduction.questionsMenu.AddProgressQuest(47, 1); //прогресс квеста ремонт
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kamenolomnya) //если нужно, обновляем инфопанель
		{
			// With powerReset false, the window reopens on the production or upgrade progress view
			// chosen by prodVsUpgr. Update always passes true, which closes the window and returns
			// control to game mode.
			if (!powerReset)
			{
				buildUpgradeProduction.CloseWindow(false);
				if (prodVsUpgr)
				{
					buildUpgradeProduction.ShowProdProcess();
					buildUpgradeProduction.UpdateInfoWindowProdProcess();
				}
				else
				{
					buildUpgradeProduction.ShowBuildProgress();
					buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
				}
			}
			else
			{
				buildUpgradeProduction.CloseWindow(true);
				Control.PanelNow = Control.Window.GameMode;
			}
		}

		discription.discrStart.ShowBuild();
		// Spawns an experience collection of 200 at systemBuild.build_kamenolomnya.pointForUI.
		buildUpgradeProduction.completeResourceUpgrade.CreateCollectionExp(buildUpgradeProduction.buildCore.systemBuild.build_kamenolomnya.pointForUI.transform, 200);
		Project.Script.Analytics.AnalyticsManager.SendEvent("Tutorial:TutorialStepFinished:RepearQuarry", "_END"); //Analytics
		discription.control.optionsUpPlane.messageSys.AddMessage(1);

		// Every completed repair is counted in the game statistics.
		StatisticGame.AddRepBuild();
	}

	public void LevelUp()
	{
		// Saves immediately after the increment, so the new level is stored before the quest and
		// analytics calls.
		DATA.build_kirpZavod++;
		DATA.SaveBuild();
		buildUpgradeProduction.questionsMenu.AddProgressQuest(22, DATA.build_kirpZavod); //прогресс квеста обновление зданий
		Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Quarry:", DATA.build_kirpZavod.ToString());

		// Reaching level 1 counts as a new building in the statistics; any later level counts as
		// an upgrade.
		if (DATA.build_kirpZavod == 1)
			StatisticGame.AddBuild();
		else
			StatisticGame.AddUpBuild();
	}

	/// <summary>
	/// Clears only the shared static state and the food flag; the instance fields, such as
	/// productionEat, keep their values until Init runs again.
	/// </summary>
	public static void Reset()
	{
		startProduction = false;
		compliteProduction = false;
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0;
		DATA.eat_kirpZavod = 0;
	}

	private int GetSpeedUpFactor(float persent, int cost)
	{
		// Rounds up the cost of the remaining fraction. Example: persent 0.25 and cost 35 give
		// ceil(0.75 * 35) = ceil(26.25) = 27.
		int ss = Mathf.CeilToInt((1f - persent) * (float)cost);
		// Integer division followed by multiplication rounds down to a multiple of 5, so 27
		// becomes 25.
		ss = ss / 5;
		ss = ss * 5;
		// A small remainder that rounds to 0 is raised to 1. Example: persent 0.99 and cost 35
		// give ceil(0.35) = 1, then 0 after rounding, and 1 is returned.
		if (ss == 0)
			ss = 1;
		return ss;
	}
}
