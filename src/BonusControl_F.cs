/*
 * Runs a bonus round: it picks one of four bonus kinds, fades in an announcement text, then starts
 * the matching bonus logic component and grows a shared progress bar from that component's
 * prewLerp toward nowLerp. A countdown may also run, and when it expires the bonus is closed and
 * another is scheduled. Static flags, reset in Awake, act as triggers that Update reads once per
 * frame: setBonus, calculateTimeBonus, BonusGame, ResetProgressBar and showHelpVopros. Clicking
 * the helper icon pauses the game and opens a description window whose text is built from
 * fontForest.forBonusTXT and the active component's counts. The window's button reacts on mouse
 * press and performs its action on release.
 */
using UnityEngine;

public class BonusControl_F : MonoBehaviour {

	/// <summary>
	/// Selects which of the four logic components Update reads for the bar, the timer length and
	/// the help text, and which one it closes.
	/// </summary>
	public Flag CurrentBonus;
	public BonusLogicCell_F  bonusLogicCell;
	public BonusLogicRes_F  bonusLogicRes;
	public BonusLogicAllRes_F  bonusLogicAllRes;
	public BonusLogicLine_F  bonusLogicLine;

	public SpriteRenderer  bar;
	public SpriteRenderer  barLight;
	public Transform progressBar;
	public TextMesh  text;
	/// <summary>
	/// One-shot trigger: the next Update calls Init and then clears it.
	/// </summary>
	public static bool setBonus;
	/// <summary>
	/// When set, setBonusDelay counts down from 5 seconds and then raises setBonus, which restarts
	/// the round after a timeout.
	/// </summary>
	private bool setBonusStart;
	private float setBonusDelay=5;
	private bool showText;
	/// <summary>
	/// Drives the announcement text animation. It rises from 0 to 3, jumps to 1, then falls to 0.
	/// Only the 0..1 part is used for alpha and scale, so the text stays fully shown while timer
	/// moves from 1 to 3.
	/// </summary>
	public float timer;
	private bool revers;

	/// <summary>
	/// Gates helper-icon clicks and the countdown. It is cleared when the countdown reaches zero.
	/// </summary>
	public static bool BonusGame;
	public SpriteRenderer  pictureTime;
	public TextMesh numTime;
	public Transform timePivot;
	public float timerBonus;
	/// <summary>
	/// One-shot request to recompute timerBonus from the current bonus component.
	/// </summary>
	public static bool calculateTimeBonus;
	private bool timeBonusActive;
	private float numTimeDelay;
	private float numTimeAnim;
	private bool numTimeAnimActive;
	/// <summary>
	/// Grace period before the countdown starts ticking. It is reset to 2 on each recalculation.
	/// </summary>
	private float timerBonusDelay=2;
	public ParticleEmitter effectTime;

	public static bool ResetProgressBar = false;


	//помошник
	public static bool showHelpVopros;
	/// <summary>
	/// Direction of the next helper fade. It flips each time a fade completes.
	/// </summary>
	private bool showOrHide;
	/// <summary>
	/// Helper fade value in 0..1, used as alpha and to set offsets.
	/// </summary>
	private float timerShow;
	public AnimationCurve jellyAnim;
	public AnimationCurve waveAnim;
	private float timerAnim;
	private bool animationUpdate;
	public SpriteRenderer  pictureHelp;
	public SpriteRenderer  pictureForHelp;
	/// <summary>
	/// Counts up so the helper jelly animation restarts every 4 seconds.
	/// </summary>
	private float delayHelp;

	public HelperDiscriptions_F discriptionBonus;
	public Camera cam;
	/// <summary>
	/// 0 means no button is held. 1, 2 and 3 record which window mode the button was pressed in, so
	/// the release handler knows whether to close the window or turn the page.
	/// </summary>
	private byte butSelected;
	private bool showPanelHelp;
	public DiscriptionForest discriptionForest;
	public FontForest fontForest;




	public enum Flag
	{
		Cell,
		Res,
		AllRes,
		Line,
		None
	};


