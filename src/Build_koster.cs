/*
 * Runs one production building whose level is kept in DATA.build_koster. It drives a timed upgrade
 * and a timed resource harvest, and when either timer finishes it raises completion flags and, if
 * this building's window is open, shows the matching result panel. Upgrade durations, speed-up
 * prices and harvest ranges come from per-level tables filled in Awake. Upgrade cost, castle-level
 * gate and prerequisite buildings are checked by GetResourseForUpgrade with CalculateAccess,
 * CalculateNeedBuildLevel and CalculateNeedBuild, which all write the shared accessUpgrade flag.
 * Timer state sits in static fields, so Init rebuilds it from saved DATA at Start and whenever
 * calculateGet is raised, and Reset clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Project.Script.Analytics;

public class Build_koster : MonoBehaviour {

	/// <summary>
	/// Indexed by the current level: entry n is how many seconds the upgrade from level n to n+1
	/// runs, and Update compares timeNow against it.
	/// </summary>
	[HideInInspector]
	public int[] upgradingTime;								// Время обновления Построек в секундах
	/// <summary>
	/// Full speed-up price for the upgrade out of level n; GetSpeedUpFactor scales it down by the
	/// share of upgrade time already spent.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedUpgrade;							// Стоимость ускорения обновления в деньгах; soft
	/// <summary>
	/// Shared result of the three Calculate methods; each call starts by setting it to true, so a
	/// later call overwrites an earlier call's false.
	/// </summary>
	[HideInInspector]
	public bool accessUpgrade;									// Обновлять или нет
	/// <summary>
	/// Set to true by CalculateNeedBuildLevel at level 10; nothing in this class sets it back to
	/// false.
	/// </summary>
	[HideInInspector]
	public bool accessUpgradeMaxLevel;							// Максимально доступный уровень
	/// <summary>
	/// The static flags and timers are shared by every instance of this class and keep their values
	/// until Reset or Init changes them.
	/// </summary>
	public static bool compliteUpgrading;						// Обновление завершилось
	public static bool startUpgrading = false;
	/// <summary>
	/// Harvest bounds indexed by level minus one, so level 1 uses 150 to 200; CompouseAddResourse
	/// draws between them inclusively before applying a per-resource multiplier.
	/// </summary>
	[HideInInspector]
	public int[] resurseGetMin;								// Минимальное кол-во добываемых ресов
	[HideInInspector]
	public int[] resurseGetMax;								// Максимальное кол-во добываемых ресов
	[HideInInspector]
	public int timeWork = 7200;						// Через сколько собирать ресурсы, секунды
	public static float timeRes;									// Для счета ресурсных секунд (сбор добавка)
	public static bool startProduction;						// Начать отстчет добычки ресурсов
	public static bool compliteProduction;					// Добычка закончилась
	[HideInInspector]
	public int[] expMaterialGet ;								// За сколько добавится опыта (материал)
	[HideInInspector]
	public int[] expBuildingGet;								// За сколько добавится опыта (строительство)	
	public static bool calculateGet;							// Пересчитать получения
	/// <summary>
	/// Current speed-up price, recomputed every frame while an upgrade runs.
	/// </summary>
	public int coinSpeedFactor;									// Коэффициент ускорения; soft
	/// <summary>
	/// Seconds elapsed on the running upgrade, rebuilt from saved data in Init.
	/// </summary>
	public static float timeNow;
	public ParticleEmitter constructionDust;
	public BuildUpgradeProduction buildUpgradeProduction;		// Скрипт с информацией о построке и ее апгрейде
	public VariousResourse resourse1;							// Какой ресурс может получить
	public VariousResourse resourse2;
	public VariousResourse resourse3;
	/// <summary>
	/// Amounts paired with resourse1 to resourse3, filled by CompouseAddResourse as multiples of
	/// 10.
	/// </summary>
	public int resGet1;											// Сколько будет получено ресурсов
	public int resGet2;
	public int resGet3;
	public ParticleEmitter smoke;
	/// <summary>
	/// Filled by CalculateNeedBuild with one slot per prerequisite building; a slot stays 0 when
	/// that building already exists.
	/// </summary>
	public byte[] IDNeedBuild;
	public FontMainMap fontMainMap;
	public PointForUI pointForUI;
    #region NEW
    /// <summary>
    /// Castle level shown when CalculateNeedBuildLevel blocks the upgrade; it keeps its old value
    /// when the gate passes.
    /// </summary>
    public string needLevel;
    #endregion
    /// <summary>
    /// GetIDRes ids 1 to 7 map onto these values in this order.
    /// </summary>
    public enum VariousResourse
    {
        Log,
        Lumber,
        Stone,
        Block,
        Coal,
        MetalOre,
        GoldOre
    }

	/// <summary>
	/// Assigns every table in code, replacing any serialized values; each table has ten entries,
	/// one per level 0 to 9.
	/// </summary>
	void Awake () 
	{
		upgradingTime = new int[10] {1800,4500,7200,12600,18000,25200,32400,43200,54000,64800 };
		coinSpeedUpgrade = new int[10] {420,1050,1700,3000,4200,5900,7500,10000,12600,15100 };
		resurseGetMin = new int[10] {150,300,450,600,750,900,1100,1350,1600,2000 };
		resurseGetMax = new int[10] {200,400,600,800,1000,1200,1500,1800,2100,2500 };
		timeWork = 7200;
		expMaterialGet = new int[10] {10,15,20,25,30,35,40,45,50,60 };
		expBuildingGet = new int[10] {600,700,800,900,1000,1150,1300,1450,1600,1800 };
	}
	// Вернуть массивчик необходимых ресурсов для обновления текущего уровня
	public int[] GetResourseForUpgrade ()
	{
		// A level outside 0 to 9, such as the cap of 10, matches no case and gets this all-zero
		// array, which CalculateAccess always accepts.
		int[] resultResourse = new int[12];
		switch (DATA.build_koster) 
		{
		// Slots follow the CalculateAccess order: Log, Lumber, Stone, Block, Clay, Clayware,
		// Metal, Gold, Diamond, Ring, Food, Coins; level 0 costs 500 Log and 500 Stone.
		case 0:
			resultResourse = new int[12] {500,0,500,0,0,0,0,0,0,0,0,0};
			break;
		case 1:
			resultResourse = new int[12] {750,50,750,85,0,0,0,0,0,0,0,0};
			break;
		case 2:
			resultResourse = new int[12] {1000,100,1000,100,300,0,0,0,0,0,0,0};
			break;
		case 3:
			resultResourse = new int[12] {1250,120,1000,150,500,50,0,0,0,0,0,0};
			break;
		case 4:
			resultResourse = new int[12] {1500,150,1350,150,500,100,0,0,0,0,0,0};
			break;
		case 5:
			resultResourse = new int[12] {2000,150,3000,150,0,0,0,0,0,0,0,0};
			break;
		case 6:
			resultResourse = new int[12] {2500,200,2500,150,0,80,30,0,0,0,0,0};
			break;
		case 7:
			resultResourse = new int[12] {3000,250,3000,200,0,0,50,0,0,0,0,0};
			break;
		case 8:
			resultResourse = new int[12] {2500,200,2500,250,0,150,100,20,0,0,0,0};
			break;
		case 9:
			resultResourse = new int[12] {3000,200,3000,200,0,0,150,50,0,0,0,0};
			break;
		}
		return resultResourse;
	}
	/// <summary>
	/// Checks each of the 12 slots against the player's stock in DATA and clears accessUpgrade if
	/// any nonzero requirement is larger, so the array must hold at least 12 entries. Stock equal
	/// to the requirement passes, e.g. 500 Log needed with 500 held.
	/// </summary>
	public bool CalculateAccess (int[] massiveRes)
	{
		accessUpgrade = true;
		for (int i=0; i<12; i++) 
		{
			switch (i) 
			{
			case 0:
				// A zero slot is skipped, so a resource that is not required never blocks the
				// upgrade.
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resLog) accessUpgrade = false;
				break;
			case 1:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resLumber)  accessUpgrade = false;
				break;
			case 2:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resStone)  accessUpgrade = false;
				break;
			case 3:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resBlock)  accessUpgrade = false;
				break;
			case 4:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resClay)  accessUpgrade = false;
				break;
			case 5:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resClayware)  accessUpgrade = false;
				break;
			case 6:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resMetal)  accessUpgrade = false;
				break;
			case 7:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resGold) accessUpgrade = false;
				break;
			case 8:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resDiamond)  accessUpgrade = false;
				break;
			case 9:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resRing)  accessUpgrade = false;
				break;
			case 10:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resFood)  accessUpgrade = false;
				break;
			case 11:
				if (massiveRes[i] == 0)
					break;
				if(massiveRes[i] > DATA.resCoins)  accessUpgrade = false;
				break;
			}
		}
		return accessUpgrade;
	}
	/// <summary>
	/// Gates the upgrade out of each level behind a castle level, e.g. going from level 3 to 4
	/// needs castle level 12: at castle level 11 accessUpgrade becomes false and needLevel becomes
	/// "12". Level 10 always blocks and raises accessUpgradeMaxLevel instead of setting needLevel.
	/// </summary>
	public void CalculateNeedBuildLevel ()
	{
		accessUpgrade = true;
		switch (DATA.build_koster) 
		{
		case 0:
			if(DATA.levelCastle < 7) {accessUpgrade = false; needLevel = "7";}
			break;
		case 1:
			if(DATA.levelCastle < 9) {accessUpgrade = false; needLevel = "9";}
			break;
		case 2:
			if(DATA.levelCastle < 10) {accessUpgrade = false; needLevel = "10";}
			break;
		case 3:
			if(DATA.levelCastle < 12) {accessUpgrade = false; needLevel = "12";}
			break;
		case 4:
			if(DATA.levelCastle < 13) {accessUpgrade = false; needLevel = "13";}
			break;
		case 5:
			if(DATA.levelCastle < 15) {accessUpgrade = false; needLevel = "15";}
			break;
		case 6:
			if(DATA.levelCastle < 16) {accessUpgrade = false; needLevel = "16";}
			break;
		case 7:
			if(DATA.levelCastle < 18) {accessUpgrade = false; needLevel = "18";}
			break;
		case 8:
			if(DATA.levelCastle < 19) {accessUpgrade = false; needLevel = "19";}
			break;
		case 9:
			if(DATA.levelCastle < 21) {accessUpgrade = false; needLevel = "21";}
			break;
		case 10:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}
	/// <summary>
	/// Only level 0 has prerequisite buildings; at any other level this returns an empty string
	/// with accessUpgrade true and leaves IDNeedBuild as it was. At level 0 it joins a label for
	/// each missing building into the text the menu shows.
	/// </summary>
	public string CalculateNeedBuild ()
	{
		accessUpgrade = true;
		string text = string.Empty;
		// writeNeed marks that the text already holds an entry, so the next one gets a ", " first;
		// writeNeedCount counts entries to place the line break.
		byte writeNeed = 0;
		byte writeNeedCount = 0;
		switch (DATA.build_koster) 
		{
		case 0:
			// A new array on each call, so slots of buildings that now exist read 0.
			IDNeedBuild = new byte[4];
			if (DATA.build_liteiniy < 1) {
				accessUpgrade = false; 
				text = fontMainMap.forMenuBuildingTXT[7]+" 1"+ fontMainMap.forMenuBuildingTXT[26]; 
				writeNeed = 1; 
				writeNeedCount++; 
				IDNeedBuild[0] = 9;
			}
			if (DATA.build_geolog < 1) {
				if (writeNeed == 1)
					text +=", ";
				accessUpgrade = false; 
				text +=fontMainMap.forMenuBuildingTXT[6]+" 1"+ fontMainMap.forMenuBuildingTXT[26]; 
				writeNeed = 1; 
				writeNeedCount++; 
				IDNeedBuild[1] = 6;
			}
			if (DATA.build_kladoiskatel < 1) {
				if (writeNeed == 1)
					text +=", ";
				// The break is added only when exactly two entries come before this one: with all
				// four missing the text reads "A, B, \nC, D", and the fourth entry never triggers
				// a break.
				if (writeNeedCount == 2)
					text +="\n";
				accessUpgrade = false; 
				text +=fontMainMap.forMenuBuildingTXT[9]+" 1"+ fontMainMap.forMenuBuildingTXT[26]; 
				writeNeed = 1; 
				writeNeedCount++;
				IDNeedBuild[2] = 5;
			}
			if (DATA.build_remeslennaya < 1) {
				if (writeNeed == 1)
					text +=", ";
				if (writeNeedCount == 2)
					text +="\n"; 
				accessUpgrade = false;
				text +=fontMainMap.forMenuBuildingTXT[10]+" 1"+ fontMainMap.forMenuBuildingTXT[26]; 
				IDNeedBuild[3] = 8;
			}
			break;
		}
		return text;
	}
	/// <summary>
	/// Picks three different resources and amounts for a finished harvest. run is the slot being
	/// filled and only advances when the new pick differs from the earlier slots, so a duplicate is
	/// rolled again, amount included. The tables are indexed with level minus one, so
	/// DATA.build_koster must be at least 1.
	/// </summary>
	public void CompouseAddResourse() 
	{
		int chanse = 0;
		int idUp = 0;
		byte run = 0;
		while (run < 3) 
		{
			switch (run) 
			{
			case 0:
				// Range with ints excludes its upper bound, so this rolls 1 to 100; the + 1 on the
				// table maximum below likewise makes that bound inclusive.
				chanse = UnityEngine.Random.Range (1, 101);
				// Определяем первый ресур
				idUp = GetIDRes (chanse);
				if (idUp == 1) {
					resourse1 = VariousResourse.Log;
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 1.0f);
				} 
				else if (idUp == 2) {
					resourse1 = VariousResourse.Lumber;
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.1f);
				} else if (idUp == 3) {
					resourse1 = VariousResourse.Stone;
					// Example at level 1: a draw of 180 for Stone gives 180 * 0.85 = 153 after
					// truncation.
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.85f);
				} else if (idUp == 4) {
					resourse1 = VariousResourse.Block;
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.09f);
				} else if (idUp == 5) {
					resourse1 = VariousResourse.Coal;
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.35f);
				} else if (idUp == 6) {
					resourse1 = VariousResourse.MetalOre;
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.26666665f);
				} else if (idUp == 7) {
					resourse1 = VariousResourse.GoldOre;
					resGet1 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.2f);
				}
				// Rounds to the nearest 10, e.g. 153 becomes 150, and a Lumber draw of 180 * 0.1 =
				// 18 becomes 20.
				resGet1 = (int)(Mathf.Round (resGet1 / 10f) * 10);
				run = 1;
				break;
			case 1:
				chanse = UnityEngine.Random.Range (1, 101);
				idUp = GetIDRes (chanse);
				if (idUp == 1) {
					resourse2 = VariousResourse.Log;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 1.0f);
				} else if (idUp == 2) {
					resourse2 = VariousResourse.Lumber;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.1f);
				} else if (idUp == 3) {
					resourse2 = VariousResourse.Stone;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.85f);
				} else if (idUp == 4) {
					resourse2 = VariousResourse.Block;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.09f);
				} else if (idUp == 5) {
					resourse2 = VariousResourse.Coal;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.35f);
				} else if (idUp == 6) {
					resourse2 = VariousResourse.MetalOre;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.26666665f);
				} else if (idUp == 7) {
					resourse2 = VariousResourse.GoldOre;
					resGet2 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.2f);
				}
				resGet2 = (int)(Mathf.Round (resGet2 / 10f) * 10);
				// A repeat of the first slot's resource leaves run at 1, so this slot is rolled
				// again.
				if (resourse2 == resourse1) {
					run = 1;
				} else {
					run = 2;
				}
				break;
			case 2:
				chanse = UnityEngine.Random.Range (1, 101);
				idUp = GetIDRes (chanse);
				if (idUp == 1) {
					resourse3 = VariousResourse.Log;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 1.0f);
				} else if (idUp == 2) {
					resourse3 = VariousResourse.Lumber;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.1f);
				} else if (idUp == 3) {
					resourse3 = VariousResourse.Stone;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.85f);
				} else if (idUp == 4) {
					resourse3 = VariousResourse.Block;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.09f);
				} else if (idUp == 5) {
					resourse3 = VariousResourse.Coal;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.35f);	
				} else if (idUp == 6) {
					resourse3 = VariousResourse.MetalOre;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.26666665f);		
				} else if (idUp == 7) {
					resourse3 = VariousResourse.GoldOre;
					resGet3 = (int)((UnityEngine.Random.Range (resurseGetMin [DATA.build_koster - 1], resurseGetMax [DATA.build_koster - 1] + 1)) * 0.2f);
				}
				resGet3 = (int)(Mathf.Round (resGet3 / 10f) * 10);
				// Repeating either earlier resource sends the loop back to this slot; with
				// evolution 1 there are four ids, so three distinct ones can still be reached.
				if (resourse3 == resourse1 || resourse3 == resourse2) {
					run = 2;
				} else {
					run = 3;
				}
				break;
			}
		}
	}
	/// <summary>
	/// Maps a roll of 1 to 100 onto a resource id; DATA.evolution decides how many ids exist: 4 for
	/// evolution 1, 6 for 2, and 7 for any other value. The cut points give each id's share, e.g.
	/// evolution 1 gives Log 28, Lumber 23, Stone 26 and Block 23 out of 100. A roll above 100
	/// keeps the default 1.
	/// </summary>
	private int GetIDRes (int chanse)
	{
		int result = 1;
		switch (DATA.evolution) 
		{
		case 1:
			if (chanse <= 28) 
			{
				result = 1;
			} 
			else if (chanse <= 51) 
			{
				result = 2;
			} 
			else if (chanse <= 77) 
			{
				result = 3;
			} 
			else if (chanse <= 100) 
			{
				result = 4;
			} 
			break;
		case 2:
			if (chanse <= 19) 
			{
				result = 1;
			} 
			else if (chanse <= 34) 
			{
				result = 2;
			} 
			else if (chanse <= 52) 
			{
				result = 3;
			} 
			else if (chanse <= 67) 
			{
				result = 4;
			} 
			else if (chanse <= 84) 
			{
				result = 5;
			} 
			else if (chanse <= 100) 
			{
				result = 6;
			} 
			break;
		// Taken for every evolution value except 1 and 2, and the only branch that can return
		// GoldOre.
		default:
			if (chanse <= 16) 
			{
				result = 1;
			} 
			else if (chanse <= 29) 
			{
				result = 2;
			}
			else if (chanse <= 44) 
			{
				result = 3;
			} 
			else if (chanse <= 57) 
			{
				result = 4;
			} 
			else if (chanse <= 72) 
			{
				result = 5;
			}
			else if (chanse <= 86) 
			{
				result = 6;
			}
			else if (chanse <= 100) 
			{
				result = 7;
			}
			break;
		}
		return result;
	}
	void Start()
	{
		// Dust stays off unless Init finds an upgrade in progress.
		constructionDust.emit = false;
		Init();
	}
	void Update () 
	{
		// calculateGet is public and static, so code outside this class can raise it to make the
		// building reload its timers from DATA on the next frame.
		if (calculateGet)	{Init ();	calculateGet = false;}
		if (startUpgrading) 
		{
			timeNow += Time.deltaTime;
			// Example at level 0 with 900 of 1800 seconds spent: the fraction is 0.5 and the price
			// drops from 420 to 210.
			coinSpeedFactor = GetSpeedUpFactor ((timeNow / (float)upgradingTime [DATA.build_koster]), coinSpeedUpgrade [DATA.build_koster]);
			if (timeNow >= upgradingTime [DATA.build_koster]) 
			{
				CompleteUpdate();
			}
		}
		if (startProduction) 
		{
			timeRes += Time.deltaTime;
			// Harvest completion is held back while an upgrade runs or its completion flag is set;
			// timeRes keeps growing meanwhile, so the harvest completes on the first frame after
			// both flags are false.
			if(startUpgrading == false && compliteUpgrading == false && timeRes >= timeWork) 	
			{
				CompleteProduction ();
			}
		}
	}
	/// <summary>
	/// Restores the timers from saved DATA. prodUpgrKoster 2 marks an upgrade in progress; 0 clears
	/// the upgrade flag, and any other value leaves it as it was.
	/// </summary>
	private void Init ()
	{
		if (DATA.build_koster > 0)
			smoke.emit = true;
		else
			smoke.emit = false;
		switch (DATA.prodUpgrKoster) 
		{
		case 0:		
			startUpgrading = false;		
			break;		
		case 2:
			startUpgrading = true;
			// Elapsed seconds are the sum of DATA.secondWork and DATA.time_koster; if the sum
			// already covers the duration, the upgrade completes right away.
			timeNow = DATA.secondWork + DATA.time_koster;
			constructionDust.emit = true;
		    // Smoke is turned off while the construction dust is shown.
		    smoke.emit = false;
			if (timeNow >= upgradingTime [DATA.build_koster]) 
			{
				CompleteUpdate();
			}
			break;
		}
		if (DATA.build_koster > 0) 
		{
			startProduction = true;
			// The harvest timer is rebuilt the same way from DATA.time_koster24; at level 0 no
			// production starts.
			timeRes = DATA.secondWork + DATA.time_koster24;
			if(startUpgrading == false && compliteUpgrading == false && timeRes >= timeWork) 	
			{
				CompleteProduction ();
			}
		}
	}
    #region COMPLETE
	/// <summary>
	/// Stops the harvest with timeRes pinned to timeWork and rolls the rewards; the window is
	/// refreshed only when it currently shows this building, otherwise the static flags and the
	/// icon flag record the result.
	/// </summary>
	public void CompleteProduction()
	{
		startProduction = false;
		compliteProduction = true;
		timeRes = timeWork;
		CompleteResourceUpgrade.showIcon = true;
		CompouseAddResourse();
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.koster)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowProdCompleteAddRes();
			buildUpgradeProduction.UpdateInfoWindowsProdCompleteAddRes();
		}
	}
	/// <summary>
	/// Pins timeNow to the full duration and raises the completion flags; the level itself is
	/// raised separately, in LevelUp.
	/// </summary>
	public void CompleteUpdate()
	{
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[DATA.build_koster];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.koster)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(10);
	}
	/// <summary>
	/// Raises the level and saves it. Setting timeRes one second short of timeWork means that,
	/// while production runs and neither upgrade flag is set, Update completes a harvest about a
	/// second later unless Init reloads timeRes first. Going from 0 to 1 also starts production and
	/// counts as a new building in the statistics; later levels count as upgrades.
	/// </summary>
	public void LevelUp ()
	{
		DATA.build_koster++;
		smoke.emit = true;
		timeRes = timeWork - 1;
		if (DATA.build_koster == 1)
		startProduction = true;
		DATA.SaveBuild();
		buildUpgradeProduction.questionsMenu.AddProgressQuest(30,DATA.build_koster);
		/*call logs analytics*/
		AnalyticsManager.SendEvent ("Build:Koster:", DATA.build_koster.ToString());
		if (DATA.build_koster == 1)
			StatisticGame.AddBuild ();
		else 
			StatisticGame.AddUpBuild ();
	}
	#endregion
	// Сброс всех статических значений
	public static void Reset (bool resetStartProgress)
	{
		// With resetStartProgress false only the upgrade state is cleared, and a running harvest
		// keeps its time.
		if (resetStartProgress) 
		{
			startProduction = false;
			compliteProduction = false;
			timeRes = 0f;
		}
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0f;
	}
	/// <summary>
	/// Prices the remaining share of the upgrade: the ceiling of (1 - persent) * cost, rounded down
	/// to a multiple of 5, with 1 as the floor. With cost 420, persent 0.5556 gives 186.67, ceiling
	/// 187, then 185; persent 0.995 gives 2.1, ceiling 3, then 0, which becomes 1.
	/// </summary>
	private int GetSpeedUpFactor (float persent, int cost) 
	{
		int result;
		result = Mathf.CeilToInt (((1.0f-persent) * (float)cost));
		// Integer division followed by multiplication drops the remainder, e.g. 187 / 5 = 37 and
		// 37 * 5 = 185.
		result /= 5;
		result *= 5;
		if (result == 0) 
		{
			result = 1;
		}
		return result;
	}
}
