/*
 * Runs the casino building's upgrade, repair and game timers, and checks whether its next upgrade
 * may start. The upgrade level DATA.build_kazino indexes every per-level table and cost switch.
 * The cost methods feed CalculateAccess, and CalculateNeedBuildLevel and CalculateNeedBuild add
 * castle-level and prerequisite-building checks; all three write the shared accessUpgrade field.
 * Start and Init rebuild the timer state from saved DATA values and DATA.prodUpgrKazino. Update
 * then advances the static timeNow and timeGame counters each frame and calls CompleteUpdate,
 * CompleteRepear or CompleteTimeDown when they run out. Static flags such as calculateGet and
 * createRepearBuild let other code request a re-init or a fire attack, which Update handles on the
 * next frame.
 */
using Project.Script.Analytics;
using UnityEngine;

public class Build_kazino : MonoBehaviour 
{
	/// <summary>
	/// Per-level tables are indexed by DATA.build_kazino (0 to 2). upgradingTime holds each
	/// upgrade's duration in seconds, since Update adds Time.deltaTime to timeNow and compares the
	/// sum with these values.
	/// </summary>
	[HideInInspector]
	public int[] upgradingTime;
	/// <summary>
	/// Coin price of finishing each level's upgrade at once when it has just started;
	/// GetSpeedUpFactor scales it down as the timer runs.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedUpgrade;
    /// <summary>
    /// Holds the result of whichever access check ran last. Each of the three check methods first
    /// sets it to true, so callers must read it right after the check they want.
    /// </summary>
    [HideInInspector]
    public bool accessUpgrade;
    /// <summary>
    /// Set only by CalculateNeedBuildLevel at level 3, and never cleared in this class.
    /// </summary>
    [HideInInspector]
    public bool accessUpgradeMaxLevel;
	/// <summary>
	/// Static, so every instance shares it. It is true from CompleteUpdate until BuildFireAttack or
	/// Reset clears it, and marks an upgrade whose timer has finished.
	/// </summary>
	public static bool compliteUpgrading = false;
    [HideInInspector]
    public int[] expMaterialGet;
    [HideInInspector]
    public int[] expBuildingGet;

    /// <summary>
    /// True while the upgrade timer runs; Update advances timeNow only while it is set.
    /// </summary>
    public static bool startUpgrading = false;
    /// <summary>
    /// True while the game timer timeGame counts down; CompleteTimeDown clears it.
    /// </summary>
    public static bool accessNoGame = false;
    public static float timeGame = 0f;
    [HideInInspector]
    public int[] gameTimeMax;
    /// <summary>
    /// Set from outside to make Update rerun Init once, on the next frame.
    /// </summary>
    public static bool calculateGet = false;
    /// <summary>
    /// Current coin price of finishing early, recomputed each frame during an upgrade that no fire
    /// has interrupted.
    /// </summary>
    public int coinSpeedFactor;

    /// <summary>
    /// Seconds of upgrade progress. It can go negative after a fire attack subtracts repearTime, so
    /// the repair counts back up to the saved point.
    /// </summary>
    public static float timeNow=0;  

    public ParticleEmitter constructionDust;
    
    public BuildUpgradeProduction buildUpgradeProduction;

    //--------TIME BURN------------------
    public static bool createRepearBuild=false;
    /// <summary>
    /// Filled by CalculateNeedBuild with one slot per prerequisite of the current level; slots for
    /// prerequisites already met stay zero.
    /// </summary>
    public byte[] IDNeedBuild = null;


    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    /// <summary>
    /// Castle level text that CalculateNeedBuildLevel sets only when the check fails, so otherwise
    /// it keeps its old value.
    /// </summary>
    public string needLevel;
    /// <summary>
    /// Repair length in seconds; BuildFireAttack moves timeNow back by this amount.
    /// </summary>
    public float repearTime = 20;

