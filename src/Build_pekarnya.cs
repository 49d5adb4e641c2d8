/*
 * Runs one building's production and upgrade timers, its per-level cost and requirement tables,
 * and its fire-and-repair cycle, all keyed by the current level in DATA.build_pekarnya. Awake
 * fills the time and reward tables; Start then calls Init, which rebuilds the running timer from
 * saved DATA values. After that, Update advances the shared static timeNow each frame and calls
 * CompleteProduction, CompleteUpdate or CompleteRepear when thresholds are reached. Other code
 * talks to this class through static flags (calculateGet, createRepearBuild, start/complete
 * flags), which Update polls and clears. The upgrade menu calls GetResourseFor*, CalculateAccess
 * and the CalculateNeed* methods, and reads their results from accessUpgrade, needLevel and
 * IDNeedBuild.
 */
using Project.Script.Analytics;
using UnityEngine;

public class Build_pekarnya : MonoBehaviour
{
    /// <summary>
    /// Production duration in seconds, since timeNow grows by Time.deltaTime. It is indexed by
    /// build_pekarnya - 1, so a level 1 building uses entry 0 (80 s).
    /// </summary>
    [HideInInspector] public int[] timeWork;
    [HideInInspector] public int[] resurseNeed;
    [HideInInspector] public int[] resurseGet;
    /// <summary>
    /// Food paid to switch a running production from the unfed mode to the fed mode, indexed by
    /// build_pekarnya - 1.
    /// </summary>
    [HideInInspector] public int[] foodGet;
    /// <summary>
    /// Static, so it is shared by every instance and other classes can read or set it. True while a
    /// production run is being counted in Update.
    /// </summary>
    public static bool startProduction = false;
    /// <summary>
    /// Speed-up price at the very start of a production run. GetSpeedUpFactor scales it down as the
    /// run progresses.
    /// </summary>
    [HideInInspector] public int[] coinSpeedGet;
    /// <summary>
    /// Set by CompleteProduction and cleared by Reset or BuildFireAttack. BuildFireAttack uses it
    /// to tell a finished run from an idle building.
    /// </summary>
    public static bool compliteProduction = false;
    /// <summary>
    /// Seconds spent unfed since the last food check. Update retries buying food each time this
    /// passes 3.
    /// </summary>
    private float timerReplay;
    /// <summary>
    /// Fed mode, in which the timer runs at full speed. Together with productionNoEat at most one
    /// is true while producing; CompleteProduction clears both.
    /// </summary>
    public bool productionEat;
    /// <summary>
    /// Unfed mode, in which the timer runs at one tenth of normal speed unless a fire state is
    /// active.
    /// </summary>
    public bool productionNoEat;
    /// <summary>
    /// Upgrade duration in seconds, indexed by the current level itself rather than level - 1,
    /// because the upgrade goes from level n to n + 1. Level 0 → 3600 s.
    /// </summary>
    [HideInInspector] public int[] upgradingTime;
    /// <summary>
    /// Speed-up price at the start of an upgrade, indexed like upgradingTime.
    /// </summary>
    [HideInInspector] public int[] coinSpeedUpgrade;
    /// <summary>
    /// Shared result of CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild. Each
    /// method first resets it to true, so it reflects only the most recent call and callers must
    /// read it right after that call.
    /// </summary>
    [HideInInspector] public bool accessUpgrade;
    /// <summary>
    /// Set to true by CalculateNeedBuildLevel at level 10; this class never sets it back to false.
    /// </summary>
    [HideInInspector] public bool accessUpgradeMaxLevel;
    public static bool startUpgrading = false;
    public static bool compliteUpgrading = false;
    /// <summary>
    /// Length of a repair, in timer seconds. BuildFireAttack stores the current timer and rewinds
    /// it by this amount, so the repair ends when the timer climbs back to the stored value.
    /// Example: fire at timeNow 100 stores 100, rewinds to 80, and the repair completes 20 counted
    /// seconds later.
    /// </summary>
    public float repearTime = 20f;
    [HideInInspector] public int[] expMaterialGet;
    [HideInInspector] public int[] expBuildingGet;
    /// <summary>
    /// Request flag; the next Update re-runs Init to rebuild the timer from DATA and then clears
    /// it.
    /// </summary>
    public static bool calculateGet;
    /// <summary>
    /// Current speed-up price, recomputed every frame while production or upgrading runs without an
    /// active fire state.
    /// </summary>
    public int coinSpeedFactor;
    /// <summary>
    /// Static elapsed-seconds counter shared by production, upgrade and repair. Only one of these
    /// runs at a time, so they can share it.
    /// </summary>
    public static float timeNow;
    public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;
    public ParticleEmitter smoke;
    /// <summary>
    /// Request flag; the next Update runs BuildFireAttack once and clears it.
    /// </summary>
    public static bool createRepearBuild;
    /// <summary>
    /// Reallocated on every CalculateNeedBuild call that matches a level. A slot holds an id only
    /// when that prerequisite is missing and stays 0 otherwise.
    /// </summary>
    public byte[] IDNeedBuild;
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    /// <summary>
    /// Castle level text shown when the castle is too low. It is only written on failure, so after
    /// a passing check it keeps its old value.
    /// </summary>
    public string needLevel;

