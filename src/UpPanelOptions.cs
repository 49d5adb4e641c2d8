using UnityEngine;
using Project.Script.Ads.Excemple;
/// <summary>
/// Top resource bar and castle level bar of the map screen. Other scripts drive it through the
/// static flags createFoodIcon, updateEat and updateLevelCount, which are read and cleared in
/// Update.
/// </summary>
public class UpPanelOptions : MonoBehaviour {

		public bool
				bannerShow = true;

		//Создаём спрайт для рамки.
		public SpriteRenderer	butCentral;
		//Текст ресурсов на рессурс панели
		public TextMesh		 	resLog;
		public TextMesh		 	resStone;
		public TextMesh		 	resLumber;
		public TextMesh		 	resBlock;
		public TextMesh		 	resFood;
		public TextMesh		 	resCoins;
		//Панель ресурсов
		public PanelResourse	panelResourse;
		//Кнопка добвления монет!
		public SpriteRenderer	butAddCoins;
		//Кнопка быстрого возврата на арену! (Выхода)
		public SpriteRenderer	butExit;
		//"Тут"-панель добавления монет!
		public AddCoinPanel		addCoinPanel;

		//"Тут"-панель создания еды, полученной со стройки!
		public static 	byte 	IDBuild;
		public GetFood			getFoodCreate;
		public static bool 		createFoodIcon=false;
		public static bool 		updateEat;

		//КНопка для портрета ласла
		public SpriteRenderer	levelButton;
		//Код для сообщений
		public MessageSystem	messageSys;
		public Camera 			cam;
		public GameObject 		levelCastleObj;
		public GameObject 		coinAddPanel;
		public GameObject 		dailySundukObj;
		//Число показывающее уровень замка
		public TextMesh		 	levelCount;
		public TextMesh		 	levelText;
		//Линия отображающая прогресс!
		public SpriteRenderer 	lineProgress;
		//СВечение линии
		public SpriteRenderer	lineGlow;
		//"Тут"-панель запуска уровней миссий!
		public LevelCastlePanel	levelPanel;
		public static bool		updateLevelCount;
		//Нужно ли просчитывать анимацию роста прогресса
		private bool 	showAddProgress;
		private float 	maxTimerAdding;
		//Time
		private float 	timerAdding;
		//Кривые для анимации
		public 	AnimationCurve 	softAddProgressCurve;
		public 	AnimationCurve 	softShowGlowCurve;

		//Переменные для вычисления прогресс при добавлении EXP и получении сразу нового Уровня
		private float staEXP;
		private float curEXP;
		private float endEXP;
		private float nowEXP;

		//Масштабы
		private float curEXPSc;
		private float nowEXPSc;

		//Добавление
		public static int 	addEXP;
		private bool 		newLevel;

		//Скрипт раскрутки
		public AppodealStartAds appodealADS;
		private float 	timerAds;

		//ценральное управление
		public 	Control			control;
		//Таймер для Intertit баннера (Прошлое состояние)
		private float timerAdsIntertitial;



