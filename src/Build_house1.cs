/*
 * Runs one building's upgrade. Tables indexed by its current level (DATA.build_dom1, 0 to 4) give
 * the duration, the speed-up cost base and the experience. Three checks decide whether an upgrade
 * may start: resource stock, castle level and the levels of other buildings. Each check resets
 * accessUpgrade to true and clears it on a shortfall, so the field holds only the verdict of the
 * last check called. While DATA.prodUpgrDom1 is 2, Init and Update advance the static timer
 * timeNow up to the level's duration, and then CompleteUpdate ends the upgrade and updates the
 * window. LevelUp is a separate call that raises and saves the level.
 */
using UnityEngine;

public class Build_house1 : MonoBehaviour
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
	/// Static, so all instances share it. CompleteUpdate sets it and only Reset clears it.
	/// </summary>
	public static bool compliteUpgrading;
	[HideInInspector]
	public int[] expBuildingGet; // Массив - количество опыта за обновления здания

	/// <summary>
	/// When true, the next Update reruns Init once and then clears it.
	/// </summary>
	public static bool calculateGet; //Запрос на обновление статистики
	/// <summary>
	/// Static flag shared by all instances. While it is true, Update advances timeNow every frame.
	/// </summary>
	static public bool startUpgrading = false;

	/// <summary>
	/// Speed-up cost for the time still left, recomputed every frame while upgrading (see
	/// GetSpeedUpFactor).
	/// </summary>
	public int coinSpeedFactor;
	/// <summary>
	/// Seconds elapsed in the current upgrade. CompleteUpdate pins it to the full duration and
	/// Reset sets it to zero.
	/// </summary>
	public static float timeNow; //Cтатическая переменная
	/// <summary>
	/// Emits only while an upgrade runs: Init turns it on, and Start and CompleteUpdate turn it
	/// off.
	/// </summary>
	public ParticleEmitter constructionDust;
	public BuildUpgradeProduction buildUpgradeProduction;
	/// <summary>
	/// Start turns it off, and Init turns it on once the building exists (level above 0) and no
	/// upgrade is running.
	/// </summary>
	public ParticleEmitter smoke;
	public byte[] IDNeedBuild; // указываем какой тип здания нужен (заполняется в функции CalculateNeedBuild)
	public FontMainMap fontMainMap;
	public PointForUI pointForUI; // Цена для моментального обновление
	public string needLevel; //Указываем какой нужен еще уровень замка (заполняется в функции CalculateNeedBuildLevel)

	void Awake()
	{
		// Each table has five entries indexed by the current level, so entry 0 is the upgrade from
		// level 0 to 1. For example, at level 2 the upgrade takes 7200 seconds and its speed-up
		// cost starts from 1700.
		upgradingTime = new int[]{3600, 5400, 7200, 9000, 10800};  
		coinSpeedUpgrade = new int[]{840, 1300, 1700, 2100, 2500};
		expBuildingGet = new int[]{750, 850, 950, 1100, 1250};		
	}

	//Получаем ресурсы для апгрейда
	public int[] GetResourseForUpgrade() {
		// Twelve slots, in the resource order CalculateAccess checks: log, lumber, stone, block,
		// clay, clayware, metal, gold, diamond, ring, food, coins. At level 5 no case matches, so
		// this all-zero array is returned.
		int[] resUpgrade = new int[12];
		switch (DATA.build_dom1) {
		case 0:
			resUpgrade = new int[]{450, 125, 400, 70, 0, 0, 0, 0, 0, 0, 0, 0};
			break;
		case 1:
			resUpgrade = new int[]{500, 150, 500, 100, 175, 0, 50, 25, 0, 0, 0, 0};
			break;
		case 2:
			resUpgrade = new int[]{550, 175, 500, 125, 0, 0, 125, 60, 0, 10, 0, 0};
			break;
		case 3:
			resUpgrade = new int[]{600, 200, 500, 180, 0, 0, 150, 100, 0, 25, 0, 0};
			break;
		case 4:
			resUpgrade = new int[]{750, 250, 500, 200, 0, 0, 150, 150, 20, 40, 0, 0};
			break;
		}
		return resUpgrade;
	}

	//Проверка на возможность обновления
	public bool CalculateAccess(int[] massiveRes) {
		// Starts true and can only turn false. The loop does not stop at the first shortfall, so
		// every slot is checked. The array needs at least 12 entries, or indexing throws.
		accessUpgrade = true;
		for (int i = 0; i < 12; i++) {
			switch (i) {
			case 0:
				// A zero requirement is skipped, so an unused slot never blocks. Stock equal to
				// the requirement is enough, because only a strictly larger requirement fails.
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
		// needLevel is written only on a shortfall and is not cleared when the castle is high
		// enough, so it is meaningful only while accessUpgrade is false.
		accessUpgrade = true;
		// Each level needs a higher castle level. For example, at level 3 a castle below 18 blocks
		// the upgrade and needLevel becomes "18".
		switch (DATA.build_dom1) {
		case 0:
			if (DATA.levelCastle < 12) {
				accessUpgrade = false;
				needLevel = "12";
			}
			break;
		case 1:
			if (DATA.levelCastle < 14) {
				accessUpgrade = false;
				needLevel = "14";
			}
			break;
		case 2:
			if (DATA.levelCastle < 16) {
				accessUpgrade = false;
				needLevel = "16";
			}
			break;
		case 3:
			if (DATA.levelCastle < 18) {
				accessUpgrade = false;
				needLevel = "18";
			}
			break;
		case 4:
			if (DATA.levelCastle < 20) {
				accessUpgrade = false;
				needLevel = "20";
			}
			break;
		// Level 5 is the cap: the upgrade is refused and accessUpgradeMaxLevel is raised. This
		// method never lowers that flag again.
		case 5:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}
	
	/// <summary>
	/// Builds one text listing each prerequisite building whose level is too low, as name, required
	/// level and the text at index 26, and records each missing building's id in IDNeedBuild. It
	/// returns an empty string with accessUpgrade true when all prerequisites are met. At level 5
	/// no case matches, so IDNeedBuild keeps its previous contents.
	/// </summary>
	public string CalculateNeedBuild() {
		accessUpgrade = true;
		string needBuld = string.Empty;
		//Вспомогательные переменые:
		byte vr = 0; //если еще добавляем строку (для запятой)
		byte dotLine = 0; //если уже была добавлена строка 
		// Example for level 1 with all three unmet. The first entry sets vr and dotLine to 1. The
		// second adds ", " and raises dotLine to 2. The third adds ", " and then a line break, so
		// two entries sit on the first line and the third below.
		switch (DATA.build_dom1) {
		case 0:
			// A fresh array in each case. Slots for prerequisites that are met stay 0.
			IDNeedBuild = new byte[1];
			if (DATA.build_rinok < 1) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[14] + " 1" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				IDNeedBuild[0] = 15;
			}
			break;
		case 1:
			IDNeedBuild = new byte[3];
			if (DATA.build_ribak < 4) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[3] + " 4" +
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
			if (DATA.build_remeslennaya < 4) {
				accessUpgrade = false;
				needBuld = fontMainMap.forMenuBuildingTXT[10] + " 4" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[0] = 8;
			}
			if (DATA.build_liteiniy < 4) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[7] + " 4" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[1] = 9;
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
				IDNeedBuild[2] = 2;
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
			if (DATA.build_melnica < 4) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[18] + " 4" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[1] = 18;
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
			// With four prerequisites, the line break goes before whichever entry is preceded by
			// exactly two listed entries. Which entry starts the second line therefore depends on
			// which earlier ones were unmet.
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
			if (DATA.build_lesopilka < 7) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[0] + " 7" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				vr = 1;
				dotLine++;
				IDNeedBuild[2] = 1;
			}
			// This check reads DATA.build_dom2, so the last upgrade here also depends on that
			// building's level.
			if (DATA.build_dom2 < 3) {
				if (vr == 1) {
					needBuld = needBuld + ", ";
				}
				if (dotLine == 2) {
					needBuld = needBuld + "\n";
				}
				accessUpgrade = false;
				needBuld = needBuld + fontMainMap.forMenuBuildingTXT[23] + " 3" +
					fontMainMap.forMenuBuildingTXT[26]; //Для
				IDNeedBuild[3] = 25;
			}
			break;
		}
		return needBuld;
	}
	
	/// <summary>
	/// Both emitters start off, and Init then turns on whichever one matches the saved state.
	/// </summary>
	void Start ()
	{
		constructionDust.emit = false;
		smoke.emit = false;
		Init();
	}
	
	void Update ()
	{
		if(calculateGet)
		{
			Init();
			calculateGet = false;
		}

		if(startUpgrading)
		{
			// Frame time is added to the elapsed seconds, and the cost is refreshed from the
			// fraction done. For example, 6300 of 7200 seconds at level 2 gives 0.875.
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor(timeNow/upgradingTime[(int) DATA.build_dom1], coinSpeedUpgrade[(int) DATA.build_dom1]);
			
			if(timeNow >= upgradingTime[(int) DATA.build_dom1])
			{
				CompleteUpdate();
			}
		}
	}
	
	void Init()
	{
		// A value of 0 means idle and 2 means an upgrade is running. Any other value leaves
		// startUpgrading unchanged.
		switch(DATA.prodUpgrDom1)
		{
		case(0):
			startUpgrading = false;
			break;
		case(2):
			startUpgrading = true;
			// Elapsed time is rebuilt as the sum of two saved values. An upgrade whose time has
			// already run out finishes here at once, without waiting for Update.
			timeNow = DATA.secondWork + DATA.time_dom1;
			constructionDust.emit = true;
			if(timeNow >= upgradingTime[(int) DATA.build_dom1])
			{
				CompleteUpdate();
			}
			break;
		}
		
		if(DATA.build_dom1 > 0 && !startUpgrading)
		{
			smoke.emit = true;
		}
	}
	
	public void CompleteUpdate()
	{
		// Clears the running flag first so Update stops advancing the timer. It then pins timeNow
		// to the level's full duration, so a last frame that overshot leaves no excess.
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[(int) DATA.build_dom1];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true; 
		
		// The open window is swapped for the completion view only when it is showing this
		// building.
		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.dom1)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(24);
	}
	
	/// <summary>
	/// Raises the level by one and saves it before quest progress and analytics read the new value.
	/// Level 1 counts as a new building in StatisticGame, and higher levels count as upgrades. It
	/// leaves the timer and the flags untouched.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_dom1 ++;
		DATA.SaveBuild();
		//Сохраняем квесты!!!
		buildUpgradeProduction.questionsMenu.AddProgressQuest(44, DATA.build_dom1); 

		Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Dom1:", DATA.build_dom1.ToString());
		//Статистика
		if(DATA.build_dom1 == 1){
			StatisticGame.AddBuild();
		}else{
			StatisticGame.AddUpBuild();
		}
	}
	
	/// <summary>
	/// Clears the static upgrade state shared by all instances.
	/// </summary>
	public static void Reset()
	{
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0f;
	}
	
	/// <summary>
	/// Scales cost by the fraction left, rounds up, then truncates to a multiple of 5 with a floor
	/// of 1. For example, persent 0.875 and cost 1300 give 0.125 × 1300 = 162.5, which rounds up to
	/// 163 and truncates to 160. Any remainder below 5 becomes 0 and then 1.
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
