/*
 * Runs a timed bonus round in which the player must gather one to three randomly chosen mine
 * resources in turn, each with a rolled target count. Init or InitTutorial is triggered by a flag
 * read in Update and runs the same three steps. Step 1 picks the resource slots from a chance
 * table set by DATAMine.build_geolog. Step 2 rolls each slot's count from a table indexed by the
 * saved difficulty. Step 3 computes the prize, lays out the icons and resets counters and
 * progress. Update then drives every fade and slide animation from the shared phase, level and
 * resTime state, while CompleteBonus, CloseBonus and NextLevelRes advance or end the round.
 */
using UnityEngine;
using UnityEngine.UI;

public class BonusLogicRes_M : MonoBehaviour {

	/// <summary>
	/// Which resource the round currently asks for; CalculateGatherRes sets it from the slot at
	/// index level-1, and Update uses it to pick the counter text to animate.
	/// </summary>
	public enum Flag : int
	{
		None,
		Sand,
		Clay,
		Stone,
		Coal,
		MetalOre,
		GoldOre,
		Diamond
	}

	//Индивидуальный бонус-флаг
	public Flag NeedRes = Flag.None;
	//Фаза
	public byte phase;
	//Стадия
	public byte level;
	//Шанс генератора
	bool resSandGate = false;
	bool resClayGate = false;
	bool resStoneGate = false;
	bool resCoalGate = false;
	bool resMetalOreGate = false;
	bool resGoldOreGate = false;
	bool resDiamondGate = false;

	/// <summary>
	/// Resource slots in display order, sized to phase by ShortInitStep1; each entry is one of the
	/// seven resource components below, and no resource appears twice.
	/// </summary>
	public BonusResource_M[] bonusMassive;
	/// <summary>
	/// Per-slot panel open amount, kept in 0..1 by the animation methods and passed to
	/// FadeAnimation as its lerp value.
	/// </summary>
	public float[] resTime;
	/// <summary>
	/// Cumulative roll thresholds out of 100, filled by ShortInitStep1 from the chance table.
	/// </summary>
	byte resSand = 0;
	byte resClay = 0;
	byte resStone = 0;
	byte resCoal = 0;
	byte resMetalOre = 0;
	byte resGoldOre = 0;
	byte resDiamond = 0;

	//Доступное ресурсов
	public int resSandNum = 0;
	public int resClayNum = 0;
	public int resStoneNum = 0;
	public int resCoalNum = 0;
	public int resMetalOreNum = 0;
	public int resGoldOreNum = 0;
	public int resDiamondNum = 0;

	/// <summary>
	/// Remaining amount to gather per resource, reset to the rolled totals by ShortInitStep3 and
	/// CounterReset and shown by CounterCalculate.
	/// </summary>
	public int resSandNumOst = 0;
	public int resClayNumOst = 0;
	public int resStoneNumOst = 0;
	public int resCoalNumOst = 0;
	public int resMetalOreNumOst = 0;
	public int resGoldOreNumOst = 0;
	public int resDiamondNumOst = 0;

	/// <summary>
	/// Saved difficulty under the PlayerPrefs key "HardLevelMineRes"; CompleteBonus raises it by 10
	/// up to 100, and it scales both the count roll and addExp.
	/// </summary>
	public int hardLevel;
	//Фактор бонуса
	public int factorBonus;
	//Реальный остаток
	public int resTotal;
	//Максимальный остаток
	public int resMax;

	public BonusResource_M sand;
	public BonusResource_M clay;
	public BonusResource_M stone;
	public BonusResource_M coal;
	public BonusResource_M metalOre;
	public BonusResource_M goldOre;
	public BonusResource_M diamond;

	/// <summary>
	/// showResource and hideResource make Update fade the slot icons in or out through
	/// ShowResource; the two animation flags drive the panel slide methods.
	/// </summary>
	bool showResource = false;
	/// <summary>
	/// Icon fade progress, clamped to 0..1 and changed by one unit per second, so a full fade takes
	/// one second.
	/// </summary>
	float timerShow = 0f;
	bool hideResource = false;
	bool animationRes = false;
	bool animationResClose = false;

	//Запуск бонуса
	public bool initBonus = false;
	public bool initBonusTutorial = false;

	/// <summary>
	/// When set, Update counts timeDelay down from 5 seconds and then sets BonusControl_M.setBonus,
	/// resetting the delay to 5.
	/// </summary>
	bool restartBonus = false;
	float timeDelay = 5f;

	//Данные о призе
	public PriseCreated_M priseCreated;

	/// <summary>
	/// Set only by CompleteBonus; when the icons finish fading out, ShowResource hands over the
	/// prize only if this is true, so a closed bonus gives nothing.
	/// </summary>
	bool bonusGive = false;

	//Прогресс бара
	public float prewLerp = 0f;
	/// <summary>
	/// Progress bar target, computed as 1 minus the fraction of resTotal still left.
	/// </summary>
	public float nowLerp = 0f;
	public float speedLerp = 0f;

	public AnimationCurve jellyAnim;
	/// <summary>
	/// Progress of the counter pop animation, reset to 0 when animationUpdateStart is consumed.
	/// </summary>
	private float timer;
	public bool animationUpdateStart = false;
	bool animationUpdate = false;
	/// <summary>
	/// Counter of the resource being animated; cleared when the pop animation ends.
	/// </summary>
	TextMesh currentText;
	/// <summary>
	/// Experience given with the prize, derived from hardLevel in Init and copied into priseCreated
	/// by PriseCalculate.
	/// </summary>
	byte addExp;
	void Awake() { }
	