    void Awake()
    {
        // Ten entries each. Production tables cover levels 1–10 (index level - 1); upgrade tables
        // cover upgrades from levels 0–9 (index level). Example: at level 3 a run takes
        // timeWork[2] = 450 s, costs foodGet[2] = 200 food and adds resurseGet[2] = 1125 quest
        // progress.
        timeWork = new int[] {80, 180, 450, 890, 1860, 3750, 6000, 9070, 10900, 14400};
        resurseNeed = new int[] {4, 8, 12, 24, 55, 100, 140, 180, 220, 270};
        resurseGet = new int[] {315, 675, 1125, 1800, 2700, 4050, 5850, 8250, 11250, 15000};
        foodGet = new int[] {85, 130, 200, 300, 410, 520, 630, 730, 870, 1000};

        // Speed-up base prices, used only through GetSpeedUpFactor.
        coinSpeedGet = new int[] {20, 42, 105, 205, 435, 875, 1400, 2100, 2540, 3360};
        upgradingTime = new int[] {3600, 7200, 10800, 14400, 18000, 21600, 25200, 28800, 36000, 43200};
        coinSpeedUpgrade = new int[] {840, 1700, 2500, 3400, 4200, 5000, 5900, 6700, 8400, 10000};

        // Per-level tables; nothing in this class reads them after Awake.
        expMaterialGet = new int[] {10, 14, 18, 24, 30, 36, 42, 48, 54, 60};
        expBuildingGet = new int[] {1250, 1350, 1500, 1650, 1800, 1950, 2100, 2300, 2500, 2700};
    }

    /// <summary>
    /// Returns a 12-slot cost array for upgrading from the current level. Slot order matches
    /// CalculateAccess: resLog, resLumber, resStone, resBlock, resClay, resClayware, resMetal,
    /// resGold, resDiamond, resRing, resFood, resCoins. A level outside 0–9 returns the all-zero
    /// array allocated first, which CalculateAccess treats as affordable.
    /// </summary>
    public int[] GetResourseForUpgrade()
    {
        int[] reseurceNeed = new int[12];
        // Example: at level 2 an upgrade needs 600 resLog, 150 resLumber, 450 resStone, 130
        // resBlock, 50 resMetal and 400 resFood.
        switch (DATA.build_pekarnya)
        {
            case 0:
                reseurceNeed = new[] {350, 100, 250, 25, 0, 0, 0, 0, 0, 0, 0, 0};
                break;
            case 1:
                reseurceNeed = new[] {500, 120, 400, 100, 0, 0, 30, 0, 0, 0, 0, 0};
                break;
            case 2:
                reseurceNeed = new[] {600, 150, 450, 130, 0, 0, 50, 0, 0, 0, 400, 0};
                break;
            case 3:
                reseurceNeed = new[] {650, 170, 500, 150, 0, 0, 75, 25, 0, 0, 1000, 0};
                break;
            case 4:
                reseurceNeed = new[] {900, 200, 500, 200, 0, 150, 100, 75, 0, 0, 1500, 0};
                break;
            case 5:
                reseurceNeed = new[] {750, 200, 750, 250, 0, 200, 150, 150, 0, 0, 1500, 0};
                break;
            case 6:
                reseurceNeed = new[] {1350, 350, 800, 300, 0, 0, 250, 200, 100, 0, 1400, 0};
                break;
            case 7:
                reseurceNeed = new[] {1000, 275, 900, 325, 0, 0, 325, 250, 150, 60, 0, 0};
                break;
            case 8:
                reseurceNeed = new[] {1600, 0, 1000, 400, 0, 300, 350, 300, 100, 75, 0, 0};
                break;
            case 9:
                reseurceNeed = new[] {2000, 0, 1550, 500, 0, 350, 400, 350, 150, 100, 0, 0};
                break;
        }

        return reseurceNeed;
    }

