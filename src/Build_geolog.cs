/*
 * Runs one building's upgrade timer together with a repair mode started by a fire, using per-level
 * tables keyed by DATA.build_geolog and state kept in static fields and DATA. Start and the
 * calculateGet flag run Init, which rebuilds timeNow and the icons from DATA.prodUpgrGeolog,
 * DragonSystem.build_burn_geolog and the saved seconds. Update then advances timeNow and calls
 * CompleteUpdate or CompleteRepear. Setting createRepearBuild makes the next Update call
 * BuildFireAttack, which saves the point of the fire and rewinds timeNow by repearTime, so the
 * repair runs on the upgrade timer. The cost, access and prerequisite checks share accessUpgrade,
 * so whichever runs last wins.
 */
using UnityEngine;
using UnityEngine.UI;
using Project.Script.Analytics;

public class Build_geolog : MonoBehaviour
{
    /// <summary>
    /// Upgrade seconds per current level, eight entries for levels 0 to 7; CalculateNeedBuildLevel
    /// treats level 8 as final.
    /// </summary>
    [HideInInspector]
    public int[] upgradingTime;
    /// <summary>
    /// Full coin price per level to finish at once, scaled down by GetSpeedUpFactor.
    /// </summary>
    [HideInInspector]
    public int[] coinSpeedUpgrade;
    /// <summary>
    /// Static, so it is shared across instances and with other classes; the static Reset clears the
    /// upgrade state.
    /// </summary>
    public static bool startUpgrading = false;
    [HideInInspector]
    public bool accessUpgrade;
    [HideInInspector]
    public bool accessUpgradeMaxLevel;
    /// <summary>
    /// Set by CompleteUpdate; BuildFireAttack clears it again when a fire hits a finished upgrade,
    /// which makes that upgrade run once more.
    /// </summary>
    public static bool compliteUpgrading;

    [HideInInspector]
    public int[] expBuildingGet;

    /// <summary>
    /// Setting it makes the next Update rerun Init and then clear it.
    /// </summary>
    public static bool calculateGet;

    public int coinSpeedFactor;
    /// <summary>
    /// Upgrade and repair clock in seconds; during a repair it can sit below 0 or below the saved
    /// point of the fire.
    /// </summary>
    public static float timeNow;

    public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;
	/// <summary>
	/// Setting this static flag makes the next Update call BuildFireAttack once and then clear it.
	/// </summary>
	public static bool createRepearBuild;

    /// <summary>
    /// IDs of missing buildings from CalculateNeedBuild.
    /// </summary>
    public byte[] IDNeedBuild;
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;

    /// <summary>
    /// Seconds a fire rewinds timeNow, and so how long the repair takes.
    /// </summary>
    public float repearTime = 20f;

    /// <summary>
    /// Castle level shown to the player, written only when CalculateNeedBuildLevel fails.
    /// </summary>
    public string needLevel;

    private void Awake()
    {
        // Awake fills the tables in code, which replaces any serialized values before Start runs.
        upgradingTime = new int[]
            {
                60,
                900,
                4500,
                9000,
                14400,
                28800,
                43200,
                57600
            };

        coinSpeedUpgrade = new int[]
            {
                140,
                220,
                1050,
                2100,
                3400,
                6700,
                10000,
                13400
            };

				expBuildingGet = new int[]
					{
						500,
						600, 
						700,
						800,
						900, 
						1050,
						1200,
						1350
					};
    }

