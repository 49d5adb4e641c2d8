/*
 * Runs the bridge's upgrade cycle: it supplies per-level costs, checks them against stored
 * resources, castle level and other buildings' levels, and times the upgrade. Level and progress
 * live in DATA. The timer state (startUpgrading, timeNow, compliteUpgrading, calculateGet) is
 * static, so every instance shares it. Start, and any Update after calculateGet is raised, calls
 * Init to rebuild the timer from DATA. Update then advances it and calls CompleteUpdate when the
 * level's time is reached, and raising the level is left to a separate LevelUp call.
 */
using UnityEngine;
using Project.Script.Analytics;

public class Build_most : MonoBehaviour
{
		//Данные по улучшению МОСТА
		public int[] upgradingTime;//Количество секунд которое требуется на открытие улучшения
		public int[] coinSpeedUpgrade;//Количество монет в которые обойдется моментальная активация текущего улучшения
		public bool accessUpgrade;//Проверка на достаточное количество ресурсов для старта улучшения
		public bool accessUpgradeMaxLevel;
		//-------------------

		public static bool compliteUpgrading;//По окончанию улучшения переключится в прокруст на false
		public static bool startUpgrading = false;//Стартует улучшения
		[HideInInspector]
		public int[] expBuildingGet;//Опыт который капает за улучшения здания

		/// <summary>
		/// Raised from outside so that the next Update rebuilds the timer through Init; Update
		/// clears it afterwards.
		/// </summary>
		public static bool calculateGet = false;
		public int coinSpeedFactor;//Количество монет в которое обойдется моментальная активация текущего улучшения
		

		/// <summary>
		/// Seconds of the running upgrade already done; being static, it survives instances and is
		/// cleared through Reset.
		/// </summary>
		public static float timeNow;

		//Particles
		public ParticleEmitter constructionDust1;
		public ParticleEmitter constructionDust2;

		public BuildUpgradeProduction buildUpgradeProduction;

		public Mesh mostMeshOld;
		public Mesh mostMeshNew;

		/// <summary>
		/// Filled by CalculateNeedBuild: one slot per checked requirement, holding a fixed id when
		/// unmet and 0 when met.
		/// </summary>
		public byte[] IDNeedBuild;
		public FontMainMap fontMainMap;
		public PointForUI pointForUI;
		/// <summary>
		/// Written only when the castle check fails, so otherwise it keeps its earlier text.
		/// </summary>
		public string needLevel;
		void Awake(){
				// Each table is indexed by DATA.build_most: from level 0 an upgrade takes 14400 s
				// and 3400 coins to finish at once, from level 1 it takes 43200 s and 10000 coins.
				upgradingTime = new int[] {14400, 43200};
				coinSpeedUpgrade = new int[] {3400, 10000};

				expBuildingGet = new int[] {750, 2100};
		}

		/// <summary>
		/// Returns the 12 amounts in the order CalculateAccess reads them (logs, lumber, stone,
		/// blocks, clay, clayware, metal, gold, diamonds, rings, food, coins); other levels get the
		/// zero array made first.
		/// </summary>
		public int[] GetResourseForUpgrade(){
				int[] massiveNeedRes = new int[12];
				switch (DATA.build_most) {
				case 0:
						massiveNeedRes = new int[]{2250 , 250 , 500 , 300 , 0 , 0 , 0 , 0 , 0 , 0 , 0 , 0};
						break;
				case 1:
						massiveNeedRes = new int[]{5000 , 600 , 8600 , 1400 , 1000 , 0 , 250 , 0 , 0 , 0 , 0 , 0};
						break;
				}
				return massiveNeedRes;
		}