	/// <summary>
	/// Tutorial setup: the table gives the whole chance to index 1, which ShortInitStep1 reads as
	/// stone, so every slot roll is stone and only the stone count is rolled, from a flat table of
	/// 35.
	/// </summary>
	void InitTutorial()
	{
		hardLevel = PlayerPrefs.GetInt("HardLevelMineRes");
		byte[] resChanse = new byte[7] { 0, 100, 0, 0, 0, 0, 0 };
		ShortInitStep1(resChanse);
		resStoneNum = 0;
		int[] countRes;
		//Инициализация резов
		
		
		countRes = new int[8] { 35, 35, 35, 35, 35, 35, 35, 35 };
		resStoneNum = ShortInitStep2Res(stone, countRes);

		ShortInitStep3();
	}

	/// <summary>
	/// Regular setup. The chance table depends on the building value, and higher values unlock
	/// coal, metal ore, gold ore and diamond counts.
	/// </summary>
	void Init () {
		hardLevel = PlayerPrefs.GetInt("HardLevelMineRes");
		// Maps difficulty 0..100 to a small experience value: hardLevel 50 gives ceil(4.5)=5, then
		// (5+1)/2=3; hardLevel 100 gives ceil(9)=9, then 10/2=5; hardLevel 0 gives 1/2=0.
		addExp = (byte)((Mathf.CeilToInt((hardLevel/100f)*9)+1)/2);
		byte[] resChanse;
		// Each table holds percent chances in the order read by ShortInitStep1 (sand, stone, clay,
		// coal, metal ore, gold ore, diamond). Every table sums to 100, so any roll from 1 to 100
		// lands inside it.
		switch (DATAMine.build_geolog)
		{
			//CAVE
			case 0:
				resChanse = new byte[7] { 45, 30, 25, 0, 0, 0, 0 };
				break;
			//HOUSE
			case 1:
				 resChanse = new byte[7] { 40, 30, 30, 0, 0, 0, 0 };
				break;
			//STATE-HOTEL
			case 2:
				 resChanse = new byte[7] { 25, 25, 25, 25, 0, 0, 0 };
				break;
			//MERCHANT
			case 3:
				 resChanse = new byte[7] { 20, 20, 20, 20, 20, 0, 0 };
				break;
			//FARM
			case 4:
				 resChanse = new byte[7] { 20, 20, 20, 20, 20, 0, 0 };
				break;
			//INDUSTRIAL
			case 5:
				 resChanse = new byte[7] { 20, 20, 20, 20, 10, 10, 0 };
				break;
			//CANTABILE
			case 6:
				 resChanse = new byte[7] { 20, 20, 25, 10, 15, 10, 0 };
				break;
			//AQUIFER
			case 7:
				 resChanse = new byte[7] { 20, 20, 20, 10, 15, 10, 5 };
				break;
			//STANDART
			case 8:
				 resChanse = new byte[7] { 20, 20, 15, 10, 15, 10, 10 };
				break;
			default:
				 resChanse = new byte[7] { 45, 30, 25, 0, 0, 0, 0 };
				break;
		}
		// Slots must be chosen before the counts, because ShortInitStep2Res only gives a count to
		// resources placed in bonusMassive.
		ShortInitStep1(resChanse);
		//Инициализация резов
		resSandNum = 0;
		resStoneNum = 0;
		resClayNum = 0;
		resMetalOreNum = 0;
		resClayNum = 0;
		resGoldOreNum = 0;
		resDiamondNum = 0;
		int[] countRes;
		//Инициализация резов
		
		
		countRes = new int[10] { 50, 75, 100, 125, 150, 175, 200, 225, 250,300 };
		// Each call returns 0 when that resource has no slot, so the Num fields stay 0 for
		// resources not picked.
		resSandNum = ShortInitStep2Res(sand, countRes);
		countRes = new int[10] { 20, 30, 40, 50, 60, 70, 80, 90, 100, 125 };
		resStoneNum = ShortInitStep2Res(stone, countRes);
		countRes = new int[10] { 40, 55, 70, 85, 100, 115, 130, 150, 175, 200 };
		resClayNum = ShortInitStep2Res(clay, countRes);
		// The count thresholds match the chance tables: coal has a chance only from value 2, metal
		// ore from 3, gold ore from 5 and diamond from 7.
		if (DATAMine.build_geolog >= 2)
		{
			countRes = new int[10] { 20, 30, 40, 45, 50, 60, 70, 80, 90, 100 };
			resCoalNum = ShortInitStep2Res(coal, countRes);
		}
		if (DATAMine.build_geolog >= 3)
		{
			countRes = new int[10] { 20, 25, 30, 35, 40, 45, 50, 60, 70, 80 };
			resMetalOreNum = ShortInitStep2Res(metalOre, countRes);
		}
		if (DATAMine.build_geolog >= 5)
		{
			countRes = new int[10] { 10, 15, 20, 25, 30, 35, 40, 45, 50, 60 };
			resGoldOreNum = ShortInitStep2Res(goldOre, countRes);
		}
		if (DATAMine.build_geolog >= 7)
		{
			countRes = new int[10] { 3, 6, 9, 12, 15, 20, 20, 25, 25, 30 };
			resDiamondNum = ShortInitStep2Res(diamond, countRes);
		}

		ShortInitStep3();
	}

