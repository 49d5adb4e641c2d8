/*
 * Runs one building's production and upgrade timers, including a fire interrupt that must be
 * repaired, and checks the resources and prerequisites for the next upgrade. Awake fills the
 * per-level tables. Init rebuilds the running state from DATA when the scene starts, and again
 * whenever calculateGet is raised. Each frame, Update advances the shared static timeNow and calls
 * CompleteProduction, CompleteUpdate or CompleteRepear when a stored threshold is reached.
 * BuildFireAttack records where a running process was interrupted and rewinds timeNow by
 * repearTime, so the repair finishes once the timer climbs back to that point. The progress flags
 * and timeNow are static, so every instance shares them, and Reset clears them.
 */
using UnityEngine;
using Project.Script.Analytics;

public class Build_ribak : MonoBehaviour
{
    /// <summary>
    /// Production tables are read at index DATA.build_ribak - 1, so production needs a level from 1
    /// to 10. Level 1 reads entry 0, so it works for 60 seconds.
    /// </summary>
    [HideInInspector]
    public int[] timeWork;
    [HideInInspector]
    public int[] resurseGet;
    [HideInInspector]
    public int[] foodGet;
    [HideInInspector]
    public int[] coinSpeedGet;

    /// <summary>
    /// Static, so these flags are shared by all instances and written by other classes as well as
    /// this one.
    /// </summary>
    public static bool startProduction = false;
    public static bool compliteProduction = false;
    /// <summary>
    /// Counts seconds between feeding attempts while production runs unfed, and restarts from zero
    /// after each 3-second attempt.
    /// </summary>
    private float timerReplay = 0f;
    /// <summary>
    /// While production runs, Init and the feeding step set exactly one of these two. Fed
    /// production advances at full speed; unfed production advances at one tenth, unless a burn is
    /// pending.
    /// </summary>
    public bool productionEat = false;
    public bool productionNoEat = false;

    /// <summary>
    /// Upgrade tables are read at the current level DATA.build_ribak, so upgrading from level n
    /// uses entry n (0 to 9).
    /// </summary>
    [HideInInspector]
    public int[] upgradingTime; //время улучшения здания
    [HideInInspector]
    public int[] coinSpeedUpgrade; //цена на ускорение для улучшения здания

    /// <summary>
    /// Each Calculate method resets this to true before its checks, so every call overwrites the
    /// result of the previous one.
    /// </summary>
    [HideInInspector]
    public bool accessUpgrade;
    [HideInInspector]
    public bool accessUpgradeMaxLevel; //заблокировать кнопку улучшения, если превышен максимум уровня 

    public static bool startUpgrading = false;
    public static bool compliteUpgrading = false;

    /// <summary>
    /// These two tables are filled in Awake but not read anywhere in this class.
    /// </summary>
    [HideInInspector]
    public int[] expMaterialGet; //сумма опыта для материала, который получим выполнив строительство
    [HideInInspector]
    public int[] expBuildingGet; //сумма опыта для здания, который получим выполнив строительство

    /// <summary>
    /// Raising this makes the next Update rerun Init and then lower the flag.
    /// </summary>
    public static bool calculateGet = false; //произвести кольтуляцию стоимости ускорения, при выполнении условий

    /// <summary>
    /// Recalculated every production or upgrade frame while the burn state is not 1. It keeps its
    /// last value while a burn is pending.
    /// </summary>
    public int coinSpeedFactor;

    /// <summary>
    /// Elapsed seconds of whichever process is running. BuildFireAttack can push it below zero or
    /// below a completed total by subtracting repearTime.
    /// </summary>
    public static float timeNow = 0f; //этот параметр общий для Start и Upgrading

    public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;

    /// <summary>
    /// Raising this makes the next Update call BuildFireAttack once and then lower the flag.
    /// </summary>
    public static bool createRepearBuild = false;
    /// <summary>
    /// The repair rewinds timeNow by this many seconds, so the process must run this long again
    /// before the repair completes.
    /// </summary>
    public float repearTime = 60f;
    /// <summary>
    /// Replaced with a one-element array by CalculateNeedBuild for levels 3 to 5. For other levels
    /// it keeps whatever it held before.
    /// </summary>
    public byte[] IDNeedBuild; //ID типа здания
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    /// <summary>
    /// Set only when the castle check fails, so after a passing check it still holds the old text.
    /// </summary>
    public string needLevel;

