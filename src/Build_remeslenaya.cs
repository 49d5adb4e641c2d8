/*
 * Runs one building's production and upgrade timers, its repair after a fire, and the checks that
 * gate its next upgrade. Most progress lives in static flags and the static timeNow, so every
 * instance shares one timer and other classes can read and set it. Awake fills per-level tables.
 * Start, and later Update on request, call Init, which rebuilds the mode and timer from saved DATA
 * values and DragonSystem.build_burn_remeslennaya. Update then advances timeNow each frame and
 * calls CompleteProduction, CompleteUpdate or CompleteRepear once a threshold is crossed.
 * BuildFireAttack rewinds the timer by repearTime, so the repair has to be worked off first.
 */
using UnityEngine;
using Project.Script.Analytics;

public class Build_remeslenaya : MonoBehaviour {
	/// <summary>
	/// Production time per level, in the same seconds as timeNow (which adds up Time.deltaTime).
	/// Production tables are read at index build_remeslennaya-1, so level 1 uses slot 0.
	/// </summary>
	[HideInInspector]

	public int[] timeWork;
	/// <summary>
	/// True while a production run is counting. It is static, so it holds one state for the whole
	/// class rather than per instance.
	/// </summary>
	public static bool startProduction = false;
	[HideInInspector]
	public int[] resurseNeed;
	/// <summary>
	/// Amount passed as quest progress when a run completes, read at the same level-1 index.
	/// </summary>
	[HideInInspector]
	public int[] resurseGet;
	/// <summary>
	/// Food that must be paid before a run counts at full speed. It is retried every 3 seconds
	/// while productionNoEat is set.
	/// </summary>
	[HideInInspector]
	public int[] foodGet;
	/// <summary>
	/// Base cost given to GetSpeedUpFactor for a production run at each level.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedGet;
	public static bool compliteProduction;
	/// <summary>
	/// Seconds since the last attempt to pay for food. It resets to 0 on every attempt, whether or
	/// not the food was paid.
	/// </summary>
	private float timerReplay = 0;
	
	/// <summary>
	/// These two flags pick the production rate. Eat counts at full speed. NoEat counts at 10%
	/// speed, or at full speed while burning, and keeps trying to pay food. With neither set, the
	/// timer does not move.
	/// </summary>
	public bool productionEat;
	public bool productionNoEat;

	[HideInInspector]
	public int[] upgradingTime;
	[HideInInspector]
	public int[] coinSpeedUpgrade;
	[HideInInspector]
	public bool accessUpgrade;
	[HideInInspector]
	public bool accessUpgradeMaxLevel;

	public static bool startUpgrading;
	public static bool compliteUpgrading;
	
	/// <summary>
	/// Seconds that BuildFireAttack subtracts from timeNow. The repair ends once the timer climbs
	/// back to where the fire struck.
	/// </summary>
	public float repearTime = 20;

	[HideInInspector]
	public int[] expMaterialGet;
	[HideInInspector]
	public int[] expBuildingGet;
	
	/// <summary>
	/// When set by any code, the next Update reruns Init and clears the flag.
	/// </summary>
	public static bool calculateGet = false;
	public int coinSpeedFactor;
	public static float timeNow = 0;
	public ParticleEmitter constructionDust;
	public BuildUpgradeProduction buildUpgradeProduction;
	
	public ParticleEmitter smoke;
	
	public static bool createRepearBuild = false;
	/// <summary>
	/// IDs of the prerequisite buildings still missing, filled by CalculateNeedBuild. Slots for
	/// requirements already met stay 0.
	/// </summary>
	public byte[] IDNeedBuild;
	// Use this for initialization
	
	void Awake(){
		// Each table has 10 entries, one per level. Production uses levels 1..10 and upgrades
		// start from levels 0..9.
		timeWork = new int[]{300,600,950,1820,2600,3520,4550,5700,7350,9200};
		resurseNeed= new int[]{50,90,130,200,270,350,430,520,630,750};
		resurseGet= new int[]{20,35,50,70,90,110,130,150,175,200};
		foodGet= new int[]{20,40,60,90,130,180,235,300,400,500};
		coinSpeedGet= new int[]{70,140,220,425,605,820,1060,1330,1715,2145};
		
		upgradingTime = new int[]{120,2700,5400,10800,18000,25200,36000,50400,64800,79200};
		coinSpeedUpgrade = new int[]{210,630,1300,2500,4200,5900,8400,11750,15100,18500};
		expMaterialGet = new int[]{ 3, 5, 7, 9, 11, 13, 15, 20, 25, 30 };
		expBuildingGet = new int[]{ 500, 600, 700, 800, 900, 1050, 1200, 1350, 1500, 1700 };
	}
	
