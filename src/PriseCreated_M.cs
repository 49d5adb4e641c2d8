/*
 * Pays out a prize in two timed steps: GiveBonus raises collectedResExp, then Update runs step 0
 * on the first frame and step 1 on the first frame after 1.5 s. Step 0 spawns a resource
 * animation, adds cost to the DATAMine counter picked by the static NeedRes, refreshes the UI,
 * saves and plays particles and sound. Step 1 spawns an experience label and adds exp, but only
 * when exp is above zero. After the second 1.5 s window the flag and step reset for the next
 * prize.
 */
using UnityEngine;
public class PriseCreated_M : MonoBehaviour
{
	public ControlUI_M controlUI;                                                       // Контроллер UI

	/// <summary>
	/// Static, so every instance shares it; the value at the moment step 0 runs decides both the
	/// icon and which counter gets cost.
	/// </summary>
	public static Flag NeedRes = Flag.Coin;                                             // Нужный ресурс выигрыша	

	public enum Flag { Coin, Stone, Block, Clay, Coal, MetalOre, Metal, GoldOre, Gold, Diamond }

	public int cost;													                // Количество одной единицы ресурса
	public int exp;													                    // Количество опыта

    // Иконки ресурсов
    public Sprite coin;													                
    public Sprite stone;												                
    public Sprite block;
    public Sprite clay;
    public Sprite coal;
    public Sprite metalOre;
    public Sprite metal;
    public Sprite goldOre;
    public Sprite gold;
    public Sprite diamond;

	[HideInInspector]
	public bool collectedResExp;										                // Собирается ресурс и опыт, true
	[HideInInspector]
	public float timerResExp;											                // Таймер задержки для ресурса и  законченного собирания ресурсов
	[HideInInspector]
	public byte stepTimerResExp;										                // Шаги таймера анимации ресурса

    public CollectedBonusRes_M collectedBonusRes;						 				// Префаб анимации ресурса
    public CollectedBonusExp_F collectedBonusExp;						 				// Префаб анимации ончов опыта

	public ParticleEmitter starFlashV;								                    // Частицы ресурса
	public ParticleEmitter glowFlashV;									                // Частицы ресурса
	public ParticleEmitter starFlashR;									                // Частицы опыта
	public ParticleEmitter glowFlashR;									                // Частицы опыта

	void Update ()
	{
		if (collectedResExp)  // Анимация зачисления ресурсов и опыта
		{
			// Each step runs once because the timer is only zero on the first frame of its window;
			// after that it stays positive until reset.
			if (timerResExp <= 0)
				switch (stepTimerResExp) {
				case 0:
					CreateCollectionRes ();
					break;
				case 1:
					if (exp > 0)
						CreateCollectionExp ();
					break;
				}

			timerResExp += Time.deltaTime;
			if (timerResExp >= 1.5f) 
			{
				timerResExp = 0;
				stepTimerResExp++;
				// Two windows of 1.5 s make the whole payout last about 3 s.
				if (stepTimerResExp == 2) 
				{
					collectedResExp = false;
					stepTimerResExp = 0;
				}
			}
		}
	}

	public void GiveBonus()
	{
		// A call during a running payout does not restart it; the step and timer keep going.
		collectedResExp = true;										                // Начать выдачу ресурсов и опыта
	}

	public void CreateCollectionRes()
	{
		CollectedBonusRes_M resAnim = Instantiate (collectedBonusRes, Vector3.zero, Quaternion.identity) as CollectedBonusRes_M; // Создать аниамцию ресурса
		resAnim.transform.parent = gameObject.transform;
		resAnim.transform.localPosition = new Vector3 (0, 1, 0);
		// Each of the ten Flag values has its own case, pairing one icon with one DATAMine
		// counter.
		switch (PriseCreated_M.NeedRes) 
		{
		case Flag.Coin:
			resAnim.icon.sprite = coin;
			DATAMine.resCoins += cost;
			break;
		case Flag.Stone:
			resAnim.icon.sprite = stone;
			DATAMine.resStone += cost;
			break;
		case Flag.Block:
			resAnim.icon.sprite = block;
			DATAMine.resBlock += cost;
			break;
		case Flag.Clay:
			resAnim.icon.sprite = clay;
			DATAMine.resClay += cost;
			break;
		case Flag.Coal:
			resAnim.icon.sprite = coal;
			DATAMine.resCoal += cost;
			break;
		case Flag.MetalOre:
			resAnim.icon.sprite = metalOre;
			DATAMine.resMetalOre += cost;
			break;
		case Flag.Metal:
			resAnim.icon.sprite = metal;
			DATAMine.resMetal += cost;
			break;
		case Flag.GoldOre:
			resAnim.icon.sprite = goldOre;
			DATAMine.resGoldOre += cost;
			break;
		case Flag.Gold:
			resAnim.icon.sprite = gold;
			DATAMine.resGold += cost;
			break;
		case Flag.Diamond:
			resAnim.icon.sprite = diamond;
			DATAMine.resDiamond += cost;
			break;
		}
		controlUI.IDres = 0;																// Обновить шкалы ресурсов в UI
		controlUI.CalculateRes (false);
		// Saving comes after the counter is increased, so the saved data already holds the new
		// cost.
		DATAMine.SaveResources ();
		resAnim.number.text = "+" + cost;
		resAnim.gameObject.SetActive (true);
		starFlashV.Emit (50);
		glowFlashV.Emit (13);
		SoundSystem_Mine.mainBonusSource.Play ();
		StatisticGame.AddSobRes (cost);
	}

	public void CreateCollectionExp()
	{
		CollectedBonusExp_F expAnim = Instantiate (collectedBonusExp, new Vector3(-10,0,0), Quaternion.identity) as CollectedBonusExp_F; // Создать анимацию опыта
		expAnim.number.text = "+" + exp + " EXP";
		expAnim.transform.parent = gameObject.transform;
		// Shifts the label left as cost gains digits: cost 5 gives 0.1, 50 gives 0, 500 gives
		// -0.1, 5000 gives -0.2; 10000 or more stays at 0.
		float offsetX = 0; 														
		if (cost < 10)
			offsetX = 0.1f;
		else
			if (cost < 100)
				offsetX = 0;
			else
				if (cost < 1000)
					offsetX = -0.1f;
				else
					if (cost < 10000)
						offsetX = -0.2f;
		expAnim.transform.localPosition = new Vector3 (offsetX, 1, 0);
		DATAMine.expCountResult += exp;
		expAnim.gameObject.SetActive (true);
	}
}
