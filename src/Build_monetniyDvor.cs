using UnityEngine;

public class Build_monetniyDvor : MonoBehaviour
{
    [HideInInspector]
    public int[] timeWork;                  //время производства
    [HideInInspector]
    public int[] resurseNeed;               //ежесекундное потребление ресурса
    [HideInInspector]
    public int[] resurseGet;                //ежесекундная добыча/производство
    [HideInInspector]
    public int[] foodGet;                   //ежесекундное производство еды
    [HideInInspector]
    public int[] coinSpeedGet;              //стоимость мгновенного производства
    public static bool compliteProduction;  //окончание работы соц. здания
    private float timerReplay;
    public bool productionEat;
    public bool productionNoEat;
    [HideInInspector]
    public int[] upgradingTime;             //Время на улучшение
    [HideInInspector]
    public int[] coinSpeedUpgrade;          //стоимость мгновенного улучшения
    [HideInInspector]
    public bool accessUpgrade;              //проверка возможности улучшения и запуска производства
    [HideInInspector]
    public bool accessUpgradeMaxLevel;      //проверка достижения максимального уровня
    public static bool startUpgrading;      //старт обновления
    public static bool compliteUpgrading;   //завершено обновление
    [HideInInspector]
    public int[] expMaterialGet;            //Опыт за производство материалов
    [HideInInspector]
    public int[] expBuildingGet;            //Опыт за обновления строений
    public static bool calculateGet;        //пересчитать
    public int coinSpeedFactor;
    public static float timeNow;
    public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;
    public ParticleEmitter smoke;
    public static bool createRepearBuild;
    public float repearTime = 20f;
    public byte[] IDNeedBuild;
    public static bool startProduction = false;
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    public string needLevel;


    void Awake()
    {
        timeWork = new int[10] { 7200, 11200, 15200, 19200, 23200, 27200, 31200, 35200, 39200, 43200 };
        resurseNeed = new int[10] { 6, 12, 18, 24, 34, 44, 54, 62, 70, 80 };
        resurseGet = new int[10] { 110, 180, 260, 340, 430, 530, 630, 740, 850, 980 };
        foodGet = new int[10] { 350, 450, 650, 950, 1400, 2000, 2800, 3800, 5100, 6850 };
        coinSpeedGet = new int[10] { 1680, 2600, 3550, 4500, 5400, 6340, 7300, 8200, 9150, 10100 };
        upgradingTime = new int[10] { 14400, 18000, 21600, 28800, 36000, 43200, 50400, 57600, 64800, 72000 };
        coinSpeedUpgrade = new int[10] { 3350, 4200, 5000, 6700, 8400, 10000, 11800, 13400, 15000, 16800 };
        expMaterialGet = new int[10] { 30, 45, 60, 75, 100, 125, 150, 175, 200, 250 };
        expBuildingGet = new int[10] { 2500, 2650, 2800, 2950, 3100, 3250, 3450, 3650, 3900, 4200 };
    }

    public int[] GetResourseForUpgrade()
    {
        int[] RESlog;
        switch (DATA.build_monetniyDvor)
        {
            case 0: RESlog = new int[12] { 2500, 600, 2500, 500, 0, 0, 100, 0, 0, 0, 0, 0 }; break;
            case 1: RESlog = new int[12] { 3000, 600, 3000, 550, 0, 0, 150, 80, 0, 0, 0, 0 }; break;
            case 2: RESlog = new int[12] { 0, 800, 0, 900, 0, 0, 250, 200, 150, 100, 0, 0 }; break;
            case 3: RESlog = new int[12] { 0, 1000, 0, 1200, 0, 0, 300, 250, 250, 100, 0, 0 }; break;
            case 4: RESlog = new int[12] { 0, 1500, 0, 1800, 2000, 0, 300, 300, 0, 100, 0, 0 }; break;
            case 5: RESlog = new int[12] { 0, 1750, 0, 2000, 0, 0, 400, 500, 0, 100, 0, 0 }; break;
            case 6: RESlog = new int[12] { 0, 1750, 0, 2000, 0, 0, 500, 650, 0, 130, 0, 0 }; break;
            case 7: RESlog = new int[12] { 0, 2000, 0, 2300, 0, 0, 600, 700, 0, 150, 0, 0 }; break;
            case 8: RESlog = new int[12] { 0, 2400, 0, 2700, 0, 0, 700, 700, 0, 150, 0, 0 }; break;
            case 9: RESlog = new int[12] { 0, 2500, 0, 3000, 0, 0, 800, 1000, 300, 150, 0, 0 }; break;
            default: RESlog = new int[12]; break;
        }
        return RESlog;
    }