    public int[] GetResourseForUpgrade()
    {
        // Level 8 has no case and returns this all-zero array, which CalculateAccess accepts
        // because it skips zero entries.
        int[] res = new int[12];

        // Each case lists the cost of the next level in the twelve-slot layout of the trailing
        // comments, the order CalculateAccess checks.
        switch (DATA.build_geolog)
        {
		case 0:
			res = new int[]{
				400,//0 - log
				50, //1 - lumber
				200, //2 - stone
				0,//3 - block
				0,//4 - clay
				0,//5 - clayware
				0,//6 - metal
				0,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				250,//10 - food
				0//11 - coins
			};
			break;

		case 1:
			res = new int[]{
				700,//0 - log
				150, //1 - lumber
				500, //2 - stone
				100,//3 - block
				250,//4 - clay
				0,//5 - clayware
				0,//6 - metal
				0,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				700,//10 - food
				0//11 - coins
			};
			break;

		case 2:
			res = new int[]{
				1000,//0 - log
				300, //1 - lumber
				700, //2 - stone
				300,//3 - block
				500,//4 - clay
				0,//5 - clayware
				0,//6 - metal
				0,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				700,//10 - food
				0//11 - coins
			};
			break;

		case 3:
			res = new int[]{
				800,//0 - log
				500, //1 - lumber
				800, //2 - stone
				600,//3 - block
				600,//4 - clay
				0,//5 - clayware
				35,//6 - metal
				0,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				1500,//10 - food
				0//11 - coins
			};
			break;

		case 4:
			res = new int[]{
				1000,//0 - log
				750, //1 - lumber
				1150, //2 - stone
				500,//3 - block
				500,//4 - clay
				200,//5 - clayware
				150,//6 - metal
				0,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				2100,//10 - food
				0//11 - coins
			};
			break;

		case 5:
			res = new int[]{
				1200,//0 - log
				500, //1 - lumber
				1100, //2 - stone
				500,//3 - block
				300,//4 - clay
				0,//5 - clayware
				350,//6 - metal
				100,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				4200,//10 - food
				0//11 - coins
			};
			break;
			
		case 6:
			res = new int[]{
				1800,//0 - log
				500, //1 - lumber
				1300, //2 - stone
				500,//3 - block
				0,//4 - clay
				400,//5 - clayware
				450,//6 - metal
				200,//7 - gold
				0,//8 - diamond
				0,//9 - ring
				2600,//10 - food
				0//11 - coins
			};
			break;

		case 7:
			res = new int[]{
				2500,//0 - log
				1000, //1 - lumber
				2000, //2 - stone
				1000,//3 - block
				0,//4 - clay
				0,//5 - clayware
				400,//6 - metal
				250,//7 - gold
				100,//8 - diamond
				0,//9 - ring
				3000,//10 - food
				0//11 - coins
			};
			break;
		}
        return res;
    }

