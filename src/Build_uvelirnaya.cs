/*
 * Runs one building's production and upgrade cycle from per-level tables and the shared DATA save
 * state. Awake fills ten-entry tables. Init runs from Start and again whenever calculateGet is
 * raised; it reads DATA.prodUpgrUvelirnaya and rebuilds the static timeNow from saved and offline
 * seconds. Update then advances timeNow each frame and calls CompleteProduction or CompleteUpdate
 * once the level's duration is reached. Dragon fire is tracked through
 * DragonSystem.build_burn_uvelirnaya and DATA.time_burn_uvelirnaya: BuildFireAttack rewinds
 * timeNow by repearTime, and CompleteRepear clears the fire once the clock catches up. The three
 * Calculate methods gate upgrades on stock, castle level and other buildings' levels, each writing
 * its verdict to the shared accessUpgrade field.
 */
using UnityEngine;
using Project.Script.Analytics;

/// <summary>
/// Most process state lives in static fields, so every instance of this component shares one
/// timeNow and one set of start/complete flags.
/// </summary>
public class Build_uvelirnaya : MonoBehaviour
{
    /// <summary>
    /// Production seconds per level, read at index DATA.build_uvelirnaya - 1, so production needs
    /// level 1 or above; level n lasts 1800·n seconds.
    /// </summary>
    [HideInInspector]
    public int[] timeWork;                  // массив времен работы до получения результата                      
    /// <summary>
    /// Like timeWork, this and the next four tables are filled in Awake and indexed by level minus
    /// one.
    /// </summary>
    [HideInInspector]
    public int[] resurseNeedGold;           // массив затрат на производство (золото)      
    [HideInInspector]
    public int[] resurseNeedDiam;           // массив затрат на производство (алмазы)
    [HideInInspector]
    public int[] resurseGet;                // массив с добываемым количеством ресурса
    /// <summary>
    /// Food deducted in Update when a run without food finds enough stock and switches to eating.
    /// </summary>
    [HideInInspector]
    public int[] foodGet;                   // массив еды для производства ресурса
    /// <summary>
    /// Full speed-up price for a run; GetSpeedUpFactor scales it by the fraction of the run still
    /// left.
    /// </summary>
    [HideInInspector]
    public int[] coinSpeedGet;              // массив стоимости ускорения производства

    /// <summary>
    /// Set by CompleteProduction and cleared by BuildFireAttack or Reset; being static, it is
    /// shared by every instance.
    /// </summary>
    public static bool compliteProduction;  // производсто закончено!

    /// <summary>
    /// Accumulates frame time while production runs without food; at 3 seconds it resets to 0 and
    /// the food stock is checked again.
    /// </summary>
    private float timerReplay;              // таймер для перезаведения производства

    /// <summary>
    /// Init and Update set these two as a pair, one true and one false. Eating advances timeNow at
    /// full rate; not eating advances it at one tenth, unless the building is burning. Init picks
    /// between them from DATA.eat_uvelirnaya.
    /// </summary>
    public bool productionEat;              // производство закончится съедением еды
    public bool productionNoEat;            // производство закончится переключением на производство без еды

    [HideInInspector]
    public int[] upgradingTime;             // массив времени обновлений
    [HideInInspector]
    public int[] coinSpeedUpgrade;          // массив стоимости ускорения обновления

    /// <summary>
    /// Written by CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild. Each of them
    /// first resets it to true, so it reflects only the last of them called.
    /// </summary>
    [HideInInspector]
    public bool accessUpgrade;              // доступ к улучшению
    /// <summary>
    /// Set to true by CalculateNeedBuildLevel at level 10; nothing in this class sets it back to
    /// false.
    /// </summary>
    [HideInInspector]
    public bool accessUpgradeMaxLevel;      // дотигнут максимальный уровень улучшения

    /// <summary>
    /// Init sets startProduction and startUpgrading from the saved mode, the Complete methods swap
    /// a start flag for its complite flag, and Reset clears all four.
    /// </summary>
    public static bool startUpgrading;      // начали обновление
    public static bool compliteUpgrading;   // закончили обновление

    /// <summary>
    /// Ten-entry rating tables filled in Awake.
    /// </summary>
    [HideInInspector]
    public int[] expMaterialGet;          // массив влияния на рейтинг в зависимости от количества ресурса
    [HideInInspector]
    public int[] expBuildingGet;          // массив влияния на рейтинг в зависимости от уровня здания


    /// <summary>
    /// Polled by Update: when true, Init re-reads the saved state and the flag is cleared in the
    /// same frame.
    /// </summary>
    public static bool calculateGet;        // произошел пересчет производства

    /// <summary>
    /// Current speed-up price, refreshed in each frame of an unburnt run by GetSpeedUpFactor; it
    /// keeps its last value once the run ends.
    /// </summary>
    public int coinSpeedFactor;             // стоимость ускорения в монетах
    /// <summary>
    /// Elapsed seconds of the current production or upgrade. Being static, it is one clock for the
    /// whole class, compared against timeWork, upgradingTime and DATA.time_burn_uvelirnaya.
    /// </summary>
    public static float timeNow;            // текущее время

