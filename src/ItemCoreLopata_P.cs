/*
 * Runs the timed repair and upgrade cycle of an item whose level is DATAPole.itemLopata, from 1 to
 * 30. Awake fills per-level tables. Start calls Init, and Update calls it again whenever the
 * static calculateItemGet flag is raised; Init rebuilds state from DATAPole.prodUpgrLopata and the
 * saved elapsed time. Each frame Update advances timeNow and recomputes the coin cost still left.
 * When time runs out, CompleteRepair or CompleteUpdate writes results back to DATAPole, saves and
 * reports quest progress.
 */
using UnityEngine;

public class ItemCoreLopata_P : MonoBehaviour
{
    /// <summary>
    /// Per-level tables, each with 30 entries, read at index itemLopata - 1, so level 1 uses
    /// element 0 and level 30 uses element 29.
    /// </summary>
    [HideInInspector]public int[] coinSpeedGet;
    [HideInInspector]public int[] numberClick;
    [HideInInspector]public int[] workTime;
    
    /// <summary>
    /// Duration and full coin cost of an upgrade from the current level, used by Update's upgrading
    /// branch the way workTime and coinSpeedGet are used by production.
    /// </summary>
    [HideInInspector]public int[] updatingTime;
    [HideInInspector]public int[] coinSpeedUpdate;

    /// <summary>
    /// False once the item reaches level 30, the last entry of every table; set in Start and
    /// CompleteUpdate.
    /// </summary>
    public bool accessUpdate;

    /// <summary>
    /// Static, so other scripts can request a reload without a reference to this component; Update
    /// runs Init once and then clears it.
    /// </summary>
    public static bool calculateItemGet;

    [HideInInspector]public bool startProduction;
    [HideInInspector]public bool startUpgrading;

    /// <summary>
    /// Seconds elapsed in the running process, restored from DATAPole in Init and reset to 0 on
    /// completion.
    /// </summary>
    public float timeNow;
    /// <summary>
    /// Coin cost left to finish the running process, recomputed every frame by GetSpeedUpFactor.
    /// </summary>
    public int coinSpeedFactor;
    public bool needRepear;
    /// <summary>
    /// Written by CalculateNeedBuild: false when the required building level is missing.
    /// </summary>
    public bool accessUpgrade;

    public ControlUI_P controlUI;
    public FontMainMap fontMainMap;
	
	
	