	/// <summary>
	/// Returns the cost of a repair at the current level in the same twelve-slot layout; a level
	/// without a case returns all zeros.
	/// </summary>
	public int[] GetResourseForRepear()
	{
		int[] res = new int[12];
		
		switch (DATA.build_geolog)
		{
			case 0:
				res = new int[]{
					60,//0 - log
					8, //1 - lumber
					30, //2 - stone
					0,//3 - block
					0,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					40,//10 - food
					0//11 - coins
				};
				break;
				
			case 1:
				res = new int[]{
					100,//0 - log
					20, //1 - lumber
					75, //2 - stone
					15,//3 - block
					40,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					100,//10 - food
					0//11 - coins
				};
				break;
				
			case 2:
				res = new int[]{
					150,//0 - log
					45, //1 - lumber
					100, //2 - stone
					45,//3 - block
					75,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					100,//10 - food
					0//11 - coins
				};
				break;
				
			case 3:
				res = new int[]{
					120,//0 - log
					75, //1 - lumber
					120, //2 - stone
					90,//3 - block
					90,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					225,//10 - food
					0//11 - coins
				};
				break;
				
			case 4:
				res = new int[]{
					150,//0 - log
					100, //1 - lumber
					170, //2 - stone
					75,//3 - block
					75,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					0,//8 - diamond
					0,//9 - ring
					315,//10 - food
					0//11 - coins
				};
				break;
				
			case 5:
				res = new int[]{
					180,//0 - log
					75, //1 - lumber
					170, //2 - stone
					75,//3 - block
					45,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					5,//8 - diamond
					0,//9 - ring
					630,//10 - food
					0//11 - coins
				};
				break;
				
			case 6:
				res = new int[]{
					270,//0 - log
					75, //1 - lumber
					200, //2 - stone
					75,//3 - block
					0,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					10,//8 - diamond
					0,//9 - ring
					390,//10 - food
					0//11 - coins
				};
				break;
				
			case 7:
				res = new int[]{
					375,//0 - log
					150, //1 - lumber
					300, //2 - stone
					150,//3 - block
					0,//4 - clay
					0,//5 - clayware
					0,//6 - metal
					0,//7 - gold
					15,//8 - diamond
					0,//9 - ring
					450,//10 - food
					0//11 - coins
				};
				break;
			case 8:
				res = new int[]{
					5,//0 - log
					0, //1 - lumber
					5, //2 - stone
					0,//3 - block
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
			case 9:
				res = new int[]{
					5,//0 - log
					0, //1 - lumber
					5, //2 - stone
					0,//3 - block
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
		}
		return res;
	}

    /// <summary>
    /// Same check as for the upgrade and usable with either cost table: any nonzero entry above its
    /// DATA stock sets accessUpgrade false, and the loop does not stop early. Example: the level 0
    /// repair needs 40 food, so DATA.resFood of 30 gives false.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        // Reset to true on each call, which also overwrites what CalculateNeedBuildLevel or
        // CalculateNeedBuild left.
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
    /// Castle level needed for the next level: 4 at level 0, 5 at level 1, then two more per level
    /// up to 17 at level 7. Level 8 is final and sets accessUpgradeMaxLevel instead.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;

		switch (DATA.build_geolog)
            {
			case 0:
                if (DATA.levelCastle < 4)
                {
                    accessUpgrade = false;
                    needLevel = "4";
                }
                break;

			case 1:
                if (DATA.levelCastle < 5)
                {
                    accessUpgrade = false;
                    needLevel = "5";
                }
                break;
            	    
			case 2:
                if (DATA.levelCastle < 7)
                {
                    accessUpgrade = false;
                    needLevel = "7";
                }
                break;
            	    
			case 3:
                if (DATA.levelCastle < 9)
                {
                    accessUpgrade = false;
                    needLevel = "9";
                }
			    break;
            	    
			case 4:
                if (DATA.levelCastle < 11)
                {
                    accessUpgrade = false;
                    needLevel = "11";
                }
			    break;
            	    
			case 5:
                if (DATA.levelCastle < 13)
                {
                    accessUpgrade = false;
                    needLevel = "13";
                }
			    break;
            	    
			case 6:
                if (DATA.levelCastle < 15)
                {
                    accessUpgrade = false;
                    needLevel = "15";
                }
			    break;
            	    
			case 7:
                if (DATA.levelCastle < 17)
                {
                    accessUpgrade = false;
                    needLevel = "17";
                }
			    break;

			case 8:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;
			    break;
            }
    }

    /// <summary>
    /// Builds the text naming buildings that must be raised before the next level and records their
    /// IDs in IDNeedBuild. Levels 1, 3, 4, 5, 6 and 7 have requirements; every other level returns
    /// an empty string and keeps the previous IDNeedBuild.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string needBuildCalculate = string.Empty;

        // cost only marks that a first entry was written, so the next entry is preceded by a
        // comma; stepNeedBuild counts unmet entries at level 5.
        byte cost = 0;
        byte stepNeedBuild = 0;

        switch (DATA.build_geolog)
        {
            case 1:
                // A fresh array on each call, so slots whose requirement is met read 0.
                IDNeedBuild = new byte[2];
                if (DATA.build_lesopilka < 2)
                {
                    accessUpgrade = false;
                    // Each entry joins a forMenuBuildingTXT name, the required level and entry 26.
                    // When only the second requirement is unmet, cost stays 0 and the text starts
                    // without a comma.
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[0] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    IDNeedBuild[0] = 1;
                }
                if (DATA.build_kirpZavod < 2)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[1] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 2;
                }
                break;

            case 3:
                IDNeedBuild = new byte[2];
                if (DATA.build_observatory < 1)
                {
                    accessUpgrade = false;
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[12] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    IDNeedBuild[0] = 13;
                }
                if (DATA.build_ribak < 3)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[3] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 4;
                }
                break;

