/*
 * Runs one production-and-upgrade building. Per-level tables set up in Awake give production
 * times, costs and rewards. The Get and Calculate methods produce the 12-slot resource arrays and
 * the castle-level and other-building prerequisites that decide whether the next upgrade is
 * allowed. At runtime Init rebuilds the shared clock timeNow from saved DATA values and the
 * DATA.prodUpgrMelnica mode; Update then advances it each frame and calls CompleteProduction or
 * CompleteUpdate when it reaches the table time. A fire, raised through the createRepearBuild
 * flag, makes BuildFireAttack save the fire moment in DATA.time_burn_melnica and pull timeNow back
 * by repearTime; while DragonSystem.build_burn_melnica is 2 the clock is frozen, and at 1 it runs
 * until it climbs back to the saved moment, when CompleteRepear clears the fire. Most progress
 * state is static, so every instance of the component shares it.
 */
using UnityEngine;

public class Build_melnica : MonoBehaviour
{
    /// <summary>
    /// Production duration in seconds for each level, read at DATA.build_melnica minus one. Update
    /// and Init compare timeNow against it, and timeNow grows by Time.deltaTime.
    /// </summary>
    [HideInInspector] public int[] timeWork;
    [HideInInspector] public int[] resurseNeed;
    /// <summary>
    /// Passed with id 8 to questionsMenu.AddProgressQuest when production completes, read at level
    /// minus one.
    /// </summary>
    [HideInInspector] public int[] resurseGet;
    /// <summary>
    /// Food taken when a no-food production switches to fed mode in Update, read at level minus
    /// one. Until that happens the clock runs at a tenth of normal speed.
    /// </summary>
    [HideInInspector] public int[] foodGet;
    /// <summary>
    /// Full speed-up price for production at each level. GetSpeedUpFactor scales it by the fraction
    /// of time still left.
    /// </summary>
    [HideInInspector] public int[] coinSpeedGet;
    /// <summary>
    /// Static production flags shared by every instance: start means the clock is running, complite
    /// means it has reached timeWork. Reset clears both.
    /// </summary>
    public static bool compliteProduction;
    public static bool startProduction = false;
    /// <summary>
    /// Collects frame time so the food stock is rechecked only every 3 seconds while in no-food
    /// mode.
    /// </summary>
    private float timerReplay;
    /// <summary>
    /// productionEat and productionNoEat are kept mutually exclusive by Init, Update and
    /// BuildFireAttack, and CompleteProduction clears both. Fed mode runs the clock at full speed;
    /// no-food mode runs it at 0.1 speed until enough food is in stock.
    /// </summary>
    public bool productionEat;
    public bool productionNoEat;

    /// <summary>
    /// Upgrade duration in seconds, read at DATA.build_melnica itself rather than level minus one
    /// as the production tables are. Entry 0 is therefore the upgrade out of level 0.
    /// </summary>
    [HideInInspector] public int[] upgradingTime;
    /// <summary>
    /// Full speed-up price for an upgrade, read at the same index as upgradingTime.
    /// </summary>
    [HideInInspector] public int[] coinSpeedUpgrade;
    /// <summary>
    /// Holds the result of CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild. Each of
    /// them sets it to true before checking, so it shows only the last one called. Callers must
    /// keep each result themselves if they need all three.
    /// </summary>
    [HideInInspector] public bool accessUpgrade;
    /// <summary>
    /// Set to true by CalculateNeedBuildLevel when the level is 10; nothing in this class sets it
    /// back.
    /// </summary>
    [HideInInspector] public bool accessUpgradeMaxLevel;
    /// <summary>
    /// Static upgrade flags, shared by every instance and cleared by Reset, with the same
    /// start/complete meaning as the production pair.
    /// </summary>
    public static bool startUpgrading;
    public static bool compliteUpgrading;

    [HideInInspector] public int[] expMaterialGet;
    [HideInInspector] public int[] expBuildingGet;

    /// <summary>
    /// When set, the next Update reruns Init and then clears the flag, so saved DATA state is
    /// reread exactly once.
    /// </summary>
    public static bool calculateGet;
    /// <summary>
    /// Speed-up price, recalculated every frame while production or an upgrade runs normally. It is
    /// not updated during a repair.
    /// </summary>
    public int coinSpeedFactor;

