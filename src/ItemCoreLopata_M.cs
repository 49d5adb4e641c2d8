/*
 * Runs the timed repair and upgrade cycles of an item whose level is DATAMine.itemLopata (1 to
 * 30), using five per-level tables that Awake fills and that are indexed by level minus one. Init
 * reads DATAMine.prodUpgrLopata and the saved elapsed time to resume a cycle. Update advances
 * timeNow each frame and recomputes coinSpeedFactor, and CompleteRepair or CompleteUpdate ends the
 * cycle, refills DATAMine.itemLopataStrenght from numberClick and saves. For the current level,
 * GetResourseForUpgrade returns a fixed cost array and CalculateNeedBuild checks
 * DATAMine.build_kuznica against a required value. Unity runs Awake before Start, so the tables
 * exist before Start or Update calls Init.
 */
using UnityEngine;

public class ItemCoreLopata_M : MonoBehaviour
{
    //Production and updating
    [HideInInspector]
    public int[] coinSpeedGet; //коэффициент скоростного ремонта выносливости лопаты (излегось в шахтах)
    [HideInInspector]
    public int[] numberClick; //количество ударов лопаты при добыче объектов кладоискания
    [HideInInspector]
    public int[] workTime; //время работы лопаты без улучшения
    [HideInInspector]
    public int[] updatingTime; //время улучшения лопаты
    [HideInInspector]
    public int[] coinSpeedUpdate; //коэффициент скоростного улучшения лопаты (излегось в шахтах)

    /// <summary>
    /// Set by Start and CompleteUpdate: false only at level 30, the last entry of each table, and
    /// true at every other level.
    /// </summary>
    public bool accessUpdate;
    /// <summary>
    /// Static one-shot request shared by every instance: setting it makes the next Update that sees
    /// it re-run Init from the saved DATAMine state, and that Update then clears it.
    /// </summary>
    public static bool calculateItemGet;
    [HideInInspector]
    public bool startProduction;
    [HideInInspector]
    public bool startUpgrading;
    /// <summary>
    /// Seconds elapsed in the running repair or upgrade. Init seeds it from saved data, Update
    /// grows it by Time.deltaTime, and both completion methods reset it to 0.
    /// </summary>
    public float timeNow;
    /// <summary>
    /// Latest GetSpeedUpFactor result; it is only refreshed while a timer runs, so it keeps its
    /// last value when idle.
    /// </summary>
    public int coinSpeedFactor;
    /// <summary>
    /// Cleared by both CompleteRepair and CompleteUpdate; this class never sets it to true.
    /// </summary>
    public bool needRepear;
    // Building
    public bool accessUpgrade;

    public ControlUI_M controlUI;
    /// <summary>
    /// Supplies the text pieces that CalculateNeedBuild joins into its message.
    /// </summary>
    public FontMainMap fontMainMap;

