/*
 * Runs one timed resource bonus round that the player uses up unit by unit. Setting initBonus
 * makes the next Update read a saved difficulty, roll an amount from 10 to 80, choose a reward,
 * and fade the line display in. While BonusControl_M.BonusGame is true, each raised static
 * substractLine flag lowers the counter by one and pulses its text. Reaching zero calls
 * CompleteBonus, which sends the panel through its closing slide and fade to
 * priseCreated.GiveBonus. It also raises the saved difficulty and starts a five-second delay
 * before BonusControl_M.setBonus asks for the next bonus.
 */
using UnityEngine;

public class BonusLogicLine_M : MonoBehaviour
{
	public byte level;//текущий level - этап

	public BonusResource_M bonusMassive;//ссылка на частицу ресурса
	public float resTime;//таймер ресурса

	public int resLineNum;//число ресурса
	/// <summary>
	/// Number shown on the counter text; it drops by one per accepted substractLine request.
	/// </summary>
	public int resLineNumOst;
	/// <summary>
	/// Difficulty read from the PlayerPrefs key HardLevelMineLine; it is capped at 100 only when
	/// CompleteBonus saves it.
	/// </summary>
	public int hardLevel;
	/// <summary>
	/// Rolled amount kept for PriseCalculate, which scales costs by it divided by 70.
	/// </summary>
	public int factorBonus;

	/// <summary>
	/// Units still needed; the round completes when this reaches 0.
	/// </summary>
	public int resTotal;//остаток от ресурса
	public int resMax;//полных ресурсов

	private float timeDelay = 5f;//задержка перед следующим бонусом

	/// <summary>
	/// Display for this bonus; it becomes bonusMassive in Init and is the text the counter pulse
	/// animates.
	/// </summary>
	public BonusResource_M line;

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
	/// Share of the amount used so far, 1 - resTotal/resMax.
	/// </summary>
	public float nowLerp;
	/// <summary>
	/// Two divided by the starting amount; for example, 20 gives 0.1.
	/// </summary>
	public float speedLerp;

	public AnimationCurve jellyAnim;//параметры джуди анимации
	private float timer;
	/// <summary>
	/// Request for one counter pulse, raised by Update after each accepted hit.
	/// </summary>
	public bool animationUpdateStart;
	private bool animationUpdate;
	private TextMesh currentText;
	private BonusResource_M currentBonus;
	/// <summary>
	/// Experience passed to priseCreated.exp with each reward.
	/// </summary>
	private byte addExp;

	/// <summary>
	/// Static request flag, so it is shared by every instance. Each time it is seen raised, one
	/// unit is removed, but only during a bonus round.
	/// </summary>
	public static bool substractLine = false;

	void Awake ()
	{
		// Cleared when the object loads, so a request still raised from before is not counted
		// against a new round.
		substractLine = false;
	}
	
	void Init ()
	{
		hardLevel = PlayerPrefs.GetInt("HardLevelMineLine");//загружаем HardLevel

		// For example, hardLevel 30 gives CeilToInt(2.7)=3, then (3+1)/2=2.
		addExp = (byte)((Mathf.CeilToInt(hardLevel/100f*9f)+1)/2);


		ShortInitStep1();

		resLineNum = 0;
		// Byte amounts; the roll below picks one by index.
		byte[] resLineMass = new byte[10] { 10, 15, 20, 25, 30, 35, 40, 50, 60, 80 };//кол-во ресурса
		resLineNum = ShortInitStep2Res(line, resLineMass);

		ShortInitStep3();
	}

	private void ShortInitStep1 ()
	{
		bonusMassive = line;
		resTime = 0f;//таймер пропадания ресурса
	}

	/// <summary>
	/// Same roll as the cell bonus: hardLevel 30 gives a bound of CeilToInt(4.2)=5, so the roll is
	/// 1 to 4 and the amount 10 to 25. Rolls above 10 fall to default and take the first entry.
	/// </summary>
	private byte ShortInitStep2Res(BonusResource_M resourse, byte[] countRes)
	{
		byte res = 0;
		switch(Random.Range(1,Mathf.CeilToInt(hardLevel/100f*14f)))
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
	/// factorBonus is set before PriseCalculate reads it. CounterReset then fills resTotal and
	/// resMax, so the substract handling starts from the full amount.
	/// </summary>
	private void ShortInitStep3 ()
	{
		resLineNumOst = resLineNum;

		level = 1;
		factorBonus = resLineNum;

		PriseCalculate();
		
		PivotPosition();
		
		CounterReset();
		
		showResource = true;//запускаем анимацию

		BonusControl_M.BonusGame = true;
		BonusControl_M.calculateTimeBonus = true;
	}
	
	void Update()
	{
		if(initBonus)
		{
			Init();
			initBonus = false;
		}

		// Handles one request per frame, so several raises before the next Update count as one.
		// Outside a bonus round the request is cleared and ignored. For example, with 20 units,
		// five hits leave the counter at 15 and nowLerp at 0.25. At 0, CompleteBonus clears
		// BonusGame, so later hits are dropped.
		if(substractLine)
		{
			substractLine = false;
			if(BonusControl_M.BonusGame)
			{
				resLineNumOst--;
				resTotal--;//-2 если двойной удар
				CounterCalculate();
				
				// Picked up by the block below in this same Update, which starts the pulse on
				// line.counter.
				animationUpdateStart = true;

				if(resTotal==0)CompleteBonus();
			}
		}
		
		if(showResource)ShowResource(true);
		else if(hideResource)ShowResource(false);
		
		if(animationRes)ResPanelMovedAnchorCenter();
		if(animationResClose)ResPanelClosed();
		
		// Five-second countdown set by CloseBonus or CompleteBonus; when it runs out, the delay
		// resets and setBonus requests the next bonus.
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
			currentText = line.counter;
		}

		if(animationUpdate)AnimationRes();
	}