    /// <summary>
    /// The one clock for both production and upgrading, in seconds, shared by every instance. A
    /// fire shifts it back by repearTime, so it can go negative.
    /// </summary>
    public static float timeNow;
    public float repearTime = 20.0f; // Время ремонта после пожара

    // Пыль
    public ParticleEmitter constructionDust;

    /// <summary>
    /// UI controller through which completion, repair and fire steps update windows and
    /// completeResourceUpgrade icons.
    /// </summary>
    public BuildUpgradeProduction buildUpgradeProduction;

    public Transform millRot;

    /// <summary>
    /// When set, the next Update calls BuildFireAttack once and clears the flag.
    /// </summary>
    public static bool createRepearBuild = false;
    /// <summary>
    /// Ids of building prerequisites, rebuilt by CalculateNeedBuild with one fixed slot per check.
    /// A slot stays 0 when its requirement is met, so the length is the number of checks, not the
    /// number of missing buildings.
    /// </summary>
    public byte[] IDNeedBuild;

    /// <summary>
    /// Source of the building names that CalculateNeedBuild joins into its text.
    /// </summary>
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;

    /// <summary>
    /// Castle level reported as missing. It is only written when CalculateNeedBuildLevel finds the
    /// castle too low, so otherwise it keeps an older value.
    /// </summary>
    public string needLevel;

    private void Awake()
    {
        // Each table holds ten entries, one per level. Production tables are read at build_melnica
        // minus one, so production expects a built level of at least 1.
        timeWork = new int[] { 40, 90, 220, 450, 930, 1850, 3000, 4500, 5500, 7200 };
        resurseNeed = new int[] { 30, 90, 180, 360, 600, 900, 1380, 1800, 2400, 3000 };
        resurseGet = new int[] { 5, 10, 15, 30, 70, 120, 170, 220, 270, 330 };
        foodGet = new int[] { 40, 70, 100, 150, 210, 260, 310, 370, 430, 500 };
        coinSpeedGet = new int[] { 10, 20, 50, 100, 215, 430, 700, 1050, 1280, 1680 };

        upgradingTime = new int[] { 7200, 10800, 14400, 18000, 21600, 25200, 28800, 36000, 43200, 54000 };
        coinSpeedUpgrade = new int[] { 1700, 2500, 3400, 4200, 5000, 5900, 6700, 8400, 10000, 12600 };

        expMaterialGet = new int[] { 8, 11, 14, 17, 20, 25, 30, 35, 40, 50 };
        expBuildingGet = new int[] { 1250, 1350, 1500, 1650, 1800, 1950, 2100, 2300, 2500, 2700 };
    }

    /// <summary>
    /// Returns the cost of the next upgrade from the current level as 12 amounts, in the slot order
    /// CalculateAccess checks: log, lumber, stone, block, clay, clayware, metal, gold, diamond,
    /// ring, food, coins. Level 10, or any other value outside 0..9, gets the all-zero array
    /// created first. At level 0, slot 0 is 500, so CalculateAccess then needs DATA.resLog of at
    /// least 500.
    /// </summary>
    public int[] GetResourseForUpgrade()
    {
        int[] res = new int[12];

        switch ((int)DATA.build_melnica)
        {
            case 0:
                // 1 - 2
                res = new int[] { 500, 100, 250, 75, 300, 0, 50, 0, 0, 0, 250, 0 };
                break;
            case 1:
                // 2 - 3
                res = new int[] { 700, 150, 350, 115, 200, 0, 75, 0, 0, 0, 0, 0 };
                break;
            case 2:
                // 3 - 4
                res = new int[] { 1000, 200, 500, 130, 0, 30, 100, 0, 0, 0, 0, 0 };
                break;
            case 3:
                // 4 - 5
                res = new int[] { 0, 250, 700, 175, 0, 50, 100, 50, 0, 0, 600, 0 };
                break;
            case 4:
                // 5 - 6
                res = new int[] { 0, 300, 800, 220, 250, 50, 120, 70, 0, 20, 0, 0 };
                break;
            case 5:
                // 6 - 7
                res = new int[] { 0, 400, 0, 340, 350, 80, 140, 100, 0, 20, 0, 0 };
                break;
            case 6:
                // 7 - 8
                res = new int[] { 0, 450, 0, 400, 400, 100, 170, 120, 50, 30, 0, 0 };
                break;
            case 7:
                // 8 - 9
                res = new int[] { 0, 500, 0, 500, 500, 200, 200, 150, 0, 50, 0, 0 };
                break;
            case 8:
                // 9 - 10
                res = new int[] { 0, 750, 0, 300, 600, 200, 250, 200, 0, 75, 0, 0 };
                break;
            case 9:
                // 10 - MAX
                res = new int[] { 0, 1000, 0, 500, 0, 250, 260, 200, 0, 100, 0, 0 };
                break;
        }

        return res;
    }

