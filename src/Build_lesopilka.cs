/*
 * Runs one building's production and upgrade timers from the level stored in DATA.build_lesopilka,
 * using ten-entry per-level tables filled in Awake. Init reads DATA.prodUpgrLesopilka to choose
 * idle, production or upgrade mode and rebuild the elapsed time. Update then advances the shared
 * static timeNow each frame until CompleteProduction or CompleteUpdate fires. Before an upgrade,
 * GetResourseForUpgrade with CalculateAccess checks resource stock, and CalculateNeedBuildLevel
 * and CalculateNeedBuild check castle level and other buildings, leaving the verdict in
 * accessUpgrade. LevelUp raises the level, and the static Reset clears the shared timer state.
 */
using UnityEngine;
using Project.Script.Analytics;

public class Build_lesopilka : MonoBehaviour
{

	[HideInInspector]
	public int[] timeWork, resurseNeed, resurseGet, foodGet, coinSpeedGet;
	public static bool compliteProduction;
	/// <summary>
	/// Seconds since the last attempt to take food while production runs unfed; Update retries
	/// every 3 seconds.
	/// </summary>
	float timerReplay;
	/// <summary>
	/// During production, Init and Update set one of these and clear the other. With productionEat,
	/// time runs at full speed; with productionNoEat, it runs at a tenth. CompleteProduction clears
	/// both.
	/// </summary>
	public bool productionEat, productionNoEat;

	[HideInInspector]
	public int[] upgradingTime, coinSpeedUpgrade;
	[HideInInspector]
	public bool accessUpgrade;
	[HideInInspector]
	public bool accessUpgradeMaxLevel;
	public static bool startProduction = false;
	public static bool startUpgrading;
	public static bool compliteUpgrading;

	[HideInInspector]
	public int[] expMaterialGet, expBuildingGet;

	/// <summary>
	/// Static request flag: the next Update reruns Init, which rebuilds state from DATA, and then
	/// clears the flag.
	/// </summary>
	public static bool calculateGet;
	/// <summary>
	/// Recomputed by GetSpeedUpFactor every frame while a timer runs; it shrinks toward the end of
	/// the timer.
	/// </summary>
	public int coinSpeedFactor;

	/// <summary>
	/// Elapsed seconds of the running production or upgrade. It is static, so all instances share
	/// it, and Reset sets it back to 0.
	/// </summary>
	public static float timeNow;
	public ParticleEmitter constructionDust;
	public BuildUpgradeProduction buildUpgradeProduction;
	public Discription discription;

	/// <summary>
	/// CalculateNeedBuild fills this with an ID for each unmet prerequisite; slots whose
	/// requirement is met stay 0.
	/// </summary>
	public byte[] IDNeedBuild;

	public FontMainMap fontMainMap;

	public PointForUI pointForUI;

	/// <summary>
	/// CalculateNeedBuildLevel sets this castle-level text only when the gate fails; otherwise it
	/// keeps its previous value.
	/// </summary>
	public string needLevel;

	void Awake()
	{
		// Index n holds the value for level n+1. For example, level 3 production lasts timeWork[2]
		// = 750 fed seconds.
		timeWork 	= new int[10] { 120,   370, 750, 1540, 2600, 4000, 6200, 8300, 11200, 14400};
		resurseNeed = new int[10] { 50,    150, 300 ,600, 1000, 1500, 2300, 3000, 4000, 5000};
		resurseGet 	= new int[10] { 10,     25,  45,  75,  105,  140,  180,  230,  290,  350};
		foodGet	   	= new int[10] { 15,     35,  70,  130, 210,  310,  460,  580,  760,  930};
		coinSpeedGet= new int[10] { 30,     85,  175, 360, 600,  930,  1450, 1930, 2600, 3350};

		upgradingTime = new int[10] {10, 180, 1500, 7200,  18000, 28800, 43200, 64800,  86400,  100800};
		coinSpeedUpgrade = new int[10] {0, 40, 350, 1700,  4200, 6700, 10100, 15100,  20200,  23500};

		//exp
		expMaterialGet = new int[10] {4, 6, 8, 10, 12, 15, 20, 25, 30, 35};
		expBuildingGet = new int[10] { 250, 300, 400, 500, 600, 750, 900, 1050, 1200, 1350};
	}

