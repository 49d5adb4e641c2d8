/*
 * Runs one resource bonus round as flag-driven state machines in Update. Setting initBonus or
 * initBonusTutorial picks one to three resource slots and sizes each slot's target from a
 * difficulty level stored in PlayerPrefs. It then prices a prize in PriseCreated_F from those
 * targets and fades the slots in. As level advances, each slot's info panel slides open while the
 * previous one collapses. CompleteBonus raises the difficulty, fades out and hands over the prize,
 * while CloseBonus collapses the panel with no prize; both end with a five-second wait before
 * BonusControl_F.setBonus is raised.
 */
using UnityEngine;

public class BonusLogicRes_F : MonoBehaviour {

	public enum Flag
	{
		None,
		Grass,
		Log,
		Eat
	}
	/// <summary>
	/// Resource the player must gather for the current slot, set by CalculateGatherRes and reset to
	/// None on close or completion; it also picks which counter AnimationRes pops.
	/// </summary>
	public Flag NeedRes;

	/// <summary>
	/// phase is the slot count, 1 to 3. level is the 1-based current slot and reaches phase + 1
	/// after CompleteBonus on the last slot, which the panel animation treats as its closing step.
	/// </summary>
	public byte phase, level;
	private bool  resGrassGate, resLogGate, resEatGate;
	/// <summary>
	/// Chosen slots, always ordered grass, then log, then eat, whatever the draw order; resTime
	/// holds each slot's panel progress clamped to 0..1, where 0 is collapsed and 1 is open.
	/// </summary>
	public BonusResource_F[] bonusMassive;
	public float[] resTime;

	private float timeDelay = 5f;
	private byte resGrass, resLog, resEat;

	public int resGrassNum;
	public int resLogNum;
	public int resEatNum;

	public int resGrassNumOst;
	public int resLogNumOst;
	public int resEatNumOst;

	/// <summary>
	/// Difficulty read from and saved to PlayerPrefs; CompleteBonus adds 7 and caps it at 63.
	/// </summary>
	public int hardLevel;
	public int factorBonus;

	public int resTotal;
	public int resMax;

	public BonusResource_F grass;
	public BonusResource_F log;
	public BonusResource_F eat;

	private bool showResource = false;
	private float timerShow = 0f;
	private bool hideResource = false;
	private bool animationRes = false;
	private bool animationResClose = false;
	public bool initBonus = false;
	public bool initBonusTutorial = false;
	private bool restartBonus = false;
	public PriseCreated_F priseCreated;
	private bool bonusGive = false;

	//progress bar
	public float prewLerp;
	/// <summary>
	/// nowLerp is the gathered fraction, 1 - resTotal / resMax; CounterReset sets speedLerp to 2 /
	/// resTotal, so a resTotal of 100 gives 0.02.
	/// </summary>
	public float nowLerp;
	public float speedLerp;
	public AnimationCurve jellyAnim;
	private float timer = 0f;
	public bool animationUpdateStart = false;
	private bool animationUpdate = false;
	private TextMesh currentText;
	private byte addExp = 0;

	void Awake(){
	}

	/// <summary>
	/// Tutorial variant: resChance puts every roll in the log band, so the first slot is always
	/// log, and every listed target is 50.
	/// </summary>
	void InitTutorial(){
		hardLevel = PlayerPrefs.GetInt("HardLevelForestRes");
		
		byte[] resChance = {0, 100, 0, 0, 0, 0, 0};
		
		
		ShortInitStep1(resChance);
		
		resLogNum = 0;
		int[] countRes = {50, 50, 50, 50, 50, 50, 50, 50};
		
		resLogNum = ShortInitStep2Res(log, countRes);
		
		ShortInitStep3();
	}