	/// <summary>
	/// Same band layout per DATAMine.build_geolog as the cell bonus, with each multiplier 2.5 times
	/// its counterpart there. For example, factorBonus 20 with Clay in group 0–1 gives
	/// CeilToInt(40*0.285714)=12. build_geolog values outside 0–8 leave NeedRes and cost unchanged.
	/// </summary>
	public void PriseCalculate()
	{
		int random = Random.Range(1, 101);//шанс выпадения ресурса
		
		float xdsl2 = factorBonus/70f;
		switch(DATAMine.build_geolog)
		{
		case 0:
		case 1:
			if(random<=25)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(17.5f*xdsl2);
			}
			else if(random<=50)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(40*xdsl2);
			}
			else if(random<=75)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(25*xdsl2);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(4*xdsl2);
			}
			break;
		case 2:
			if(random<=20)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(17.5f*xdsl2);
			}
			else if(random<=40)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(40*xdsl2);
			}
			else if(random<=60)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(25*xdsl2);
			}
			else if(random<=80)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(4*xdsl2);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(17.5f*xdsl2);
			}
			break;
		case 3:
		case 4:
			if(random<=14)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(20f*xdsl2);
			}
			else if(random<=28)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(45f*xdsl2);
			}
			else if(random<=42)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(30f*xdsl2);
			}
			else if(random<=56)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(4.75f*xdsl2);
			}
			else if(random<=70)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(20*xdsl2);
			}
			else if(random<=84)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
				priseCreated.cost = Mathf.CeilToInt(12.5f*xdsl2);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
				priseCreated.cost = Mathf.CeilToInt(3.5f*xdsl2);
			}
			break;
		case 5:
		case 6:
			if(random<=11)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(22.5f*xdsl2);
			}
			else if(random<=22)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(50*xdsl2);
			}
			else if(random<=33)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(35*xdsl2);
			}
			else if(random<=44)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(5.5f*xdsl2);
			}
			else if(random<=55)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(22.5f*xdsl2);
			}
			else if(random<=66)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
				priseCreated.cost = Mathf.CeilToInt(15*xdsl2);
			}
			else if(random<=77)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
				priseCreated.cost = Mathf.CeilToInt(4*xdsl2);
			}
			else if(random<=88)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
				priseCreated.cost = Mathf.CeilToInt(10*xdsl2);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
				priseCreated.cost = Mathf.CeilToInt(2.5f*xdsl2);
			}
			break;
		case 7:
		case 8:
			if(random<=10)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
				priseCreated.cost = Mathf.CeilToInt(22.5f*xdsl2);
			}
			else if(random<=20)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
				priseCreated.cost = Mathf.CeilToInt(50*xdsl2);
			}
			else if(random<=30)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
				priseCreated.cost = Mathf.CeilToInt(35*xdsl2);
			}
			else if(random<=40)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
				priseCreated.cost = Mathf.CeilToInt(5.5f*xdsl2);
			}
			else if(random<=50)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
				priseCreated.cost = Mathf.CeilToInt(22.5f*xdsl2);
			}
			else if(random<=60)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
				priseCreated.cost = Mathf.CeilToInt(15*xdsl2);
			}
			else if(random<=70)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
				priseCreated.cost = Mathf.CeilToInt(4*xdsl2);
			}
			else if(random<=80)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
				priseCreated.cost = Mathf.CeilToInt(10*xdsl2);
			}
			else if(random<=90)
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
				priseCreated.cost = Mathf.CeilToInt(2.5f*xdsl2);
			}
			else
			{
				PriseCreated_M.NeedRes = PriseCreated_M.Flag.Diamond;
				priseCreated.cost = Mathf.CeilToInt(5*xdsl2);
			}
			break;
		}
				// Experience is written whichever branch ran.
				priseCreated.exp = addExp;
	}

	private void PivotPosition ()
	{
		bonusMassive.transform.localPosition = new Vector3(0f,-2.13f,0f);//центр сцены
		bonusMassive.PositionCenter();// центр результирующей позиции для текущего ресурса
	}

	/// <summary>
	/// Closes without a reward: the close slide runs only at level 1, then the fade-out skips
	/// GiveBonus.
	/// </summary>
	public void CloseBonus ()
	{
		bonusGive = false;//не надо давать бонус, просто закрываем
		animationResClose = true;//закрываем бонус

		restartBonus = true;//запуск бонуса по таймеру (5cек)
	}
	
	/// <summary>
	/// Called from Update when resTotal reaches 0. Level 2 routes ResPanelMovedAnchorCenter into
	/// its shrinking branch, whose end starts the fade-out that pays the reward.
	/// </summary>
	public void CompleteBonus ()
	{
		BonusControl_M.BonusGame = false;

		BonusControl_M.showHelpVopros = true;//вкл подсчет повторного вопроса
		bonusGive = true;//показываем результат бонуса
		animationRes = true;//анимация бонуса

		restartBonus = true;//запуск бонуса по таймеру (5cек)
		level++;//след бонус-этап

		priseCreated.controlUI.questionsMenu.AddProgressQuest(20,1);//добавляем квест

		// Each completion adds 10 up to 100; the value is saved at once so the next Init starts
		// from it.
		hardLevel+=10;//повышаем сложность
		if(hardLevel>=100)hardLevel=100;//макисмальный hardLevel = 100
		PlayerPrefs.SetInt("HardLevelMineLine",hardLevel);//сохраняем сложность
	}

	/// <summary>
	/// Refills resLineNumOst and resTotal to the rolled amount and zeroes progress before the first
	/// hit.
	/// </summary>
	public void CounterReset ()
	{
		resLineNumOst = resLineNum;
		resTotal = resLineNum;
		resMax = resTotal;//полных ресурсов
		prewLerp = 0f;
		nowLerp = 0f;
		speedLerp = 2f/resTotal;

		CounterCalculate();
	}

	public void CounterCalculate ()
	{
		line.counter.text = "" + resLineNumOst;//выводим

		//графическая линия
		CalculateProgress();
	}

	/// <summary>
	/// resTotal counts down from resMax, so nowLerp goes from 0 to 1; for example, 40 of 80 left
	/// gives 0.5.
	/// </summary>
	private void CalculateProgress ()
	{
		float a = (resTotal*1f)/(resMax*1f);
		nowLerp = 1f-a;
	}

	/// <summary>
	/// timerShow moves by deltaTime in the chosen direction and is clamped, so the exact 0 and 1
	/// checks end the fade after about one second.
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
			// Pays out only when CompleteBonus set bonusGive; the progress values are zeroed
			// either way.
			if(bonusGive)priseCreated.GiveBonus();//закончили - давай бонус
			BonusControl_M.ResetProgressBar = true;//потрясываем графической линией

			prewLerp = 0f;
			nowLerp = 0f;
		}
		else if(timerShow == 1f)
		{
			// Fully visible: showing stops and the level-1 opening slide begins.
			showResource = false;
			animationRes = true;//ставим ресурс в центр
			bonusMassive.ShowInfo();//Написать справочную инфу по узнанному ресурсу
		}
	}

	/// <summary>
	/// Closing path for CloseBonus at level 1. resTime falls three times faster than real time and,
	/// at 0, hands over to the picture fade-out.
	/// </summary>
	private void ResPanelClosed ()
	{
		bool endAction = false;
		bool hideRes = false;
		switch(level)
		{
		case 1:
			resTime -= Time.deltaTime*3f;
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
	/// Level 1 opens the panel as resTime rises to 1. Level 2, reached through CompleteBonus or
	/// NextLevelRes, closes it as resTime falls to 0 and then triggers the fade-out.
	/// </summary>
	private void ResPanelMovedAnchorCenter ()
	{
		bool endAction = false;//конечный
		bool hideRes = false;//начальный
		switch(level)
		{
		case 1:
			resTime += Time.deltaTime*3f;
			if(resTime>=1)
			{
				endAction = true;
			}
			break;
		case 2:
			resTime -= Time.deltaTime*3f;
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
	/// lerp 0 hides the plane (zero width, transparent) and the counter. lerp 1 shows them opaque,
	/// with the picture shifted 0.19 left and the plane and counter 0.27 and 0.3 right.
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
	/// Bumps the stage and restarts the panel slide for it.
	/// </summary>
	public void NextLevelRes ()
	{
		level++;
		animationRes = true;
	}
	
	/// <summary>
	/// Pulses line.counter after each hit. timer reaches 1 in about 0.29 s, jellyAnim's value
	/// enlarges the text, and that value divided by 17.25 lowers it. A new hit resets timer, so
	/// rapid hits restart the pulse.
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