		/// <summary>
		/// A zero need is skipped; any need above its DATA stock clears accessUpgrade, and all 12
		/// slots are still read. For example a log need of 2250 with 2000 logs in store returns
		/// false. The array must hold at least 12 entries.
		/// </summary>
		public bool CalculateAccess(int[] massiveRes){
				accessUpgrade = true;
				for (int i = 0; i < 12; i++) {
						switch (i) {
						case 0:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resLog) {
												accessUpgrade = false;
										}
								}
								break;

						case 1:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resLumber) {
												accessUpgrade = false;
										}
								}
								break;

						case 2:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resStone) {
												accessUpgrade = false;
										}
								}
								break;

						case 3:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resBlock) {
												accessUpgrade = false;
										}
								}
								break;

						case 4:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resClay) {
												accessUpgrade = false;
										}
								}
								break;

						case 5:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resClayware) {
												accessUpgrade = false;
										}
								}
								break;

						case 6:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resMetal) {
												accessUpgrade = false;
										}
								}
								break;

						case 7:
								if(massiveRes[i] == 0){
									
								} else {
										if (massiveRes [i] > DATA.resGold) {
												accessUpgrade = false;
										}
								}
								break;

						case 8:
								if(massiveRes[i] == 0){
					
								} else {
										if (massiveRes [i] > DATA.resDiamond) {
												accessUpgrade = false;
										}
								}
								break;

						case 9:
								if(massiveRes[i] == 0){
							
								} else {
										if (massiveRes [i] > DATA.resRing) {
												accessUpgrade = false;
										}
								}
								break;

						case 10:
								if(massiveRes[i] == 0){
							
								} else {
										if (massiveRes [i] > DATA.resFood) {
												accessUpgrade = false;
										}
								}
								break;

						case 11:
								if(massiveRes[i] == 0){
							
								} else {
										if (massiveRes [i] > DATA.resCoins) {
												accessUpgrade = false;
										}
								}
								break;
						}
				}
				return accessUpgrade;
		}

		//Проверка на необходимый уровен параметра для стороительства
		public void CalculateNeedBuildLevel(){
				// Level 0 needs castle level 10 and level 1 needs 15; level 2 is the top, so
				// access is refused and accessUpgradeMaxLevel is raised.
				accessUpgrade = true;
				switch (DATA.build_most) {
				case 0:
						if(DATA.levelCastle < 10){
								accessUpgrade = false;
								needLevel = "10";
						}
						break;

				case 1:
						if(DATA.levelCastle < 15){
								accessUpgrade = false;
								needLevel = "15";
						}
						break;

				case 2:
						accessUpgrade = false;
						accessUpgradeMaxLevel = true;
						break;
				}
		}

		//Проверка на необходимый уровен улучшения других общественных зданий
		public string CalculateNeedBuild(){
				// Each unmet requirement adds the building's name text, the required level and
				// text 26, and it clears accessUpgrade. a marks that text exists, so a comma goes
				// first; b counts entries, so a line break follows the comma once two are listed.
				// With all four checks failing the result is "A, B, \nC, D". Levels other than 0
				// and 1 return empty text.
				accessUpgrade = true;
				string txt = string.Empty;
				byte a = 0;
				byte b = 0;
				switch (DATA.build_most) {

				case 0:
						IDNeedBuild = new byte[4];

						//Подсчет на ресурсы в городе
						if (DATA.build_lesopilka < 3) {
								accessUpgrade = false;
								txt = fontMainMap.forMenuBuildingTXT [0] + " 3" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[0] = 1;
						}

						if (DATA.build_kirpZavod < 3) {
								if(a == 1){
										txt += ", ";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [1] + " 3" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[1] = 2;
						}

						if (DATA.build_ribak < 2) {
								if (a == 1) {
										txt += ", ";
								}
								if(b == 2){
										txt += "\n";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [3] + " 2" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[2] = 4;
						}

						if (DATA.build_observatory < 1) {
								if(a == 1){
										txt += ", ";
								}
								if(b == 2){
										txt += "\n";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [12] + " 1" + fontMainMap.forMenuBuildingTXT [26];
								IDNeedBuild[3] = 13;
						}
						break;

				case 1:
						IDNeedBuild = new byte[4];

						//Подсчет на ресурсы в городе
						if (DATA.build_lesopilka < 6) {
								accessUpgrade = false;
								txt = fontMainMap.forMenuBuildingTXT [0] + " 6" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[0] = 1;
						}
		
						if (DATA.build_kirpZavod < 6) {
								if(a == 1){
										txt += ", ";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [1] + " 6" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[1] = 2;
						}

						if (DATA.build_ribak < 6) {
								if (a == 1) {
										txt += ", ";
								}
								if(b == 2){
										txt += "\n";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [3] + " 6" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[2] = 4;
						}

						if (DATA.build_altar < 4) {
								if(a == 1){
										txt += ", ";
								}
								if(b == 2){
										txt += "\n";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [5] + " 4" + fontMainMap.forMenuBuildingTXT [26];
								IDNeedBuild[3] = 11;
						}
						break;
				}
				return txt;
		}

		void Start () {
				constructionDust1.emit = false;
				constructionDust2.emit = false;

				// Level 0 keeps the mesh already on the object; Init may still replace it if an
				// upgrade is running.
				switch (DATA.build_most) {
				case 0:
						break;
				case 1:
						gameObject.GetComponent<MeshFilter>().mesh = mostMeshOld;
						break;
				case 2:
						gameObject.GetComponent<MeshFilter>().mesh = mostMeshNew;
						break;
				}

				Init ();
		}

		void Update () {

				// Pending rebuilds run before the timer advances in the same frame.
				if(calculateGet == true){
						Init();
						calculateGet = false;
				}

				//Если систему улучшения запускали с вне, то она будет работать в откртом режиме(Пример FireAttack)
				if (startUpgrading == true) {
						// Runs whenever the static startUpgrading is set, even by other code. The
						// instant price falls with progress: at level 0 after 3600 of 14400 s,
						// GetSpeedUpFactor gets 0.25 and 3400 and returns 2550.
						timeNow += Time.deltaTime;

						//Количество монет которое потребуется для моментального заверешения улучшения
						coinSpeedFactor = GetSpeedUpFactor (timeNow / upgradingTime [DATA.build_most], coinSpeedUpgrade [DATA.build_most]);

						if (timeNow >= upgradingTime [DATA.build_most]) {
								CompleteUpdate ();
						}
				}

		}

		/// <summary>
		/// DATA.prodUpgrMost 0 stops the timer. A value of 2 resumes it from DATA.time_most plus
		/// DATA.secondWork, turns the dust on and sets the mesh, and finishes at once if that
		/// already covers the level's time. Other values change nothing.
		/// </summary>
		private void Init(){
				switch (DATA.prodUpgrMost) {
				case 0:
						startUpgrading = false;
						break;

				case 2:
						startUpgrading = true;
						timeNow = DATA.secondWork + DATA.time_most;

						SetMeshMost();

						constructionDust1.emit = true;
						constructionDust2.emit = true;
						if (timeNow >= upgradingTime [DATA.build_most]) {
								CompleteUpdate ();
						}
						break;
				}
		}

		/// <summary>
		/// Unlike Start, level 0 gets the old mesh here too.
		/// </summary>
		public void SetMeshMost(){
				switch (DATA.build_most) {
				case 0:
						gameObject.GetComponent<MeshFilter>().mesh = mostMeshOld;
						break;
				case 1:
						gameObject.GetComponent<MeshFilter>().mesh = mostMeshOld;
						break;
				case 2:
						gameObject.GetComponent<MeshFilter>().mesh = mostMeshNew;
						break;
				}
		}

		/// <summary>
		/// Finishes without raising the level: timeNow is clamped to the full time so progress
		/// reads as done, and the window switches to its completion view only when it is showing
		/// the bridge.
		/// </summary>
		public void CompleteUpdate(){
				startUpgrading = false;
				compliteUpgrading = true;
				
				timeNow = upgradingTime [DATA.build_most];
				
				SystemBuild.calculateProcessUpgrading = true;
				
				constructionDust1.emit = false;
				constructionDust2.emit = false;
	
				CompleteResourceUpgrade.showIcon = true;
				
				if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.most) {
		
						buildUpgradeProduction.CloseWindow (false);
						buildUpgradeProduction.ShowBuildComplete ();
						buildUpgradeProduction.UpdateInfoWindowsBuildComplete ();
				}
				
				
				//Выводим для кнопки улучшить то улучшение которое нужно сделать далее
				buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade (14);
		}

		/// <summary>
		/// The level is raised first so the mesh, save, quest and analytics see the new value;
		/// reaching level 1 counts as a new building, later levels as upgrades.
		/// </summary>
		public void LevelUp(){
				DATA.build_most++;
				SetMeshMost();

				DATA.SaveBuild();

				buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(16);

				buildUpgradeProduction.questionsMenu.AddProgressQuest(34, DATA.build_most);

				//Добавляем заранее заготовленную аналитику лвл. th, 
				AnalyticsManager.SendEvent("Build:Most:", DATA.build_most.ToString());

				if (DATA.build_most == 1) {
						StatisticGame.AddBuild();
				} else {
						StatisticGame.AddUpBuild();
				}

		}

		static public void Reset(){
				startUpgrading = false;
				compliteUpgrading = false;
				timeNow = 0f;
		}

		/// <summary>
		/// Takes the unfinished share of cost, rounds it up, cuts it down to a multiple of 5 by
		/// integer division, and uses 1 as the floor. For example 0.999 done of 3400 leaves 3.4,
		/// which becomes 4, then 0, and is returned as 1.
		/// </summary>
		int GetSpeedUpFactor(float persent, int cost){
				int speedUpFactor = Mathf.CeilToInt((1 - persent) * cost);

				speedUpFactor = speedUpFactor / 5;
				speedUpFactor = speedUpFactor * 5;
				if (speedUpFactor == 0) 
						speedUpFactor = 1;

				return speedUpFactor;
		}
}
