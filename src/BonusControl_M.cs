/*
 * Runs a timed bonus round. It picks one of four bonus kinds, fades an announcement text in and
 * out, then starts the matching logic component by setting its initBonus flag. Each frame, Update
 * polls static one-shot flags that other code can raise, grows the progress bar toward the active
 * logic's nowLerp, and runs an optional countdown. It also handles clicks on the help icon and on
 * the description panel's next button: a press records the button in butSelected and the later
 * release performs the action. When the countdown ends, the active logic's CloseBonus is called
 * and a new bonus follows after a 5-second delay.
 */
using UnityEngine;


public class BonusControl_M : MonoBehaviour {

	
	/// <summary>
	/// The order Cell, Res, AllRes, Line matches cases 0 to 3 in Init's random pick and the
	/// announcement texts forBonusTXT[0] to [3].
	/// </summary>
	public enum Flag : int
	{
		Cell,
		Res,
		AllRes,
		Line
	};
	/// <summary>
	/// Chooses which of the four logic components Update reads for the time limit, the progress
	/// bar, the help text and CloseBonus.
	/// </summary>
	public Flag CurrentBonus;
	public BonusLogicCell_M bonusLogicCell;
	public BonusLogicRes_M bonusLogicRes;
	public BonusLogicAllRes_M bonusLogicAllRes;
	public BonusLogicLine_M bonusLogicLine;
	public SpriteRenderer bar;
	public SpriteRenderer barLight;
	public Transform progressBar;
	public TextMesh text;
	/// <summary>
	/// One-shot request: when Update sees it set, it calls Init once and clears it in the same
	/// frame.
	/// </summary>
	public static bool setBonus;
	private bool setBonusStart;
	/// <summary>
	/// Seconds waited after a timed-out bonus before setBonus is raised; it is reset to 5 when it
	/// runs out.
	/// </summary>
	private float setBonusDelay = 5f;
	private bool showText;
	/// <summary>
	/// Drives the announcement fade: it rises from 0 to 3, then jumps to 1 and falls to 0. Alpha is
	/// clamped to 0..1, so the text stays fully visible while timer is between 1 and 3.
	/// </summary>
	public float timer;
	private bool revers;
	/// <summary>
	/// Gates the help-icon click and the countdown; this class only clears it, in Awake and on
	/// timeout.
	/// </summary>
	public static bool BonusGame;
	public static bool ResetProgressBar = false;

	public SpriteRenderer pictureTime;
	public TextMesh numTime;
	public Transform timePivot;
	/// <summary>
	/// Remaining seconds of the time limit, set whenever calculateTimeBonus is raised.
	/// </summary>
	public float timerBonus;
	public static bool calculateTimeBonus;
	private bool timeBonusActive;
	/// <summary>
	/// Grace period before the countdown starts to fall; it is set back to 2 on every
	/// recalculation.
	/// </summary>
	private float timerBonusDelay = 2f; 
	private float numTimeDelay;
	private float numTimeAnim;
	private bool numTimeAnimActive;
	public ParticleEmitter effectTime;

	/// <summary>
	/// While set, ShowOrHideHelper runs each frame; it clears this flag when its fade completes.
	/// </summary>
	public static bool showHelpVopros;
	/// <summary>
	/// Direction of the next help fade, true for fade in; ShowOrHideHelper flips it after each
	/// completed fade, so successive requests alternate between showing and hiding.
	/// </summary>
	private bool showOrHide;
	private float timerShow;
	public AnimationCurve jellyAnim;
	public AnimationCurve waveAnim;
	private float timerAnim;
	private bool animationUpdate;
	public SpriteRenderer pictureHelp;
	public SpriteRenderer pictureForHelp;
	private float delayHelp;
	public HelperDiscriptions_M discriptionBonus;
	public Camera cam;
	/// <summary>
	/// 0 means no button; 1 is the bonus help panel, 2 the questions panel, 3 the description
	/// panel's next page. It is set on mouse-down and consumed on mouse-up.
	/// </summary>
	private byte butSelected;
	/// <summary>
	/// True while the bonus help panel is open; it freezes the countdown without stopping the grace
	/// delay.
	/// </summary>
	private bool showPanelHelp;
	public DiscriptionMine discriptionMine;
	/// <summary>
	/// When false, a bonus never gets a time limit; when true, there is a 50% chance of one.
	/// </summary>
	public static bool bonusNoTime;
	public FontMine fontMine;

