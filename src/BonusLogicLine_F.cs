/*
 * Runs one timed "line" bonus round: when `initBonus` is set, `Update` reads a saved difficulty,
 * rolls a resource target and a prize, and fades the resource panel in. Each frame where the
 * static `substractLine` flag is set during a bonus game counts one resource down. Reaching zero
 * completes the round, raises the saved difficulty and slides the panel shut. The panel then fades
 * out, the prize is handed over, and after a five-second delay `BonusControl_F.setBonus` is
 * raised. Several private flags act as a frame-by-frame state machine driven from `Update`.
 */
using UnityEngine;

public class BonusLogicLine_F : MonoBehaviour
{
	public static bool substractLine = false;

	public byte level;

	public BonusResource_F bonusMassive;

	public float resTime;

	public int resLineNum;

	public int resLineNumOst;

	public int hardLevel;

	public int factorBonus;

	public int resTotal;

	public int resMax;

	public BonusResource_F line;

	private bool showResource;

	private float timerShow;

	private bool hideResource;

	private bool animationRes;

	private bool animationResClose;

	public bool initBonus;

	private bool restartBonus;

	public PriseCreated_F priseCreated;

	private bool bonusGive;

	public float prewLerp;

	public float nowLerp;

	public float speedLerp;

	public AnimationCurve jellyAnim;

	private float timer;

	public bool animationUpdateStart;

	private bool animationUpdate;

	private float timeDelay = 5f;

	private TextMesh currentText;

	private BonusResource_F currentBonus;

	private byte addExp;

	private void Awake()
	{
		// Static flag shared across instances, so it is cleared on load to drop any leftover
		// request from an earlier scene.
		substractLine = false;
	}

	private void Init()
	{
		hardLevel = PlayerPrefs.GetInt("HardLevelForestLine");
		// Experience grows with difficulty; the byte cast truncates. For hardLevel 63,
		// ceil(5.67)=6, +1 gives 7, halved is 3.5, stored as 3; for hardLevel 0 it is 0.
		addExp = (byte)((Mathf.CeilToInt((float)hardLevel / 100f * 9f) + 1) / 2f);
		ShortInitStep1();
		resLineNum = 0;
		byte[] countRes = new byte[10] { 10, 15, 20, 30, 40, 50, 60, 75, 95, 120 };
		resLineNum = ShortInitStep2Res(line, countRes);
		ShortInitStep3();
	}

	private void ShortInitStep1()
	{
		bonusMassive = line;
		resTime = 0f;
	}

	private byte ShortInitStep2Res(BonusResource_F resourse, byte[] countRes)
	{
		byte num = 0;
		// The integer `Random.Range` excludes its upper bound. At hardLevel 63 the bound is
		// ceil(8.82)=9, so rolls run 1..8 and give at most 95. Any roll outside 2..10 falls to the
		// default target of 10.
		switch (Random.Range(1, Mathf.CeilToInt((float)hardLevel / 100f * 14f)))
		{
		default:
			num = countRes[0];
			break;
		case 2:
			num = countRes[1];
			break;
		case 3:
			num = countRes[2];
			break;
		case 4:
			num = countRes[3];
			break;
		case 5:
			num = countRes[4];
			break;
		case 6:
			num = countRes[5];
			break;
		case 7:
			num = countRes[6];
			break;
		case 8:
			num = countRes[7];
			break;
		case 9:
			num = countRes[8];
			break;
		case 10:
			num = countRes[9];
			break;
		}
		return num;
	}

	private void ShortInitStep3()
	{
		// `CounterReset` below sets `resLineNumOst` again, so this assignment only matters to
		// `PriseCalculate`, which runs before it.
		resLineNumOst = resLineNum;
		level = 1;
		// `factorBonus` is the rolled target, so `PriseCalculate` scales prize cost with the size
		// of the round.
		factorBonus = resLineNum;
		PriseCalculate();
		PivotPosition();
		CounterReset();
		showResource = true;
		BonusControl_F.BonusGame = true;
		BonusControl_F.calculateTimeBonus = true;
	}