    /// <summary>
    /// Each table gets 30 entries, so index itemLopata - 1 covers levels 1 to 30.
    /// </summary>
    void Awake()
    {
        // Repair value ceiling passed to GetSpeedUpFactor, per level; for example, level 5 reads
        // index 4, which holds 140.
        coinSpeedGet = new int[] {
            55,
            75,
            100,
            120,
            140,
            160,
            180,
            200,
            225,
            245,
            260,
            290,
            310,
            330,
            350,
            370,
            390,
            410,
            435,
            455,
            475,
            500,
            520,
            540,
            560,
            580,
            600,
            620,
            645,
            665
        };

        // Strength restored on completion, rising by 100 per level: level 1 gets 1100 and level 30
        // gets 4000.
        numberClick = new int[] {
            1100,
            1200,
            1300,
            1400,
            1500,
            1600,
            1700,
            1800,
            1900,
            2000,
            2100,
            2200,
            2300,
            2400,
            2500,
            2600,
            2700,
            2800,
            2900,
            3000,
            3100,
            3200,
            3300,
            3400,
            3500,
            3600,
            3700,
            3800,
            3900,
            4000
        };

        // Repair duration in seconds: 240 plus 90 for each level above 1, so level 5 is 240 + 4 *
        // 90 = 600.
        workTime = new int[] {
            240,
            330,
            420,
            510,
            600, //600 сек
            690,
            780,
            870,
            960,
            1050,
            1140,
            1230,
            1320,
            1410,
            1500,
            1590,
            1680,
            1770,
            1860,
            1950,
            2040,
            2130,
            2220,
            2310,
            2400,
            2490,
            2580,
            2670,
            2760,
            2850
        };


        // Upgrade duration in seconds, 300 times the level; for example, level 10 is 3000.
        updatingTime = new int[] {
            300,
            600,
            900,
            1200, //1200 сек
            1500,
            1800,
            2100,
            2400,
            2700,
            3000,
            3300,
            3600,
            3900,
            4200,
            4500,
            4800,
            5100,
            5400,
            5700,
            6000,
            6300,
            6600,
            6900,
            7200,
            7500,
            7800,
            8100,
            8400,
            8700,
            9000
        };

        // Upgrade value ceiling passed to GetSpeedUpFactor, 70 times the level; for example, level
        // 10 is 700.
        coinSpeedUpdate = new int[] {
            70,
            140,
            210,
            280,
            350, //350 монет
            420,
            490,
            560,
            630,
            700,
            770,
            840,
            910,
            980,
            1050,
            1120,
            1190,
            1260,
            1330,
            1400,
            1470,
            1540,
            1610,
            1680,
            1750,
            1820,
            1890,
            1960,
            2030,
            2100
        };
    }