	/// <summary>
	/// If accessBonusNeedStone is set, the Res bonus is forced and the flag cleared; a set
	/// accessBonus then overrides that with a random pick. With both flags unset, nothing changes
	/// and no announcement starts.
	/// </summary>
	public void Init()
	{
		if(DiscriptionMine.accessBonusNeedStone)
		{
			text.text = fontMine.forBonusTXT[1];
			CurrentBonus = Flag.Res;
			showText = true;
			text.gameObject.SetActive (true);
			DiscriptionMine.accessBonusNeedStone = false;
		}

		if(!DiscriptionMine.accessBonus)
			return;
		
		// The integer overload excludes the upper bound, so 0 to 3 are equally likely, one per
		// Flag value.
		switch (Random.Range(0,4))
		{
			case (0):
			{
				text.text = fontMine.forBonusTXT[0];
				CurrentBonus = Flag.Cell;
				break;
			}
			case(1):
			{
				text.text = fontMine.forBonusTXT[1];
				CurrentBonus = Flag.Res;
				break;
			}
			case(2):
			{
				text.text = fontMine.forBonusTXT[2];
				CurrentBonus = Flag.AllRes;
				break;
			}
			case(3):
			{
				text.text = fontMine.forBonusTXT[3];
				CurrentBonus = Flag.Line;
				break;
			}

		}

		// Starting the text fade is what later hands control to the chosen logic component in
		// Update.
		showText = true;
		text.gameObject.SetActive (true);
	}
	void Awake()
	{
		// Statics keep their values across scene loads, so every shared flag is cleared before the
		// first Update.
		ResetProgressBar = false;
		BonusGame = false;
		setBonus = false;
		showHelpVopros = false;
		calculateTimeBonus = false;
		// All overlays start fully transparent and become visible only through the fades in
		// Update.
		text.color = new Color(1,1,1,0);
		pictureHelp.color = new Color(1,1,1,0);
		pictureForHelp.color = new Color(1,1,1,0);
		pictureTime.color = new Color(1,1,1,0);
		numTime.color = new Color(1,1,1,0);
		bonusNoTime = true;
	}
	void Update()
	{

		// Time limits by bonus: Cell gives 1.2 s per resTotal unit (50 gives 60 s); Res and Line
		// give 4 s per unit (15 gives 60 s, shown as 1:00); AllRes uses fixed times of 40, 90 or
		// 150 s for phases 1 to 3. Any other phase leaves timerBonus unchanged.
		if(calculateTimeBonus)
		{
			calculateTimeBonus = false;
			switch(CurrentBonus)
			{
			case(Flag.Cell):
				timerBonus = bonusLogicCell.resTotal * 1.2f;
			break;
			case(Flag.Res):
				timerBonus = bonusLogicRes.resTotal * 4f;
				break;
			case(Flag.AllRes):
				switch(bonusLogicAllRes.phase)
				{
				case(1):
					timerBonus = 40;
					break;
				case(2):
					timerBonus = 90;
					break;
				case(3):
					timerBonus = 150;
					break;
				}
				break;
			case(Flag.Line):
				timerBonus = bonusLogicLine.resTotal * 4f;
				break;
			}
			timerBonusDelay = 2f;

			if(timeBonusActive)
				numTime.text = TimeCalculate();
			else numTime.text = "-";
		}

		// Clicks are read only on the mouse-down frame; the point is converted to world space and
		// tested against 2D colliders, and the first matching branch wins.
		if(Input.GetMouseButtonDown(0) && BonusGame)
		{
			Vector3 worldPoint = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 worldObjectPosition = new Vector2(worldPoint.x ,worldPoint.y);
			string s = string.Empty;
			// Opening help pauses the game globally, switches to BonusMode and sets showPanelHelp,
			// which holds the countdown until the panel is closed.
			if(pictureForHelp.GetComponent<Collider2D>().OverlapPoint(worldObjectPosition) &&
				ControlUI_M.WindowsNow == ControlUI_M.Window.GameMode)
			{
				DATAMine.GLOBAL_PAUSE = true;
				ControlUI_M.WindowsNow = ControlUI_M.Window.BonusMode;
				showPanelHelp = true;
				//show help
				switch(CurrentBonus)
				{
				case(Flag.Cell):
					discriptionBonus.ShowWindowBonus(fontMine.forBonusTXT[4] + bonusLogicCell.resTotal + fontMine.forBonusTXT[5]);
					break;
				case(Flag.Res):
					// The Res help names one, two or three target resources for phases 1 to 3,
					// each built by GetStringHelper from slot 0, 1 or 2.
					switch(bonusLogicRes.phase)
					{
					case(1):
						s = fontMine.forBonusTXT[4] + GetStringHelper(0) + ".";
						break;
					case(2):
						s = fontMine.forBonusTXT[34] + GetStringHelper(0);
						s = s + fontMine.forBonusTXT[35] + GetStringHelper(1) + ".";
						break;
					case(3):
						s = fontMine.forBonusTXT[34]+ GetStringHelper(0) + fontMine.forBonusTXT[35] + GetStringHelper(1) +
						fontMine.forBonusTXT[36] + GetStringHelper(2) + ".";
						break;
					}

					discriptionBonus.ShowWindowBonus(s);
					break;
				case(Flag.AllRes):
					// Passing the same number as slot and text group makes slot i use group i's
					// wording.
					switch(bonusLogicAllRes.phase)
					{
					case(1):
						s = fontMine.forBonusTXT[37] +
						GetStringHelperAll(0,0) + ".";
						break;
					case(2):
						s = fontMine.forBonusTXT[38] +
						GetStringHelperAll(0,0) + ",";
						s = s + fontMine.forBonusTXT[39] +
						GetStringHelperAll(1,1) + ".";
						break;
					case(3):
						s = fontMine.forBonusTXT[38] +
							GetStringHelperAll(0,0) + "," +
							fontMine.forBonusTXT[38] +
							GetStringHelperAll(1,1) +
						fontMine.forBonusTXT[40] +
						GetStringHelperAll(2,2) + ".";
						break;}
					discriptionBonus.ShowWindowBonus(s);
					break;
				case(Flag.Line):
					discriptionBonus.ShowWindowBonus(fontMine.forBonusTXT[41] + bonusLogicLine.resLineNum +
						fontMine.forBonusTXT[42]);
					break;
				}
				// The question helper is reached through bonusLogicAllRes whichever bonus is
				// active, so that reference must be assigned even for other bonus kinds.
				bonusLogicAllRes.priseCreated.controlUI.questionsMenu.questHelper.ComparisonHelp(1003,-1);
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			else if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(worldObjectPosition) &&
				ControlUI_M.WindowsNow == ControlUI_M.Window.BonusMode)
			{
				// A press only shows the pressed sprite and dims the label; the action waits for
				// mouse-up.
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,0.314f);
				butSelected = 1;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			else if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(worldObjectPosition) &&
				ControlUI_M.WindowsNow == ControlUI_M.Window.QuestionsMode)
			{
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,0.314f);
				butSelected = 2;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			else if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(worldObjectPosition) &&
				ControlUI_M.WindowsNow == ControlUI_M.Window.DiscriptionMode &&
				!HelperDiscriptions_M.accessPressBut)
			{
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,0.314f);
				butSelected = 3;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
		}
		else if(Input.GetMouseButtonDown(0) && ControlUI_M.WindowsNow == ControlUI_M.Window.DiscriptionMode)
		{
			// Covers description-page clicks while no bonus round is running, using the same
			// action code 3 as the branch above.
			Vector3 worldPoint = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 worldObjectPosition = new Vector2(worldPoint.x ,worldPoint.y);
			if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(worldObjectPosition)
				&& ControlUI_M.WindowsNow == ControlUI_M.Window.DiscriptionMode &&
					!HelperDiscriptions_M.accessPressBut)
			{
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,0.314f);
				butSelected = 3;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
		}
		// The recorded action runs on any release, with no second collider test, and every case
		// restores the sprite and the full-alpha label.
		if(Input.GetMouseButtonUp(0))
		{

			switch(butSelected)
			{
			case(1):
				discriptionBonus.butNext.sprite = discriptionBonus.butNoClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,1f);
				// Cases 1 and 2 clear showPanelHelp, which is what lets the bonus countdown resume.
				DATAMine.GLOBAL_PAUSE = false;
				showPanelHelp = false;
				discriptionBonus.HideWindow();
				ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
				break;
			case(2):
				discriptionBonus.butNext.sprite = discriptionBonus.butNoClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,1f);
				DATAMine.GLOBAL_PAUSE = false;
				showPanelHelp = false;
				discriptionBonus.HideWindow();
				ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
				break;
			// Advances the description page and rebuilds it; pause and window state are left
			// unchanged here.
			case(3):
				discriptionBonus.butNext.sprite = discriptionBonus.butNoClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f,0.898f,0.58f,1f);
				discriptionBonus.HideWindow();
				discriptionMine.stranica ++;
				discriptionMine.CalcDiscription();
				break;
			}
			// Cleared so that a release without a matching press does nothing.
			butSelected = 0;
		}


		// After a timeout this waits 5 s and then raises setBonus, which the next block consumes
		// in the same frame.
		if(setBonusStart)
		{
			setBonusDelay -= Time.deltaTime;
			if(setBonusDelay <= 0f)
			{
				setBonusDelay = 5;
				setBonusStart = false;
				setBonus = true;
			}
		}

		if(setBonus)
		{
			Init();
			setBonus = false;
		}
		// At 1.5 units per second the rise from 0 to 3 takes 2 s, with full alpha after about 0.67
		// s. The fall from 1 to 0 takes about 0.67 s more, after which the logic component is
		// started.
		if(showText)
		{
			if(!revers)
			{
				timer += Time.deltaTime * 1.5f;
				if(timer >= 3) 
				{
					timer = 1;
					revers = true;
				}
			}
			else
			{
				timer -= Time.deltaTime * 1.5f;
				if(timer <= 0)
				{
					timer = 0;
					showText = false;
					revers = false;
					text.gameObject.SetActive(false);
					switch(CurrentBonus)
					{
						case(Flag.Cell):
						{
							bonusLogicCell.initBonus = true;
							break;
						}
						case(Flag.Res):
						{
							// The forced Res path from Init, taken when accessBonus is unset,
							// starts the tutorial variant instead.
							if(!DiscriptionMine.accessBonus)
							{
								bonusLogicRes.initBonusTutorial = true;

							}
							else
							{
								bonusLogicRes.initBonus = true;
							}
							break;
						}
						case(Flag.AllRes):
						{
							bonusLogicAllRes.initBonus = true;
							break;
						}
						case(Flag.Line):
						{
							bonusLogicLine.initBonus = true;
							break;
						}
					}

					// A shown timer reads 0:00 until calculateTimeBonus fills in the real time,
					// and - when the bonus is untimed.
					if(!bonusNoTime)
					{
						timeBonusActive = false;
						numTime.text = "-";
					}
					else if(Random.Range(1,101) > 50)
					{
						timeBonusActive = true;
						numTime.text = "0:00";
					}
					else
					{
						timeBonusActive = false;
						numTime.text = "-";
					}

					// Fades in the help icon and timer display; the fade-in completes with
					// showOrHide false, ready for the next fade out.
					showHelpVopros = true;
					pictureForHelp.gameObject.SetActive(true);
					showOrHide=true;
				}
			}
			// Scale goes from 0.75 by 0.6 when the text is invisible to 1 by 1 when it is fully
			// shown.
			float timer01 = Mathf.Clamp(timer , 0, 1);
			text.color = new Color(1,0.9f,0.58f,timer01);
			text.transform.localScale = new Vector3(0.75f + timer01 * 0.25f,0.6f + timer01 * 0.4f,1);
		}
		// The bar only grows, moving prewLerp toward nowLerp at speedLerp per second. The x
		// position lerps from -1.29 to 0, so a prewLerp of 0.5 places it at -0.645, and the light
		// is stretched 3.55 times wider.
		switch(CurrentBonus)
		{
			case(Flag.Cell):
			{
				if(bonusLogicCell.prewLerp < bonusLogicCell.nowLerp)
				{
					bonusLogicCell.prewLerp += Time.deltaTime * bonusLogicCell.speedLerp;
					bar.transform.localScale = new Vector3(bonusLogicCell.prewLerp,1,1);
					barLight.transform.localScale = new Vector3(bonusLogicCell.prewLerp * 3.55f,1,1);
					bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f,0f,bonusLogicCell.prewLerp),0,0);
					barLight.transform.localPosition =  new Vector3(Mathf.Lerp(-1.29f,0f,bonusLogicCell.prewLerp),0,0);
				}
				break;
			}
			case(Flag.Res):
			{
				if(bonusLogicRes.prewLerp < bonusLogicRes.nowLerp)
				{
					bonusLogicRes.prewLerp += Time.deltaTime * bonusLogicRes.speedLerp;
					bar.transform.localScale = new Vector3(bonusLogicRes.prewLerp,1,1);
					barLight.transform.localScale = new Vector3(bonusLogicRes.prewLerp * 3.55f,1,1);
					bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f,0f,bonusLogicRes.prewLerp),0,0);
					barLight.transform.localPosition =  new Vector3(Mathf.Lerp(-1.29f,0f,bonusLogicRes.prewLerp),0,0);
				}
				break;
			}
			case(Flag.AllRes):
			{
				if(bonusLogicAllRes.prewLerp < bonusLogicAllRes.nowLerp)
				{
					bonusLogicAllRes.prewLerp += Time.deltaTime * bonusLogicAllRes.speedLerp;
					bar.transform.localScale = new Vector3(bonusLogicAllRes.prewLerp,1,1);
					barLight.transform.localScale = new Vector3(bonusLogicAllRes.prewLerp * 3.55f,1,1);
					bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicAllRes.prewLerp),0,0);
					barLight.transform.localPosition =  new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicAllRes.prewLerp),0,0);
				}
				break;
			}
			case(Flag.Line):
			{
				if(bonusLogicLine.prewLerp < bonusLogicLine.nowLerp)
				{
					bonusLogicLine.prewLerp += Time.deltaTime * bonusLogicLine.speedLerp;
					bar.transform.localScale = new Vector3(bonusLogicLine.prewLerp,1,1);
					barLight.transform.localScale = new Vector3(bonusLogicLine.prewLerp * 3.55f,1,1);
					bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f,0f,bonusLogicLine.prewLerp),0,0);
					barLight.transform.localPosition =  new Vector3(Mathf.Lerp(-1.29f,0f,bonusLogicLine.prewLerp),0,0);
				}
				break;
			}
		}

		// The countdown starts only after the 2 s grace delay and is frozen while the help panel
		// is open.
		if(timeBonusActive && BonusGame)
		{
			if(timerBonusDelay > 0)
				timerBonusDelay -= Time.deltaTime;
			else
			if(!showPanelHelp)
			{
				timerBonus -= Time.deltaTime;
				// In the last 11 seconds, a jelly pulse and one particle fire each time
				// numTimeDelay runs out, then again 1 s later.
				if(timerBonus <= 11)
				{
					numTimeDelay -= Time.deltaTime;
					if(numTimeDelay <= 0f)
					{
						numTimeDelay = 1f;
						numTimeAnim = 0f;
						numTimeAnimActive = true;
						effectTime.Emit(1);
					}
				}

				// Raising showHelpVopros here, after the fade-in left showOrHide false, fades the
				// help icon out; the bar is reset to empty.
				if(timerBonus <= 0)
				{
					BonusGame = false;
					//no timeeeeeeeeeeeeeee
					showHelpVopros = true;
					timeBonusActive = false;
					bar.transform.localScale = new Vector3(0,1,1);
					barLight.transform.localScale = new Vector3(0,1,1);
					bar.transform.localPosition = new Vector3(-1.29f,0f,0);
					barLight.transform.localPosition = new Vector3(-1.29f,0f,0);
					switch(CurrentBonus)
					{
					case(Flag.Cell):
						bonusLogicCell.CloseBonus();
						break;
					case(Flag.Res):
						bonusLogicRes.CloseBonus();
						break;
					case(Flag.AllRes):
						bonusLogicAllRes.CloseBonus();
						break;
					case(Flag.Line):
						bonusLogicLine.CloseBonus();
						break;
					}
					setBonusStart = true;
					// Returning skips the pulse, the bar reset and the help fade for this frame;
					// they resume on the next frame.
					return;
				}
				else
				// когда таймер больше 0
				{
					numTime.text = TimeCalculate();
				}
			}
		}

		if(numTimeAnimActive)
		{
			// The pulse lasts about 0.67 s, and the timer scale is 1 plus the curve value.
			numTimeAnim += Time.deltaTime * 1.5f;
				if(numTimeAnim > 1)
					numTimeAnim = 1;
			
			float anim = jellyAnim.Evaluate (numTimeAnim);
			timePivot.transform.localScale = new Vector3 (anim + 1, anim + 1, 1);

			if(numTimeAnim >= 1f)
			{
				numTimeAnimActive = false;
			}
		}

		//сбросить прогресс бар если надо
		if(ResetProgressBar)
		{
			// Only the bar scales are reset; their positions keep their last values.
			ResetProgressBar = false;
			bar.transform.localScale = new Vector3(0,1,1);
			barLight.transform.localScale = new Vector3(0,1,1);
		}
		
		if(showHelpVopros)
			ShowOrHideHelper(showOrHide);

		//анимация анимации
		delayHelp += Time.deltaTime;
		// Every 4 s the help icon animation restarts, unless the game is globally paused at that
		// moment.
		if(delayHelp >= 4)
		{
			delayHelp = 0;
			timerAnim = 0;
			if(!DATAMine.GLOBAL_PAUSE)
				animationUpdate = true;
		}
		if(animationUpdate)
		{
			AnimationHelp();
		}
	}
	/// <summary>
	/// Compares the resource in the given slot with each known resource reference in a fixed order
	/// and returns its count followed by its name text. It returns an empty string if none match,
	/// and id must be a valid index of bonusMassive.
	/// </summary>
	private string GetStringHelper(byte id)
	{
		string s = string.Empty;
		if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.sand)
		{
			s = bonusLogicRes.resSandNum + fontMine.forBonusTXT[13];
		}
		else if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.stone)
		{
			s = bonusLogicRes.resStoneNum + fontMine.forBonusTXT[14];
		}
		else if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.clay)
		{
			s = bonusLogicRes.resClayNum + fontMine.forBonusTXT[15];
		}
		else if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.metalOre)
		{
			s = bonusLogicRes.resMetalOreNum + fontMine.forBonusTXT[16];
		}
		else if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.goldOre)
		{
			s = bonusLogicRes.resGoldOreNum + fontMine.forBonusTXT[17];
		}
		else if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.coal)
		{
			s = bonusLogicRes.resCoalNum + fontMine.forBonusTXT[18];
		}
		else if(bonusLogicRes.bonusMassive[id] == bonusLogicRes.diamond)
		{
			s = bonusLogicRes.resDiamondNum + fontMine.forBonusTXT[19];
		}
		return s;
	}

	/// <summary>
	/// idStep selects the wording group: 0 uses texts 6 to 12, 1 uses 20 to 26 and 2 uses 27 to 33,
	/// each listed in the same resource order. An unknown group or an unmatched resource gives an
	/// empty string.
	/// </summary>
	private string GetStringHelperAll(byte id, byte idStep)
	{
		string s = string.Empty;
		switch(idStep)
		{
		case(0):
			if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.sand)
			{
				s = fontMine.forBonusTXT[6];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.stone)
			{
				s = fontMine.forBonusTXT[7];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.clay)
			{
				s = fontMine.forBonusTXT[8];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.metalOre)
			{
				s = fontMine.forBonusTXT[9];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.goldOre)
			{
				s = fontMine.forBonusTXT[10];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.coal)
			{
				s = fontMine.forBonusTXT[11];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.diamond)
			{
				s = fontMine.forBonusTXT[12];
			}
		break;
		case(1):
			if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.sand)
			{
				s = fontMine.forBonusTXT[20];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.stone)
			{
				s = fontMine.forBonusTXT[21];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.clay)
			{
				s = fontMine.forBonusTXT[22];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.metalOre)
			{
				s = fontMine.forBonusTXT[23];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.goldOre)
			{
				s = fontMine.forBonusTXT[24];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.coal)
			{
				s = fontMine.forBonusTXT[25];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.diamond)
			{
				s = fontMine.forBonusTXT[26];
			}
		break;
		case(2):
			if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.sand)
			{
				s = fontMine.forBonusTXT[27];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.stone)
			{
				s = fontMine.forBonusTXT[28];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.clay)
			{
				s = fontMine.forBonusTXT[29];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.metalOre)
			{
				s = fontMine.forBonusTXT[30];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.goldOre)
			{
				s = fontMine.forBonusTXT[31];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.coal)
			{
				s = fontMine.forBonusTXT[32];
			}
			else if(bonusLogicAllRes.bonusMassive[id] == bonusLogicAllRes.diamond)
			{
				s = fontMine.forBonusTXT[33];
			}
		break;
		}
		return s;
	}

	/// <summary>
	/// Example: 125.7 s leaves 5.7 after two subtractions of 60, which is truncated and padded to
	/// 05, giving 2:05. A value of 0 gives 0:00.
	/// </summary>
	private string TimeCalculate()
	{
		float timCal = timerBonus;
		int min = 0;
		string tempSeconds = string.Empty;
		string s = string.Empty;

		while(timCal >= 60)
		{
			timCal-= 60;
			min++;
		}

		if(timCal < 10)
			tempSeconds = "0" + (int)timCal ;
		else tempSeconds = string.Empty + (int)timCal;

		s = string.Empty + min + ":" + tempSeconds;
		return s;
	}

	/// <summary>
	/// Over about 0.67 s the icon scales to 1 + 1.5 times the jelly curve and rotates (1 - wave)
	/// times 65 degrees around z; it stops once timerAnim reaches 1.
	/// </summary>
	public void AnimationHelp()
	{
		timerAnim += Time.deltaTime * 1.5f;
		if(timerAnim > 1f)
			timerAnim = 1f;

		float anim01 = jellyAnim.Evaluate (timerAnim);
		float anim02 = waveAnim.Evaluate (timerAnim);

		pictureHelp.transform.localScale = new Vector3
			(anim01 * 1.5f + 1, anim01 * 1.5f + 1, 1);
		pictureHelp.transform.localRotation = Quaternion.Euler(new Vector3(0f,0f,(1 - anim02) * 65f));

		if(timerAnim >= 1)
		{
			animationUpdate = false;
		}
	}


	/// <summary>
	/// Each fade takes 1 s, with timerShow as its alpha. The icons grow from 0.8 to 1.3 scale, and
	/// at full show the logic components and the progress bar shift 0.45 units left. The hide fade
	/// deactivates the help icon when it ends.
	/// </summary>
	private void ShowOrHideHelper(bool _showOrHide)
	{
		if(_showOrHide)
		{
			timerShow += Time.deltaTime;
			if(timerShow >= 1)
			{
				timerShow = 1;
				showHelpVopros = false;
				showOrHide = false;
			}
		}
		else
		{
			timerShow -= Time.deltaTime;
			if(timerShow <= 0)
			{
				timerShow = 0;
				showHelpVopros = false;
				showOrHide = true;
				pictureForHelp.gameObject.SetActive(false);
			}
		}

		pictureHelp.color = new Color(1f,1f,1f,timerShow);
		pictureForHelp.color = new Color(1f,1f,1f,timerShow * 0.88f);
		pictureForHelp.transform.localScale = new Vector3(0.8f + timerShow / 2f,0.8f + timerShow / 2f,1);

		numTime.color = new Color(1f,0.898f,0.58f,timerShow);
		pictureTime.color = new Color(1f,1f,1f,timerShow * 0.88f);
		pictureTime.transform.localScale = new Vector3(0.8f + timerShow / 2f,0.8f + timerShow / 2f,1);

		Vector3 v3 = new Vector3(-0.45f * timerShow, 0f,0f);
		bonusLogicCell.transform.localPosition = v3;
		bonusLogicRes.transform.localPosition = v3;
		bonusLogicAllRes.transform.localPosition = v3;
		bonusLogicLine.transform.localPosition = v3;
		progressBar.transform.localPosition = new Vector3(-0.45f * timerShow,-2.8f,0f);
	}
}