    /// <summary>
    /// Emission is switched on for upgrades and for some repair paths, and off on completion or
    /// while the burn state is 2.
    /// </summary>
    public ParticleEmitter constructionDust;        // облачко стигаемого ресурса при строительстве/обновлении

    /// <summary>
    /// The Complete and repair methods switch windows only when its currentBuild is this building.
    /// </summary>
    public BuildUpgradeProduction buildUpgradeProduction;       // управление окнами

    [HideInInspector]
    public bool resDouble1;             // двойной ресурс (1 строка определения ресурса)
    [HideInInspector]
    public bool resDouble2;             // двойной ресурс (2 строка определения ресурса)
    [HideInInspector]
    public bool resOne;                 // одиночный ресурс

    
    /// <summary>
    /// Seconds by which BuildFireAttack and Init set timeNow behind the burn mark; at full rate,
    /// that is how long the repair takes to catch up.
    /// </summary>
    public float repearTime = 20f;        // время ремонта здания

    /// <summary>
    /// Polled by Update, which runs BuildFireAttack once and then clears it.
    /// </summary>
    public static bool createRepearBuild;

    /// <summary>
    /// Recreated by CalculateNeedBuild with one slot per prerequisite of the current level; unmet
    /// prerequisites get a building ID and met ones stay 0.
    /// </summary>
    public byte[] IDNeedBuild;

    /// <summary>
    /// Supplies the building names used by CalculateNeedBuild; entry 26 is appended after each
    /// required level.
    /// </summary>
    public FontMainMap fontMainMap;

    public PointForUI pointForUI;

    /// <summary>
    /// Castle level text set by CalculateNeedBuildLevel only when the castle is too low; otherwise
    /// it keeps its previous value.
    /// </summary>
    public string needLevel;

    /// <summary>
    /// Fills every table with ten entries, one per level. Example for level 3 production (index 2):
    /// 5400 s of work, 9 gold, 20 diamonds, 20 produced, 530 food, and 420·3 = 1260 coins to skip.
    /// </summary>
    void Awake()
    {
        timeWork = new int[] { 1800, 3600, 5400, 7200, 9000, 10800, 12600, 14400, 16200, 18000 };        // производство
        resurseNeedGold = new int[] { 3, 6, 9, 12, 17, 22, 27, 31, 35, 40 };                              // производство
        resurseNeedDiam = new int[] { 5, 12, 20, 30, 40, 50, 60, 72, 88, 100 };                           // производство
        resurseGet = new int[] { 5, 12, 20, 30, 40, 50, 60, 72, 88, 100 };                                // производство
        foodGet = new int[] { 185, 370, 530, 690, 860, 1000, 1140, 1250, 1400, 1500 };                    // производство
        coinSpeedGet = new int[] { 420, 840, 1260, 1680, 2100, 2520, 2940, 3360, 3780, 4200 };                // производство

        // An upgrade from level n uses index n: building from level 0 takes 7200 s and costs 1700
        // coins to skip.
        upgradingTime = new int[] { 7200, 10800, 14400, 18000, 21600, 25200, 28800, 32400, 36000, 43200 };    // обновление
        coinSpeedUpgrade = new int[] { 1700, 2500, 3400, 4200, 5000, 5900, 6700, 7500, 8400, 10000 };         // обновление

        expMaterialGet = new int[] { 20, 25, 30, 40, 50, 60, 70, 80, 90, 100 };                           // рейтинг (добыча ресурса)
        expBuildingGet = new int[] { 2000, 2150, 2300, 2450, 2600, 2750, 2950, 3150, 3350, 3600 };                   // рейтинг (получение еды)
    }

