/*
 * Runs timed jobs for one levelled tool whose state lives in DATA. A repair restores the tool's
 * strength, and an upgrade raises DATA.itemLopata by one. Awake fills the per-level tables. Start
 * and Init rebuild any running job from saved DATA fields. Update advances a shared timer each
 * frame and calls CompleteRepair or CompleteUpdate when the job's duration is reached.
 * GetResourseForUpgrade and CalculateNeedBuild report the next upgrade's cost and whether a
 * building requirement blocks it. Every table is read at DATA.itemLopata - 1, so the level must
 * lie between 1 and 30.
 */
using UnityEngine;
using System.Linq;


public class ItemCoreLopata : MonoBehaviour
{
   
 	
    
    /// <summary>
    /// Each table has 30 entries, one per level, filled in Awake and read at index level - 1.
    /// </summary>
    [HideInInspector] public int [] coinSpeedGet;
    [HideInInspector] public int [] numberClick;
    [HideInInspector] public int [] workTime;	
	[HideInInspector] public int [] updatingTime;	
    [HideInInspector] public int [] coinSpeedUpdate;
    [HideInInspector] public bool accessUpdate;
    /// <summary>
    /// Setting this from elsewhere makes the next Update re-read the job state from DATA through
    /// Init and then clear the flag.
    /// </summary>
    public static bool calculateItemGet = false;
    
    // статус ремонта / статус улучшения
    public static bool startProduction;
    /// <summary>
    /// These three are static, so all ItemCoreLopata instances share one job and one timer. Every
    /// shown setter leaves at most one of the two job flags true.
    /// </summary>
    public static bool startUpgrading;
    public static float timeNow;
	/// <summary>
	/// Coin price to finish the running job at once, recomputed every frame by GetSpeedUpFactor. It
	/// keeps its last value after the job ends.
	/// </summary>
	public int coinSpeedFactor;
    /// <summary>
    /// Raised in Start when strength is below full, and cleared by either Complete method.
    /// </summary>
    public bool needRepear;
    
    /// <summary>
    /// Written by CalculateNeedBuild. It is false only while a building requirement for the next
    /// upgrade is unmet.
    /// </summary>
    public bool accessUpgrade;

    public BuildUpgradeProduction buildUpgradeProduction;
    public FontMainMap fontMainMap;
	
    void Awake()
    {
        // Coin price per level for finishing a repair instantly, before it is scaled by the time
        // still left.
        coinSpeedGet = new int[] {55, 75, 100, 120, 140, 160, 180, 200, 225, 245, 260, 290, 310, 330, 350, 370, 390, 410, 435, 455, 475, 500, 520, 540, 560, 580, 600, 620, 645, 665};
        // Full strength per level; both Complete methods reset DATA.itemLopataStrenght to this
        // value.
        numberClick = new int[] {1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2100, 2200, 2300, 2400, 2500, 2600, 2700, 2800, 2900, 3000, 3100, 3200, 3300, 3400, 3500, 3600, 3700, 3800, 3900, 4000};   
        workTime = new int [] {240, 330, 420, 510, 600, 690, 780, 870, 960, 1050, 1140, 1230, 1320, 1410, 1500, 1590, 1680, 1770, 1860, 1950, 2040, 2130, 2220, 2310, 2400, 2490, 2580, 2670, 2760, 2850}; //seconds
        updatingTime = new int [] {300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 3300, 3600, 3900, 4200, 4500, 4800, 5100, 5400, 5700, 6000, 6300, 6600, 6900, 7200, 7500, 7800, 8100, 8400, 8700, 9000}; //seconds
        coinSpeedUpdate = new int[] {70, 140, 210, 280, 350, 420, 490, 560, 630, 700, 770, 840, 910, 980, 1050, 1120, 1190, 1260, 1330, 1400, 1470, 1540, 1610, 1680, 1750, 1820, 1890, 1960, 2030, 2100};
    }  