    public int[] GetResourseForRepear()
    {
        int[] RESlog;
        switch (DATA.build_monetniyDvor)
        {
            case 0: RESlog = new int[12] { 375, 90, 375, 75, 0, 0, 0, 0, 0, 0, 0, 0 }; break;
            case 1: RESlog = new int[12] { 450, 90, 450, 85, 0, 0, 0, 0, 0, 0, 30, 0 }; break;
            case 2: RESlog = new int[12] { 0, 120, 0, 135, 0, 0, 0, 0, 10, 0, 100, 0 }; break;
            case 3: RESlog = new int[12] { 0, 150, 0, 180, 0, 0, 0, 0, 20, 0, 115, 0 }; break;
            case 4: RESlog = new int[12] { 0, 225, 0, 270, 300, 0, 0, 0, 30, 0, 150, 0 }; break;
            case 5: RESlog = new int[12] { 0, 265, 0, 300, 0, 0, 0, 0, 40, 0, 180, 0 }; break;
            case 6: RESlog = new int[12] { 0, 265, 0, 300, 0, 0, 0, 0, 50, 0, 375, 0 }; break;
            case 7: RESlog = new int[12] { 0, 300, 0, 345, 0, 0, 0, 0, 60, 0, 540, 0 }; break;
            case 8: RESlog = new int[12] { 0, 360, 0, 405, 0, 0, 0, 0, 70, 0, 750, 0 }; break;
            case 9: RESlog = new int[12] { 0, 375, 0, 450, 0, 0, 0, 0, 80, 0, 660, 0 }; break;
            default: RESlog = new int[12]; break;
        }
        return RESlog;
    }