    /// <summary>
    /// Repair costs, in the same 12-slot layout and with the same level lookup as
    /// GetResourseForUpgrade. The costs are smaller than the matching upgrade costs, e.g. level 0
    /// needs 55 resLog against 350.
    /// </summary>
    public int[] GetResourseForRepear()
    {
        int[] reseurceNeed = new int[12];
        switch (DATA.build_pekarnya)
        {
            case 0:
                reseurceNeed = new[] {55, 15, 40, 5, 0, 0, 0, 0, 0, 0, 0, 0};
                break;
            case 1:
                reseurceNeed = new[] {75, 20, 60, 15, 0, 0, 0, 0, 0, 0, 0, 0};
                break;
            case 2:
                reseurceNeed = new[] {90, 23, 70, 20, 0, 0, 0, 0, 0, 0, 60, 0};
                break;
            case 3:
                reseurceNeed = new[] {100, 26, 75, 25, 0, 0, 0, 0, 0, 0, 150, 0};
                break;
            case 4:
                reseurceNeed = new[] {135, 30, 75, 30, 0, 0, 0, 0, 0, 0, 225, 0};
                break;
            case 5:
                reseurceNeed = new[] {110, 30, 110, 40, 0, 0, 0, 0, 0, 0, 225, 0};
                break;
            case 6:
                reseurceNeed = new[] {200, 55, 120, 45, 0, 0, 0, 0, 10, 0, 210, 0};
                break;
            case 7:
                reseurceNeed = new[] {150, 40, 135, 50, 0, 0, 0, 0, 15, 0, 0, 0};
                break;
            case 8:
                reseurceNeed = new[] {240, 0, 150, 60, 0, 0, 0, 0, 20, 0, 0, 0};
                break;
            case 9:
                reseurceNeed = new[] {300, 0, 240, 70, 0, 0, 0, 0, 25, 0, 0, 0};
                break;
        }

        return reseurceNeed;
    }

    /// <summary>
    /// Compares each of the first 12 entries with the matching DATA stockpile. A zero entry is
    /// skipped and a larger entry turns the result false. The loop never exits early, so all slots
    /// are checked. The array must have at least 12 elements or indexing throws. Example: level 0
    /// repair {55, 15, 40, 5, …} with resLog 50 → false.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        // Starts from true so that only a shortage can deny access.
        accessUpgrade = true;

        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                case 0:
                    // A zero requirement passes even when the stockpile is zero.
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
    /// Requires DATA.levelCastle to be at least build_pekarnya + 14 for levels 0–9. Example: at
    /// level 3 the castle must be 17, otherwise accessUpgrade is false and needLevel is "17". Level
    /// 10 always denies the upgrade and marks the maximum level. Any other level leaves
    /// accessUpgrade true.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;

