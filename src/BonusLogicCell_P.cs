/*
 * Runs a single-icon cell bonus. When initBonus is set, Init reads the stored difficulty, picks
 * the required cell count from a ten-step table, rolls the prize up front and fades the cell icon
 * in. Update then chains flags: the fade-in triggers a slide-out of the counter panel,
 * CompleteBonus or NextLevelRes slide it back, and the hide fade hands the prize to priseCreated
 * when bonusGive is set. Setting animationUpdateStart plays a short jelly pulse on the counter
 * text. CompleteBonus raises the stored difficulty, and five seconds after the bonus ends,
 * BonusControl_P.setBonus is raised.
 */
using UnityEngine;

public class BonusLogicCell_P : MonoBehaviour {
	public byte level;							//уровень
	public BonusResource_P bonusMassive;            //набор ресурсов для собирательства
	/// <summary>
	/// Progress of the counter panel slide, from 0 (hidden) to 1 (fully out).
	/// </summary>
	public float resTime;                       //таймер анимации

	public int resCellNum;              //сколько ячеек нужно
	public int resCellNumOst;           //сколько ячеек осталось

	public int hardLevel;				//текущий уровень сложности для определения удачи при расчете призов
	
	public int factorBonus;         	//фактор для определения количества выдаваемых призов
	public int resTotal;                //общее количество ресурса
	public int resMax;                  //максимальное количество ресурса
	public BonusResource_P cell;                       //картинка ячейки
	bool showResource;                  //показать бонусные ресурсы
	float timerShow;                    //регулируем показ
	bool hideResource;                  //скрыть бонусные ресурсы
	bool animationRes;                  //начать анимацию ресурсов
	bool animationResClose;             //закрыть бонус
	
	public bool initBonus;				//запускался ли инит?
	bool restartBonus;					//переустанавливаем бонус
	
	public PriseCreated_P priseCreated; //для создания призов
	bool bonusGive;                     //дать бонус при закрытии
	
	public float prewLerp;              //значение прогресса
	public float nowLerp;               //значение прогресса
	public float speedLerp;             //значение прогресса

	public AnimationCurve jellyAnim; 					//кривая анимации для мерцания счетчиков
	float timer;								//таймер мерцания счетчиков
	public bool animationUpdateStart;			//запуск анимации обновления счетчиков
	bool animationUpdate;						//анимация обновления счетчиков
	TextMesh currentText;						//текущий текст на обработке
	BonusResource_P currentBonus;				//текущий обрабатываемый бонус
	byte addExp;								//количество экспы, присуждаемое за открытие ячейки

	/// <summary>
	/// Countdown in seconds before BonusControl_P.setBonus is raised; it is reset to 5 each time it
	/// fires.
	/// </summary>
	float timeDelay = 5f;
	
	//------------------------------------------------------------
	void Awake () {
	}
	
	//------------------------------------------------------------
	void Init () {
		//уровень сложности
		hardLevel = PlayerPrefs.GetInt("HardLevelPoleCell");

		// Experience from difficulty is (ceil(hardLevel / 100 * 9) + 1) / 2, truncated to a byte.
		// For example, 0 gives 0, 30 gives (3 + 1) / 2 = 2, 50 gives 3, and 100 gives 5.
		addExp = (byte) ((Mathf.CeilToInt((hardLevel / 100f)*9f) + 1)/2f);

		//short init
		ShortInitStep1();

		//опредеяем количество ресурса, который нужно для окончания механизма
		resCellNum = 0;

		// Required cell counts by pack number; higher difficulty widens the range of packs that
		// can be drawn.
		int[] bonusPack = new int[10] {50, 100, 150, 300, 450, 600, 750, 900, 1050, 1200};

		resCellNum = ShortInitStep2Res(cell, bonusPack);


		//short init
		ShortInitStep3();
	}

	//------------------------------------------------------------
	#region short init
	void ShortInitStep1 () {
		//выбираем картинку
		bonusMassive = cell;

		//обнуляем таймер анимации
		resTime = 0f;
	}

	//------------------------------------------------------------
	int ShortInitStep2Res (BonusResource_P resourse, int[] countRes) {
		int randomPack = 0;
		int valueResource = 0;

		// Random.Range with ints excludes the upper bound, so difficulty 50 gives packs 1 to 6 and
		// difficulty 100 gives packs 1 to 13.
		randomPack = Random.Range(1, Mathf.CeilToInt(hardLevel / 100f * 14f));
		
		switch (randomPack) {
			// The default branch catches pack 1 and any value outside 2..10, so at difficulty 100,
			// packs 11 to 13 also yield the smallest pack.
			default:
			{
				valueResource = countRes[0];
				break;
			}
				
			case 2:
			{
				valueResource = countRes[1];
				break;
			}
				
			case 3:
			{
				valueResource = countRes[2];
				break;
			}
				
			case 4:
			{
				valueResource = countRes[3];
				break;
			}
				
			case 5:
			{
				valueResource = countRes[4];
				break;
			}
				
			case 6:
			{
				valueResource = countRes[5];
				break;
			}
				
			case 7:
			{
				valueResource = countRes[6];
				break;
			}
				
			case 8:
			{
				valueResource = countRes[7];
				break;
			}
				
			case 9:
			{
				valueResource = countRes[8];
				break;
			}
				
			case 10:
			{
				valueResource = countRes[9];
				break;
			}
		}

		return valueResource;
	}
	
