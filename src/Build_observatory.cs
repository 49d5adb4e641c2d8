/*
 * Runs the observatory's upgrade cycle (costs, resource, castle and building checks, a static
 * timer ended by CompleteUpdate) and adds a repair phase for when the building is set on fire. The
 * static createRepearBuild flag makes Update call BuildFireAttack. That call pulls timeNow back by
 * repearTime and stores in DATA.time_burn_observatory the point where the repair ends, or 0 if no
 * upgrade was running. While DragonSystem.build_burn_observatory is 2 the timer is frozen. At 1 it
 * runs until CompleteRepear clears the fire, and an interrupted upgrade then continues.
 */
using UnityEngine;
using Project.Script.Analytics;

public class Build_observatory : MonoBehaviour
{
		//Данные по улучшению ОБСЕРВАТОРИИ
		[HideInInspector]
		public int[] upgradingTime;//Количество секунд которое требуется на открытие улучшения
		[HideInInspector]
		public int[] coinSpeedUpgrade;//Количество монет в которые обойдется моментальная активация текущего улучшения
		[HideInInspector]
		public bool accessUpgrade;//Проверка на достаточное количество ресурсов для старта улучшения
		[HideInInspector]
		public bool accessUpgradeMaxLevel;
		//-------------------

		public static bool compliteUpgrading;//По окончанию улучшения переключится в прокруст на false
		public static bool startUpgrading = false;//Стартует улучшения
		[HideInInspector]
		public int[] expBuildingGet;//Опыт который капает за улучшения здания

		public static bool calculateGet = false;
		public int coinSpeedFactor;//Количество монет в которое обойдется моментальная активация текущего улучшения




		public static float timeNow;

		//Particles
		public ParticleEmitter constructionDust;

		public BuildUpgradeProduction buildUpgradeProduction;

		/// <summary>
		/// Seconds of repair a fire adds: BuildFireAttack subtracts this from timeNow.
		/// </summary>
		public float repearTime = 20;
		public static bool createRepearBuild = false;//Запускает реинитиализацию при активации горения дома, даруемого Драконом

		public byte[] IDNeedBuild;
		public FontMainMap fontMainMap;
		public PointForUI pointForUI;
		public string needLevel;

		void Awake(){
				// Indexed by DATA.build_observatory: from level 0 an upgrade takes 7200 s and 1700
				// coins to finish at once, from level 1 it takes 43200 s and 10000 coins.
				upgradingTime = new int[] {7200, 43200};

				coinSpeedUpgrade = new int[] {1700, 10000};

				expBuildingGet = new int[] {600, 3000};
		}

		public int[] GetResourseForUpgrade(){
				int[] massiveNeedRes = new int[12];
				switch (DATA.build_observatory) {
				case 0:
						massiveNeedRes = new int[]{2000 , 200 , 700 , 300 , 500 , 0 , 0 , 0 , 0 , 0 , 0 , 0};
						break;
				case 1:
						massiveNeedRes = new int[]{3500 , 600 , 2200 , 700 , 1000 , 0 , 400 , 200 , 0 , 40 , 0 , 0};
						break;
				}

				return massiveNeedRes;
		}

		/// <summary>
		/// Uses the same 12-slot order as the upgrade costs; levels other than 0 and 1 get zeros.
		/// </summary>
		public int[] GetResourseForRepear(){
				int[] massiveNeedRes = new int[12];
				switch (DATA.build_observatory) {
				case 0:
						massiveNeedRes = new int[]{300 , 30 , 100 , 45 , 75 , 0 , 0 , 0 , 0 , 0 , 0 , 0};
						break;
				case 1:
						massiveNeedRes = new int[]{525 , 90 , 330 , 100 , 150 , 0 , 0 , 0 , 0 , 0 , 0 , 0};
						break;
				}
				return massiveNeedRes;
		}