    public bool CalculateAccess(int[] massiveRes)
    {
        accessUpgrade = true;
        for (int i = 0; i < 12; i++)
        {
            switch (i)
            {
                case 0: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resLog) accessUpgrade = false; break;
                case 1: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resLumber) accessUpgrade = false; break;
                case 2: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resStone) accessUpgrade = false; break;
                case 3: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resBlock) accessUpgrade = false; break;
                case 4: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resClay) accessUpgrade = false; break;
                case 5: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resClayware) accessUpgrade = false; break;
                case 6: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resMetal) accessUpgrade = false; break;
                case 7: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resGold) accessUpgrade = false; break;
                case 8: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resDiamond) accessUpgrade = false; break;
                case 9: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resRing) accessUpgrade = false; break;
                case 10: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resFood) accessUpgrade = false; break;
                case 11: if (massiveRes[i] == 0) try { break; } finally { } if (massiveRes[i] > DATA.resCoins) accessUpgrade = false; break;
            }
        }
        return accessUpgrade;
    }
    public void CalculateNeedBuildLevel()
    {
        accessUpgrade = true;
        switch (DATA.build_monetniyDvor)
        {
            case 0: if (DATA.levelCastle < 18) { accessUpgrade = false; needLevel = "18"; } break;
            case 1: if (DATA.levelCastle < 19) { accessUpgrade = false; needLevel = "19"; } break;
            case 2: if (DATA.levelCastle < 20) { accessUpgrade = false; needLevel = "20"; } break;
            case 3: if (DATA.levelCastle < 21) { accessUpgrade = false; needLevel = "21"; } break;
            case 4: if (DATA.levelCastle < 22) { accessUpgrade = false; needLevel = "22"; } break;
            case 5: if (DATA.levelCastle < 23) { accessUpgrade = false; needLevel = "23"; } break;
            case 6: if (DATA.levelCastle < 24) { accessUpgrade = false; needLevel = "24"; } break;
            case 7: if (DATA.levelCastle < 25) { accessUpgrade = false; needLevel = "25"; } break;
            case 8: if (DATA.levelCastle < 26) { accessUpgrade = false; needLevel = "26"; } break;
            case 9: if (DATA.levelCastle < 27) { accessUpgrade = false; needLevel = "27"; } break;
            case 10: accessUpgrade = false; accessUpgradeMaxLevel = true; break;
        }
    }
    public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string s = string.Empty;
        switch (DATA.build_monetniyDvor)
        {
            case 0:
                IDNeedBuild = new byte[1];
                if (DATA.build_dom1 < 1)
                {
                    accessUpgrade = false;
                    s = fontMainMap.forMenuBuildingTXT[24] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                    IDNeedBuild[0] = 24;
                }
                break;
        }
        return s;
    }


    void Start()
    {
        constructionDust.emit = false;        
        smoke.emit = false;
        Init();
    }

    void Update()
    {
        if (calculateGet)
        {
            Init();
            calculateGet = false;
        }
        //разрушение зданий улиной атаки дракона
        if (createRepearBuild)
        {
            BuildFireAttack();
            createRepearBuild = false;
        }
        if (startProduction)
        {
            if (DragonSystem.build_burn_monetniyDvor == 2) return;
            if (productionEat)
                timeNow += Time.deltaTime;
            else
                if (productionNoEat)
            {
                timerReplay += Time.deltaTime;
                if (timerReplay >= 3.0f)
                {
                    timerReplay = 0.0f;
                    if (DATA.resFood >= foodGet[DATA.build_monetniyDvor - 1])
                    {
                        productionEat = true;
                        productionNoEat = false;
                        DATA.resFood -= foodGet[DATA.build_monetniyDvor - 1];
                        DATA.eat_monetniyDvor = 1;
                        UpPanelOptions.updateEat = true;
                        UpPanelOptions.createFoodIcon = true;
                        UpPanelOptions.IDBuild = 10;
                        DATA.SaveResources();
                    }
                }
                if (DragonSystem.build_burn_monetniyDvor > 0)
                    timeNow += Time.deltaTime;
                else
                    timeNow += Time.deltaTime * 0.1f;
            }

            if (DragonSystem.build_burn_monetniyDvor == 1)
            {
                if (DATA.time_burn_monetniyDvor == 0.0f)
                {
                    if (timeNow >= DATA.time_burn_monetniyDvor)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, false, false, false);
                        timeNow = 0;
                        startProduction = false;
                        CompleteRepear(true, true, false);
                    }
                }
                else
                {
                    if (timeNow >= DATA.time_burn_monetniyDvor)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, false, true, false);
                        CompleteRepear(true, false, false);
                    }
                    if (timeNow >= timeWork[(int)DATA.build_monetniyDvor - 1])
                        CompleteProduction();
                }
            }
            else
            {
                coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)timeWork[(int)DATA.build_monetniyDvor - 1], this.coinSpeedGet[(int)DATA.build_monetniyDvor - 1]);
                if (timeNow >= timeWork[(int)DATA.build_monetniyDvor - 1])
                    CompleteProduction();
            }
        }
        if (startUpgrading)
        {
            if (DragonSystem.build_burn_monetniyDvor == 2) return;
            timeNow += Time.deltaTime;
            if (DragonSystem.build_burn_monetniyDvor == 1)
            {
                if (DATA.time_burn_monetniyDvor == 0.0f)
                {
                    if (timeNow >= DATA.time_burn_monetniyDvor)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, false, false, false);
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(false, true, false);
                    }
                }
                else
                {
                    if (timeNow >= DATA.time_burn_monetniyDvor)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, false, true, false);
                        CompleteRepear(false, false, true);
                    }
                    if (timeNow >= upgradingTime[(int)DATA.build_monetniyDvor])
                        CompleteUpdate();
                }
            }
            else
            {
                coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)upgradingTime[(int)DATA.build_monetniyDvor], this.coinSpeedUpgrade[(int)DATA.build_monetniyDvor]);
                if (timeNow >= upgradingTime[(int)DATA.build_monetniyDvor])
                    CompleteUpdate();
            }
        }
    }
    private void Init()
    {
        switch (DATA.prodUpgrMonetniyDvor)
        {
            case 0:
                startProduction = false;
                startUpgrading = false;
                if (DragonSystem.build_burn_monetniyDvor == 2)
                {
                    timeNow = DATA.time_monetniyDvor;
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, false, true);}
                break;
            case 1:
                startProduction = true;
                startUpgrading = false;
                if (DragonSystem.build_burn_monetniyDvor == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, true, true);
                    timeNow = DATA.time_burn_monetniyDvor - repearTime;
                    if (DATA.eat_monetniyDvor == 0) { productionEat = false; productionNoEat = true; }
                    else { productionEat = true; productionNoEat = false; }
                }
                else if (DragonSystem.build_burn_monetniyDvor == 1)
                {
                    constructionDust.emit = true;
                    if (DATA.time_burn_monetniyDvor == 0.0f)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_monetniyDvor;
                        if (timeNow >= DATA.time_burn_monetniyDvor)
                        {
                            timeNow = 0;
                            startProduction = false;
                            CompleteRepear(true, true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, true, true);
                        if (DATA.eat_monetniyDvor == 0) 
                        { 
                            timeNow = (DATA.secondWork * 0.1f) + DATA.time_monetniyDvor; 
                            productionEat = false; 
                            productionNoEat = true;
                        }
                        else
                        { 
                            timeNow = DATA.secondWork + DATA.time_monetniyDvor; 
                            productionEat = true; 
                            productionNoEat = false;
                        }
                        if (timeNow >= DATA.time_burn_monetniyDvor)
                        {
                            CompleteRepear(true, false, false);
                        }
                        if (timeNow >= timeWork[(int)DATA.build_monetniyDvor - 1])
                            CompleteProduction();
                    }
                }
                else
                {
                    if (DATA.eat_monetniyDvor == 0)
                    {
                        timeNow = (DATA.secondWork * 0.1f) + DATA.time_monetniyDvor;
                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        timeNow = DATA.secondWork + DATA.time_monetniyDvor;
                        productionEat = true;
                        productionNoEat = false;
                    }
                    smoke.emit = true;
                    if (timeNow >= timeWork[(int)DATA.build_monetniyDvor - 1])
                        CompleteProduction();
                }
                break;
            case 2:
                startProduction = false;
                startUpgrading = true;
                constructionDust.emit = true;
                if (DragonSystem.build_burn_monetniyDvor == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, true, true);
                    constructionDust.emit = false;
                    timeNow = DATA.time_burn_monetniyDvor - repearTime;
                }
                else if (DragonSystem.build_burn_monetniyDvor == 1)
                {
                    if (DATA.time_burn_monetniyDvor == 0.0f)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, false, true);
                        timeNow = DATA.secondWork + DATA.time_monetniyDvor;
                        if (timeNow >= DATA.time_burn_monetniyDvor)
                        {
                            timeNow = 0;
                            startUpgrading = false;
                            CompleteRepear(false, true, false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, true, true);
                        timeNow = DATA.secondWork + DATA.time_monetniyDvor;
                        if (timeNow >= DATA.time_burn_monetniyDvor)
                        {
                            CompleteRepear(false, false, true);
                        }
                        if (timeNow >= upgradingTime[(int)DATA.build_monetniyDvor])
                            CompleteUpdate();
                    }
                }
                else
                {
                    timeNow = DATA.secondWork + DATA.time_monetniyDvor;
                    if (timeNow >= upgradingTime[(int)DATA.build_monetniyDvor])
                        CompleteUpdate();
                }
                break;
        }
    }

    public void CompleteProduction()
    {
        startProduction = false;
        compliteProduction = true;
        timeNow = (float)timeWork[(int)DATA.build_monetniyDvor - 1];
        productionEat = false;
        productionNoEat = false;
        smoke.emit = false;
        SystemBuild.calculateProcessUpgrading = true;
        CompleteResourceUpgrade.showIcon = true;
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.monetniyDvor)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowProdComplete();
            buildUpgradeProduction.UpdateInfoWindowProdComplete();
        }
    }

    public void CompleteUpdate()
    {
        startUpgrading = false;
        compliteUpgrading = true;
        timeNow = (float)upgradingTime[(int)DATA.build_monetniyDvor];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;
        CompleteResourceUpgrade.showIcon = true;
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.monetniyDvor)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(23);
    }

    public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
    {
        constructionDust.emit = activeDust;
        buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, false, false, false);
        DragonSystem.build_burn_monetniyDvor = 0;
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.monetniyDvor)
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
        StatisticGame.AddRepBuild();
    }
    public void LevelUp()
    {
        DATA.build_monetniyDvor++;
        DATA.SaveBuild();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(43, DATA.build_monetniyDvor);
        Project.Script.Analytics.AnalyticsManager.SendEvent("Build:MonetniyDvor:" , DATA.build_monetniyDvor.ToString());
        if (DATA.build_monetniyDvor == 1)
            StatisticGame.AddBuild();
        else
            StatisticGame.AddUpBuild();
    }

    public static void Reset()
    {
        startProduction = false;
        compliteProduction = false;
        startUpgrading = false;
        compliteUpgrading = false;
        timeNow = 0;
        DATA.eat_monetniyDvor = 0;
    }
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int returnCost = Mathf.CeilToInt((1f - persent) * cost);
        returnCost /= 5;
        returnCost *= 5;
        if (returnCost == 0)
            returnCost = 1;
        return returnCost;
    }

    public void BuildFireAttack()
    {
        if (startProduction || compliteProduction)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            if (compliteProduction)
                productionEat = true;
            startProduction = true;
            compliteProduction = false;
            DATA.time_burn_monetniyDvor = timeNow;
            timeNow -= repearTime;
        }
        else if (startUpgrading || compliteUpgrading)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            constructionDust.emit = false;
            startUpgrading = true;
            compliteUpgrading = false;
            DATA.time_burn_monetniyDvor = timeNow;
            timeNow -= repearTime;
        }
        else
        {
            DATA.time_burn_monetniyDvor = 0;
            timeNow -= repearTime;
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(23, true, false, true);
        }
        DATA.SaveTimeBuildBurn();
    }
}