	/// <summary>
	/// Chooses the bonus and starts the announcement fade. When accessBonusNeedWood is set, Res is
	/// forced and the flag is consumed. If accessBonus is false, the method returns after that, so
	/// the forced choice stands. Otherwise a random pick replaces it.
	/// </summary>
	private void Init()
	{
		if(DiscriptionForest.accessBonusNeedWood)
		{
			text.text=fontForest.forBonusTXT[1];
			CurrentBonus=Flag.Res;
			showText=true;
			text.gameObject.SetActive(true);
			DiscriptionForest.accessBonusNeedWood=false;
		}

		if(!DiscriptionForest.accessBonus)
			return;
		
		// The integer Random.Range excludes its max, so this yields 0..3: one case per bonus kind,
		// and None is never picked.
		switch (Random.Range(0,4))
		{
		case 0:
			text.text=fontForest.forBonusTXT[0];
			CurrentBonus=Flag.Cell;
			break;	
		case 1:
			text.text=fontForest.forBonusTXT[1];
			CurrentBonus=Flag.Res;
			break;	
		case 2:
			text.text=fontForest.forBonusTXT[2];
			CurrentBonus=Flag.AllRes;
			break;	
		case 3:
			text.text=fontForest.forBonusTXT[3];
			CurrentBonus=Flag.Line;
			break;	

		}
		showText=true;
		text.gameObject.SetActive(true);

	}

	// Use this for initialization
	void Awake () {

		// Statics keep their values across scene loads, so they are reset here. Alpha 0 hides the
		// text, helper and timer until their fades run.
		ResetProgressBar = false;
		BonusGame = false;
		setBonus=false;
		showHelpVopros=false;
		calculateTimeBonus=false;
		text.color=new Color(1, 1, 1  ,0);
		pictureHelp.color = new Color(1, 1, 1, 0);
		pictureForHelp.color = new Color(1, 1, 1, 0);
		pictureTime.color=new Color(1, 1, 1  ,0);
		numTime.color=new Color(1, 1, 1  ,0);
	}

