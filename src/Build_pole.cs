/*
 * Runs the timed upgrade of one building and decides whether that upgrade may begin. The checks
 * compare a 12-slot cost table with the stored resources, and also check castle level and a
 * prerequisite building, all keyed by the current level in DATA.build_pole. Init runs on Start, or
 * whenever another caller sets calculateGet, and reads the saved upgrade state. Update then adds
 * frame time to timeNow and recomputes the coin cost of speeding up. When the timer reaches the
 * level's duration, CompleteUpdate signals the UI and build systems. LevelUp is a separate call
 * that increments and saves the level.
 */
using UnityEngine;

public class Build_pole : MonoBehaviour
{
    [HideInInspector]
    public int[] upgradingTime;
    [HideInInspector]
    public int[] coinSpeedUpgrade;
    [HideInInspector]
    public bool accessUpgrade;
    [HideInInspector]
    public bool accessUpgradeMaxLevel;
    /// <summary>
    /// These flags and timeNow are static, so they are shared by every instance and keep their
    /// values until Reset clears them.
    /// </summary>
    public static bool startUpgrading = false;
    public static bool compliteUpgrading = false;
    [HideInInspector]
    public int[] expBuildingGet;
    public static bool calculateGet = false;
    public int coinSpeedFactor;
    /// <summary>
    /// Seconds elapsed in the current upgrade.
    /// </summary>
    public static float timeNow = 0;
    public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;
    public byte[] IDNeedBuild;
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    public string needLevel;

    void Awake()
    {
        // Each table holds one entry, the values for build_pole 0.
        upgradingTime = new int[1] { 28800 };//8 hour
        coinSpeedUpgrade = new int[1] { 6700 };

        expBuildingGet = new int[1] { 1500 };
    }

    public int[] GetResourseForUpgrade()
    {
        // The slot order matches CalculateAccess: log, lumber, stone, block, clay, clayware,
        // metal, gold, diamond, ring, food, coins. Any level other than 0 returns all zeros.
        int[] resForUpgr = new int[12];
        switch (DATA.build_pole)
        {
            case 0: resForUpgr = new int[12] { //0 log
                                               1000, 400, 600, 300, 800, 0, 150, 0, 0, 0, 3400, 0, //coin
                                             }; break;
        }
        return resForUpgr;
    }

