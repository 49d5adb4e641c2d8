using UnityEngine;

/// <summary>
/// Routes taps on field tiles to the tool, resource, bonus, quest, combo and effect logic. Also
/// finishes opening a chest one frame after the chest window sets destroySunduk.
/// </summary>
public class GameControl_P : MonoBehaviour {

	//Другие объекты
	////Логика UI
	public ControlUI_P controlUI;
	////Логика бонуса
	public BonusControl_P bonusControl;
	////Логика комбо
	public ComboLogic comboLogic;
	////Логика системы сундука
	public SundukControl_P sundukControl;

	//Сила клика
	public int force = 1;

	//Партикли
	////Зерно
	public ParticleEmitter particle_splash_corn;
	////Грязь
	public ParticleEmitter particle_splash_dirt;
	////Глина
	public ParticleEmitter particle_splash_clay;
	////Искры
	public ParticleEmitter particle_splash_sparks;
	////Приз
	public ParticleEmitter particle_splash_star;

	//Камера
	public Camera cam;

	//Луч
	Ray [] ray = new Ray[10];
	/// <summary>
	/// Sized 10 to match the touch cap in ControlSmartphones, so touch index i (0..9) always fits
	/// in ray and hitInfoS.
	/// </summary>
	RaycastHit [] hitInfoS = new RaycastHit[10];

	/// <summary>
	/// Keeps the chest hit from the tap. The chest is only destroyed later from Update, after the
	/// chest window raises destroySunduk.
	/// </summary>
	RaycastHit hitInfoSave;

	/// <summary>
	/// Static so the chest window can request destruction. Update handles it once per request and
	/// then clears it.
	/// </summary>
	public static bool destroySunduk;

	//Вызывается при стартовом запуске
	void Start () {
		
	}
	
	//Вызывается постоянно(Обновление кадров)
	void Update () {

		// Taps are read before the chest request is handled. A chest opened this frame is still on
		// the field while taps are processed.
		ControlSmartphones();

		//Если выполняется функция по открытию сундука, то
		if (destroySunduk == true) {
			//Запускаем партиклы, когда ещё был объект
			ParticleFunction(hitInfoSave.point, 4);

			//После того как партиклы стартанули, успешно, уничтожаем сундук
			DestroyFunction(hitInfoSave);

			//Звук
			SoundSystem_Pole.mainCollectSource.Play();

			// Cleared after one pass so the chest effects, the destruction and the sound run only
			// once per request.
			destroySunduk = false;
		}

	}