            case 4:
                IDNeedBuild = new byte[2];
                if (DATA.build_liteiniy < 2)
                {
                    accessUpgrade = false;
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[7] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    IDNeedBuild[0] = 9;
                }
                if (DATA.build_rinok < 2)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[14] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 15;
                }
                break;

            case 5:
                IDNeedBuild = new byte[3];
                if (DATA.build_remeslennaya < 3)
                {
                    accessUpgrade = false;
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[10] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    stepNeedBuild++;
                    IDNeedBuild[0] = 8;
                }
                if (DATA.build_ribak < 4)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[3] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    stepNeedBuild++;
                    IDNeedBuild[1] = 4;
                }
                if (DATA.build_lesopilka < 4)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    // When the first two requirements are both unmet, the third goes on a new
                    // line, giving text of the form A, B, then a line break and C.
                    if (stepNeedBuild == 2) needBuildCalculate = needBuildCalculate + "\n";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[0] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 1;
                }
                break;
            case 6:
                IDNeedBuild = new byte[2];
                if (DATA.build_kirpZavod < 5)
                {
                    accessUpgrade = false;
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[1] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    IDNeedBuild[0] = 2;
                }
                if (DATA.build_liteiniy < 4)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[7] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 9;
                }
                break;
            case 7:
                IDNeedBuild = new byte[2];
                if (DATA.build_rinok < 3)
                {
                    accessUpgrade = false;
                    needBuildCalculate = fontMainMap.forMenuBuildingTXT[14] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    cost = 1;
                    IDNeedBuild[0] = 15;
                }
                if (DATA.build_pekarnya < 3)
                {
                    if (cost == 1) needBuildCalculate += ", ";
                    accessUpgrade = false;
                    needBuildCalculate = needBuildCalculate + fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 20;
                }
                break;
        }
        return needBuildCalculate;
    }

    private void Start()
    {
        // Dust stays off unless Init finds an upgrade in progress that is not waiting out a fire.
        constructionDust.emit = false;
        Init();
    }

    private void Update()
    {
        // The reload runs first and a pending fire second, so BuildFireAttack works on the
        // reloaded timeNow.
        if (calculateGet)
        {
            Init();
            calculateGet = false;
        }

		if (createRepearBuild)
		{
            BuildFireAttack();
			createRepearBuild = false;
		}

        if (startUpgrading)
        {
            // While the burn state is 2 the clock is frozen; returning here also skips the coin
            // price update.
            if (DragonSystem.build_burn_geolog == 2)
            {
                return;
            }

            timeNow = timeNow + Time.deltaTime;
            // In burn state 1 the repair is counting down, and no coin price is computed in this
            // branch.
            if (DragonSystem.build_burn_geolog == 1)
            {
                // A zero DATA.time_burn_geolog marks a fire that hit no upgrade. BuildFireAttack
                // moved timeNow back by repearTime, so from 0 it counts up from -20 and the repair
                // ends at 0, 20 seconds later.
                if(DATA.time_burn_geolog == 0)
                {
                    if (timeNow >= DATA.time_burn_geolog)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, false, false, false);
                        // timeNow returns to 0 and upgrading stops before CompleteRepear, so
                        // nothing is left running after this repair.
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(true, false);
                    }
                }
                else
                {
                    // A nonzero value is the point where the fire struck an upgrade. Once timeNow
                    // climbs back to it, the repair ends with the dust kept on and the upgrade
                    // goes on. Example: at level 2, a fire at 3000 of 4500 rewinds to 2980; the
                    // repair ends 20 seconds later and the upgrade completes at 4500.
                    if (timeNow >= DATA.time_burn_geolog)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, false, true, false);
                        CompleteRepear(false, true);
                    }
                    // Checked in the same frame, so a repair that ends past the duration also
                    // completes the upgrade.
                    if (timeNow >= upgradingTime[DATA.build_geolog])
                    {
                        CompleteUpdate();
                    }
                }
            }
            else
            {
                // Normal upgrade: the price for the time left, then completion once the duration
                // is reached.
                coinSpeedFactor = GetSpeedUpFactor(
                    timeNow / upgradingTime[DATA.build_geolog], (coinSpeedUpgrade[DATA.build_geolog]));
            
            
                if (timeNow >= upgradingTime[DATA.build_geolog])
                {
                    CompleteUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Restores state from DATA. prodUpgrGeolog 0 means no upgrade is running and 2 means an
    /// upgrade or repair is running; within each, DragonSystem.build_burn_geolog picks frozen (2),
    /// repairing (1) or normal. Any other prodUpgrGeolog value leaves the static state as it was.
    /// </summary>
    private void Init()//загрузка данных
    {
        switch (DATA.prodUpgrGeolog)
        {
            case 0:
                startUpgrading = false;

                if (DragonSystem.build_burn_geolog == 2)
                {
                    // Frozen with no upgrade: timeNow is restored from the saved seconds without
                    // adding DATA.secondWork.
                    timeNow = DATA.time_geolog;
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, true, false, true);
                }
                break;
            case 2:
                startUpgrading = true;
                constructionDust.emit = true;

                if (DragonSystem.build_burn_geolog == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, true, true, true);
                    constructionDust.emit = false;
                    // Frozen during an upgrade: timeNow is put back to the rewound point,
                    // repearTime before the saved time_burn value.
                    timeNow = DATA.time_burn_geolog - repearTime;
                }
                else if (DragonSystem.build_burn_geolog == 1)
                {
                    if (DATA.time_burn_geolog == 0)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, true, false, true);
                        // DATA.secondWork is added to the saved seconds and the same end checks as
                        // in Update run at once, so a repair already past its end completes here
                        // rather than in Update.
                        timeNow = DATA.secondWork + DATA.time_geolog;
                        if (timeNow >= DATA.time_burn_geolog)
                        {
                            timeNow = 0;
                            startUpgrading = false;
                            CompleteRepear(true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, true, true, true);
                        timeNow = DATA.secondWork + DATA.time_geolog;
                        if (timeNow >= DATA.time_burn_geolog)
                        {
                            CompleteRepear(false, true);
                        }
                        // Both checks run in order, so one restore can end the repair and the
                        // upgrade together.
                        if (timeNow >= upgradingTime[DATA.build_geolog])
                        {
                            CompleteUpdate();
                        }
                    }
                }
                else
                {
                    timeNow = DATA.secondWork + DATA.time_geolog;
                    if (timeNow >= upgradingTime[DATA.build_geolog])
                    {
                        CompleteUpdate();
                    }
                }
                
                break;
        }
    }

    /// <summary>
    /// Ends the upgrade. It clamps timeNow to the full duration, asks SystemBuild to recount
    /// upgrades, stops the dust and flags the icon. If this building's window is open, it swaps to
    /// the completed view. A later BuildFireAttack can undo this by clearing compliteUpgrading.
    /// </summary>
    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[DATA.build_geolog];
        SystemBuild.calculateProcessUpgrading = true;        
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.geolog)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }
        // 6 is the same value this class passes to IconPicture.
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(6);
    }

    /// <summary>
    /// Ends a repair. powerReset true is the path where no upgrade was running: an open window of
    /// this building closes and control returns to Control.Window.GameMode. False is the path where
    /// an upgrade resumes: the window switches to the progress view, and activeDust keeps the dust
    /// on.
    /// </summary>
    public void CompleteRepear(bool powerReset, bool activeDust)
    {
        constructionDust.emit = activeDust;
        buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, false, false, false);
        // Clearing the burn state first means the visual refresh and the save that follow see the
        // repaired building, and Update leaves the repair branch from the next frame.
        DragonSystem.build_burn_geolog = 0;
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.geolog)
        {
            if (!powerReset)
            {
                buildUpgradeProduction.CloseWindow(false);
                buildUpgradeProduction.ShowBuildProgress();
                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
            }
            else
            {
                buildUpgradeProduction.CloseWindow(true);
                Control.PanelNow = Control.Window.GameMode;
            }
        }

		StatisticGame.AddRepBuild();
    }

    /// <summary>
    /// Raises the level and saves, then maps it to DATA.evolution: level 1 gives 1, levels 2 and 3
    /// give 2, levels 4 and 5 give 3, and 6 or more give 4.
    /// </summary>
    public void LevelUp()
    {
        DATA.build_geolog++;
        DATA.SaveBuild();

		switch(DATA.build_geolog)
        {
			case 0:
				case 1:
					DATA.evolution = 1;
					break;
				
			case 2:
				case 3:
					DATA.evolution = 2;
					break;

			case 4:
				case 5:
					DATA.evolution = 3;
					break;
				
			default:
				DATA.evolution = 4;
					break;
		}
		
        buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(7);

        buildUpgradeProduction.questionsMenu.AddProgressQuest(26, DATA.build_geolog);
        AnalyticsManager.SendEvent("Build:Geolog:", DATA.build_geolog.ToString());
		
		// Level 1 counts as a new building in the statistics, later levels as upgrades.
		if(DATA.build_geolog == 1)
			StatisticGame.AddBuild();
		else
			StatisticGame.AddUpBuild();
    }

    /// <summary>
    /// Clears only the upgrade state; fire and repair data in DATA stay as they are.
    /// </summary>
    public static void Reset()
    {
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0;
    }

    /// <summary>
    /// Turns the elapsed fraction into the price for the time left. Example: level 1 with timeNow
    /// 450 of 900 gives 0.5 * 220 = 110, already a multiple of 5.
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int factor = Mathf.CeilToInt((1 - persent) * cost);
        factor = (factor / 5) * 5; // округляем до ближайшего меньшего кратного 5
        if (factor == 0) factor = 1; // по нижней границе - 1
        return factor;
    }

	/// <summary>
	/// Applies a fire. If an upgrade is running or finished, it is forced back to running, the
	/// current timeNow is saved as the point of the fire and timeNow moves back by repearTime. A
	/// finished level 0 upgrade at 60 becomes 40, so after the repair it completes again at 60.
	/// Otherwise the saved point is 0 and only timeNow moves back. Both paths save through
	/// DATA.SaveTimeBuildBurn.
	/// </summary>
	public void BuildFireAttack()
	{
		if (startUpgrading || compliteUpgrading)
		{
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, true, true, true);
			// Forces SystemBuild to recount, since the upgrade may already have been finished.
			SystemBuild.calculateProcessUpgrading = true;
			constructionDust.emit = false;
			startUpgrading = true;
			compliteUpgrading = false;
			DATA.time_burn_geolog = timeNow;
			timeNow -= repearTime;
		}
		else
		{
			DATA.time_burn_geolog = 0;
            timeNow -= repearTime;
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(6, true, false, true);
        }
		DATA.SaveTimeBuildBurn();
	}
}