    public bool CalculateAccess(int[] massiveRes)
    {
        // Starts true and is cleared by any shortfall. The loop never exits early, so all 12 slots
        // are checked, and the array must hold at least 12 entries.
        accessUpgrade = true;
        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                // A zero cost skips the comparison. For example, a log cost of 1000 against a
                // resLog of 900 clears the flag.
                case 0: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resLog)
                        {
                            accessUpgrade = false;
                          
                        }
                    }
                    break;

                case 1:
                    if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resLumber)
                        {
                            accessUpgrade = false;
                          
                        }
                    }
                    break;

                case 2: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resStone)
                        {
                            accessUpgrade = false;
                          
                        }
                    }
                    break;
                case 3: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resBlock)
                        {
                            accessUpgrade = false;
                           
                        }
                    }
                    break;
                case 4: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resClay)
                        {
                            accessUpgrade = false;
                           
                        }
                    }
                    break;
                case 5: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resClayware)
                        {
                            accessUpgrade = false;
                           
                        }
                    }
                    break;
                case 6: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resMetal)
                        {
                            accessUpgrade = false;
                           
                        }
                    }
                    break;
                case 7: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resGold)
                        {
                            accessUpgrade = false;
                           
                        }
                    }
                    break;
                case 8: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resDiamond)
                        {
                            accessUpgrade = false;
                           
                        }
                    }
                    break;
                case 9: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resRing)
                        {
                            accessUpgrade = false;
                            
                        }
                    }
                    break;
                case 10: if (massiveRes[i] == 0) { break; }
                    {
                        if (massiveRes[i] > DATA.resFood)
                        {
                            accessUpgrade = false;
                            
                        }
                    }
                    break;
                case 11: if (massiveRes[i] == 0) { break; }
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

    public void CalculateNeedBuildLevel()
    {
        // Each check method resets accessUpgrade to true, so the flag reflects only the check
        // called last.
        accessUpgrade = true;
        switch (DATA.build_pole)
        {
            case 0: if (DATA.levelCastle < 15)
                {
                    accessUpgrade = false;
                    // Text for the UI naming the castle level required.
                    needLevel = "15";
                }
                break;
            case 1: accessUpgrade = false;
                // Level 1 has no further upgrade, so access is refused and the max-level flag is
                // set.
                accessUpgradeMaxLevel = true;
                break;

        }
    }

    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string buildTXT = string.Empty;
        switch (DATA.build_pole)
        {
            case 0:
                // A new one-element array replaces IDNeedBuild on each call. When the requirement
                // is met, the slot stays 0 and the returned text stays empty.
                IDNeedBuild = new byte[1]; if (DATA.build_kolodec < 1)
                {
                    accessUpgrade = false;
                    buildTXT = fontMainMap.forMenuBuildingTXT[16] + " " + 1 + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 17;
                }

                break;

        }
        return buildTXT;
    }

    // Use this for initialization
    void Start()
    {
        // Dust stays off until Init finds an upgrade in progress.
        constructionDust.emit = false;
        Init();

    }

    // Update is called once per frame
    void Update()
    {
        // Other code sets calculateGet to request a re-read of the saved state, and it is cleared
        // after one Init.
        if (calculateGet)
        {
            Init();
            calculateGet = false;
        }
        if (startUpgrading == true)
        {
            timeNow += Time.deltaTime;
            // The fraction elapsed, timeNow over the total duration, drives the coin cost, so the
            // cost falls every frame.
            coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)upgradingTime[DATA.build_pole], coinSpeedUpgrade[DATA.build_pole]);
            if (timeNow >= upgradingTime[DATA.build_pole])
            {
                CompleteUpdate();
            }
        }
    }

    void Init()
    {
        // 0 means idle and 2 means in progress. Any other value leaves the static flags as they
        // are.
        switch (DATA.prodUpgrPole)
        {
            case 0: startUpgrading = false;

                break;

            case 2: startUpgrading = true;
                // Resumes from the saved elapsed time. If that already exceeds the duration, the
                // upgrade completes at once.
                timeNow = DATA.secondWork + DATA.time_pole;
                constructionDust.emit = true;
                if (timeNow >= upgradingTime[DATA.build_pole])
                {
                    CompleteUpdate();
                }
                break;


        }
    }

    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        // Pinning timeNow to the total makes the elapsed fraction exactly 1.
        timeNow = upgradingTime[DATA.build_pole];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;
        // The completion windows refresh only while the open window belongs to this building.
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.pole)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();

        }
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(19);
    }

    public void LevelUp()
    {
        // The level is incremented and saved before the quest and analytics calls, so they receive
        // the new value.
        DATA.build_pole++;
        DATA.SaveBuild();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(39, DATA.build_pole);
        Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Pole:" , DATA.build_pole.ToString());

		StatisticGame.AddBuild();

    }

    public static void Reset()
    {
        // Clears all of the shared static upgrade state.
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0;
    }

    private int GetSpeedUpFactor(float persent, int cost)
    {
        // With persent 0.5 and cost 6700, ceil(3350) stays 3350 after rounding to a multiple of 5.
        // With persent 0.999, ceil(6.7) is 7, which rounds down to 5.
        int coinSpeed = Mathf.CeilToInt((1f - persent) * cost);
        coinSpeed /= 5;
        coinSpeed *= 5;
        // Near the end the rounded cost reaches 0, so at least 1 coin is always returned.
        if (coinSpeed == 0) { coinSpeed = 1; }
        return coinSpeed;
    }



}