	private void Update()
	{
		if (initBonus)
		{
			Init();
			initBonus = false;
		}
		if (substractLine)
		{
			substractLine = false;
			if (BonusControl_F.BonusGame)
			{
				// One decrement per frame at most, because the flag is cleared before the counters
				// change.
				resLineNumOst--;
				resTotal--;
				CounterCalculate();
				animationUpdateStart = true;
				if (resTotal == 0)
				{
					CompleteBonus();
				}
			}
		}
		if (showResource)
		{
			ShowResource(true);
		}
		else if (hideResource)
		{
			ShowResource(false);
		}
		if (animationRes)
		{
			ResPanelMovedAnchorCenter();
		}
		if (animationResClose)
		{
			ResPanelClosed();
		}
		if (restartBonus)
		{
			// Counts down real time after a completed or closed round; once 5 seconds pass, the
			// timer re-arms and `BonusControl_F` is asked for the next bonus.
			timeDelay -= Time.deltaTime;
			if (timeDelay <= 0f)
			{
				timeDelay = 5f;
				restartBonus = false;
				BonusControl_F.setBonus = true;
			}
		}
		if (animationUpdateStart)
		{
			animationUpdateStart = false;
			timer = 0f;
			animationUpdate = true;
			// The jelly animation always targets this line's counter text.
			currentText = line.counter;
		}
		if (animationUpdate)
		{
			AnimationRes();
		}
	}

	public void PriseCalculate()
	{
		// A roll of 1..100 gives each of the four resources a 25% share. Costs scale with
		// target/70; for a target of 20, a Log prize costs ceil(25×0.286)=ceil(7.14)=8.
		int num = Random.Range(1, 101);
		float num2 = (float)factorBonus / 70f;
		if (num <= 25)
		{
			PriseCreated_F.NeedRes = PriseCreated_F.Flag.Coin;
			priseCreated.cost = Mathf.CeilToInt(14f * num2);
		}
		else if (num <= 50)
		{
			PriseCreated_F.NeedRes = PriseCreated_F.Flag.Eat;
			priseCreated.cost = Mathf.CeilToInt(18f * num2);
		}
		else if (num <= 75)
		{
			PriseCreated_F.NeedRes = PriseCreated_F.Flag.Log;
			priseCreated.cost = Mathf.CeilToInt(25f * num2);
		}
		else
		{
			PriseCreated_F.NeedRes = PriseCreated_F.Flag.Lumber;
			priseCreated.cost = Mathf.CeilToInt(5f * num2);
		}
		priseCreated.exp = addExp;
	}

	private void PivotPosition()
	{
		bonusMassive.transform.localPosition = new Vector3(0f, -2.13f, 0f);
		bonusMassive.PositionCenter();
	}

	public void CloseBonus()
	{
		bonusGive = false;
		animationResClose = true;
		restartBonus = true;
	}