    /// <summary>
    /// Repair cost for the current level, in the same 12-slot layout as the upgrade cost. Levels
    /// outside 0..9 get all zeros.
    /// </summary>
    public int[] GetResourseForRepear()
    {
        int[] res = new int[12];

        switch ((int)DATA.build_melnica)
        {
            case 0:
                // 1 - 2
                res = new int[] { 75, 15, 40, 10, 45, 0, 0, 0, 0, 0, 40, 0 };
                break;
            case 1:
                // 2 - 3
                res = new int[] { 100, 22, 55, 20, 30, 0, 0, 0, 0, 0, 60, 0 };
                break;
            case 2:
                // 3 - 4
                res = new int[] { 150, 30, 75, 20, 0, 0, 0, 0, 0, 0, 80, 0 };
                break;
            case 3:
                // 4 - 5
                res = new int[] { 0, 40, 100, 25, 0, 0, 0, 0, 0, 0, 100, 0 };
                break;
            case 4:
                // 5 - 6
                res = new int[] { 0, 45, 120, 30, 40, 0, 0, 0, 0, 0, 0, 0 };
                break;
            case 5:
                // 6 - 7
                res = new int[] { 0, 60, 0, 50, 50, 0, 0, 0, 0, 0, 0, 0 };
                break;
            case 6:
                // 7 - 8
                res = new int[] { 0, 70, 0, 60, 60, 0, 0, 0, 3, 0, 0, 0 };
                break;
            case 7:
                // 8 - 9
                res = new int[] { 0, 75, 0, 75, 75, 0, 0, 0, 5, 0, 0, 0 };
                break;
            case 8:
                // 9 - 10
                res = new int[] { 0, 120, 0, 45, 90, 0, 0, 0, 7, 0, 0, 0 };
                break;
            case 9:
                // 10 - MAX
                res = new int[] { 0, 150, 0, 75, 0, 0, 0, 0, 10, 0, 0, 0 };
                break;
        }

        return res;
    }