	/// <summary>
	/// Chooses how many slots the round has and which resources fill them, leaving the gates
	/// cleared and bonusMassive filled.
	/// </summary>
	void ShortInitStep1 (byte[] resChance) {

		// Random.Range with int arguments excludes the upper bound, so phase is 1, 2 or 3.
		phase = (byte)Random.Range(1, 4);
		// Before the bonus is unlocked, the round always has a single slot.
		if (!DiscriptionMine.accessBonus)
		{
			phase = 1;
		}
		// The chance table becomes cumulative thresholds in the order sand, stone, clay, coal,
		// metal ore, gold ore, diamond. Index 1 feeds stone and index 2 feeds clay, which is not
		// the enum order. For example, {45, 30, 25, ...} gives 45, 75, 100, so a roll of 1..45
		// picks sand, 46..75 stone and 76..100 clay.
		resSand = resChance[0];
		resStone = (byte)(resChance[1]+resSand);
		resClay = (byte)(resChance[2]+resStone);
		resCoal = (byte)(resChance[3]+resClay);
		resMetalOre = (byte)(resChance[4]+resCoal);
		resGoldOre = (byte)(resChance[5]+resMetalOre);
		resDiamond = (byte)(resChance[6]+resGoldOre);
		//Выбор имён, ресурсов
		for (int i = 0; i < phase; i++)
		{
			// Rolls 1..100. A roll on a resource whose gate is already set, or one that falls past
			// the table's total, takes the else branch.
			byte Chance = (byte)Random.Range(1, 101);
			if (Chance <= resSand && !resSandGate)
			{
				resSandGate = true;
			}
			else if (Chance > resSand && Chance <= resStone && !resStoneGate)
			{
				resStoneGate = true;
			}
			else if (Chance > resStone && Chance <= resClay && !resClayGate)
			{
				resClayGate = true;
			}
			else if (Chance > resCoal && Chance <= resMetalOre && !resMetalOreGate)
			{
				resMetalOreGate = true;
			}
			else if (Chance > resClay && Chance <= resCoal && !resCoalGate)
			{
				resCoalGate = true;
			}
			else if (Chance > resMetalOre && Chance <= resGoldOre && !resGoldOreGate)
			{
				resGoldOreGate = true;
			}
			else if (Chance > resGoldOre && Chance <= resDiamond && !resDiamondGate)
			{
				resDiamondGate = true;
			}
			else
			{
				// Undoing the increment repeats the roll, so the loop ends only after phase
				// different resources have been chosen.
				i--;
			}
		}
		//Распределение по массиву.
		bonusMassive = new BonusResource_M[phase];
		resTime = new float[phase];
		// There are exactly phase set gates, so every slot gets a resource.
		for (byte i = 0; i < phase; i++)
		{
			if (resSandGate)
			{
				resSandGate = false;
				bonusMassive[i] = sand;
				continue;
			}
			if (resStoneGate)
			{
				resStoneGate = false;
				bonusMassive[i] = stone;
				continue;
			}
			if (resClayGate)
			{
				resClayGate = false;
				bonusMassive[i] = clay;
				continue;
			}
			if (resCoalGate)
			{
				resCoalGate = false;
				bonusMassive[i] = coal;
				continue;
			}
			if (resMetalOreGate)
			{
				resMetalOreGate = false;
				bonusMassive[i] = metalOre;
				continue;
			}
			if (resGoldOreGate)
			{
				resGoldOreGate = false;
				bonusMassive[i] = goldOre;
				continue;
			}
			if (resDiamondGate)
			{
				resDiamondGate = false;
				bonusMassive[i] = diamond;
				continue;
			}
		}
	}
	
	/// <summary>
	/// Returns the rolled target count for one resource, or 0 if it is in no slot; since each
	/// resource fills at most one slot, only one roll applies.
	/// </summary>
	int ShortInitStep2Res (BonusResource_M resourse, int[] countRes) {
		int currentCount = 0;
		for (int i = 0; i < phase; i++)
		{
			if (bonusMassive[i]==resourse)
			{
				// The upper bound is exclusive and grows with difficulty: hardLevel 50 gives
				// ceil(7)=7, so cases 1..6 and countRes[0..5]; hardLevel 100 gives 14, so 1..13,
				// where 11..13 fall to default and take countRes[0].
				switch (Random.Range(1, Mathf.CeilToInt((hardLevel/100f)*14f)))
				{
					case 1:
					default:
						currentCount = countRes[0];
						break;
					case 2:
						currentCount = countRes[1];
						break;
					case 3:
						currentCount = countRes[2];
						break;
					case 4:
						currentCount = countRes[3];
						break;
					case 5:
						currentCount = countRes[4];
						break;
					case 6:
						currentCount = countRes[5];
						break;
					case 7:
						currentCount = countRes[6];
						break;
					case 8:
						currentCount = countRes[7];
						break;
					case 9:
						currentCount = countRes[8];
						break;
					case 10:
						currentCount = countRes[9];
						break;
				}
				
			}
		}
		// The count is the same for the whole round, since the Num fields are set once per init.
		return currentCount;
	}

