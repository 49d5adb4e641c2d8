/*
 * Runs one timed resource bonus round. Setting initBonus makes the next Update call Init, which
 * reads a saved difficulty, rolls an amount and a reward, places the cell display and fades its
 * picture in. Update then drives several flag-controlled steps each frame: the alpha fade, the
 * panel open and close slides that share resTime through FadeAnimation, a jelly pulse on the
 * counter text, and a five-second delay that sets BonusControl_M.setBonus. CloseBonus ends a round
 * with no reward. CompleteBonus moves level to 2 so the close slide and fade end in
 * priseCreated.GiveBonus, and it raises and saves the difficulty.
 */
using UnityEngine;

public class BonusLogicCell_M : MonoBehaviour
{
	public byte level;//текущий level - этап

	public BonusResource_M bonusMassive;//ссылка на частицу ресурса
	public float resTime;//таймер ресурса

	public int resCellNum;//число ресурса
	/// <summary>
	/// Count shown on the counter text; set equal to resCellNum at init and again in CounterReset.
	/// </summary>
	public int resCellNumOst;
	/// <summary>
	/// Difficulty read from the PlayerPrefs key HardLevelMineCell; it sets addExp and how far up
	/// the amount table ShortInitStep2Res can roll. It is capped at 100 only when saved.
	/// </summary>
	public int hardLevel;
	/// <summary>
	/// Copy of the rolled amount; PriseCalculate divides it by 70 to scale the reward cost.
	/// </summary>
	public int factorBonus;

	public int resTotal;//остаток от ресурса
	public int resMax;//полных ресурсов

	private float timeDelay = 5f;//задержка перед следующим бонусом

	/// <summary>
	/// Display used for this bonus; Init copies it into bonusMassive, and the counter pulse reads
	/// its text directly.
	/// </summary>
	public BonusResource_M cell;

	private bool showResource;//показываем ресурс alpha
	private float timerShow;//таймер постепенного показа ресурса
	private bool hideResource;//false = заберает ресурс, true = скрывает alpha

	private bool animationRes;//анимация ресурса
	private bool animationResClose;//анимация ресурса закрывается

	public bool initBonus;//для инициализации класса
	private bool restartBonus;//для задержки

	public PriseCreated_M priseCreated;//наградить ресурсом
	private bool bonusGive;//на true ресурс продвигается а не исчезает

	public float prewLerp;//графическая линия
	/// <summary>
	/// Share of the amount already used, from 0 to 1, set by CalculateProgress; it and prewLerp are
	/// zeroed when the picture finishes fading out.
	/// </summary>
	public float nowLerp;
	/// <summary>
	/// Two divided by the starting amount, set in CounterReset; for example, 50 gives 0.04.
	/// </summary>
	public float speedLerp;

	public AnimationCurve jellyAnim;//параметры джуди анимации
	/// <summary>
	/// Progress of the counter pulse; it is reset to 0 when a pulse starts and AnimationRes stops
	/// at 1.
	/// </summary>
	private float timer;
	/// <summary>
	/// Set to request one counter pulse; Update clears it in the same frame and turns on
	/// animationUpdate.
	/// </summary>
	public bool animationUpdateStart;
	private bool animationUpdate;
	private TextMesh currentText;
	private BonusResource_M currentBonus;
	/// <summary>
	/// Experience copied to priseCreated.exp at the end of PriseCalculate.
	/// </summary>
	private byte addExp;

	void Awake ()
	{
		
	}

	void Init ()
	{
		// Loaded first because both addExp and ShortInitStep2Res depend on it.
		hardLevel = PlayerPrefs.GetInt("HardLevelMineCell");//загружаем hard level бонусов
		// Uses integer division: hardLevel 50 gives CeilToInt(4.5)=5, then (5+1)/2=3. hardLevel
		// 100 gives (9+1)/2=5, and hardLevel 0 gives (0+1)/2=0.
		addExp = (byte)((Mathf.CeilToInt(hardLevel/100f*9f)+1)/2);

		ShortInitStep1();

		resCellNum = 0;
		int[] resCellMass = new int[10] { 50, 100, 150, 300, 450, 600, 750, 900, 1050, 1200 };//кол-во ресурса
		resCellNum = ShortInitStep2Res(cell, resCellMass);

		ShortInitStep3();
	}

	private void ShortInitStep1 ()
	{
		bonusMassive = cell;
		resTime = 0f;//таймер пропадания ресурса
	}