    /// <summary>
    /// Update copies the static flags and DATA and DragonSystem values into these fields every
    /// frame. Nothing in this class reads them back.
    /// </summary>
    public bool startProductionC;
    public bool compliteProductionC;
    public bool startUpgradingC;
    public bool compliteUpgradingC;
    public byte proUpg;
    public byte burnRibak;
    public float timeBurnRibak;
    public float timeNowC;

    /// <summary>
    /// Fills all tables with ten entries. The production tables cover levels 1 to 10 and the
    /// upgrade tables cover levels 0 to 9.
    /// </summary>
    void Awake()
    {
        timeWork = new int[10] {
            60, 135, 250, 600, 1400, 2800, 4500, 6800, 8200, 10800
        };
        resurseGet = new int[10] {
            30, 60, 100, 200, 400, 700, 1000, 1400, 1600, 2000
        };
        foodGet = new int[10] {
            5, 8, 12, 20, 35, 60, 80, 120, 130, 150
        };
        coinSpeedGet = new int[10] {
            14, 30, 58, 140, 325, 650, 1050, 1585, 1910, 2520
        };

        upgradingTime = new int[] {
            15, 480, 3600, 7200, 10800, 14400, 21600, 28800, 36000, 43200
        };
        coinSpeedUpgrade = new int[] {
            25, 120, 850, 1700, 2500, 3400, 5000, 6700, 8400, 10000
        };

        expMaterialGet = new int[] {
            2, 4, 6, 8, 10, 12, 15, 20, 25, 30
        };
        expBuildingGet = new int[] {
            400, 500, 600, 700, 800, 950, 1100, 1250, 1400, 1600
        };
    }

    /// <summary>
    /// Returns a new 12-entry cost array for the current level, in the order CalculateAccess checks
    /// against DATA.resLog through DATA.resCoins. Any level outside 0 to 9, such as 10, returns the
    /// all-zero array created first.
    /// </summary>
    public int[] GetResourseForUpgrade()
    {
        int[] temp = new int[12];

        switch (DATA.build_ribak)
        {
            case 0:
                temp = new int[] { 150, 35, 130, 30, 0, 0, 0, 0, 0, 0, 0, 0 };
                break;
            case 1:
                temp = new int[] { 300, 100, 270, 100, 150, 0, 0, 0, 0, 0, 200, 0 };
                break;
            case 2:
                temp = new int[] { 700, 150, 500, 150, 300, 0, 0, 0, 0, 0, 650, 0 };
                break;
            case 3:
                temp = new int[] { 1000, 200, 600, 150, 300, 50, 20, 0, 0, 0, 750, 0 };
                break;
            case 4:
                temp = new int[] { 1000, 350, 750, 250, 500, 150, 100, 0, 0, 0, 1000, 0 };
                break;
            case 5:
                temp = new int[] { 1000, 500, 800, 300, 800, 250, 150, 0, 0, 0, 1200, 0 };
                break;
            case 6:
                temp = new int[] { 2000, 400, 1300, 250, 600, 300, 200, 0, 0, 0, 2500, 0 };
                break;
            case 7:
                temp = new int[] { 1500, 500, 1800, 400, 0, 250, 200, 0, 0, 30, 3600, 0 };
                break;
            case 8:
                temp = new int[] { 0, 500, 1800, 400, 0, 200, 300, 150, 0, 30, 5000, 0 };
                break;
            case 9:
                temp = new int[] { 0, 600, 2500, 650, 0, 0, 400, 170, 120, 70, 4400, 0 };
                break;
        }//switch

        return temp;
    }//GetResourseForUpgrade