	/// <summary>
	/// Fills the tables before Start, whose call to Init already indexes workTime and updatingTime.
	/// </summary>
	private void Awake()
    {
        // For level 1 these give a full cost of 55, a strength of 1100 and a duration of 240
        // seconds.
        coinSpeedGet = new int[] { 55,75,100,120,140,160,180,200,225,245,260,290,310,330,350,370,390,410,435,455,475,500,520,540,560,580,600,620,645,665};
        numberClick = new int[] { 1100,1200,1300,1400,1500,1600,1700,1800,1900,2000,2100,2200,2300,2400,2500,2600,2700,2800,2900,3000,3100,3200,3300,3400,3500,3600,3700,3800,3900,4000 };
        workTime = new int[] { 240,330,420,510,600,690,780,870,960,1050,1140,1230,1320,1410,1500,1590,1680,1770,1860,1950,2040,2130,2220,2310,2400,2490,2580,2670,2760,2850 };

        // Upgrade time grows by 300 seconds and cost by 70 per level, so level 4 gives 1200
        // seconds and 280.
        updatingTime = new int[] { 300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 3300, 3600, 3900, 4200, 4500, 4800, 5100, 5400, 5700, 6000 ,6300 ,6600,6900,7200,7500,7800,8100,8400,8700,9000};
        coinSpeedUpdate = new int[] { 70, 140, 210, 280, 350, 420, 490, 560, 630, 700, 770, 840, 910, 980, 1050, 1120, 1190, 1260, 1330, 1400, 1470,1540,1610,1680,1750,1820,1890,1960,2030,2100 };

        
    }
	
	
	
	
	/// <summary>
	/// Returns 11 requirement values for upgrading from levels 1 to 29. At level 30, or any other
	/// value, no case matches and the 8-element zero array created first is returned, so callers
	/// cannot assume 11 entries.
	/// </summary>
	public int[] GetResourseForUpgrade()
    {
        int[] nada = new int[8];
        switch (DATAPole.itemLopata)
        {
            case 1:
                nada=new int[]{350,30,310,25,0,0,0,0,0,400,0};
                break;
            case 2:
                nada=new int[]{400,40,280,40,0,0,0,0,0,440,0};
                break;
            case 3:
                nada = new int[] { 500, 50, 350, 40, 0,0,0,0,0,390,0};
                break;
            case 4:
                nada = new int[] { 500,60,400,50,0,0,0,0,0,420,0};
                break;
            case 5:
                nada = new int[] {600,70,500,60,0,0,0,0,0,300,0};
                break;
            case 6:
                nada = new int[] {750,75,550,60,0,0,0,0,0,250,0};
                break;
            case 7:
                nada = new int[] {600,100,600,80,0,0,0,0,0,330,0};
                break;
            case 8:
                nada = new int[] {750,100,700,80,0,0,0,0,0,230,0};
                break;
            case 9:
                nada = new int[] {1000,100,500,60,0,0,0,0,0,410,0};
                break;
            case 10:
                nada = new int[] {800,120,600,70,50,0,0,0,0,410,0};
                break;
            case 11:
                nada = new int[] {800,130,500,85,100,0,0,0,0,410,0};
                break;
            case 12:
                nada = new int[] {700,140,500,90,150,0,0,0,0,470,0};
                break;
            case 13:
                nada = new int[] {600,150,500,100,150,0,25,10,0,500,0};
                break;
            case 14:
                nada = new int[] {500,150,500,120,200,0,60,25,0,250,0};
                break;
            case 15:
                nada = new int[] {400,160,400,130,220,0,100,40,0,210,0};
                break;
            case 16:
                nada = new int[] {0,200,300,150,250,30,130,60,0,120,0};
                break;
            case 17:
                nada = new int[] {0,215,200,175,250,70,150,60,0,0,0};
                break;
            case 18:
                nada = new int[] {0,230,0,200,250,90,150,70,0,0,0};
                break;
            case 19:
                nada = new int[] {0,230,0,200,250,100,150,70,10,0,0};
                break;
            case 20:
                nada = new int[] {0,160,0,150,260,120,180,70,30,0,0};
                break;
            case 21:
                nada = new int[] {0,130,0,100,280,130,180,70,50,0,0};
                break;
            case 22:
                nada = new int[] {0,80,0,50,300,150,200,80,65,0,0};
                break;
            case 23:
                nada = new int[] {0,40,0,20,300,170,250,80,75,0,0};
                break;
            case 24:
                nada = new int[] {0,0,0,0,300,200,250,100,75,0,0};
                break;
            case 25:
                nada = new int[] {0,0,0,0,300,200,250,100,85,0,0};
                break;
            case 26:
                nada = new int[] {0,0,0,0,300,220,300,100,85,0,0};
                break;
            case 27:
                nada = new int[] {0,0,0,0,300,240,300,100,85,0,0};
                break;
            case 28:
                nada = new int[] {0,0,0,0,300,260,300,100,90,0,0};
                break;
            case 29:
                nada = new int[] {0,0,0,0,300,280,300,100,100,0,0};
                break;
        }
        return nada;
    }
	
	
	
	/// <summary>
	/// Only every third level (3, 6, ..., 27) is gated, requiring DATAPole.build_kuznica of at
	/// least level / 3 + 1. Every other level leaves accessUpgrade true and returns an empty
	/// string.
	/// </summary>
	public string CalculateNeedBuild()
    {
        accessUpgrade = true;
        string results=string.Empty;
        switch (DATAPole.itemLopata)
        {
            case 3:
				if (DATAPole.build_kuznica<2)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 6:
                if (DATAPole.build_kuznica < 3)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            // Example: at level 9 with build_kuznica 3, 3 < 4, so accessUpgrade becomes false and
            // the message joins forMenuBuildingTXT[2], " 4" and forMenuBuildingTXT[26].
            case 9:
                if (DATAPole.build_kuznica < 4)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 12:
                if (DATAPole.build_kuznica < 5)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 15:
                if (DATAPole.build_kuznica < 6)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 18:
                if (DATAPole.build_kuznica < 7)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 7" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 21:
                if (DATAPole.build_kuznica < 8)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 24:
                if (DATAPole.build_kuznica < 9)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 9" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
            case 27:
                if (DATAPole.build_kuznica < 10)
                {
                    accessUpgrade = false;
                    results = fontMainMap.forMenuBuildingTXT[2] + " 10" + fontMainMap.forMenuBuildingTXT[26];
                }
                break;
        }
        return results;
    }
	
	
	 
/// <summary>
/// Restores state from DATAPole before the first frame; level 30 disables further upgrades.
/// </summary>
void Start () 
{
    Init();   
    if (DATAPole.itemLopata == 30)  
    {
        accessUpdate = false;
    }
    else
    {
        accessUpdate = true;
    }
}
	
	
	