	/// <summary>
	/// Returns the 12 costs of upgrading from the current level, in the slot order CalculateAccess
	/// checks: log, lumber, stone, block, clay, clayware, metal, gold, diamond, ring, food, coins.
	/// Any level outside 0..9, such as 10, gets all zeros.
	/// </summary>
	public int[] GetResourseForUpgrade(){
		// This zero array is what the method returns when no case matches.
		int[] resurseArray = new int[12];
		
			switch(DATA.build_remeslennaya){
			case 0:
				resurseArray = new int[]{700,35,300,25,0,0,0,0,0,0,0,0};	
				break;
			case 1:
				resurseArray = new int[]{1000,70,500,50,0,0,0,0,0,0,400,0};	
				break;
			case 2:
				resurseArray = new int[]{1250,100,600,100,500,0,0,0,0,0,600,0};	
				break;
			case 3:
				resurseArray = new int[]{1600,300,1200,250,1000,50,0,0,0,0,400,0};	
				break;
			case 4:
				resurseArray = new int[]{1000,500,1000,500,200,0,0,0,0,0,3000,0};	
				break;
			case 5:
				resurseArray = new int[]{1000,700,1500,500,1300,300,0,0,0,0,1500,0};	
				break;
				case 6:
				resurseArray = new int[]{2500,500,3000,500,500,0,50,0,0,0,3700,0};	
				break;
				case 7:
				resurseArray = new int[]{3000,250,3400,400,1600,0,250,100,0,0,1600,0};	
				break;
				case 8:
				resurseArray = new int[]{4000,600,3800,500,2000,0,250,150,0,0,1600,0};	
				break;
			case 9:
				resurseArray = new int[]{5500,800,4000,600,2300,0,300,200,125,0,0,0};	
				break;
			}
			return resurseArray;
		}
	/// <summary>
	/// Same 12-slot layout as GetResourseForUpgrade, chosen by the current level. A level outside
	/// 0..9 also returns all zeros.
	/// </summary>
	public int[] GetResourseForRepear(){
		int[] resurseArray = new int[12];
		
		switch(DATA.build_remeslennaya){
		case 0:
			resurseArray = new int[]{105,5,45,5,0,0,0,0,0,0,0,0};	
			break;
		case 1:
			resurseArray = new int[]{150,12,75,10,0,0,0,0,0,0,60,0};	
			break;
		case 2:
			resurseArray = new int[]{190,15,90,15,75,0,0,0,0,0,90,0};	
			break;
		case 3:
			resurseArray = new int[]{240,45,180,40,150,0,0,0,0,0,60,0};	
			break;
		case 4:
			resurseArray = new int[]{150,75,150,75,30,0,0,0,0,0,450,0};	
			break;
		case 5:
			resurseArray = new int[]{150,105,225,75,195,0,0,0,0,0,225,0};	
			break;
		case 6:
			resurseArray = new int[]{375,75,450,75,75,0,0,0,0,0,555,0};	
			break;
		case 7:
			resurseArray = new int[]{450,40,510,60,240,0,0,0,0,0,240,0};	
			break;
		case 8:
			resurseArray = new int[]{600,90,570,75,300,0,0,0,10,0,240,0};	
			break;
		case 9:
			resurseArray = new int[]{825,120,600,90,345,0,0,0,20,0,0,0};	
			break;
		}
		return resurseArray;
	}
	