        switch (DATA.build_pekarnya)
        {
            case 0:
                if (DATA.levelCastle < 14)
                {
                    accessUpgrade = false;
                    needLevel = "14";
                }

                break;
            case 1:
                if (DATA.levelCastle < 15)
                {
                    accessUpgrade = false;
                    needLevel = "15";
                }

                break;
            case 2:
                if (DATA.levelCastle < 16)
                {
                    accessUpgrade = false;
                    needLevel = "16";
                }

                break;
            case 3:
                if (DATA.levelCastle < 17)
                {
                    accessUpgrade = false;
                    needLevel = "17";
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
                if (DATA.levelCastle < 19)
                {
                    accessUpgrade = false;
                    needLevel = "19";
                }

                break;
            case 6:
                if (DATA.levelCastle < 20)
                {
                    accessUpgrade = false;
                    needLevel = "20";
                }

                break;
            case 7:
                if (DATA.levelCastle < 21)
                {
                    accessUpgrade = false;
                    needLevel = "21";
                }

                break;
            case 8:
                if (DATA.levelCastle < 22)
                {
                    accessUpgrade = false;
                    needLevel = "22";
                }

                break;
            case 9:
                if (DATA.levelCastle < 23)
                {
                    accessUpgrade = false;
                    needLevel = "23";
                }

                break;
            case 10:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;
                break;
        }
    }
    
    /// <summary>
    /// Builds a display string of the unmet building prerequisites for the next upgrade and fills
    /// IDNeedBuild with their ids. Each entry is a forMenuBuildingTXT label, the required level and
    /// the forMenuBuildingTXT[26] suffix. Levels without a case return an empty string with
    /// accessUpgrade true.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;

        string needBuildings = string.Empty;
        // count becomes 1 once an entry has been written, so later entries are preceded by ", ".
        // newLine counts entries written before the third check and decides where the line break
        // goes.
        byte count = 0, newLine = 0;

        switch (DATA.build_pekarnya)
        {
            case 0:
                // A fresh array per call keeps ids from an earlier level from carrying over.
                IDNeedBuild = new byte[1];
                if (DATA.build_melnica < 1)
                {
                    accessUpgrade = false;
                    // The first entry uses plain assignment because nothing can precede it.
                    needBuildings = fontMainMap.forMenuBuildingTXT[18] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 18;
                }

                break;
            case 1:
                IDNeedBuild = new byte[2];
                // Example: lesopilka at 2 and kirpZavod at 5 gives only the lesopilka entry.
                // IDNeedBuild becomes {1, 0}, and accessUpgrade becomes false.
                if (DATA.build_lesopilka < 3)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[0] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    IDNeedBuild[0] = 1;
                }

