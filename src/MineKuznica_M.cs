/*
 * Drives a modal menu with two item panels, each of which can run a repair or an upgrade as a
 * timed process, and draws each running process as a progress bar with a countdown and a coin
 * price to finish at once. Update handles the left mouse button in two phases: a press hit-tests
 * the buttons, stores the matched button in idClick and shows its pressed look, and the release
 * runs that button's action and clears idClick. The Open* methods fill a panel, set WindowsNow to
 * KuznicaMode and pause the game, while CloseWindows hides every panel and undoes both, so each
 * action closes before it opens the next panel. Process state lives on itemCoreKirka and
 * itemCoreLopata, stored amounts live on DATAMine, and each handled button also passes its own
 * numeric code to the quest helper.
 */
using UnityEngine;

public class MineKuznica_M : MonoBehaviour {
	/// <summary>
	/// Fetched from the camera in Awake and used for the quest helper, the status icon and the
	/// resource counters, so cam must carry a ControlUI_M before the first Update.
	/// </summary>
	ControlUI_M controlUI;

	public GameObject fogSelected;
	public GameObject menu;
	public GameObject warningLog; //окно предуприждения
	public GameObject warningInfo;
	public GameObject upgradeLog; //окно обновления 
	public GameObject upgradeLogNoRes; //окно обновления (недостаточно ресурсов)

	public GameObject regionKirkaShovel;
	public ItemCoreKirka_M itemCoreKirka; //список элементов кирки
	public ItemCoreLopata_M itemCoreLopata; //список элементов лопаты

	/// <summary>
	/// Set by OpenWindows when that item has a process running. While true, Update redraws the bar
	/// every frame, and once the process is over it refreshes the menu and clears the flag.
	/// </summary>
	bool calculateProgressBarKirka;
	bool calculateProgressBarShovel;

	public Material materialTextRu; //текст русский
	public Material materialTextRuClick; //текст русский нажат

	public TextMesh namesWindow;
	public TextMesh nameKirkaRp;
	public TextMesh nameKirkaUp;
	public TextMesh nameLopataRp;
	public TextMesh nameLopataUp;
	public SpriteRenderer exitButton;
	public Sprite buttonGreen; //кнопка зеленая
	public Sprite buttonGreenClick; //кнопка зеленая нажатая
	public Sprite buttonRed; //кнопка красная
	public Sprite buttonRedClick; //кнопка красная нажатая
	public Sprite buttonGreenBig;
	public Sprite buttonGreenClickBig;
	public Sprite buttonRedBig;
	public Sprite buttonRedClickBig;

	public ItemKuznica_M itemKirka;
	public ItemKuznica_M itemShovel;
	
	public TextMesh nameRp;
	public TextMesh nameUp;
	//===Upgrade
	public TextMesh namesUpgrade;
	public TextMesh discr1;
	public TextMesh discr2;
	public TextMesh upgrageUpgrade;
	public TextMesh cancelUpgrade;
	public SpriteRenderer butUpgradeUpgrade;
	public SpriteRenderer butCancelUpgrade;
	public ResourseUpgrade_M resourseUpgrade;

	//===
	public TextMesh names;
	public TextMesh discr;
	public TextMesh repear;
	public TextMesh cancel;
	public SpriteRenderer butRepear;
	public SpriteRenderer butCancel;
	/// <summary>
	/// Which item the open confirm or upgrade panel is about: true for the Kirka side, false for
	/// the shovel side. Set by OpenWarning, OpenUpgrade and OpenUpgradeNoRes, and read by the press
	/// hit-tests to pick the case number for the shared buttons.
	/// </summary>
	bool chooseKirkaOrShovel;
	//=== Warning Informations
	public TextMesh namesI;
	public TextMesh discrI1;
	public TextMesh discrI2;
	public TextMesh cancelI;
	public SpriteRenderer butCancelI;

	//Upgrade
	public TextMesh namesUpgradeNR;
	public TextMesh discrUpgradeNR;
	public TextMesh upgrageUpgradeNR;
	public SpriteRenderer butUpgradeUpgradeNR;
	public SpriteRenderer coinPicNR;
	public SpriteRenderer butExitUpgradeNR;
	public ResourseUpgradeNoRes_M resourseUpgradeNoRes;


	public Camera cam;
	/// <summary>
	/// Button caught on the last press, 0 when none. Values 1 to 19 map one-to-one onto the cases
	/// of the release switch, which resets it to 0 after acting.
	/// </summary>
	byte idClick;
    public FontMainMap fontMainMap;
	//================
	//установка силы в зависимости от уровня выбранной кирки и лопаты
	public int GetMaxStrenghtItem(bool axeOrKosa) {int maxStrenght = 1000;
		if(axeOrKosa){
			int[] str={800,850,900,950,1000,1050,1100,1150,1200,1250,1300,1350,1400,1450,1500,1550,1600,1650,1700,1750,1800,
						1850,1900,1950,2000,2050,2100,2150,2200,2250};		
			maxStrenght = str[(DATAMine.itemKirka-1)];
		}else{
			int[] str={800,850,900,950,1000,1050,1100,1150,1200,1250,1300,1350,1400,1450,1500,1550,1600,1650,1700,1750,1800,
						1850,1900,1950,2000,2050,2100,2150,2200,2250};
			maxStrenght = str[(DATAMine.itemKosa-1)];
		}

		return maxStrenght;
	}

