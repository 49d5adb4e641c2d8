/*
 * Runs a timed bonus in which up to three resource kinds must be cleared from a 6x6 match-3 board,
 * one kind per phase. Update drives everything through flags: initBonus triggers Init, which rolls
 * the phases, counts the board and fades the icons in, and showResource, animationRes,
 * animationResClose and hideResource chain the fade and slide animations. The static
 * coolDownCalculateArea flag, once set, schedules a board recount half a second later. When the
 * required kind is gone, NextLevelRes moves to the next phase, or CompleteBonus rolls a prize
 * through PriseCalculate and raises the stored difficulty; the prize then goes to priseCreated
 * when the hide fade ends. After the bonus ends, restartBonus waits five seconds and then raises
 * BonusControl_P.setBonus.
 */
using UnityEngine;

public class BonusLogicAllRes_P : MonoBehaviour {
	/// <summary>
	/// Static request flag shared by all instances. Update consumes it and starts a 0.5 s countdown
	/// before the board is recounted. Each new request restarts that countdown, so a burst of
	/// requests collapses into one recount.
	/// </summary>
	public static bool coolDownCalculateArea = false;
	/// <summary>
	/// Seconds left before BonusControl_P.setBonus is raised once the bonus ends; it is reset to 5
	/// each time it fires.
	/// </summary>
	float timeDelay = 5f;
	float timerCoolDown = 0.5f;

	/// <summary>
	/// Resource currently required; it is None outside an active phase.
	/// </summary>
	public enum Flag
	{
		None,
		Dirt,
		Corn,
		Clay
	}

	public Flag NeedRes;
	public byte phase;                  //количество фаз
	public byte level;                  //уровень
	bool resDirtGate;                   //есть ли ресурс?
	bool resCornGate;                   //есть ли ресурс?
	bool resClayGate;                   //есть ли ресурс?
	/// <summary>
	/// Rebuilt by ShortInitStep1 with one entry per phase, always ordered dirt, corn, clay among
	/// the kinds chosen; the entry at index level - 1 is the current target.
	/// </summary>
	public BonusResource_P[] bonusMassive;            //набор ресурсов для собирательства
	/// <summary>
	/// Per-icon animation progress in 0..1, passed to FadeAnimation as the bright picture's alpha.
	/// </summary>
	public float[] resTime;             //таймер анимации
	/// <summary>
	/// These hold cumulative bounds on a 1..100 roll, not separate chances: the chances 40/30/30
	/// become 40, 70 and 100.
	/// </summary>
	byte resDirt;                       //вероятность выпадения ресурса
	byte resCorn;                       //вероятность выпадения ресурса
	byte resClay;                       //вероятность выпадения ресурса

	public Match3Logic_P match3Logic;
	public byte resDirtNum;             //сколько ресурса нужно для выполнения фазы
	public byte resCornNum;             //сколько ресурса нужно для выполнения фазы
	public byte resClayNum;             //сколько ресурса нужно для выполнения фазы
	/// <summary>
	/// These are live counts from the latest CalculateResArea scan; a phase ends when the required
	/// one reaches zero.
	/// </summary>
	public byte resDirtNumOst;          //сколько ресурса осталось для выполнения фазы
	public byte resCornNumOst;          //сколько ресурса осталось для выполнения фазы
	public byte resClayNumOst;          //сколько ресурса осталось для выполнения фазы
	/// <summary>
	/// Only read here, by CompleteBonus, where corn and clay count double toward factorBonus.
	/// </summary>
	public int cellNumDirt;				//сколько ячеек нужно
	public int cellNumCorn;				//сколько ячеек нужно
	public int cellNumClay;				//сколько ячеек нужно
	public int hardLevel;				//текущий уровень сложности для определения удачи при расчете призов