	/// <summary>
	/// Rolls an index and returns that entry of countRes; the upper bound of Random.Range is
	/// exclusive. hardLevel 50 gives CeilToInt(7)=7, so the roll is 1 to 6 (50 to 600 here).
	/// hardLevel 10 gives a bound of 2, so the roll is always 1. At 100 the roll is 1 to 13, and 11
	/// to 13 fall to default, which returns the first entry.
	/// </summary>
	private int ShortInitStep2Res(BonusResource_M resourse, int[] countRes)
	{
		int res = 0;
		switch(Random.Range(1,Mathf.CeilToInt(hardLevel/100f*14)))
		{
			case 1:
			default:
				res = countRes[0];
				break;
			case 2:
				res = countRes[1];
				break;
			case 3:
				res = countRes[2];
				break;
			case 4:
				res = countRes[3];
				break;
			case 5:
				res = countRes[4];
				break;
			case 6:
				res = countRes[5];
				break;
			case 7:
				res = countRes[6];
				break;
			case 8:
				res = countRes[7];
				break;
			case 9:
				res = countRes[8];
				break;
			case 10:
				res = countRes[9];
				break;
		}
		return res;
	}

	/// <summary>
	/// factorBonus must be set before PriseCalculate reads it. Level starts at 1, so the first
	/// panel slide opens the panel.
	/// </summary>
	private void ShortInitStep3 ()
	{
		resCellNumOst = resCellNum;

		level = 1;
		factorBonus = resCellNum;

		PriseCalculate();

		PivotPosition();

		CounterReset();

		// ShowResource then raises the picture alpha from timerShow's current value up to 1.
		showResource = true;//запускаем анимацию

		// Static flags read by BonusControl_M; BonusGame stays true until CompleteBonus clears it.
		BonusControl_M.BonusGame = true;
		BonusControl_M.calculateTimeBonus = true;
	}

	/// <summary>
	/// Called each frame; each block is gated by its own flag, so several animations can run in the
	/// same frame.
	/// </summary>
	void Update()
	{
		if(initBonus)
		{
			Init();
			initBonus = false;
		}

		// When both flags are set, showing wins and hiding waits.
		if(showResource)ShowResource(true);
			else if(hideResource)ShowResource(false);

		if(animationRes)ResPanelMovedAnchorCenter();
		if(animationResClose)ResPanelClosed();

		// Counts down the five seconds started by CloseBonus or CompleteBonus, restores the delay,
		// then asks BonusControl_M for the next bonus through setBonus.
		if(restartBonus)
		{
			timeDelay -= Time.deltaTime;
			if(timeDelay<=0)
			{
				timeDelay = 5f;
				restartBonus = false;
				BonusControl_M.setBonus = true;
			}
		}

		if(animationUpdateStart)
		{
			animationUpdateStart = false;

			timer = 0;
			animationUpdate = true;
			// The pulse always targets cell.counter, held here so AnimationRes can drop it when
			// finished.
			currentText = cell.counter;
		}

		if(animationUpdate)AnimationRes();
	}