	 void Update ()
	{
         if (calculateItemGet)
         {
             Init();
             calculateItemGet = false;   
         }
         
         if (startProduction)
         {
             timeNow += Time.deltaTime;
             // Example: at level 1 with timeNow 60, 60 / 240 = 0.25, so the cost is ceil(0.75 *
             // 55) = 42. The cost is computed before the completion check below.
             coinSpeedFactor=GetSpeedUpFactor(timeNow / workTime[DATAPole.itemLopata - 1], coinSpeedGet[DATAPole.itemLopata - 1]);
             if (timeNow >= workTime[DATAPole.itemLopata - 1])
             {
                 CompleteRepair(); 
             }    
         }

        if (startUpgrading)
        {
            timeNow += Time.deltaTime;
            // Example: a level 1 upgrade after 150 seconds gives 150 / 300 = 0.5, so the cost is
            // ceil(0.5 * 70) = 35.
            coinSpeedFactor = GetSpeedUpFactor(timeNow / updatingTime[DATAPole.itemLopata-1], coinSpeedUpdate[DATAPole.itemLopata-1]);
            if (timeNow >= updatingTime[DATAPole.itemLopata-1])
            {
                CompleteUpdate(); 
            }
        }
    }




    /// <summary>
    /// Maps DATAPole.prodUpgrLopata to a state: 0 is idle, 1 runs the production timer and 2 runs
    /// the upgrade timer. For the timed states it restores timeNow from DATAPole.timeItemLopata and
    /// completes at once if the saved time already covers the full duration.
    /// </summary>
    private void Init( )
    {
        switch (DATAPole.prodUpgrLopata)
        {
            case 0:
                startProduction = false;
                startUpgrading = false;
                break;
            case 1:
                startProduction = true;
                startUpgrading = false;
                if (DATAPole.CurrentSceneID == 7)
                {
                    // In scene ID 7, DATAPole.secondWork_P is added to the saved time before the
                    // duration check.
                    timeNow = DATAPole.secondWork_P + DATAPole.timeItemLopata;
                }
                else
                {
                    timeNow = DATAPole.timeItemLopata;
                }
                if (timeNow >= workTime[DATAPole.itemLopata - 1])
                {
                    CompleteRepair();
                }
                break;
            case 2:
                startProduction = false;
                startUpgrading = true;
                if (DATAPole.CurrentSceneID == 7)
                {
                    timeNow = DATAPole.secondWork_P + DATAPole.timeItemLopata;
                }
                else
                {
                    timeNow = DATAPole.timeItemLopata;
                }
                if (timeNow >= updatingTime[DATAPole.itemLopata-1])
                {
                    CompleteUpdate();
                }
                break;
        }
    }



    /// <summary>
    /// Clears both flags and the timer and sets itemLopataStrenght back to the current level's
    /// numberClick value. It then raises ControlUI_P.upgradePersent, saves and reports quest 52
    /// with value 0.
    /// </summary>
    private void CompleteRepair()
    {
        needRepear = false;
        startProduction = false;
        startUpgrading = false;
        timeNow = 0;
        DATAPole.itemLopataStrenght = numberClick[DATAPole.itemLopata - 1];
        ControlUI_P.upgradePersent = true;
        DATAPole.SaveItem();
        controlUI.questionsMenu.AddProgressQuest(52, 0);
    }




    /// <summary>
    /// The level is incremented before the table lookup, so strength comes from the new level:
    /// going from 5 to 6 reads numberClick[5] = 1600. Quest 56 receives the new level.
    /// </summary>
    private void CompleteUpdate()
    {
        needRepear = false;
        startProduction = false;
        startUpgrading = false;
        timeNow = 0;
        DATAPole.itemLopata++;

        DATAPole.itemLopataStrenght = numberClick[DATAPole.itemLopata - 1]; 
		ControlUI_P.upgradePersent = true;
        if (DATAPole.itemLopata == 30)
        {
            accessUpdate = false;
        }
        else
        {
            accessUpdate = true;
        }
         
		DATAPole.SaveItem();
        controlUI.questionsMenu.AddProgressQuest(56, DATAPole.itemLopata);
    }





    /// <summary>
    /// Turns the elapsed fraction into the remaining cost, rounded up: the full cost at 0 and zero
    /// at 1, so any unfinished fraction costs at least 1 coin when cost is positive.
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
    {
        int val = Mathf.CeilToInt((1 - persent)* cost);
        return val;
    }
	
	
	
	
		
}
