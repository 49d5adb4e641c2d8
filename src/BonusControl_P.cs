/*
 * Runs a timed bonus round on top of the main game. A raised setBonus flag (or a 5-second delay
 * after a lost round) makes Init pick one of four bonus kinds at random and fade in an
 * announcement; when that fades out, the matching logic component is started through its initBonus
 * flag, and a coin flip decides whether a countdown is shown. Each frame, Update polls static
 * request flags (setBonus, calculateTimeBonus, ResetProgressBar, showHelpVopros), which may be
 * raised from outside. It also grows the progress bar toward the current logic's nowLerp and ticks
 * the countdown. Clicking the help icon pauses the game and opens a description; the close button
 * acts on mouse release, using the state recorded at press time.
 */
using UnityEngine;

public class BonusControl_P : MonoBehaviour {
	/// <summary>
	/// Init maps its random index 0–3 to these values in the same order, and uses the same index
	/// for the announcement text in fontPole.forBonusTXT.
	/// </summary>
	public enum Flag : int {
		Cell 	= 0,
		Res 	= 1,
		AllRes 	= 2,
		Line 	= 3
	}
	/// <summary>
	/// Picks which logic component drives the progress bar, the countdown length, the description
	/// text and which CloseBonus runs on timeout.
	/// </summary>
	public Flag CurrentBonus;
	
	/// <summary>
	/// Static request. The next Update zeroes the X scale of bar and barLight and clears the flag;
	/// their positions are left as they are.
	/// </summary>
	public static bool ResetProgressBar = false;
	
	//Объявляем бонусные функции
	public BonusLogicCell_P		bonusLogicCell; 
	public BonusLogicRes_P 		bonusLogicRes; 
	public BonusLogicAllRes_P 	bonusLogicAllRes; 
	public BonusLogicLine_P 	bonusLogicLine;
	
	public SpriteRenderer 	bar;		//Отображение бара таймера бонуса
	public SpriteRenderer 	barLight; 	//Подсвечивание таймера бонуса
	public Transform		progressBar; 
	
	//Это просто предупреждение перед бонусом
	public TextMesh text;	//Текст анонса бонуса
	
	/// <summary>
	/// When true, the next Update calls Init once and clears it.
	/// </summary>
	public static bool setBonus; //Метод в GamePole_P положительно определил наличие бонуса
	/// <summary>
	/// While true, setBonusDelay counts down from 5 seconds; at zero it is reset to 5 and setBonus
	/// is raised.
	/// </summary>
	private bool setBonusStart; //Начало задержки перед показом текста
	private float setBonusDelay = 5f; //Задержка перед показом текста
	
	private bool showText; //Показываем тот или иной вариант для выполнения бонусного задания
	/// <summary>
	/// Rises from 0 to 3 at 1.5 per second, jumps back to 1, then falls to 0; the text alpha uses
	/// it clamped to 0..1.
	/// </summary>
	public float timer; //Таймер показа и скрывания текста
	private bool revers; //Вспомогательный флаг управления текстом
	
	/// <summary>
	/// Click handling for the help icon and the countdown both need this to be true. This class
	/// only clears it: in Awake and when the countdown runs out.
	/// </summary>
	public static bool BonusGame; //!!! Главный флаг подтверждения уже активного бонуса!!! (всякие прозрачности и показы от него)

	//В бонусной игре активируется время
	public SpriteRenderer 	pictureTime; //Картинка в бонусной игре с таймером
	public TextMesh 		numTime; //Таймер над картинкой
	public Transform 		timePivot; //Пивот для анимации таймера
	
	/// <summary>
	/// Seconds left, set whenever calculateTimeBonus is handled and reduced only after
	/// timerBonusDelay has run out.
	/// </summary>
	public float timerBonus; //Таймер на выполнения задания - бонуса
	private float timerBonusDelay = 2f; //Задержка сначала - дать ноуте понять, что он должен обнулить все FILL и потом уже считать
	/// <summary>
	/// Static request. The next Update recalculates timerBonus from the current bonus and restarts
	/// the 2-second hold.
	/// </summary>
	public static bool calculateTimeBonus; //Перерасчитать оставшееся время
	private bool timeBonusActive; //Активен ли таймер в бонуска или нет
	