	public void CompleteBonus()
	{
		// Ends the bonus game so later `substractLine` requests are ignored. Level moves from 1 to
		// 2, so `animationRes` now runs the closing slide.
		BonusControl_F.BonusGame = false;
		BonusControl_F.showHelpVopros = true;
		bonusGive = true;
		animationRes = true;
		restartBonus = true;
		level++;
		priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);
		hardLevel += 7;
		// Difficulty rises by 7 per completed round and is capped at 63 before it is saved.
		if (hardLevel >= 63)
		{
			hardLevel = 63;
		}
		PlayerPrefs.SetInt("HardLevelForestLine", hardLevel);
	}

	public void CounterReset()
	{
		resLineNumOst = resLineNum;
		resTotal = resLineNum;
		resMax = resTotal;
		prewLerp = 0f;
		nowLerp = 0f;
		// With a target of 20, speedLerp is 0.1.
		speedLerp = 2f / (float)resTotal;
		CounterCalculate();
	}

	public void CounterCalculate()
	{
		line.counter.text = string.Empty + resLineNumOst;
		CalculateProgress();
	}

	private void CalculateProgress()
	{
		// Progress is the used fraction; with resMax 20 and resTotal 15, nowLerp is 0.25.
		float num = (float)resTotal * 1f / ((float)resMax * 1f);
		nowLerp = 1f - num;
	}

	private void ShowResource(bool showOrHideRes)
	{
		if (showOrHideRes)
		{
			timerShow += Time.deltaTime;
		}
		else
		{
			timerShow -= Time.deltaTime;
		}
		timerShow = Mathf.Clamp01(timerShow);
		bonusMassive.picture.color = new Color(1f, 1f, 1f, timerShow);
		// A full fade-out gives the prize only after completion, since `CloseBonus` clears
		// `bonusGive`. It then resets the progress bar.
		if (timerShow == 0f)
		{
			hideResource = false;
			if (bonusGive)
			{
				priseCreated.GiveBonus();
			}
			BonusControl_F.ResetProgressBar = true;
			prewLerp = 0f;
			nowLerp = 0f;
		}
		else if (timerShow == 1f)
		{
			// A full fade-in hands off to the slide-open animation.
			showResource = false;
			animationRes = true;
			bonusMassive.ShowInfo();
		}
	}

	private void ResPanelClosed()
	{
		bool flag = false;
		bool flag2 = false;
		// Only level 1 animates here; at other levels neither resTime nor the flags change.
		switch (level)
		{
		case 1:
			resTime -= Time.deltaTime * 3f;
			if (resTime <= 0f)
			{
				flag = true;
				flag2 = true;
			}
			break;
		}
		resTime = Mathf.Clamp01(resTime);
		switch (level)
		{
		case 1:
			FadeAnimation(resTime);
			break;
		}
		if (flag)
		{
			animationResClose = false;
		}
		if (flag2)
		{
			hideResource = true;
		}
	}

	private void ResPanelMovedAnchorCenter()
	{
		bool flag = false;
		bool flag2 = false;
		switch (level)
		{
		case 1:
			resTime += Time.deltaTime * 3f;
			if (resTime >= 1f)
			{
				flag = true;
			}
			break;
		// Level 2, reached through `CompleteBonus` or `NextLevelRes`, slides the panel shut and
		// then starts the fade-out.
		case 2:
			resTime -= Time.deltaTime * 3f;
			if (resTime <= 0f)
			{
				flag = true;
				flag2 = true;
			}
			break;
		}
		resTime = Mathf.Clamp01(resTime);
		switch (level)
		{
		case 1:
			FadeAnimation(resTime);
			break;
		case 2:
			FadeAnimation(resTime);
			break;
		}
		if (flag)
		{
			animationRes = false;
		}
		if (flag2)
		{
			hideResource = true;
		}
	}

	private void FadeAnimation(float lerp)
	{
		// lerp 0 collapses the plane and hides the counter; lerp 1 places the picture, plane and
		// counter at their open positions.
		bonusMassive.picture.transform.localPosition = new Vector3(-0.19f * lerp, 0f, 0f);
		bonusMassive.plane.transform.localPosition = new Vector3(0.27f * lerp, -0.02f, 0f);
		bonusMassive.counter.transform.localPosition = new Vector3(0.3f * lerp, -0.085f, 0f);
		bonusMassive.plane.transform.localScale = new Vector3(lerp, 1f, 1f);
		bonusMassive.counter.color = new Color(1f, 0.89f, 0.58f, lerp);
		bonusMassive.plane.color = new Color(1f, 1f, 1f, lerp);
	}

	public void NextLevelRes()
	{
		level++;
		animationRes = true;
	}

	public void AnimationRes()
	{
		if (currentText != null)
		{
			// At 3.5× speed the curve plays over about 0.29 seconds.
			timer += Time.deltaTime * 3.5f;
			if (timer > 1f)
			{
				timer = 1f;
			}
			float num = jellyAnim.Evaluate(timer);
			// The scaled text is lowered in proportion to its growth, starting from the counter's
			// open position (0.3, -0.085).
			float num2 = num / 17.25f;
			currentText.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
			currentText.transform.localPosition = new Vector3(0.3f, -0.085f - num2, 0f);
			if (timer >= 1f)
			{
				animationUpdate = false;
				currentText = null;
			}
		}
	}
}