    //Building
    public int[] GetResourseForUpgrade()
    {
        // Levels without a case, such as 30, get these eight zeroes, while every case below
        // returns eleven entries, so callers must read the length rather than assume it.
        int[] priceBlue = new int[8];
        // Picks one hard-coded array for each current level from 1 to 29; every case uses the same
        // slot positions.
        switch (DATAMine.itemLopata)
        {
            case 1:
                {
                    priceBlue = new int[] {
                        350,
                        30,
                        310,
                        25,
                        0,
                        0,
                        0,
                        0,
                        0,
                        400,
                        0
                    };
                    break;
                }
            case 2:
                {
                    priceBlue = new int[] {
                        400,
                        40,
                        280,
                        40,
                        0,
                        0,
                        0,
                        0,
                        0,
                        440,
                        0
                    };
                    break;
                }
            case 3:
                {
                    priceBlue = new int[] {
                        500,
                        50,
                        350,
                        40,
                        0,
                        0,
                        0,
                        0,
                        0,
                        390,
                        0
                    };
                    break;
                }
            case 4:
                {
                    priceBlue = new int[] {
                        500,
                        60,
                        400,
                        50,
                        0,
                        0,
                        0,
                        0,
                        0,
                        420,
                        0
                    };
                    break;
                }
            case 5:
                {
                    priceBlue = new int[] {
                        600,
                        70,
                        500,
                        60,
                        0,
                        0,
                        0,
                        0,
                        0,
                        300,
                        0
                    };
                    break;
                }
            case 6:
                {
                    priceBlue = new int[] {
                        750,
                        75,
                        550,
                        60,
                        0,
                        0,
                        0,
                        0,
                        0,
                        250,
                        0
                    };
                    break;
                }
            case 7:
                {
                    priceBlue = new int[] {
                        600,
                        100,
                        600,
                        80,
                        0,
                        0,
                        0,
                        0,
                        0,
                        330,
                        0
                    };
                    break;
                }
            case 8:
                {
                    priceBlue = new int[] {
                        750,
                        100,
                        700,
                        80,
                        0,
                        0,
                        0,
                        0,
                        0,
                        230,
                        0
                    };
                    break;
                }
            case 9:
                {
                    priceBlue = new int[] {
                        1000,
                        100,
                        500,
                        60,
                        0,
                        0,
                        0,
                        0,
                        0,
                        410,
                        0
                    };
                    break;
                }
            case 10:
                {
                    priceBlue = new int[] {
                        800,
                        120,
                        600,
                        70,
                        50,
                        0,
                        0,
                        0,
                        0,
                        410,
                        0
                    };
                    break;
                }
            case 11:
                {
                    priceBlue = new int[] {
                        800,
                        130,
                        500,
                        85,
                        100,
                        0,
                        0,
                        0,
                        0,
                        410,
                        0
                    };
                    break;
                }
            case 12:
                {
                    priceBlue = new int[] {
                        700,
                        140,
                        500,
                        90,
                        150,
                        0,
                        0,
                        0,
                        0,
                        470,
                        0
                    };
                    break;
                }
            case 13:
                {
                    priceBlue = new int[] {
                        600,
                        150,
                        500,
                        100,
                        150,
                        0,
                        25,
                        10,
                        0,
                        500,
                        0
                    };
                    break;
                }
            case 14:
                {
                    priceBlue = new int[] {
                        500,
                        150,
                        500,
                        120,
                        200,
                        0,
                        60,
                        25,
                        0,
                        250,
                        0
                    };
                    break;
                }
            case 15:
                {
                    priceBlue = new int[] {
                        400,
                        160,
                        400,
                        130,
                        220,
                        0,
                        100,
                        40,
                        0,
                        210,
                        0
                    };
                    break;
                }
            case 16:
                {
                    // From this case onward slot 0 is zero, and from case 17 onward slot 9 is zero
                    // as well.
                    priceBlue = new int[] {
                        0,
                        200,
                        300,
                        150,
                        250,
                        30,
                        130,
                        60,
                        0,
                        120,
                        0
                    };
                    break;
                }
            case 17:
                {
                    priceBlue = new int[] {
                        0,
                        215,
                        200,
                        175,
                        250,
                        70,
                        150,
                        60,
                        0,
                        0,
                        0
                    };
                    break;
                }
            case 18:
                {
                    priceBlue = new int[] {
                        0,
                        230,
                        0,
                        200,
                        250,
                        90,
                        150,
                        70,
                        0,
                        0,
                        0
                    };
                    break;
                }
            case 19:
                {
                    priceBlue = new int[] {
                        0,
                        230,
                        0,
                        200,
                        250,
                        100,
                        150,
                        70,
                        10,
                        0,
                        0
                    };
                    break;
                }
            case 20:
                {
                    priceBlue = new int[] {
                        0,
                        160,
                        0,
                        150,
                        260,
                        120,
                        180,
                        70,
                        30,
                        0,
                        0
                    };
                    break;
                }
            case 21:
                {
                    priceBlue = new int[] {
                        0,
                        130,
                        0,
                        100,
                        280,
                        130,
                        180,
                        70,
                        50,
                        0,
                        0
                    };
                    break;
                }
            case 22:
                {
                    priceBlue = new int[] {
                        0,
                        80,
                        0,
                        50,
                        300,
                        150,
                        200,
                        80,
                        65,
                        0,
                        0
                    };
                    break;
                }
            case 23:
                {
                    priceBlue = new int[] {
                        0,
                        40,
                        0,
                        20,
                        300,
                        170,
                        250,
                        80,
                        75,
                        0,
                        0
                    };
                    break;
                }
            case 24:
                {
                    priceBlue = new int[] {
                        0,
                        0,
                        0,
                        0,
                        300,
                        200,
                        250,
                        100,
                        75,
                        0,
                        0
                    };
                    break;
                }
            case 25:
                {
                    priceBlue = new int[] {
                        0,
                        0,
                        0,
                        0,
                        300,
                        200,
                        250,
                        100,
                        85,
                        0,
                        0
                    };
                    break;
                }
            case 26:
                {
                    priceBlue = new int[] {
                        0,
                        0,
                        0,
                        0,
                        300,
                        220,
                        300,
                        100,
                        85,
                        0,
                        0
                    };
                    break;
                }
            case 27:
                {
                    priceBlue = new int[] {
                        0,
                        0,
                        0,
                        0,
                        300,
                        240,
                        300,
                        100,
                        85,
                        0,
                        0
                    };
                    break;
                }
            case 28:
                {
                    priceBlue = new int[] {
                        0,
                        0,
                        0,
                        0,
                        300,
                        260,
                        300,
                        100,
                        90,
                        0,
                        0
                    };
                    break;
                }
            case 29:
                {
                    priceBlue = new int[] {
                        0,
                        0,
                        0,
                        0,
                        300,
                        280,
                        300,
                        100,
                        100,
                        0,
                        0
                    };
                    break;
                }
        }
        // Each call builds a new array, so a caller that changes the result does not alter later
        // results.
        return priceBlue;
    }