	/// <summary>
	/// Once 11 seconds or less remain, this triggers one timer "tick" (jelly scale plus one emitted
	/// particle) each second; starting at 0 makes the first tick fire at once.
	/// </summary>
	private float numTimeDelay = 0f; //Задержка на анимацию тикания
	private float numTimeAnim;
	private bool numTimeAnimActive; //анимация тикания
	
	public ParticleEmitter effectTime; //Эффект вылетания цифр 
	
	//Основная кнопка помощи
	public static bool	showHelpVopros;
	/// <summary>
	/// Direction of the next help-icon fade: true fades in, false fades out. ShowOrHideHelper flips
	/// it at the end of each fade.
	/// </summary>
	private bool		showOrHide;
	/// <summary>
	/// Fade progress from 0 to 1; it drives the alpha, scale and sideways offset of the help and
	/// timer visuals.
	/// </summary>
	private float		timerShow;
	
	public AnimationCurve 	jellyAnim;
	public AnimationCurve 	waveAnim;
	private float	timerAnim;
	private bool	animationUpdate;
	
	public SpriteRenderer 	pictureHelp;
	public SpriteRenderer 	pictureForHelp;
	private float			delayHelp;
	
	//Вызов экрана с описанием бонуса
	public HelperDiscriptions_P discriptionBonus;
	public Camera cam;
	
	/// <summary>
	/// 0 means no tracked press. 1, 2 and 3 record whether butNext was pressed in BonusMode,
	/// QuestionsMode or DiscriptionMode; the value is used and cleared on mouse release.
	/// </summary>
	private byte butSelected;
	
	/// <summary>
	/// True while the bonus description opened from the help icon is up; it holds the countdown
	/// still.
	/// </summary>
	private bool showPanelHelp;
	
