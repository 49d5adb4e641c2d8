/*
 * Tracks one building's upgrade through the level stored in DATA.build_zamok. It checks whether
 * resources, castle level and other buildings allow the next level, runs the upgrade timer, and
 * prices skipping the rest of that timer in coins. Update advances the static timeNow while
 * startUpgrading is set and calls CompleteUpdate once the level's duration is reached. Init
 * rebuilds that timer state from saved DATA at Start and whenever calculateGet is raised. The
 * static flags and timer belong to the class rather than to an instance, and Reset clears them.
 */
using UnityEngine;

public class Build_zamok : MonoBehaviour
{
    [HideInInspector]
    public int[] upgradingTime;
    [HideInInspector]
    public int[] coinSpeedUpgrade;
    [HideInInspector]
    public bool accessUpgrade;
    [HideInInspector]
    public bool accessUpgradeMaxLevel;
    public static bool startUpgrading = false;
    public static bool compliteUpgrading = false;
    [HideInInspector]
    public int[] expBuildingGet;
    public static bool calculateGet = false;
    public int coinSpeedFactor;

    public static float timeNow;

    public ParticleEmitter constructionDust1, constructionDust2, constructionDust3, constructionDust4;

    public BuildUpgradeProduction buildUpgradeProduction;
    public byte[] IDNeedBuild;

    public Discription discription;
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    public string needLevel;

    void Awake()
    {
        // Each table is indexed by DATA.build_zamok and holds only a level 0 entry: an
        // 86400-second duration, a 20000 speed-up cost and 10000 experience.
        upgradingTime = new int[] { 86400 };
        coinSpeedUpgrade = new int[] { 20000 };
        expBuildingGet = new int[] { 10000 };
    }


    /// <summary>
    /// Gives the 12 amounts in the order CalculateAccess checks them: log, lumber, stone, block,
    /// clay, clayware, metal, gold, diamond, ring, food, coins. At any level other than 0 the array
    /// stays all zeros.
    /// </summary>
    public int[] GetResourseForUpgrade()
    {
        int[] massiveRes = new int[12];
        switch (DATA.build_zamok)
        {
            case 0:
                massiveRes = new int[] { 0, 2500, 6000, 4000, 0, 1000, 800, 550, 500, 350, 0, 0 };
                break;
        }
        return massiveRes;
    }