    /// <summary>
    /// Sets accessUpgrade and returns a blocking message, or an empty string when nothing blocks.
    /// Only every third level from 3 to 27 has a requirement, equal to level / 3 + 1. For example,
    /// at level 12 a build_kuznica of 4 fails with a message containing " 5", while 5 or more
    /// passes.
    /// </summary>
    public string CalculateNeedBuild()
    {
        // Reset first so that a block from an earlier call does not persist at a level without a
        // requirement.
        accessUpgrade = true;
        string dialog = string.Empty;

        switch (DATAMine.itemLopata)
        {
            case 3:
                if (DATAMine.build_kuznica < 2)
                {
                    accessUpgrade = false;
                    // The message is forMenuBuildingTXT[2], then the required value with a leading
                    // space, then forMenuBuildingTXT[26]; every case below builds it the same way.
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 6:
                if (DATAMine.build_kuznica < 3)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 9:
                if (DATAMine.build_kuznica < 4)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 12:
                if (DATAMine.build_kuznica < 5)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 15:
                if (DATAMine.build_kuznica < 6)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 18:
                if (DATAMine.build_kuznica < 7)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 7" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 21:
                if (DATAMine.build_kuznica < 8)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 24:
                if (DATAMine.build_kuznica < 9)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 9" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 27:
                if (DATAMine.build_kuznica < 10)
                {
                    accessUpgrade = false;
                    dialog = fontMainMap.forMenuBuildingTXT[2] + " 10" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
        }
        return dialog;
    }

    /// <summary>
    /// Resumes any saved cycle through Init, then disables upgrading at level 30, since 30 is the
    /// last level the tables cover.
    /// </summary>
    void Start()
    {
        Init();
        if (DATAMine.itemLopata == 30)
            accessUpdate = false;
        else accessUpdate = true;
    }

    /// <summary>
    /// Handles a pending re-init request, then advances whichever timer is active. If both flags
    /// were true, timeNow would grow twice per frame, but Init only ever sets one of them.
    /// </summary>
    void Update()
    {
        if (calculateItemGet)
        {
            // Init reloads state from DATAMine and may finish a cycle at once; clearing the static
            // flag afterwards stops later frames and other instances from repeating it.
            Init();
            calculateItemGet = false;
        }
        if (startProduction)
        {
            timeNow += Time.deltaTime;

            // Computed before the completion check, so on the last frame timeNow / workTime can
            // exceed 1 and the factor can be zero or negative until CompleteRepair resets the
            // timer. At level 5, timeNow 150 of 600 gives ceil(0.75 * 140) = 105.
            coinSpeedFactor = GetSpeedUpFactor(timeNow / workTime[DATAMine.itemLopata - 1], coinSpeedGet[DATAMine.itemLopata - 1]);

            // Completion resets timeNow and both flags, so later frames skip this block.
            if (timeNow >= workTime[DATAMine.itemLopata - 1])
                CompleteRepair();
        }
        if (startUpgrading)
        {
            timeNow += Time.deltaTime;

            // Uses the same scheme with the upgrade tables: at level 4, timeNow 300 of 1200 gives
            // ceil(0.75 * 280) = 210.
            coinSpeedFactor = GetSpeedUpFactor(timeNow / updatingTime[DATAMine.itemLopata - 1], coinSpeedUpdate[DATAMine.itemLopata - 1]);

            // CompleteUpdate raises the level, so the next cycle reads the following table
            // entries.
            if (timeNow >= updatingTime[DATAMine.itemLopata - 1])
                CompleteUpdate();
        }
    }

    /// <summary>
    /// Restores the cycle state from DATAMine.prodUpgrLopata: 0 means idle, 1 a repair and 2 an
    /// upgrade, and any other value leaves the flags unchanged. Elapsed time is
    /// DATAMine.timeItemLopata, plus DATAMine.secondWork_M when CurrentSceneID is 5. A cycle whose
    /// time has already run out completes here instead of waiting for Update.
    /// </summary>
    void Init()
    {
        switch (DATAMine.prodUpgrLopata)
        {
            case 0:
                startProduction = false;
                startUpgrading = false;
                break;
            case 1:
                startProduction = true;
                startUpgrading = false;
                //calculation
                if (DATAMine.CurrentSceneID == 5)
                    timeNow = DATAMine.secondWork_M + DATAMine.timeItemLopata;
                else timeNow = DATAMine.timeItemLopata;
                // For example, level 1 with 300 saved seconds exceeds workTime 240, so the repair
                // finishes immediately.
                if (timeNow >= workTime[DATAMine.itemLopata - 1])
                    CompleteRepair();
                break;
            case 2:
                startProduction = false;
                startUpgrading = true;
                //calculation
                if (DATAMine.CurrentSceneID == 5)
                    timeNow = DATAMine.secondWork_M + DATAMine.timeItemLopata;
                else timeNow = DATAMine.timeItemLopata;
                // For example, level 2 with 650 saved seconds exceeds updatingTime 600, so the
                // upgrade finishes before any frame of progress.
                if (timeNow >= updatingTime[DATAMine.itemLopata - 1])
                    CompleteUpdate();
                break;
        }
    }

    /// <summary>
    /// Ends a repair: clears both timer flags, resets timeNow and refills strength from numberClick
    /// for the unchanged level, for example 1500 at level 5. It then raises the static
    /// ControlUI_M.upgradePersent flag and persists through DATAMine.SaveItem.
    /// </summary>
    void CompleteRepair()
    {
        needRepear = false;
        startProduction = false;
        startUpgrading = false;
        timeNow = 0;
        DATAMine.itemLopataStrenght = numberClick[DATAMine.itemLopata - 1];
        ControlUI_M.upgradePersent = true;
        DATAMine.SaveItem();
    }

    /// <summary>
    /// Ends an upgrade the same way as CompleteRepair but increments the level first, so level 4
    /// becomes 5 and strength becomes numberClick[4] = 1500.
    /// </summary>
    void CompleteUpdate()
    {
        needRepear = false;
        startProduction = false;
        startUpgrading = false;
        timeNow = 0;
        // Must stay before the numberClick lookup; in the other order, strength would come from
        // the old level.
        DATAMine.itemLopata++;
        DATAMine.itemLopataStrenght = numberClick[DATAMine.itemLopata - 1];
        ControlUI_M.upgradePersent = true;

        // Checked after the increment, so reaching level 30 turns upgrading off.
        if (DATAMine.itemLopata == 30)
            accessUpdate = false;
        else accessUpdate = true;

        // Saved last, once both the level and the strength are updated.
        DATAMine.SaveItem();
    }

    /// <summary>
    /// Maps a progress fraction to a value that falls linearly from cost at 0 to 0 at 1, rounded
    /// up. For example, persent 0.5 and cost 75 give 37.5, which rounds to 38. A persent above 1
    /// gives zero or a negative result.
    /// </summary>
    int GetSpeedUpFactor(float persent, int cost)
    {
        float dif = 1 - persent;

        dif *= cost;

        // Rounding up keeps the result at 1 or more for any progress below 1 when cost is
        // positive.
        int intDif = Mathf.CeilToInt(dif);

        return intDif;
    }
}