	void Update()
	{

		//настройка таймера для этапа
		if(calculateTimeBonus)
		{
			// Cleared first so the calculation runs once per request.
			calculateTimeBonus = false;
			switch(CurrentBonus)
			{
			case Flag.Cell:
				// The timer length scales with each component's resTotal. For example, resTotal 20
				// gives 20 s for Cell, 26 s for Res and 25 s for Line. AllRes uses fixed times per
				// phase, and any other phase leaves timerBonus unchanged.
				timerBonus=bonusLogicCell.resTotal*1;
				break;
			case Flag.Res:
				timerBonus=bonusLogicRes.resTotal*1.3f;
				break;
			case Flag.AllRes:
				switch(bonusLogicAllRes.phase)
				{
				case 1:
					timerBonus=30;
					break;
				case 2:
					timerBonus=90;
					break;
				case 3:
					timerBonus=150;
					break;
				}
				break;
			case Flag.Line:
				timerBonus=bonusLogicLine.resTotal*1.25f;
				break;
				
			}
			timerBonusDelay=2;
			if(timeBonusActive)
				numTime.text=TimeCalculate();
			else numTime.text="-";
		}



		//нажатие на восклицательный знак
		if(Input.GetMouseButtonDown(0) && BonusGame)
		{
			// The world position is reduced to x,y for the Collider2D.OverlapPoint tests below.
			Vector3 pos=cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 mouse=new Vector2(pos.x,pos.y);
			
			// This local string shadows the TextMesh field of the same name, so the help message
			// is built here without touching the announcement.
			string text=string.Empty;
			
			// Help opens only from GameMode. It sets the global pause and switches to BonusMode so
			// later clicks are routed to the window's button. showPanelHelp also halts the
			// countdown.
			if(pictureForHelp.GetComponent<Collider2D>().OverlapPoint(mouse) && ControlUI_F.WindowsNow==ControlUI_F.Window.GameMode)  //показ вопросика (помошник)
			{
				DATAForest.GLOBAL_PAUSE=true;
				ControlUI_F.WindowsNow=ControlUI_F.Window.BonusMode;
				showPanelHelp=true;
				switch(CurrentBonus)
				{
				case Flag.Cell:
					discriptionBonus.ShowWindowBonus(fontForest.forBonusTXT[4]+bonusLogicCell.resTotal+fontForest.forBonusTXT[5]);
					break;
				case Flag.Res:
					// Res help text depends on the phase and on which resources sit in
					// bonusMassive. Phase 2 joins the first slot's text with the second slot's,
					// and phase 3 lists all three counts.
					switch(bonusLogicRes.phase)
					{
					case 1:
						if(bonusLogicRes.bonusMassive[0]==bonusLogicRes.grass)
						{
							text=fontForest.forBonusTXT[4]+bonusLogicRes.resGrassNum+fontForest.forBonusTXT[6];
						}
						else
						if(bonusLogicRes.bonusMassive[0]==bonusLogicRes.log)
						{
							text=fontForest.forBonusTXT[4]+bonusLogicRes.resLogNum+fontForest.forBonusTXT[7];
						}
						else
						if(bonusLogicRes.bonusMassive[0]==bonusLogicRes.eat)
						{
							text=fontForest.forBonusTXT[4]+bonusLogicRes.resEatNum+fontForest.forBonusTXT[8];
						}
						break;
					case 2:
					if(bonusLogicRes.bonusMassive[0]==bonusLogicRes.grass)
					{
						text=fontForest.forBonusTXT[9]+bonusLogicRes.resGrassNum+fontForest.forBonusTXT[24];
					}
					else
					if(bonusLogicRes.bonusMassive[0]==bonusLogicRes.log)
					{
						text=fontForest.forBonusTXT[9]+bonusLogicRes.resLogNum+fontForest.forBonusTXT[25];
					}
					if(bonusLogicRes.bonusMassive[1]==bonusLogicRes.log)
					{
							string prew=text;	
							text=prew+fontForest.forBonusTXT[10]+bonusLogicRes.resLogNum+fontForest.forBonusTXT[7];
					}
					else
					if(bonusLogicRes.bonusMassive[1]==bonusLogicRes.eat)
					{
						string prew=text;	
						text=prew+fontForest.forBonusTXT[10]+bonusLogicRes.resEatNum+fontForest.forBonusTXT[11];
					}
						break;
					case 3:
						text=fontForest.forBonusTXT[9]+bonusLogicRes.resGrassNum+fontForest.forBonusTXT[12]+bonusLogicRes.resLogNum+fontForest.forBonusTXT[13]+bonusLogicRes.resEatNum+fontForest.forBonusTXT[8];
						break;
					}
					discriptionBonus.ShowWindowBonus(text);
					break;
				case Flag.AllRes:
					// AllRes builds its message the same way but uses fixed strings without
					// counts.
					switch(bonusLogicAllRes.phase)
					{
					case 1:
						if(bonusLogicAllRes.bonusMassive[0]==bonusLogicAllRes.grass)
						{
							text=fontForest.forBonusTXT[14];
						}
						else
						if(bonusLogicAllRes.bonusMassive[0]==bonusLogicAllRes.log)
						{
							text=fontForest.forBonusTXT[15];
						}
						else
						if(bonusLogicAllRes.bonusMassive[0]==bonusLogicAllRes.eat)
						{
							text=fontForest.forBonusTXT[16];
						}
						break;
					case 2:
					if(bonusLogicAllRes.bonusMassive[0]==bonusLogicAllRes.grass)
					{
						text=fontForest.forBonusTXT[17];
					}
					else
					if(bonusLogicAllRes.bonusMassive[0]==bonusLogicAllRes.log)
					{
						text=fontForest.forBonusTXT[18];
					}
					if(bonusLogicAllRes.bonusMassive[1]==bonusLogicAllRes.log)
					{
						text+=fontForest.forBonusTXT[19];
					}
					else
					if(bonusLogicAllRes.bonusMassive[1]==bonusLogicAllRes.eat)
					{
						text+=fontForest.forBonusTXT[20];
					}
						break;
					case 3:
						text=fontForest.forBonusTXT[21];
						break;
					}
					discriptionBonus.ShowWindowBonus(text);
					break;
				case Flag.Line:
					discriptionBonus.ShowWindowBonus(fontForest.forBonusTXT[22]+bonusLogicLine.resLineNum+fontForest.forBonusTXT[23]);
					break;

				}
				// Reached through the AllRes component's reference chain whatever CurrentBonus is.
				bonusLogicAllRes.priseCreated.controlUI.questionsMenu.questHelper.ComparisonHelp(1003, -1);
				SoundSystem_Forest.mainChoiceSource.Play();

			}
			else
			if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(mouse)&& ControlUI_F.WindowsNow==ControlUI_F.Window.BonusMode)//press button
			{
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,0.314f);
				butSelected=1;
				SoundSystem_Forest.mainChoiceSource.Play();
			}
			else
			if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(mouse)&& ControlUI_F.WindowsNow==ControlUI_F.Window.QuestionsMode)//press button
			{
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,0.314f);
				butSelected=2;
				SoundSystem_Forest.mainChoiceSource.Play();
			}
			else
			if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(mouse)&& ControlUI_F.WindowsNow==ControlUI_F.Window.DiscriptionMode && !HelperDiscriptions_F.accessPressBut)//press button
			{
				discriptionBonus.butNext.sprite = discriptionBonus.butClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,0.314f);
				butSelected=3;
				SoundSystem_Forest.mainChoiceSource.Play();
			}
		}
		else if(Input.GetMouseButtonDown(0)&& ControlUI_F.WindowsNow==ControlUI_F.Window.DiscriptionMode)// нажанте на кнопку ОК в описании
				{
					
					Vector3 pos=cam.ScreenToWorldPoint(Input.mousePosition);
					Vector2 mouse=new Vector2(pos.x,pos.y);
						
				if(discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint(mouse)&& ControlUI_F.WindowsNow==ControlUI_F.Window.DiscriptionMode && !HelperDiscriptions_F.accessPressBut)//press button
					{
						discriptionBonus.butNext.sprite = discriptionBonus.butClick;
						discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,0.314f);
						butSelected=3;
						SoundSystem_Forest.mainChoiceSource.Play();
					}
				}
		// The action fires on any release after a recorded press, even if the pointer moved off
		// the button. Cases 1 and 2 unpause and return to GameMode. Case 3 hides the window and
		// advances discriptionForest to its next page.
		if(Input.GetMouseButtonUp(0))
		{
			switch(butSelected)
			{
			case 1:
				discriptionBonus.butNext.sprite = discriptionBonus.butNoClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,1);
				DATAForest.GLOBAL_PAUSE=false;
				showPanelHelp=false;
				discriptionBonus.HideWindow();
				ControlUI_F.WindowsNow=ControlUI_F.Window.GameMode;
				break;
			case 2:
				discriptionBonus.butNext.sprite = discriptionBonus.butNoClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,1);
				DATAForest.GLOBAL_PAUSE=false;
				showPanelHelp=false;
				discriptionBonus.HideWindow();
				ControlUI_F.WindowsNow=ControlUI_F.Window.GameMode;
				break;
			case 3:
				discriptionBonus.butNext.sprite = discriptionBonus.butNoClick;
				discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color=new Color(1,0.898f,0.580f,1);
				discriptionBonus.HideWindow();
				discriptionForest.stranica++;
				discriptionForest.CalcDiscription();
				break;
			}
			butSelected=0;
		}


		//запуск на случай, если вдруг бонус не созда.тся
		if(setBonusStart)
		{
			// Fallback start: 5 seconds after a bonus closes, setBonus is raised even if nothing
			// else raised it.
			setBonusDelay-=Time.deltaTime;
			if(setBonusDelay<=0)
			{
				setBonusDelay=5;
				setBonusStart=false;
				setBonus=true;
			}
		}

		//появление бонуса и готовности помошника
		if(setBonus)
		{
			Init();
			setBonus=false;
		}


		//текст бонуса
		if(showText)
		{
			if(!revers)
			{
				// At 1.5 units per second, rising 0→3 takes 2 s, with the fade-in over the first
				// 0.67 s. Falling 1→0 then takes another 0.67 s.
				timer+=Time.deltaTime*1.5f;
				if(timer>=3)
				{
					timer=1;
					revers=true;
				}
			}
			else
			{
				timer-=Time.deltaTime*1.5f;
				if(timer<=0)
				{
					timer=0;
					showText=false;
					revers=false;
					text.gameObject.SetActive(false);
					
					// The chosen logic component starts only once the text has faded out. Res uses
					// its tutorial start when accessBonus is off.
					switch(CurrentBonus)
					{
					case Flag.Cell:
						bonusLogicCell.initBonus=true;
						break;	
					case Flag.Res:
						if(!DiscriptionForest.accessBonus)
						{
							bonusLogicRes.initBonusTutorial=true;
						}
						else
						{
							bonusLogicRes.initBonus=true;
						}
						break;
					case Flag.AllRes:
						bonusLogicAllRes.initBonus=true;
						break;	
					case Flag.Line:
						bonusLogicLine.initBonus=true;
						break;	
						
					}
					if(DiscriptionForest.accessBonus)
					{
						// Random.Range(1,101) gives 1..100, and 50 of those values exceed 50, so a
						// bonus is timed half the time. Without accessBonus, timeBonusActive keeps
						// its previous value.
						if(Random.Range(1,101)>50)//время или нет
						{
							timeBonusActive=true;
							numTime.text=string.Empty+0+":"+"00";
						}
						else
						
						{
							timeBonusActive=false;
							
							numTime.text="-";
						}
					}
					
					// Starts the helper fade-in. Since showOrHide is true, ShowOrHideHelper raises
					// timerShow.
					showHelpVopros=true;
					pictureForHelp.gameObject.SetActive(true);
					showOrHide=true;
				}
			}
			// For example, timer 0.5 gives alpha 0.5 and a scale of 0.875 by 0.8.
			float scale=Mathf.Clamp(timer,0,1);
			text.color=new Color(1,0.9f,0.580f,scale);
			text.transform.localScale=new Vector3(0.75f+scale*0.25f,0.6f+scale*0.4f,1);
		}

		//бонус
		switch(CurrentBonus)
		{
		// Each case moves prewLerp toward nowLerp at speedLerp per second and can pass nowLerp by
		// one frame's step. The bar's width equals prewLerp, the light is 3.55 times wider, and x
		// runs from -1.29 at 0 to 0 at 1 (for example, 0.5 gives -0.645).
		case Flag.Cell:
			if(bonusLogicCell.prewLerp<bonusLogicCell.nowLerp)
			{
				bonusLogicCell.prewLerp+=Time.deltaTime*bonusLogicCell.speedLerp;
				
				bar.transform.localScale=new Vector3(bonusLogicCell.prewLerp,1,1);
				barLight.transform.localScale=new Vector3(bonusLogicCell.prewLerp*3.55f,1,1);
				bar.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicCell.prewLerp),0,0);
				barLight.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicCell.prewLerp),0,0);
			}
			break;
		case Flag.Res:
			if(bonusLogicRes.prewLerp<bonusLogicRes.nowLerp)
			{
			if(bonusLogicRes.prewLerp<bonusLogicRes.nowLerp)
			{
				bonusLogicRes.prewLerp+=Time.deltaTime*bonusLogicRes.speedLerp;
				
				bar.transform.localScale=new Vector3(bonusLogicRes.prewLerp,1,1);
				barLight.transform.localScale=new Vector3(bonusLogicRes.prewLerp*3.55f,1,1);
				bar.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicRes.prewLerp),0,0);
				barLight.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicRes.prewLerp),0,0);
			}
			break;

			}
			break;
		case Flag.AllRes:
			if(bonusLogicAllRes.prewLerp<bonusLogicAllRes.nowLerp)
			{
				bonusLogicAllRes.prewLerp+=Time.deltaTime*bonusLogicAllRes.speedLerp;
				
				bar.transform.localScale=new Vector3(bonusLogicAllRes.prewLerp,1,1);
				barLight.transform.localScale=new Vector3(bonusLogicAllRes.prewLerp*3.55f,1,1);
				bar.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicAllRes.prewLerp),0,0);
				barLight.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicAllRes.prewLerp),0,0);
			}
			break;
		case Flag.Line:
			if(bonusLogicLine.prewLerp<bonusLogicLine.nowLerp)
			{
				bonusLogicLine.prewLerp+=Time.deltaTime*bonusLogicLine.speedLerp;
				
				bar.transform.localScale=new Vector3(bonusLogicLine.prewLerp,1,1);
				barLight.transform.localScale=new Vector3(bonusLogicLine.prewLerp*3.55f,1,1);
				bar.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicLine.prewLerp),0,0);
				barLight.transform.localPosition=new Vector3(Mathf.Lerp(-1.29f,0,bonusLogicLine.prewLerp),0,0);
			}
			break;

		}

		//логика таймера
		if(timeBonusActive && BonusGame)
		{
			// After the 2 s grace, time drains only while the help panel is closed.
			if(timerBonusDelay>0)
			{
				timerBonusDelay-=Time.deltaTime;
			}
			else
			if(!showPanelHelp) //пауза при включенном окошке
			{
				timerBonus-=Time.deltaTime;
			
			// From 11 s down, numTimeDelay makes the digits pulse and emit one particle each
			// second. numTimeDelay starts at 0, so the first pulse fires at once.
			if(timerBonus<=11)//за 10 секунд до окончания этапа начинают мигать цифры!
			{
				numTimeDelay-=Time.deltaTime;
				if(numTimeDelay<=0)
				{
					numTimeDelay=1;
					numTimeAnim=0;
					numTimeAnimActive=true;
					effectTime.Emit(1);
				}
				
			}
			
			// On expiry the bar is reset to zero width at its start position, the active component
			// is closed and the fallback restart is armed. The return skips the rest of this
			// frame's Update.
			if(timerBonus<=0)
			{
				BonusGame=false;
				showHelpVopros=true;
				timeBonusActive=false;
				bar.transform.localScale=new Vector3(0,1,1);
				barLight.transform.localScale=new Vector3(0,1,1);
				bar.transform.localPosition=new Vector3(-1.29f,0,0);
				barLight.transform.localPosition=new Vector3(-1.29f,0,0);
				
				switch(CurrentBonus)
				{
				case Flag.Cell:
				
						bonusLogicCell.CloseBonus();
					
					break;	
				case Flag.Res:
				
						bonusLogicRes.CloseBonus();
					
					break;
				case Flag.AllRes:
					
						bonusLogicAllRes.CloseBonus();
					
					break;	
				case Flag.Line:
					
						bonusLogicLine.CloseBonus();
					
					break;
				}
				
				setBonusStart=true;
				return;
			}
			numTime.text=TimeCalculate();
				
			}
		}

		//анимация таймера
		if(numTimeAnimActive)
		{	
			// One pulse lasts about 0.67 s, and the pivot's scale is the jelly curve value plus 1.
			numTimeAnim+=Time.deltaTime*1.5f;
			if(numTimeAnim>1)
			{
				numTimeAnim=1;
				
			}
			
			float scaleNum=jellyAnim.Evaluate(numTimeAnim);
			
			timePivot.transform.localScale=new Vector3(scaleNum+1,scaleNum+1,1);
			
			if(numTimeAnim>=1)
			{
				numTimeAnimActive=false;
				
			}
		}

		// Zeroes only the bar widths. Positions stay where they are until the bar next moves.
		if (ResetProgressBar)
		{
			ResetProgressBar = false;
			bar.transform.localScale=new Vector3(0,1,1);
			barLight.transform.localScale=new Vector3(0,1,1);
		}

		if(showHelpVopros)
		{
			ShowOrHideHelper(showOrHide);
		}

		// Every 4 s the jelly animation restarts, but only when the game isn't paused. The counter
		// keeps running during a pause.
		delayHelp+=Time.deltaTime;
		if(delayHelp>=4)
		{
			delayHelp=0;
			timerAnim=0;
			if(!DATAForest.GLOBAL_PAUSE)
			animationUpdate=true;
		}
		if(animationUpdate)
		{
			AnimationHelp();
		}
	}

	/// <summary>
	/// Splits the remaining seconds into minutes and truncated seconds, padding single digits. For
	/// example, 125.7 leaves 5.7 after two subtractions, giving "2:05".
	/// </summary>
	private string TimeCalculate()
	{
		float time=timerBonus;
		int min=0;
		string sec=string.Empty;
		string text=string.Empty;
		while(time>=60)
		{
			time-=60;
			min++;
		}
		if(time<10)
		{
			sec="0"+(int)time;
		}
		else
			sec=string.Empty+(int)time;

		text=string.Empty+min+":"+sec;

		return text;

	}

	/// <summary>
	/// Advances at 1.5 per second to 1. Scale is 1 plus 1.5 times the jelly curve, and rotation is
	/// (1 - wave curve) times 65 degrees about z. It stops itself at the end.
	/// </summary>
	public void AnimationHelp()
	{
			timerAnim+=Time.deltaTime*1.5f;
			if(timerAnim>1)
			{
				timerAnim=1;

			}
			
			float scale=jellyAnim.Evaluate(timerAnim);
			float rotate=waveAnim.Evaluate(timerAnim);
			pictureHelp.transform.localScale=new Vector3(scale*1.5f+1,scale*1.5f+1,1);
			pictureHelp.transform.localRotation=Quaternion.Euler(new Vector3(0,0,(1-rotate)*65));

			if(timerAnim>=1)
			{
				animationUpdate=false;
			}
	}

	/// <summary>
	/// Each fade takes 1 s and ends by clearing showHelpVopros and flipping showOrHide, so the next
	/// request fades the other way. Fade-out also deactivates the icon. At full show, the four
	/// logic objects and the progress bar sit 0.45 units further left.
	/// </summary>
	private void ShowOrHideHelper(bool _showOrHide)
	{
		if(_showOrHide)
		{
			timerShow+=Time.deltaTime;
			if(timerShow>=1)
			{
				timerShow=1;
				showHelpVopros=false;
				showOrHide=false;
			}
		}
		else
		{
			timerShow-=Time.deltaTime;
			if(timerShow<=0)
			{
				timerShow=0;
				showHelpVopros=false;
				showOrHide=true;
				pictureForHelp.gameObject.SetActive(false);
			}
		}

		pictureHelp.color=new Color(1,1,1,timerShow);
		pictureForHelp.color=new Color(1,1,1,timerShow*0.88f);
		pictureForHelp.transform.localScale=new Vector3(0.8f+timerShow/2,0.8f+timerShow/2,1);

		numTime.color=new Color(1,0.898f,0.580f,timerShow);
		pictureTime.color=new Color(1,1,1,timerShow*0.88f);
		pictureTime.transform.localScale=new Vector3(0.8f+timerShow/2,0.8f+timerShow/2,1);

		Vector3 newPosition=new Vector3(-0.45f*timerShow,0,0);
		bonusLogicCell.transform.localPosition=newPosition;
		bonusLogicRes.transform.localPosition=newPosition;
		bonusLogicAllRes.transform.localPosition=newPosition;
		bonusLogicLine.transform.localPosition=newPosition;

		progressBar.transform.localPosition=new Vector3(-0.45f*timerShow,-2.8f,0);
	}

}