    // расчет массива ресурсов, необходимых для обновления
    public int[] GetResourseForUpgrade()
    {
        // Picks a twelve-slot cost row by current level, in the slot order CalculateAccess checks:
        // resLog, resLumber, resStone, resBlock, resClay, resClayware, resMetal, resGold,
        // resDiamond, resRing, resFood, resCoins. A level outside 0–9 leaves the twelve zeros,
        // which CalculateAccess accepts as affordable. Example: level 0 asks 2500 log, 500 lumber,
        // 2000 stone, 400 block, 600 clay and 150 metal.
        int[] resourseForUpgrade = new int[12];

        switch (DATA.build_uvelirnaya)
        {
            // прокачка 1
            case 0:
                resourseForUpgrade = new int[12] { 2500, 500, 2000, 400, 600, 0, 150, 0, 0, 0, 0, 0 };

                break;

            // прокачка 2
            case 1:
                resourseForUpgrade = new int[12] { 3500, 600, 3000, 500, 800, 0, 160, 0, 0, 0, 0, 0 };

                break;

            // прокачка 3
            case 2:
                resourseForUpgrade = new int[12] { 4000, 700, 4000, 600, 0, 80, 160, 75, 0, 0, 0, 0 };

                break;

            // прокачка 4
            case 3:
                resourseForUpgrade = new int[12] { 5000, 750, 5000, 700, 0, 0, 180, 100, 30, 0, 0, 0 };

                break;

            // прокачка 5
            case 4:
                resourseForUpgrade = new int[12] { 5200, 750, 5100, 700, 1000, 0, 200, 150, 100, 0, 0, 0 };

                break;

            // прокачка 6
            case 5:
                // From level 5 the log and stone slots (0 and 2) drop to zero, and levels 5 and 6
                // charge food in slot 10: 8000, then 6000.
                resourseForUpgrade = new int[12] { 0, 1000, 0, 900, 1500, 0, 300, 250, 150, 0, 8000, 0 };

                break;

            // прокачка 7
            case 6:
                resourseForUpgrade = new int[12] { 0, 1200, 0, 1200, 2000, 200, 350, 300, 200, 0, 6000, 0 };

                break;

            // прокачка 8
            case 7:
                resourseForUpgrade = new int[12] { 0, 1400, 0, 1400, 2000, 400, 400, 400, 350, 100, 0, 0 };

                break;

            // прокачка 9
            case 8:
                resourseForUpgrade = new int[12] { 0, 1500, 0, 1500, 2500, 500, 500, 500, 500, 0, 0, 0 };

                break;

            // прокачка 10
            case 9:
                resourseForUpgrade = new int[12] { 0, 2000, 0, 2000, 0, 1000, 600, 600, 0, 100, 0, 0 };

                break;
        }
        return resourseForUpgrade;
    }


    // расчет ресурсов, необходимых для ремонта
    public int[] GetResourseForRepear()
    {
        // Same twelve-slot layout as the upgrade row, chosen by current level; out-of-range levels
        // again give all zeros. At levels 0 and 1 the first five slots are 15% of the upgrade row
        // (2500 log → 375, 3500 → 525), while metal is not charged.
        int[] resourseForRepear = new int[12];

        switch (DATA.build_uvelirnaya)
        {
            // прокачка 1
            case 0:
                resourseForRepear = new int[12] { 375, 75, 300, 60, 90, 0, 0, 0, 0, 0, 0, 0 };

                break;

            // прокачка 2
            case 1:
                resourseForRepear = new int[12] { 525, 90, 450, 75, 120, 0, 0, 0, 0, 0, 0, 0 };

                break;

            // прокачка 3
            case 2:
                resourseForRepear = new int[12] { 600, 105, 600, 90, 0, 0, 0, 0, 0, 0, 0, 0 };

                break;

            // прокачка 4
            case 3:
                resourseForRepear = new int[12] { 750, 115, 750, 105, 0, 0, 0, 0, 5, 0, 0, 0 };

                break;

            // прокачка 5
            case 4:
                resourseForRepear = new int[12] { 780, 115, 770, 105, 150, 0, 0, 0, 15, 0, 0, 0 };

                break;

            // прокачка 6
            case 5:
                // Level 5 repair also asks 1200 food, 15% of that level's 8000-food upgrade cost.
                resourseForRepear = new int[12] { 0, 150, 0, 135, 225, 0, 0, 0, 20, 0, 1200, 0 };

                break;

            // прокачка 7
            case 6:
                resourseForRepear = new int[12] { 0, 180, 0, 180, 300, 0, 0, 0, 30, 0, 0, 0 };

                break;

            // прокачка 8
            case 7:
                resourseForRepear = new int[12] { 0, 210, 0, 210, 300, 0, 0, 0, 50, 0, 0, 0 };

                break;

            // прокачка 9
            case 8:
                resourseForRepear = new int[12] { 0, 225, 0, 225, 375, 0, 0, 0, 75, 0, 0, 0 };

                break;

            // прокачка 10
            case 9:
                resourseForRepear = new int[12] { 0, 300, 0, 300, 0, 0, 0, 0, 50, 0, 0, 0 };

                break;
        }
        return resourseForRepear;
    }


    // рассчитать возможность улучшения
    public bool CalculateAccess(int[] massiveRes)
    {
        // Starts true and only ever flips to false, so one short slot is enough to block. The loop
        // scans all twelve slots without stopping early, so massiveRes needs at least twelve
        // entries.
        accessUpgrade = true;

        for (int q = 0; q < 12; q++)
        {
            switch (q)
            {
                // ЛОГ
                case 0:
                    // A zero slot is skipped, so a resource the row doesn't ask for never blocks,
                    // whatever its stock.
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resLog) accessUpgrade = false;

                    break;

                // ДОСКА
                case 1:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resLumber) accessUpgrade = false;

                    break;

                // КАМЕНЬ
                case 2:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resStone) accessUpgrade = false;

                    break;