    /// <summary>
    /// Compares a cost array with the stored stock slot by slot, in the order the Get methods use.
    /// Any nonzero requirement above its stock clears accessUpgrade, and the loop still visits all
    /// 12 slots. The array must hold at least 12 entries. Example: {500, 0, ...} with DATA.resLog
    /// at 400 returns false.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        accessUpgrade = true;

        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                case 0:
                    // A zero entry is skipped, so a resource that is not needed never blocks.
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resLog)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 1:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resLumber)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 2:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resStone)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 3:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resBlock)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 4:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resClay)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 5:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resClayware)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 6:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resMetal)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 7:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resGold)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 8:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resDiamond)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 9:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resRing)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 10:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resFood)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
                case 11:
                    if (massiveRes[i] != 0)
                    {
                        if (massiveRes[i] > DATA.resCoins)
                        {
                            accessUpgrade = false;
                        }
                    }
                    break;
            }
        }

        return accessUpgrade;
    }

    /// <summary>
    /// Castle-level gate for the next upgrade: from level n (0..9) it needs DATA.levelCastle of at
    /// least 13 + n, so level 3 needs castle 16. At level 10 it blocks and sets
    /// accessUpgradeMaxLevel instead. Nothing is returned; the result is left in accessUpgrade and
    /// needLevel.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;

        switch ((int)DATA.build_melnica)
        {
            case 0:
                if (DATA.levelCastle < 13)
                {
                    accessUpgrade = false;
                    needLevel = "13";
                }
                break;
            case 1:
                if (DATA.levelCastle < 14)
                {
                    accessUpgrade = false;
                    needLevel = "14";
                }
                break;
            case 2:
                if (DATA.levelCastle < 15)
                {
                    accessUpgrade = false;
                    needLevel = "15";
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
                if (DATA.levelCastle < 17)
                {
                    accessUpgrade = false;
                    needLevel = "17";
                }
                break;
            case 5:
                if (DATA.levelCastle < 18)
                {
                    accessUpgrade = false;
                    needLevel = "18";
                }
                break;
            case 6:
                if (DATA.levelCastle < 19)
                {
                    accessUpgrade = false;
                    needLevel = "19";
                }
                break;
            case 7:
                if (DATA.levelCastle < 20)
                {
                    accessUpgrade = false;
                    needLevel = "20";
                }
                break;
            case 8:
                if (DATA.levelCastle < 21)
                {
                    accessUpgrade = false;
                    needLevel = "21";
                }
                break;
            case 9:
                if (DATA.levelCastle < 22)
                {
                    accessUpgrade = false;
                    needLevel = "22";
                }
                break;
            case 10:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;
                break;
        }
    }

    /// <summary>
    /// Builds display text listing the other buildings that are below the level the next upgrade
    /// needs, and fills IDNeedBuild with their ids at fixed positions. Checks run in order: each
    /// listed item after the first gets ", " before it, and a line break goes before an item that
    /// follows exactly two listed ones. It returns an empty string and leaves accessUpgrade true
    /// when everything is met. At level 10 or above it does the same and leaves IDNeedBuild
    /// unchanged.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string needBuild = string.Empty;
        // needComma records that the text already holds an item; countBuild counts listed items
        // for the line-break rule.
        byte needComma = 0;
        byte countBuild = 0;

        switch ((int)DATA.build_melnica)
        {
            case 0:
                IDNeedBuild = new byte[1];
                if (DATA.build_dom2 < 1)
                {
                    accessUpgrade = false;
                    // Level 0 uses a fixed literal instead of the fontMainMap text table.
                    needBuild = "Дом 2й 1ур.";
                    IDNeedBuild[0] = 25;
                }
                break;
            case 1:
                IDNeedBuild = new byte[2];
                if (DATA.build_ribak < 3)
                {
                    accessUpgrade = false;
                    // Each item is a name from forMenuBuildingTXT, a space and the required level,
                    // then entry 26 of the same table.
                    needBuild = fontMainMap.forMenuBuildingTXT[3] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    IDNeedBuild[0] = 4;
                }
                if (DATA.build_altar < 2)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[5] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 11;
                }
                break;
            case 2:
                IDNeedBuild = new byte[2];
                if (DATA.build_lesopilka < 4)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[0] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    IDNeedBuild[0] = 1;
                }
                if (DATA.build_kirpZavod < 4)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[1] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 2;
                }
                break;
            case 3:
                IDNeedBuild = new byte[2];
                if (DATA.build_kuznica < 4)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[2] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    IDNeedBuild[0] = 3;
                }
                if (DATA.build_pekarnya < 1)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[19] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 20;
                }
                break;
            case 4:
                IDNeedBuild = new byte[2];
                if (DATA.build_kazino < 2)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[11] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    IDNeedBuild[0] = 12;
                }
                if (DATA.build_dom2 < 1)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[23] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[1] = 25;
                }
                break;
            case 5:
                IDNeedBuild = new byte[3];
                if (DATA.build_pekarnya < 3)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[0] = 20;
                }
                if (DATA.build_remeslennaya < 3)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[10] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[1] = 8;
                }
                if (DATA.build_rinok < 2)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    // The break is added after the ", ", so the comma stays at the end of the
                    // first line.
                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[14] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 15;
                }
                break;
            case 6:
                IDNeedBuild = new byte[3];
                if (DATA.build_lesopilka < 5)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[0] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[0] = 1;
                }
                if (DATA.build_kirpZavod < 5)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[1] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[1] = 2;
                }
                if (DATA.build_kuznica < 5)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[2] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 3;
                }
                break;
            case 7:
                IDNeedBuild = new byte[3];
                if (DATA.build_ferma < 2)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[20] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[0] = 21;
                }
                if (DATA.build_dom2 < 3)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[23] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[1] = 25;
                }
                if (DATA.build_rinok < 4)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[14] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[2] = 15;
                }
                break;
            case 8:
                IDNeedBuild = new byte[4];
                if (DATA.build_ferma < 3)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[20] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[0] = 21;
                }
                if (DATA.build_kuznica < 6)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[2] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[1] = 3;
                }
                if (DATA.build_remeslennaya < 5)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[10] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[2] = 8;
                }
                if (DATA.build_altar < 3)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    // At levels 8 and 9 the third item also raises countBuild, so the fourth item
                    // gets a line break only when exactly one of the first three was already met.
                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[5] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 11;
                }
                break;
            case 9:
                IDNeedBuild = new byte[4];
                if (DATA.build_dom2 < 4)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[23] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[0] = 25;
                }
                if (DATA.build_liteiniy < 4)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[7] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[1] = 9;
                }
                if (DATA.build_ribak < 5)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[3] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                    needComma = 1;
                    countBuild++;
                    IDNeedBuild[2] = 4;
                }
                if (DATA.build_kuznica < 7)
                {
                    if (needComma == 1)
                    {
                        needBuild += ", ";
                    }

                    if (countBuild == 2)
                    {
                        needBuild += "\n";
                    }

                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[2] + " 7" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 3;
                }
                break;
        }

        return needBuild;
    }

    private void Start()
    {
        // The emitter starts off; Init turns it back on only for upgrading or repair states.
        constructionDust.emit = false;
        Init();
    }

    private void Update()
    {
        if (calculateGet == true)
        {
            Init();
            calculateGet = false;
        }

        if (createRepearBuild == true)
        {
            // Загорелось
            BuildFireAttack();
            // Экземпляр создан
            createRepearBuild = false;
        }

        if (startProduction == true)
        {
            // While the building burns, the return skips the rest of Update, including the upgrade
            // block, so neither clock moves.
            if (DragonSystem.build_burn_melnica == 2)
            {
                return;
            }

            // Fed production runs the clock at real speed.
            if (productionEat == true)
            {
                timeNow += Time.deltaTime;
            }
            else if (productionNoEat == true)
            {
                timerReplay += Time.deltaTime;
                // Food is checked every 3 seconds. When the stock covers foodGet for this level,
                // that amount is taken and the mode switches to fed. eat_melnica is set to 1 so
                // Init later restores fed mode, and the resources are saved.
                if (timerReplay >= 3.0f)
                {
                    timerReplay = 0.0f;

                    if (DATA.resFood >= foodGet[(int)DATA.build_melnica - 1])
                    {
                        productionEat = true;
                        productionNoEat = false;

                        DATA.resFood -= foodGet[(int)DATA.build_melnica - 1];
                        DATA.eat_melnica = 1;
                        UpPanelOptions.updateEat = true;
                        UpPanelOptions.createFoodIcon = true;
                        UpPanelOptions.IDBuild = 6;
                        DATA.SaveResources();
                    }
                }

                // In no-food mode the clock runs at full speed during repair (state 1, since state
                // 2 already returned) and at a tenth otherwise. For example, the 40-second level 1
                // run takes 400 seconds without food.
                if (DragonSystem.build_burn_melnica > 0)
                {
                    timeNow += Time.deltaTime;
                }
                else
                {
                    timeNow += Time.deltaTime * 0.1f;
                }
            }

            // During repair the finish check reads DATA.time_burn_melnica, the clock value saved
            // at the moment of the fire.
            if (DragonSystem.build_burn_melnica == 1)
            {
                // A saved moment of 0 marks a fire recorded while nothing was running. Once the
                // clock climbs back from -repearTime to 0, production is closed and the window is
                // reset instead of resumed.
                if (DATA.time_burn_melnica == 0.0f)
                {
                    // Получаем ресурс
                    if (timeNow >= DATA.time_burn_melnica)
                    {
                        // Ресурс получен, открываем производство
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, false, false, false);

                        timeNow = 0.0f;
                        startProduction = false;
                        CompleteRepear(true, true, false);
                    }
                }
                else
                {
                    // Otherwise repair ends when the clock regains the fire moment. A fire at
                    // timeNow 100 left it at 80, so after 20 seconds of repair the production view
                    // returns and production goes on from 100.
                    if (timeNow >= DATA.time_burn_melnica)
                    {
                        // Здание восстановленно до состояния производства
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, false, true, false);
                        CompleteRepear(true, false, false);
                    }
                    // Production can finish in the same frame if the clock already meets timeWork.
                    if (timeNow >= timeWork[(int)DATA.build_melnica - 1])
                    {
                        CompleteProduction();
                    }
                }
            }
            else
            {
                // The sails turn only during normal production. The angle is the absolute
                // Time.time times 80 degrees about Y, which is 80 degrees per second.
                millRot.localRotation = Quaternion.Euler(new Vector3(0, Time.time * 80, 0));
                // Example: level 1 at 20 of 40 seconds calls GetSpeedUpFactor(0.5, 10), which
                // gives ceil(5) = 5 and stays 5 after rounding to a multiple of 5.
                coinSpeedFactor = GetSpeedUpFactor(timeNow / timeWork[(int)DATA.build_melnica - 1], coinSpeedGet[(int)DATA.build_melnica - 1]);
                if (timeNow >= timeWork[(int)DATA.build_melnica - 1])
                {
                    CompleteProduction();
                }
            }
        }

        // Upgrade block. Repair handling mirrors production, except that a finished repair reopens
        // the upgrade view and keeps the dust on.
        if (startUpgrading == true)
        {
            if (DragonSystem.build_burn_melnica == 2)
            {
                return;
            }

            // The upgrade clock always runs at full speed; food plays no part in upgrading.
            timeNow += Time.deltaTime;
            if (DragonSystem.build_burn_melnica == 1)
            {
                if (DATA.time_burn_melnica == 0.0f)
                {
                    // Получаем ресурс
                    if (timeNow >= DATA.time_burn_melnica)
                    {
                        // Ресурс получен, открываем улучшение
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, false, false, false);

                        timeNow = 0.0f;
                        startUpgrading = false;
                        CompleteRepear(false, true, false);
                    }
                }
                else
                {
                    if (timeNow >= DATA.time_burn_melnica)
                    {
                        // Здание восстановленно до состояния улучшения
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, false, true, false);
                        CompleteRepear(false, false, true);
                    }
                    // upgradingTime is read at the current level, not level minus one.
                    if (timeNow >= upgradingTime[(int)DATA.build_melnica])
                    {
                        CompleteUpdate();
                    }
                }
            }
            else
            {
                coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[(int)DATA.build_melnica], coinSpeedUpgrade[(int)DATA.build_melnica]);
                if (timeNow >= upgradingTime[(int)DATA.build_melnica])
                {
                    CompleteUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Restores in-memory state from saved DATA at Start or when calculateGet is raised.
    /// DATA.prodUpgrMelnica selects idle (0), production (1) or upgrade (2), and
    /// DragonSystem.build_burn_melnica selects normal, repairing (1) or burning (2) handling. The
    /// clock is rebuilt as DATA.time_melnica plus DATA.secondWork. The same finish checks as in
    /// Update then run at once, so a restored time already past a threshold completes right away.
    /// </summary>
    void Init()
    {
        switch (DATA.prodUpgrMelnica)
        {
            case 0: // Здание простаивает
                startProduction = false;
                startUpgrading = false;
                if (DragonSystem.build_burn_melnica == 2)
                {
                    // Idle but burning: the saved DATA.time_melnica becomes the clock and the fire
                    // icon is shown.
                    timeNow = DATA.time_melnica;
                    constructionDust.emit = false;
                    // Показать иконку пожара
					buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, false, true);
                }
                break;
            case 1: // Старт производства
                startProduction = true;
                startUpgrading = false;
                
                if (DragonSystem.build_burn_melnica == 2)
                {
                    // Здание горит
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, true, true);
                    // Burning: this rebuilds the value BuildFireAttack left, the fire moment minus
                    // repearTime. Update keeps the clock frozen until the state changes.
                    timeNow = DATA.time_burn_melnica - repearTime;
                    if (DATA.eat_melnica == 0)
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
                else if (DragonSystem.build_burn_melnica == 1)
                {
                    // Мельница ремонтируется
                    constructionDust.emit = true;

                    // Fire recorded with no process running: repair finishes once the restored
                    // clock reaches 0.
                    if (DATA.time_burn_melnica == 0.0f)
                    {
                        // Получаем ресурс
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_melnica;
                        if (timeNow >= DATA.time_burn_melnica)
                        {
                            // Ресурс получен, открываем производство
                            timeNow = 0.0f;
                            startProduction = false;
                            CompleteRepear(true, true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, true, true);
                        if (DATA.eat_melnica == 0)
                        {
                            // Without food DATA.secondWork is scaled by 0.1, matching the slow
                            // rate Update uses in no-food mode. For example, time_melnica 10 and
                            // secondWork 100 give a clock of 20.
                            timeNow = DATA.secondWork * 0.1f + DATA.time_melnica;
                            productionEat = false;
                            productionNoEat = true;
                        }
                        else
                        {
                            timeNow = DATA.secondWork + DATA.time_melnica;
                            productionEat = true;
                            productionNoEat = false;
                        }
                        // Фаза ремонта
                        if (timeNow >= DATA.time_burn_melnica)
                        {
                            // Здание восстановленно до состояния производства
                            CompleteRepear(true, false, false);
                        }
                        // The restored clock may already be past timeWork, in which case
                        // production completes right away.
                        if (timeNow >= timeWork[(int)DATA.build_melnica - 1])
                        {
                            CompleteProduction();
                        }
                    }
                }
                else
                {
                    if (DATA.eat_melnica == 0)
                    {
                        timeNow = DATA.secondWork * 0.1f + DATA.time_melnica;
                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        timeNow = DATA.secondWork + DATA.time_melnica;
                        productionEat = true;
                        productionNoEat = false;
                    }
                    if (timeNow >= timeWork[(int)DATA.build_melnica - 1])
                    {
                        CompleteProduction();
                    }
                }
                break;
            case 2: // Старт улучшения
                startProduction = false;
                startUpgrading = true;
                // Dust shows while an upgrade is in progress and is turned off again if the
                // building is burning.
                constructionDust.emit = true;
                if (DragonSystem.build_burn_melnica == 2)
                {
                    // Здание горит
					buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, true, true);
                    constructionDust.emit = false;
                    timeNow = DATA.time_burn_melnica - repearTime;
                }
                else if (DragonSystem.build_burn_melnica == 1)
                {
                    // Мельница ремонтируется
                    if (DATA.time_burn_melnica == 0.0f)
                    {
                        // Получаем ресурс
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_melnica;
                        if (timeNow >= DATA.time_burn_melnica)
                        {
                            timeNow = 0.0f;
                            startUpgrading = false;
                            CompleteRepear(false, true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, true, true);
                        timeNow = DATA.secondWork + DATA.time_melnica;
                        // Фаза ремонта
                        if (timeNow >= DATA.time_burn_melnica)
                        {
                            // Здание восстановленно до состояния улучшения
                            CompleteRepear(false, false, true);
                        }
                        if (timeNow >= upgradingTime[(int)DATA.build_melnica])
                        {
                            CompleteUpdate();
                        }
                    }
                }
                else
                {
                    timeNow = DATA.secondWork + DATA.time_melnica;
                    if (timeNow >= upgradingTime[(int)DATA.build_melnica])
                    {
                        CompleteUpdate();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Ends production: stops the clock and pins it to timeWork so progress shows as full, clears
    /// both food modes and raises the completion flags. If this building is the one selected in
    /// buildUpgradeProduction, the open window switches to the completed view. Finally resurseGet
    /// for this level is reported to questionsMenu.
    /// </summary>
    public void CompleteProduction()
    {
        startProduction = false;
        compliteProduction = true;
        timeNow = timeWork[(int)DATA.build_melnica - 1];
        productionEat = false;
        productionNoEat = false;
        SystemBuild.calculateProcessUpgrading = true;
        CompleteResourceUpgrade.showIcon = true;
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.melnica)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowProdComplete();
            buildUpgradeProduction.UpdateInfoWindowProdComplete();
        }
        buildUpgradeProduction.questionsMenu.AddProgressQuest(8, resurseGet[(int)DATA.build_melnica - 1]);
    }

    /// <summary>
    /// Ends an upgrade the same way: pins the clock to upgradingTime for the current level and
    /// stops the dust. It does not change DATA.build_melnica; LevelUp does that.
    /// </summary>
    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[(int)DATA.build_melnica];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.melnica)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade((int)BuildUpgradeProduction.BuildChoose.melnica);
    }

    /// <summary>
    /// Clears a fire: sets the dust emitter to activeDust, hides the fire icon, sets
    /// build_burn_melnica to 0, then refreshes visuals and saves and reads the fire state through
    /// dragonSystem. If this building's window is open, powerReset true closes it and returns
    /// Control to game mode; otherwise prodVsUpgr chooses the production (true) or upgrade (false)
    /// progress view. A repair statistic is counted in every case.
    /// </summary>
    public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
    {
        //прекращаем дым
        constructionDust.emit = activeDust;
        // Убираем иконку пожара
		buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, false, false, false);
        //обнуляем состояние горения здания
        DragonSystem.build_burn_melnica = 0;
        //visual
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
        //save value
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
        //if window open than update window
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.melnica)
        {
            //закрытие окна обновления
            if (powerReset == false)
            {
                buildUpgradeProduction.CloseWindow(false);
                //открытие окна производства либо улучшения
                if (prodVsUpgr == true)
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
        StatisticGame.AddRepBuild();
    }

    /// <summary>
    /// Raises the stored level by one and saves it before reporting, so the quest with id 38 and
    /// the analytics event get the new level. Reaching level 1 counts as a new building; higher
    /// levels count as an upgrade.
    /// </summary>
    public void LevelUp()
    {
        DATA.build_melnica++;
        DATA.SaveBuild();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(38, DATA.build_melnica);
        Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Melnica:", DATA.build_melnica.ToString());
        if (DATA.build_melnica == 1)
        {
            StatisticGame.AddBuild();
        }
        else
        {
            StatisticGame.AddUpBuild();
        }
    }

    /// <summary>
    /// Clears the static process state shared by every instance, plus the saved food flag. Instance
    /// fields such as productionEat are left as they are.
    /// </summary>
    public static void Reset()
    {
        startProduction = false;
        compliteProduction = false;
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0.0f;
        DATA.eat_melnica = 0;
    }

    /// <summary>
    /// высчитываем количество кристаллов, которое необходимо для ускорения.
    /// </summary>
    /// <param name="persent"></param>
    /// <param name="cost">цена ускорения из строки хода производства</param>
    /// <returns></returns>
    int GetSpeedUpFactor(float persent, int cost)
    {
        // The price is the cost times the remaining fraction, rounded up, then cut down to a
        // multiple of 5, with a floor of 1. For example, persent 0.5 and cost 215 give ceil(107.5)
        // = 108, then 105. Any result under 5 becomes 0 and then 1.
        int factor = Mathf.CeilToInt((1.0f - persent) * cost);
        factor /= 5;
        factor *= 5;
        if (factor == 0)
        {
            factor = 1;
        }
        return factor;
    }

    // Загорание производства
    public void BuildFireAttack()
    {
        // A running or finished production is reopened as running. A finished one is put in fed
        // mode so its clock runs at full speed after the repair. The fire moment is then saved and
        // the clock pulled back: a completed level 1 run at 40 drops to 20, and production
        // completes again once repair brings it back to 40.
        if (startProduction == true || compliteProduction == true)
        {
            // Показываем иконку производства
            buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;

            if (compliteProduction == true)
            {
                productionEat = true;
            }
            startProduction = true;
            compliteProduction = false;

            DATA.time_burn_melnica = timeNow; // Сохранить: момент пожара
            timeNow -= repearTime; // Вычтем время ремонта
        }
        else if (startUpgrading == true || compliteUpgrading == true)
        {
            // Показываем иконку улучшения
            buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, true, true);
            // Upgrades are reopened the same way, and the dust stops while the building burns.
            SystemBuild.calculateProcessUpgrading = true;
            constructionDust.emit = false;
            startUpgrading = true;
            compliteUpgrading = false;

            DATA.time_burn_melnica = timeNow; // Сохранить: момент пожара
            timeNow -= repearTime; // Вычтем время ремонта
        }
        else
        {
            // With nothing running, 0 is stored as the fire moment. Update and Init treat that as
            // a fire with no process to resume.
            DATA.time_burn_melnica = 0.0f;
            timeNow -= repearTime; // Вычтем время ремонта
            
            // Показываем иконку пожара
			buildUpgradeProduction.completeResourceUpgrade.IconPicture((byte)BuildUpgradeProduction.BuildChoose.melnica, true, false, true);
        }
        // The fire moment is saved through DATA in every branch.
        DATA.SaveTimeBuildBurn();
    }
}