		/// <summary>
		/// Icons are pinned to the screen edges in world space, so the layout follows the aspect
		/// ratio of the device.
		/// </summary>
		void Start () {

				// Clears a food request left in the static flag from an earlier scene, so no icon
				// spawns on load.
				createFoodIcon = false;						//Запрет на создание еды с Домика!

				UpdateResourse ();

				//Переместим иконки в различные участки Экрана!
				//Сообщения!
				float posMx = cam.ScreenToWorldPoint (new Vector3 (0,0,0)).x;
				Vector3 posM = messageSys.message.transform.position;
				messageSys.message.transform.position = new Vector3 (posMx, posM.y, posM.z);
				//ArenaButton!
				posM = levelCastleObj.transform.position;
				levelCastleObj.transform.position = new Vector3 (posMx, posM.y, posM.z);
				//Цены на правой части!
				posMx = cam.ScreenToWorldPoint (new Vector3 (Screen.width,0,0)).x;
				posM = coinAddPanel.transform.position;
				coinAddPanel.transform.position = new Vector3 (posMx, posM.y, posM.z);
				posM = dailySundukObj.transform.position;
				dailySundukObj.transform.position = new Vector3 (posMx, posM.y, posM.z);
				//Изменяем уровень замка
				SetLevelCount ();

				//Установка свечения в 0
				lineGlow.color = new Color (1,1,1,0);

				// endEXP begins at the saved experience; each later gain is added on top of it, so
				// gains that arrive during an animation add up instead of replacing one another.
				endEXP = DATA.exp;

		}
		void Update () {
				// The interstitial timer stops counting once it passes 3 seconds and nothing else
				// happens here.
				if (DATA.adsAccess < 1) {
						if (timerAdsIntertitial <= 3) {
								timerAdsIntertitial += Time.deltaTime;
								if (timerAdsIntertitial > 3) {
								}
						}
				}


				//Создание значка еды, полученного на стройке!
				if (createFoodIcon) {
						// The food icon is parented to this panel and starts its own animation. An
						// IDBuild outside 1 to 10 leaves buildNow at its default.
						GetFood foodIcon = Instantiate (getFoodCreate, new Vector3 (0.34f, 0.37f, 0), Quaternion.identity) as GetFood;
						foodIcon.transform.parent = transform;
						foodIcon.gameObject.SetActive (true);
					
						//Запустить начало просчета анимации!
						foodIcon.startCalculate = true;

						//Указываю ID Build
						switch (IDBuild) {
						case 1:
								foodIcon.buildNow = GetFood.Build.Lesopilka;
								break;
						case 2:
								foodIcon.buildNow = GetFood.Build.KirpZavod;
								break;
						case 3:
								foodIcon.buildNow = GetFood.Build.Ribak;
								break;
						case 4:
								foodIcon.buildNow = GetFood.Build.Remeslennaya;
								break;
						case 5:
								foodIcon.buildNow = GetFood.Build.Liteynaya;
								break;
						case 6:
								foodIcon.buildNow = GetFood.Build.Melnica;
								break;
						case 7:
								foodIcon.buildNow = GetFood.Build.Pekarnya;
								break;
						case 8:
								foodIcon.buildNow = GetFood.Build.Ferma;
								break;
						case 9:
								foodIcon.buildNow = GetFood.Build.Uvelirnaya;
								break;
						case 10:
								foodIcon.buildNow = GetFood.Build.MonetniyDvor;
								break;
						}

						// Both the flag and the ID are reset, so one request creates exactly one
						// icon.
						createFoodIcon = false;						//Запрет на создание еды с Домика!
						IDBuild = 0;								//Самому ID нужно сбросить!
				}

				//Обновление данных после создания предмета для ER
				if (updateEat) {
						InfoResourse (DATA.resFood, resFood);

						updateEat = false;
				}

				//Нетикательная анимация для прогресса! И немного фантастики! Максимум размер линии! конечная точка 
				if (updateLevelCount) {
						// Cleared first, so one request is handled once even if more experience is
						// added in the same frame.
						updateLevelCount = false;
					
						float testNum = 0;

						// staEXP keeps the bar's start point while an animation is running. A
						// value of 0 means idle, and then the current experience is taken as the
						// start.
						if (staEXP == 0) {
								staEXP = DATA.exp;
						}

						// Fill fraction maps to bar position -1.045 to -0.075 and scale 0 to 0.75.
						// For example, 50 of 100 experience gives position -0.56 and scale 0.375.
						testNum = staEXP / (levelPanel.GetNextLevelEXP (DATA.levelCastle) * 1f);

						//Для полоски
						curEXP = Mathf.Lerp (-1.045f, -0.075f, testNum);

						//Масштабы для полоски
						curEXPSc = Mathf.Lerp (0, 0.75f, testNum);

						// addEXP is never reset here, so the caller must set it before each raise
						// of updateLevelCount.
						endEXP = endEXP + addEXP;

						// Computed before any level-up, so on a level-up the fraction goes past 1.
						// Unity's Mathf.Lerp clamps it, and the bar ends full.
						testNum = endEXP/(levelPanel.GetNextLevelEXP (DATA.levelCastle) * 1f);

						//Для полоски
						nowEXP = Mathf.Lerp (-1.045f, -0.075f, testNum);

						//Масштабы для полоски
						nowEXPSc = Mathf.Lerp (0, 0.75f, testNum);

						//Расчитывая время анимации, если анимация уже в процессе!
						maxTimerAdding = maxTimerAdding + (3 - (maxTimerAdding - timerAdding));

						// Each new gain extends the run to 3 seconds past the time already
						// elapsed. At 1 s into a 3 s run, the total becomes 4 s.
						showAddProgress = true;

                        //Если процесс добренный!
                        if (levelPanel.GetNextLevelEXP(DATA.levelCastle) > 0 && endEXP >= levelPanel.GetNextLevelEXP(DATA.levelCastle))
						{
								//для изменения прогресса на новый уровень!
								DATA.exp = (int)(endEXP - levelPanel.GetNextLevelEXP (DATA.levelCastle));
								// Only one level is gained per update; any leftover at or above
								// the next threshold stays in DATA.exp.
								endEXP = DATA.exp;


								//Прогресс за 1 уровень!
								DATA.levelCastle = DATA.levelCastle + 1;

								//Окно с новым уровнем!
								//Закрыть все текущие окна!
								control.CloseAllWindow ();
								//Открываем окно!
								levelPanel.OpenWindowNewLvl ();
								//Устанавливаем булен в true
								newLevel = true;
								//set Control on panel Mode!
								Control.PanelNow = Control.Window.LevelPanelMode;
                        }
                        else
						{
								// The saved value is cast to int, so fractional experience is
								// dropped.
								DATA.exp = (int)endEXP;
						}

						//Dиустанавливаем в Sava! Ну а setLevelCount выполнится после анимации! ++ Добавить новый уровень в Save!
						PlayerPrefs.SetString("levelCastle", "" + DATA.levelCastle + ":" + DATA.exp);
				}

				//Нетикательная анимация для прогресса! И немного фантастики! Максимум размер линии! конечная точка 
				if(showAddProgress){
						// The curves are evaluated on elapsed time over total time, which runs
						// from 0 to 1.
						timerAdding += Time.deltaTime;

						//кривая для полоски
						float cur2 = softAddProgressCurve.Evaluate(timerAdding/maxTimerAdding);
						//кривая для позиции
						float testNumPos = Mathf.Lerp(curEXP,nowEXP,cur2);
						//кривая для масштаба
						float testNumSc = Mathf.Lerp(curEXPSc,nowEXPSc,cur2);

						//Прогресс!
						lineProgress.transform.localPosition = new Vector3(testNumPos,-0.003f,0);
						lineProgress.transform.localScale = new Vector3(testNumSc,2.3f,1);

						//Свечение!
						lineGlow.color = new Color(1,1,1,softShowGlowCurve.Evaluate(timerAdding/maxTimerAdding));

						//Если анимация Добавление времнии, роста прогресса закончилась!
						if (timerAdding >= maxTimerAdding) {
								// Resetting staEXP to 0 marks the bar idle, so the next gain
								// starts from saved experience.
								staEXP = 0;

								showAddProgress = false;
								maxTimerAdding = 0;
								timerAdding = 0;

								//ВЫЗОВ, срабтывает только в процессе роста прогресса! (В конце роста!)
								if(newLevel){
										// After a level-up the bar jumps to the new level's fill
										// once the growth animation finishes. newLevel is never
										// cleared here, so this also runs at the end of later
										// animations.
										SetLevelCount ();
								}
						}

				}

		}
		//Говоря простым языком, при открытии запуска уровней! Графа проинициализируется!
		public void SetLevelCount(){
				levelCount.text = DATA.levelCastle + "";
				levelText.text = messageSys.fontMainMap.forBuildTXT [43];

				//Расчитывал значения для показа уровня прогресса!
				int cur1 = DATA.exp;
				int cur2 = levelPanel.GetNextLevelEXP (DATA.levelCastle);

				//Процент роста!
				float testNum = (cur1 * 1f) / (cur2 * 1f);

				//кривая для полоски
				float testNumSc = Mathf.Lerp(0,0.75f,testNum);
				//кривая для позиции
				float testNumPos = Mathf.Lerp(-1.045f,-0.075f,testNum);


				lineProgress.transform.localScale = new Vector3 (testNumSc, 2.3f, 1);
				lineProgress.transform.localPosition = new Vector3 (testNumPos, -0.003f, 0);
		}