                // КИРПИЧ
                case 3:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resBlock) accessUpgrade = false;

                    break;

                // ГЛИНА
                case 4:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resClay) accessUpgrade = false;

                    break;

                // ФАРФОР
                case 5:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > (DATA.resClayware)) accessUpgrade = false;

                    break;

                // МЕТАЛЛ
                case 6:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resMetal) accessUpgrade = false;

                    break;

                // ЗОЛОТО
                case 7:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resGold) accessUpgrade = false;

                    break;

                // АЛМАЗЫ
                case 8:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resDiamond) accessUpgrade = false;

                    break;

                // КОЛЬЦО
                case 9:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resRing) accessUpgrade = false;

                    break;

                // Slots 10 and 11 compare against food and coin stock, matching the cost rows that
                // charge food.
                case 10:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resFood) accessUpgrade = false;

                    break;

                case 11:
                    if (massiveRes[q] == 0) break;
                    if (massiveRes[q] > DATA.resCoins) accessUpgrade = false;

                    break;
            }
        }

        return accessUpgrade;
    }


    // расчет потребительных построек
    public void CalculateNeedBuildLevel()
    {
        // The required castle level is 17 plus the current level: level 0 needs 17 and level 9
        // needs 26. needLevel is written only when the castle is below that.
        accessUpgrade = true;

        switch (DATA.build_uvelirnaya)
        {
            // замок
            case 0:
                if (DATA.levelCastle < 17)
                {
                    accessUpgrade = false;
                    needLevel = "17";
                }
                break;

            // замок
            case 1:
                if (DATA.levelCastle < 18)
                {
                    accessUpgrade = false;
                    needLevel = "18";
                }

                break;

            // замок
            case 2:
                if (DATA.levelCastle < 19)
                {
                    accessUpgrade = false;
                    needLevel = "19";
                }

                break;

            // замок
            case 3:
                if (DATA.levelCastle < 20)
                {
                    accessUpgrade = false;
                    needLevel = "20";
                }

                break;

            // замок
            case 4:
                if (DATA.levelCastle < 21)
                {
                    accessUpgrade = false;
                    needLevel = "21";
                }

                break;

            // замок
            case 5:
                if (DATA.levelCastle < 22)
                {
                    accessUpgrade = false;
                    needLevel = "22";
                }

                break;

            // замок
            case 6:
                if (DATA.levelCastle < 23)
                {
                    accessUpgrade = false;
                    needLevel = "23";
                }

                break;

            // замок
            case 7:
                if (DATA.levelCastle < 24)
                {
                    accessUpgrade = false;
                    needLevel = "24";
                }

                break;

            // замок
            case 8:
                if (DATA.levelCastle < 25)
                {
                    accessUpgrade = false;
                    needLevel = "25";
                }

                break;

            // замок
            case 9:
                if (DATA.levelCastle < 26)
                {
                    accessUpgrade = false;
                    needLevel = "26";
                }

                break;

            // достигнут максимальный уровень
            case 10:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;

                break;
        }
    }


    // расчет зависимых построек
    public string CalculateNeedBuild()
    {
        // Builds the text of unmet building prerequisites for the current level and fills
        // IDNeedBuild; an empty string means all are met.
        accessUpgrade = true;
        string result = string.Empty;
        // fopInt_1 becomes 1 once an item is written, so later items get a leading comma. fopInt_2
        // counts written items in the three- and four-check levels, so a line break goes in before
        // the third item written.
        byte fopInt_1 = 0;
        byte fopInt_2 = 0;

        switch (DATA.build_uvelirnaya)
        {
            // Уровень 1
            case 0:
                // Each item is a building name, a space and the required level, then entry 26 as a
                // suffix.
                IDNeedBuild = new byte[1];

                if (DATA.build_dom1 < 1)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[24] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 24;
                }

                break;

            // Уровень 2
            case 1:
                // The first check assigns result and later ones append to it. A met first
                // prerequisite therefore leaves the string empty, and the second item starts it
                // without a comma.
                IDNeedBuild = new byte[2];

                if (DATA.build_liteiniy < 3)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[7] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    IDNeedBuild[0] = 9;
                }

                if (DATA.build_ferma < 2)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[20] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 21;
                }

                break;

            // Уровень 3
            case 2:
                IDNeedBuild = new byte[2];

                if (DATA.build_pekarnya < 3)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    IDNeedBuild[0] = 20;
                }

                if (DATA.build_lesopilka < 5)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[0] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 1;
                }

                break;

            // Уровень 4
            case 3:
                IDNeedBuild = new byte[2];

                if (DATA.build_geolog < 4)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[6] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    IDNeedBuild[0] = 6;
                }

                if (DATA.build_kirpZavod < 6)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[1] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 2;
                }

                break;

            // Уровень 5
            case 4:
                IDNeedBuild = new byte[2];

                if (DATA.build_remeslennaya < 4)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[10] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    IDNeedBuild[0] = 8;
                }

                if (DATA.build_geolog < 6)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[6] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 6;
                }

                break;

            // Уровень 6
            case 5:
                // Example with all three unmet: name 7 + " 5" + suffix, then ", " + name 20 + " 3"
                // + suffix, then ", " + "\n" + name 0 + " 6" + suffix, which puts the third item
                // on its own line.
                IDNeedBuild = new byte[3];

                if (DATA.build_liteiniy < 5)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[7] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[0] = 9;
                }

                if (DATA.build_ferma < 3)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[20] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[1] = 21;
                }

                if (DATA.build_lesopilka < 6)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[0] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 1;
                }

                break;

            // Уровень 7
            case 6:
                IDNeedBuild = new byte[3];

                if (DATA.build_observatory < 2)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[10] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[0] = 13;
                }

                if (DATA.build_rinok < 4)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[14] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[1] = 15;
                }

                if (DATA.build_pekarnya < 3)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 20;
                }

                break;

            // Уровень 8
            case 7:
                // With four checks the break still lands before the third item written, whichever
                // check it comes from. For example, if only the first, third and fourth are unmet,
                // the fourth starts the new line.
                IDNeedBuild = new byte[4];

                if (DATA.build_ribak < 6)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[3] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[0] = 4;
                }

                if (DATA.build_lodka < 6)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[4] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[1] = 7;
                }

                if (DATA.build_altar < 4)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[2] = 11;
                }

                if (DATA.build_most < 2)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[13] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 14;
                }

                break;

            // Уровень 9
            case 8:
                IDNeedBuild = new byte[4];

                if (DATA.build_dom1 < 4)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[24] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[0] = 24;
                }

                if (DATA.build_geolog < 8)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[6] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[1] = 6;
                }

                if (DATA.build_liteiniy < 8)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[7] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[2] = 9;
                }

                if (DATA.build_ferma < 5)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[20] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 21;
                }
                break;

            // Уровень 10
            case 9:
                IDNeedBuild = new byte[4];

                if (DATA.build_lesopilka < 8)
                {
                    accessUpgrade = false;
                    result = fontMainMap.forMenuBuildingTXT[0] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[0] = 1;
                }

                if (DATA.build_kirpZavod < 8)
                {
                    if (fopInt_1 == 1) result += ", ";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[1] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[1] = 2;
                }

                if (DATA.build_kuznica < 8)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[2] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    fopInt_1 = 1;
                    fopInt_2++;
                    IDNeedBuild[2] = 3;
                }

                if (DATA.build_ribak < 8)
                {
                    if (fopInt_1 == 1) result += ", ";
                    if (fopInt_2 == 2) result += "\n";
                    accessUpgrade = false;
                    result += fontMainMap.forMenuBuildingTXT[3] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 4;
                }

                break;
        }

        return result;
    }

    public static bool startProduction = false;

    /// <summary>
    /// Dust starts off before Init, so only the Init branches that need it switch it on.
    /// </summary>
    void Start()
    {
        constructionDust.emit = false;

        Init();
    }

    void Update()
    {
        // пересчитать параметры производства
        if (calculateGet)
        {
            // Re-runs Init to rebuild timeNow and the flags from saved state, then clears the
            // request so it runs once.
            Init();
            calculateGet = false;
        }

        if (createRepearBuild)
        {
            // Marks the fire on whichever process is active and rewinds the clock; the flag is
            // cleared so the attack applies once.
            BuildFireAttack();
            createRepearBuild = false;
        }

        // 1 ПРОИЗВОДСТВО ------------------------------------------------

        if (startProduction)
        {
            // Burn state 2 freezes the whole frame: returning here also skips the upgrade section
            // below.
            if (DragonSystem.build_burn_uvelirnaya == 2) return;

            // чтобы поддержать рабочий визуал без трудозатрат высчитывается медленное изменение таймера
            if (productionEat) timeNow += Time.deltaTime;
            else if (productionNoEat)
            {
                // высчитывается таймер (через 3 секунды производство продолжится, если в складах достаточно еды
                timerReplay += Time.deltaTime;
                // Every 3 seconds a run without food rechecks stock. Enough food switches it to
                // eating for the rest of the run; level 2 needs foodGet[1] = 370.
                if (timerReplay >= 3)
                {
                    timerReplay = 0;

                    // при достаточном наличии еды, производство переключается в питаемое едой
                    if (DATA.resFood >= foodGet[DATA.build_uvelirnaya - 1])
                    {
                        productionEat = true;
                        productionNoEat = false;

                        // Food is paid once per switch, and DATA.eat_uvelirnaya = 1 makes Init use
                        // the full rate when it rebuilds timeNow.
                        DATA.resFood -= foodGet[DATA.build_uvelirnaya - 1];
                        DATA.eat_uvelirnaya = 1;

                        // Raises the top panel's refresh and food-icon flags, then saves resources
                        // at once.
                        UpPanelOptions.updateEat = true;
                        UpPanelOptions.createFoodIcon = true;
                        UpPanelOptions.IDBuild = 9;
                        DATA.SaveResources();
                    }
                }

                // если поджигают, то таймер высчитывается по-быстрому
                if (DragonSystem.build_burn_uvelirnaya > 0) timeNow += Time.deltaTime;
                else timeNow += Time.deltaTime * 0.1f;
            }

            // ГОРИТ ЗДАНИЕ :(
            if (DragonSystem.build_burn_uvelirnaya == 1)
            {
                // ГОРИТ УЖЕ НЕСКОЛЬКО ЧАСОВ
                if (DATA.time_burn_uvelirnaya == 0)
                {
                    // производство после пожара
                    if (timeNow >= DATA.time_burn_uvelirnaya)
                    {
                        // With a stored burn mark of 0, any non-negative clock passes the check
                        // above. The repair therefore ends at once: the run is dropped with
                        // timeNow 0, and CompleteRepear closes the window.
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, false, false, false);
                        timeNow = 0;
                        startProduction = false;
                        CompleteRepear(true, true, false);
                    }
                }
                // ТОЛЬКО ЧТО ПОДЖЕГЛИ
                else
                {
                    if (timeNow >= DATA.time_burn_uvelirnaya)
                    {
                        // Once the rewound clock reaches the stored burn mark, the fire is cleared
                        // and the process window reopens, while production keeps running. Example:
                        // mark 500, clock 480, eating, so 20 s.
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, false, true, false);
                        CompleteRepear(true, false, false);
                    }

                    // Checked in the same frame, so a run whose end falls inside the repair still
                    // completes.
                    if (timeNow >= timeWork[DATA.build_uvelirnaya - 1])
                    {
                        CompleteProduction();
                    }
                }
            }
            // ОБЫЧНАЯ РАБОТА
            else
            {
                // получить коэффициент ускорения
                coinSpeedFactor = GetSpeedUpFactor(timeNow/timeWork[DATA.build_uvelirnaya - 1], 
                    coinSpeedGet[DATA.build_uvelirnaya - 1]);
                    
                // завершение производства
                if (timeNow >= timeWork[DATA.build_uvelirnaya - 1])
                {
                    // CompleteProduction clamps timeNow to timeWork and clears startProduction, so
                    // this block stops next frame.
                    CompleteProduction();
                }
            }
        }


        // 2 ОБНОВЛЕНИЕ ------------------------------------------------

        if (startUpgrading)
        {
            // Upgrades advance at full rate with no food rule.
            if (DragonSystem.build_burn_uvelirnaya == 2) return;

            timeNow += Time.deltaTime;

            // ГОРИТ ЗДАНИЕ :(
            if (DragonSystem.build_burn_uvelirnaya == 1)
            {
                // ГОРИТ УЖЕ НЕСКОЛЬКО ЧАСОВ
                if (DATA.time_burn_uvelirnaya == 0)
                {
                    // производство после пожара
                    if (timeNow >= DATA.time_burn_uvelirnaya)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, false, false, false);
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(false, true, false);
                    }
                }
                // ТОЛЬКО ЧТО ПОДЖЕГЛИ
                else
                {
                    if (timeNow >= DATA.time_burn_uvelirnaya)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, false, true, false);
                        // Same catch-up as production, but CompleteRepear is told this is an
                        // upgrade and restarts dust (third argument true).
                        CompleteRepear(false, false, true);
                    }

                    // Upgrade length is read at the current level's index, 0–9.
                    if (timeNow >= upgradingTime[(int)DATA.build_uvelirnaya])
                    {
                        CompleteUpdate();
                    }
                }
            }
            // ОБЫЧНАЯ РАБОТА
            else
            {
                // получить коэффициент ускорения
                coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[(int)DATA.build_uvelirnaya], 
                    coinSpeedUpgrade[(int)DATA.build_uvelirnaya]);

                // Example, level 4 upgrade: upgradingTime[4] = 21600 s. At timeNow 5400 the
                // fraction is 0.25, so the speed-up price is 0.75·5000 = 3750.
                if (timeNow >= upgradingTime[(int)DATA.build_uvelirnaya])
                {
                    CompleteUpdate();
                }
            }
        }
    }

    // начать строительство/производство
    void Init()
    {
        // Rebuilds the static clock and flags from the saved mode: 0 stops both processes, 1
        // starts production, 2 starts upgrading. Any other value leaves them as they were.
        switch (DATA.prodUpgrUvelirnaya)
        {
            case 0:
                startProduction = false;
                startUpgrading = false;

                // Even with no process running, burn state 2 restores the clock from
                // DATA.time_uvelirnaya and shows the burning icon.
                if (DragonSystem.build_burn_uvelirnaya == 2)
                {
                    timeNow = DATA.time_uvelirnaya;
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, false, true);
                }

                break;

            case 1:
                startProduction = true;
                startUpgrading = false;

                // ГОРИТ ЗДАНИЕ :(
                if (DragonSystem.build_burn_uvelirnaya == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, true, true);
                    // Burn state 2 puts the clock repearTime behind the burn mark, the point
                    // BuildFireAttack set. It keeps the eating mode so the rate is right once the
                    // fire state changes.
                    timeNow = DATA.time_burn_uvelirnaya - repearTime;                           // начать строительство с последнего сохранения
                    if (DATA.eat_uvelirnaya == 0)
                    {
                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        productionEat = true;
                        productionNoEat = false;
                    }
                }
                else if (DragonSystem.build_burn_uvelirnaya == 1)
                {
                    constructionDust.emit = true;

                    // ГОРИТ УЖЕ НЕСКОЛЬКО ЧАСОВ
                    if (DATA.time_burn_uvelirnaya == 0)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, false, true);
                        // Offline time DATA.secondWork is added at full rate; if the clock reaches
                        // the burn mark, the repair finishes during load.
                        timeNow = DATA.secondWork + DATA.time_uvelirnaya;                           // начать строительство с последнего сохранения
                        if (timeNow >= DATA.time_burn_uvelirnaya)
                        {
                            timeNow = 0;
                            startProduction = false;
                            CompleteRepear(true, true, false);
                        }
                    }
                    // ТОЛЬКО ЧТО ПОДЖЕГЛИ
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, true, true);
                        if (DATA.eat_uvelirnaya == 0)
                        {
                            // Without food, offline seconds count at one tenth: 600 s away with
                            // 100 s saved gives 60 + 100 = 160.
                            timeNow = DATA.secondWork * 0.1f + DATA.time_uvelirnaya;                // начать строительство с последнего сохранения
                            productionEat = false;
                            productionNoEat = true;
                        }
                        else
                        {
                            timeNow = DATA.secondWork + DATA.time_uvelirnaya;                       // начать строительство с последнего сохранения
                            productionEat = true;
                            productionNoEat = false;
                        }

                        // Repair and production end are checked separately, so a long absence can
                        // finish both in one load.
                        if (timeNow >= DATA.time_burn_uvelirnaya)
                        {
                            CompleteRepear(true, false, false);
                        }

                        // проверка на завершение производства
                        if (timeNow >= timeWork[DATA.build_uvelirnaya - 1])
                        {
                            CompleteProduction();
                        }
                    }
                }
                // ОБЫЧНАЯ РАБОТА
                else
                {
                    // The same tenth-rate rule applies to a run without food when nothing is
                    // burning.
                    if (DATA.eat_uvelirnaya == 0)
                    {
                        timeNow = DATA.secondWork * 0.1f + DATA.time_uvelirnaya;                    // начать строительство с последнего сохранения
                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        timeNow = DATA.secondWork + DATA.time_uvelirnaya;                           // начать строительство с последнего сохранения
                        productionEat = true;
                        productionNoEat = false;
                    }

                    // проверка на завершение производства
                    if (timeNow >= timeWork[DATA.build_uvelirnaya - 1])
                    {
                        CompleteProduction();
                    }
                }

                break;

            // начать строительство
            case 2:
                startProduction = false;
                startUpgrading = true;
                // Upgrade mode starts dust; the burn-state-2 branch turns it back off.
                constructionDust.emit = true;

                // ГОРИТ ЗДАНИЕ :(
                if (DragonSystem.build_burn_uvelirnaya == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, true, true);
                    constructionDust.emit = false;
                    timeNow = DATA.time_burn_uvelirnaya - repearTime;                           // начать строительство с последнего сохранения
                }
                else if (DragonSystem.build_burn_uvelirnaya == 1)
                {
                    // ГОРИТ УЖЕ НЕСКОЛЬКО ЧАСОВ
                    if (DATA.time_burn_uvelirnaya == 0)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_uvelirnaya;                           // начать строительство с последнего сохранения
                        if (timeNow >= DATA.time_burn_uvelirnaya)
                        {
                            timeNow = 0;
                            startUpgrading = false;
                            CompleteRepear(false, true, false);
                        }
                    }
                    // ТОЛЬКО ЧТО ПОДЖЕГЛИ
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, true, true);

                        // Upgrades take offline seconds at full rate regardless of food.
                        timeNow = DATA.secondWork + DATA.time_uvelirnaya;                           // начать строительство с последнего сохранения

                        if (timeNow >= DATA.time_burn_uvelirnaya)
                        {
                            CompleteRepear(false, false, true);
                        }

                        if (timeNow >= upgradingTime[(int)DATA.build_uvelirnaya])
                        {
                            CompleteUpdate();
                        }
                    }
                }
                // ОБЫЧНАЯ РАБОТА
                else
                {
                    timeNow = DATA.secondWork + DATA.time_uvelirnaya;                           // начать строительство с последнего сохранения

                    if (timeNow >= upgradingTime[(int)DATA.build_uvelirnaya])
                    {
                        CompleteUpdate();
                    }
                }

                break;
        }
    }


    // производство завершено
    public void CompleteProduction()
    {
        // Clamps the clock to the run length and clears both food modes, so the next Init or
        // Update decides them afresh.
        startProduction = false;
        compliteProduction = true;
        timeNow = timeWork[DATA.build_uvelirnaya - 1];

        productionEat = false;
        productionNoEat = false;

        // Raises the shared flags that ask SystemBuild to recalculate and the completion icon to
        // show.
        SystemBuild.calculateProcessUpgrading = true;
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.uvelirnaya)
        {
            // закрыть текущую панель
            buildUpgradeProduction.CloseWindow(false);

            // показать окно "производство завершено"
            buildUpgradeProduction.ShowProdComplete();
            buildUpgradeProduction.UpdateInfoWindowProdComplete();
        }

        // Adds this level's output amount to quest 15 progress whether or not the window was open.
        buildUpgradeProduction.questionsMenu.AddProgressQuest(15, resurseGet[DATA.build_uvelirnaya - 1]);
    }


    // обновление завершено
    public void CompleteUpdate()
    {
        // The level stays unchanged here; LevelUp is what raises it. The clock is clamped to the
        // upgrade length.
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[(int)DATA.build_uvelirnaya];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;

        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.uvelirnaya)
        {
            // закрыть текущую панель
            buildUpgradeProduction.CloseWindow(false);

            // показать окно "обновление завершено"
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }

        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(22);
    }


    /// <summary>
    /// Ends a fire. prodVsUpgr picks the production or upgrade process window, powerReset closes
    /// the window and returns Control to GameMode instead, and activeDust sets dust emission.
    /// </summary>
    public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
    {
        constructionDust.emit = activeDust;

        buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, false, false, false);

        // The burn state is cleared before the dragon system's visual, save and read calls, so all
        // three see it as 0.
        DragonSystem.build_burn_uvelirnaya = 0;

        // визуально загасить здание
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();

        // сохранить настройки горения
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();

        // перезагрузить все константы
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.uvelirnaya)
        {
            // Windows change only when this building's window is current; the repair statistic is
            // counted either way.
            if (!powerReset)
            {
                // закрыть текущую панель
                buildUpgradeProduction.CloseWindow(false);

                // показать окно процесса производства
                if (prodVsUpgr)
                {
                    buildUpgradeProduction.ShowProdProcess();
                    buildUpgradeProduction.UpdateInfoWindowProdProcess();
                }
                // показать окно процесса обновления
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

        // статистика - восстановление здания
        StatisticGame.AddRepBuild();

        
    }

    // увеличить уровень здания
    public void LevelUp()
    {
        // The level is saved right away and the new level is reported to quest 42 and analytics.
        // Level 1 counts as a new building in the statistics; higher levels count as upgrades.
        DATA.build_uvelirnaya++;
        DATA.SaveBuild();

        buildUpgradeProduction.questionsMenu.AddProgressQuest(42, DATA.build_uvelirnaya);
        AnalyticsManager.SendEvent("Build:Uvelirnaya:", DATA.build_uvelirnaya.ToString());

        // статистика - строительство и улучшение здания
        if (DATA.build_uvelirnaya == 1) StatisticGame.AddBuild();
        else StatisticGame.AddUpBuild();
    }


    // сброс параметров здания
    public static void Reset()
    {
        // Static, so it clears the shared clock and flags for the whole class. The eat flag is
        // zeroed too, so the next Init restores production at the no-food rate.
        startProduction = false;
        compliteProduction = false;
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0;

        DATA.eat_uvelirnaya = 0;
    }


    // получить стомость ускорения
    private int GetSpeedUpFactor(float persent, int cost)
    {
        // Prices the remaining fraction, rounds up, then truncates to a multiple of 5. Example:
        // persent 0.1 and cost 420 give 0.9·420 = 378, then 378/5 = 75 and 75·5 = 375.
        int coinSpeedFactor_1 = Mathf.CeilToInt((1 - persent) * cost);

        coinSpeedFactor_1 = coinSpeedFactor_1 / 5;
        coinSpeedFactor_1 = coinSpeedFactor_1 * 5;

        // Any result from -4 to 4 truncates to 0 and becomes 1, for example when under 5 coins of
        // the run remain.
        if (coinSpeedFactor_1 == 0) coinSpeedFactor_1 = 1;

        return coinSpeedFactor_1;
    }

    // атака драконом при строительстве/модернизации здания
    public void BuildFireAttack()
    {
        // The clock value at the attack becomes the burn mark, and timeNow is pulled back by
        // repearTime. Example: an attack at 500 s stores 500 and resumes from 480, so the repair
        // takes 20 s at full rate.
        if (startProduction || compliteProduction)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            // A finished run is reopened as eating, so the catch-up runs at full rate.
            if (compliteProduction) productionEat = true;
            startProduction = true;
            compliteProduction = false;
            DATA.time_burn_uvelirnaya = timeNow;
            timeNow = timeNow - repearTime;
        }
        else if (startUpgrading || compliteUpgrading)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            constructionDust.emit = false;
            startUpgrading = true;
            compliteUpgrading = false;
            DATA.time_burn_uvelirnaya = timeNow;
            timeNow = timeNow - repearTime;
        }
        else
        {
            // With no process active, the burn mark is 0, which sends Update and Init into the
            // branch where a zero mark ends the repair at once.
            DATA.time_burn_uvelirnaya = 0;
            timeNow = timeNow - repearTime;

            buildUpgradeProduction.completeResourceUpgrade.IconPicture(22, true, false, true);
        }

        DATA.SaveTimeBuildBurn();
    }
}