	void Init(){
		hardLevel = PlayerPrefs.GetInt("HardLevelForestRes");

		// Example: hardLevel 63 gives ceil(5.67) = 6, then (6 + 1) / 2 = 3.5, which the byte cast
		// truncates to 3; hardLevel 0 gives 0.
		addExp = (byte)((Mathf.CeilToInt((float)hardLevel/100f * 9f) + 1f) / 2f);

		byte[] resChance = {45, 30, 25, 0, 0, 0, 0};


		ShortInitStep1(resChance);

		resGrassNum = 0;
		resLogNum  = 0;
		resEatNum  = 0;

		//кол-во травы
		int[] countRes = {50, 75, 100, 125, 150, 200, 250, 300, 350, 400};

		resGrassNum = ShortInitStep2Res(grass, countRes);
		
		countRes = new int[] {25, 50, 75, 90, 105, 120, 135, 150, 190, 225};
		
		resLogNum = ShortInitStep2Res(log, countRes);
		
		countRes = new int[] {25, 35, 45, 55, 65, 75, 85, 95, 105, 115};
		
		resEatNum = ShortInitStep2Res(eat, countRes);

		ShortInitStep3();
	}

	void ShortInitStep1(byte[] resChance){
		// Integer Random.Range excludes its upper bound, so this is 1 to 3.
		phase = (byte)Random.Range(1, 4);

		if(!DiscriptionForest.accessBonus)
			phase = 1;

		// Turns the percentages into cumulative bounds: with 45, 30 and 25 they are 45, 75 and
		// 100.
		resGrass = resChance[0];
		resLog   = (byte)(resChance[1] + resGrass);
		resEat    = (byte)(resChance[2] + resLog);

		// Each roll takes the first untaken type whose bound is at least the roll, so a roll of 30
		// with grass already taken falls through to log. A roll matching no untaken type repeats
		// the iteration through i--.
		for (int i = 0; i < phase; i++) {//определяем какие ресурсы будут даны в конкретном бонусе
			int randRes = Random.Range(1, 101);
			if(randRes <= resGrass && !resGrassGate)
				resGrassGate = true;
			else
				if(randRes <= resLog && !resLogGate)
					resLogGate = true;
				else
					if(randRes <= resEat && !resEatGate)
						resEatGate = true;
					else
						i--;
		}

		bonusMassive = new BonusResource_F[phase];
		resTime = new float[phase];
		
		// Fills the slots in fixed grass, log, eat order and clears each gate as it is used, so
		// the next draw starts clean.
		for (int i = 0; i < phase; i++) {//получаем тип необходимых очков бонуса на будущие время
			if(resGrassGate){
				resGrassGate = false;
				bonusMassive[i] = grass;
			}
			else
				if(resLogGate){
					resLogGate = false;
					bonusMassive[i] = log;
				}
				else
					if(resEatGate){
						resEatGate = false;
						bonusMassive[i] = eat;
					}
		}
	}

	/// <summary>
	/// Returns the target for the given resource, or 0 when it has no slot; each type occupies at
	/// most one slot, so the last match is the only one.
	/// </summary>
	int ShortInitStep2Res(BonusResource_F resourse, int[] countRes){
		int res_num = 0;
		
		for (int i = 0; i < phase; i++) {
			if(bonusMassive[i] == resourse){
				// The upper bound is exclusive: hardLevel 21 gives ceil(2.94) = 3, so the roll is
				// 1 or 2, and grass in Init gets 50 or 75. At the cap of 63 the roll reaches at
				// most 8.
				switch(Random.Range(1, Mathf.CeilToInt((float)hardLevel/100f * 14f))){
				case 1: res_num = countRes[0]; break;
				default: res_num = countRes[0]; break;
				case 2: res_num = countRes[1]; break;
				case 3: res_num = countRes[2]; break;
				case 4: res_num = countRes[3]; break;
				case 5: res_num = countRes[4]; break;
				case 6: res_num = countRes[5]; break;
				case 7: res_num = countRes[6]; break;
				case 8: res_num = countRes[7]; break;
				case 9: res_num = countRes[8]; break;
				case 10: res_num = countRes[9]; break;
				}
			}
		}

		return res_num;
	}

