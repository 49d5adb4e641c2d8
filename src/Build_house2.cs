/*
 * Runs the upgrade of a second building, whose level is DATA.build_dom2. Tables indexed by that
 * level give the duration, the speed-up cost base and the experience. Three checks (resource
 * stock, castle level, other buildings' levels) each reset accessUpgrade and clear it on any
 * shortfall, so the field reflects only the last one called. When DATA.prodUpgrDom2 is 2, Init
 * restores the static elapsed time, and Update advances it until CompleteUpdate ends the upgrade.
 * LevelUp separately raises and saves the level.
 */
using UnityEngine;

public class Build_house2 : MonoBehaviour
{
	[HideInInspector]
	public int[] upgradingTime;
	[HideInInspector]
	public int[] coinSpeedUpgrade;
	[HideInInspector]
	public bool accessUpgrade; //Возможность показывать окно обновления или нет
	[HideInInspector]
	public bool accessUpgradeMaxLevel; //Возможность показывать окно обновления или нет (если 5 уровень)
	
	/// <summary>
	/// Static and shared by all instances. Set on completion and cleared only by Reset.
	/// </summary>
	public static bool compliteUpgrading;
	[HideInInspector]
	public int[] expBuildingGet; // Массив - количество опыта за обновления здания
	
	/// <summary>
	/// Requests one rerun of Init on the next Update, after which Update clears it.
	/// </summary>
	public static bool calculateGet; //Запрос на обновление статистики
	/// <summary>
	/// While true, Update adds frame time to timeNow. Init, CompleteUpdate and Reset change it.
	/// </summary>
	static public bool startUpgrading = false;
	
	/// <summary>
	/// Current speed-up cost, refreshed each frame during an upgrade.
	/// </summary>
	public int coinSpeedFactor;
	/// <summary>
	/// Elapsed seconds of the running upgrade, shared by all instances because it is static.
	/// </summary>
	public static float timeNow; //Cтатическая переменная
	/// <summary>
	/// On only while an upgrade runs. This building has no smoke emitter.
	/// </summary>
	public ParticleEmitter constructionDust;
	public BuildUpgradeProduction buildUpgradeProduction;
	public byte[] IDNeedBuild; // указываем какой тип здания нужен (заполняется в функции CalculateNeedBuild)
	public FontMainMap fontMainMap;
	public PointForUI pointForUI; // Цена для моментального обновление
	public string needLevel; //Указываем какой нужен еще уровень замка (заполняется в функции CalculateNeedBuildLevel)
	
	void Awake()
	{
		// Five entries, indexed by the current level 0 to 4. For example, at level 4 the upgrade
		// lasts 10800 seconds with a speed-up base of 2500.
		upgradingTime = new int[]{3600, 5400, 7200, 9000, 10800};  
		coinSpeedUpgrade = new int[]{840, 1300, 1700, 2100, 2500};
		expBuildingGet = new int[]{1250, 1350, 1500, 1650, 1800};
	}
	
	//Получаем ресурсы для апгрейда
	public int[] GetResourseForUpgrade() {
		// Slots follow the resource order CalculateAccess checks, from log (slot 0) to coins (slot
		// 11). Level 5 matches no case and gets this all-zero array.
		int[] resUpgrade = new int[12];
		switch (DATA.build_dom2) {
		case 0:
			resUpgrade = new int[]{400, 100, 600, 150, 100, 0, 0, 0, 0, 0, 0, 0};
			break;
		case 1:
			resUpgrade = new int[]{450, 125, 700, 180, 0, 0, 50, 10, 0, 0, 0, 0};
			break;
		case 2:
			resUpgrade = new int[]{500, 150, 850, 200, 0, 0, 100, 80, 0, 0, 0, 0};
			break;
		case 3:
			resUpgrade = new int[]{500, 150, 900, 250, 0, 0, 150, 100, 40, 20, 0, 0};
			break;
		case 4:
			resUpgrade = new int[]{500, 150, 1000, 280, 0, 0, 150, 150, 100, 40, 0, 0};
			break;
		}
		return resUpgrade;
	}
	