	void Awake() {
		controlUI = cam.GetComponent<ControlUI_M>();
	}

	/// <summary>
	/// Runs three independent steps each frame: press handling, release handling, and the
	/// progress-bar refresh for whichever items have their flag set.
	/// </summary>
	void Update() {
		if (Input.GetMouseButtonDown(0)) {
			// The z coordinate is dropped on the next line, because the colliders are 2D and only
			// x and y are tested.
			Vector3 temVect = cam.ScreenToWorldPoint(Input.mousePosition); //Позиция щелчка в мировых координатах
			Vector2 pos = new Vector2(temVect.x,temVect.y); //Вектор щелчка
			
			// All branches below form one else-if chain, so only the first match on a press
			// counts, and earlier buttons win over later ones that overlap the same point. The
			// first two branches also require a window state, so the region opens the menu only
			// from game mode and the exit button works only in menu state.
			if(regionKirkaShovel.GetComponent<Collider2D>().OverlapPoint(pos) && ControlUI_M.WindowsNow == ControlUI_M.Window.GameMode){
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1000,-1);
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(exitButton.GetComponent<Collider2D>().OverlapPoint(pos) && ControlUI_M.WindowsNow == ControlUI_M.Window.KuznicaMode){
				CloseWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1001,-1);
				SoundSystem_Mine.mainChoiceSource.Play();
			}

			//---kirka  lopata
			else if(itemKirka.butRepear.GetComponent<Collider2D>().OverlapPoint(pos) && itemCoreKirka.needRepear){
				idClick = 1; 
				itemKirka.butRepear.sprite = buttonGreenClick;
				itemKirka.repear.GetComponent<MeshRenderer>().material = materialTextRuClick; 
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(itemKirka.butUpgrade.GetComponent<Collider2D>().OverlapPoint(pos) && itemCoreKirka.accessUpdate){
				idClick = 2;
				itemKirka.butUpgrade.sprite = buttonGreenClick;
				itemKirka.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(itemShovel.butRepear.GetComponent<Collider2D>().OverlapPoint(pos) && itemCoreLopata.needRepear){
				idClick = 3;
				itemShovel.butRepear.sprite = buttonGreenClick;
				itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(itemShovel.butUpgrade.GetComponent<Collider2D>().OverlapPoint(pos) && itemCoreLopata.accessUpdate){
				idClick = 4;
				itemShovel.butUpgrade.sprite = buttonGreenClick;
				itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}

			//------yes or not
			else if(butRepear.GetComponent<Collider2D>().OverlapPoint(pos) && chooseKirkaOrShovel){
				idClick = 5;
				butRepear.sprite = buttonGreenClick;
				repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butCancel.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 6;
				butCancel.sprite = buttonRedClick;
				cancel.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butRepear.GetComponent<Collider2D>().OverlapPoint(pos) && !chooseKirkaOrShovel){
				idClick = 7;
				butRepear.sprite = buttonGreenClick;
				repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butCancel.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 8;
				butCancel.sprite = buttonRedClick;
				cancel.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			//===Speed
			else if(itemKirka.butSpeed.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 9;
				itemKirka.butSpeed.sprite = buttonGreenClickBig;
				// Alpha 0.315 dims the coin icon as part of the pressed look, and the release sets
				// it back to 1.
				itemKirka.coinPicture.color = new Color(1,1,1,0.315f);
				itemKirka.speed.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(itemShovel.butSpeed.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 10;
				itemShovel.butSpeed.sprite = buttonGreenClickBig;
				itemShovel.coinPicture.color = new Color(1,1,1,0.315f);
				itemShovel.speed.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			//=== Upgrage
			else if(butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(pos) && chooseKirkaOrShovel){
				idClick = 11;
				butUpgradeUpgrade.sprite = buttonGreenClick;
				upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 12;
				butCancelUpgrade.sprite = buttonRedClick;
				cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(pos) && !chooseKirkaOrShovel){
				idClick = 13;
				butUpgradeUpgrade.sprite = buttonGreenClick;
				upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 14;
				butCancelUpgrade.sprite = buttonRedClick;
				cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			//===Upgrage No res
			else if(butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(pos) && chooseKirkaOrShovel){
				idClick = 15;
				butUpgradeUpgradeNR.sprite = buttonGreenClickBig;
				coinPicNR.color = new Color(1,1,1,0.315f);
				upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 16;
				// This exit button shows its press with half alpha instead of a sprite swap. Cases
				// 16 and 18 make it opaque again.
				butExitUpgradeNR.color = new Color(1,1,1,0.5f);
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(pos) && !chooseKirkaOrShovel){
				idClick = 17;
				butUpgradeUpgradeNR.sprite = buttonGreenClickBig;
				coinPicNR.color = new Color(1,1,1,0.315f);
				upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}else if(butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 18;
				butExitUpgradeNR.color = new Color(1,1,1,0.5f);
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			//====Warning Informations
			else if(butCancelI.GetComponent<Collider2D>().OverlapPoint(pos)){
				idClick = 19;
				butCancelI.sprite = buttonRedClickBig;
				cancelI.GetComponent<MeshRenderer>().material = materialTextRuClick;
				SoundSystem_Mine.mainChoiceSource.Play();
			}


		}



		// The action fires on release using only the stored idClick, with no second hit test, so a
		// press that drags off the button still triggers it. When idClick is 0, no case matches
		// and nothing happens.
		if (Input.GetMouseButtonUp(0)) { //после нажатия и отпускания ЛКМ
			switch (idClick) {
			case 1: //Кирка ремонт
				itemKirka.butRepear.sprite = buttonGreen;
				itemKirka.repear.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				CloseWindows();
				OpenWarning(true); //Запускаем окно предупреждения (true-кирка) 
                controlUI.questionsMenu.questHelper.ComparisonHelp(1005,-1);
				break;
			case 2: //Кирка обновление
				itemKirka.butUpgrade.sprite = buttonGreen;
				itemKirka.upgrade.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				CloseWindows();
				// CalculateNeedBuild runs before accessUpgrade is read. Its text becomes the
				// second line of the info panel when the upgrade is refused and is not shown
				// otherwise.
				string txt = itemCoreKirka.CalculateNeedBuild();
				if(!itemCoreKirka.accessUpgrade){ //нет кузницы. важно 
					OpenWarningInfo(true, fontMainMap.forMenuBuildingTXT[71], txt); //Сообщение что нет кузницы
				}else{
					OpenUpgrade(true); //Запускаем окно обновления
				}
                controlUI.questionsMenu.questHelper.ComparisonHelp(1006,-1);
				break;
			case 3: //Лопата ремонт
				itemShovel.butRepear.sprite = buttonGreen;
				itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				CloseWindows();
				OpenWarning(false); //Запускаем окно предупреждения (false-лопата) 
                controlUI.questionsMenu.questHelper.ComparisonHelp(1007,-1);
				break;
			case 4: //Лопата обновление
				itemShovel.butUpgrade.sprite = buttonGreen;
				itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				CloseWindows();
				string txt2 = itemCoreLopata.CalculateNeedBuild();
				if(!itemCoreLopata.accessUpgrade){ //нет кузницы. важно 
					OpenWarningInfo(false, fontMainMap.forMenuBuildingTXT[73], txt2); //Сообщение что нет кузницы
				}else{
					OpenUpgrade(false); //Запускаем окно обновления
				}
                controlUI.questionsMenu.questHelper.ComparisonHelp(1008,-1);
				break;

				//======
			case 5: //Кирка ремонт ДА
				butRepear.sprite = buttonGreen;
				repear.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				itemCoreKirka.startProduction = true; //запуск работы процесса ремонта 
				// Starts the timer part-way so the bar opens at the current strength ratio:
				// timeNow = strength / numberClick * workTime for the current level. Example:
				// strength 400, numberClick 800 and workTime 600 give timeNow 300, which
				// ProcessingLine draws as 50% with 5 minutes left. The 1f factor makes the
				// division use floats.
				itemCoreKirka.timeNow = DATAMine.itemKirkaStrenght * 1f/itemCoreKirka.numberClick[DATAMine.itemKirka-1] * itemCoreKirka.workTime[DATAMine.itemKirka-1]; //начальное значение времени
				controlUI.IconKuznica(); //меняем иконку 
				//==
				CloseWindows();
				// Closing first resets the window state and pause, and reopening rebuilds the
				// menu. Because startProduction is now true, reopening also sets the progress
				// flag, so the bar section further down in this same Update starts drawing.
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1009,-1);
				break;
			case 6: //Кирка ремонт НЕТ
				butCancel.sprite = buttonRed;
				cancel.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1010,-1);
				break;
			case 7: //Лопата ремонт ДА
				butRepear.sprite = buttonGreen;
				repear.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				itemCoreLopata.startProduction = true; //запуск работы процесса ремонта 	
				itemCoreLopata.timeNow = DATAMine.itemLopataStrenght * 1f/itemCoreLopata.numberClick[DATAMine.itemLopata-1] * itemCoreLopata.workTime[DATAMine.itemLopata-1]; //начальное значение времени
				controlUI.IconKuznica(); //меняем иконку 
				//==
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1011,-1);
				break;
			case 8: //Лопата ремонт НЕТ
				butCancel.sprite = buttonRed;
				cancel.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				//===
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1012,-1);
				break;
				//===Speed
			case 9: //kirka speed
				itemKirka.butSpeed.sprite = buttonGreenBig;
				itemKirka.speed.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				itemKirka.coinPicture.color = new Color(1,1,1,1);
				if(itemCoreKirka.startProduction){
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1013,-1);
					// The price is coinSpeedFactor. When enough coins are held, they are removed
					// and timeNow jumps to the full work time, which the bar shows as 100% with
					// 0:00:00 left. Otherwise only a console message is printed and the process
					// keeps running.
					if(itemCoreKirka.coinSpeedFactor <= DATAMine.resCoins){
						DATAMine.resCoins-=itemCoreKirka.coinSpeedFactor;
						itemCoreKirka.timeNow = itemCoreKirka.workTime[DATAMine.itemKirka-1];
						DATAMine.SaveResources();
					}else{
						print("go to shop");
					}
				}else if(itemCoreKirka.startUpgrading){
					if(itemCoreKirka.coinSpeedFactor <= DATAMine.resCoins){
						DATAMine.resCoins-=itemCoreKirka.coinSpeedFactor;
						// Same purchase for an upgrade in progress, but timeNow is set to
						// updatingTime for the current level.
						itemCoreKirka.timeNow = itemCoreKirka.updatingTime[DATAMine.itemKirka-1];
						DATAMine.SaveResources();
					}else{
						print("go to shop");
					}
				}
				break;
			case 10: //lopata speed
				itemShovel.butSpeed.sprite = buttonGreenBig;
				itemShovel.speed.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				itemShovel.coinPicture.color = new Color(1,1,1,1);
				if(itemCoreLopata.startProduction){
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1014,-1);
					if(itemCoreLopata.coinSpeedFactor <= DATAMine.resCoins){
						DATAMine.resCoins-=itemCoreLopata.coinSpeedFactor;
						itemCoreLopata.timeNow = itemCoreLopata.workTime[DATAMine.itemLopata-1];
						DATAMine.SaveResources();
					}else{
						print("go to shop");
					}
				}else if(itemCoreLopata.startUpgrading){
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1014,-1);
					if(itemCoreLopata.coinSpeedFactor <= DATAMine.resCoins){
						DATAMine.resCoins-=itemCoreLopata.coinSpeedFactor;
						itemCoreLopata.timeNow = itemCoreLopata.updatingTime[DATAMine.itemLopata-1];
						DATAMine.SaveResources();
					}else{
						print("go to shop");
					}
				}
				break;
				//=== Upgrage
			case 11: //kirka upgrage
				butUpgradeUpgrade.sprite = buttonGreen;
				upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
                controlUI.questionsMenu.questHelper.ComparisonHelp(1015,-1);
				// accessUpgrade is read from resourseUpgrade, which OpenUpgrade filled through
				// Compouse. On success the upgrade timer starts from 0 and the stored amounts are
				// replaced. Otherwise the no-resources panel opens for the same item.
				if(resourseUpgrade.accessUpgrade){
					itemCoreKirka.startUpgrading = true;
					itemCoreKirka.timeNow = 0;
					controlUI.IconKuznica(); //меняем иконку 
					SubstractResourse(); //снимаем ресурсы
					//===
					CloseWindows();
					OpenWindows();
				}else{
					CloseWindows();
					OpenUpgradeNoRes(true);
				}
				break;
			case 12: //kirka upgrage NO
				butCancelUpgrade.sprite = buttonRed;
				cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1016,-1);
				break;
			case 13://lopata upgrage
				butUpgradeUpgrade.sprite = buttonGreen;
				upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
                controlUI.questionsMenu.questHelper.ComparisonHelp(1017,-1);
				if(resourseUpgrade.accessUpgrade){
					itemCoreLopata.startUpgrading = true;
					itemCoreLopata.timeNow = 0;
					controlUI.IconKuznica(); //меняем иконку 
					SubstractResourse(); //снимаем ресурсы
					//===
					CloseWindows();
					OpenWindows();
				}else{
					CloseWindows();
					OpenUpgradeNoRes(false);
				}
				break;
			case 14: //lopata upgrage NO
				butCancelUpgrade.sprite = buttonRed;
				cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1018,-1);
				break;
			case 15://kirka upgrage NoRes
				butUpgradeUpgradeNR.sprite = buttonGreenBig;
				coinPicNR.color = new Color(1,1,1,1);
				upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				// The check uses whatever costCoins the last CompouseNoRes call left. If it fails,
				// nothing else happens: the panel stays open with its button restored, and idClick
				// is still cleared below.
				if(DATAMine.resCoins >= resourseUpgradeNoRes.costCoins){
					itemCoreKirka.startUpgrading = true;
					itemCoreKirka.timeNow = 0;
					SubstractResourseForGold(); //снимаем ресурсы
					//===
					CloseWindows();
					OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1019,-1);
				}
				break;
			case 16: //kirka upgrage NO
				butExitUpgradeNR.color = new Color(1,1,1,1);
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1020,-1);
				break;
			case 17://lopata upgrage NR
				butUpgradeUpgradeNR.sprite = buttonGreenBig;
				coinPicNR.color = new Color(1,1,1,1);
				upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				if(DATAMine.resCoins >= resourseUpgradeNoRes.costCoins){
					itemCoreLopata.startUpgrading = true;
					itemCoreLopata.timeNow = 0;
					SubstractResourseForGold(); //снимаем ресурсы
					//===
					CloseWindows();
					OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1021,-1);
				}
				break;
			case 18: //lopata upgrage NO
				butExitUpgradeNR.color = new Color(1,1,1,1);
				CloseWindows();
				OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1022,-1);
				break;
		//====Warning Informations
			case 19: //закрыть информационное окно
				butCancelI.sprite = buttonRedBig;
				cancelI.GetComponent<MeshRenderer>().material = materialTextRu; //меняем текст на обычный
				CloseWindows();
				OpenWindows();
				break;
			}
			// Cleared after every release, so a later release without a matching press does not
			// repeat the action.
			idClick = 0;
		}

	//=========
		if(calculateProgressBarKirka){
			if(itemCoreKirka.startProduction){
				ProcessingLine(itemCoreKirka.timeNow, itemCoreKirka.workTime[DATAMine.itemKirka-1], itemCoreKirka.coinSpeedFactor, itemKirka, true);
			}else if(itemCoreKirka.startUpgrading){
				ProcessingLine(itemCoreKirka.timeNow, itemCoreKirka.updatingTime[DATAMine.itemKirka-1],itemCoreKirka.coinSpeedFactor, itemKirka, false);
			}else{
				// The flag keeps this code running after CloseWindows, so the menu is rebuilt only
				// while the menu state is active. Outside that state, only the flag and the icon
				// are updated.
				if(ControlUI_M.WindowsNow == ControlUI_M.Window.KuznicaMode){
					OpenWindows();
				}
				calculateProgressBarKirka = false;
				controlUI.IconKuznica();
			}
		}
		if(calculateProgressBarShovel){
			if(itemCoreLopata.startProduction){
				ProcessingLine(itemCoreLopata.timeNow, itemCoreLopata.workTime[DATAMine.itemLopata-1], itemCoreLopata.coinSpeedFactor, itemShovel, true);
			}else if(itemCoreLopata.startUpgrading){
				ProcessingLine(itemCoreLopata.timeNow, itemCoreLopata.updatingTime[DATAMine.itemLopata-1], itemCoreLopata.coinSpeedFactor, itemShovel, false);
			}else{
				if(ControlUI_M.WindowsNow == ControlUI_M.Window.KuznicaMode){
					OpenWindows();
				}
				calculateProgressBarShovel = false;
				controlUI.IconKuznica();
			}
		}

	}

	/// <summary>
	/// Rebuilds the whole main menu from current data each time, so it also acts as a refresh after
	/// a process changes. For each item it chooses between the idle panel and the progress panel,
	/// arms the per-frame bar refresh only for a running process, and greys out repair and upgrade
	/// text when they are not available.
	/// </summary>
	void OpenWindows () {
		namesWindow.text = fontMainMap.forMenuBuildingTXT[2] + " " + DATAMine.build_kuznica + fontMainMap.forMenuBuildingTXT[26]; //"is level--1"
		nameKirkaRp.text = fontMainMap.forBuildTXT[32];
		nameKirkaUp.text = fontMainMap.forMenuBuildingTXT[56];
		nameLopataRp.text = fontMainMap.forBuildTXT[32];
		nameLopataUp.text = fontMainMap.forMenuBuildingTXT[56];
		menu.SetActive(true);
        
		// The percentage is strength over the level's numberClick, truncated by the int cast.
		// Example: 640 of 800 gives 80%. A strength above numberClick would show more than 100%.
		int procent = (int) (DATAMine.itemKirkaStrenght * 1f/itemCoreKirka.numberClick[DATAMine.itemKirka-1] * 100);
		itemKirka.persent.text = "" +  procent + "%";
		// The percentage is used directly as a hue in degrees, so low values are red and higher
		// ones move through yellow toward green. Example: 50 gives a colour of about (1, 0.86,
		// 0.14).
		itemKirka.persentMat.color = HSV2RGB(procent, 0.86f, 1f, 1);
		procent = (int) (DATAMine.itemLopataStrenght * 1f/itemCoreLopata.numberClick[DATAMine.itemLopata-1] * 100);
		itemShovel.persent.text = "" +  procent + "%";
		itemShovel.persentMat.color = HSV2RGB(procent, 0.86f, 1f, 1);
		
		itemKirka.discr.text = fontMainMap.forMenuBuildingTXT[48]+itemCoreKirka.numberClick[DATAMine.itemKirka-1]+")";
		itemShovel.discr.text = fontMainMap.forMenuBuildingTXT[47]+itemCoreLopata.numberClick[DATAMine.itemLopata-1]+")";

		//кирка
		if(itemCoreKirka.startProduction || itemCoreKirka.startUpgrading){
			itemKirka.bases.SetActive(false);
			itemKirka.progress.SetActive(true);
			calculateProgressBarKirka = true;
			if(itemCoreKirka.startProduction){
				itemKirka.persent.gameObject.SetActive(true);
				itemKirka.upgradeText.gameObject.SetActive(false);
			}else{
				itemKirka.persent.gameObject.SetActive(false);
				itemKirka.upgradeText.gameObject.SetActive(true);
			}
		}else{
			itemKirka.bases.SetActive(true);
			itemKirka.progress.SetActive(false);
			itemKirka.persent.gameObject.SetActive(true);
			itemKirka.upgradeText.gameObject.SetActive(false);
			calculateProgressBarKirka = false;
			if(itemCoreKirka.needRepear){
				itemKirka.repear.GetComponent<MeshRenderer>().material = materialTextRu;
			}else{
				itemKirka.repear.GetComponent<MeshRenderer>().material = materialTextRuClick; //не активна
			}
		}
		//update
		if(!itemCoreKirka.accessUpdate){ //активность кнопки "Обновление"
			itemKirka.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick; //не активна
		}else{
			itemKirka.upgrade.GetComponent<MeshRenderer>().material = materialTextRu; 
		}
		
		//лопата
		if(itemCoreLopata.startProduction || itemCoreLopata.startUpgrading){
			itemShovel.bases.SetActive(false);
			itemShovel.progress.SetActive(true);
			calculateProgressBarShovel = true;
			if(itemCoreLopata.startProduction){
				itemShovel.persent.gameObject.SetActive(true);
				itemShovel.upgradeText.gameObject.SetActive(false);
			}else{
				itemShovel.persent.gameObject.SetActive(false);
				itemShovel.upgradeText.gameObject.SetActive(true);
			}
		}else{
			itemShovel.bases.SetActive(true);
			itemShovel.progress.SetActive(false);
			itemShovel.persent.gameObject.SetActive(true);
			itemShovel.upgradeText.gameObject.SetActive(false);
			calculateProgressBarShovel = false;
			if(itemCoreLopata.needRepear){
				itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRu;
			}else{
				itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRuClick; //не активна
			}
		}
		//update
		if(!itemCoreLopata.accessUpdate){ //активность кнопки "Обновление"
			itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick; //не активна
		}else{
			itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRu; 
		}

		// Every path through this method ends in menu state with the game paused.
		ControlUI_M.WindowsNow = ControlUI_M.Window.KuznicaMode; //переключаем состояние окон игры
		DATAMine.GLOBAL_PAUSE = true; //пауза
	}

	/// <summary>
	/// Shows the upgrade panel for one item, with the current level's numberClick and the next
	/// level's. The next value is read at index level rather than level-1, so the item must be
	/// below the last entry of numberClick. Compouse lays out the resources listed by the item
	/// core.
	/// </summary>
	void OpenUpgrade(bool kirkaOrShovel) {
		upgradeLog.SetActive(true);
		chooseKirkaOrShovel = kirkaOrShovel;
		if(chooseKirkaOrShovel){
			namesUpgrade.text = fontMainMap.forMenuBuildingTXT[52];//"Улучшить кирку";
			discr1.text = fontMainMap.forMenuBuildingTXT[54]+itemCoreKirka.numberClick[DATAMine.itemKirka-1];
			discr2.text = fontMainMap.forMenuBuildingTXT[86]+itemCoreKirka.numberClick[DATAMine.itemKirka];
			resourseUpgrade.Compouse(itemCoreKirka.GetResourseForUpgrade()); //расставляем все необходимые позиции
		}else{
			namesUpgrade.text = fontMainMap.forMenuBuildingTXT[51];//"Улучшить самодельную лопату";
			discr1.text = fontMainMap.forMenuBuildingTXT[54]+itemCoreLopata.numberClick[DATAMine.itemLopata-1];
			discr2.text =  fontMainMap.forMenuBuildingTXT[86]+itemCoreLopata.numberClick[DATAMine.itemLopata];
			resourseUpgrade.Compouse(itemCoreLopata.GetResourseForUpgrade()); //расставляем все необходимые позиции
		}
		upgrageUpgrade.text = fontMainMap.forMenuBuildingTXT[56];
		cancelUpgrade.text = fontMainMap.forMenuBuildingTXT[57];

		ControlUI_M.WindowsNow = ControlUI_M.Window.KuznicaMode; //переключаем состояние окон игры
		DATAMine.GLOBAL_PAUSE = true; //пауза
	}

	/// <summary>
	/// Fallback panel for an upgrade without enough resources. costCoins is read right after
	/// CompouseNoRes for the button text and the coin icon offset, so that call has to come first
	/// for the values to match this item.
	/// </summary>
	void OpenUpgradeNoRes(bool kirkaOrShovel) {
		upgradeLogNoRes.SetActive(true);
		chooseKirkaOrShovel = kirkaOrShovel;
		if(chooseKirkaOrShovel){
			namesUpgradeNR.text = fontMainMap.forMenuBuildingTXT[52];//"Улучшить кирку";
			discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
			resourseUpgradeNoRes.CompouseNoRes(itemCoreKirka.GetResourseForUpgrade());
		}else{
			namesUpgradeNR.text = fontMainMap.forMenuBuildingTXT[51];//"Улучшить самодельную лопату";
			discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
			resourseUpgradeNoRes.CompouseNoRes(itemCoreLopata.GetResourseForUpgrade());
		}
		upgrageUpgradeNR.text = fontMainMap.forMenuBuildingTXT[33]+resourseUpgradeNoRes.costCoins;
		
		OffsetPictureCoin(resourseUpgradeNoRes.costCoins, coinPicNR.transform);

		ControlUI_M.WindowsNow = ControlUI_M.Window.KuznicaMode; //переключаем состояние окон игры
		DATAMine.GLOBAL_PAUSE = true; //пауза
	}

	/// <summary>
	/// Opens the repair confirmation for one item and records the choice, which decides whether
	/// confirming becomes case 5 or case 7.
	/// </summary>
	void OpenWarning(bool kirkaOrShovel) {
		warningLog.SetActive(true); //включаем меню
		nameRp.text = fontMainMap.forBuildTXT[32];
		nameUp.text = fontMainMap.forMenuBuildingTXT[57];
		chooseKirkaOrShovel = kirkaOrShovel;
		if(chooseKirkaOrShovel){
			names.text = fontMainMap.forMenuBuildingTXT[60];
			discr.text = fontMainMap.forMenuBuildingTXT[64];
		}else{
			names.text = fontMainMap.forMenuBuildingTXT[59];
			discr.text = fontMainMap.forMenuBuildingTXT[63];
		}

		ControlUI_M.WindowsNow = ControlUI_M.Window.KuznicaMode; //переключаем состояние окон игры
		DATAMine.GLOBAL_PAUSE = true; //пауза
	}

	//==== информационное окно
	public void OpenWarningInfo(bool kirkaOrShovel, string _discr1, string _discr2) {
		warningInfo.SetActive(true); //включаем меню
		if(kirkaOrShovel){
			namesI.text = fontMainMap.forMenuBuildingTXT[52];
			discrI1.text = _discr1;
			discrI2.text = _discr2;
		}else{
			namesI.text = fontMainMap.forMenuBuildingTXT[51];
			discrI1.text = _discr1;
			discrI2.text = _discr2;
		}

		cancelI.text = fontMainMap.forMenuBuildingTXT[31];

		ControlUI_M.WindowsNow = ControlUI_M.Window.KuznicaMode; //переключаем состояние окон игры
		DATAMine.GLOBAL_PAUSE = true; //пауза
	}


	/// <summary>
	/// Hides all five panels together, so calling it before any Open* leaves only the new panel
	/// visible. It also returns the game to GameMode and unpauses it. The progress flags are left
	/// as they are, so a running bar keeps being computed while the menu is closed.
	/// </summary>
	void CloseWindows () {
		menu.SetActive(false); //выключаем меню
		warningLog.SetActive(false); // окно предупреждения 
		warningInfo.SetActive(false); // окно предупреждения 
		upgradeLog.SetActive(false); // окно обновления 
		upgradeLogNoRes.SetActive(false);
		ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode; //переключаем состояние окон игры
		DATAMine.GLOBAL_PAUSE = false; //пауза выкл
	}



	/// <summary>
	/// Draws one item's progress from elapsed time and total time: bar width and offset, an
	/// optional percentage, a countdown text, and the coin price with its icon shifted by digit
	/// count.
	/// </summary>
	void ProcessingLine(float _timeNow, int _workTime, int _coinSpeedFactor, ItemKuznica_M _item, bool persentActivate){
		// Fraction done, from 0 to 1. _timeNow is a float, so the division is floating point, and
		// a zero _workTime gives an infinite or NaN scale rather than an exception.
		float stepStan = (_timeNow / _workTime); //итоговая шкала
		//========
		float pointX = Mathf.Lerp(-1.28f, 0f, stepStan); //установка открытости прогресса
		_item.barLine.transform.localScale = new Vector3(stepStan, 1, 1); 
		_item.barLine.transform.localPosition = new Vector3(pointX, 0, 0); 
		//=== light bar
		_item.barLineLight.transform.localScale = new Vector3(stepStan*3.55f, 1, 1);
		_item.barLineLight.transform.localPosition = new Vector3(pointX, 0, 0); 
		//===процент
		if(persentActivate){
			int procent = (int) (stepStan * 100);
			_item.persent.text = "" +  procent + "%";
			_item.persentMat.color = HSV2RGB(procent, 0.86f, 1f, 1);
		}

		//=== Таймер обратного отсчета
		float timer = _workTime - _timeNow;
		string strTime = "";
		int hours = (int) (timer/3600);//1час=3600с
		if(hours >= 1){//отнимаем от общего времени, кол-во часов в секундах
			timer -= 3600*hours;
			strTime = ""+hours+":";
		}else{
			strTime = "0:";
		}
		int minute = (int) (timer/60);//1мин=60с
		if(minute >= 1){//отнимаем от общего времени, кол-во минут в секундах
			timer -= 60*minute;
			if(minute < 10){
				strTime+="0"+(minute)+":";
			}else{
				strTime+=""+(minute)+":";
			}
		}else{
			strTime+="00:";
		}
		// Fractions are truncated, so 59.9 seconds shows as 59.
		int sec = (int) (timer);//то, что останется после отнимания (секунд)
		if(sec < 10){
			strTime+="0"+(sec);
		}else{
			strTime+=""+(sec);
		}
		
		_item.timeRepair.text = strTime;
		_item.speed.text = fontMainMap.forMenuBuildingTXT[66] + _coinSpeedFactor;

		// Counts how often the price can be divided by 10 while it is above 10, then shifts the
		// coin icon right by 0.07 per step. Example: 25 gives one step and x 0.87, 250 gives two
		// steps and x 0.94, and exactly 100 stops at 10 with one step.
		float itemsTemp = _coinSpeedFactor;
		byte indexLength = 0;
		while(itemsTemp > 10){
			itemsTemp/=10;
			indexLength++;
		}
		_item.coinPicture.transform.localPosition = new Vector3(0.8f+indexLength * 0.07f,0,0);

	}

	/// <summary>
	/// Applies a confirmed upgrade by overwriting eleven stored amounts with entries 0 to 10 of
	/// resourseUpgrade.newResourse. Those entries therefore hold the totals to keep rather than the
	/// amounts to take, and the array needs at least eleven of them. After saving, six HUD counters
	/// on controlUI are refreshed from DATAMine.
	/// </summary>
	public void SubstractResourse() {
		//ресурсы
		DATAMine.resLog = resourseUpgrade.newResourse[0];
		DATAMine.resLumber = resourseUpgrade.newResourse[1];
		DATAMine.resStone = resourseUpgrade.newResourse[2];
		DATAMine.resBlock = resourseUpgrade.newResourse[3];
		DATAMine.resMetalOre = resourseUpgrade.newResourse[4];
		DATAMine.resGoldOre = resourseUpgrade.newResourse[5];
		DATAMine.resCoal = resourseUpgrade.newResourse[6];
		DATAMine.resMetal = resourseUpgrade.newResourse[7];
		DATAMine.resGold = resourseUpgrade.newResourse[8];
		DATAMine.resFood = resourseUpgrade.newResourse[9];
		DATAMine.resCoins = resourseUpgrade.newResourse[10];
		DATAMine.SaveResources();
		//=====иконки
		controlUI.resStoneNum.text = ""+DATAMine.resStone;
		controlUI.resClayNum.text = ""+DATAMine.resClay;
		controlUI.resMetalOreNum.text = ""+DATAMine.resMetalOre;
		controlUI.resCoalNum.text = ""+DATAMine.resCoal;
		controlUI.resGoldOreNum.text = ""+DATAMine.resGoldOre;
		controlUI.resDiamondNum.text = ""+DATAMine.resDiamond;

	}
	
	/// <summary>
	/// Same write-back as SubstractResourse, but from the no-resources panel, with coins also
	/// reduced by costCoins. Example: newResourse[10] of 500 and costCoins of 120 store 380 coins.
	/// </summary>
	public void SubstractResourseForGold() {
		//ресурсы
		DATAMine.resLog = resourseUpgradeNoRes.newResourse[0];
		DATAMine.resLumber = resourseUpgradeNoRes.newResourse[1];
		DATAMine.resStone = resourseUpgradeNoRes.newResourse[2];
		DATAMine.resBlock = resourseUpgradeNoRes.newResourse[3];
		DATAMine.resMetalOre = resourseUpgradeNoRes.newResourse[4];
		DATAMine.resGoldOre = resourseUpgradeNoRes.newResourse[5];
		DATAMine.resCoal = resourseUpgradeNoRes.newResourse[6];
		DATAMine.resMetal = resourseUpgradeNoRes.newResourse[7];
		DATAMine.resGold = resourseUpgradeNoRes.newResourse[8];
		DATAMine.resFood = resourseUpgradeNoRes.newResourse[9];
		DATAMine.resCoins = resourseUpgradeNoRes.newResourse[10] - resourseUpgradeNoRes.costCoins; //снимаем монеты за обновление
		DATAMine.SaveResources();
		//=====иконки
		controlUI.resStoneNum.text = ""+DATAMine.resStone;
		controlUI.resClayNum.text = ""+DATAMine.resClay;
		controlUI.resMetalOreNum.text = ""+DATAMine.resMetalOre;
		controlUI.resCoalNum.text = ""+DATAMine.resCoal;
		controlUI.resGoldOreNum.text = ""+DATAMine.resGoldOre;
		controlUI.resDiamondNum.text = ""+DATAMine.resDiamond;
	}

	/// <summary>
	/// Standard hexagon HSV-to-RGB conversion, with h in degrees and s, v, a in 0 to 1. The hue is
	/// split into a sector i and a fraction f, and p, q and t are the mixed channel levels the
	/// sector switch assigns.
	/// </summary>
	Color HSV2RGB(float h, float s, float v, float a) {
		// Zero saturation gives a grey of brightness v whatever the hue.
		if (s == 0) return new Color(v,v,v,a);
		
		float hue = h/60f; //60-градусность
		int i = (int) hue;
		float f = hue - i;
		float p = v*(1 - s);
		float q = v*(1 - s*f);
		float t = v*(1 - s*(1-f));
		Color col = new Color(0f, 0f, 0f, a);
		
		// Sectors 0 to 4 are explicit. Every other i, including 5, any hue of 360 or more, and any
		// hue at or below -60, uses the last sector's mix.
		switch (i){
			case 0: //red...yellow
				col.r=v;col.g=t;col.b=p;break;
			case 1://yellowgreen
				col.r=q; col.g=v; col.b=p;break;
			case 2://green...blue
				col.r=p;col.g=v;col.b=t;break;
			case 3://blue...blue2
				col.r=p;col.g=q;col.b=v;break;
			case 4://blue2...rob
				col.r=t;col.g=p;col.b=v;break;
			default://rob...red
				col.r=v;col.g=p;col.b=q;break;
		}
		
		return col;
	}
	/// <summary>
	/// Formats a value with one decimal using N1, whose separators follow the current culture. It
	/// colours the material with the value as hue, as OpenWindows does.
	/// </summary>
	void CalculatePersent(TextMesh _text, float _persent, Material _material){
		_text.text = "" + string.Format("{0:N1}",_persent) + "%";
		_material.color = HSV2RGB(_persent, .86f, 1f, 1f);
	}
	/// <summary>
	/// Counts the decimal digits of cost by repeated division and moves the icon right by 0.06 per
	/// digit at z -0.3. Example: 250 has three digits, giving x 0.77. A cost of 0 or below counts
	/// no digits and leaves x at 0.59.
	/// </summary>
	void OffsetPictureCoin(int cost, Transform obj){
		byte IndexLength = 0;
		while(cost > 0){
			cost/=10;
			IndexLength++;
		}
		obj.localPosition = new Vector3(0.59f + IndexLength * 0.06f,0,-0.3f);
	}
}