	//------------------------------------------------------------
	void ShortInitStep3 () {
		// The remaining count starts at the full requirement.
		resCellNumOst = resCellNum;
		
		level = 1;
		
		// The prize is rolled at setup from the required count, not at completion.
		factorBonus = resCellNum;
		PriseCalculate();
		
		PivotPosition();
		
		CounterReset();
		
		showResource = true;
		//действия игрока в нулевое состояние
		BonusControl_P.BonusGame = true;
		BonusControl_P.calculateTimeBonus = true;
	}
	#endregion

	//------------------------------------------------------------
	void Update () {
		if (initBonus) {
			Init();
			initBonus = false;
		}

		// Showing takes precedence over hiding.
		if (showResource)   ShowResource(true);
		else if (hideResource)   ShowResource(false);
		
		if (animationRes) ResPanelMovedAnchorCenter();

		if (animationResClose) ResPanelClosed();

		if (restartBonus) {
			timeDelay -= Time.deltaTime;
			if (timeDelay <= 0f) {
				timeDelay = 5f;
				restartBonus = false;
				BonusControl_P.setBonus = true;
			}
		}

		//обновляем списки счетчиков
		if (animationUpdateStart) {
			// Each request restarts the pulse from the beginning, always on the cell's counter.
			animationUpdateStart = false;
			
			timer = 0f;	
			animationUpdate = true;
			
			currentText = cell.counter;
		}

		//обновление кнопок
		if (animationUpdate) {
			AnimationRes();
		}
	}

	#region calculate
	//------------------------------------------------------------
	public void PriseCalculate () {
		// Each of coin, clay, corn and flour has a one-in-four chance, and the amount scales with
		// factorBonus / 70. For example, 50 cells give corn ceil(8.57) = 9 or flour ceil(1.07) =
		// 2.
		int procent = Random.Range(1, 101);
		float factor = factorBonus / 70f;

		if (procent <= 25) {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Coin;
			priseCreated.cost = Mathf.CeilToInt(7f * factor);
		}
		else if (procent <= 50) {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Clay;
			priseCreated.cost = Mathf.CeilToInt(14f * factor);
		}
		else if (procent <= 75) {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Corn;
			priseCreated.cost = Mathf.CeilToInt(12f * factor);
		}
		else {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Flour;
			priseCreated.cost = Mathf.CeilToInt(1.5f * factor);
		}
		
		// Experience comes from the difficulty computed in Init.
		priseCreated.exp = addExp;
	}
	#endregion

	//------------------------------------------------------------
	void PivotPosition () {
		bonusMassive.transform.localPosition = new Vector3(0f, -2.13f, 0f);
		bonusMassive.PositionCenter();
	}
	
	//------------------------------------------------------------
	public void CloseBonus () {
		// Closing without completion skips the prize at the end of the hide fade.
		bonusGive = false;
		
		animationResClose = true;
		
		restartBonus = true;
	}
	
	//------------------------------------------------------------
	public void CompleteBonus () {
		// The prize was already rolled in ShortInitStep3, so completion only flags it for delivery
		// when the hide fade ends.
		BonusControl_P.BonusGame = false;
		BonusControl_P.showHelpVopros = true;
		
		bonusGive = true;
		
		animationRes = true;
		restartBonus = true;
		
		// At level 2, ResPanelMovedAnchorCenter slides the panel back in and then starts the hide
		// fade.
		level++;

		priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);