	/// <summary>
	/// Picks the reward type and cost. A roll from 1 to 100 is cut into bands by
	/// DATAMine.build_geolog, and higher groups add more types: 0–1 has four types at 25 each, 2
	/// has five at 20, 3–4 has six at 14 plus Metal on 85–100, 5–6 has eight at 11 plus Gold on
	/// 89–100, and 7–8 has ten at 10. Cost is a per-type multiplier times factorBonus/70, rounded
	/// up. For example, 150 with Clay in group 0–1 gives CeilToInt(16*2.142857)=35. Other
	/// build_geolog values leave NeedRes and cost as they were.
	/// </summary>
	public void PriseCalculate()
	{
		int random = Random.Range(1, 101);//шанс выпадения ресурса
		float xdsl = factorBonus/70f;
		switch(DATAMine.build_geolog)
		{
		case 0:
		case 1:
			if(random<=25)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(7*xdsl);
			}
			else if(random<=50)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(16*xdsl);
			}
			else if(random<=75)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(10*xdsl);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(1.6f*xdsl);
			}
			break;
		case 2:
			if(random<=20)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(7*xdsl);
			}
			else if(random<=40)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(16*xdsl);
			}
			else if(random<=60)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(10*xdsl);
			}
			else if(random<=80)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(1.6f*xdsl);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(7*xdsl);
			}
			break;
		case 3:
		case 4:
			if(random<=14)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(8*xdsl);
			}
			else if(random<=28)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(18*xdsl);
			}
			else if(random<=42)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(12*xdsl);
			}
			else if(random<=56)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(1.9f*xdsl);
			}
			else if(random<=70)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(8*xdsl);
			}
			else if(random<=84)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
				priseCreated.cost = Mathf.CeilToInt(5*xdsl);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
				priseCreated.cost = Mathf.CeilToInt(1.4f*xdsl);
			}
			break;
		case 5:
		case 6:
			if(random<=11)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(9*xdsl);
			}
			else if(random<=22)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(20*xdsl);
			}
			else if(random<=33)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(14*xdsl);
			}
			else if(random<=44)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(2.2f*xdsl);
			}
			else if(random<=55)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(9*xdsl);
			}
			else if(random<=66)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
				priseCreated.cost = Mathf.CeilToInt(6*xdsl);
			}
			else if(random<=77)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
				priseCreated.cost = Mathf.CeilToInt(1.6f*xdsl);
			}
			else if(random<=88)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
				priseCreated.cost = Mathf.CeilToInt(4*xdsl);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
				priseCreated.cost = Mathf.CeilToInt(1*xdsl);
			}
			break;
		case 7:
		case 8:
			if(random<=10)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(9*xdsl);
			}
			else if(random<=20)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(20*xdsl);
			}
			else if(random<=30)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(14*xdsl);
			}
			else if(random<=40)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(2.2f*xdsl);
			}
			else if(random<=50)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(9*xdsl);
			}
			else if(random<=60)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
				priseCreated.cost = Mathf.CeilToInt(6*xdsl);
			}
			else if(random<=70)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
				priseCreated.cost = Mathf.CeilToInt(1.6f*xdsl);
			}
			else if(random<=80)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
				priseCreated.cost = Mathf.CeilToInt(4*xdsl);
			}
			else if(random<=90)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
				priseCreated.cost = Mathf.CeilToInt(1*xdsl);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Diamond;
				priseCreated.cost = Mathf.CeilToInt(2*xdsl);
			}
			break;
		}
		// Set after the switch, so experience is written for any build_geolog value.
		priseCreated.exp = addExp;
	}

	private void PivotPosition ()
	{
		bonusMassive.transform.localPosition = new Vector3(0f,-2.13f,0f);//центр сцены
		bonusMassive.PositionCenter();// центр результирующей позиции для текущего ресурса
	}

	/// <summary>
	/// Ends the round with no reward: bonusGive false makes ShowResource skip GiveBonus after the
	/// fade-out. ResPanelClosed acts only while level is 1.
	/// </summary>
	public void CloseBonus ()
	{
		bonusGive = false;//не надо давать бонус, просто закрываем
		animationResClose = true;//закрываем бонус

		restartBonus = true;//запуск бонуса по таймеру (5cек)
	}

	/// <summary>
	/// Ends the round with a reward. Moving level to 2 makes ResPanelMovedAnchorCenter run its
	/// shrinking branch, which ends by setting hideResource. The fade-out then calls GiveBonus
	/// because bonusGive is true.
	/// </summary>
	public void CompleteBonus ()
	{
		BonusControl_M.BonusGame = false;

		BonusControl_M.showHelpVopros = true;
		bonusGive = true;//показываем результат бонуса
		animationRes = true;//анимация бонуса

		restartBonus = true;//запуск бонуса по таймеру (5cек)
		level++;//след бонус-этап

		priseCreated.controlUI.questionsMenu.AddProgressQuest(20,1);//добавляем квест

		// Each completion adds 10, so 95 becomes 100 and stays there; the next Init reads the
		// saved value.
		hardLevel+=10;//повышаем сложность
		if(hardLevel>=100)hardLevel=100;//макисмальный hardLevel = 100
		PlayerPrefs.SetInt("HardLevelMineCell",hardLevel);//сохраняем сложность
	}

	/// <summary>
	/// Refills the counter to the full amount and recomputes progress, which comes out as 0.
	/// </summary>
	public void CounterReset ()
	{
		resCellNumOst = resCellNum;
		resTotal = resCellNum;
		resMax = resTotal;//полных ресурсов
		prewLerp = 0f;
		nowLerp = 0f;
		speedLerp = 2f/resTotal;

		CounterCalculate();
	}

	public void CounterCalculate ()
	{
		cell.counter.text = "" + resCellNumOst;//выводим

		//графическая линия
		CalculateProgress();
	}

	/// <summary>
	/// For example, resMax 300 and resTotal 225 give a = 0.75 and nowLerp 0.25.
	/// </summary>
	private void CalculateProgress ()
	{
		float a = (resTotal*1f)/(resMax*1f);
		nowLerp = 1f-a;
	}

	/// <summary>
	/// Moves timerShow by one frame's deltaTime, up when showing and down when hiding, so a full
	/// fade takes about one second. The clamp lets the exact 0 and 1 checks below be reached.
	/// </summary>
	private void ShowResource (bool showOrHideRes)
	{
		if(showOrHideRes)//показать
		{
			timerShow += Time.deltaTime;
		}
		else//скрыть
		{
			timerShow -= Time.deltaTime;
		}
		timerShow = Mathf.Clamp01 (timerShow);
		bonusMassive.picture.color = new Color(1f,1f,1f,timerShow);

		if(timerShow == 0f)
		{
			//закончили показ ресурсов
			hideResource = false;
			// Reward is given only after CompleteBonus; a CloseBonus round just fades away.
			if(bonusGive)priseCreated.GiveBonus();//закончили - давай бонус
			BonusControl_M.ResetProgressBar = true;//потрясываем графической линией
			prewLerp = 0f;
			nowLerp = 0f;
		}
		else if(timerShow == 1f)
		{
			// Fade-in finished: showing stops and the panel slide starts at the current level.
			showResource = false;
			animationRes = true;//ставим ресурс в центр
			bonusMassive.ShowInfo();//Написать справочную инфу по узнанному ресурсу
		}
	}

	/// <summary>
	/// Closing slide, used only at level 1. resTime drops at three times real time, about a third
	/// of a second from 1. On reaching 0 it hands off to the picture fade-out; at other levels
	/// resTime is only clamped.
	/// </summary>
	private void ResPanelClosed ()
	{
		bool endAction = false;
		bool hideRes = false;
		switch(level)
		{
		case 1:
			resTime -= Time.deltaTime*3;
			if(resTime<=0)
			{
				endAction = true;
				hideRes = true;
			}
			break;
		}
		resTime = Mathf.Clamp01 (resTime);
		switch(level)
		{
		case 1:
			FadeAnimation(resTime);
			break;
		}

		if(endAction)animationResClose = false;
		if(hideRes)hideResource = true;
	}

	/// <summary>
	/// At level 1, resTime rises to 1 and the panel opens. At level 2, it falls to 0 and then
	/// starts the picture fade-out. endAction clears animationRes, so Update stops calling this.
	/// </summary>
	private void ResPanelMovedAnchorCenter ()
	{
		bool endAction = false;//конечный
		bool hideRes = false;//начальный
		switch(level)
		{
		case 1:
			resTime += Time.deltaTime*3;
			if(resTime>=1)
			{
				endAction = true;
			}
			break;
		case 2:
			resTime -= Time.deltaTime*3;
			if(resTime<=0)
			{
				endAction = true;
				hideRes = true;
			}
			break;
		}
		resTime = Mathf.Clamp01 (resTime);
		switch(level)
		{
		case 1:
			FadeAnimation(resTime);
			break;
		case 2:
			FadeAnimation(resTime);
			break;
		}

		if(endAction)animationRes = false;
		if(hideRes)hideResource = true;
	}

	/// <summary>
	/// Maps lerp from 0 to 1 onto the panel layout. At 0 the plane has zero width and the plane and
	/// counter are transparent. At 1 the picture sits 0.19 left, the plane 0.27 right at full
	/// width, and the counter 0.3 right in its opaque tint.
	/// </summary>
	private void FadeAnimation (float lerp)
	{
		bonusMassive.picture.transform.localPosition = new Vector3(-0.19f*lerp,0f,0f);
		bonusMassive.plane.transform.localPosition = new Vector3(0.27f*lerp,-0.02f,0f);
		bonusMassive.counter.transform.localPosition = new Vector3(0.3f*lerp,-0.085f,0f);
		
		bonusMassive.plane.transform.localScale = new Vector3(lerp,1f,1f);
		
		bonusMassive.counter.color = new Color(1f,0.89f,0.58f,lerp);
		bonusMassive.plane.color = new Color(1f,1f,1f,lerp);
	}

	/// <summary>
	/// Advances one stage and replays the panel slide; from level 1 this produces the closing
	/// branch.
	/// </summary>
	public void NextLevelRes ()
	{
		level++;
		animationRes = true;
	}

	/// <summary>
	/// Counter pulse: timer reaches 1 after about 0.29 s at 3.5 per second. The jellyAnim value is
	/// added to both scale axes and, divided by 17.25, lowers the text. Afterwards currentText is
	/// cleared, so calls do nothing until a new pulse starts.
	/// </summary>
	public void AnimationRes()
	{
		if(currentText!=null)
		{
			timer+= Time.deltaTime*3.5f;
			if(timer>1)timer = 1.0f;
			float MathCurve = jellyAnim.Evaluate(timer);
			float offsetText = MathCurve/(4.6f*3.75f);
			
			currentText.transform.localScale = new Vector3(1f+MathCurve,1f+MathCurve ,1f);
			currentText.transform.localPosition = new Vector3(0.3f,-0.085f-offsetText,0f);

			if(timer>=1f)
			{
				animationUpdate = false;
				currentText = null;
			}	
		}
	}
}