	/// <summary>
	/// Shared ending of both inits: it starts at slot 1, prices the prize, places and hides the
	/// slots and fills the counters. It then starts the fade-in and tells BonusControl_F that a
	/// bonus is running.
	/// </summary>
	void ShortInitStep3(){
		resGrassNumOst = resGrassNum;
		resLogNumOst   = resLogNum;
		resEatNumOst   = resEatNum;
		
		level = 1;

		CalculateGatherRes(level);

		// Log and eat count double: grass 50, log 25 and eat 25 give 150.
		factorBonus = resGrassNum + (resLogNum*2) + (resEatNum*2);

		PriseCalculate();

		PivotPosition();

		CounterReset();
		
		showResource = true;
		BonusControl_F.BonusGame = true;
		BonusControl_F.calculateTimeBonus = true;
	}
	
	
	void Update () {
		if(initBonusTutorial){
			InitTutorial();
			initBonusTutorial = false;
		}

		if(initBonus){ 
			Init(); 
			initBonus = false;
		}

		if(showResource){
			ShowResource(true);
		}
		else
			if(hideResource){
				ShowResource(false);
			}

		if(animationRes){
			ResPanelMovedAnchorCenter();
		}

		if(animationResClose){
			ResPanelClosed();
		}


		if(restartBonus){
			// Five-second pause after closing or completing before a new bonus is requested; the
			// delay is restored for the next round.
			timeDelay -= Time.deltaTime;
			if(timeDelay <= 0f){
				timeDelay = 5f;
				restartBonus = false;
				BonusControl_F.setBonus = true;
			}
		}



		//animation res

		if(animationUpdateStart){
			animationUpdateStart = false;
			timer = 0f;
			animationUpdate = true;
			switch(NeedRes){
				case Flag.Grass: currentText = grass.counter; break;
				case Flag.Log: currentText = log.counter; break;
				case Flag.Eat: currentText = eat.counter; break;
			}
		}

		if(animationUpdate){
			AnimationRes();
		}
	}

	void PivotPosition(){
		// Lays the slots out on y -2.13: one centered, two at ±0.68, or three at -1.4, 0 and 1.4.
		// PositionCenter then hides each slot.
		switch(phase){
		default: 
			bonusMassive[0].transform.localPosition = new Vector3(0, -2.13f, 0);
			bonusMassive[0].PositionCenter();
			break;
		case 2: 
			bonusMassive[0].transform.localPosition = new Vector3(-0.68f, -2.13f, 0);
			bonusMassive[0].PositionCenter();
			bonusMassive[1].transform.localPosition = new Vector3(0.68f, -2.13f, 0);
			bonusMassive[1].PositionCenter();
			break;
		case 3: 
			bonusMassive[0].transform.localPosition = new Vector3(-1.4f, -2.13f, 0);
			bonusMassive[0].PositionCenter();
			bonusMassive[1].transform.localPosition = new Vector3(0, -2.13f, 0);
			bonusMassive[1].PositionCenter();
			bonusMassive[2].transform.localPosition = new Vector3(1.4f, -2.13f, 0);
			bonusMassive[2].PositionCenter();
			break;
		}
	}

	public void PriseCalculate(){
		// A 1..100 roll picks the prize type in quarters, and its cost scales with factorBonus /
		// 70, rounded up. With factorBonus 150 an Eat prize costs ceil(9 × 2.143) = 20 and a
		// Lumber prize ceil(2 × 2.143) = 5.
		int GetPrise = Random.Range(1, 101);
		float Factor = (float)factorBonus / 70f;

		if(GetPrise <= 25){ PriseCreated_F.NeedRes = PriseCreated_F.Flag.Coin; priseCreated.cost = Mathf.CeilToInt((float)7 * Factor); }
			else
				if(GetPrise <= 50){ PriseCreated_F.NeedRes = PriseCreated_F.Flag.Eat; priseCreated.cost = Mathf.CeilToInt((float)9 * Factor); }
					else
						if(GetPrise <= 75){ PriseCreated_F.NeedRes = PriseCreated_F.Flag.Log; priseCreated.cost = Mathf.CeilToInt((float)12 * Factor); }
							else
							{ PriseCreated_F.NeedRes = PriseCreated_F.Flag.Lumber; priseCreated.cost = Mathf.CeilToInt((float)2 * Factor); }

		priseCreated.exp = addExp;
	}