	public int[] GetResourseForUpgrade()
	{
		// Levels outside 0–9, such as 10, match no case and return this all-zero array.
		int[] resForUpgrade = new int[12];

		switch (DATA.build_lesopilka)
		{
		 case 0:
		 	//резурсы для апгрейда в ед
			resForUpgrade = new int[12] { 50,  0,   35,  0,  0, 0, 0, 0, 0, 0, 0, 0 };
		 break;
 
 		case 1:
			resForUpgrade = new int[12] { 400,   100,    230,    50,  0, 0, 0, 0, 0, 0, 100, 0 };
		 break;

 		case 2:
			resForUpgrade = new int[12] { 600,   150,    450,    100,  150, 0, 0, 0, 0, 0, 200, 0 };
		 break;

 		case 3:
			resForUpgrade = new int[12] { 1000,   300,    800,    150,  250, 0, 0, 0, 0, 0, 300, 0 };
		 break;

 		case 4:
			resForUpgrade = new int[12] { 1400,   350,    1100,    250,  300, 50, 0, 0, 0, 0, 300, 0 };
		 break;

 		case 5:
			resForUpgrade = new int[12] { 2000,   420,    1600,    300,  300, 100, 0, 0, 0, 0, 500, 0 };
		 break;

 		case 6:
			resForUpgrade = new int[12] { 2500,   500,    2000,    350,  400, 120, 50, 0, 0, 0, 600, 0 };
		 break;

 		case 7:
			resForUpgrade = new int[12] { 3000,   700,    2500,    500,  500, 150, 60, 0, 0, 0, 1000, 0 };
		 break;

 		case 8:
			resForUpgrade = new int[12] { 4000,   850,    2800,    600,  1000, 250, 100, 50, 0, 0, 0, 0 };
		 break;

		 case 9:
			resForUpgrade = new int[12] { 4500,   950,    0,    700,  0, 300, 150, 100, 0, 50, 4000, 0 };
		 break;
		}



		return resForUpgrade;

	}

	/// <summary>
	/// Returns true only when each nonzero entry among the first 12 is at most the matching DATA
	/// stock. Zero entries are skipped, and the loop does not stop at the first shortfall. For
	/// example, {50,0,35,0,...} with resLog 40 returns false. An array shorter than 12 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public bool CalculateAccess(int[] massiveRes)
	{
		bool access = true;
		for (int i = 0; i < 12; i++)
		{

			switch (i)
			{
			    case 0:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resLog)
						access = false;
			    break;

			    case 1:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resLumber)
						access = false;
			    break;

			    case 2:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resStone)
						access = false;
			    break;