	//Управление для смартфонов
	void ControlSmartphones() {
		// DestroyFunction sets calculateTime after every destroyed cell. Until it is cleared, all
		// taps are ignored, so the field can settle before the next tap.
		if (CalculatePauseGame_P.calculateTime == false) {
			// Only 1 to 10 simultaneous touches are handled. With 11 or more, the whole frame is
			// skipped rather than indexing past the 10-slot arrays.
			if (Input.touches.Length > 0 && Input.touches.Length < 11) {
				for (int i = 0; i < Input.touchCount; i++) {
					
					// Only the Began phase counts, so a finger held down acts once. Global pause
					// and any window other than GameMode block every touch.
					if (Input.GetTouch (i).phase == TouchPhase.Began && DATAPole.GLOBAL_PAUSE == false && ControlUI_P.WindowsNow == ControlUI_P.Window.GameMode) {
						ray[i] = Camera.main.ScreenPointToRay (Input.GetTouch(i).position);

						hitInfoS[i] = new RaycastHit ();

						//Если попали в грязь, то
						if (Physics.Raycast (ray[i], out hitInfoS[i], 500f) && hitInfoS[i].collider.gameObject.tag == "Cell_Sand") { //Dirt
							// Sent on every tap that lands on a known tile type, before the tool
							// check, so it fires even when the tool is broken.
							controlUI.questionsMenu.ComparisonHelper(1016, -1);

							//Если сила лопаты слишком мала, то
							if (DATAPole.itemLopataStrenght <= 0 || ControlUI_P.shovelEquip == false) {
								controlUI.animationUpdateStartItem = true;
								controlUI.KosaOrShovel = false;
								SoundSystem_Pole.mainBrokenToolSource.Play();
								return;
							}
							// Strength drops before the quest 52 progress is computed. Progress is
							// 1000 - strength / max * 1000; for example, max 50 and strength 40
							// after this tap give 1000 - 800 = 200. itemLopata is used 1-based as
							// an index into numberClick.
							DATAPole.itemLopataStrenght--;
							controlUI.ItemStability();

							//Миссия - Копачество
							controlUI.questionsMenu.AddProgressQuest(65, 1);

							//Миссия - Прочность лопаты
							controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAPole.itemLopataStrenght * 1.0f / controlUI.poleKuznica.itemCoreLopata.numberClick [DATAPole.itemLopata-1]) * 1000f));


							//Насчитываем бонус за ресурс, зерна или глины
							switch (bonusControl.CurrentBonus) {
							// Dirt cells break in one tap, so the bonus is counted on every dirt
							// tap. levelCombo is the amount credited.
							case BonusControl_P.Flag.Cell:
								BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
								break;
							case BonusControl_P.Flag.Res:
								BonusFunctionRes (BonusLogicRes_P.Flag.Dirt, bonusControl.bonusLogicRes.resDirtNumOst, comboLogic.levelCombo);
								break;
							case BonusControl_P.Flag.AllRes:
								// In AllRes mode, only the per-type count grows and the area is
								// flagged for recalculation. Nothing is subtracted here.
								BonusLogicAllRes_P.coolDownCalculateArea = true;
								bonusControl.bonusLogicAllRes.cellNumDirt += 1;
								break;
							}	

							//Партикли
							ParticleFunction (hitInfoS[i].point, 0);

							//Уничтожаем ячейку
							DestroyFunction (hitInfoS[i]);

							//Звук клика
							switch (Random.Range (0, 3)) {
							// Random.Range with int bounds excludes the upper bound, so the value
							// is 0, 1 or 2 and every case is covered.
							case 0:
								SoundSystem_Pole.mainSand1Source.Play ();
								break;
							case 1:
								SoundSystem_Pole.mainSand2Source.Play ();
								break;
							case 2:
								SoundSystem_Pole.mainSand3Source.Play ();
								break;
							}

							// Combo advances on every accepted tap, even when the cell survives. A
							// broken-tool tap returns before reaching this.
							comboLogic.AddProgress ();


							//Если попали в зерно, то
						} else if (Physics.Raycast (ray[i], out hitInfoS[i], 500f) && hitInfoS[i].collider.gameObject.tag == "Cell_Corn") { //Corn
							controlUI.questionsMenu.ComparisonHelper(1016, -1);

							//Если сила косы слишком мала, то
							if (DATAPole.itemKosaStrenght <= 0 || ControlUI_P.kosaEquip == false) {
								controlUI.animationUpdateStartItem = true;
								controlUI.KosaOrShovel = true;
								SoundSystem_Pole.mainBrokenToolSource.Play();
								return;
							}
							// The scythe wears on every corn tap, even if the cell has health
							// left.
							DATAPole.itemKosaStrenght--;
							controlUI.ItemStability();

							//Миссия - Косарство
							controlUI.questionsMenu.AddProgressQuest(53, 1000 - (int)((DATAPole.itemKosaStrenght * 1.0f / controlUI.poleKuznica.itemCoreKosa.numberClick [DATAPole.itemKosa-1]) * 1000f));

							//Партикли
							ParticleFunction (hitInfoS[i].point, 1);

							//Вычитаем из ХП ячейки, силу клика
							hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P>().health -= 1;

							//Если ХП ячейки отсутствует, то
							if (hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P>().health <= 0) {
								//Зернышки себе в карман
								DATAPole.resCorn += comboLogic.levelCombo;

								//Статистика дополнение
								StatisticGame.AddSobRes (comboLogic.levelCombo);

								// 1 selects corn for the resource counter update; clay uses 2.
								controlUI.IDres = 1;
								controlUI.CalculateRes(true);

								//Поставить на обработку анимацию выскакивания зерна с возноса по центру
								controlUI.animationUpdateStart = true;
								// true shows the corn pop-up; false shows clay.
								controlUI.zernoOrGlina = true;

								//Миссия - Продавец
								controlUI.questionsMenu.AddProgressQuest(1, comboLogic.levelCombo);



								//Насчитываем бонус за ресурс, зерна или глины
								switch (bonusControl.CurrentBonus) {
								case BonusControl_P.Flag.Cell:
									BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
									break;
								case BonusControl_P.Flag.Res:
									BonusFunctionRes (BonusLogicRes_P.Flag.Corn, bonusControl.bonusLogicRes.resCornNumOst, comboLogic.levelCombo);
									break;
								case BonusControl_P.Flag.AllRes:
									BonusLogicAllRes_P.coolDownCalculateArea = true;
									bonusControl.bonusLogicAllRes.cellNumCorn += 1;
									break;
								}	



								//Уничтожаем ячейку
								DestroyFunction (hitInfoS[i]);

								//Звук
								SoundSystem_Pole.mainCollectSource.Play();

							} else { //В другом случае, есть ХП
								//Воспроизвети анимацию тряски
								CellCreature_P cre_2 = hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P> ();
								// Resetting numShakeAnim restarts the shake from the start when a
								// cell is hit again mid-shake.
								cre_2.animationUpdateStart = true;
								cre_2.shakeOrDestroy = true;
								cre_2.numShakeAnim = 0;

								//Звук удара
								switch (Random.Range (0, 3)) {
								case 0:
									SoundSystem_Pole.mainKosa1Source.Play();
									break;
								case 1:
									SoundSystem_Pole.mainKosa2Source.Play();
									break;
								case 2:
									SoundSystem_Pole.mainKosa3Source.Play();
									break;
								}
							}
							comboLogic.AddProgress ();

							//Если попали в мусор, то
						} else if (Physics.Raycast (ray[i], out hitInfoS[i], 500f) && hitInfoS[i].collider.gameObject.tag == "Cell_Trash") { //Trash
							controlUI.questionsMenu.ComparisonHelper(1016, -1);

							//Если сила лопаты слишком мала, то
							if (DATAPole.itemLopataStrenght <= 0 || ControlUI_P.shovelEquip == false) {
								controlUI.animationUpdateStartItem = true;
								controlUI.KosaOrShovel = false;
								SoundSystem_Pole.mainBrokenToolSource.Play();
								return;
							}
							DATAPole.itemLopataStrenght--;
							controlUI.ItemStability();

							//Миссия - Прочность лопаты
							controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAPole.itemLopataStrenght * 1.0f / controlUI.poleKuznica.itemCoreLopata.numberClick [DATAPole.itemLopata-1]) * 1000f));