	public int factorBonus;         //фактор для определения количества выдаваемых призов
	public int resTotal;                //общее количество ресурса
	public int resMax;                  //максимальное количество ресурса
	public BonusResource_P dirt;                       //картинка грязи
	public BonusResource_P corn;                       //картинка колоса
	public BonusResource_P clay;                       //картинка глины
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

	bool coolDownTimer;                   //перезарядка на расчет призов
	
	//------------------------------------------------------------
	void Awake () {
		// Static fields outlive the object, so a stale request is cleared here before any Init.
		coolDownCalculateArea = false;
	}
	
	//------------------------------------------------------------
	void Init () {
		//уровень сложности
		hardLevel = PlayerPrefs.GetInt("HardLevelPoleAllRes");

		//вероятности выпадения ресурса грязь-колос-глина в процентах
		byte[] needRes = new byte[7] {40, 30, 30, 0, 0, 0, 0};
		// ShortInitStep1 reads only the first three entries.
		ShortInitStep1(needRes);

		// The board must be counted before ShortInitStep3, which copies these counts into the
		// required totals.
		CalculateResArea();

		ShortInitStep3();
	}

	//------------------------------------------------------------
	void Update () {
		// Init runs on the first frame after initBonus is set, then the flag drops so it runs once
		// per request.
		if (initBonus) {
			Init();
			initBonus = false;
		}

		// Showing wins over hiding when both flags are set.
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

		// Each request restarts the 0.5 s countdown.
		if (coolDownCalculateArea) {
			coolDownCalculateArea = false;

			coolDownTimer = true;
			timerCoolDown = 0.5f;
		}

		if (coolDownTimer) {
			// The countdown only proceeds while a bonus game is running; otherwise the pending
			// recount is dropped.
			if (BonusControl_P.BonusGame) {
				timerCoolDown -= Time.deltaTime;
				if (timerCoolDown <= 0f) {
					coolDownTimer = false;

					//собираем инфо по области
					CalculateResArea();
	
					// Only the required kind is checked. With phase 3 at level 2, nowLerp becomes
					// 2/3 and speedLerp 1/3, and NextLevelRes moves to level 3. At level 3,
					// nowLerp is 1 and CompleteBonus runs.
					switch (NeedRes) {
						case Flag.Dirt:
						{
							if (resDirtNumOst == 0) {
								nowLerp = (level * 1f) / (phase * 1f);
								speedLerp = 1f / (phase * 1f);
								
								if (level == phase) {
									CompleteBonus();
								}
								else {
									NextLevelRes();
								}
							}
						}
							break;

						case Flag.Corn:
						{
							if (resCornNumOst == 0) {
								nowLerp = (level * 1f) / (phase * 1f);
								speedLerp = 1f / (phase * 1f);
								
								if (level == phase) {
									CompleteBonus();
								}
								else {
									NextLevelRes();
								}
							}
						}
							break;

						case Flag.Clay:
						{
							if (resClayNumOst == 0) {
								nowLerp = (level * 1f) / (phase * 1f);
								speedLerp = 1f / (phase * 1f);
								
								if (level == phase) {
									CompleteBonus();
								}
								else {
									NextLevelRes();
								}
							}
						}
							break;
					}
				}
			}
			else {
				coolDownTimer = false;
			}
		}
	}

	//------------------------------------------------------------
	public void CloseBonus () {
		// Ends the bonus without a prize. Because bonusGive is false, the hide fade will not call
		// GiveBonus; the five-second restart countdown starts as usual.
		bonusGive = false;

		NeedRes = Flag.None;
		animationResClose = true;

		restartBonus = true;
	}