			    case 3:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resBlock)
						access = false;
			    break;

			    case 4:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resClay)
						access = false;
			    break;

			    case 5:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resClayware)
						access = false;
			    break;

			    case 6:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resMetal)
						access = false;
			    break;

			    case 7:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resGold)
						access = false;
			    break;

			    case 8:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resDiamond)
						access = false;
			    break;

			    case 9:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resRing)
						access = false;
			    break;

			    case 10:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resFood)
						access = false;
			    break;

			    case 11:
					if (massiveRes[i] == 0)
						break;

					if (massiveRes[i] > DATA.resCoins)
						access = false;
			    break;
			}
		}

		return access;
	}


	/// <summary>
	/// For levels 1–9, the upgrade from level n needs DATA.levelCastle of at least 2n; for example,
	/// level 4 needs castle 8. Level 0 has no gate, while level 10 always blocks and sets
	/// accessUpgradeMaxLevel. Like CalculateNeedBuild, this first resets accessUpgrade to true, so
	/// when both run, the later call decides the flag.
	/// </summary>
	public void CalculateNeedBuildLevel()
	{
		accessUpgrade = true;

		switch (DATA.build_lesopilka)
		{
		 //lesopilka
		case 1:
			if (DATA.levelCastle < 2)
			{
				accessUpgrade = false;
				needLevel = "2";
			}
		break;
 
		//lesopilka
		case 2:
			if (DATA.levelCastle < 4)
			{
				accessUpgrade = false;
				needLevel = "4";
			}
		break;
 
		//lesopilka
		case 3:
			if (DATA.levelCastle < 6)
			{
				accessUpgrade = false;
				needLevel = "6";
			}
		break;
 
		//lesopilka
		case 4:
			if (DATA.levelCastle < 8)
			{
				accessUpgrade = false;
				needLevel = "8";
			}
		break;
 
		//lesopilka
		case 5:
			if (DATA.levelCastle < 10)
			{
				accessUpgrade = false;
				needLevel = "10";
			}
		break;
 
		//lesopilka
		case 6:
			if (DATA.levelCastle < 12)
			{
				accessUpgrade = false;
				needLevel = "12";
			}
		break;
 
		//lesopilka
		case 7:
			if (DATA.levelCastle < 14)
			{
				accessUpgrade = false;
				needLevel = "14";
			}
		break;
 
		//lesopilka
		case 8:
			if (DATA.levelCastle < 16)
			{
				accessUpgrade = false;
				needLevel = "16";
			}
		break;
 
		//lesopilka
		case 9:
			if (DATA.levelCastle < 18)
			{
				accessUpgrade = false;
				needLevel = "18";
			}
		break;
 
		//lesopilka
		case 10:
				accessUpgrade = false;
				accessUpgradeMaxLevel = true;
		break;
		}
	}

	/// <summary>
	/// Lists each building requirement not yet met for the upgrade from the current level, clearing
	/// accessUpgrade and recording an ID in IDNeedBuild for each. Each entry is a
	/// forMenuBuildingTXT name, a space, the required level, then forMenuBuildingTXT[26]. Levels 0
	/// and 10 match no case: the text is empty, accessUpgrade stays true, and IDNeedBuild keeps its
	/// old array.
	/// </summary>
	public string CalculateNeedBuild()
	{
		accessUpgrade = true;

		string txt = string.Empty;
		// twoNeedBuild marks that an entry is already written, so the next entry gets a leading ",
		// ". countNeedBuild counts the entries written so far and is used to add a line break
		// after the second one.
		byte twoNeedBuild = 0, countNeedBuild = 0;

		switch (DATA.build_lesopilka)
		{
		 case 1://lesopilka
				// A fresh array is allocated on each call, so IDs left from an earlier level do
				// not linger.
				IDNeedBuild = new byte[2];

				if (DATA.build_ribak < 1)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[3] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					IDNeedBuild[0] = 4;
				}

				if (DATA.build_altar < 1)
				{
					// With both requirements unmet, the text reads: first entry, ", ", second
					// entry. If only this one is unmet, it starts the text.
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[5] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[1] = 11;
				}
		break;
 
 
		 case 2://lesopilka
				IDNeedBuild = new byte[2];

				if (DATA.build_ribak < 2)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[3] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					IDNeedBuild[0] = 4;
				}

				if (DATA.build_kuznica < 2)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[2] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[1] = 3;
				}
		break;
 
 
		 case 3://lesopilka
				IDNeedBuild = new byte[2];

				if (DATA.build_lodka < 2)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[4] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					IDNeedBuild[0] = 7;
				}

				if (DATA.build_kuznica < 3)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[2] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[1] = 3;
				}
		break;
 
 
		 case 4://lesopilka
				IDNeedBuild = new byte[3];

				if (DATA.build_rinok < 1)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[14] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[0] = 15;
				}

				if (DATA.build_kolodec < 1)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[16] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[1] = 17;
				}

				if (DATA.build_most < 1)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					// Trace with all three unmet: the count is 2 here, so the text becomes entry1,
					// ", ", entry2, ", ", a line break, entry3. That keeps two entries on the
					// first line.
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[13] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[2] = 14;
				}
		break;
 
 
		 case 5://lesopilka
				IDNeedBuild = new byte[3];

				if (DATA.build_kirpZavod < 3)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[1] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[0] = 2;
				}

				if (DATA.build_altar < 2)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[5] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[1] = 11;
				}

				if (DATA.build_kuznica < 4)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[2] + " 4" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[2] = 3;
				}
		break;
 
 
		 case 6://lesopilka
				IDNeedBuild = new byte[4];

				if (DATA.build_ribak < 4)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[3] + " 4" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[0] = 4;
				}

				if (DATA.build_ferma < 2)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[20] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[1] = 21;
				}

				if (DATA.build_uvelirnaya < 1)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[21] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[2] = 22;
				}

				// With all four unmet, the count is already 3 here, so no second break is added; a
				// break appears only when exactly two entries precede.
				if (DATA.build_liteiniy < 1)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[7] + " 1" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 9;
				}
		break;
 
 
		 case 7://lesopilka
				IDNeedBuild = new byte[4];

				if (DATA.build_kirpZavod < 5)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[1] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[0] = 2;
				}

				if (DATA.build_altar < 4)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[1] = 11;
				}

				if (DATA.build_dom1 < 3)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[24] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[2] = 24;
				}

				if (DATA.build_liteiniy < 3)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[7] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 9;
				}
		break;
 
 
		 case 8://lesopilka
				IDNeedBuild = new byte[4];

				if (DATA.build_rinok < 5)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[14] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[0] = 15;
				}

				if (DATA.build_geolog < 5)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[6] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[1] = 6;
				}

				if (DATA.build_ferma < 5)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[20] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[2] = 21;
				}

				if (DATA.build_liteiniy < 5)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[7] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 9;
				}
		break;
 
 
		 case 9://lesopilka
				IDNeedBuild = new byte[4];

				if (DATA.build_uvelirnaya < 3)
				{
					accessUpgrade = false;
					txt = fontMainMap.forMenuBuildingTXT[21] + " 3" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[0] = 22;
				}

				if (DATA.build_lodka < 6)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[4] + " 6" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[1] = 7;
				}

				if (DATA.build_kazino < 2)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[11] + " 2" + fontMainMap.forMenuBuildingTXT[26];
					twoNeedBuild = 1;
					countNeedBuild ++;
					IDNeedBuild[2] = 12;
				}

				if (DATA.build_remeslennaya < 5)
				{
					if (twoNeedBuild == 1)
						txt += ", ";
					if (countNeedBuild == 2)
						txt += "\n";
					accessUpgrade = false;
					txt = txt + fontMainMap.forMenuBuildingTXT[10] + " 5" + fontMainMap.forMenuBuildingTXT[26];
					IDNeedBuild[3] = 8;
				}
		break;
		}


		return txt;
	}


	void Start()
	{
		// Start turns the dust off before Init, which turns it back on only in upgrade mode.
		if (constructionDust != null)
			constructionDust.emit = false;

		Init();
	}

	void Update()
	{
		// Lets other code force Init to rebuild mode and elapsed time from DATA.
		if (calculateGet)
		{
			Init();
			calculateGet = false;
		}
		
		if (startProduction)
		{
			// Fed production counts real seconds.
			if (productionEat)
				timeNow += Time.deltaTime;
			else if (productionNoEat)
			{
				timerReplay += Time.deltaTime;
				// Every 3 seconds, unfed production tries to pay foodGet for the current level. On
				// success it switches to full speed, sets DATA.eat_lesopilka so that Init later
				// restores the fed rate, and saves resources.
				if (timerReplay >= 3.0f)
				{
					timerReplay = 0.0f;
					if (DATA.resFood >= foodGet[DATA.build_lesopilka - 1])
					{
						productionEat = true;
						productionNoEat = false;
						DATA.resFood -= foodGet[DATA.build_lesopilka - 1];
						DATA.eat_lesopilka = 1;

						UpPanelOptions.updateEat = true;
						UpPanelOptions.createFoodIcon = true;
						UpPanelOptions.IDBuild = 1;
						DATA.SaveResources();
					}
				}


				// Unfed time runs at a tenth, so level 1's 120-second run takes 1200 real seconds
				// without food.
				timeNow += (Time.deltaTime * 0.1f);
			}


			// The fraction done is timeNow divided by timeWork. For example, halfway through level
			// 3, with coinSpeedGet[2] at 175, the factor is 85.
			coinSpeedFactor = GetSpeedUpFactor((timeNow / (float)timeWork[DATA.build_lesopilka - 1]), coinSpeedGet[DATA.build_lesopilka - 1]);
			// Forced to 0 while Discription.showingDiscr is set.
			if (Discription.showingDiscr)
				coinSpeedFactor = 0;
			
			
			//время вышло
			if (timeNow >= timeWork[DATA.build_lesopilka - 1])
				CompleteProduction();
		}
		

		//улучшаем здания
		if (startUpgrading)
		{
			// Upgrades always run in real time, with no food check.
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor((timeNow / (float)upgradingTime[(int)DATA.build_lesopilka]), coinSpeedUpgrade[(int)DATA.build_lesopilka]);


			//время вышло
			if (timeNow >= upgradingTime[(int)DATA.build_lesopilka])
				CompleteUpdate();
		}
	}

	void Init()
	{
		// DATA.prodUpgrLesopilka selects the mode: 0 idle, 1 production, 2 upgrade.
		switch (DATA.prodUpgrLesopilka)
		{
		case 0:
			startProduction = false;
			startUpgrading = false;
			break;
		case 1:
			startProduction = true;
			startUpgrading = false;
			if (DATA.eat_lesopilka == 0)
			{
				// Without food, the stored DATA.secondWork counts at a tenth, the same rate Update
				// uses, while DATA.time_lesopilka is added unscaled.
				timeNow =  (DATA.secondWork * 0.1f) + DATA.time_lesopilka;
				productionEat = false;
				productionNoEat = true;
			}
			else
			{
				timeNow = DATA.secondWork + DATA.time_lesopilka;
				productionEat = true;
				productionNoEat = false;
			}


			// If the restored time already reaches the end, production completes at once instead
			// of waiting for Update.
			if (timeNow >= timeWork[DATA.build_lesopilka - 1])
				CompleteProduction();
			break;
		case 2:
			startProduction = false;
			startUpgrading = true;
			timeNow = DATA.secondWork + DATA.time_lesopilka;
			// Dust shows only while upgrading; CompleteUpdate turns it off again.
			if (constructionDust != null)
				constructionDust.emit = true;

			if (timeNow >= upgradingTime[(int) DATA.build_lesopilka])
				CompleteUpdate();
			break;
		}
	}

	/// <summary>
	/// Stops the timer, clamps timeNow to exactly the full duration, and raises the static
	/// completion flags read elsewhere. The window is swapped only when the open building panel is
	/// this building. Quest 9 always receives resurseGet for the current level.
	/// </summary>
	public void CompleteProduction()
	{
		startProduction   = false;
		compliteProduction = true;
		timeNow = timeWork[DATA.build_lesopilka - 1];
		productionEat = false;
		productionNoEat = false;
		SystemBuild.calculateProcessUpgrading = true;
		CompleteResourceUpgrade.showIcon = true;

		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.lesopilka)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowProdComplete();
			buildUpgradeProduction.UpdateInfoWindowProdComplete();



			// If description page 31 or 32 is open when production ends, it moves on to page 33.
			if ((Control.PanelNow == Control.Window.Discription && discription.stranica == 31) || (Control.PanelNow == Control.Window.Discription && discription.stranica == 32))
			{
				discription.stranica = 33;
				discription.CalcDiscription();
			}
		}

		buildUpgradeProduction.questionsMenu.AddProgressQuest(9, resurseGet[DATA.build_lesopilka - 1]);
	}

	/// <summary>
	/// Works like CompleteProduction but for upgrades: it clamps timeNow to upgradingTime at the
	/// current level, stops the dust, swaps the panel if it shows this building, and moves
	/// description page 20 to 22. It leaves DATA.build_lesopilka unchanged; LevelUp raises it.
	/// </summary>
	public void CompleteUpdate()
	{
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[ (int) DATA.build_lesopilka];
		SystemBuild.calculateProcessUpgrading = true;

		if (constructionDust != null)
			constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.lesopilka)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();

			if (Control.PanelNow == Control.Window.Discription && discription.stranica == 20)
			{
				discription.stranica = 22;
				discription.CalcDiscription();
			}
		}

		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(1);
	}

	/// <summary>
	/// Raises the stored level by one and saves it, then reports progress on quest 21 and an
	/// analytics event with the new level. Reaching level 1 counts as a new building in
	/// StatisticGame, and any later level counts as an upgrade.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_lesopilka += 1;
		DATA.SaveBuild();



		buildUpgradeProduction.questionsMenu.AddProgressQuest(21, (int) DATA.build_lesopilka);



		AnalyticsManager.SendEvent("Build:Lesopilka:", DATA.build_lesopilka.ToString());
		if (DATA.build_lesopilka == 1)
		{
			StatisticGame.AddBuild();
		}
		else
		{
			StatisticGame.AddUpBuild();
		}
	}


	/// <summary>
	/// Clears the shared static timer, the mode flags and DATA.eat_lesopilka; instance fields such
	/// as productionEat and timerReplay are left untouched.
	/// </summary>
	public static void Reset()
	{
		startProduction = false;
		compliteProduction = false;
		startUpgrading = false;
		compliteUpgrading= false;
		
		timeNow = 0.0f;
		DATA.eat_lesopilka = 0;
	}


	/// <summary>
	/// Scales cost by the remaining fraction, rounds up, then truncates to a multiple of 5. For
	/// example, persent 0.5 and cost 175 give ceil(87.5) = 88, which truncates to 85. Near the end,
	/// persent 0.99 and cost 30 give 1, which truncates to 0 and is then raised to 1 unless the
	/// level is 0. The first upgrade, whose coinSpeedUpgrade[0] is 0, therefore reports 0.
	/// </summary>
	int GetSpeedUpFactor(float persent, int cost)
	{
		int Factor = Mathf.CeilToInt((1.0f - persent) * cost);
		Factor /= 5;
		Factor *= 5;

		if (Factor == 0 && DATA.build_lesopilka != 0)
			Factor = 1;

		return Factor;
	}

	bool addPower;
	public float ttt;

}
