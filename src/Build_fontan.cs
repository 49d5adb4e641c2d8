/*
 * Drives one building's upgrade and production cycles from per-level tables and the shared save in
 * DATA, keyed by DATA.build_fontan. Start and the calculateGet flag run Init, which rebuilds the
 * static timers and flags from saved seconds. Update then advances the upgrade timer (timeNow) and
 * the production timer (timeRes) each frame. It calls CompleteUpdate or CompleteProduction when
 * they reach upgradingTime or timeWork. GetResourseForUpgrade, CalculateAccess,
 * CalculateNeedBuildLevel and CalculateNeedBuild all write the same accessUpgrade field, so
 * whichever runs last decides its value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Project.Script.Analytics;

public class Build_fontan : MonoBehaviour
{
    /// <summary>
    /// Upgrade duration in seconds for each current level, indexed by DATA.build_fontan and
    /// compared against timeNow, which grows by Time.deltaTime; Awake fills ten entries, for levels
    /// 0 to 9.
    /// </summary>
    [HideInInspector]
    public int[] upgradingTime;
    /// <summary>
    /// Full coin price to finish an upgrade at once; GetSpeedUpFactor scales it by the share of
    /// upgradingTime still left.
    /// </summary>
    [HideInInspector]
    public int[] coinSpeedUpgrade;
    /// <summary>
    /// The upgrade state is static, so every instance and other classes share one copy, and the
    /// static Reset can clear it without an instance.
    /// </summary>
    public static bool startUpgrading = false;
    [HideInInspector]
    public bool accessUpgrade;
    [HideInInspector]
    public bool accessUpgradeMaxLevel;
    /// <summary>
    /// Set by CompleteUpdate once the timer reaches its end; while it is true, Update and Init hold
    /// back production completion.
    /// </summary>
    public static bool compliteUpgrading;
    /// <summary>
    /// Length of one production cycle in seconds; Awake overwrites the 86400 initializer with 7200.
    /// </summary>
    [HideInInspector]
    public int timeWork = 86400;
    [HideInInspector]
    public int[] expMaterialGet;
    [HideInInspector]
    public int[] expBuildingGet;

    /// <summary>
    /// Inclusive bounds of the random production yield; CompouseAddResourse indexes both with
    /// DATA.build_fontan - 1, so entry 0 belongs to level 1.
    /// </summary>
    [HideInInspector]
    public int[] resurseGetMin;
    [HideInInspector]
    public int[] resurseGetMax;
    /// <summary>
    /// Seconds elapsed in the current production cycle, compared against timeWork.
    /// </summary>
    public static float timeRes;
    public static bool startProduction;
    public static bool compliteProduction;

    /// <summary>
    /// Setting this static flag makes the next Update rerun Init and then clear it, so other code
    /// can ask for the timers to be reloaded from DATA.
    /// </summary>
    public static bool calculateGet;

    /// <summary>
    /// Current coin price to finish the running upgrade, recomputed every frame in Update while
    /// startUpgrading is true.
    /// </summary>
    public int coinSpeedFactor;
    public static float timeNow;

    public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;

    /// <summary>
    /// Yield rolled by CompouseAddResourse when a production cycle completes.
    /// </summary>
    public int resGet;

    public ParticleEmitter splash;

    /// <summary>
    /// IDs of buildings still missing, filled by CalculateNeedBuild.
    /// </summary>
    public byte[] IDNeedBuild;
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;

    /// <summary>
    /// Castle level shown to the player, written only when CalculateNeedBuildLevel finds the castle
    /// too low, so it is meaningful only while accessUpgrade is false.
    /// </summary>
    public string needLevel;

    private void Awake()
    {
        // Each table holds one entry per level; Awake fills them in code, which replaces any
        // serialized values before Start runs.
        upgradingTime = new int[]
            {
                7200,
                10800,
                14400,
                18000,
                21600,
                32400,
                43200,
                54000,
                64800,
                79200
            };

        coinSpeedUpgrade = new int[]
            {
                1700,
                2500,
                3400,
                4200,
                5000,
                7500,
                10000,
                13000,
                15000,
				18500
            };

        resurseGetMin = new int[]
            {
                20,
                40,
                60,
                80,
                100,
                120,
                140,
                160,
                180,
                200
            };

        resurseGetMax = new int[]
            {
                30,
                60,
                90,
                120,
                150,
                180,
                210,
                240,
                270,
                300
            };

        timeWork = 7200;

        		expMaterialGet = new int[]
					{
						10, 
						15, 
						20,
						25, 
						30, 
						35, 
						40,
						45, 
						50, 
						60
					};

				expBuildingGet = new int[]
					{
						750,
						850, 
						950, 
						1100, 
						1250, 
						1400, 
						1550, 
						1700, 
						1900,
						2100
					};
    }

    public int[] GetResourseForUpgrade()
    {
        // A level without a case, 10 or above, gets this all-zero array, which CalculateAccess
        // accepts because it skips zero entries.
        int[] res = new int[12];

			// Each case lists what the next level costs, in the twelve-slot layout of the trailing
			// comments that CalculateAccess also checks.
			switch (DATA.build_fontan)
			{
			case 0:
				res = new int[]{
					1200,//0 - log
					80, //1 - lumber
					2800, //2 - stone
					200,//3 - block
					0,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					0,//10 - food
					0//11 - coins
				};
				break;

			case 1:
				res = new int[]{
					1400,//0 - log
					100, //1 - lumber
					3300, //2 - stone
					250,//3 - block
					0,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					0,//10 - food
					0//11 - coins
				};
				break;

			case 2:
				res = new int[]{
					1600,//0 - log
					100, //1 - lumber
					3500, //2 - stone
					250,//3 - block
					0,//4 - clay
					0,//5 - clayware
					50,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					0,//10 - food
					0//11 - coins
				};
				break;

			case 3:
				res = new int[]{
					1300,//0 - log
					100, //1 - lumber
					3500, //2 - stone
					300,//3 - block
					230,//4 - clay
					0,//5 - clayware
					85,//6 - metal
					30,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					0,//10 - food
					0//11 - coins
				};
				break;

			case 4:
				res = new int[]{
					1400,//0 - log
					150, //1 - lumber
					3200, //2 - stone
					350,//3 - block
					0,//4 - clay
					0,//5 - clayware
					100,//6 - metal
					100,//7 - gold
					50,//8 - diamond
					15,//9 - ring
                    0,//10 - food
					0//11 - coins
				};
				break;

			case 5:
				res = new int[]{
					1400,//0 - log
					200, //1 - lumber
					3200, //2 - stone
					400,//3 - block
					0,//4 - clay
					0,//5 - clayware
					150,//6 - metal
					130,//7 - gold
					75,//8 - diamond
					20,//9 - ring
                    0,//10 - food
					0//11 - coins
				};
				break;

			case 6:
				res = new int[]{
					1800,//0 - log
					250, //1 - lumber
					3000, //2 - stone
					400,//3 - block
					0,//4 - clay
					0,//5 - clayware
					200,//6 - metal
					150,//7 - gold
					100,//8 - diamond
					50,//9 - ring
                    0,//10 - food
					0//11 - coins
				};
				break;

			case 7:
				res = new int[]{
					2000,//0 - log
					200, //1 - lumber
					3500, //2 - stone
					500,//3 - block
					0,//4 - clay
					0,//5 - clayware
					250,//6 - metal
					200,//7 - gold
					150,//8 - diamond
					20,//9 - ring
                    0,//10 - food
					0//11 - coins
				};
				break;

			case 8:
				res = new int[]{
					1500,//0 - log
					400, //1 - lumber
					2500, //2 - stone
					750,//3 - block
					0,//4 - clay
					0,//5 - clayware
					300,//6 - metal
					250,//7 - gold
					200,//8 - diamond
					20,//9 - ring
                    0,//10 - food
					0//11 - coins
				};
				break;

			case 9:
				res = new int[]{
					1000,//0 - log
					500, //1 - lumber
					2000, //2 - stone
					800,//3 - block
					0,//4 - clay
					0,//5 - clayware
					350,//6 - metal
					300,//7 - gold
					250,//8 - diamond
					50,//9 - ring
                    0,//10 - food
					0//11 - coins
				};
				break;
			}
        return res;
    }

    /// <summary>
    /// Compares each of the twelve required amounts with the matching stock in DATA and sets
    /// accessUpgrade false if any is larger; zero entries are skipped and the loop never stops
    /// early. Example: the level 0 cost of 1200 log against DATA.resLog of 1000 gives false.
    /// massiveRes must have at least twelve entries.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        // Starts true so only a shortfall can clear it; this also overwrites any result left by
        // CalculateNeedBuildLevel or CalculateNeedBuild.
        accessUpgrade = true;

        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                case 0:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resLog)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 1:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resLumber)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 2:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resStone)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 3:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resBlock)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 4:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resClay)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 5:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resClayware)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 6:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resMetal)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 7:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resGold)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 8:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resDiamond)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 9:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resRing)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 10:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resFood)
                    {
                        accessUpgrade = false;
                    }
                    break;
                case 11:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resCoins)
                    {
                        accessUpgrade = false;
                    }
                    break;

            }
        }

        return accessUpgrade;
    }

    /// <summary>
    /// Checks the castle level the next fountain level needs: 11 at level 0, 12 at level 1, then
    /// two more per level up to 28 at level 9. Level 10 is final and sets accessUpgradeMaxLevel
    /// instead.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;

			switch (DATA.build_fontan)
			{
			case 0:
				if (DATA.levelCastle < 11)
				{
					accessUpgrade = false;
					needLevel = "11";
				}
				break;

			case 1:
				if (DATA.levelCastle < 12)
				{
					accessUpgrade = false;
					needLevel = "12";
				}
				break;
			    
			case 2:
				if (DATA.levelCastle < 14)
				{
					accessUpgrade = false;
					needLevel = "14";
				}
				break;
			    
			case 3:
				if (DATA.levelCastle < 16)
				{
					accessUpgrade = false;
					needLevel = "16";
				}
				break;
			    
			case 4:
				if (DATA.levelCastle < 18)
				{
					accessUpgrade = false;
					needLevel = "18";
				}
				break;
			    
			case 5:
				if (DATA.levelCastle < 20)
				{
					accessUpgrade = false;
					needLevel = "20";
				}
				break;
			    
			case 6:
				if (DATA.levelCastle < 22)
				{
					accessUpgrade = false;
					needLevel = "22";
				}
				break;
			    
			case 7:
				if (DATA.levelCastle < 24)
				{
					accessUpgrade = false;
					needLevel = "24";
				}
				break;
			    
			case 8:
				if (DATA.levelCastle < 26)
				{
					accessUpgrade = false;
					needLevel = "26";
				}
				break;

			case 9:
				if (DATA.levelCastle < 28)
				{
					accessUpgrade = false;
					needLevel = "28";
				}
				break;
			case 10:
				accessUpgrade = false;
				accessUpgradeMaxLevel = true;
				break;
			}
    }

    /// <summary>
    /// Returns the text naming buildings that must be raised first and records their IDs in
    /// IDNeedBuild. Only level 0 has a requirement, DATA.build_rinok of at least 1; any other level
    /// returns an empty string and leaves IDNeedBuild as it was.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string needBuildCalculate = string.Empty;

        byte cost = DATA.build_fontan;

        switch (cost)
        {

            case 0:
                // A fresh array on each call, so the slot reads 0 when the requirement is met.
                IDNeedBuild = new byte[1];
                if (DATA.build_rinok < 1)
                {
                    accessUpgrade = false;
                    // The text joins fontMainMap.forMenuBuildingTXT entry 14, the required level
                    // and entry 26.
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[14] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 15;
                }
                break;
            }
        return needBuildCalculate;
    }

    /// <summary>
    /// Rolls resGet between the min and max for the current level. Random.Range with ints excludes
    /// its upper bound, hence the + 1: at level 1 the roll is 20 to 30 inclusive.
    /// </summary>
    public void CompouseAddResourse()
    {
        resGet = UnityEngine.Random.Range(resurseGetMin[DATA.build_fontan - 1], resurseGetMax[DATA.build_fontan - 1] + 1);
    }

    private void Start()
    {
        // Dust stays off unless Init finds an upgrade in progress.
        constructionDust.emit = false;
        Init();
    }

    private void Update()
    {
        // Reloading runs before the timers advance, so this frame already uses the fresh values.
        if (calculateGet)
        {
            Init();
            calculateGet = false;
        }
        if (startUpgrading)
        {
            timeNow = timeNow + Time.deltaTime;
            // Example: at level 0 with timeNow 1800 of 7200 the fraction is 0.25 and the price is
            // 0.75 * 1700 = 1275.
            coinSpeedFactor = GetSpeedUpFactor(
               timeNow / upgradingTime[DATA.build_fontan], (coinSpeedUpgrade[DATA.build_fontan]));


            // Checked after the price update, so completion happens in the same frame the timer
            // passes the duration.
            if (timeNow >= upgradingTime[DATA.build_fontan])
            {
                CompleteUpdate();
            }
        }     
        if (startProduction)
        {        
            timeRes = timeRes + Time.deltaTime;
			// Production does not complete while an upgrade is running or awaiting collection;
			// timeRes keeps counting meanwhile, so the cycle completes as soon as both flags
			// clear.
			if (!startUpgrading && !compliteUpgrading)
            {
                if (timeRes >= timeWork)
                {
                    CompleteProduction();
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the static state from DATA after loading or on request. The splash effect shows
    /// whether the fountain is built. DATA.prodUpgrFontan 0 means no upgrade and 2 means an upgrade
    /// is under way; any other value leaves startUpgrading unchanged. Both timers are set from
    /// DATA.secondWork plus their own saved seconds.
    /// </summary>
    private void Init()//загрузка данных
    {
        if (DATA.build_fontan > 0)
        {
            splash.emit = true;
        }
        else
        {
            splash.emit = false;
        }

        switch (DATA.prodUpgrFontan)
        {
            case 0:
                startUpgrading = false;
                break;
            case 2:
                startUpgrading = true;
                // If the saved upgrade seconds plus DATA.secondWork already cover the duration,
                // the upgrade completes here rather than waiting for Update.
                timeNow = DATA.secondWork + DATA.time_fontan;
                constructionDust.emit = true;
                 // The splash is hidden during an upgrade, even though the first branch above
                 // turned it on.
                 splash.emit = false;
                if (timeNow >= upgradingTime[DATA.build_fontan])
                {
                    CompleteUpdate();
                }
                break;
        }

        if (DATA.build_fontan > 0)
        {
            startProduction = true;//включить флаг производства
            timeRes = DATA.secondWork + DATA.time_fontan24;//таймер производства
			// Production completion is held back here too while an upgrade is running or finished,
			// matching the guard in Update.
			if (!startUpgrading && !compliteUpgrading)
            {
                if (timeRes >= timeWork)
                {
                    CompleteProduction();
                }
            }
        }

    }

    /// <summary>
    /// Ends a production cycle. It stops the timer, clamps timeRes to the full cycle, flags the
    /// completion icon and rolls the yield. If the fountain's window is open, it swaps to the
    /// production-complete view.
    /// </summary>
    public void CompleteProduction()
    {
        startProduction = false;
        compliteProduction = true;
        timeRes = timeWork;
        CompleteResourceUpgrade.showIcon = true;
        CompouseAddResourse();
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.fontan)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowProdCompleteAddRes();
            buildUpgradeProduction.UpdateInfoWindowsProdCompleteAddRes();
        }
    }

    /// <summary>
    /// Ends an upgrade. It stops the timer and clamps timeNow to the full duration, so the price
    /// and progress stay at the end. It then tells SystemBuild to recount upgrades, stops the dust
    /// and flags the icon. If this building's window is open, it swaps to the completed view.
    /// </summary>
    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[DATA.build_fontan];
        SystemBuild.calculateProcessUpgrading = true;        
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.fontan)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }

        // 16 is this building's fixed argument to SpeedUpgrade; Build_geolog passes 6.
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(16);

    }

    /// <summary>
    /// Raises the level and saves it. timeRes is set one second short of timeWork, so the new
    /// level's first cycle completes about a second after the guards in Update allow it. At level 1
    /// production is also switched on for the first time.
    /// </summary>
    public void LevelUp()
    {
        DATA.build_fontan++;
        splash.emit = true;
        timeRes = timeWork - 1;
        if (DATA.build_fontan == 1)
        {
            startProduction = true;
        }
        DATA.SaveBuild();

			buildUpgradeProduction.questionsMenu.AddProgressQuest(36, DATA.build_fontan);
        AnalyticsManager.SendEvent("Build:Fontan:", DATA.build_fontan.ToString());

		
		// The first level counts as a new building in the statistics, later ones as upgrades.
		if(DATA.build_fontan == 1)
			StatisticGame.AddBuild();
		else
			StatisticGame.AddUpBuild();
    }

    /// <summary>
    /// Upgrade state is always cleared; production state only when resetStartProgress is true.
    /// </summary>
    public static void Reset(bool resetStartProgress)
    {
		if (resetStartProgress)
		{
			startProduction = false;
			compliteProduction = false;
			timeRes = 0;
		}
        startUpgrading = false;        
        compliteUpgrading = false;
        timeNow = 0;
    }

    /// <summary>
    /// Turns the elapsed fraction into the coin price for the time left. Example: cost 1700 and
    /// persent 0.999 give 1.7, which rounds up to 2, drops to 0 at the multiple-of-5 step and is
    /// then raised to 1.
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int factor = Mathf.CeilToInt((1 - persent) * cost);
        factor = (factor / 5) * 5; // округляем до ближайшего меньшего кратного 5
        if (factor == 0) factor = 1; // по нижней границе - 1
        return factor;
    }
}