	public FontPole fontPole;
	
	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so it yields 0..3 and every case
	/// is covered. Setting showText starts the announcement fade in Update.
	/// </summary>
	void Init() {
		switch(Random.Range(0,4)){
		case 0:
			text.text = fontPole.forBonusTXT[0];
			CurrentBonus = Flag.Cell;
			break;
		case 1:
			text.text = fontPole.forBonusTXT[1];
			CurrentBonus = Flag.Res;
			break;
		case 2:
			text.text = fontPole.forBonusTXT[2];
			CurrentBonus = Flag.AllRes;
			break;
		case 3:
			text.text = fontPole.forBonusTXT[3];
			CurrentBonus = Flag.Line;
			break;
		}
		
		showText = true;
		text.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Static fields keep their values between scene loads, so they are cleared here. Visuals start
	/// fully transparent until ShowOrHideHelper fades them in.
	/// </summary>
	void Awake() {
		ResetProgressBar = false;
		
		BonusGame = false;
		setBonus = false;
		showHelpVopros = false;
		calculateTimeBonus = false;
		
		text.color = new Color(1f, 1f, 1f, 0f);
		pictureHelp.color = new Color(1f, 1f, 1f, 0f);
		pictureForHelp.color = new Color(1f, 1f, 1f, 0f);
		pictureTime.color = new Color(1f, 1f, 1f, 0f);
		numTime.color = new Color(1f, 1f, 1f, 0f);
	}
	
	void Update() {
		
		// Example: resTotal 40 gives 40 s for Cell, 52 s for Res and 50 s for Line. AllRes uses
		// fixed times per phase; any other phase leaves timerBonus unchanged.
		if(calculateTimeBonus) {
			calculateTimeBonus = false;
			switch(CurrentBonus) {
			case Flag.Cell: //Cell
				timerBonus = (float)bonusLogicCell.resTotal*1f;
				break;
			case Flag.Res: //Res
				timerBonus = (float)bonusLogicRes.resTotal*1.3f;
				break;
			case Flag.AllRes: //AllRes
				switch (bonusLogicAllRes.phase) {
				case 1:
					timerBonus = 30f;
					break;
				case 2:
					timerBonus = 90f;
					break;
				case 3:
					timerBonus = 150f;
					break;
				}
				break;
			case Flag.Line: //Line
				timerBonus = (float)bonusLogicLine.resTotal*1.25f;
				break;
			}
			timerBonusDelay = 2f;
			if(timeBonusActive) {
				numTime.text = TimeCalculate();
			}
			else {
				numTime.text = "-";
			}
		}
		
		
		// Clicks are tested in world space: the screen position is converted through cam and Z is
		// dropped for Collider2D.OverlapPoint. Only the first matching branch of the chain runs.
		if (Input.GetMouseButtonDown(0) && BonusGame) {
			Vector3 mousePos3d = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 mousePos2d = new Vector2(mousePos3d.x, mousePos3d.y);
			
			string tempSTR = string.Empty;
			// Opening the help is only possible from GameMode. It sets the global pause and
			// switches to BonusMode; showPanelHelp then holds the countdown until release case 1
			// clears it.
			if(pictureForHelp.GetComponent<Collider2D>().OverlapPoint (mousePos2d) && ControlUI_P.WindowsNow == ControlUI_P.Window.GameMode) {	
				DATAPole.GLOBAL_PAUSE = true;
				ControlUI_P.WindowsNow = ControlUI_P.Window.BonusMode;
				showPanelHelp = true;
				
				switch(CurrentBonus) {
				case Flag.Cell: //Cell
					discriptionBonus.ShowWindowBonus(fontPole.forBonusTXT[4]+bonusLogicCell.resTotal+fontPole.forBonusTXT[5]);
					break;
				case Flag.Res: //Res
					// The sentence is assembled from fixed forBonusTXT pieces with the resource
					// counts placed between them. Phase 1 names the resource in bonusMassive[0],
					// phase 2 appends a second part for bonusMassive[1], and phase 3 lists all
					// three counts.
					switch (bonusLogicRes.phase) {
					case 1:
						if(bonusLogicRes.bonusMassive[0] == bonusLogicRes.dirt)
							tempSTR = fontPole.forBonusTXT[4]+bonusLogicRes.resDirtNum+fontPole.forBonusTXT[6];
						else
						if(bonusLogicRes.bonusMassive[0] == bonusLogicRes.corn) 
							tempSTR = fontPole.forBonusTXT[4]+bonusLogicRes.resCornNum+fontPole.forBonusTXT[7];
						else 
						if(bonusLogicRes.bonusMassive[0] == bonusLogicRes.clay)	
							tempSTR = fontPole.forBonusTXT[4]+bonusLogicRes.resClayNum+fontPole.forBonusTXT[8];
						break;
					case 2:
						if(bonusLogicRes.bonusMassive[0] == bonusLogicRes.dirt)
							tempSTR = fontPole.forBonusTXT[9]+bonusLogicRes.resDirtNum+fontPole.forBonusTXT[24];
						else
						if(bonusLogicRes.bonusMassive[0] == bonusLogicRes.corn) 
							tempSTR = fontPole.forBonusTXT[9]+bonusLogicRes.resCornNum+fontPole.forBonusTXT[25];
				
						if(bonusLogicRes.bonusMassive[1] == bonusLogicRes.corn) 
							tempSTR += fontPole.forBonusTXT[10]+bonusLogicRes.resCornNum+fontPole.forBonusTXT[7];
						else 
						if(bonusLogicRes.bonusMassive[1] == bonusLogicRes.clay)	 
							tempSTR += fontPole.forBonusTXT[10]+bonusLogicRes.resClayNum+fontPole.forBonusTXT[8];
						break;
					case 3:
						tempSTR = fontPole.forBonusTXT[9]+bonusLogicRes.resDirtNum+fontPole.forBonusTXT[12]+bonusLogicRes.resCornNum+fontPole.forBonusTXT[13]+bonusLogicRes.resClayNum+fontPole.forBonusTXT[8];
						break;
					}
					discriptionBonus.ShowWindowBonus(tempSTR);
					break;
				case Flag.AllRes: //AllRes
					// Same phase structure as Res, but only fixed texts are used and no counts.
					switch (bonusLogicAllRes.phase) {
					case 1:
						if(bonusLogicAllRes.bonusMassive[0] == bonusLogicAllRes.dirt)
							tempSTR = fontPole.forBonusTXT[14];
						else
						if(bonusLogicAllRes.bonusMassive[0] == bonusLogicAllRes.corn) 
							tempSTR = fontPole.forBonusTXT[15];
						else 
						if(bonusLogicAllRes.bonusMassive[0] == bonusLogicAllRes.clay)	
							tempSTR = fontPole.forBonusTXT[16];
						break;
					case 2:
						if(bonusLogicAllRes.bonusMassive[0] == bonusLogicAllRes.dirt) 
							tempSTR = fontPole.forBonusTXT[17];
						else 
						if(bonusLogicAllRes.bonusMassive[0] == bonusLogicAllRes.corn) 
							tempSTR = fontPole.forBonusTXT[18];
						
						if(bonusLogicAllRes.bonusMassive[1] == bonusLogicAllRes.corn) 
							tempSTR += fontPole.forBonusTXT[19];
						else 
						if(bonusLogicAllRes.bonusMassive[1] == bonusLogicAllRes.clay) 
							tempSTR += fontPole.forBonusTXT[20];
						break;
					case 3:
						tempSTR = fontPole.forBonusTXT[21];
						break;
					}
					
					discriptionBonus.ShowWindowBonus(tempSTR);
					break;
				case Flag.Line: //Line
					discriptionBonus.ShowWindowBonus(fontPole.forBonusTXT[22]+bonusLogicLine.resLineNum+fontPole.forBonusTXT[23]);
					break;
				}
				// This is reached through the AllRes component whatever the current bonus is.
				bonusLogicAllRes.priseCreated.controlUI.questionsMenu.questHelper.ComparisonHelp(1003, -1);
				SoundSystem_Pole.mainChoiceSource.Play();
			}
			else //butNext - кнопка закрыть - принятия пояснения и давай дальше делов натворим!!!
			if(this.discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint (mousePos2d) && ControlUI_P.WindowsNow == ControlUI_P.Window.BonusMode) {
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 0.314f);
				butSelected = 1;
				SoundSystem_Pole.mainChoiceSource.Play();
			}
			else //butNext - кнопка закрыть - принятия пояснения и давай дальше делов натворим!!! - Открываем Вопросы!
			if(this.discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint (mousePos2d) && ControlUI_P.WindowsNow == ControlUI_P.Window.QuestionsMode) {
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 0.314f);
				butSelected = 2;
				SoundSystem_Pole.mainChoiceSource.Play();
			}
			else
			if(this.discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint (mousePos2d) && ControlUI_P.WindowsNow == ControlUI_P.Window.DiscriptionMode && !HelperDiscriptions_P.accessPressBut) {
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 0.314f);
				butSelected = 3;
				SoundSystem_Pole.mainChoiceSource.Play();
			}
		}
		else
		if(Input.GetMouseButtonDown(0) && ControlUI_P.WindowsNow == ControlUI_P.Window.DiscriptionMode) {
			Vector3 mousePos3d = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 mousePos2d = new Vector2(mousePos3d.x, mousePos3d.y);
			
			if(this.discriptionBonus.butNext.GetComponent<Collider2D>().OverlapPoint (mousePos2d) && ControlUI_P.WindowsNow == ControlUI_P.Window.DiscriptionMode && !HelperDiscriptions_P.accessPressBut) {
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 0.314f);
				butSelected = 3;
				SoundSystem_Pole.mainChoiceSource.Play();
			}
		}
		// Release acts on the button remembered at press time. Cases 1 and 2 also clear
		// showPanelHelp so the countdown resumes; case 3 only hides the window and leaves the pause
		// and window state alone.
		if(Input.GetMouseButtonUp(0)) {
			switch(butSelected) {
			case 1:
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butNoClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 1f);
				DATAPole.GLOBAL_PAUSE = false;
				showPanelHelp = false; 
				this.discriptionBonus.HideWindow();
				ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
				break;
			case 2:
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butNoClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 1f);
				DATAPole.GLOBAL_PAUSE = false;
				showPanelHelp = false;
				this.discriptionBonus.HideWindow();
				ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
				break;
			case 3:
				this.discriptionBonus.butNext.sprite = this.discriptionBonus.butNoClick;
				this.discriptionBonus.butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 1f);
				this.discriptionBonus.HideWindow();
				break;
			}
			// Cleared on every release, so a release with no tracked press does nothing.
			butSelected = 0;
		}

		if(setBonusStart) {
			setBonusDelay -= Time.deltaTime;
			if(setBonusDelay <= 0) {
				setBonusDelay = 5f;
				setBonusStart = false;
				setBonus = true;
			}
		}
		
		//Ход бонусной акции и анонса
		if(setBonus) {
			Init();
			setBonus = false;
		}
		// At 1.5 per second: fade in over about 0.67 s, hold at full alpha while timer climbs from
		// 1 to 3 (about 1.33 s), then fade out from 1 to 0 over about 0.67 s.
		if(showText) {
			if(!revers) {
				timer += Time.deltaTime*1.5f;
				if(timer >= 3f) {
					timer = 1f;
					revers = true;
				}
			}
			else {
				timer -= Time.deltaTime*1.5f;
				// At the end of the fade-out, the chosen logic is started and the help icon fades
				// in. Random.Range(1,101) gives 1..100, and values 51..100 (exactly half) turn the
				// countdown on. The timer shows "0:00" until the first recalculation.
				if(timer <= 0f) {
					timer = 0f; 
					showText = false;
					revers = false;
					text.gameObject.SetActive(false);
					//Активация бонусных игр
					switch(CurrentBonus) {
					case Flag.Cell: //Cell
						bonusLogicCell.initBonus = true;
						break;
					case Flag.Res: //Res
						bonusLogicRes.initBonus = true;
						break;
					case Flag.AllRes: //AllRes
						bonusLogicAllRes.initBonus = true;
						break;
					case Flag.Line: //Line
						bonusLogicLine.initBonus = true;
						break;
					}
					if(Random.Range(1,101) > 50) {
						timeBonusActive = true;
						numTime.text = "0:00";
					}
					else {
						timeBonusActive = false;
						numTime.text = "-";
					}
					showHelpVopros = true;
					pictureForHelp.gameObject.SetActive(true);
					showOrHide = true;
				}
			}
			// Example: lerpParam 0 gives scale (0.75, 0.6); lerpParam 1 gives (1, 1).
			float lerpParam = Mathf.Clamp(timer, 0f, 1f);
			text.color = new Color(1f, 0.9f, 0.58f, lerpParam);
			text.transform.localScale = new Vector3(0.75f+lerpParam*0.25f, 0.6f+lerpParam*0.4f, 1f);
		}
		
		//Проценты в FILL и LIGHT после устранения каждого ресурса в соответствии с бонусом
		switch(CurrentBonus) {
		case Flag.Cell: //Cell
			if(this.bonusLogicCell.prewLerp < this.bonusLogicCell.nowLerp) {
				this.bonusLogicCell.prewLerp += Time.deltaTime*this.bonusLogicCell.speedLerp;
				bar.transform.localScale = new Vector3(this.bonusLogicCell.prewLerp, 1f, 1f);
				barLight.transform.localScale = new Vector3(this.bonusLogicCell.prewLerp*3.55f, 1f, 1f);
				bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicCell.prewLerp), 0f, 0f);
				barLight.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicCell.prewLerp), 0f, 0f);
			}
		break;
		case Flag.Res: //Res
			if(this.bonusLogicRes.prewLerp < this.bonusLogicRes.nowLerp) {
				this.bonusLogicRes.prewLerp += Time.deltaTime*this.bonusLogicRes.speedLerp;
				bar.transform.localScale = new Vector3(this.bonusLogicRes.prewLerp, 1f, 1f);
				barLight.transform.localScale = new Vector3(this.bonusLogicRes.prewLerp*3.55f, 1f, 1f);
				bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicRes.prewLerp), 0f, 0f);
				barLight.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicRes.prewLerp), 0f, 0f);
			}
		break;
		case Flag.AllRes: //AllRes
			if(this.bonusLogicAllRes.prewLerp < this.bonusLogicAllRes.nowLerp) {
				this.bonusLogicAllRes.prewLerp += Time.deltaTime*this.bonusLogicAllRes.speedLerp;
				bar.transform.localScale = new Vector3(this.bonusLogicAllRes.prewLerp, 1f, 1f);
				barLight.transform.localScale = new Vector3(this.bonusLogicAllRes.prewLerp*3.55f, 1f, 1f);
				bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicAllRes.prewLerp), 0f, 0f);
				barLight.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicAllRes.prewLerp), 0f, 0f);
			}
		break;
		case Flag.Line: //Line
			if(this.bonusLogicLine.prewLerp < this.bonusLogicLine.nowLerp) {
				this.bonusLogicLine.prewLerp += Time.deltaTime*this.bonusLogicLine.speedLerp;
				bar.transform.localScale = new Vector3(this.bonusLogicLine.prewLerp, 1f, 1f);
				barLight.transform.localScale = new Vector3(this.bonusLogicLine.prewLerp*3.55f, 1f, 1f);
				bar.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicLine.prewLerp), 0f, 0f);
				barLight.transform.localPosition = new Vector3(Mathf.Lerp(-1.29f, 0f, this.bonusLogicLine.prewLerp), 0f, 0f);
			}
		break;
		}
		
		
		//Таймер бонуса
		if(timeBonusActive && BonusGame) { //Активация таймера по рандому
			if(timerBonusDelay > 0) { //Задержка сначала - дать ноуте понять, что он должен обнулить все FILL и потом уже считать
				timerBonusDelay -= Time.deltaTime;
			}
			else {
				if(!showPanelHelp) {
					timerBonus -= Time.deltaTime;
					if(timerBonus <= 11f) { //Отображение подпрыгивающих цифр для таймера
						numTimeDelay -= Time.deltaTime;
						if(numTimeDelay <= 0) {
							numTimeDelay = 1f;
							numTimeAnim = 0f;
							numTimeAnimActive = true;
							effectTime.Emit(1);
						}
					}
					
					//Действия при проигрыше проверки по таймеру
					if(timerBonus <= 0f) {
						BonusGame = false;
						showHelpVopros = true;
						timeBonusActive = false;
						bar.transform.localScale = new Vector3(0f, 1f, 1f);
						barLight.transform.localScale = new Vector3(0f, 1f, 1f);
						bar.transform.localPosition = new Vector3(-1.29f, 0f, 0f);
						barLight.transform.localPosition = new Vector3(-1.29f, 0f, 0f);
						
						switch(CurrentBonus) {
						case Flag.Cell: //Cell
							bonusLogicCell.CloseBonus();
							break;
						case Flag.Res: //Res
							bonusLogicRes.CloseBonus();
							break;
						case Flag.AllRes: //AllRes
							bonusLogicAllRes.CloseBonus();
							break;
						case Flag.Line: //Line
							bonusLogicLine.CloseBonus();
							break;
						}
						
						setBonusStart = true;
						return;
					}
					// Refreshed every counting frame, so the display follows timerBonus without
					// waiting for a tick.
					numTime.text = TimeCalculate();
				}
			}
		}
		// One tick lasts about 0.67 s; the scale is 1 plus the jellyAnim value, so the curve adds
		// on top of normal size.
		if(numTimeAnimActive) {
			numTimeAnim += Time.deltaTime*1.5f;
			if(numTimeAnim > 1f) {
				numTimeAnim = 1f;
			}
			float evaluateLerp = jellyAnim.Evaluate(numTimeAnim);
			timePivot.transform.localScale = new Vector3(evaluateLerp+1, evaluateLerp+1, 1f);
			if(numTimeAnim >= 1f) {
				numTimeAnimActive = false;
			}
		}
		
		if(ResetProgressBar) {
			ResetProgressBar = false;
			bar.transform.localScale = new Vector3(0f, 1f, 1f);
			barLight.transform.localScale = new Vector3(0f, 1f, 1f);
		}
		
		// Runs every frame until ShowOrHideHelper finishes a fade and clears the flag.
		if(showHelpVopros) {
			ShowOrHideHelper(showOrHide);
		}
		
		//Анимация значка помощи каждые 4 секунды
		delayHelp += Time.deltaTime;
		if(delayHelp >= 4f) {
			delayHelp = 0f;
			timerAnim = 0f;
			if(!DATAPole.GLOBAL_PAUSE) {
				animationUpdate = true;
			}
		}
		if(animationUpdate) {
			AnimationHelp();
		}
	}
	
	/// <summary>
	/// Whole minutes are removed one by one, then the seconds are truncated and padded to two
	/// digits. Example: 125.7 becomes 2 minutes and 5.7, then "05", giving "2:05"; 72.3 gives
	/// "1:12".
	/// </summary>
	string TimeCalculate() {
		float lastBonusTimer = timerBonus; 
		int minutes = 0;
		string tempCalcMin = string.Empty;
		string lastCalc = string.Empty;
		
		while(lastBonusTimer >= 60f) {
			lastBonusTimer -= 60f;
			minutes++;
		}
		if(lastBonusTimer < 10f) {
			tempCalcMin = "0"+(int)lastBonusTimer;
		}
		else {
			tempCalcMin = string.Empty+(int)lastBonusTimer;
		}
		
		lastCalc = string.Empty+minutes+":"+tempCalcMin;
		return lastCalc;
	}
	
	/// <summary>
	/// Called every frame while animationUpdate is set. It plays once over about 0.67 s: scale is 1
	/// + 1.5 × jellyAnim, and Z rotation is (1 − waveAnim) × 65 degrees. It clears its own flag at
	/// the end.
	/// </summary>
	public void AnimationHelp() {
		timerAnim += Time.deltaTime*1.5f;
		if(timerAnim > 1f) {
			timerAnim = 1f;
		}
		
		float evaluateLerpJelly = jellyAnim.Evaluate(timerAnim);
		float evaluateLerpWave = waveAnim.Evaluate(timerAnim);
		
		pictureHelp.transform.localScale = new Vector3(evaluateLerpJelly*1.5f+1, evaluateLerpJelly*1.5f+1, 1f);
		pictureHelp.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, (1f-evaluateLerpWave)*65f));
		
		if(timerAnim >= 1f) {
			animationUpdate = false;
		}
	}
	
	/// <summary>
	/// Fades over 1 second in the given direction. At the end it flips showOrHide for next time and
	/// clears showHelpVopros, so the calls stop. A fade-out also deactivates pictureForHelp. At
	/// timerShow 1, the icons reach scale 1.3, the timer and icon backing reach alpha 0.88, and all
	/// four logic components and the progress bar shift 0.45 left; the progress bar keeps its Y at
	/// -2.8.
	/// </summary>
	private void ShowOrHideHelper(bool _showOrHide) {
		if(_showOrHide) {
			timerShow += Time.deltaTime;
			if(timerShow >= 1) {
				timerShow = 1f;
				showHelpVopros = false;
				showOrHide = false;
			}
		}
		else {
			timerShow -= Time.deltaTime;
			if(timerShow <= 0) {
				timerShow = 0;
				showHelpVopros = false;
				showOrHide = true;
				pictureForHelp.gameObject.SetActive(false);
			}
		}
		
		pictureHelp.color = new Color(1f, 1f, 1f, timerShow);
		pictureForHelp.color = new Color(1f, 1f, 1f, timerShow*0.88f);
		pictureForHelp.transform.localScale = new Vector3(0.8f+timerShow/2f, 0.8f+timerShow/2f, 1f);
		
		numTime.color = new Color(1f, 0.898f, 0.58f, timerShow);
		pictureTime.color = new Color(1f, 1f, 1f, timerShow*0.88f);
		pictureTime.transform.localScale = new Vector3(0.8f+timerShow/2f, 0.8f+timerShow/2f, 1f);
		
		
		
		Vector3 tempVec = new Vector3(-0.45f*timerShow, 0f, 0f);
		
		this.bonusLogicCell.transform.localPosition = tempVec;
		this.bonusLogicRes.transform.localPosition = tempVec;
		this.bonusLogicAllRes.transform.localPosition = tempVec;
		this.bonusLogicLine.transform.localPosition = tempVec;
		this.progressBar.transform.localPosition = new Vector3(-0.45f*timerShow, -2.8f, 0f);
	}
}