	public void CounterCalculate(){
		grass.counter.text = string.Empty + resGrassNumOst;
		log.counter.text = string.Empty + resLogNumOst;
		eat.counter.text = string.Empty + resEatNumOst;
		
		CalculateProgress();
	}

	void CalculateProgress(){
		float progressLerp = ((float)resTotal*1f) / ((float)resMax*1f);
		nowLerp = 1f - progressLerp;
	}
	
	public void CloseBonus(){
		// Abandons the round without a prize: the panel collapses through ResPanelClosed, then
		// fades out, and the restart countdown begins.
		NeedRes = Flag.None; bonusGive = false;
		animationResClose = true; restartBonus = true;
	}

	public void CompleteBonus(){		
		// Finishes the round: bonusGive lets ShowResource hand over the prize after fade-out. When
		// the last slot was active, the level increment makes ResPanelMovedAnchorCenter run its
		// closing step.
		NeedRes = Flag.None; BonusControl_F.BonusGame = false; BonusControl_F.showHelpVopros = true;
		bonusGive = true;
		animationRes = true; restartBonus = true;
		level++;

		priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);
		// Each completion adds 7 difficulty, capped at 63, and saves it for the next Init.
		hardLevel += 7;
		if(hardLevel >= 63) hardLevel = 63;
		PlayerPrefs.SetInt("HardLevelForestRes", hardLevel);
	}

	public void CounterReset(){
		resGrassNumOst = resGrassNum;
		resLogNumOst = resLogNum;
		resEatNumOst = resEatNum;
		
		resTotal = resGrassNum + resLogNum + resEatNum; resMax = resTotal;

		// Without bonus access, the log target counts logs already held: with DATAForest.resLog at
		// 20 and a target of 50, 30 remain and nowLerp starts at 0.4.
		if(!DiscriptionForest.accessBonus)
		{
			resLogNumOst = 50 - DATAForest.resLog;
			resTotal -= DATAForest.resLog;
		}
		
		prewLerp = 0f;
		nowLerp = 0f;
		speedLerp = 2f / resTotal;

		if(!DiscriptionForest.accessBonus)
		{
			float progressLerp = ((float)resTotal*1f) / ((float)resMax*1f);
			nowLerp = 1f - progressLerp;
		}
		
		CounterCalculate();
	}

	void CalculateGatherRes(byte level){
		if(bonusMassive[level - 1] == grass) NeedRes = Flag.Grass;
			else
				if(bonusMassive[level - 1] == log) NeedRes = Flag.Log;
					else
						if(bonusMassive[level - 1] == eat) NeedRes = Flag.Eat;
	}

	/// <summary>
	/// Fades all slot pictures over one second; timerShow is clamped so it stops exactly at 0 or 1,
	/// which the equality checks below rely on.
	/// </summary>
	void ShowResource(bool showOrHideRes){
		if(showOrHideRes)
			timerShow += Time.deltaTime;
		else
			timerShow -= Time.deltaTime;
		

		timerShow = Mathf.Clamp01(timerShow);

		for (int i = 0; i < phase; i++) {
			bonusMassive[i].picture.color = new Color(1f, 1f, 1f, timerShow);
		}

		// Fully hidden: the prize is given only for a completed round with bonus access, and the
		// progress bar is reset in both cases.
		if(timerShow == 0f){
			hideResource = false;

			if(bonusGive)
				if(DiscriptionForest.accessBonus)
					priseCreated.GiveBonus();

			BonusControl_F.ResetProgressBar = true;

			prewLerp = 0f;
			nowLerp = 0f;
		}
		else
		if(timerShow == 1f){
			showResource = false;

			animationRes = true;

			bonusMassive[0].ShowInfo();
		}
	}



	/// <summary>
	/// Collapses the active slot's panel at 3 units per second, about a third of a second. At later
	/// levels the previous slot's value climbs back to 1, but only to drive the slot positions.
	/// Reaching 0 stops this animation and starts the fade-out.
	/// </summary>
	void ResPanelClosed(){
		bool closeRes = false;
		bool hideRes = false;

		switch(phase){
		case 1:  
				 switch(level){
				case 1: resTime[0] -= Time.deltaTime * 3f; if(resTime[0] <= 0){ closeRes = true; hideRes = true; } break;
				}

			resTime[0] = Mathf.Clamp01(resTime[0]);
			break;
		case 2: 
				switch(level){
				case 1: resTime[0] -= Time.deltaTime * 3f; if(resTime[0] <= 0){ closeRes = true; hideRes = true; } break;
				case 2: resTime[0] += Time.deltaTime * 3f; resTime[1] -= Time.deltaTime * 3f; if(resTime[1] <= 0){ closeRes = true; hideRes = true; } break;
				}

			resTime[0] = Mathf.Clamp01(resTime[0]); resTime[1] = Mathf.Clamp01(resTime[1]);
			break;
		case 3: 
				switch(level){
				case 1: resTime[0] -= Time.deltaTime * 3f; if(resTime[0] <= 0){ closeRes = true; hideRes = true; } break;
				case 2: resTime[0] += Time.deltaTime * 3f; resTime[1] -= Time.deltaTime * 3f; if(resTime[1] <= 0){ closeRes = true; hideRes = true; } break;
				case 3: resTime[1] += Time.deltaTime * 3f; resTime[2] -= Time.deltaTime * 3f; if(resTime[2] <= 0){ closeRes = true; hideRes = true; } break;
				}

			resTime[0] = Mathf.Clamp01(resTime[0]); resTime[1] = Mathf.Clamp01(resTime[1]); resTime[2] = Mathf.Clamp01(resTime[2]);
			break;
		}

		switch(phase){
		default: 
				switch(level){
				case 1: FadeAnimation(0, resTime[0]);break;
				}
			break;
		case 2: 
				switch(level){
				case 1: bonusMassive[0].transform.localPosition = new Vector3(-0.68f + (resTime[0] * 0.04f), -2.13f, 0);FadeAnimation(0, resTime[0]);
					bonusMassive[1].transform.localPosition = new Vector3(0.68f + (resTime[0] * .37f), -2.13f, 0);
					break;
				case 2: bonusMassive[0].transform.localPosition = new Vector3(-1.05f + (resTime[0] * .37f), -2.13f, 0);
					bonusMassive[1].transform.localPosition = new Vector3(0.64f + (resTime[0] * 0.04f), -2.13f, 0);FadeAnimation(1, resTime[1]);
					break;
				}
			break;
		case 3: 
				switch(level){
				case 1: bonusMassive[0].transform.localPosition = new Vector3(-1.4f + (resTime[0] * .15f), -2.13f, 0);FadeAnimation(0, resTime[0]);
					bonusMassive[1].transform.localPosition = new Vector3(resTime[0] * .37f, -2.13f, 0);
					bonusMassive[2].transform.localPosition = new Vector3(1.4f + (resTime[0] * .17f), -2.13f, 0);
					break;
				case 2: bonusMassive[0].transform.localPosition = new Vector3(-1.55f + (resTime[0] * .15f), -2.13f, 0);
					bonusMassive[1].transform.localPosition = new Vector3(-0.04f + (resTime[0] * 0.04f), -2.13f, 0);FadeAnimation(1, resTime[1]);
					bonusMassive[2].transform.localPosition = new Vector3(1.57f - (resTime[0] * .17f), -2.13f, 0);
					break;
				case 3: bonusMassive[0].transform.localPosition = new Vector3(-1.55f + (resTime[1] * .15f), -2.13f, 0);
					bonusMassive[1].transform.localPosition = new Vector3(-0.31f + (resTime[1] * .31f), -2.13f, 0);
					bonusMassive[2].transform.localPosition = new Vector3(1.21f + (resTime[1] * .19f), -2.13f, 0);FadeAnimation(2, resTime[2]);
					break;
				}
			break;
		}

		if(closeRes)
			animationResClose = false;
		if(hideRes)
			hideResource = true;
	}

	/// <summary>
	/// At each level it opens slot level - 1 while collapsing the previous one, at 3 units per
	/// second, and the position offsets scale with the same values. At level phase + 1 it collapses
	/// the last slot and then starts the fade-out. With two slots, level 1 opens slot 0, level 2
	/// swaps to slot 1 and level 3 closes.
	/// </summary>
	void ResPanelMovedAnchorCenter(){
		bool moveRes = false;
		bool hideRes = false;
		switch(phase){
		case 1:  
			switch(level){
			case 1: resTime[0] += Time.deltaTime * 3f; if(resTime[0] >= 1){ moveRes = true; } break;
			case 2: resTime[0] -= Time.deltaTime * 3f; if(resTime[0] <= 0){ moveRes = true; hideRes = true; } break;
			}
			
			resTime[0] = Mathf.Clamp01(resTime[0]);
			break;
		case 2: 
			switch(level){
			case 1: resTime[0] += Time.deltaTime * 3f; if(resTime[0] >= 1){ moveRes = true; } break;
			case 2: resTime[0] -= Time.deltaTime * 3f; resTime[1] += Time.deltaTime * 3f; if(resTime[1] >= 1){ moveRes = true; } break;
			case 3: resTime[0] += Time.deltaTime * 3f; resTime[1] -= Time.deltaTime * 3f; if(resTime[1] <= 0){ moveRes = true; hideRes = true; } break;
			}
			
			resTime[0] = Mathf.Clamp01(resTime[0]); resTime[1] = Mathf.Clamp01(resTime[1]);
			break;
		case 3: 
			switch(level){
			case 1: resTime[0] += Time.deltaTime * 3f; if(resTime[0] >= 1){ moveRes = true; } break;
			case 2: resTime[0] -= Time.deltaTime * 3f; resTime[1] += Time.deltaTime * 3f; if(resTime[1] >= 1){ moveRes = true; } break;
			case 3: resTime[1] -= Time.deltaTime * 3f; resTime[2] += Time.deltaTime * 3f; if(resTime[2] >= 1){ moveRes = true; } break;
			case 4: resTime[0] += Time.deltaTime * 3f; resTime[2] -= Time.deltaTime * 3f; if(resTime[2] <= 0){ moveRes = true; hideRes = true; } break;
			}
			
			resTime[0] = Mathf.Clamp01(resTime[0]); resTime[1] = Mathf.Clamp01(resTime[1]); resTime[2] = Mathf.Clamp01(resTime[2]);
			break;
		}
		
		switch(phase){
		default: 
			switch(level){
			case 1: FadeAnimation(0, resTime[0]);
				break;
			case 2: FadeAnimation(0, resTime[0]);
				break;
			}
			break;
		case 2: 
			switch(level){
			case 1: bonusMassive[0].transform.localPosition = new Vector3(-0.68f + (resTime[0] * 0.04f), -2.13f, 0);FadeAnimation(0, resTime[0]);
				bonusMassive[1].transform.localPosition = new Vector3(0.68f + (resTime[0] * .37f), -2.13f, 0);FadeAnimation(1, resTime[1]);
				break;
			case 2: bonusMassive[0].transform.localPosition = new Vector3(-0.64f - (resTime[1] * .41f), -2.13f, 0);FadeAnimation(0, resTime[0]);
				bonusMassive[1].transform.localPosition = new Vector3(0.94f - (resTime[1] * 0.30f), -2.13f, 0);FadeAnimation(1, resTime[1]);
				break;
			case 3: bonusMassive[0].transform.localPosition = new Vector3(-1.05f + (resTime[0] * .37f), -2.13f, 0);
				bonusMassive[1].transform.localPosition = new Vector3(0.64f + (resTime[0] * 0.04f), -2.13f, 0);FadeAnimation(1, resTime[1]);
				break;
			}
			break;
		case 3: 
			switch(level){
			case 1: bonusMassive[0].transform.localPosition = new Vector3(-1.4f + (resTime[0] * .15f), -2.13f, 0);FadeAnimation(0, resTime[0]);
				bonusMassive[1].transform.localPosition = new Vector3(resTime[0] * .37f, -2.13f, 0);FadeAnimation(1, resTime[1]);
				bonusMassive[2].transform.localPosition = new Vector3(1.4f + (resTime[0] * .17f), -2.13f, 0);FadeAnimation(2, resTime[1]);
				break;
			case 2: bonusMassive[0].transform.localPosition = new Vector3(-1.25f - (resTime[1] * .30f), -2.13f, 0);FadeAnimation(0, resTime[0]);
				bonusMassive[1].transform.localPosition = new Vector3(0.37f - (resTime[1] * .41f), -2.13f, 0);FadeAnimation(1, resTime[1]);
				break;
			case 3: 
				bonusMassive[1].transform.localPosition = new Vector3(-0.04f - (resTime[2] * .27f), -2.13f, 0);FadeAnimation(1, resTime[1]);
				bonusMassive[2].transform.localPosition = new Vector3(1.57f - (resTime[2] * .36f), -2.13f, 0);FadeAnimation(2, resTime[2]);
				break;
			case 4: bonusMassive[0].transform.localPosition = new Vector3(-1.55f + (resTime[0] * .15f), -2.13f, 0);
				bonusMassive[1].transform.localPosition = new Vector3(-0.31f + (resTime[0] * .31f), -2.13f, 0);
				bonusMassive[2].transform.localPosition = new Vector3(1.21f + (resTime[0] * .19f), -2.13f, 0);FadeAnimation(2, resTime[2]);
				break;
			}
			break;
		}


		if(moveRes)
			animationRes = false;
		if(hideRes)
			hideResource = true;
	}

	/// <summary>
	/// Opens a slot's panel as lerp goes from 0 to 1: the picture slides left by up to 0.19, the
	/// plane slides right and stretches to full width, and the plane and counter fade in.
	/// </summary>
	void FadeAnimation(byte IDRes, float lerp){
					bonusMassive[IDRes].picture.transform.localPosition = new Vector3(-0.19f * lerp, 0f, 0f);
					bonusMassive[IDRes].plane.transform.localPosition = new Vector3(0.27f * lerp, -0.02f, 0);
					bonusMassive[IDRes].counter.transform.localPosition = new Vector3(0.3f * lerp, -0.085f, 0f);
					bonusMassive[IDRes].plane.transform.localScale = new Vector3(lerp, 1f, 1f);
					bonusMassive[IDRes].counter.color = new Color(1f, 0.89f, 0.58f, lerp);
					bonusMassive[IDRes].plane.color = new Color(1f, 1f, 1f, lerp);
	}

	/// <summary>
	/// Moves to the next slot; it only fits while level &lt; phase, since CalculateGatherRes
	/// indexes bonusMassive by level - 1.
	/// </summary>
	public void NextLevelRes(){
		level++;

		CalculateGatherRes(level);

		animationRes = true;
	}

	/// <summary>
	/// Pops the counter in about 0.29 seconds, as timer rises 3.5 per second. It scales the text by
	/// 1 plus the curve value, so 0.345 gives 1.345, and shifts it down by the curve value / 17.25.
	/// The base position matches an open panel's counter.
	/// </summary>
	public void AnimationRes(){
		if(currentText != null){
			timer += Time.deltaTime*3.5f;
			
			if(timer > 1f)
				timer = 1f;
			
			float scale = jellyAnim.Evaluate(timer);
			float offsetPos = scale/17.25f;
			currentText.transform.localScale = new Vector3(scale + 1f, scale + 1f, 1f);
			currentText.transform.localPosition = new Vector3(0.3f, -0.085f - offsetPos, 0f);
			
			if(timer >= 1f){
				animationUpdate = false;
				currentText = null;
			}
		}
	}
}