		//обновляем уровень сложности
		hardLevel += 10;
		// Difficulty grows by 10 per completed bonus, is capped at 100, and persists for the next
		// Init.
		if (hardLevel >= 100) hardLevel = 100;
		PlayerPrefs.SetInt("HardLevelPoleCell", hardLevel);
	}

	#region counter
	//------------------------------------------------------------
	public void CounterReset () {
		resCellNumOst = resCellNum;
		resTotal = resCellNum;
		resMax = resTotal;
		
		prewLerp = 0f;
		nowLerp = 0f;
		// speedLerp = 2 / resTotal; for example, 150 cells give about 0.0133.
		speedLerp = 2f / resTotal;
		
		//берем значение счетчиков	
		CounterCalculate();
	}
	
	//------------------------------------------------------------
	public void CounterCalculate () {
		//выводим текст
		cell.counter.text = string.Empty + resCellNumOst;
		
		//прогрес бар
		CalculateProgress();
	}

	//------------------------------------------------------------
	void CalculateProgress () {
		//прогрес бар
		float prog = (resTotal * 1f) / (resMax * 1f);
		// With resTotal equal to resMax, as CounterReset leaves them, this gives 0.
		nowLerp = 1f - prog;
	}
	#endregion

	//------------------------------------------------------------
	void ShowResource (bool showOrHideRes) {
		if (showOrHideRes) {
			// The fade moves one unit per second, so a full show or hide takes about a second.
			timerShow += Time.deltaTime;
		}
		else {
			timerShow -= Time.deltaTime;
		}

		timerShow = Mathf.Clamp01(timerShow); 

		bonusMassive.picture.color = new Color(1f, 1f, 1f, timerShow);

		// End of hide: the prize is delivered only if CompleteBonus set bonusGive, then the
		// progress values are reset.
		if (timerShow == 0f) {
			hideResource = false;
			
			if (bonusGive) {
				priseCreated.GiveBonus();
			}
			
			BonusControl_P.ResetProgressBar = true;
			prewLerp = 0f;
			nowLerp = 0f;
		}
		else if (timerShow == 1f) {
			// End of show: starts the panel slide and has the icon show its info.
			showResource = false;
			animationRes = true;

			bonusMassive.ShowInfo();
		}
	}

	#region Animation
	//------------------------------------------------------------
	void ResPanelClosed () {
		bool toMove = false;				//переходим на следующий ресурс
		bool exitAnim = false;				//заканчиваем анимацию
		
		// Only level 1 is animated here. The panel retracts at three units per second; once it
		// reaches 0, the close ends and the hide fade starts.
		switch (level) {
			case 1:
			{
				resTime -= Time.deltaTime * 3f;
				if (resTime <= 0f) {
					toMove = true;
					exitAnim = true;
				}
				break;
			}
		}
		
		resTime = Mathf.Clamp01(resTime);
		
		switch (level) {
			case 1:
			{
				FadeAnimation(resTime);
				break;
			}
		}
		
		if (exitAnim) animationResClose = false;
		if (toMove) hideResource = true;
	}

	//------------------------------------------------------------
	void ResPanelMovedAnchorCenter () {
		bool toMove = false;				//переходим на следующий ресурс
		bool exitAnim = false;				//заканчиваем анимацию
		
		// Level 1 slides the panel out to 1 and stops; level 2 slides it back to 0 and then starts
		// the hide fade.
		switch (level) {
			case 1:
			{
				resTime += Time.deltaTime * 3f;
				if (resTime >= 1f) {
					exitAnim = true;
				}
				break;
			}
			
			case 2:
			{
				resTime -= Time.deltaTime * 3f;
				if (resTime <= 0f) {
					toMove = true;
					exitAnim = true;
				}
				break;
			}
		}
		
		resTime = Mathf.Clamp01(resTime);
		
		switch (level) {
			case 1:
			{
				FadeAnimation(resTime);
				break;
			}
			
			case 2:
			{
				FadeAnimation(resTime);
				break;
			}
		}
		
		if (exitAnim) animationRes = false;
		if (toMove) hideResource = true;
	}
	
	//------------------------------------------------------------
	void FadeAnimation (float lerp) {
		// Sets the panel layout from lerp. At 1, the picture sits at x -0.19, the plane at 0.27 at
		// full width, and the counter at 0.3. At 0, all three sit at x 0, with the plane at zero
		// width and the counter and plane transparent.
		bonusMassive.picture.transform.localPosition = new Vector3(-0.19f * lerp, 0f, 0f);
		bonusMassive.plane.transform.localPosition = new Vector3(0.27f * lerp, -0.02f, 0f);
		bonusMassive.counter.transform.localPosition = new Vector3(0.3f * lerp, -0.085f, 0f);
		bonusMassive.plane.transform.localScale = new Vector3(lerp, 1f, 1f);

		bonusMassive.counter.color = new Color(1f, 0.89f, 0.58f, lerp);
		bonusMassive.plane.color = new Color(1f, 1f, 1f, lerp);
	}
	#endregion

	//------------------------------------------------------------
	public void NextLevelRes () {
		// Only advances the level and restarts the slide; at level 2, the slide retracts the panel
		// and starts the hide fade.
		level++;

		//анимируем переход
		animationRes = true;
	}

	//------------------------------------------------------------
	//анимация счетчиков
	public void AnimationRes () {
		// The pulse only runs while currentText is set; it is cleared when the pulse ends.
		if (currentText != null) {
			// The timer runs at 3.5 per second, so the pulse lasts about 0.29 s.
			timer += Time.deltaTime * 3.5f;
			if (timer > 1f) 
				timer = 1f;
			
			float curveForAnimation = jellyAnim.Evaluate(timer);
			// The curve value grows the text and lowers it below its base y of -0.085. For
			// example, 0.345 gives scale 1.345 and y -0.105.
			float y = curveForAnimation / 17.25f;
			
			currentText.transform.localScale = new Vector3(curveForAnimation + 1f, curveForAnimation + 1f, 1f);
			currentText.transform.localPosition = new Vector3(0.3f, -0.085f - y, 0f);
			
			if (timer >= 1f) {
				animationUpdate = false;
				currentText = null;
			}
		}
	}
}