    public int[] GetResourseForUpgrade()
    {
        // Levels without a case, including the top level 30, fall through and return this all-zero
        // array of 11 amounts.
        int [] temp = new int [11];
        switch(DATA.itemLopata)
        {
            // 0 # ресурс добывается
            // 1 # древесина
            // 2 # глина  
            // 3 # железо
            // 4 # дорогоценные камни 
            // 5 # золото
            // 6 # еда
            // 7 # вода
            // 8 # монет
            // 9 # стройматериалы
            // 10 # жемчуг
            case 1:
                // Each row gives, position by position, the amount of the resource listed at that
                // index above; for level 1 that is 400 at index 9.
                temp = new int[] {350, 30, 310, 25, 0, 0, 0, 0, 0, 400, 0}; 
                break;
            case 2:
                temp = new int[] {400, 40, 280, 40, 0, 0, 0, 0, 0, 440, 0}; 
                break;
            case 3:
                temp = new int[] {500, 50, 350, 40, 0, 0, 0, 0, 0, 390, 0}; 
                break;
            case 4:
                temp = new int[] {500, 60, 400, 50, 0, 0, 0, 0, 0, 420, 0}; 
                break;
            case 5:
                temp = new int[] {600, 70, 500, 60, 0, 0, 0, 0, 0, 300, 0}; 
                break;
            case 6:
                temp = new int[] {750, 75, 550, 60, 0, 0, 0, 0, 0, 250, 0}; 
                break;
            case 7:
                temp = new int[] {600, 100, 600, 80, 0, 0, 0, 0, 0, 330, 0}; 
                break;
            case 8:
                temp = new int[] {750, 100, 700, 80, 0, 0, 0, 0, 0, 230, 0}; 
                break;
            case 9:
                temp = new int[] {1000, 100, 500, 60, 0, 0, 0, 0, 0, 410, 0}; 
                break;
            case 10:
                temp = new int[] {800, 120, 600, 70, 50, 0, 0, 0, 0, 410, 0}; 
                break;
            case 11:
                temp = new int[] {800, 130, 500, 85, 100, 0, 0, 0, 0, 410, 0}; 
                break;
            case 12:
                temp = new int[] {700, 140, 500, 90, 150, 0, 0, 0, 0, 470, 0}; 
                break;
            case 13:
                temp = new int[] {600, 150, 500, 100, 150, 0, 25, 10, 0, 500, 0}; 
                break;
            case 14:
                temp = new int[] {500, 150, 500, 120, 200, 0, 60, 25, 0, 250, 0}; 
                break;
            case 15:
                temp = new int[] {400, 160, 400, 130, 220, 0, 100, 40, 0, 210, 0}; 
                break;
            case 16:
                temp = new int[] {0, 200, 300, 150, 250, 30, 130, 60, 0, 120, 0}; 
                break;
            case 17:
                temp = new int[] {0, 215, 200, 175, 250, 70, 150, 60, 0, 0, 0}; 
                break;
            case 18:
                temp = new int[] {0, 230, 0, 200, 250, 90, 150, 70, 0, 0, 0}; 
                break;
            case 19:
                temp = new int[] {0, 230, 0, 200, 250, 100, 150, 70, 10, 0, 0}; 
                break;
            case 20:
                temp = new int[] {0, 160, 0, 150, 260, 120, 180, 70, 30, 0, 0}; 
                break;
            case 21:
                temp = new int[] {0, 130, 0, 100, 280, 130, 180, 70, 50, 0, 0}; 
                break;
            case 22:
                temp = new int[] {0, 80, 0, 50, 300, 150, 200, 80, 65, 0, 0}; 
                break;
            case 23:
                temp = new int[] {0, 40, 0, 20, 300, 170, 250, 80, 75, 0, 0}; 
                break;
            case 24:
                temp = new int[] {0, 0, 0, 0, 300, 200, 250, 100, 75, 0, 0}; 
                break;
            case 25:
                temp = new int[] {0, 0, 0, 0, 300, 200, 250, 100, 85, 0, 0}; 
                break;
            case 26:
                temp = new int[] {0, 0, 0, 0, 300, 220, 300, 100, 85, 0, 0}; 
                break;
            case 27:
                temp = new int[] {0, 0, 0, 0, 300, 240, 300, 100, 85, 0, 0}; 
                break;
            case 28:
                temp = new int[] {0, 0, 0, 0, 300, 260, 300, 100, 90, 0, 0}; 
                break;
            case 29:
                temp = new int[] {0, 0, 0, 0, 300, 280, 300, 100, 100, 0, 0}; 
                break;
        }

        return temp;
    }
	