							//Партикли
							ParticleFunction (hitInfoS[i].point, 3);

							//Вычитаем из ХП ячейки, силу клика
							hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P>().health -= 1;

							//Если ХП ячейки отсутствует, то
							if (hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P>().health <= 0) {

								//Миссия - Утилизация
								controlUI.questionsMenu.AddProgressQuest(66, 1);

								//Насчитываем бонус за ресурс, зерна или глины
								switch (bonusControl.CurrentBonus) {
								// Trash gives no resource, so only the Cell bonus counts it, and
								// only when the cell is destroyed.
								case BonusControl_P.Flag.Cell:
									BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
									break;
								}	

								//Уничтожаем ячейку
								DestroyFunction (hitInfoS[i]);

							} else { //В другом случае, есть ХП
								//Воспроизвети анимацию тряски
								CellCreature_P cre_2 = hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P> ();
								cre_2.animationUpdateStart = true;
								cre_2.shakeOrDestroy = true;
								cre_2.numShakeAnim = 0;

								//Звук удара
								switch (Random.Range (0, 3)) {
								case 0:
									SoundSystem_Pole.mainTrash1Source.Play ();
									break;
								case 1:
									SoundSystem_Pole.mainTrash2Source.Play ();
									break;
								case 2:
									SoundSystem_Pole.mainTrash3Source.Play ();
									break;
								}
							}
							comboLogic.AddProgress ();