    /// <summary>
    /// Expects at least 12 entries. A zero entry is skipped, and any other entry above the matching
    /// stock clears accessUpgrade. For example, needing 2500 lumber with DATA.resLumber at 2000
    /// returns false.
    /// </summary>
    public bool CalculateAccess(int[] massiveRes)
    {
        accessUpgrade = true;
        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                case 0: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resLog)
                        accessUpgrade = false;
                    break;
                case 1: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resLumber)
                        accessUpgrade = false;
                    break;
                case 2: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resStone)
                        accessUpgrade = false;
                    break;
                case 3: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resBlock)
                        accessUpgrade = false;
                    break;
                case 4: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resClay)
                        accessUpgrade = false;
                    break;
                case 5: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resClayware)
                        accessUpgrade = false;
                    break;
                case 6: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resMetal)
                        accessUpgrade = false;
                    break;
                case 7: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resGold)
                        accessUpgrade = false;
                    break;
                case 8: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resDiamond)
                        accessUpgrade = false;
                    break;
                case 9: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resRing)
                        accessUpgrade = false;
                    break;
                case 10: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resFood)
                        accessUpgrade = false;
                    break;
                case 11: if (massiveRes[i] == 0) break; else if (massiveRes[i] > DATA.resCoins)
                        accessUpgrade = false;
                    break;

            }
        }
        return accessUpgrade;
    }

    /// <summary>
    /// Level 0 stays blocked until DATA.levelCastle reaches 32 and leaves needLevel as "32" for
    /// display. Level 1 counts as the top level and sets accessUpgradeMaxLevel. Any other level
    /// leaves accessUpgrade true.
    /// </summary>
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;
        switch (DATA.build_zamok)
        {
            case 0:
                if (DATA.levelCastle < 32)
                {
                    accessUpgrade = false;
                    needLevel = "32";
                }
                break;
            case 1:
                accessUpgrade = false;
                accessUpgradeMaxLevel = true;
                break;
        }
    }

    /// <summary>
    /// Lists each unmet building requirement as text and stores its id in the matching IDNeedBuild
    /// slot; slots for met requirements stay 0. The flag and counted items decide the separators:
    /// ", " goes before every item after the first, and a line break goes before the third item.
    /// With all four unmet the text reads A, B, then a new line, then C, D. At other levels the
    /// method returns an empty string and leaves IDNeedBuild as it was.
    /// </summary>
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string needBuild = string.Empty;
        byte and = 0;
        byte count = 0;
        switch (DATA.build_zamok)
        {
            case 0:
                IDNeedBuild = new byte[4];

                if (DATA.build_lesopilka < 10)
                {
                    accessUpgrade = false;
                    needBuild = fontMainMap.forMenuBuildingTXT[0] + " 10" + fontMainMap.forMenuBuildingTXT[26];
                    and = 1;
                    count++;
                    IDNeedBuild[0] = 1;
                }
                if (DATA.build_kirpZavod < 10)
                {
                    if (and == 1)
                        needBuild += ", ";
                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[1] + " 10" + fontMainMap.forMenuBuildingTXT[26];
                    and = 1;
                    count++;
                    IDNeedBuild[1] = 2;
                }
                if (DATA.build_uvelirnaya < 8)
                {
                    if (and == 1)
                        needBuild += ", ";
                    if (count == 2)
                        needBuild += "\n";
                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[21] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                    and = 1;
                    count++;
                    IDNeedBuild[2] = 22;
                }
                if (DATA.build_ferma < 10)
                {
                    if (and == 1)
                        needBuild += ", ";
                    if (count == 2)
                        needBuild += "\n";
                    accessUpgrade = false;
                    needBuild += fontMainMap.forMenuBuildingTXT[20] + " 10" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[3] = 21;
                }
                break;
        }
        return needBuild;
    }

    /// <summary>
    /// Switches all four construction dust emitters on together; ConstructionEmitFalse below
    /// switches them back off.
    /// </summary>
    public void ConstructionEmitTrue()
    {
        constructionDust1.emit = true;
        constructionDust2.emit = true;
        constructionDust3.emit = true;
        constructionDust4.emit = true;
    }

    public void ConstructionEmitFalse()
    {
        constructionDust1.emit = false;
        constructionDust2.emit = false;
        constructionDust3.emit = false;
        constructionDust4.emit = false;
    }

    void Start()
    {
        // Dust goes off first, so Init turns it back on only when saved state shows an upgrade in
        // progress.
        ConstructionEmitFalse();
        Init();
    }

    void Update()
    {
        // Other code raises calculateGet to request a single reload from DATA, and it is cleared
        // right after that reload.
        if (calculateGet)
        {
            Init();
            calculateGet = false;
        }

        if (startUpgrading)
        {
            // timeNow counts seconds of frame time, and the speed-up price is recomputed every
            // frame from the elapsed fraction. For example, 43200 of 86400 seconds gives 0.5, so
            // the cost of 20000 halves to 10000.
            timeNow += Time.deltaTime;
            coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[DATA.build_zamok], coinSpeedUpgrade[DATA.build_zamok]);

            if (timeNow >= upgradingTime[DATA.build_zamok])
            {
                CompleteUpdate();
            }
        }
    }

    private void Init()
    {
        // A value of 2 resumes an upgrade in progress and 0 stops the timer. Any other value
        // leaves startUpgrading as it was.
        switch (DATA.prodUpgrZamok)
        {
            case 0:
                startUpgrading = false;
                break;
            case 2:
                startUpgrading = true;
                // The resumed elapsed time is the sum of the two saved DATA values.
                timeNow = DATA.secondWork + DATA.time_zamok;
                ConstructionEmitTrue();
                // If the saved time already covers the duration, the upgrade finishes at once
                // instead of waiting for Update.
                if (timeNow >= upgradingTime[DATA.build_zamok])
                {
                    CompleteUpdate();
                }
                break;
        }
    }

    /// <summary>
    /// Stops the timer and pins timeNow at the full duration. It then raises flags for other
    /// systems and hides the dust. The building window is refreshed only if it is currently showing
    /// this building.
    /// </summary>
    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = upgradingTime[DATA.build_zamok];
        SystemBuild.calculateProcessUpgrading = true;
        ConstructionEmitFalse();
        CompleteResourceUpgrade.showIcon = true;

        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.zamok)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(26);
    }

    /// <summary>
    /// The level is raised and saved first, so the description, quest progress, analytics event and
    /// statistics all see the new level.
    /// </summary>
    public void LevelUp()
    {
        DATA.build_zamok++;
        DATA.SaveBuild();
        Control.PanelNow = Control.Window.Discription;
        Discription.showingDiscr = true;
        discription.stranica = 100;
        discription.CalcDiscription();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(46, DATA.build_zamok);
        Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Zamok:", DATA.build_zamok.ToString());
        StatisticGame.AddBuild();
    }

    /// <summary>
    /// Clears only the timer state and completion flag; calculateGet and instance fields are left
    /// untouched.
    /// </summary>
    public static void Reset()
    {
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0f;
    }

    /// <summary>
    /// Multiplies the remaining fraction by the cost and rounds up. Integer division then truncates
    /// the result to a multiple of 5, with a floor of 1. For example, a raw 1234 becomes 1230, and
    /// a raw 3 becomes 0 and then 1.
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int factor = Mathf.CeilToInt((1f - persent) * cost);
        factor /= 5;
        factor *= 5;
        if (factor == 0)
        {
            factor = 1;
        }
        return factor;
    }
}