	/// <summary>
	/// Returns false if any nonzero entry is more than the matching stock in DATA. Zero entries are
	/// skipped, so an all-zero array always passes. For example, {700,35,...} with DATA.resLog at
	/// 600 fails on slot 0. The array needs at least 12 entries, or the loop throws.
	/// </summary>
	public bool CalculateAccess(int[] massiveRes){		
	
		accessUpgrade = true;
		// The switch maps each index to its resource, so the slot order of the cost arrays must
		// match these cases.
		for(int i = 0; i < 12; i ++){
			switch (i) {
			case 0:
				if(massiveRes[i] != 0){
					if(massiveRes[i] > DATA.resLog){
						
						accessUpgrade = false;
					}}
				break;
			case 1:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resLumber){
						
						accessUpgrade = false;
					}}
				break;
			case 2:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resStone){
						
						accessUpgrade = false;
					}}
				break;
			case 3:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resBlock){
						
						accessUpgrade = false;
					}}
				break;
			case 4:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resClay){
						
						accessUpgrade = false;
					}}
				break;
			case 5:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resClayware){
						
						accessUpgrade = false;
					}}
				break;
			case 6:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resMetal){
						
						accessUpgrade = false;
					}}
				break;
			case 7:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resGold){
						
						accessUpgrade = false;
					}}
				break;
			case 8:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resDiamond){
						
						accessUpgrade = false;
					}}
				break;
			case 9:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resRing){
						
						accessUpgrade = false;
					}}
				break;
			case 10:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resFood){
						
						accessUpgrade = false;
					}}
				break;
			case 11:
				if(massiveRes[i] != 0 ){
					if(massiveRes[i] > DATA.resCoins){
						
						accessUpgrade = false;
					}}
				break;
			}
		}
		
		
		
		return accessUpgrade;
	}
	/// <summary>
	/// The castle level required is 4 + 2 × the current level (0 needs 4, 9 needs 22). needLevel is
	/// only written when the requirement fails, so otherwise it keeps its previous text.
	/// </summary>
	public void CalculateNeedBuildLevel(){		
		
		accessUpgrade = true;
		switch (DATA.build_remeslennaya) {
		case 0:
			if(DATA.levelCastle < 4){
				accessUpgrade = false;
				needLevel = "4";
			}
			
			break;
		case 1:
			if(DATA.levelCastle < 6){
				accessUpgrade = false;
				needLevel = "6";
			}

			break;
		case 2:
			if(DATA.levelCastle < 8){
				accessUpgrade = false;
				needLevel = "8";
			}

			break;
		case 3:
			if(DATA.levelCastle < 10){
				accessUpgrade = false;
				needLevel = "10";
			}

			break;
		case 4:
			if(DATA.levelCastle < 12){
				accessUpgrade = false;
				needLevel = "12";
			}

			break;
		case 5:
			if(DATA.levelCastle < 14){
				accessUpgrade = false;
				needLevel = "14";
			}

			break;
		case 6:
			if(DATA.levelCastle < 16){
				accessUpgrade = false;
				needLevel ="16";
			}

			break;
		case 7:
			if(DATA.levelCastle < 18){
				accessUpgrade = false;
				needLevel = "18";
			}

			break;
		case 8:
			if(DATA.levelCastle < 20){
				accessUpgrade = false;
				needLevel = "20";
			}

			break;
		case 9:
			if(DATA.levelCastle < 22){
				accessUpgrade = false;
				needLevel = "22";
			}

			break;
		
		// Level 10 is the top level: upgrading is refused and accessUpgradeMaxLevel is set.
		// Nothing here ever sets that flag back to false.
		case 10:
			accessUpgrade = false;
			accessUpgradeMaxLevel =true;
			break;
		}
		
	}
	public FontMainMap fontMainMap;
	public PointForUI pointForUI;
	public string needLevel;
	
	/// <summary>
	/// Builds a readable list of missing prerequisite buildings for the current level. Each entry
	/// is a name from forMenuBuildingTXT, the required level, and entry 26 as a suffix, while
	/// IDNeedBuild records the missing building IDs. It returns an empty string with accessUpgrade
	/// true when all prerequisites are met, or at level 10, which leaves IDNeedBuild as it was.
	/// </summary>
	public string CalculateNeedBuild(){		
		
		accessUpgrade = true;
		string needBuilding = string.Empty;
		// getPunctaer marks that an earlier entry was written, so the next one is preceded by ",
		// ". getIDArray counts the entries written before the third requirement.
		byte getPunctaer = 0;
		byte getIDArray = 0;
		switch (DATA.build_remeslennaya) {
		case 0:
			
			IDNeedBuild = new byte[1];
			if(DATA.build_ribak < 1){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[3]+" 1"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 4;
			}
			break;
		case 1:
			
			IDNeedBuild = new byte[1];
			if(DATA.build_geolog < 2){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[6]+" 2"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 6;
			}
			break;
		case 2:
			
			IDNeedBuild = new byte[2];
			if(DATA.build_ribak < 3){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[3]+" 3"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				IDNeedBuild[0] = 4;
			}
			if(DATA.build_lesopilka < 3){
				// The comma is appended first and the name is then concatenated onto needBuilding,
				// so the first entry is kept.
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[0]+" 3"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 1;
			}
			break;
		case 3:
			
			IDNeedBuild = new byte[1];
			if(DATA.build_rinok < 1){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[14]+" 1"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 15;
			}
			break;
		case 4:
			
			IDNeedBuild = new byte[2];
			if(DATA.build_pekarnya < 1){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[19]+" 1"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				IDNeedBuild[0] = 20;
			}
			if(DATA.build_ferma < 1){
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[20]+" 1"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 21;
			}
			break;
		case 5:
			IDNeedBuild = new byte[2];
			if(DATA.build_rinok < 2){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[14]+" 2"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				IDNeedBuild[0] = 15;
			}
			if(DATA.build_ribak < 5){
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[3]+" 5"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 4;
			}
			break;
		case 6:
			IDNeedBuild = new byte[2];
			if(DATA.build_altar < 3){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[5]+" 3"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				IDNeedBuild[0] = 11;
			}
			if(DATA.build_rinok < 3){
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[14]+" 3"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 15;
			}
			break;
		case 7:
			IDNeedBuild = new byte[3];
			if(DATA.build_lesopilka < 5){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[0]+" 5"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				getIDArray++;
				IDNeedBuild[0] = 1;
			}
			if(DATA.build_kirpZavod < 5){
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[1]+" 5"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				getIDArray++;
				IDNeedBuild[1] = 2;
			}
			if(DATA.build_kuznica < 5){
				
				if(getPunctaer == 1) needBuilding +=", ";
				// When both earlier requirements failed, the text becomes "A 5…, B 5…, " followed
				// by a line break and then the third entry, which keeps the list on two lines.
				if(getIDArray == 2) needBuilding +="\n";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[2]+" 5"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 3;
			}
			break;
		case 8:
			IDNeedBuild = new byte[3];
			if(DATA.build_liteiniy < 4){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[7]+" 4"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				getIDArray++;
				IDNeedBuild[0] = 9;
			}
			if(DATA.build_pekarnya < 2){
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[19]+" 2"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				getIDArray++;
				IDNeedBuild[1] = 20;
			}
			if(DATA.build_lodka < 3){
				
				if(getPunctaer == 1) needBuilding +=", ";
				if(getIDArray == 2) needBuilding +="\n";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[4]+" 3"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 7;
			}
			break;
		case 9:
			IDNeedBuild = new byte[3];
			if(DATA.build_liteiniy < 5){
				accessUpgrade = false;
				needBuilding = fontMainMap.forMenuBuildingTXT[7]+" 5"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				getIDArray++;
				IDNeedBuild[0] = 9;
			}
			if(DATA.build_geolog < 6){
				if(getPunctaer == 1) needBuilding +=", ";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[6]+" 6"+fontMainMap.forMenuBuildingTXT[26];
				getPunctaer = 1;
				getIDArray++;
				IDNeedBuild[1] = 6;
			}
			if(DATA.build_uvelirnaya < 1){
				
				if(getPunctaer == 1) needBuilding +=", ";
				if(getIDArray == 2) needBuilding +="\n";
				accessUpgrade = false;
				needBuilding = needBuilding+fontMainMap.forMenuBuildingTXT[21]+" 1"+fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 22;
			}
			break;
			
		}
		
		
		
		return needBuilding;
	}
	
	/// <summary>
	/// Both emitters start off, and Init turns them on only for the mode it restores.
	/// </summary>
	void Start(){
		constructionDust.emit = false;
		smoke.emit = false;
		Init ();
	}
	// Update is called once per frame
	void Update () {
		
		// These two static requests are polled once per frame and cleared right after they run, so
		// each request acts once.
		if(calculateGet){
			Init();
			calculateGet = false;
		}
		if(Build_remeslenaya.createRepearBuild){
			BuildFireAttack();
			Build_remeslenaya.createRepearBuild = false;
		}
		if(startProduction){
			
			// Burn state 2 freezes everything. The return also skips the upgrade block below.
			if (DragonSystem.build_burn_remeslennaya==2){
				return;
			}
			if(productionEat){
				timeNow+= Time.deltaTime;
				
			}else{
				if(productionNoEat){
					
					timerReplay+= Time.deltaTime;
					if(timerReplay >=3 ){
						
						timerReplay = 0;
						// The food cost uses the current level's production slot. Paying it
						// switches to full-speed production, stores eat_remeslennaya = 1 so Init
						// restores that speed, and saves the resources.
						if(DATA.resFood >= foodGet[DATA.build_remeslennaya-1])
						{
							
							productionEat = true;
							productionNoEat = false;
							DATA.resFood -= foodGet[DATA.build_remeslennaya-1];
							DATA.eat_remeslennaya = 1;
							UpPanelOptions.updateEat = true;
							UpPanelOptions.createFoodIcon = true;
							UpPanelOptions.IDBuild = 4;
							DATA.SaveResources();
						}
					}
					// Reaching this branch means state 2 has already returned, so a value above 0
					// means burning (state 1). A burning building counts at full speed even
					// without food.
					if(DragonSystem.build_burn_remeslennaya>0){
				timeNow+= Time.deltaTime;
				}
			else{
				timeNow+= Time.deltaTime*0.1f;
				}
				}								
			}
		
			// Burn state 1 means a repair is in progress. DATA.time_burn_remeslennaya holds the
			// timer value at the moment of the fire.
			if(DragonSystem.build_burn_remeslennaya==1){
				
				// A fire point of 0 means the building was idle when hit. Any non-negative timer
				// finishes the repair at once and stops production.
				if (DATA.time_burn_remeslennaya == 0)
				{
					if (timeNow >= DATA.time_burn_remeslennaya) {
						buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, false,false,false);
						timeNow = 0;
						startProduction = false;
						CompleteRepear(true,true,false);
					}
				}
				else{
			// Example: a fire at timeNow 150 stores 150 and rewinds to 130. After 20 seconds at
			// full speed the repair completes. CompleteRepear sets the burn state to 0, so this
			// branch does not run again.
			if (timeNow >= DATA.time_burn_remeslennaya) {
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, false,true,false);
				
				CompleteRepear(true,false,false);
			}
			// The completion check runs in the same frame as the repair check. A run that was
			// already complete when the fire struck therefore finishes again right after its
			// repair.
			if (timeNow >= timeWork[DATA.build_remeslennaya-1]) {
				CompleteProduction();
			}
				}
			}else{
		// The speed-up cost shrinks as the run progresses. It is recomputed every frame outside a
		// repair.
		coinSpeedFactor = GetSpeedUpFactor (timeNow / timeWork [DATA.build_remeslennaya - 1], coinSpeedGet [DATA.build_remeslennaya - 1]);
		if (timeNow >= timeWork[DATA.build_remeslennaya-1]) {
			CompleteProduction();
		}
			
			}
		}
		
		if(startUpgrading){
			if (DragonSystem.build_burn_remeslennaya==2){
				return;
			}
			// Upgrades always count at full speed and do not depend on food.
			timeNow+= Time.deltaTime;
			if(DragonSystem.build_burn_remeslennaya==1){
				if (DATA.time_burn_remeslennaya == 0) {
					if (timeNow >= DATA.time_burn_remeslennaya) {
						buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, false,false,false);
						timeNow = 0;
						startUpgrading = false;
						CompleteRepear(false,true,false);
					}
				}
				else {
			if (timeNow >= DATA.time_burn_remeslennaya) {
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, false,true,false);
				CompleteRepear(false,false,true);
			}
			// upgradingTime is read at the current level, because the level only rises later
			// through LevelUp.
			if (timeNow >= upgradingTime[DATA.build_remeslennaya]) {
				CompleteUpdate();
			}
				}
			}else{
				coinSpeedFactor = GetSpeedUpFactor (timeNow / upgradingTime [DATA.build_remeslennaya], coinSpeedUpgrade [DATA.build_remeslennaya]);
				if (timeNow >= upgradingTime[DATA.build_remeslennaya]) {
					CompleteUpdate();
				}
				}	
		}
	}
	/// <summary>
	/// Rebuilds mode, timer and emitters from DATA.prodUpgrRemeslennaya (0 idle, 1 producing, 2
	/// upgrading) and the burn state. Saved time is DATA.time_remeslennaya plus DATA.secondWork,
	/// and any threshold already passed completes at once.
	/// </summary>
	void Init(){
		
		switch(DATA.prodUpgrRemeslennaya){
		case 0:
			
			startProduction = false;
			startUpgrading = false;
			if (DragonSystem.build_burn_remeslennaya==2){
				
				timeNow = DATA.time_remeslennaya;
				constructionDust.emit = false;
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,false,true);
			}
			
			break;
		case 1:
			startProduction = true;
			startUpgrading = false;
			if (DragonSystem.build_burn_remeslennaya==2){
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,true,true);
				// In the frozen state the timer is rebuilt as the fire point minus repearTime,
				// which matches the rewind done by BuildFireAttack.
				timeNow = DATA.time_burn_remeslennaya - repearTime;
				if(DATA.eat_remeslennaya == 0){
					productionEat = false;
					productionNoEat = true;
				}else{
					productionEat = true;
					productionNoEat = false;
				}
			}
			else{
				if (DragonSystem.build_burn_remeslennaya==1){
				constructionDust.emit = true;
				if (DATA.time_burn_remeslennaya == 0) {
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,false,true);
					timeNow = DATA.secondWork + DATA.time_remeslennaya;
					if (timeNow >= DATA.time_burn_remeslennaya) {
						timeNow = 0;
						startProduction = false;
						CompleteRepear(true,true,false);
					}
				}
				else {
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,true,true);
				if(DATA.eat_remeslennaya == 0){
						// Without food only 10% of secondWork is counted, the same rate Update
						// uses. For example, 1000 seconds becomes 100.
						timeNow = DATA.secondWork*0.1f + DATA.time_remeslennaya;
						productionEat = false;
						productionNoEat = true;
					}else{
						timeNow = DATA.secondWork + DATA.time_remeslennaya;
						productionEat = true;
						productionNoEat = false;
					}
				if (timeNow >= DATA.time_burn_remeslennaya) {
					
					CompleteRepear(true,false,false);
				}
				if (timeNow >= timeWork[DATA.build_remeslennaya-1]) {
					CompleteProduction();
				}
				}
				
				}else{
		if(DATA.eat_remeslennaya == 0){
					timeNow = DATA.secondWork*0.1f + DATA.time_remeslennaya;
					productionEat = false;
					productionNoEat = true;
				}else{
					timeNow = DATA.secondWork + DATA.time_remeslennaya;
					productionEat = true;
					productionNoEat = false;
				}
				
				
				smoke.emit = true;
				if (timeNow >= timeWork[DATA.build_remeslennaya-1]) {
					CompleteProduction();
				}
				}
			}			
			break;
		case 2:
			startProduction = false;
			startUpgrading = true;
			constructionDust.emit = true;
			if (DragonSystem.build_burn_remeslennaya==2){
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,true,true);
				constructionDust.emit = false;
				timeNow = DATA.time_burn_remeslennaya - repearTime;
			}
			else{
				if (DragonSystem.build_burn_remeslennaya==1){
				if (DATA.time_burn_remeslennaya == 0) {
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,false,true);
					timeNow = DATA.secondWork + DATA.time_remeslennaya;
					if (timeNow >= DATA.time_burn_remeslennaya) {
						
						timeNow = 0;
						startUpgrading = false;
						CompleteRepear(false,true,false);
					}
				}
				else {
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,true,true);
				timeNow = DATA.secondWork + DATA.time_remeslennaya;
				if (timeNow >= DATA.time_burn_remeslennaya) {
					CompleteRepear(false,false,true);
				}
				if (timeNow >= upgradingTime[DATA.build_remeslennaya]) {
					CompleteUpdate();
				}
				}
				}else{
				timeNow = DATA.secondWork + DATA.time_remeslennaya;
				if (timeNow >= upgradingTime[DATA.build_remeslennaya]) {
				CompleteUpdate();
				}}
			}
			break;
		}
	}
	
	
	
	public void CompleteProduction(){
		startProduction = false;
		compliteProduction = true;
		// Clamping timeNow to the full duration keeps a later fire, which stores timeNow as its
		// fire point, from being placed beyond the end of the run.
		timeNow = timeWork[DATA.build_remeslennaya-1];
		productionEat = false;
		productionNoEat = false;
		smoke.emit = false;
		SystemBuild.calculateProcessUpgrading = true;
		CompleteResourceUpgrade.showIcon = true;
		// The window is swapped to the completion view only if this building is the one currently
		// open.
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.remeslennaya){
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowProdComplete();
			buildUpgradeProduction.UpdateInfoWindowProdComplete();
			
			
		}
			
		buildUpgradeProduction.questionsMenu.AddProgressQuest(11,resurseGet[DATA.build_remeslennaya-1]);
	}
	
	/// <summary>
	/// Ends an upgrade run but does not raise the level. LevelUp does that separately.
	/// </summary>
	public void CompleteUpdate(){
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[DATA.build_remeslennaya];
		SystemBuild.calculateProcessUpgrading = true;
			constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.remeslennaya){
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
			
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(8);
	}
	
	/// <summary>
	/// prodVsUpgr picks which progress window reopens. powerReset closes the window and returns
	/// control to GameMode instead. activeDust sets the construction emitter.
	/// </summary>
	public void CompleteRepear(bool prodVsUpgr,bool powerReset, bool activeDust){
		constructionDust.emit = activeDust;
		buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, false,false,false);
		// Clearing the burn state before the save is what stops Update from calling this again on
		// later frames.
		DragonSystem.build_burn_remeslennaya = 0;
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
		
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.remeslennaya)
		{
			if(!powerReset){
				buildUpgradeProduction.CloseWindow(false);
				if(prodVsUpgr){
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
	/// Raises the level and saves it right away. Reaching level 1 is counted as a new building, and
	/// any higher level as an upgrade.
	/// </summary>
	public void LevelUp(){
		DATA.build_remeslennaya ++;
		DATA.SaveBuild();
		buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(6);
		buildUpgradeProduction.questionsMenu.AddProgressQuest(28,DATA.build_remeslennaya);
		AnalyticsManager.SendEvent("Build:Remeslenaya:", DATA.build_remeslennaya.ToString());
		if(DATA.build_remeslennaya ==1)
		{
			StatisticGame.AddBuild();
		}else{
			StatisticGame.AddUpBuild();
		}
	}
	
	/// <summary>
	/// Clears the static run state and timer, along with the saved food flag.
	/// </summary>
	public static void Reset(){
		
		Build_remeslenaya.startProduction = false;
		Build_remeslenaya.compliteProduction = false;
		Build_remeslenaya.startUpgrading = false;
		Build_remeslenaya.compliteUpgrading = false;
		Build_remeslenaya.timeNow = 0;
		DATA.eat_remeslennaya = 0;
		
	}
	
	/// <summary>
	/// Returns the remaining share of cost, rounded up, then down to a multiple of 5, with a
	/// minimum of 1. For example, 0.5 of 605 is 302.5, which rounds up to 303 and down to 300. 0.99
	/// of 140 is about 1.4, which rounds up to 2, then down to 0, and then becomes 1.
	/// </summary>
	int GetSpeedUpFactor(float persent, int cost){
		
		int result = Mathf.CeilToInt((1f - persent)*cost);
		result = result/5;
		result = result*5;
		if(result == 0) result = 1;
		return result;
	}
	/// <summary>
	/// Stores the timer at the fire point and rewinds it by repearTime. A production or upgrade
	/// that had already finished is set running again so the repair can be worked off. A finished
	/// production also gets productionEat so it counts at full speed.
	/// </summary>
	public void BuildFireAttack(){
		if(Build_remeslenaya.startProduction || Build_remeslenaya.compliteProduction){
			buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,true,true);
			SystemBuild.calculateProcessUpgrading = true;
			if(Build_remeslenaya.compliteProduction){
				productionEat = true;}
			Build_remeslenaya.startProduction = true;
			Build_remeslenaya.compliteProduction = false;
			DATA.time_burn_remeslennaya = timeNow;
			timeNow -=repearTime;
				
		}
		else {
			if(Build_remeslenaya.startUpgrading || Build_remeslenaya.compliteUpgrading){
			buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,true,true);
				SystemBuild.calculateProcessUpgrading = true;
			constructionDust.emit = false;
					Build_remeslenaya.startUpgrading = true;
					Build_remeslenaya.compliteUpgrading = false;
					DATA.time_burn_remeslennaya = timeNow;
					timeNow -=repearTime;
				}else{
					// An idle building stores a fire point of 0, which Update and Init treat as a
					// repair that ends as soon as it is checked.
					DATA.time_burn_remeslennaya = 0;
					timeNow -=repearTime;
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(8, true,false,true);
				}
				}
		// Runs for all three branches, so the fire point is saved whichever state the building was
		// in.
		DATA.SaveTimeBuildBurn();
	}
}