		//Обовление ресурсов!
		public void UpdateResourse(){
				InfoResourse (DATA.resLog, resLog);
				InfoResourse (DATA.resStone, resStone);
				InfoResourse (DATA.resLumber, resLumber);
				InfoResourse (DATA.resBlock, resBlock);

				InfoResourse (DATA.resFood, resFood);

				// Coins show K only from 100000 up, unlike other resources, which switch at 1000.
				// 99999 shows in full; 150000 shows "150K".
				if (DATA.resCoins >= 1000000) {
						resCoins.text = "" + DATA.resCoins / 1000000 + "M";
				} else if (DATA.resCoins >= 100000) {
						resCoins.text = "" + DATA.resCoins / 1000 + "K";
				} else {
						resCoins.text = "" + DATA.resCoins;
				}

		}

		//Изменить
		private void InfoResourse(int cost, TextMesh textRes){
				if(cost>= 1000000){
						textRes.text = "" + cost/1000000 + "M";
				}else if(cost >= 1000){
						textRes.text = "" + cost/1000 + "K";
				}else{
						textRes.text = "" + cost;
				}

		}

		//Тут!
		//Открыть панель тут!
		public void ShowPanelCoinAdd(){
				addCoinPanel.OpenWindow ();
		}
		//Закрыть панель тут!
		public void HidePanelCoinAdd(){
				addCoinPanel.CloseWindow ();
		}
}