							//Если попали в глину, то
						} else if (Physics.Raycast (ray[i], out hitInfoS[i], 500f) && hitInfoS[i].collider.gameObject.tag == "Cell_Clay") { //Clay
							controlUI.questionsMenu.ComparisonHelper(1016, -1);

							//Если сила лопаты слишком мала, то
							if (DATAPole.itemLopataStrenght <= 0 || ControlUI_P.shovelEquip == false) {
								controlUI.animationUpdateStartItem = true;
								controlUI.KosaOrShovel = false;
								SoundSystem_Pole.mainBrokenToolSource.Play();
								return;
							}

							DATAPole.itemLopataStrenght--;
							controlUI.ItemStability();

							//Миссия - Прочность лопаты
							controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAPole.itemLopataStrenght * 1.0f / controlUI.poleKuznica.itemCoreLopata.numberClick [DATAPole.itemLopata-1]) * 1000f));

							//Партикли
							ParticleFunction (hitInfoS[i].point, 2);

							//Вычитаем из ХП ячейки, силу клика
							hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P>().health -= 1;

							//Если ХП ячейки отсутствует, то
							if (hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P>().health <= 0) {
								//Глина себе в карман
								DATAPole.resClay += comboLogic.levelCombo;

								//Статистика дополнение
								StatisticGame.AddSobRes (comboLogic.levelCombo);

								// 2 selects clay for the resource counter update.
								controlUI.IDres = 2;
								controlUI.CalculateRes(true);

								//Поставить на обработку анимацию выскакивания глины с возноса по центру
								controlUI.animationUpdateStart = true;
								// false shows the clay pop-up.
								controlUI.zernoOrGlina = false;

								//Миссия - Продавец
								controlUI.questionsMenu.AddProgressQuest(1, comboLogic.levelCombo);



								//Насчитываем бонус за ресурс, зерна или глины
								switch (bonusControl.CurrentBonus) {
								case BonusControl_P.Flag.Cell:
									BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
									break;
								case BonusControl_P.Flag.Res:
									BonusFunctionRes (BonusLogicRes_P.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, comboLogic.levelCombo);
									break;
								case BonusControl_P.Flag.AllRes:
									BonusLogicAllRes_P.coolDownCalculateArea = true;
									bonusControl.bonusLogicAllRes.cellNumClay += 1;
									break;
								}		

								//Уничтожаем ячейку
								DestroyFunction (hitInfoS[i]);

								//Звук
								SoundSystem_Pole.mainCollectSource.Play();

							} else { //В другом случае, есть ХП
								//Воспроизвети анимацию тряски
								CellCreature_P cre_2 = hitInfoS[i].collider.gameObject.GetComponent<CellCreature_P> ();
								cre_2.animationUpdateStart = true;
								cre_2.shakeOrDestroy = true;
								cre_2.numShakeAnim = 0;

								//Звук удара
								switch (Random.Range (0, 3)) {
								case 0:
									SoundSystem_Pole.mainClay1Source.Play();
									break;
								case 1:
									SoundSystem_Pole.mainClay2Source.Play();
									break;
								case 2:
									SoundSystem_Pole.mainClay3Source.Play();
									break;
								}
							}
							comboLogic.AddProgress ();


							//Если попали в ключик, то
						} else if (Physics.Raycast (ray[i], out hitInfoS[i], 500f) && hitInfoS[i].collider.gameObject.tag == "Cell_Key") { //Key
							// Keys need no tool, never wear one, and do not advance the combo.
							controlUI.questionsMenu.ComparisonHelper(1016, -1);
							//Партикли
							ParticleFunction (hitInfoS[i].point, 4);

							DATAPole.totalKey++;



							//Миссия - Телохранитель
							controlUI.questionsMenu.AddProgressQuest(67, 1);

							//Уничтожаем ячейку
							DestroyFunction (hitInfoS[i]);

							//Звук
							SoundSystem_Pole.mainCollectSource.Play();

							//Если нажали на сундук
						} else if (Physics.Raycast (ray[i], out hitInfoS[i], 500f) && hitInfoS[i].collider.gameObject.tag == "Cell_Sunduk") { //Sunduk
							controlUI.questionsMenu.ComparisonHelper(1016, -1);
							// The hit is stored because the chest is destroyed later from Update,
							// not now.
							hitInfoSave = hitInfoS[i];
							// Global pause blocks all further taps while the chest window is open.
							DATAPole.GLOBAL_PAUSE = true;
							sundukControl.OpenWindows();
						}
					}

				}
			}
		}
	}

	//Управление для ПК
	void ControlPC() {
		//При нажатии на Left кнопку мыши, и при условии что, пауза выключена(аля возможно делать действия на сцене)
		if (CalculatePauseGame_P.calculateTime == false) {
			// Mouse counterpart of the touch handling. Cell damage here uses force instead of a
			// fixed 1.
			if (Input.GetMouseButtonDown (0) && DATAPole.GLOBAL_PAUSE == false && ControlUI_P.WindowsNow == ControlUI_P.Window.GameMode) {
				//Создаём луч из камеры, и прицеляемся на указатель мыши
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				//Замена присвоения данных о Raycast в HitInfo
				RaycastHit hitInfo = new RaycastHit ();

				//Запускаем луч, и если луч попал в коллайдер, то
				if (Physics.Raycast (ray, out hitInfo, 500f) && hitInfo.collider.gameObject.tag == "Cell_Sand") { //Dirt
					controlUI.questionsMenu.ComparisonHelper(1016, -1);

					//Если сила лопаты слишком мала, то
					if (DATAPole.itemLopataStrenght <= 0 || ControlUI_P.shovelEquip == false) {
						controlUI.animationUpdateStartItem = true;
						controlUI.KosaOrShovel = false;
						SoundSystem_Pole.mainBrokenToolSource.Play();
						return;
					}
					DATAPole.itemLopataStrenght--;
					controlUI.ItemStability();

					//Миссия - Копачество
					controlUI.questionsMenu.AddProgressQuest(65, 1);

					//Миссия - Прочность лопаты
					controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAPole.itemLopataStrenght * 1.0f / controlUI.poleKuznica.itemCoreLopata.numberClick [DATAPole.itemLopata-1]) * 1000f));


					//Насчитываем бонус за ресурс, зерна или глины
					switch (bonusControl.CurrentBonus) {
					case BonusControl_P.Flag.Cell:
						BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
						break;
					case BonusControl_P.Flag.Res:
						BonusFunctionRes (BonusLogicRes_P.Flag.Dirt, bonusControl.bonusLogicRes.resDirtNumOst, comboLogic.levelCombo);
						break;
					case BonusControl_P.Flag.AllRes:
						BonusLogicAllRes_P.coolDownCalculateArea = true;
						bonusControl.bonusLogicAllRes.cellNumDirt += 1;
						break;
					}	

					//Партикли
					ParticleFunction (hitInfo.point, 0);

					//Уничтожаем ячейку
					DestroyFunction (hitInfo);

					//Звук клика
					switch (Random.Range (0, 3)) {
					case 0:
						SoundSystem_Pole.mainSand1Source.Play ();
						break;
					case 1:
						SoundSystem_Pole.mainSand2Source.Play ();
						break;
					case 2:
						SoundSystem_Pole.mainSand3Source.Play ();
						break;
					}

					comboLogic.AddProgress ();

					//Если луч попал в зерно, то
				} else if (Physics.Raycast (ray, out hitInfo, 500f) && hitInfo.collider.gameObject.tag == "Cell_Corn") { //Corn
					controlUI.questionsMenu.ComparisonHelper(1016, -1);

					//Если сила косы слишком мала, то
					if (DATAPole.itemKosaStrenght <= 0 || ControlUI_P.kosaEquip == false) {
						controlUI.animationUpdateStartItem = true;
						controlUI.KosaOrShovel = true;
						SoundSystem_Pole.mainBrokenToolSource.Play();
						return;
					}
					DATAPole.itemKosaStrenght--;
					controlUI.ItemStability();

					//Миссия - Косарство
					controlUI.questionsMenu.AddProgressQuest(53, 1000 - (int)((DATAPole.itemKosaStrenght * 1.0f / controlUI.poleKuznica.itemCoreKosa.numberClick [DATAPole.itemKosa-1]) * 1000f));

					//Партикли
					ParticleFunction (hitInfo.point, 1);

					//Вычитаем из ХП ячейки, силу клика
					hitInfo.collider.gameObject.GetComponent<CellCreature_P>().health -= force;

					//Если ХП ячейки отсутствует, то
					if (hitInfo.collider.gameObject.GetComponent<CellCreature_P>().health <= 0) {
						//Зернышки себе в карман
						DATAPole.resCorn += comboLogic.levelCombo;

						//Статистика дополнение
						StatisticGame.AddSobRes (comboLogic.levelCombo);

						controlUI.IDres = 1;
						controlUI.CalculateRes(true);

						//Поставить на обработку анимацию выскакивания зерна с возноса по центру
						controlUI.animationUpdateStart = true;
						controlUI.zernoOrGlina = true;

						//Миссия - Продавец
						controlUI.questionsMenu.AddProgressQuest(1, comboLogic.levelCombo);


						//Насчитываем бонус за ресурс, зерна или глины
						switch (bonusControl.CurrentBonus) {
						case BonusControl_P.Flag.Cell:
							BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
							break;
						case BonusControl_P.Flag.Res:
							BonusFunctionRes (BonusLogicRes_P.Flag.Corn, bonusControl.bonusLogicRes.resCornNumOst, comboLogic.levelCombo);
							break;
						case BonusControl_P.Flag.AllRes:
							BonusLogicAllRes_P.coolDownCalculateArea = true;
							bonusControl.bonusLogicAllRes.cellNumCorn += 1;
							break;
						}	


						//Уничтожаем ячейку
						DestroyFunction (hitInfo);

						//Звук
						SoundSystem_Pole.mainCollectSource.Play();

					} else { //В другом случае, есть ХП
						CellCreature_P cre_2 = hitInfo.collider.gameObject.GetComponent<CellCreature_P> ();
						//Воспроизвети анимацию тряски
						cre_2.animationUpdateStart = true;
						cre_2.shakeOrDestroy = true;
						cre_2.numShakeAnim = 0;

						//Звук удара
						switch (Random.Range (0, 3)) {
						case 0:
							SoundSystem_Pole.mainKosa1Source.Play();
							break;
						case 1:
							SoundSystem_Pole.mainKosa2Source.Play();
							break;
						case 2:
							SoundSystem_Pole.mainKosa3Source.Play();
							break;
						}
					}
					comboLogic.AddProgress ();


					//Если луч попал в мусор, то
				} else if (Physics.Raycast (ray, out hitInfo, 500f) && hitInfo.collider.gameObject.tag == "Cell_Trash") { //Trash
					controlUI.questionsMenu.ComparisonHelper(1016, -1);

					//Если сила лопаты слишком мала, то
					if (DATAPole.itemLopataStrenght <= 0 || ControlUI_P.shovelEquip == false) {
						//Миссия - Утилизация
						controlUI.questionsMenu.AddProgressQuest(66, 1);

						controlUI.animationUpdateStartItem = true;
						controlUI.KosaOrShovel = false;
						SoundSystem_Pole.mainBrokenToolSource.Play();
						return;
					}
					DATAPole.itemLopataStrenght--;
					controlUI.ItemStability();

					//Миссия - Прочность лопаты
					controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAPole.itemLopataStrenght * 1.0f / controlUI.poleKuznica.itemCoreLopata.numberClick [DATAPole.itemLopata-1]) * 1000f));

					//Партикли
					ParticleFunction (hitInfo.point, 3);

					//Вычитаем из ХП ячейки, силу клика
					hitInfo.collider.gameObject.GetComponent<CellCreature_P>().health -= force;

					//Если ХП ячейки отсутствует, то
					if (hitInfo.collider.gameObject.GetComponent<CellCreature_P>().health <= 0) {

						//Насчитываем бонус за ресурс, зерна или глины
						switch (bonusControl.CurrentBonus) {
						case BonusControl_P.Flag.Cell:
							BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
							break;
						}	

						//Уничтожаем ячейку
						DestroyFunction (hitInfo);

					} else { //В другом случае, есть ХП
						CellCreature_P cre_2 = hitInfo.collider.gameObject.GetComponent<CellCreature_P> ();
						//Воспроизвети анимацию тряски
						cre_2.animationUpdateStart = true;
						cre_2.shakeOrDestroy = true;
						cre_2.numShakeAnim = 0;

						//Звук удара
						switch (Random.Range (0, 3)) {
						case 0:
							SoundSystem_Pole.mainTrash1Source.Play ();
							break;
						case 1:
							SoundSystem_Pole.mainTrash2Source.Play ();
							break;
						case 2:
							SoundSystem_Pole.mainTrash3Source.Play ();
							break;
						}
					}
					comboLogic.AddProgress ();

					//Если луч попал в глину, то
				} else if (Physics.Raycast (ray, out hitInfo, 500f) && hitInfo.collider.gameObject.tag == "Cell_Clay") { //Clay
					controlUI.questionsMenu.ComparisonHelper(1016, -1);

					//Если сила лопаты слишком мала, то
					if (DATAPole.itemLopataStrenght <= 0 || ControlUI_P.shovelEquip == false) {
						controlUI.animationUpdateStartItem = true;
						controlUI.KosaOrShovel = false;
						SoundSystem_Pole.mainBrokenToolSource.Play();
						return;
					}
					DATAPole.itemLopataStrenght--;
					controlUI.ItemStability();


					//Миссия - Прочность лопаты
					controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAPole.itemLopataStrenght * 1.0f / controlUI.poleKuznica.itemCoreLopata.numberClick [DATAPole.itemLopata-1]) * 1000f));

					//Партикли
					ParticleFunction (hitInfo.point, 2);

					//Вычитаем из ХП ячейки, силу клика
					hitInfo.collider.gameObject.GetComponent<CellCreature_P>().health -= force;

					//Если ХП ячейки отсутствует, то
					if (hitInfo.collider.gameObject.GetComponent<CellCreature_P>().health <= 0) {
						//Глина себе в карман
						DATAPole.resClay += comboLogic.levelCombo;

						//Статистика дополнение
						StatisticGame.AddSobRes (comboLogic.levelCombo);

						controlUI.IDres = 2;
						controlUI.CalculateRes(true);

						//Поставить на обработку анимацию выскакивания глины с возноса по центру
						controlUI.animationUpdateStart = true;
						controlUI.zernoOrGlina = false;

						//Миссия - Продавец
						controlUI.questionsMenu.AddProgressQuest(1, comboLogic.levelCombo);


						//Насчитываем бонус за ресурс, зерна или глины
						switch (bonusControl.CurrentBonus) {
						case BonusControl_P.Flag.Cell:
							BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
							break;
						case BonusControl_P.Flag.Res:
							BonusFunctionRes (BonusLogicRes_P.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, comboLogic.levelCombo);
							break;
						case BonusControl_P.Flag.AllRes:
							BonusLogicAllRes_P.coolDownCalculateArea = true;
							bonusControl.bonusLogicAllRes.cellNumClay += 1;
							break;
						}	


						//Уничтожаем ячейку
						DestroyFunction (hitInfo);

						//Звук
						SoundSystem_Pole.mainCollectSource.Play();

					} else { //В другом случае, есть ХП
						CellCreature_P cre_2 = hitInfo.collider.gameObject.GetComponent<CellCreature_P> ();
						//Воспроизвети анимацию тряски
						cre_2.animationUpdateStart = true;
						cre_2.shakeOrDestroy = true;
						cre_2.numShakeAnim = 0;

						//Звук удара
						switch (Random.Range (0, 3)) {
						case 0:
							SoundSystem_Pole.mainClay1Source.Play();
							break;
						case 1:
							SoundSystem_Pole.mainClay2Source.Play();
							break;
						case 2:
							SoundSystem_Pole.mainClay3Source.Play();
							break;
						}
					}
					comboLogic.AddProgress ();

					//Если луч попал в ключик, то
				} else if (Physics.Raycast (ray, out hitInfo, 500f) && hitInfo.collider.gameObject.tag == "Cell_Key") { //Key
					controlUI.questionsMenu.ComparisonHelper(1016, -1);
					//Партикли
					ParticleFunction (hitInfo.point, 4);

					DATAPole.totalKey++;



					//Миссия - Телохранитель
					controlUI.questionsMenu.AddProgressQuest(67, 1);

					//Уничтожаем ячейку
					DestroyFunction (hitInfo);

					//Звук
					SoundSystem_Pole.mainCollectSource.Play();

					//Если луч нажал на сундук
				} else if (Physics.Raycast (ray, out hitInfo, 500f) && hitInfo.collider.gameObject.tag == "Cell_Sunduk") { //Sunduk
					hitInfoSave = hitInfo;
					DATAPole.GLOBAL_PAUSE = true;
					sundukControl.OpenWindows();
				}
			}
		}
	}

	//Функция бонуса - Ячейка
	void BonusFunctionCell(int ostRes, int num) {
		//Если бонус включен и сейчас этот ресурс нужен для сбора
		if (BonusControl_P.BonusGame == true && ostRes > 0) {
			//Вычитаем после клика(хотя по классу работает как-то через одно место, но работает)
			bonusControl.bonusLogicCell.resCellNumOst -= num;
			// Clamped so the shared remaining counter never shows a negative value.
			if(bonusControl.bonusLogicCell.resCellNumOst < 0) {
				bonusControl.bonusLogicCell.resCellNumOst = 0;
			}
			// ostRes is a local copy and is not clamped. For example, ostRes 3 and num 5 give a
			// field value of 0 and a local value of -2, and the level still counts as finished.
			ostRes -= num;

			//Общее количество на бонусе так же вычитается по логике
			bonusControl.bonusLogicCell.resTotal -= num;
			if(bonusControl.bonusLogicCell.resTotal < 0) {
				bonusControl.bonusLogicCell.resTotal = 0;
			}

			//После всех вычитаний запускаем подсчёт
			bonusControl.bonusLogicCell.CounterCalculate();

			//Включаем перезапуск анимации
			bonusControl.bonusLogicCell.animationUpdateStart = true;


			//Если ресурса для сбора стало 0
			if (ostRes <= 0) {

				//Если всё что имеем собрано, то заканчиваем бонус
				if(bonusControl.bonusLogicCell.resTotal == 0) {
					// The bonus ends only when the clamped total reaches exactly 0.
					bonusControl.bonusLogicCell.CompleteBonus();

					//В противном случае запускаем следующий уровень с иным цветом
				} else {
					// Some total remains, so the next resource target starts.
					bonusControl.bonusLogicCell.NextLevelRes();
				}
			}
		}
	}

	//Функция бонуса - Ресурс
	void BonusFunctionRes(BonusLogicRes_P.Flag resourse, int ostRes, int num) {
		//Если бонус включен и сейчас этот ресурс нужен для сбора
		if (BonusControl_P.BonusGame == true && bonusControl.bonusLogicRes.NeedRes == resourse && ostRes > 0) {
			//Вычитаем после клика(хотя по классу работает как-то через одно место, но работает)
			switch (resourse) {
			// Only the counter of the flagged resource is reduced. NeedRes has already been
			// matched above.
			case BonusLogicRes_P.Flag.Dirt:
				bonusControl.bonusLogicRes.resDirtNumOst -= num;
				if (bonusControl.bonusLogicRes.resDirtNumOst < 0) {
					bonusControl.bonusLogicRes.resDirtNumOst = 0;
				}
				break;
			case BonusLogicRes_P.Flag.Corn:
				bonusControl.bonusLogicRes.resCornNumOst -= num;
				if (bonusControl.bonusLogicRes.resCornNumOst < 0) {
					bonusControl.bonusLogicRes.resCornNumOst = 0;
				}
				break;
			case BonusLogicRes_P.Flag.Clay:
				bonusControl.bonusLogicRes.resClayNumOst -= num;
				if (bonusControl.bonusLogicRes.resClayNumOst < 0) {
					bonusControl.bonusLogicRes.resClayNumOst = 0;
				}
				break;
			}
			// The local copy decides the level end, as in BonusFunctionCell.
			ostRes -= num;

			//Общее количество на бонусе так же вычитается по логике
			bonusControl.bonusLogicRes.resTotal -= num;
			if(bonusControl.bonusLogicRes.resTotal < 0) {
				bonusControl.bonusLogicRes.resTotal = 0;
			}

			//После всех вычитаний запускаем подсчёт
			bonusControl.bonusLogicRes.CounterCalculate();

			//Включаем перезапуск анимации
			bonusControl.bonusLogicRes.animationUpdateStart = true;


			//Если ресурса для сбора стало 0
			if (ostRes <= 0) {

				//Если всё что имеем собрано, то заканчиваем бонус
				if(bonusControl.bonusLogicRes.resTotal == 0) {
					bonusControl.bonusLogicRes.CompleteBonus();

					//В противном случае запускаем следующий уровень с иным цветом
				} else {
					bonusControl.bonusLogicRes.NextLevelRes();
				}
			}
		}
	}

	//Партикли
	void ParticleFunction(Vector3 pos, byte ID) {
		// Every effect call counts as a click in the statistics, including the chest effect run
		// from Update.
		StatisticGame.AddClick ();

		switch (ID) {
		case 0:
			// The emitter is moved to the hit point, so one emitter serves every cell of its type.
			particle_splash_dirt.transform.position = new Vector3 (pos.x, pos.y, pos.z);
			particle_splash_dirt.Emit (50);
			break;
		case 1:
			particle_splash_corn.transform.position = new Vector3 (pos.x, pos.y, pos.z);
			particle_splash_corn.Emit (50);
			break;
		case 2:
			particle_splash_clay.transform.position = new Vector3 (pos.x, pos.y, pos.z);
			// Clay emits 10 particles; the other types emit 50.
			particle_splash_clay.Emit (10);
			break;
		case 3:
			particle_splash_sparks.transform.position = new Vector3 (pos.x, pos.y, pos.z);
			particle_splash_sparks.Emit (50);
			break;
		case 4:
			particle_splash_star.transform.position = new Vector3 (pos.x, pos.y, pos.z);
			particle_splash_star.Emit (50);
			break;
		}
	}

	//Функция разрушения ячейки
	void DestroyFunction(RaycastHit _hitInfo) {
		//Если Луч нажал на то на что нужно
		if (_hitInfo.collider.tag != "Cell_Destroy") {
			//В системе ячеек, в отсылочном массиве, уничтожаем по индексу данную ячейку
			_hitInfo.collider.gameObject.transform.parent.GetComponent<CellSystem_P> ().cellSaveMassive[(int)_hitInfo.collider.gameObject.transform.GetComponent<CellCreature_P> ().index] = null;
			// The parent grid is flagged to recalculate after its slot is cleared. The cell's
			// index must still match its slot in cellSaveMassive.
			_hitInfo.collider.gameObject.transform.parent.GetComponent<CellSystem_P> ().recalculateDelay = true;


			//Производим анимацию уничтожения
			_hitInfo.collider.gameObject.GetComponent<CellCreature_P> ().animationUpdateStart = true;
			// false selects the destroy animation; true is the shake.
			_hitInfo.collider.gameObject.GetComponent<CellCreature_P> ().shakeOrDestroy = false;

			//Дабы избежать скриптов которые пытаются найти ячейку, а она уже не отмечена колизией, то Tag - Cell_Destroy
			_hitInfo.collider.tag = "Cell_Destroy";

			//Уничтожаем физическое тело ячейки
			Destroy(_hitInfo.collider.gameObject, 0.075f);

			//Перестраиваем содержимое ячеек, что бы не висели в воздухе, имитируя гравитацию, а так же надо разбить на массивы
			Match3Logic_P.DelayCalculateMatch3();

			// Blocks input until the field has been recalculated. A second destroy in the same
			// frame is prevented because later taps see this flag.
			CalculatePauseGame_P.calculateTime = true;

		}
	}
}