	/// <summary>
	/// Final setup, shared by both inits. It copies the targets into the remaining counters,
	/// selects the first slot, prices the prize, places icons and starts the fade-in.
	/// </summary>
	void ShortInitStep3 () {
		resSandNumOst = resSandNum;
		resStoneNumOst = resStoneNum;
		resClayNumOst = resClayNum;
		resMetalOreNumOst = resMetalOreNum;
		resCoalNumOst = resCoalNum;
		resGoldOreNumOst = resGoldOreNum;
		resDiamondNumOst = resDiamondNum;

		// level is 1-based and must be set before CalculateGatherRes reads bonusMassive[level-1].
		// factorBonus weights counts by resource: stone and coal x2, metal ore x3, gold ore x4,
		// diamond x5, sand and clay x1.
		level = 1;
		//Выбор текущего ресурса
		CalculateGatherRes(level);
		//Вычисление фактора бонуса
		factorBonus = resSandNum+(resStoneNum*2)+(resClayNum)+(resCoalNum*2)+(resMetalOreNum*3)+(resGoldOreNum*4)+(resDiamondNum*5);
		// PriseCalculate reads factorBonus, so it must run after the weighted sum.
		PriseCalculate();
		//Позиция резов.
		PivotPosition();

		// CounterReset also sets resTotal, resMax and the bar, and it writes the counter texts.
		CounterReset();
		showResource = true;
		// These static flags tell BonusControl_M that a bonus round is active and its timer should
		// be calculated.
		BonusControl_M.BonusGame = true;
		BonusControl_M.calculateTimeBonus = true;
	}
	
	/// <summary>
	/// Handles the per-frame work. Each one-shot flag (init, tutorial init, counter pop start) is
	/// cleared right after use so its work runs once; fades and slides run on every frame while
	/// their flags stay set.
	/// </summary>
	void Update () {
		if (initBonusTutorial)
		{
			InitTutorial();
			initBonusTutorial = false;
		}
		if (initBonus)
		{
			Init();
			initBonus = false;
		}
		if (showResource) {
			ShowResource(true);
		} else if (hideResource) {
			ShowResource(false);
		}

		if (animationRes) {
			ResPanelMovedAnchorCenter();
		}

		if (animationResClose) {
			ResPanelClosed();
		}

		// Five seconds after a bonus is completed or closed, BonusControl_M.setBonus is raised.
		if (restartBonus)
		{
			timeDelay-=Time.deltaTime;
			if (timeDelay<=0f)
			{
				timeDelay = 5f;
				restartBonus = false;
				BonusControl_M.setBonus = true;
			}
		}

		// Picks the counter of the resource in NeedRes for the pop animation. With Flag.None no
		// case matches and currentText keeps its old value.
		if (animationUpdateStart)
		{
			animationUpdateStart = false;
			timer = 0f;
			animationUpdate = true;
			switch (NeedRes)
			{
				case Flag.Sand:
					currentText = sand.counter;
					break;
				case Flag.Stone:
					currentText = stone.counter;
					break;
				case Flag.Clay:
					currentText = clay.counter;
					break;
				case Flag.Coal:
					currentText = coal.counter;
					break;
				case Flag.MetalOre:
					currentText = metalOre.counter;
					break;
				case Flag.GoldOre:
					currentText = goldOre.counter;
					break;
				case Flag.Diamond:
					currentText = diamond.counter;
					break;
			}


		}
		if (animationUpdate)
		{
			AnimationRes();
		}
	}

	/// <summary>
	/// Places the phase icons in one row at y -2.13: a single icon at 0, two at ±0.68, three at
	/// -1.4, 0 and 1.4, each recentred by PositionCenter.
	/// </summary>
	void PivotPosition () {
		switch (phase)
		{
			case 1:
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
				bonusMassive[1].transform.localPosition = new Vector3(0f, -2.13f, 0);
				bonusMassive[1].PositionCenter();
				bonusMassive[2].transform.localPosition = new Vector3(1.4f, -2.13f, 0);
				bonusMassive[2].PositionCenter();
				break;
		}
	}