    //-------Initialisation-------------
    private void Awake()
    {
        // Index 0 is a 30-second first build; the later levels take 36000 and 86400 seconds.
        upgradingTime = new int[3] { 30, 36000, 86400 };
        coinSpeedUpgrade = new int[3] { 50, 8400, 20000 };
        gameTimeMax = new int[3] { 10800, 7200, 3600 };
        expMaterialGet = new int[3] {30, 45, 60 };
        expBuildingGet= new int[3] { 500, 1000, 2000 };
    }

    //-------Calculate Need Resource & Access --------------
    public int[] GetResourseForUpgrade()
    {
        // Only the switch cases replace this one-element default. Levels 0 to 3 each return twelve
        // amounts in the order of the comment below, and levels 2 and 3 share the same values.
        int[] ReSourse = new int[1];

        switch (DATA.build_kazino)
        {
            case 0:
                    //{где Wood, где Plank, где Stone, где Bloks, где Loam, где Clayware, где Metal, где Gold, где Diamond, где Ring, где Bread, где Coins}
                ReSourse = new int[12] { 450, 100, 350, 100, 200, 0, 0, 0, 0, 0, 300, 0 };
                break;
            case 1:
                ReSourse = new int[12] { 1000, 250, 1250, 300, 700, 350, 250, 0, 0, 0, 1500, 0 };
                break;
                
            case 2:
                ReSourse = new int[12] { 1500, 400, 1750, 500, 1300, 600, 420, 0, 0, 150, 0, 0 };
                break;
                
            case 3:
                ReSourse = new int[12] { 1500, 400, 1750, 500, 1300, 600, 420, 0, 0, 150, 0, 0 };
                break;
        }

        return ReSourse;
    }
    public int[] GetResourseForRepear()
    {
        // Defaults to twelve zeros, so a level with no case here (above 3) asks for nothing
        // and every resource check passes.
        int[] ReSourse = new int[12];

        switch (DATA.build_kazino)
        {
            case 0:
                ReSourse = new int[12] { 100, 15, 75, 15, 45, 0, 0, 0, 0, 0, 100, 0 };
                break;
            case 1:
                ReSourse = new int[12] { 150, 40, 200, 45, 100, 0, 0, 0, 0, 0, 225, 0 };
                break;

            // Levels 2 and 3 fall through to one shared repair cost.
            case 2:
            case 3:
                ReSourse = new int[12] { 225, 60, 280, 75, 195, 0, 0, 0, 0, 0, 0, 0 };
                break;           
        }

        return ReSourse;
    }
    /// <summary>
    /// Checks each of the twelve required amounts against the matching DATA stock. A zero amount is
    /// skipped, and any amount above its stock clears accessUpgrade. For example, needing 450 logs
    /// with 400 in DATA.resLog gives false even if every other stock is enough. The loop does not
    /// stop at the first shortfall.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        accessUpgrade = true;

        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                // The continue inside the switch moves on to the next loop index, so a zero
                // requirement is never compared.
                case 0:
                    //Log
                    if(massiveRes[i]==0)
                        continue;
                    if (massiveRes[i] > DATA.resLog)
                        accessUpgrade = false;
                    break;
                case 1:
                    //Lumber
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resLumber)
                        accessUpgrade = false;
                    break;
                case 2:
                    //Stone
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resStone)
                        accessUpgrade = false;
                    break;
                case 3:
                    //Block
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resBlock)
                        accessUpgrade = false;
                    break;
                case 4:
                    //Clay
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resClay)
                        accessUpgrade = false;
                    break;
                case 5:
                    //Clayware
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resClayware)
                        accessUpgrade = false;
                    break;
                case 6:
                    //Metal
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resMetal)
                        accessUpgrade = false;
                    break;
                case 7:
                    //Gold
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resGold)
                        accessUpgrade = false;
                    break;
                case 8:
                    //Diamond
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resDiamond)
                        accessUpgrade = false;
                    break;
                case 9:
                    //Ring
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resRing)
                        accessUpgrade = false;
                    break;
                case 10:
                    //Bread
                    if (massiveRes[i] == 0)
                        continue;
                    // Index 10 is compared with DATA.resFood.
                    if (massiveRes[i] > DATA.resFood)
                        accessUpgrade = false;
                    break;
                case 11:
                    //Coins
                    if (massiveRes[i] == 0)
                        continue;
                    if (massiveRes[i] > DATA.resCoins)
                        accessUpgrade = false;
                    break;
            }
        }
        return accessUpgrade;
    }
    /// <summary>
    /// Maps the current level to the castle level it needs: 3, 8 and 13 for levels 0, 1 and 2. At
    /// level 3, access is refused and accessUpgradeMaxLevel is set.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;
        switch (DATA.build_kazino)
        {
            case 0:
                if (DATA.levelCastle < 3)
                {
                    accessUpgrade = false;
                    needLevel = "3";
                }
                break;
            case 1:
                if (DATA.levelCastle < 8)
                {
                    accessUpgrade = false;
                    needLevel = "8";
                }
                break;
            case 2:
                if (DATA.levelCastle < 13)
                {
                    accessUpgrade = false;
                    needLevel = "13";
                }
                break;
            case 3:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;
                break;
        }
    }
    /// <summary>
    /// Builds display text listing each unmet prerequisite building for the current level, and
    /// records that building's identifier in IDNeedBuild. Any level other than 0, 1 or 2 returns an
    /// empty string, leaves accessUpgrade true and leaves IDNeedBuild as it was.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string mes = string.Empty;
        // b becomes 1 once an entry has been written, so each later entry is preceded by a comma.
        // k counts the written entries so that a line break can go before the third one.
        byte b = 0;
        byte k = 0;

        switch (DATA.build_kazino)
        {
            case 0:
                // A new array is made on each call, so identifiers from an earlier check do not
                // linger.
                IDNeedBuild = new byte[1];
                if (DATA.build_remeslennaya < 1)
                {
                    accessUpgrade = false;
                    mes = fontMainMap.forMenuBuildingTXT[10] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 8;
                }
                break;
            case 1:
                IDNeedBuild = new byte[3];
                if (DATA.build_lesopilka < 5)
                {
                    accessUpgrade = false;
                    mes += fontMainMap.forMenuBuildingTXT[0] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    b = 1;
                    k++;
                    IDNeedBuild[0] = 1;
                }
                if (DATA.build_kirpZavod < 5)
                {
                    if (b == 1)
                        mes += ", ";
                    accessUpgrade = false;
                    mes += fontMainMap.forMenuBuildingTXT[1] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    b = 1;
                    k++;
                    IDNeedBuild[1] = 2;
                }
                // Worked case: if the first two checks both failed, k is 2 and the text reads
                // first, comma, second, comma, line break, third.
                if (DATA.build_remeslennaya < 3)
                {
                    if (b == 1)
                        mes += ", ";
                    if (k == 2)
                        mes+="\n";
                    accessUpgrade = false;
                    mes += fontMainMap.forMenuBuildingTXT[10] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 8;
                }
                break;
            case 2:
                IDNeedBuild = new byte[4];
                if (DATA.build_remeslennaya < 6)
                {
                    accessUpgrade = false;
                    mes= fontMainMap.forMenuBuildingTXT[10] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    b = 1;
                    k++;
                    IDNeedBuild[0] = 8;
                }
                if (DATA.build_pekarnya < 5)
                {
                    if (b == 1)
                        mes += ", ";
                    accessUpgrade = false;
                    mes += fontMainMap.forMenuBuildingTXT[19] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    b = 1;
                    k++;
                    IDNeedBuild[1] = 20;
                }
                if (DATA.build_rinok < 5)
                {
                    if (b == 1)
                        mes += ", ";
                    if (k == 2)
                        mes += "\n";
                    accessUpgrade = false;
                    mes += fontMainMap.forMenuBuildingTXT[14] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    b = 1;
                    k++;
                    IDNeedBuild[2] = 15;
                }
                // k grows only when an earlier entry is written, so this line break appears only
                // when exactly two entries come before this one; with three, k is 3 and no break
                // is added.
                if (DATA.build_uvelirnaya < 2)
                {
                    if (b == 1)
                        mes += ", ";
                    if (k == 2)
                        mes += "\n";
                    accessUpgrade = false;
                    mes += fontMainMap.forMenuBuildingTXT[21] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 22;
                }
                break;
        }
        return mes;
    }
    
    //---------------Functions-----------------------  
    void Start()
    {
        // Dust starts off, and Init turns it back on when the saved state needs it.
        constructionDust.emit = false;	
		Init();
	}
    void Update()
    {
        // Requests posted through static flags are handled before the timers advance, so a re-init
        // or fire attack takes effect in this frame.
        if (calculateGet == true)
        {
            Init();
            calculateGet = false;
        }

        //------------TIME BURN-------------------
        if (createRepearBuild == true)
        {
            BuildFireAttack();
            createRepearBuild = false;
        }


        if (startUpgrading == true)
        {
            // In burn state 2 the method returns here, so neither the upgrade timer nor the game
            // timer below advances in that frame.
            if (DragonSystem.build_burn_kazino == 2)
                return;
            timeNow += Time.deltaTime;

            // Burn state 1 is the repair countdown that BuildFireAttack sets up: it saved the
            // progress in DATA.time_burn_kazino and moved timeNow back by repearTime.
            if (DragonSystem.build_burn_kazino == 1)
            {
                //Сжигание не конечное
                if (DATA.time_burn_kazino == 0)
                {
                    // A saved value of zero means the fire came outside a running upgrade. timeNow
                    // climbs from minus repearTime to zero, and then the repair finishes and the
                    // upgrade timer stops.
                    if (timeNow >= DATA.time_burn_kazino)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, false, false, false);
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(true,false);
                    }
                }
                else //Если идет сжигание конечное
                {
                    // Once timeNow gets back to the saved progress, the repair ends with the dust
                    // on again. CompleteRepear sets the burn state to 0, so later frames take the
                    // normal branch. If the upgrade was already complete when the fire came,
                    // timeNow reaches upgradingTime in the same frame and CompleteUpdate also
                    // runs.
                    if (timeNow >= DATA.time_burn_kazino)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, false, true, false);
                        CompleteRepear(false,true);
                    }

                    if (timeNow >= upgradingTime[DATA.build_kazino])
                    {
                        CompleteUpdate();
                    }
                }

            }
            else
            {
                // Worked example at level 0: after 12 of 30 seconds the fraction is 0.4, so the
                // price is 60 percent of 50, which is 30 coins.
                coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[DATA.build_kazino], coinSpeedUpgrade[DATA.build_kazino]);

                if (timeNow >= upgradingTime[DATA.build_kazino])
                {
                    CompleteUpdate();
                }
            }
            
        }
        // The game timer counts down separately and runs whether or not an upgrade is active,
        // except in frames where burn state 2 returned early.
        if (accessNoGame)
        {
            timeGame -= Time.deltaTime;
            if (timeGame <= 0)
            {
                CompleteTimeDown();
            }
        }
    }
    /// <summary>
    /// Restores the timers from saved data. DATA.prodUpgrKazino selects the mode: 0 is idle, 1 is
    /// game timer only, 2 is upgrade only and 3 is both, matching which of accessNoGame and
    /// startUpgrading each case sets. In every mode the burn state then decides where timeNow
    /// resumes.
    /// </summary>
    private void Init()
	{
        switch (DATA.prodUpgrKazino)
        {
            case 0:
                startUpgrading = false;                        
                accessNoGame = false;
                if (DragonSystem.build_burn_kazino == 2)
                {
                    // In burn state 2, timeNow is parked at its saved value and the dust stays
                    // off.
                    timeNow = DATA.time_kazino;                    
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, false, true);
                }
                break;
            case 1:
                accessNoGame = true;
                startUpgrading = false;

                if (DragonSystem.build_burn_kazino == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, true, true);
                    // Parks timeNow repearTime seconds before the saved burn point, matching the
                    // state BuildFireAttack left behind.
                    timeNow = DATA.time_burn_kazino - repearTime;
                }
                else
                {
                    if (DragonSystem.build_burn_kazino == 1)
                    {
                        constructionDust.emit = true;
                        //Записать что этапа горения он НЕ дошел до конца!
                        if (DATA.time_burn_kazino == 0)                      
                        {
                            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, false, true);
                            // Resumes from the saved progress plus DATA.secondWork. If that
                            // already passes the zero burn point, the repair finishes at once.
                            timeNow = DATA.secondWork + DATA.time_kazino;

                            if (timeNow >= DATA.time_burn_kazino)
                            {
                                timeNow = 0;
                                CompleteRepear(true,false);
                            }
                        }
                    }
                }
                // Subtracting DATA.secondWork from the stored game time means a timer that has
                // already run out finishes here rather than in Update.
                timeGame = DATA.time_kazinoGame - DATA.secondWork;
                if (timeGame <= 0)
                {
                    CompleteTimeDown();
                }
                break;
            case 2:
                startUpgrading = true;
                constructionDust.emit = true;

                if (DragonSystem.build_burn_kazino == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, true, true);
                    constructionDust.emit = false;
                    timeNow =  DATA.time_burn_kazino - repearTime;
                }
                else
                {
                    if (DragonSystem.build_burn_kazino == 1)
                    {
                        //Записать что этапа горения он НЕ дошел до конца!
                        if (DATA.time_burn_kazino == 0)
                        {
                            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, false, true);
                            timeNow = DATA.secondWork + DATA.time_kazino;

                            if (timeNow >= DATA.time_burn_kazino)
                            {
                                timeNow = 0;
                                startUpgrading = false;
                                CompleteRepear(true,false);
                            }
                        }
                        else //Если этап сжигания конечный, то таймер фиксируется!
                        {
                            // With a saved burn point, progress resumes the same way. If enough
                            // time has built up, the repair and then the upgrade may both complete
                            // right away, in that order.
                            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, true, true);
                            timeNow = DATA.secondWork + DATA.time_kazino;

                            if (timeNow >= DATA.time_burn_kazino)
                            {
                                CompleteRepear(false,true);
                            }

                            if (timeNow >= upgradingTime[DATA.build_kazino])
                            {
                                CompleteUpdate();
                            }
                        }
                    }
                    else //Если сгорание небыло, то все по стандарту
                    {
                        // With no fire, progress resumes, and the upgrade finishes at once if its
                        // duration has already passed.
                        timeNow = DATA.secondWork + DATA.time_kazino;

                        if (timeNow >= upgradingTime[DATA.build_kazino])
                        {
                            CompleteUpdate();
                        }                       
                    }
                }
                 
                break;
            case 3:
                startUpgrading = true;
                accessNoGame = true;
                constructionDust.emit = true;

                // Mode 3 repeats mode 2's upgrade handling, and then also restores the game timer
                // the way mode 1 does.
                if (DragonSystem.build_burn_kazino == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, true, true);
                    constructionDust.emit = false;
                    timeNow = DATA.time_burn_kazino - repearTime;
                }
                else
                {
                    if (DragonSystem.build_burn_kazino == 1)
                    {
                        //Записать что этапа горения он НЕ дошел до конца!
                        if (DATA.time_burn_kazino == 0)
                        {
                            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, false, true);
                            timeNow = DATA.secondWork + DATA.time_kazino;

                            if (timeNow >= DATA.time_burn_kazino)
                            {
                                timeNow = 0;
                                startUpgrading = false;
                                CompleteRepear(true,false);
                            }
                        }
                        else//Если сгорание второе, то время обновление просто фиксируется
                        {
                            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, true, true);
                            timeNow = DATA.secondWork + DATA.time_kazino;

                            if (timeNow >= DATA.time_burn_kazino)
                            {
                                CompleteRepear(false,true);
                            }      

                            if (timeNow >= upgradingTime[DATA.build_kazino])
                            {
                                CompleteUpdate();
                            }
                        }   
                    }
                    else //Если сгорания небыло, то все по стандарту
                    {
                        timeNow = DATA.secondWork + DATA.time_kazino;

                        if (timeNow >= upgradingTime[DATA.build_kazino])
                        {
                            CompleteUpdate();
                        }
                    }
                }
                timeGame = DATA.time_kazinoGame - DATA.secondWork;
                if (timeGame <= 0)
                {
                    CompleteTimeDown();
                }
                break;
        }

        // The icon flag is raised only when neither a game timer nor a fire is active.
        if (accessNoGame == false && DragonSystem.build_burn_kazino == 0)
        {
            CompleteResourceUpgrade.showIcon = true;
        }
    }
    /// <summary>
    /// Stops the upgrade and clamps timeNow to the full duration, so progress reads as finished.
    /// compliteUpgrading stays true until BuildFireAttack or Reset clears it. If the casino's
    /// window is open, it is swapped for the completion view.
    /// </summary>
    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[DATA.build_kazino];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kazino)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }
        // Passes the same value 12 that every IconPicture call here uses.
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(12);
    }
    /// <summary>
    /// Ends the game timer and clamps timeGame to zero, so a negative remainder is not kept.
    /// </summary>
    private void CompleteTimeDown()
    {
        accessNoGame = false;
        CompleteResourceUpgrade.showIcon = true;
        timeGame = 0;
    }   
    /// <summary>
    /// Clears the fire. activeDust brings the construction dust back when an upgrade resumes. For
    /// an open casino window, powerReset chooses between closing it to game mode (true) and
    /// reopening the upgrade-progress view (false).
    /// </summary>
    public void CompleteRepear(bool powerReset,bool activeDust)
    {
        constructionDust.emit = activeDust;
        buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, false, false, false);
        // Set before the DragonSystem calls so that the visuals and the save both see the cleared
        // state; from the next frame, Update skips its burn branch.
        DragonSystem.build_burn_kazino = 0;
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kazino)
        {
            if (powerReset == false)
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
    /// Raises the level and saves it first, so the quest progress, analytics event and statistics
    /// below all see the new level. Reaching level 1 counts as a new building, and any higher level
    /// counts as an upgrade.
    /// </summary>
    public void LevelUp()
    {
        DATA.build_kazino++;
        DATA.SaveBuild();

        CompleteResourceUpgrade.showIcon = true;
        buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(12);

        buildUpgradeProduction.questionsMenu.AddProgressQuest(32, DATA.build_kazino);

        AnalyticsManager.SendEvent("Build:Casino:", DATA.build_kazino.ToString());

        if (DATA.build_kazino == 1)
        {
            StatisticGame.AddBuild();
        }
        else
        {
            StatisticGame.AddUpBuild();
        }
    }
    /// <summary>
    /// Clears the static upgrade state, which a new instance does not reset.
    /// </summary>
    public static void Reset()
    {
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0;
    }

    /// <summary>
    /// Rounds the remaining share of the cost up to a whole coin, then down to a multiple of 5, and
    /// never goes below 1. Example at level 0 with cost 50: after 29 of 30 seconds the remaining
    /// share is about 1.67, which rounds up to 2 and then down to 0, so the result is 1.
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int result = Mathf.CeilToInt((1 - persent) * cost);

        result = result / 5;
        result = result * 5;
        if (result == 0)
            result = 1;

        return result;
    }

    //--------TIME BURN----------------
    public void BuildFireAttack()
    {
        // A fire during a running or finished upgrade saves timeNow as the burn point, reopens the
        // upgrade and moves timeNow back by repearTime; Update's burn branch then counts the
        // repair up to that point. Example: at timeNow 1000 the burn point is 1000 and timeNow
        // becomes 980, so the repair takes 20 seconds.
        if (startUpgrading == true || compliteUpgrading == true)//останавливаем постройку (В работе, или Завершается)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            constructionDust.emit = false;

            startUpgrading = true;
            compliteUpgrading = false;
            DATA.time_burn_kazino = timeNow;
            timeNow -= repearTime;
        }
        else
        {
            // A burn point of zero marks a fire outside an upgrade. Starting from timeNow 0, the
            // repair runs from minus 20 up to zero.
            DATA.time_burn_kazino = 0;
            timeNow -= repearTime;
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(12, true, false, true);
        }

        // Saves the burn point so Init can resume the repair after a reload.
        DATA.SaveTimeBuildBurn();
    }
}