		/// <summary>
		/// A zero need is skipped and any need above its matching DATA stock makes the result
		/// false; all 12 slots are read.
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
				// Level 0 needs castle level 8 and level 1 needs 24; level 2 is the top, so access
				// is refused and accessUpgradeMaxLevel is raised.
				accessUpgrade = true;
				switch (DATA.build_observatory) {
				case 0:
						if(DATA.levelCastle < 8){
								accessUpgrade = false;
								needLevel = "8";
						}
						break;

				case 1:
						if(DATA.levelCastle < 24){
								accessUpgrade = false;
								needLevel = "24";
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
				// Unmet requirements are joined with commas, with a line break before a third
				// entry once two are listed. IDNeedBuild gets 2 slots at level 0 and 3 at level 1,
				// with 0 in the met ones. Other levels return empty text with access true.
				accessUpgrade = true;
				string txt = string.Empty;
				byte a = 0;
				byte b = 0;
				switch (DATA.build_observatory) {

				case 0:
						IDNeedBuild = new byte[2];

						//Подсчет на ресурсы в городе
						if (DATA.build_kazino < 1) {
								accessUpgrade = false;
								txt = fontMainMap.forMenuBuildingTXT [11] + " 1" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[0] = 12;
						}

						if (DATA.build_altar < 1) {
								if(a == 1){
										txt += ", ";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [5] + " 1" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[1] = 11;
						}
						break;

				case 1:
						IDNeedBuild = new byte[3];

						//Подсчет на ресурсы в городе
						if (DATA.build_lesopilka < 7) {
								accessUpgrade = false;
								txt = fontMainMap.forMenuBuildingTXT [0] + " 7" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[0] = 1;
						}
		
						if (DATA.build_kirpZavod < 7) {
								if(a == 1){
										txt += ", ";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [1] + " 7" + fontMainMap.forMenuBuildingTXT [26];
								a = 1;
								b++;
								IDNeedBuild[1] = 2;
						}

						if (DATA.build_liteiniy < 7) {
								if (a == 1) {
										txt += ", ";
								}
								if(b == 2){
										txt += "\n";
								}
								accessUpgrade = false;
								txt += fontMainMap.forMenuBuildingTXT [7] + " 7" + fontMainMap.forMenuBuildingTXT [26];
								IDNeedBuild[2] = 9;
						}
						break;
				}

				return txt;
		}

		void Start () {
				// The dust stays off until Init finds an upgrade in progress.
				constructionDust.emit = false;

				Init ();
		}

		void Update () {
				// Pending requests run before the timer moves: calculateGet rebuilds the state and
				// createRepearBuild starts a repair.
				if(calculateGet == true){
						Init();
						calculateGet = false;
				}

				if (createRepearBuild == true) {
						BuildFireAttack ();
						createRepearBuild = false;
				}

				//Если систему улучшения запускали с вне, то она будет работать в откртом режиме(Пример FireAttack)
				if (startUpgrading == true) {
						// Fire state 2 freezes the timer for this frame, including the price
						// update.
						if(DragonSystem.build_burn_observatory == 2){
								return;
						}

						timeNow += Time.deltaTime;

						// In state 1 a burn point of 0 means no upgrade was interrupted, so the
						// repair ends, and the timer stops, once timeNow climbs back to 0.
						// Otherwise the repair ends when timeNow regains the saved point, and the
						// dust and the upgrade carry on. For example, a fire at 1000 s saves 1000
						// and sets timeNow to 980, so the repair ends 20 s later.
						if (DragonSystem.build_burn_observatory == 1) {
								if(DATA.time_burn_observatory == 0){
										if (timeNow >= DATA.time_burn_observatory) {
												buildUpgradeProduction.completeResourceUpgrade.IconPicture(13, false, false, false);
												timeNow = 0f;
												startUpgrading = false;
												CompleteRepear(true, false);
										}
								} else {
										if (timeNow >= DATA.time_burn_observatory) {
												buildUpgradeProduction.completeResourceUpgrade.IconPicture (13, false, true, false);
												CompleteRepear (false, true);
										}

										if (timeNow >= upgradingTime [DATA.build_observatory]) {
												CompleteUpdate();
										}
								}
						} else {
								//Количество монет которое потребуется для моментального заверешения улучшения
								coinSpeedFactor = GetSpeedUpFactor (timeNow / upgradingTime [DATA.build_observatory], coinSpeedUpgrade [DATA.build_observatory]);
								
								
								// Outside a repair the instant-finish price is recomputed each
								// frame before this check.
								if (timeNow >= upgradingTime [DATA.build_observatory]) {
										CompleteUpdate();
								}
						}
				} 
		}
		
		/// <summary>
		/// With DATA.prodUpgrObservatory 0, only fire state 2 changes anything: timeNow is set from
		/// DATA.time_observatory, the dust goes off and the icon is shown. With 2 the timer runs
		/// from the saved times, and a repair or the upgrade finishes at once if the elapsed time
		/// already covers it.
		/// </summary>
		private void Init(){
				switch (DATA.prodUpgrObservatory) {
				case 0:
						startUpgrading = false;
						if (DragonSystem.build_burn_observatory == 2) {
								timeNow = DATA.time_observatory;
								constructionDust.emit = false;
								buildUpgradeProduction.completeResourceUpgrade.IconPicture (13, true, false, true);
						}
						break;

				case 2:
						startUpgrading = true;
						constructionDust.emit = true;
												
						if (DragonSystem.build_burn_observatory == 2) {
								buildUpgradeProduction.completeResourceUpgrade.IconPicture (13, true, true, true);
								constructionDust.emit = false;
								// A frozen fire restarts one repair length before its burn point,
								// matching the shift BuildFireAttack applied.
								timeNow = DATA.time_burn_observatory - repearTime;
						} else if (DragonSystem.build_burn_observatory == 1) {
							
								// A burn point of 0 means no upgrade was interrupted, so any
								// non-negative elapsed time ends the repair.
								if (DATA.time_burn_observatory == 0) {
										buildUpgradeProduction.completeResourceUpgrade.IconPicture (13, true, false, true);
										timeNow = DATA.secondWork + DATA.time_observatory;
										if (timeNow >= DATA.time_burn_observatory) {
												timeNow = 0f;
												startUpgrading = false;
												CompleteRepear (true, false);
										}
								} else {
										buildUpgradeProduction.completeResourceUpgrade.IconPicture (13, true, true, true);
										timeNow = DATA.secondWork + DATA.time_observatory;
										if (timeNow >= DATA.time_burn_observatory) {
												CompleteRepear (false, true);
										}
										if (timeNow >= upgradingTime [DATA.build_observatory]) {
												CompleteUpdate ();
										}
								}
						} else {
								timeNow = DATA.secondWork + DATA.time_observatory;
								if (timeNow >= upgradingTime [DATA.build_observatory]) {
										CompleteUpdate ();
								}
						}

						break;
				}
		}

		/// <summary>
		/// Raising the level is left to LevelUp; timeNow is clamped to the full time, and the
		/// window is switched only while it shows the observatory.
		/// </summary>
		public void CompleteUpdate(){
				startUpgrading = false;
				compliteUpgrading = true;
				
				timeNow = upgradingTime [DATA.build_observatory];
				
				SystemBuild.calculateProcessUpgrading = true;
				
				constructionDust.emit = false;
				
				CompleteResourceUpgrade.showIcon = true;
				
				//Безопасное закрытие окна
				if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.observatory) {
						buildUpgradeProduction.CloseWindow (false);
						buildUpgradeProduction.ShowBuildComplete ();
						buildUpgradeProduction.UpdateInfoWindowsBuildComplete ();
				}
				
				//Выводим для кнопки улучшить то улучшение которое нужно сделать далее
				buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade (13);
		}

		/// <summary>
		/// activeDust is true when an interrupted upgrade goes on. The fire state is cleared before
		/// DragonSystem redraws, saves and rereads it, so the cleared state is what gets stored. If
		/// the window shows the observatory, powerReset chooses between reopening it on the
		/// progress view and closing it to game mode.
		/// </summary>
		public void CompleteRepear(bool powerReset, bool activeDust){
				constructionDust.emit = activeDust;
				buildUpgradeProduction.completeResourceUpgrade.IconPicture (13, false, false, false);			

				DragonSystem.build_burn_observatory = 0;
				buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
				buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
				buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
					
				if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.observatory) {
						if (powerReset == false) {
								buildUpgradeProduction.CloseWindow (false);
								buildUpgradeProduction.ShowBuildProgress ();
								buildUpgradeProduction.UpdateInfoWindowBuildUpgrading ();
						} else {
								buildUpgradeProduction.CloseWindow (true);
								Control.PanelNow = Control.Window.GameMode;
						}
				}

				StatisticGame.AddRepBuild();
		}
		
		/// <summary>
		/// The level is raised before the range refresh, save, quest and analytics read it; level 1
		/// counts as a new building, later levels as upgrades.
		/// </summary>
		public void LevelUp(){
				DATA.build_observatory++;
				ObservatoryRangeShow.updateObservatoryRange = true;

				DATA.SaveBuild();

				buildUpgradeProduction.questionsMenu.AddProgressQuest(33, DATA.build_observatory);

				//Добавляем заранее заготовленную аналитику лвл. th, 
				AnalyticsManager.SendEvent("Build:Observatory:", DATA.build_observatory.ToString());

				if (DATA.build_observatory == 1) {
						StatisticGame.AddBuild();
				} else {
						StatisticGame.AddUpBuild();
				}
		}

		/// <summary>
		/// Clears the shared static timer state, which otherwise outlives any instance.
		/// </summary>
		static public void Reset(){
				startUpgrading = false;
				compliteUpgrading = false;
				timeNow = 0f;
		}

		/// <summary>
		/// Same pricing as the bridge: with 1800 of 7200 s done at level 0, 0.75 × 1700 = 1275 is
		/// returned.
		/// </summary>
		int GetSpeedUpFactor(float persent, int cost){
				int speedUpFactor = Mathf.CeilToInt((1 - persent) * cost);
				
				speedUpFactor = speedUpFactor / 5;
				speedUpFactor = speedUpFactor * 5;
				if (speedUpFactor == 0) 
						speedUpFactor = 1;
				
				return speedUpFactor;
		}

		/// <summary>
		/// If an upgrade is running or finished, the timer restarts, the current time becomes the
		/// burn point and the repair must be worked off first. Otherwise the burn point is 0. In
		/// both cases timeNow drops by repearTime and the burn data is saved at once.
		/// </summary>
		public void BuildFireAttack(){
				if (startUpgrading == true || compliteUpgrading == true) {
						buildUpgradeProduction.completeResourceUpgrade.IconPicture(13, true, true, true);
						//Говорим, что нужно обновить системку построек
						SystemBuild.calculateProcessUpgrading = true;
						
						//Отключаем эффект строительства, все равно запускаем стройку. Остальные условия визуализации будут сделаны системкой событий
						constructionDust.emit = false;
						
						startUpgrading = true;
						compliteUpgrading = false;

						//Сразу пишем значение в DATA
						DATA.time_burn_observatory = timeNow;
						timeNow -= repearTime;
				} else {
						DATA.time_burn_observatory = 0;
						timeNow -= repearTime;
						buildUpgradeProduction.completeResourceUpgrade.IconPicture(13, true, false, true);
				}
				//Запоминаем в ДАТУ инфо о том что строение горит
				DATA.SaveTimeBuildBurn();


		}
}