	/// <summary>
	/// Chooses the prize kind and size. NeedRes is set on the type PriseCreated_M, and cost and exp
	/// are set on the linked instance.
	/// </summary>
	public void PriseCalculate () {
		byte Chance = (byte)Random.Range(1, 101);
		// Prize cost scales linearly with factorBonus; for example factorBonus 140 gives factor 2,
		// so a clay prize costs 32, stone 20, and a block ceil(3.2)=4.
		float factor = (factorBonus/70f);//Showl/рассчитанное/макс
		// Before the bonus is unlocked, the prize is always 100 coins, and exp is left unchanged.
		if (!DiscriptionMine.accessBonus)
		{
			PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
			priseCreated.cost = 100;
			return;
		}
		// The 1..100 roll is split evenly among the kinds available at this building value: four
		// kinds at 25 each for 0 and 1, up to ten at 10 each for 7 and 8. A value outside 0..8
		// leaves the previous prize kind and cost.
		switch (DATAMine.build_geolog)
		{
			case 0:
			case 1:
				if (Chance <= 25)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
					priseCreated.cost = Mathf.CeilToInt(7 * factor);
				}
				else if (Chance <= 50)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
					priseCreated.cost = Mathf.CeilToInt(16 * factor);
				}
				else if (Chance <= 75)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
					priseCreated.cost = Mathf.CeilToInt(10 * factor);
				}
				else
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
					priseCreated.cost = Mathf.CeilToInt(1.6f * factor);
				}
				break;
			case 2:
				if (Chance <= 20)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
					priseCreated.cost = Mathf.CeilToInt(7 * factor);
				}
				else if (Chance <= 40)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
					priseCreated.cost = Mathf.CeilToInt(16 * factor);
				}
				else if (Chance <= 60)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
					priseCreated.cost = Mathf.CeilToInt(10 * factor);
				}
				else if (Chance <= 80)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
					priseCreated.cost = Mathf.CeilToInt(1.6f * factor);
				}
				else
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
					priseCreated.cost = Mathf.CeilToInt(7 * factor);
				}
				break;
			case 3:
			case 4:
				if (Chance <= 14)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
					priseCreated.cost = Mathf.CeilToInt(8 * factor);
				}
				else if (Chance <= 28)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
					priseCreated.cost = Mathf.CeilToInt(18 * factor);
				}
				else if (Chance <= 42)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
					priseCreated.cost = Mathf.CeilToInt(12 * factor);
				}
				else if (Chance <= 56)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
					priseCreated.cost = Mathf.CeilToInt(1.9f * factor);
				}
				else if (Chance <= 70)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
					priseCreated.cost = Mathf.CeilToInt(8 * factor);
				}
				else if (Chance <= 84)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
					priseCreated.cost = Mathf.CeilToInt(5 * factor);
				}
				else
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
					priseCreated.cost = Mathf.CeilToInt(1.4f * factor);
				}
				break;
			case 5:
			case 6:
				if (Chance <= 11)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
					priseCreated.cost = Mathf.CeilToInt(9 * factor);
				}
				else if (Chance <= 22)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
					priseCreated.cost = Mathf.CeilToInt(20 * factor);
				}
				else if (Chance <= 33)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
					priseCreated.cost = Mathf.CeilToInt(14 * factor);
				}
				else if (Chance <= 44)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
					priseCreated.cost = Mathf.CeilToInt(2.2f * factor);
				}
				else if (Chance <= 55)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
					priseCreated.cost = Mathf.CeilToInt(9 * factor);
				}
				else if (Chance <= 66)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
					priseCreated.cost = Mathf.CeilToInt(6 * factor);
				}
				else if (Chance <= 77)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
					priseCreated.cost = Mathf.CeilToInt(1.6f * factor);
				}
				else if (Chance <= 88)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
					priseCreated.cost = Mathf.CeilToInt(4 * factor);
				}
				else
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
					priseCreated.cost = Mathf.CeilToInt(1 * factor);
				}
				break;
			case 7:
			case 8:
				if (Chance <= 10)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
					priseCreated.cost = Mathf.CeilToInt(9 * factor);
				}
				else if (Chance <= 20)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
					priseCreated.cost = Mathf.CeilToInt(20 * factor);
				}
				else if (Chance <= 30)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
					priseCreated.cost = Mathf.CeilToInt(14 * factor);
				}
				else if (Chance <= 40)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
					priseCreated.cost = Mathf.CeilToInt(2.2f * factor);
				}
				else if (Chance <= 50)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
					priseCreated.cost = Mathf.CeilToInt(9 * factor);
				}
				else if (Chance <= 60)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
					priseCreated.cost = Mathf.CeilToInt(6 * factor);
				}
				else if (Chance <= 70)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
					priseCreated.cost = Mathf.CeilToInt(1.6f * factor);
				}
				else if (Chance <= 80)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
					priseCreated.cost = Mathf.CeilToInt(4 * factor);
				}
				else if (Chance <= 90)
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
					priseCreated.cost = Mathf.CeilToInt(1 * factor);
				}
				else
				{
					PriseCreated_M.NeedRes = PriseCreated_M.Flag.Diamond;
					priseCreated.cost = Mathf.CeilToInt(2 * factor);
				}
				break;
		}
		// Copied on every unlocked path, including a value outside 0..8.
		priseCreated.exp = addExp;
	}

	/// <summary>
	/// Writes every remaining count to its counter text, including resources with no slot, which
	/// show their zero, then updates the progress target.
	/// </summary>
	public void CounterCalculate () {
		sand.counter.text = ""+resSandNumOst;
		stone.counter.text = ""+resStoneNumOst;
		clay.counter.text = ""+resClayNumOst;
		metalOre.counter.text = ""+resMetalOreNumOst;
		goldOre.counter.text = ""+resGoldOreNumOst;
		coal.counter.text = ""+resCoalNumOst;
		diamond.counter.text = ""+resDiamondNumOst;
		CalculateProgress();
	}

	/// <summary>
	/// Example: resMax 150 and resTotal 60 left give 0.4, so the bar shows 40 percent gathered.
	/// </summary>
	void CalculateProgress () {
		float factor = (resTotal*1f) / (resMax*1f);
		nowLerp = 1f-factor;//Инвертированое значение.
	}

	/// <summary>
	/// Ends the round without a prize. bonusGive false stops ShowResource from handing it out, and
	/// the close animation collapses the current slot and then starts the fade-out.
	/// </summary>
	public void CloseBonus () {
		NeedRes = Flag.None;
		bonusGive = false;
		animationResClose = true;
		restartBonus = true;
	}

	/// <summary>
	/// Ends the round successfully. Raising level past the last slot sends
	/// ResPanelMovedAnchorCenter into its final branch, which collapses the last panel and sets
	/// hideResource; the prize is given when that fade-out ends.
	/// </summary>
	public void CompleteBonus () {
		NeedRes = Flag.None;
		BonusControl_M.BonusGame = false;
		BonusControl_M.showHelpVopros = true;
		bonusGive = true;
		animationRes = true;
		restartBonus = true;
		level+=1;
		priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);
		//THIS SAVE
		hardLevel += 10;
		// Difficulty rises by 10 per completed round and is capped at 100: 95 becomes 100, and the
		// value is saved for the next Init.
		if (hardLevel >= 100)
		{
			hardLevel = 100;
		}
		PlayerPrefs.SetInt("HardLevelMineRes", hardLevel);
	}

	/// <summary>
	/// Restores all remaining counts to their targets and recomputes the total, the maximum and the
	/// bar speed before refreshing the texts.
	/// </summary>
	public void CounterReset () {
		resSandNumOst = resSandNum;
		resStoneNumOst = resStoneNum;
		resClayNumOst = resClayNum;
		resMetalOreNumOst = resMetalOreNum;
		resGoldOreNumOst = resGoldOreNum;
		resCoalNumOst = resCoalNum;
		resDiamondNumOst = resDiamondNum;
		resTotal = resSandNum+resStoneNum+resClayNum+resMetalOreNum+resGoldOreNum+resCoalNum+resDiamondNum;
		resMax = resTotal;
		//First Time Game;
		if (!DiscriptionMine.accessBonus)
		{
			// Before the bonus is unlocked, the stone already held in DATAMine counts as gathered.
			// For example, with 10 held, 35-10=25 remain, resTotal drops by 10, and with resMax 35
			// the bar starts at 1-25/35, about 0.29.
			resStoneNumOst = 35-DATAMine.resStone;
			resTotal-=DATAMine.resStone;
		}
		prewLerp = 0f;
		nowLerp = 0f;
		// A smaller total gives a faster bar, for example 100 units give 0.02.
		speedLerp = 2f / (resTotal);
		if (!DiscriptionMine.accessBonus)
		{
			float factor = (resTotal*1f) / (resMax*1f);
			nowLerp = 1f-factor;//Инвертированое значение.
		}
		CounterCalculate();
	}

	/// <summary>
	/// Maps the slot at index level-1 to its flag by comparing references, so level must be
	/// 1..phase when it is called.
	/// </summary>
	void CalculateGatherRes (byte level) {
		//level position
		if (bonusMassive[level-1]==sand)
		{
			NeedRes = Flag.Sand;
		}
		else if (bonusMassive[level-1]==stone)
		{
			NeedRes = Flag.Stone;
		}
		else if (bonusMassive[level-1]==clay)
		{
			NeedRes = Flag.Clay;
		}
		else if (bonusMassive[level-1]==metalOre)
		{
			NeedRes = Flag.MetalOre;
		}
		else if (bonusMassive[level-1]==goldOre)
		{
			NeedRes = Flag.GoldOre;
		}
		else if (bonusMassive[level-1]==coal)
		{
			NeedRes = Flag.Coal;
		}
		else if (bonusMassive[level-1]==diamond)
		{
			NeedRes = Flag.Diamond;
		}
	}

	//ShowMoreInfo
	void ShowResource (bool showOrHideRes) {
		// Shows or hides the icons by moving timerShow one unit per second and setting each slot's
		// picture alpha to it.
		if (showOrHideRes)
		{
			timerShow += Time.deltaTime;
		}
		else
		{
			timerShow -= Time.deltaTime;
		}
		// Clamping lets the exact 0 and 1 checks below fire once the fade ends.
		timerShow = Mathf.Clamp01(timerShow);
		for (int i=0; i<phase; i++)
		{
			bonusMassive[i].picture.color = new Color (1f,1f,1f,timerShow);
		}
		// On a full fade-out the prize is given only after a completed round, and the progress bar
		// is reset for the next one.
		if (timerShow==0f)
		{
			hideResource = false;
			if (bonusGive)
			{
				priseCreated.GiveBonus();
			}
			BonusControl_M.ResetProgressBar = true;
			prewLerp = 0f;
			nowLerp = 0f;
		}
		else if (timerShow==1f) {
			// On a full fade-in, the fade stops and the panel of the first slot starts opening.
			showResource = false;
			animationRes = true;
			bonusMassive[0].ShowInfo();
		}
	}

	//Анимация панели после получения приза.
	void ResPanelClosed () {
		// Runs while animationResClose is set. The first switch moves resTime at three units per
		// second, which ends the collapse in a third of a second; the second switch applies those
		// values to positions and panel fades for the current level.
		bool showAnchorRight = false;
		bool hideRes = false;
		switch (phase)
		{
			case 1:
				switch (level)
				{
					case 1:
						resTime[0] -= Time.deltaTime*3;
						if (resTime[0]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
				}
				resTime[0] = Mathf.Clamp01(resTime[0]);
				break;
			case 2:
				switch (level)
				{
					case 1:
						resTime[0] -= Time.deltaTime*3;
						if (resTime[0]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
					case 2:
						resTime[0] += Time.deltaTime*3;
						resTime[1] -= Time.deltaTime*3;
						if (resTime[1]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
				}
				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				break;
			case 3:
				switch (level)
				{
					case 1:
						resTime[0] -= Time.deltaTime*3;
						if (resTime[0]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
					case 2:
						resTime[0] += Time.deltaTime*3;
						resTime[1] -= Time.deltaTime*3;
						if (resTime[1]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
					case 3:
						resTime[1] += Time.deltaTime*3;
						resTime[2] -= Time.deltaTime*3;
						if (resTime[2]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
				}
				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				resTime[2] = Mathf.Clamp01(resTime[2]);
				break;
		}

		// The offsets shift the remaining icons as the current slot's panel closes. A closed round
		// only reaches levels 1..phase, since CloseBonus does not raise level.
		switch (phase)
		{
			case 1:
			default:
				switch (level)
				{
					case 1:
						FadeAnimation(0, resTime[0]);
						break;
				}
				break;
			case 2:
				switch (level)
				{
					case 1:
						bonusMassive[0].transform.localPosition = new Vector3(-0.68f+(resTime[0]*0.04f), -2.13f, 0);
						FadeAnimation(0, resTime[0]);
						bonusMassive[1].transform.localPosition = new Vector3(0.68f+(resTime[0]*0.37f), -2.13f, 0);
						break;
					case 2:
						bonusMassive[0].transform.localPosition = new Vector3(-1.05f+(resTime[0]*0.37f), -2.13f, 0);
						bonusMassive[1].transform.localPosition = new Vector3(0.64f+(resTime[0]*0.04f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						break;
				}

				break;
			case 3:
				switch (level)
				{
					case 1:
						bonusMassive[0].transform.localPosition = new Vector3(-1.4f+(resTime[0]*0.15f), -2.13f, 0);
						FadeAnimation(0, resTime[0]);
						bonusMassive[1].transform.localPosition = new Vector3((resTime[0]*0.37f), -2.13f, 0);
						bonusMassive[2].transform.localPosition = new Vector3(1.4f+(resTime[0]*0.17f), -2.13f, 0);
						break;
					case 2:
						bonusMassive[0].transform.localPosition = new Vector3(-1.55f+(resTime[0]*0.15f), -2.13f, 0);
						bonusMassive[1].transform.localPosition = new Vector3(-0.04f+(resTime[0]*0.04f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						bonusMassive[2].transform.localPosition = new Vector3(1.57f-(resTime[0]*0.17f), -2.13f, 0);
						break;
					case 3:
						bonusMassive[0].transform.localPosition = new Vector3(-1.55f+(resTime[1]*0.15f), -2.13f, 0);
						bonusMassive[1].transform.localPosition = new Vector3(-0.31f+(resTime[1]*0.31f), -2.13f, 0);
						bonusMassive[2].transform.localPosition = new Vector3(1.21f+(resTime[1]*0.19f), -2.13f, 0);
						FadeAnimation(2, resTime[2]);
						break;
				}

				break;
		}

		// When the current panel is fully closed, the close animation stops and the icon fade-out
		// begins.
		if (showAnchorRight) {
			animationResClose = false;
		}
		if (hideRes) {
			hideResource = true;
		}
	}
	//Анимация панели при переходе на другой ресурс ресурсов
	void ResPanelMovedAnchorCenter () {
		// Runs while animationRes is set. At level k it opens slot k-1's panel and closes slot
		// k-2's; when level is one past phase, it closes the last panel and sets hideResource.
		bool showAnchorRight = false;
		bool hideRes = false;
		switch (phase)
		{
			case 1:
				switch (level)
				{
					case 1:
						resTime[0] += Time.deltaTime*3;
						if (resTime[0]>=1f) {
							showAnchorRight = true;
						}
						break;
					case 2:
						resTime[0] -= Time.deltaTime*3;
						if (resTime[0]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
				}
				resTime[0] = Mathf.Clamp01(resTime[0]);
				break;
			case 2:
				switch (level)
				{
					case 1:
						resTime[0] += Time.deltaTime*3;
						if (resTime[0]>=1f) {
							showAnchorRight = true;
						}
						break;
					case 2:
						resTime[0] -= Time.deltaTime*3;
						resTime[1] += Time.deltaTime*3;
						if (resTime[1]>=1f) {
							showAnchorRight = true;
						}
						break;
					case 3:
						resTime[0] += Time.deltaTime*3;
						resTime[1] -= Time.deltaTime*3;
						if (resTime[1]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
				}
				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				break;
			case 3:
				switch (level)
				{
					case 1:
						resTime[0] += Time.deltaTime*3;
						if (resTime[0]>=1f) {
							showAnchorRight = true;
						}
						break;
					case 2:
						resTime[0] -= Time.deltaTime*3;
						resTime[1] += Time.deltaTime*3;
						if (resTime[1]>=1f) {
							showAnchorRight = true;
						}
						break;
					case 3:
						resTime[1] -= Time.deltaTime*3;
						resTime[2] += Time.deltaTime*3;
						if (resTime[2]>=1f) {
							showAnchorRight = true;
						}
						break;
					// Level 4 can only follow CompleteBonus in a three-slot round; it closes the
					// third panel and returns slot 0's value to 1, which positions the icons for
					// the fade-out.
					case 4:
						resTime[0] += Time.deltaTime*3;
						resTime[2] -= Time.deltaTime*3;
						if (resTime[2]<=0f) {
							showAnchorRight = true;
							hideRes = true;
						}
						break;
				}
				resTime[0] = Mathf.Clamp01(resTime[0]);
				resTime[1] = Mathf.Clamp01(resTime[1]);
				resTime[2] = Mathf.Clamp01(resTime[2]);
				break;
		}
		// Positions are derived from the same resTime values, so the icons slide in step with the
		// panels opening and closing.
		switch (phase)
		{
			case 1:
			default:
				switch (level)
				{
					case 1:
						FadeAnimation(0, resTime[0]);
						break;
					case 2:
						FadeAnimation(0, resTime[0]);
						break;
				}
				break;
			case 2:
				switch (level)
				{
					case 1:
						bonusMassive[0].transform.localPosition = new Vector3(-0.68f+(resTime[0]*0.04f), -2.13f, 0);
						FadeAnimation(0, resTime[0]);
						bonusMassive[1].transform.localPosition = new Vector3(0.68f+(resTime[0]*0.37f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						break;
					case 2:
						bonusMassive[0].transform.localPosition = new Vector3(-0.64f-(resTime[1]*0.41f), -2.13f, 0);
						FadeAnimation(0, resTime[0]);
						bonusMassive[1].transform.localPosition = new Vector3(0.94f-(resTime[1]*0.3f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						break;
					case 3:
						bonusMassive[0].transform.localPosition = new Vector3(-1.05f+(resTime[0]*0.37f), -2.13f, 0);
						bonusMassive[1].transform.localPosition = new Vector3(0.64f+(resTime[0]*0.04f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						break;
				}

				break;
			case 3:
				switch (level)
				{
					case 1:
						bonusMassive[0].transform.localPosition = new Vector3(-1.4f+(resTime[0]*0.15f), -2.13f, 0);
						FadeAnimation(0, resTime[0]);
						bonusMassive[1].transform.localPosition = new Vector3((resTime[0]*0.37f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						bonusMassive[2].transform.localPosition = new Vector3(1.4f+(resTime[0]*0.17f), -2.13f, 0);
						FadeAnimation(2, resTime[1]);
						break;
					case 2:
						bonusMassive[0].transform.localPosition = new Vector3(-1.25f-(resTime[1]*0.3f), -2.13f, 0);
						FadeAnimation(0, resTime[0]);
						bonusMassive[1].transform.localPosition = new Vector3(0.37f-(resTime[1]*0.41f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						break;
					case 3:
						bonusMassive[1].transform.localPosition = new Vector3(-0.04f-(resTime[2]*0.27f), -2.13f, 0);
						FadeAnimation(1, resTime[1]);
						bonusMassive[2].transform.localPosition = new Vector3(1.57f-(resTime[2]*0.36f), -2.13f, 0);
						FadeAnimation(2, resTime[2]);
						break;
					case 4:
						bonusMassive[0].transform.localPosition = new Vector3(-1.55f+(resTime[0]*0.15f), -2.13f, 0);
						bonusMassive[1].transform.localPosition = new Vector3(-0.31f+(resTime[0]*0.31f), -2.13f, 0);
						bonusMassive[2].transform.localPosition = new Vector3(1.21f+(resTime[0]*0.19f), -2.13f, 0);
						FadeAnimation(2, resTime[2]);
						break;
				}

				break;
		}

		if (showAnchorRight) {
			animationRes = false;
		}
		if (hideRes) {
			hideResource = true;
		}
	}

	/// <summary>
	/// Applies one slot's open amount: at 0 the plane has zero width and the counter and plane are
	/// transparent; at 1 the picture is shifted left by 0.19, the plane and counter right by 0.27
	/// and 0.3, and both are fully opaque.
	/// </summary>
	void FadeAnimation (byte IDRes, float lerp) {
		bonusMassive[IDRes].picture.transform.localPosition = new Vector3(-0.19f*lerp, 0, 0);
		bonusMassive[IDRes].plane.transform.localPosition = new Vector3(0.27f*lerp, -0.02f, 0f);
		bonusMassive[IDRes].counter.transform.localPosition = new Vector3(0.3f*lerp, -0.085f, 0f);
		bonusMassive[IDRes].plane.transform.localScale = new Vector3(lerp, 1f, 1f);
		bonusMassive[IDRes].counter.color = new Color (1f,0.89f,0.58f,lerp);
		bonusMassive[IDRes].plane.color = new Color (1f, 1f, 1f,lerp);
	}

	/// <summary>
	/// Moves to the next slot, updates NeedRes for it and starts the slide; it is the caller's duty
	/// that level stays within phase.
	/// </summary>
	public void NextLevelRes () {
		level+=1;
		CalculateGatherRes(level);
		animationRes = true;
	}

	//Значение анимации чисел
	public void AnimationRes () {
		// The pop takes about 0.29 seconds at 3.5 units per second. The counter is scaled by 1
		// plus the curve value and lowered by that value divided by 17.25; at the end the flag is
		// cleared and currentText released.
		if (currentText!=null)
		{
		timer += Time.deltaTime*3.5f;
		if (timer>1f)
		{
			timer = 1f;
		}
		float scaleLerp = jellyAnim.Evaluate(timer) ;
		float offsetVector = scaleLerp/17.25f;
		

		
		currentText.transform.localScale = new Vector3(scaleLerp+1f, scaleLerp+1f, 1f);
		currentText.transform.localPosition = new Vector3(0.3f, -0.085f-offsetVector, 0f);

		if (timer>=1f)
		{
			animationUpdate = false;
			currentText = null;
		}
		}
	}
}