    /// <summary>
    /// Same layout and level handling as GetResourseForUpgrade, with the smaller amounts charged to
    /// repair the building.
    /// </summary>
    public int[] GetResourseForRepear()
    {
        int[] temp = new int[12];

        switch (DATA.build_ribak)
        {
            case 0:
                temp = new int[] { 30, 10, 30, 8, 0, 0, 0, 0, 0, 0, 0, 0 };
                break;
            case 1:
                temp = new int[] { 45, 15, 40, 15, 25, 0, 0, 0, 0, 0, 30, 0 };
                break;
            case 2:
                temp = new int[] { 100, 23, 75, 23, 45, 0, 0, 0, 0, 0, 100, 0 };
                break;
            case 3:
                temp = new int[] { 150, 30, 90, 23, 45, 0, 0, 0, 0, 0, 115, 0 };
                break;
            case 4:
                temp = new int[] { 150, 53, 110, 40, 75, 0, 0, 0, 0, 0, 150, 0 };
                break;
            case 5:
                temp = new int[] { 150, 75, 120, 45, 120, 0, 0, 0, 0, 0, 180, 0 };
                break;
            case 6:
                temp = new int[] { 300, 60, 195, 40, 90, 0, 0, 0, 0, 0, 375, 0 };
                break;
            case 7:
                temp = new int[] { 300, 75, 270, 60, 0, 0, 0, 0, 5, 0, 540, 0 };
                break;
            case 8:
                temp = new int[] { 0, 75, 270, 60, 0, 0, 0, 0, 10, 0, 750, 0 };
                break;
            case 9:
                temp = new int[] { 0, 90, 375, 100, 0, 0, 0, 0, 20, 0, 660, 0 };
                break;
        }//switch

        return temp;
    }//GetResourseForRepear