	//Проверка на возможность обновления
	public bool CalculateAccess(int[] massiveRes) {
		// Every slot is checked even after a shortfall, and the verdict only moves from true to
		// false. The array must have at least 12 entries.
		accessUpgrade = true;
		for (int i = 0; i < 12; i++) {
			switch (i) {
			case 0:
				// Zero requirements are ignored, and a requirement equal to the stock passes.
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resLog) {
						accessUpgrade = false;
					}
				}
				break;
			case 1:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resLumber) {
						accessUpgrade = false;
					}
				}
				break;
			case 2:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resStone) {
						accessUpgrade = false;
					}
				}
				break;
			case 3:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resBlock) {
						accessUpgrade = false;
					}
				}
				break;
			case 4:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resClay) {
						accessUpgrade = false;
					}
				}
				break;
			case 5:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resClayware) {
						accessUpgrade = false;
					}
				}
				break;
			case 6:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resMetal) {
						accessUpgrade = false;
					}
				}
				break;
			case 7:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resGold) {
						accessUpgrade = false;
					}
				}
				break;
			case 8:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resDiamond) {
						accessUpgrade = false;
					}
				}
				break;
			case 9:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resRing) {
						accessUpgrade = false;
					}
				}
				break;
			case 10:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resFood) {
						accessUpgrade = false;
					}
				}
				break;
			case 11:
				if (massiveRes[i] != 0) { //Если необходимо ресурса больше 0 единиц
					if (massiveRes[i] > DATA.resCoins) {
						accessUpgrade = false;
					}
				}
				break;
			}
		}		
		return accessUpgrade;
	}
	
	//Проверка на возможность обновления по уровню замка
	public void CalculateNeedBuildLevel() {
		// needLevel changes only when the castle is too low, so its old value remains after a
		// passing check.
		accessUpgrade = true;
		// For example, at level 1 a castle below 17 refuses the upgrade and sets needLevel to
		// "17".
		switch (DATA.build_dom2) {
		case 0:
			if (DATA.levelCastle < 16) {
				accessUpgrade = false;
				needLevel = "16";
			}
			break;
		case 1:
			if (DATA.levelCastle < 17) {
				accessUpgrade = false;
				needLevel = "17";
			}
			break;
		case 2:
			if (DATA.levelCastle < 19) {
				accessUpgrade = false;
				needLevel = "19";
			}
			break;
		case 3:
			if (DATA.levelCastle < 21) {
				accessUpgrade = false;
				needLevel = "21";
			}
			break;
		case 4:
			if (DATA.levelCastle < 23) {
				accessUpgrade = false;
				needLevel = "23";
			}
			break;
		// Level 5 is final: the upgrade is refused and accessUpgradeMaxLevel is set, and nothing
		// here resets it.
		case 5:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}
	
	/// <summary>
	/// Concatenates one entry per unmet prerequisite and fills IDNeedBuild with those buildings'
	/// ids. If all are met, the result is empty and accessUpgrade stays true. At level 5 no case
	/// runs, so IDNeedBuild is left as it was.
	/// </summary>
	public string CalculateNeedBuild() {
		accessUpgrade = true;
		string needBuld = string.Empty;
		//Вспомогательные переменые:
		byte vr = 0; //если еще добавляем строку (для запятой)
		byte dotLine = 0; //если уже была добавлена строка 
		// Example for level 2 with all three unmet: two entries separated by ", ", then ", " and a
		// line break before the third. With only one unmet, the text is that single entry with no
		// separator.
		switch (DATA.build_dom2) {
		case 0:
			// At level 0 the entry is just the building name, with no level number or suffix.
			IDNeedBuild = new byte[1];
			if (DATA.build_pole < 1) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[17];
				IDNeedBuild[0] = 19;
			}
			break;
		case 1:
			IDNeedBuild = new byte[3];
			if (DATA.build_ribak < 3) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[3] + " 3" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[0] = 4;
			}
			if (DATA.build_altar < 2) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[5] + " 2" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[1] = 11;
			}
			if (DATA.build_kuznica < 3) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[2] + " 3" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				IDNeedBuild[2] = 3;
			}
			break;
		case 2:
			IDNeedBuild = new byte[3];
			if (DATA.build_remeslennaya < 3) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[10] + " 3" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[0] = 8;
			}
			if (DATA.build_liteiniy < 3) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[7] + " 3" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[1] = 9;
			}
			if (DATA.build_lesopilka < 5) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[0] + " 5" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				IDNeedBuild[2] = 1;
			}
			break;
		case 3:
			IDNeedBuild = new byte[3];
			if (DATA.build_kazino < 2) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[11] + " 2" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[0] = 12;
			}
			if (DATA.build_pekarnya < 3) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[19] + " 3" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[1] = 20;
			}
			if (DATA.build_ferma < 2) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[20] + " 2" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				IDNeedBuild[2] = 21;
			}
			break;
		case 4:
			// Four prerequisites. A line break goes before an entry whenever exactly two entries
			// were already listed, so the break's position depends on which earlier checks failed.
			IDNeedBuild = new byte[4];
			if (DATA.build_altar < 4) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[5] + " 4" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[0] = 11;
			}
			if (DATA.build_uvelirnaya < 2) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[21] + " 2" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[1] = 22;
			}
			if (DATA.build_kirpZavod < 6) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[1] + " 6" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[2] = 2;
			}
			// Reads DATA.build_dom1, so the last upgrade here needs the other house at level 2.
			if (DATA.build_dom1 < 2) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[24] + " 2" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				IDNeedBuild[3] = 24;
			}
			break;
		}
		return needBuld;
	}
	
	/// <summary>
	/// Turns the emitter off first, so Init alone decides whether dust shows.
	/// </summary>
	void Start ()
	{
		constructionDust.emit = false;
		Init();
	}
	
	void Update ()
	{
		// One-shot resync with DATA, cleared right after.
		if(calculateGet)
		{
			Init();
			calculateGet = false;
		}
		
		if(startUpgrading)
		{
			// The fraction done drives the cost. For example, 6300 of 7200 seconds at level 2 is
			// 0.875.
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor(timeNow/upgradingTime[(int) DATA.build_dom2], coinSpeedUpgrade[(int) DATA.build_dom2]);
			
			if(timeNow >= upgradingTime[(int) DATA.build_dom2])
			{
				CompleteUpdate();
			}
		}
	}
	
	void Init()
	{
		// 0 stops the upgrade and 2 resumes it. Other values change nothing.
		switch(DATA.prodUpgrDom2)
		{
		case(0):
			startUpgrading = false;
			break;
		case(2):
			startUpgrading = true;
			// Elapsed time is rebuilt as DATA.secondWork plus DATA.time_dom2, and an upgrade
			// already past its duration completes here at once.
			timeNow = DATA.secondWork + DATA.time_dom2;
			constructionDust.emit = true;
			if(timeNow >= upgradingTime[(int) DATA.build_dom2])
			{
				CompleteUpdate();
			}
			break;
		}
	}
	
	public void CompleteUpdate()
	{
		// Stops the timer, then clamps the elapsed time to the exact duration even if the last
		// frame overshot.
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[(int) DATA.build_dom2];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true; 
		
		// The completion view replaces the window only when the window shows this building.
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.dom2)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(25);
	}
	
	/// <summary>
	/// Increments and saves the level, then reports quest progress and analytics with the new
	/// value. Level 1 counts as a new building and later levels as upgrades. The timer and flags
	/// are left untouched.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_dom2 ++;
		DATA.SaveBuild();
		//Сохраняем квесты!!!
		buildUpgradeProduction.questionsMenu.AddProgressQuest(45, DATA.build_dom2); 

		Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Dom2:", DATA.build_dom2.ToString());
		//Статистика
		if(DATA.build_dom2 == 1){
			StatisticGame.AddBuild();
		}else{
			StatisticGame.AddUpBuild();
		}
	}
	
	/// <summary>
	/// Clears all static state shared by instances.
	/// </summary>
	public static void Reset()
	{
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0f;
	}
	
	/// <summary>
	/// Multiplies cost by the fraction still left, rounds up, truncates to a multiple of 5 and
	/// never returns 0. For example, persent 0.875 and cost 1300 give 162.5, which becomes 163 and
	/// then 160.
	/// </summary>
	private int GetSpeedUpFactor(float persent, int cost)
	{
		int factor;
		factor = Mathf.CeilToInt((1f - persent) * cost);
		factor /= 5;
		factor *= 5;
		if(factor == 0)
			factor = 1;
		
		return factor;
	}
}