	//------------------------------------------------------------
	public void CompleteBonus () {
		// Weighted cell count: 10 dirt, 5 corn and 5 clay cells give 10 + 10 + 10 = 30.
		factorBonus = cellNumDirt + (cellNumCorn*2) + (cellNumClay*2);
		// The prize must be rolled before the hide fade, whose end calls priseCreated.GiveBonus
		// because bonusGive is set below.
		PriseCalculate();

		NeedRes = Flag.None;
		BonusControl_P.BonusGame = false;
		BonusControl_P.showHelpVopros = true;

		bonusGive = true;

		animationRes = true;
		restartBonus = true;

		// Level becomes phase + 1, the case ResPanelMovedAnchorCenter treats as the final fade-out
		// of the last icon.
		level++;

		priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);

		//обновляем уровень сложности
		hardLevel += 10;
		// Difficulty grows by 10 per completed bonus, is capped at 100, and persists for the next
		// Init.
		if (hardLevel >= 100) hardLevel = 100;
		PlayerPrefs.SetInt("HardLevelPoleAllRes", hardLevel);
	}

	//------------------------------------------------------------
	public void NextLevelRes () {
		// CalculateGatherRes needs the incremented level, since it reads bonusMassive[level - 1].
		level++;
		CalculateGatherRes(level);

		animationRes = true;
	}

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

		// Only the dark icons fade here; FadeAnimation drives the bright pictures.
		for (int i=0; i < phase; i++) {
			bonusMassive[i].pictureDark.color = new Color(1f, 1f, 1f, timerShow);
		}

		// Reaching 0 ends a hide: the prize is given only if CompleteBonus set bonusGive, and the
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
			showResource = false;
			animationRes = true;
		}
	}

	//------------------------------------------------------------
	void CalculateResArea () {
		// Counts are rebuilt from zero on every scan.
		resDirtNumOst = 0;
		resCornNumOst = 0;
		resClayNumOst = 0;

		byte IDCell = 0;

		// Walks the 6x6 board. IDcell 0, 1 and 3 count as dirt, corn and clay; any other ID is
		// ignored.
		for (int i=0; i < 6; i++) {
			for (int j=0; j < 6; j++) {
				IDCell = (byte) match3Logic.cellLine[i].cellSaveMassive[j].IDcell;

				switch (IDCell) {
					case 0:
					{
						resDirtNumOst++;
						break;
					}

					case 1:
					{
						resCornNumOst++;
						break;
					}

					case 3:
					{
						resClayNumOst++;
						break;
					}
				}
			}
		}

		//работа с игроком
		if (resDirtNum < resDirtNumOst) {
			resDirtNum = resDirtNumOst;
		}
		if (resCornNum < resCornNumOst) {
			resCornNum = resCornNumOst;
		}
		if (resClayNum < resClayNumOst) {
			resClayNum = resClayNumOst;
		}

		//все ресурсы
		resTotal = resDirtNum + resCornNum + resClayNum;
		// resMax always follows resTotal, so CalculateProgress yields 0 whenever both are
		// non-zero.
		resMax = resTotal;
	}

	//------------------------------------------------------------
	#region short init
	void ShortInitStep1 (byte[] resChance) {
		//сколько фаз
		phase = (byte) Random.Range(1, 4);

		//какие элементы?
		resDirt = resChance[0];
		// Turns the chances into cumulative bounds.
		resCorn = (byte) (resChance[1] + resDirt);
		resClay = (byte) (resChance[2] + resCorn);

		// Draws one distinct kind per phase. A roll picks the first still-free kind whose bound it
		// does not exceed, and a roll matching no free kind is repeated via i--. For example, with
		// dirt already taken, a roll of 20 picks corn.
		for (int i=0; i < phase; i++) {
			byte randes = (byte) Random.Range(1, 101);
			if (randes <= resDirt && !resDirtGate) {
				resDirtGate = true;
			}
			else if (randes <= resCorn && !resCornGate) {
				resCornGate = true;
			}
			else if (randes <= resClay && !resClayGate) {
				resClayGate = true;
			}
			else {
				i--;
			}
		}

		bonusMassive = new BonusResource_P[phase];
		resTime = new float[phase];

		// Gates are consumed in a fixed order, so the array lists dirt, then corn, then clay among
		// those picked, whatever the roll order. The gates end cleared for the next Init.
		for (int i=0; i < phase; i++) {
			if (resDirtGate) {
				resDirtGate = false;
				bonusMassive[i] = dirt;
			}
			else if (resCornGate) {
				resCornGate = false;
				bonusMassive[i] = corn;
			}
			else if (resClayGate) {
				resClayGate = false;
				bonusMassive[i] = clay;
			}
		}
	}

	//------------------------------------------------------------
	void ShortInitStep3 () {
		// Initial required totals are the counts from the scan in Init.
		resDirtNum = resDirtNumOst;
		resCornNum = resCornNumOst;
		resClayNum = resClayNumOst;

		level = 1;

		// Sets NeedRes from the first icon.
		CalculateGatherRes(level);

		PivotPosition();
		CounterReset();

		// Starts the one-second fade-in; the slide animations follow from ShowResource.
		showResource = true;
		//действия игрока в нулевое состояние
		BonusControl_P.BonusGame = true;
		BonusControl_P.calculateTimeBonus = true;
	}
	#endregion

	//------------------------------------------------------------
	void CalculateGatherRes (byte level) {
		// Compares object references against the three icon fields; if none match, NeedRes keeps
		// its previous value.
		if (bonusMassive[level - 1] == dirt) {
			NeedRes = Flag.Dirt;
		}
		else if (bonusMassive[level - 1] == corn) {
			NeedRes = Flag.Corn;
		}
		else if (bonusMassive[level - 1] == clay) {
			NeedRes = Flag.Clay;
		}
	}

	//------------------------------------------------------------
	public void PriseCalculate () {
		// Each of coin, clay, corn and flour has a one-in-four chance, and the amount scales with
		// factorBonus / 70. For example, factorBonus 35 gives factor 0.5: coin 6, clay ceil(12.5)
		// = 13, corn 10, flour ceil(1.125) = 2.
		int procent = Random.Range(1, 101);
		float factor = factorBonus / 70f;

		if (procent <= 25) {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Coin;
			priseCreated.cost = Mathf.CeilToInt(12f * factor);
		}
		else if (procent <= 50) {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Clay;
			priseCreated.cost = Mathf.CeilToInt(25f * factor);
		}
		else if (procent <= 75) {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Corn;
			priseCreated.cost = Mathf.CeilToInt(20f * factor);
		}
		else {
			PriseCreated_P.NeedRes = PriseCreated_P.Flag.Flour;
			priseCreated.cost = Mathf.CeilToInt(2.25f * factor);
		}

		// Experience is fixed at 3 for this bonus.
		priseCreated.exp = 3;
	}

	//------------------------------------------------------------
	void PivotPosition () {
		// The default branch covers a single phase; two or three icons are spread symmetrically on
		// one row at y -2.13.
		switch (phase) {
			default:
			{
				bonusMassive[0].transform.localPosition = new Vector3(0f, -2.13f, 0f);
				bonusMassive[0].PositionCenter();
				break;
			}

			case 2:
			{
				bonusMassive[0].transform.localPosition = new Vector3(-0.68f, -2.13f, 0f);
				bonusMassive[0].PositionCenter();
				bonusMassive[1].transform.localPosition = new Vector3(0.68f, -2.13f, 0f);
				bonusMassive[1].PositionCenter();
				break;
			}

			case 3:
			{
				bonusMassive[0].transform.localPosition = new Vector3(-1.4f, -2.13f, 0f);
				bonusMassive[0].PositionCenter();
				bonusMassive[1].transform.localPosition = new Vector3(0f, -2.13f, 0f);
				bonusMassive[1].PositionCenter();
				bonusMassive[2].transform.localPosition = new Vector3(1.4f, -2.13f, 0f);
				bonusMassive[2].PositionCenter();
				break;
			}
		}
	}

	//------------------------------------------------------------
	public void CounterReset () {
		prewLerp = 0f;
		nowLerp = 0f;
		// speedLerp = 2 / resTotal; for example, 20 cells give 0.1.
		speedLerp = 2f / resTotal;
		CalculateProgress();
	}

	//------------------------------------------------------------
	void CalculateProgress () {
		//прогрес бар
		float prog = (resTotal * 1f) / (resMax * 1f);
		// nowLerp = 1 - resTotal / resMax, the fraction of the total already used up.
		nowLerp = 1f - prog;
	}

	//------------------------------------------------------------
	void ResPanelClosed () {
		bool toMove = false;				//переходим на следующий ресурс
		bool exitAnim = false;				//заканчиваем анимацию
		
		// Close animation run after CloseBonus. The current level's icon fades out at three units
		// per second, about a third of a second. At level 2 or 3, the previous icon's value rises
		// at the same rate. When the current icon reaches 0, the close ends and the hide fade
		// starts.
		switch (phase) {
			case 1:
			{
				switch (level) {
					case 1:
					{
						resTime[0] -= Time.deltaTime * 3f;
						if (resTime[0] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}
				}

				// Clamping keeps resTime in 0..1, so later animations start from a valid alpha.
				resTime[0] = Mathf.Clamp01(resTime[0]);
				break;
			}

			case 2:
			{
				switch (level) {
					case 1:
					{
						resTime[0] -= Time.deltaTime * 3f;
						if (resTime[0] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}

					case 2:
					{
						resTime[0] += Time.deltaTime * 3f;
						resTime[1] -= Time.deltaTime * 3f;
						if (resTime[1] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}
				}

				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				break;
			}

			case 3:
			{
				switch (level) {
					case 1:
					{
						resTime[0] -= Time.deltaTime * 3f;
						if (resTime[0] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}

					case 2:
					{
						resTime[0] += Time.deltaTime * 3f;
						resTime[1] -= Time.deltaTime * 3f;
						if (resTime[1] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}

					case 3:
					{
						resTime[1] += Time.deltaTime * 3f;
						resTime[2] -= Time.deltaTime * 3f;
						if (resTime[2] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}
				}

				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				resTime[2] = Mathf.Clamp01(resTime[2]);
				break;
			}
		}

		// Only the current level's icon is redrawn.
		switch (phase) {
			default:
			{
				switch (level) {
					case 1:
					{
						FadeAnimation(0, resTime[0]);
						break;
					}
				}

				break;
			}

			case 2:
			{
				switch (level) {
					case 1:
					{
						FadeAnimation(0, resTime[0]);
						break;
					}
					
					case 2:
					{
						FadeAnimation(1, resTime[1]);
						break;
					}
				}
				
				break;
			}

			case 3:
			{
				switch (level) {
					case 1:
					{
						FadeAnimation(0, resTime[0]);
						break;
					}
					
					case 2:
					{
						FadeAnimation(1, resTime[1]);
						break;
					}

					case 3:
					{
						FadeAnimation(2, resTime[2]);
						break;
					}
				}
				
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
		
		// Slide animation at three units per second. For each level n up to phase, icon n-1 fades
		// in while icon n-2 fades out, and the step ends when icon n-1 is fully bright. At level
		// phase + 1, set by CompleteBonus, the last icon fades out and, with two or three phases,
		// icon 0 rises. When the last icon reaches 0, the bonus display is finished and the hide
		// fade starts.
		switch (phase) {
			case 1:
			{
				switch (level) {
					case 1:
					{
						resTime[0] += Time.deltaTime * 3f;
						if (resTime[0] >= 1f) {
							toMove = true;
						}
						break;
					}

					case 2:
					{
						resTime[0] -= Time.deltaTime * 3f;
						if (resTime[0] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}
				}

				resTime[0] = Mathf.Clamp01(resTime[0]);
				break;
			}

			case 2:
			{
				switch (level) {
					case 1:
					{
						resTime[0] += Time.deltaTime * 3f;
						if (resTime[0] >= 1f) {
							toMove = true;
						}
						break;
					}

					case 2:
					{
						resTime[0] -= Time.deltaTime * 3f;
						resTime[1] += Time.deltaTime * 3f;
						if (resTime[1] >= 1f) {
							toMove = true;
						}
						break;
					}

					case 3:
					{
						resTime[0] += Time.deltaTime * 3f;
						resTime[1] -= Time.deltaTime * 3f;
						if (resTime[1] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}
				}

				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				break;
			}

			case 3:
			{
				switch (level) {
					case 1:
					{
						resTime[0] += Time.deltaTime * 3f;
						if (resTime[0] >= 1f) {
							toMove = true;
						}
						break;
					}

					case 2:
					{
						resTime[0] -= Time.deltaTime * 3f;
						resTime[1] += Time.deltaTime * 3f;
						if (resTime[1] >= 1f) {
							toMove = true;
						}
						break;
					}

					case 3:
					{
						resTime[1] -= Time.deltaTime * 3f;
						resTime[2] += Time.deltaTime * 3f;
						if (resTime[2] >= 1f) {
							toMove = true;
						}
						break;
					}

					case 4:
					{
						resTime[0] += Time.deltaTime * 3f;
						resTime[2] -= Time.deltaTime * 3f;
						if (resTime[2] <= 0f) {
							toMove = true;
							exitAnim = true;
						}
						break;
					}
				}
				
				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				resTime[2] = Mathf.Clamp01(resTime[2]);
				break;
			}
		}

		// Applies the new values to the icons touched at this level.
		switch (phase) {
			default:
			{
				switch (level) {
					case 1:
					{
						FadeAnimation(0, resTime[0]);
						break;
					}
					
					case 2:
					{
						FadeAnimation(0, resTime[0]);
						break;
					}
				}
				
				break;
			}

			case 2:
			{
				switch (level) {
					case 1:
					{
						FadeAnimation(0, resTime[0]);
						FadeAnimation(1, resTime[1]);
						break;
					}
					
					case 2:
					{
						FadeAnimation(0, resTime[0]);
						FadeAnimation(1, resTime[1]);
						break;
					}

					case 3:
					{
						FadeAnimation(1, resTime[1]);
						break;
					}
				}
				
				break;
			}

			case 3:
			{
				switch (level) {
					case 1:
					{
						FadeAnimation(0, resTime[0]);
						FadeAnimation(1, resTime[1]);
						FadeAnimation(2, resTime[1]);
						break;
					}
					
					case 2:
					{
						FadeAnimation(0, resTime[0]);
						FadeAnimation(1, resTime[1]);
						break;
					}
					
					case 3:
					{
						FadeAnimation(1, resTime[1]);
						FadeAnimation(2, resTime[2]);
						break;
					}

					case 4:
					{
						FadeAnimation(2, resTime[2]);
						break;
					}
				}
				
				break;
			}
		}

		// toMove only stops the slide; exitAnim, set at the final level, also starts the hide
		// fade.
		if (toMove) animationRes = false;
		if (exitAnim) hideResource = true;
	}
	
	//------------------------------------------------------------
	void FadeAnimation (byte IDRes, float lerp) {
		// Cross-fades each icon. The bright picture and optional item take lerp as alpha, and the
		// dark picture takes 1 - lerp, so lerp 0.25 shows the bright picture at 25% over the dark
		// one at 75%.
		bonusMassive[IDRes].picture.color = new Color(1f, 1f, 1f, lerp);
		bonusMassive[IDRes].pictureDark.color = new Color(1f, 1f, 1f, 1f - lerp);

		if (bonusMassive[IDRes].item != null) {
			bonusMassive[IDRes].item.color = new Color(1f, 1f, 1f, lerp);
		}
	}
}