    /// <summary>
    /// Compares each of the first 12 entries with its matching DATA stock. Any entry above its
    /// stock clears the result. The result is both stored in accessUpgrade and returned. The array
    /// must hold at least 12 entries.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        accessUpgrade = true;

        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                case 0:
                    // A zero requirement is skipped, so it never blocks, even if that stock is
                    // negative.
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resLog) accessUpgrade = false;
                    break;
                case 1:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resLumber) accessUpgrade = false;
                    break;
                case 2:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resStone) accessUpgrade = false;
                    break;
                case 3:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resBlock) accessUpgrade = false;
                    break;
                case 4:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resClay) accessUpgrade = false;
                    break;
                case 5:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resClayware) accessUpgrade = false;
                    break;
                case 6:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resMetal) accessUpgrade = false;
                    break;
                case 7:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resGold) accessUpgrade = false;
                    break;
                case 8:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resDiamond) accessUpgrade = false;
                    break;
                case 9:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resRing) accessUpgrade = false;
                    break;
                case 10:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resFood) accessUpgrade = false;
                    break;
                case 11:
                    if (massiveRes[i] == 0) break;
                    if (massiveRes[i] > DATA.resCoins) accessUpgrade = false;
                    break;
            }//switch
        }

        return accessUpgrade;
    }//CalculateAccess

    /// <summary>
    /// Sets accessUpgrade from the castle level required for the current building level. Level 0
    /// needs castle 2, and level n from 1 to 9 needs castle 2n+1 (for example, level 4 needs 9).
    /// Level 10 blocks the upgrade outright and raises accessUpgradeMaxLevel.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;

        switch (DATA.build_ribak)
        {
            case 0:
                if (DATA.levelCastle < 2)
                {
                    accessUpgrade = false;
                    needLevel = "2";
                }
                break;
            case 1:
                if (DATA.levelCastle < 3)
                {
                    accessUpgrade = false;
                    needLevel = "3";
                }
                break;
            case 2:
                if (DATA.levelCastle < 5)
                {
                    accessUpgrade = false;
                    needLevel = "5";
                }
                break;
            case 3:
                if (DATA.levelCastle < 7)
                {
                    accessUpgrade = false;
                    needLevel = "7";
                }
                break;
            case 4:
                if (DATA.levelCastle < 9)
                {
                    accessUpgrade = false;
                    needLevel = "9";
                }
                break;
            case 5:
                if (DATA.levelCastle < 11)
                {
                    accessUpgrade = false;
                    needLevel = "11";
                }
                break;
            case 6:
                if (DATA.levelCastle < 13)
                {
                    accessUpgrade = false;
                    needLevel = "13";
                }
                break;
            case 7:
                if (DATA.levelCastle < 15)
                {
                    accessUpgrade = false;
                    needLevel = "15";
                }
                break;
            case 8:
                if (DATA.levelCastle < 17)
                {
                    accessUpgrade = false;
                    needLevel = "17";
                }
                break;
            case 9:
                if (DATA.levelCastle < 19)
                {
                    accessUpgrade = false;
                    needLevel = "19";
                }
                break;
            // accessUpgradeMaxLevel is only ever set here and is not cleared by this class.
            case 10:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;
                break;
        }//switch
    }//CalculateNeedBuildLevel

    /// <summary>
    /// Only levels 3, 4 and 5 have an extra building prerequisite. For every other level this
    /// returns an empty string and leaves accessUpgrade true.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string needBuild = string.Empty;

        switch (DATA.build_ribak)
        {
            case 3:
                // The array is allocated even when the prerequisite is met, in which case its
                // single entry stays 0.
                IDNeedBuild = new byte[1];
                if (DATA.build_geolog < 4)
                {
                    accessUpgrade = false;
                    // The message joins the required building's text entry, its required level and
                    // a trailing text entry from the same table.
                    needBuild = fontMainMap.forMenuBuildingTXT[6] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 6;
                }
                break;
            case 4:
                IDNeedBuild = new byte[1];
                if (DATA.build_liteiniy < 3)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[7] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 9;
                }
                break;
            case 5:
                IDNeedBuild = new byte[1];
                if (DATA.build_uvelirnaya < 1)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[21] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 22;
                }
                break;
        }//switch

        return needBuild;
    }//CalculateNeedBuild

    // Use this for initialization
    void Start()
    {
        // Turns the dust off before Init, which turns it back on for states that need it.
        constructionDust.emit = false;
        Init();
    }//Start

    void Update()
    {
        startProductionC = startProduction;
        compliteProductionC = compliteProduction;
        startUpgradingC = startUpgrading;
        compliteUpgradingC = compliteUpgrading;
        proUpg = DATA.prodUpgrRibak;
        burnRibak = DragonSystem.build_burn_ribak;
        timeNowC = timeNow;
        timeBurnRibak = DATA.time_burn_ribak;

        // Init runs before the production and upgrade blocks below, so they already see the
        // rebuilt timeNow and flags in the same frame.
        if (calculateGet)
        {
            Init();
            calculateGet = false;
        }//if

        if (createRepearBuild)
        {
            BuildFireAttack();
            createRepearBuild = false;
        }//if

        #region Производство
        if (startProduction)
        {
            // Returning here also skips the upgrade block for this frame, so the burn state 2
            // freezes every timer.
            if (DragonSystem.build_burn_ribak == 2) return; //Не обрабатывать таймер пока происходит процесс ремонта

            if (productionEat)
            {
                timeNow += Time.deltaTime;
            }//if
            else if (productionNoEat)
            {
                // While unfed, a feeding attempt happens every 3 seconds. At level 1, 5 food is
                // taken if at least 5 is stocked, and production switches to the fed, full-speed
                // mode.
                timerReplay += Time.deltaTime;

                if (timerReplay >= 3f)
                {
                    timerReplay = 0f;
                    if (DATA.resFood >= foodGet[DATA.build_ribak - 1])
                    {
                        productionEat = true;
                        productionNoEat = false;
                        DATA.resFood -= foodGet[DATA.build_ribak - 1];
                        DATA.eat_ribak = 1;
                        UpPanelOptions.updateEat = true;
                        UpPanelOptions.createFoodIcon = true;
                        UpPanelOptions.IDBuild = 3;
                        DATA.SaveResources();
                    }//if
                }//if

                // Any nonzero burn state reaching this line is 1, because state 2 returned above.
                // A pending repair therefore removes the unfed slowdown.
                if (DragonSystem.build_burn_ribak > 0)
                {
                    timeNow += Time.deltaTime; //нормальная скорость процесса - горим
                }//if
                else
                {
                    // Unfed production at level 1, with a 60-second work time, takes 600 real
                    // seconds to finish at this rate.
                    timeNow += Time.deltaTime * 0.1f; //замедленый процесс - не кормленый рыбак
                }
            }//if

            #region Проверим, нужно включить ремонт или нет
            if (DragonSystem.build_burn_ribak == 1)
            {
                // When the stored burn point is zero, reaching it completes the repair with a
                // reset: production stops, the timer clears and the window returns to the game
                // screen, instead of resuming.
                if (DATA.time_burn_ribak == 0)
                {//Горит в самом начале рождения
                    if (timeNow >= DATA.time_burn_ribak)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, false, false, false);
                        timeNow = 0;
                        startProduction = false;
                        CompleteRepear(true, true, false);
                    }//if
                }//if
                else
                {//обычно-нормальный горящий ремонт
                    // This completes the repair without stopping production. It sets the burn
                    // state to 0, so later frames go to the plain branch below.
                    if (timeNow >= DATA.time_burn_ribak) //если пришло время ремонта - выполнить
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, false, true, false);
                        CompleteRepear(true, false, false);
                    }//if

                    // Checked in the same frame, so production can finish right after the repair
                    // completes.
                    if (timeNow >= timeWork[DATA.build_ribak - 1])
                    {
                        CompleteProduction();
                    }//if
                }//else
            }//if
            else
            {
                // The fraction done decides the remaining coin cost. At level 1, halfway (30 of 60
                // s) with a cost of 14 gives 5.
                coinSpeedFactor = GetSpeedUpFactor(timeNow / timeWork[DATA.build_ribak - 1], coinSpeedGet[DATA.build_ribak - 1]);

                if (timeNow >= timeWork[DATA.build_ribak - 1])
                {
                    CompleteProduction();
                }//if
            }//else
            #endregion
        }//if
        #endregion

        #region Улучшение
        if (startUpgrading)
        {
            if (DragonSystem.build_burn_ribak == 2) return; //Не обрабатывать таймер пока происходит процесс ремонта

            // Upgrades have no food mode, so the timer always advances at full speed.
            timeNow += Time.deltaTime;

            #region Проверим, нужно включить ремонт или нет
            if (DragonSystem.build_burn_ribak == 1)
            {
                if (DATA.time_burn_ribak == 0)
                {//Горит в самом начале рождения
                    if (timeNow >= DATA.time_burn_ribak)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, false, false, false);
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(false, true, false);
                    }//if
                }//if
                else
                {//обычно-нормальный горящий ремонт
                    if (timeNow >= DATA.time_burn_ribak) //если пришло время ремонта - выполнить
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, false, true, false);
                        // Unlike the production case, the dust is switched back on because the
                        // upgrade is still in progress after the repair.
                        CompleteRepear(false, false, true);
                    }//if

                    // Indexed by the current level, because the level is only raised later through
                    // LevelUp.
                    if (timeNow >= upgradingTime[(int)DATA.build_ribak])
                    {
                        CompleteUpdate();
                    }//if
                }//else
            }//if
            else
            {
                coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[(int)DATA.build_ribak], coinSpeedUpgrade[(int)DATA.build_ribak]);

                if (timeNow >= upgradingTime[(int)DATA.build_ribak])
                {
                    CompleteUpdate();
                }//if
            }//else
            #endregion
        }//if
        #endregion
    }//Update

    //при входе в меню или при входе игрока на свою базу, произвести одну из ниже перечисленных инструкций

    void Init()
    {
        // DATA.prodUpgrRibak selects the restored state: 0 leaves both processes stopped, 1
        // restarts production, and 2 restarts the upgrade.
        switch (DATA.prodUpgrRibak)
        {
            case 0://ничего не делается
                startProduction = false;
                startUpgrading = false;
                if (DragonSystem.build_burn_ribak == 2)
                {
                    // In the idle state the burn state 2 only restores the timer and the icons. No
                    // process flag is set here.
                    timeNow = DATA.time_ribak;
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, false, true);
                }//if
                break;
            case 1://идет производство
                startProduction = true;
                startUpgrading = false;

                if (DragonSystem.build_burn_ribak == 2) //горение сейчас выполняется
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, true, true);
                    // Rebuilds the rewound value that BuildFireAttack produced, with timeNow
                    // sitting repearTime seconds before the burn point.
                    timeNow = DATA.time_burn_ribak - repearTime;

                    if (DATA.eat_ribak == 0)
                    {
                        productionEat = false; productionNoEat = true;
                    }//if
                    else
                    {
                        productionEat = true; productionNoEat = false;
                    }//else
                }//if
                else if (DragonSystem.build_burn_ribak == 1) //горит и ремонт начнется
                {
                    constructionDust.emit = true;

                    if (DATA.time_burn_ribak == 0)
                    {//Горит в самом начале рождения
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, false, true);
                        // The fed or unfed mode is not chosen here, because reaching the zero burn
                        // point immediately cancels production below.
                        timeNow = DATA.secondWork + DATA.time_ribak;

                        if (timeNow >= DATA.time_burn_ribak)
                        {
                            timeNow = 0;
                            startProduction = false;
                            CompleteRepear(true, true, false);
                        }//if
                    }//if
                    else
                    {//обычный горящий вариант
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, true, true);
                        if (DATA.eat_ribak == 0)
                        {
                            // The 0.1 scale matches the one-tenth rate Update applies to unfed
                            // production, so the stored time resumes at the same pace.
                            timeNow = DATA.secondWork * 0.1f + DATA.time_ribak; //замедлили время в десять раз если не ели

                            productionEat = false; productionNoEat = true;
                        }//if
                        else
                        {
                            timeNow = DATA.secondWork + DATA.time_ribak;
                            productionEat = true; productionNoEat = false;
                        }//else

                        // The repair is checked before completion, so both can happen during one
                        // Init.
                        if (timeNow >= DATA.time_burn_ribak) CompleteRepear(true, false, false); //включить ремонт таймером

                        if (timeNow >= timeWork[DATA.build_ribak - 1])
                        {
                            CompleteProduction();
                        }//if
                    }//if
                }//if
                else
                {
                    if (DATA.eat_ribak == 0)
                    {
                        timeNow = DATA.secondWork * 0.1f + DATA.time_ribak; //замедлили время в десять раз если не ели

                        productionEat = false; productionNoEat = true;
                    }//if
                    else
                    {
                        timeNow = DATA.secondWork + DATA.time_ribak;
                        productionEat = true; productionNoEat = false;
                    }//else

                    if (timeNow >= timeWork[DATA.build_ribak - 1])
                    {
                        CompleteProduction();
                    }//if
                }//else
                break;
            case 2://идет улучшение
                startProduction = false;
                startUpgrading = true;

                constructionDust.emit = true;

                if (DragonSystem.build_burn_ribak == 2) //горение сейчас выполняется
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, true, true);
                    constructionDust.emit = false;

                    // The upgrade resumes repearTime seconds before the burn point, just as
                    // production does above.
                    timeNow = DATA.time_burn_ribak - repearTime;
                }//if
                else if (DragonSystem.build_burn_ribak == 1) //горит и ремонт начнется
                {
                    if (DATA.time_burn_ribak == 0)
                    {//Горит в самом начале рождения
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_ribak;
                        if (timeNow >= DATA.time_burn_ribak)
                        {
                            timeNow = 0;
                            startUpgrading = false;
                            CompleteRepear(false, true, false);
                        }//if
                    }//if
                    else
                    {//обычный горящий вариант
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, true, true);
                        timeNow = DATA.secondWork + DATA.time_ribak;

                        if (timeNow >= DATA.time_burn_ribak) CompleteRepear(false, false, true); //включить ремонт таймером

                        if (timeNow >= upgradingTime[(int)DATA.build_ribak])
                        {
                            CompleteUpdate();
                        }//if
                    }//else
                }//if
                else
                {
                    // With no burn, the upgrade time is rebuilt directly, and it may finish at
                    // once if it is already overdue.
                    timeNow = DATA.secondWork + DATA.time_ribak;

                    if (timeNow >= upgradingTime[(int)DATA.build_ribak])
                    {
                        CompleteUpdate();
                    }//if
                }//else
                break;
        }//switch
    }//Init

    //Испоняетяс когда время производства подошло к концу
    public void CompleteProduction()
    {
        // Clamps timeNow to the full work time and clears both food modes. The completion window
        // opens only if this building is the one currently selected.
        startProduction = false;
        compliteProduction = true;
        timeNow = timeWork[DATA.build_ribak - 1];

        productionEat = false;
        productionNoEat = false;

        SystemBuild.calculateProcessUpgrading = true;
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.ribak)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowProdComplete();
            buildUpgradeProduction.UpdateInfoWindowProdComplete();
        }//if
        // Quest progress is credited with this level's produced amount, read from the same
        // level-minus-one index.
        buildUpgradeProduction.questionsMenu.AddProgressQuest(16, resurseGet[DATA.build_ribak - 1]);
    }//CompleteProduction

    //Испоняетяс когда время улучшения подошло к концу
    public void CompleteUpdate()
    {
        // Clamps timeNow to the upgrade time and stops the dust. The level itself is not raised
        // here.
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[(int)DATA.build_ribak];

        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;

        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.ribak)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }//if

        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(4);
    }//Complite

    //Выполняется в случае каких либо факторов
    public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
    {
        // This switches off the repair icon and sets the burn state to 0. It saves and then
        // re-reads the fire data, and refreshes the open window only when this building is
        // selected.
        constructionDust.emit = activeDust;

        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, false, false, false);

        // Clearing the burn state is what lets later Update frames take the non-burning branches.
        DragonSystem.build_burn_ribak = 0;
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(47, 1);

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.ribak)
        {
            // powerReset false reopens the matching progress window. True closes it and returns to
            // the game screen.
            if (!powerReset)
            {//таймер ремонта просто заканчивается, без окончания всего процесса       
                buildUpgradeProduction.CloseWindow(false);

                if (prodVsUpgr)
                {
                    buildUpgradeProduction.ShowProdProcess();
                    buildUpgradeProduction.UpdateInfoWindowProdProcess();
                }//if
                else
                {
                    buildUpgradeProduction.ShowBuildProgress();
                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
                }//else
            }//if
            else
            {//таймер обнулили и выгоняем на главный экран                
                buildUpgradeProduction.CloseWindow(true);
                Control.PanelNow = Control.Window.GameMode;
            }//else
        }//if

        StatisticGame.AddRepBuild();
    }//CompliteRepear

    public void LevelUp()
    {
        // Raises and saves the level, then notifies the message, quest and analytics systems.
        // Reaching level 1 counts as a new building, and any higher level counts as an upgrade.
        DATA.build_ribak++;
        DATA.SaveBuild();

        buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(4);
        buildUpgradeProduction.questionsMenu.AddProgressQuest(24, DATA.build_ribak);

        AnalyticsManager.SendEvent("Build:Ribak:", DATA.build_ribak.ToString());
        if (DATA.build_ribak == 1)
            StatisticGame.AddBuild();
        else
            StatisticGame.AddUpBuild();
    }//LevelUp

    /// <summary>
    /// Clears only the static progress state and the fed flag. Per-instance fields such as
    /// productionEat keep their values.
    /// </summary>
    public static void Reset()
    {
        startProduction = false;
        compliteProduction = false;

        startUpgrading = false;
        compliteUpgrading = false;

        timeNow = 0;

        DATA.eat_ribak = 0;
    }//Reset

    /// <summary>
    /// Converts the unfinished fraction into a coin price, rounded down to a multiple of 5 with a
    /// minimum of 1. For example, 10% done with cost 14 gives a ceiling of 12.6, which is 13, and
    /// rounds down to 10.
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int temp;

        temp = Mathf.CeilToInt((1f - persent) * cost);

        // Integer division followed by multiplication drops the remainder, so 13 becomes 10 and 4
        // becomes 0.
        temp /= 5;
        temp *= 5;

        // A result of 0, or any other value rounded to 0, is raised to 1, so the speed-up price is
        // at least 1.
        if (temp == 0) temp = 1;

        return temp;
    }//GetSpeedUpFactor

    /// <summary>
    /// Records where the running process was interrupted and rewinds timeNow by repearTime. A
    /// finished process is reopened so the repair can be replayed through it. The burn point is
    /// saved at the end.
    /// </summary>
    public void BuildFireAttack()
    {
        if (startProduction || compliteProduction)
        {//запишем где было прерывание производства
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, true, true);

            SystemBuild.calculateProcessUpgrading = true;

            // Production that had already finished is restarted in the fed mode, so it replays at
            // full speed.
            if (compliteProduction) productionEat = true;

            startProduction = true;
            compliteProduction = false;

            // For example, production interrupted at timeNow 100 stores 100 as the burn point and
            // continues from 40. After 60 more seconds of progress, the repair completes.
            DATA.time_burn_ribak = timeNow;
            timeNow -= repearTime;
        }//if
        else if (startUpgrading || compliteUpgrading)
        {//запишем где было прерывание улучшения
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, true, true);

            SystemBuild.calculateProcessUpgrading = true;
            constructionDust.emit = false;

            startUpgrading = true;
            compliteUpgrading = false;

            DATA.time_burn_ribak = timeNow;
            timeNow -= repearTime;
        }//if
        else
        {//писать ничего ненадо, просто запустим таймер ремонта
            // With nothing running, the burn point is 0. The same comparison then completes the
            // repair once timeNow climbs back from minus repearTime to zero.
            DATA.time_burn_ribak = 0;
            timeNow -= repearTime;
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, true, false, true);
        }//else

        // Saving here stores the new burn point, which Init and Update later compare against.
        DATA.SaveTimeBuildBurn();
    }//BuildFireAttack
}//Build_ribak