	public string CalculateNeedBuild()
	{
        // accessUpgrade is reset first, so a level with no requirement, or one whose requirement
        // is met, reports true with an empty message.
        accessUpgrade = true;
		string message=string.Empty;
		switch (DATA.itemLopata)
        {
            // Every third level from 3 to 27 needs DATA.build_kuznica of at least level / 3 + 1.
            // At level 9, a value of 3 fails, and the message joins text 2, " 4" and text 26.
            case 3:
                if(DATA.build_kuznica < 2)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 2"+fontMainMap.forMenuBuildingTXT[26];         
				}
                break;
            case 6:
                if(DATA.build_kuznica < 3)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 3"+fontMainMap.forMenuBuildingTXT[26];         
				}
                break;
            case 9:
                if(DATA.build_kuznica < 4)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 4"+fontMainMap.forMenuBuildingTXT[26];           
				}
                break;
            case 12:
                if(DATA.build_kuznica < 5)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 5"+fontMainMap.forMenuBuildingTXT[26];           
				}
                break;
            case 15:
                if(DATA.build_kuznica < 6)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 6"+fontMainMap.forMenuBuildingTXT[26];           
				}
                break;
            case 18:
                if(DATA.build_kuznica < 7)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 7"+fontMainMap.forMenuBuildingTXT[26];           
				}
                break;
            case 21:
                if(DATA.build_kuznica < 8)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 8"+fontMainMap.forMenuBuildingTXT[26]; 
				}
                break;
            case 24:
                if(DATA.build_kuznica < 9)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 9"+fontMainMap.forMenuBuildingTXT[26]; 
				}
                break;
            case 27:
                if(DATA.build_kuznica < 10)
				{
					accessUpgrade = false;			
					message=fontMainMap.forMenuBuildingTXT[2]+" 10"+fontMainMap.forMenuBuildingTXT[26]; 
				}
                break;
        }

        // The string is empty whenever the upgrade is allowed; accessUpgrade carries the same
        // verdict as a flag.
        return message;
	}

    void Start()
    {   
        // Init runs first, so a job that already ran out completes before the checks below read
        // the level and strength.
        Init();
        
        // Level 30 is the last table entry, so no further upgrade is offered there.
        if (DATA.itemLopata == 30)
        {
            accessUpdate = false;
        }
        else
        {
            accessUpdate = true;
        }
      
        // Strength as a truncated percent of full. At level 1, 1050 of 1100 gives 95, so
        // needRepear is set. Start only raises the flag and never clears it.
        int allForce = (int)(((float)DATA.itemLopataStrenght / (float)numberClick[DATA.itemLopata - 1]) * 100);
        if (allForce < 100)
        {
            needRepear = true;
        }
    }

    void Update()
    {
        if(calculateItemGet)
        {
            Init();
            calculateItemGet = false;
        }

        // timeNow counts seconds of the running repair. At level 1, with 240 s and 55 coins, 120 s
        // elapsed gives a price of ceil(0.5 × 55) = 28.
        if (startProduction)
        {
            timeNow += Time.deltaTime;
            coinSpeedFactor = GetSpeedUpFactor(timeNow / workTime[DATA.itemLopata - 1], coinSpeedGet[DATA.itemLopata - 1]);
            if (timeNow >= workTime[DATA.itemLopata - 1])
            {
                CompleteRepair();
            }
        }

        // Upgrades are timed the same way with updatingTime and coinSpeedUpdate. At level 1, with
        // 300 s and 70 coins, 150 s elapsed leaves a price of 35.
        if (startUpgrading)
        {
            timeNow += Time.deltaTime;
            coinSpeedFactor = GetSpeedUpFactor(timeNow / updatingTime[DATA.itemLopata - 1], coinSpeedUpdate[DATA.itemLopata - 1]);
            if (timeNow >= updatingTime[DATA.itemLopata - 1])
            {
                CompleteUpdate();
            }
        }

    }
    
    private void Init()
    {
        // Any value other than 0, 1 or 2 leaves both job flags and the timer as they were.
        switch (DATA.prodUpgrLopata)
        {
            // from 0 to 1 = косим / ремонтируем ; из 0 в 2 = улучшение
            case 0:
                startProduction = false;
                startUpgrading = false;
                break;
            case 1:
                startProduction = true;
                startUpgrading = false;
                // In scenes 0 and 1, DATA.secondWork is added to the saved progress
                // DATA.timeItemLopata; in any other scene, only the saved progress is used.
                if (DATA.CurrentSceneID == 1 || DATA.CurrentSceneID == 0)
                {
                    timeNow = DATA.secondWork + DATA.timeItemLopata;
                }
                else
                {
                    timeNow = DATA.timeItemLopata;
                }
                // A job whose time has already passed is completed here at once instead of waiting
                // for Update.
                if (timeNow >= workTime[DATA.itemLopata - 1])
                {
                    CompleteRepair();
                }
                break;
            case 2:
                startProduction = false;
                startUpgrading = true;
                if (DATA.CurrentSceneID == 1 || DATA.CurrentSceneID == 0)
                {
                    timeNow = DATA.secondWork + DATA.timeItemLopata;
                }
                else
                {
                    timeNow = DATA.timeItemLopata;
                }			
                if (timeNow >= updatingTime[DATA.itemLopata - 1])
                {
                    CompleteUpdate();
                }
                break;
        }
    }

    /// <summary>
    /// Ends a repair. It clears both job flags and the timer, restores strength to the current
    /// level's numberClick value, saves through DATA.SaveItem and reports progress on quest 52 with
    /// argument 0.
    /// </summary>
    private void CompleteRepair()
    {
        needRepear = false;
        startProduction = false;
        startUpgrading = false;
        timeNow = 0;
        DATA.itemLopataStrenght = numberClick[DATA.itemLopata - 1];
        DATA.SaveItem();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(52, 0);
    }

    private void CompleteUpdate()
    {
        needRepear = false;
        startProduction = false;
        startUpgrading = false;
        timeNow = 0;
        // The level is raised before strength is read, so strength becomes the new level's full
        // value; going from 5 to 6 sets it to 1600.
        DATA.itemLopata++;
        DATA.itemLopataStrenght = numberClick[DATA.itemLopata - 1];
        if (DATA.itemLopata == 30)
        {
            accessUpdate = false;
        }
        else
        {
            accessUpdate = true;
        }
        DATA.SaveItem();        
        // Quest 56 receives the new level as its argument.
        buildUpgradeProduction.questionsMenu.AddProgressQuest(56, DATA.itemLopata);
    }


    /// <summary>
    /// persent is the elapsed fraction of the job. The remaining fraction times cost is rounded up,
    /// so any unfinished part with a positive cost is priced at least 1 coin, and the price is 0
    /// once persent reaches 1.
    /// </summary>
    int GetSpeedUpFactor(float persent, int cost)
    {
        int factor = Mathf.CeilToInt((1 - persent) * cost);
        return factor;
    }
}