                if (DATA.build_kirpZavod < 3)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[1] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 2;
                }

                break;
            case 2:
                IDNeedBuild = new byte[2];
                if (DATA.build_ribak < 3)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[3] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    IDNeedBuild[0] = 4;
                }

                if (DATA.build_liteiniy < 2)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[7] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 9;
                }

                break;
            case 3:
                IDNeedBuild = new byte[2];
                if (DATA.build_rinok < 2)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[14] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    IDNeedBuild[0] = 15;
                }

                if (DATA.build_dom2 < 2)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[23] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 25;
                }

                break;
            case 4:
                IDNeedBuild = new byte[3];
                if (DATA.build_kuznica < 5)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[2] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[0] = 3;
                }

                if (DATA.build_remeslennaya < 4)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[10] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[1] = 8;
                }

                if (DATA.build_melnica < 3)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    // The break is inserted only when both earlier prerequisites were missing, so
                    // at most two entries share the first line.
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[18] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 18;
                }

                break;
            case 5:
                IDNeedBuild = new byte[3];
                if (DATA.build_lesopilka < 6)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[0] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[0] = 1;
                }

                if (DATA.build_kirpZavod < 6)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[1] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[1] = 2;
                }

                if (DATA.build_dom2 < 3)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[23] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 25;
                }

                break;
            case 6:
                IDNeedBuild = new byte[3];
                if (DATA.build_rinok < 4)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[14] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[0] = 15;
                }

                if (DATA.build_melnica < 4)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[18] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[1] = 18;
                }

                if (DATA.build_dom1 < 2)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[24] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 24;
                }

                break;
            case 7:
                IDNeedBuild = new byte[3];
                if (DATA.build_ferma < 4)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[20] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[0] = 21;
                }

                if (DATA.build_melnica < 6)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[18] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[1] = 18;
                }

                if (DATA.build_uvelirnaya < 3)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[21] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 22;
                }

                break;
            case 8:
                IDNeedBuild = new byte[4];
                if (DATA.build_lesopilka < 7)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[0] + " 7" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[0] = 1;
                }

                if (DATA.build_kirpZavod < 7)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[1] + " 7" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[1] = 2;
                }

                if (DATA.build_dom1 < 4)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    // With four checks, a break goes before whichever entry would be third in the
                    // list. All four missing: the break comes before dom1, because newLine is 3 at
                    // dom2. With lesopilka met: the break comes before dom2.
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[24] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[2] = 24;
                }

                if (DATA.build_dom2 < 4)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[23] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 25;
                }

                break;
            case 9:
                IDNeedBuild = new byte[4];
                if (DATA.build_liteiniy < 6)
                {
                    accessUpgrade = false;
                    needBuildings = fontMainMap.forMenuBuildingTXT[7] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[0] = 9;
                }

                if (DATA.build_remeslennaya < 6)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[10] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[1] = 8;
                }

                if (DATA.build_altar < 4)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    count = 1;
                    newLine++;
                    IDNeedBuild[2] = 11;
                }

                if (DATA.build_kuznica < 7)
                {
                    if (count == 1)
                        needBuildings += ", ";
                    if (newLine == 2)
                        needBuildings += "\n";
                    accessUpgrade = false;
                    needBuildings += fontMainMap.forMenuBuildingTXT[2] + " 7" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 3;
                }

                break;
        }

        return needBuildings;
    }

    void Start()
    {
        // Both emitters are switched off before Init, which turns them back on to match the
        // restored state. Start runs after Awake, so the tables Init reads already exist.
        constructionDust.emit = false;
        smoke.emit = false;
        Init();
    }

    /// <summary>
    /// Each frame, pending request flags are handled first, then the production timer, then the
    /// upgrade timer.
    /// </summary>
    void Update()
    {
        if (calculateGet)
        {
            // Cleared only after Init has run, so a flag set during Init is lost.
            Init();
            calculateGet = false;
        }

        if (createRepearBuild)
        {
            BuildFireAttack();
            createRepearBuild = false;
        }

        if (startProduction)
        {
            //час не работать
            if (DragonSystem.build_burn_pekarnya == 2)
            {
                return;
            }
            
            //есть еда - быстрее
            if (productionEat)
            {
                timeNow += Time.deltaTime;
            }
            else if (productionNoEat)
            {
                // While unfed, a purchase of foodGet[level - 1] food is retried every 3 seconds.
                // On success the run switches to fed mode, the food is deducted, eat_pekarnya is
                // set to 1, the top panel is told to refresh, and resources are saved.
                timerReplay += Time.deltaTime;
                if (timerReplay >= 3)
                {
                    timerReplay = 0;
                    if (DATA.resFood >= foodGet[DATA.build_pekarnya - 1])
                    {
                        productionEat = true;
                        productionNoEat = false;
                        DATA.resFood -= foodGet[DATA.build_pekarnya - 1];
                        DATA.eat_pekarnya = 1;
                        UpPanelOptions.updateEat = true;
                        UpPanelOptions.createFoodIcon = true;
                        UpPanelOptions.IDBuild = 7;
                        DATA.SaveResources();
                    }
                }

                // Any nonzero fire state reaching this point makes the unfed timer count at full
                // speed, so a repair takes the same time fed or unfed. Otherwise it counts at one
                // tenth: an 80 s level 1 run takes 800 s unfed.
                if (DragonSystem.build_burn_pekarnya > 0)
                {
                    timeNow += Time.deltaTime;
                }
                else
                {
                    timeNow += Time.deltaTime * 0.1f;
                }
            }

            //выбор горит или нет
            if (DragonSystem.build_burn_pekarnya == 1)
            {
                // A stored burn time of 0 comes from a fire on an idle building. When the rewound
                // timer climbs back to 0, the repair ends, the timer is zeroed and production
                // stops, with the window reset to the game view.
                if (DATA.time_burn_pekarnya == 0.0f)
                {
                    if (timeNow >= DATA.time_burn_pekarnya)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, false, false, false);
                        timeNow = 0;
                        startProduction = false;
                        CompleteRepear(true, true, false);
                    }
                }
                else
                {
                    // The repair ends when the timer returns to the moment the fire struck.
                    // CompleteRepear sets the fire state to 0, so from the next frame the else
                    // branch below runs. Production can still complete in the same frame if the
                    // timer has also passed timeWork.
                    if (timeNow >= DATA.time_burn_pekarnya)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, false, true, false);
                        CompleteRepear(true, false, false);
                    }

                    if (timeNow >= timeWork[DATA.build_pekarnya - 1])
                    {
                        CompleteProduction();
                    }
                }
            }
            else
            {
                // Price scales with the fraction done. Example: level 4 at timeNow 445 of 890
                // gives 0.5 of 205 → 100.
                coinSpeedFactor = GetSpeedUpFactor((timeNow / timeWork[DATA.build_pekarnya - 1]),
                    coinSpeedGet[DATA.build_pekarnya - 1]);

                if (timeNow >= timeWork[DATA.build_pekarnya - 1])
                {
                    CompleteProduction();
                }
            }
        }

        // Upgrading uses no food and always counts at full speed.
        if (startUpgrading)
        {
            //час не работать
            if (DragonSystem.build_burn_pekarnya == 2)
            {
                return;
            }
            
            timeNow += Time.deltaTime;

            if (DragonSystem.build_burn_pekarnya == 1)
            {
                if (DATA.time_burn_pekarnya == 0.0f)
                {
                    if (timeNow >= DATA.time_burn_pekarnya)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, false, false, false);
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(false, true, false);
                    }
                }
                else
                {
                    if (timeNow >= DATA.time_burn_pekarnya)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, false, true, false);
                        CompleteRepear(false, false, true);
                    }

                    // Upgrade thresholds use the current level as index, unlike production's level
                    // - 1.
                    if (timeNow >= upgradingTime[DATA.build_pekarnya])
                    {
                        CompleteUpdate();
                    }
                }
            }
            else
            {
                coinSpeedFactor = GetSpeedUpFactor((timeNow / upgradingTime[DATA.build_pekarnya]),
                    coinSpeedUpgrade[DATA.build_pekarnya]);

                if (timeNow >= upgradingTime[DATA.build_pekarnya])
                {
                    CompleteUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Restores state from the saved mode DATA.prodUpgrPekarnya: 0 means idle, 1 producing, 2
    /// upgrading. The timer is rebuilt as saved time DATA.time_pekarnya plus DATA.secondWork; unfed
    /// production counts secondWork at one tenth. Completion and repair are applied at once if the
    /// rebuilt timer already passed a threshold.
    /// </summary>
    private void Init()
    {
        switch (DATA.prodUpgrPekarnya)
        {
            case 0:
                startProduction = false;
                startUpgrading = false;

                //если пожар
                if (DragonSystem.build_burn_pekarnya == 2)
                {
                    // In fire state 2 an idle building keeps the saved timer unchanged, with no
                    // dust.
                    timeNow = DATA.time_pekarnya;
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, false, true);
                }

                break;
            case 1:
                startProduction = true;
                startUpgrading = false;

                //если пожар
                if (DragonSystem.build_burn_pekarnya == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, true, true);
                    // Fire state 2 during production rewinds the timer from the stored burn time,
                    // so the repair resumes from its start when the state changes.
                    timeNow = (DATA.time_burn_pekarnya) - repearTime;

                    if (DATA.eat_pekarnya == 0)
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
                //дракон уже поджег
                else if (DragonSystem.build_burn_pekarnya == 1)
                {
                    constructionDust.emit = true;
                    if (DATA.time_burn_pekarnya == 0.0f)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, false, true);
                        // Idle-fire repair: the timer goes straight from saved values to its
                        // threshold check, with no fed or unfed scaling.
                        timeNow = DATA.secondWork + DATA.time_pekarnya;
                        if (timeNow >= DATA.time_burn_pekarnya)
                        {
                            timeNow = 0;
                            startProduction = false;
                            CompleteRepear(true, true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, true, true);
                        if (DATA.eat_pekarnya == 0)
                        {
                            // Example: time_pekarnya 30 and secondWork 500 while unfed gives 30 +
                            // 50 = 80. That equals timeWork[0] at level 1, so the run completes
                            // immediately.
                            timeNow = DATA.secondWork * 0.1f + DATA.time_pekarnya;

                            productionEat = false;
                            productionNoEat = true;
                        }
                        else
                        {
                            timeNow = DATA.secondWork + DATA.time_pekarnya;
                            productionEat = true;
                            productionNoEat = false;
                        }


                        if (timeNow >= DATA.time_burn_pekarnya)
                        {
                            CompleteRepear(true, false, false);
                        }

                        if (timeNow >= timeWork[DATA.build_pekarnya - 1])
                        {
                            CompleteProduction();
                        }
                    }
                }
                else
                {
                    if (DATA.eat_pekarnya == 0)
                    {
                        timeNow = DATA.secondWork * 0.1f + DATA.time_pekarnya;

                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        timeNow = DATA.secondWork + DATA.time_pekarnya;
                        productionEat = true;
                        productionNoEat = false;
                    }

                    // Smoke is shown only for a normal running production; the fire branches above
                    // leave it off.
                    smoke.emit = true;
                    if (timeNow >= timeWork[DATA.build_pekarnya - 1])
                    {
                        CompleteProduction();
                    }
                }


                break;
            case 2:
                startProduction = false;
                startUpgrading = true;
                // Dust marks an upgrade in progress; fire state 2 turns it back off below.
                constructionDust.emit = true;

                if (DragonSystem.build_burn_pekarnya == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, true, true);
                    constructionDust.emit = false;
                    timeNow = (DATA.time_pekarnya) - repearTime;
                }
                else if (DragonSystem.build_burn_pekarnya == 1)
                {
                    if (DATA.time_burn_pekarnya == 0.0f)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_pekarnya;

                        if (timeNow >= DATA.time_pekarnya)
                        {
                            timeNow = 0.0f;
                            startUpgrading = false;
                            CompleteRepear(false, true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, true, true);
                        timeNow = DATA.secondWork + DATA.time_pekarnya;

                        if (timeNow >= DATA.time_pekarnya)
                        {
                            CompleteRepear(false, false, true);
                        }

                        if (timeNow >= upgradingTime[DATA.build_pekarnya])
                        {
                            CompleteUpdate();
                        }
                    }
                }
                else
                {
                    // The upgrade counts secondWork at full speed; only production has the
                    // fed/unfed distinction.
                    timeNow = DATA.secondWork + DATA.time_pekarnya;

                    if (timeNow >= upgradingTime[DATA.build_pekarnya])
                    {
                        CompleteUpdate();
                    }
                }


                break;
        }
    }

    /// <summary>
    /// Ends a production run. The timer is clamped to the full duration so progress reads as
    /// complete, the mode flags are cleared, smoke stops and a refresh is requested. The menu
    /// switches to the completion view only if it currently shows this building. Quest progress is
    /// credited with resurseGet for the current level.
    /// </summary>
    public void CompleteProduction()
    {
        startProduction = false;
        compliteProduction = true;
        // Clamping also stops a timer that overshot in a long frame or during Init from exceeding
        // the duration.
        timeNow = timeWork[DATA.build_pekarnya - 1];
        productionEat = false;
        productionNoEat = false;
        smoke.emit = false;
        SystemBuild.calculateProcessUpgrading = true;
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.pekarnya)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowProdComplete();
            buildUpgradeProduction.UpdateInfoWindowProdComplete();
        }

        //квест производство
        buildUpgradeProduction.questionsMenu.AddProgressQuest(16, resurseGet[DATA.build_pekarnya - 1]);
    }

    /// <summary>
    /// Ends an upgrade in the same way, clamping the timer to upgradingTime of the current level.
    /// This method leaves DATA.build_pekarnya unchanged; LevelUp is what raises it.
    /// </summary>
    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[DATA.build_pekarnya];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.pekarnya)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }

        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(20);
    }

    /// <summary>
    /// Ends a repair. prodVsUpgr chooses the production or upgrade progress window. With powerReset
    /// set, the window closes and control returns to the game view instead. activeDust sets the
    /// dust emitter, which stays on when an upgrade keeps running.
    /// </summary>
    public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
    {
        constructionDust.emit = activeDust;

        buildUpgradeProduction.completeResourceUpgrade.IconPicture(4, false, false, false);
        // The fire state is cleared before the visuals are updated and saved, so both use state 0.
        // Save then read keeps the fire data in DragonSystem consistent with what was written.
        DragonSystem.build_burn_pekarnya = 0;
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();

        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.pekarnya)
        {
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

        // Counts the repair even when the menu shows another building.
        StatisticGame.AddRepBuild();
    }

    /// <summary>
    /// Raises the level and saves it first, so the message, quest, analytics and statistics calls
    /// that follow all see the new level. Level 1 counts as a new building; later levels count as
    /// upgrades.
    /// </summary>
    public void LevelUp()
    {
        DATA.build_pekarnya++;
        DATA.SaveBuild();
        buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(19); //Сообщение снизу(Pекарня построена / улучшена)

        //квест построй здание
        buildUpgradeProduction.questionsMenu.AddProgressQuest(40, DATA.build_pekarnya);
        
        AnalyticsManager.SendEvent("Build:Pekarnya:", DATA.build_pekarnya.ToString());
        
        if (DATA.build_pekarnya == 1)
            StatisticGame.AddBuild();
        else
            StatisticGame.AddUpBuild();
    }

    /// <summary>
    /// Clears only the static state and the saved food flag. Instance fields such as productionEat
    /// and the emitters keep their values.
    /// </summary>
    public static void Reset()
    {
        startProduction = false;
        compliteProduction = false;
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0;

        DATA.eat_pekarnya = 0;
    }

    /// <summary>
    /// Converts the remaining fraction of a run into a price, rounded down to a multiple of 5 with
    /// a minimum of 1. Example: persent 0.5 and cost 205 give ceil(102.5) = 103 → 100. Persent 0.99
    /// and cost 20 give 1 → 0 → 1.
    /// </summary>
    int GetSpeedUpFactor(float persent, int cost)
    {
        int timeRemaining = Mathf.CeilToInt((1 - persent) * cost); //стоимость в валюте ускорения
        // Integer division then multiplication drops the remainder, e.g. 103 / 5 = 20 and 20 * 5 =
        // 100.
        timeRemaining /= 5;
        timeRemaining *= 5;
        if (timeRemaining == 0)
        {
            timeRemaining = 1;
        }

        return timeRemaining;
    }

    /// <summary>
    /// Starts a repair. The current timer is stored as the burn time and rewound by repearTime.
    /// Update and Init finish the repair once the timer climbs back to the stored value. Completion
    /// flags are cleared, so a finished run or upgrade has to reach its end again.
    /// </summary>
    public void BuildFireAttack() //здание чинится
    {
        if (startProduction || compliteProduction)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;

            // A production that had already finished is resumed in fed mode, so its timer keeps
            // counting at full speed through the repair.
            if (compliteProduction)
            {
                productionEat = true;
            }

            startProduction = true;
            compliteProduction = false;
            // The stored value is the end point of the repair, e.g. timeNow 450 stores 450 and
            // rewinds to 430.
            DATA.time_burn_pekarnya = timeNow;
            timeNow = timeNow - repearTime;
        }
        else if (startUpgrading || compliteUpgrading) //улучш
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            constructionDust.emit = false;
            startUpgrading = true;
            compliteUpgrading = false;
            DATA.time_burn_pekarnya = timeNow;
            timeNow = timeNow - repearTime;
        }
        else //здание свободно
        {
            // Idle buildings store 0, which Update and Init read as a repair on a building with no
            // run in progress.
            DATA.time_burn_pekarnya = 0.0f;
            timeNow = timeNow - repearTime;
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(20, true, false, true);
        }

        // The burn time is saved so Init can rebuild the repair after a reload.
        DATA.SaveTimeBuildBurn();
    }
}
