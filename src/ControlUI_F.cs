/*
 * Drives the forest scene's on-screen interface from one camera script. Each frame Update handles
 * four jobs: it retries the ad banner, turns mouse presses and releases into button actions, plays
 * the resource and tool animations that other scripts request through public flags, and runs the
 * exit fade. When the fade completes, it saves state to PlayerPrefs and loads the next scene.
 * Resource counts and tool wear are read from the static fields of DATAForest, so those must be
 * loaded before this script shows them. The camera on this same GameObject converts between screen
 * and world positions.
 */
using UnityEngine;
using Project.Script.Ads.Excemple;

public class ControlUI_F : MonoBehaviour {

   
    /// <summary>
    /// Static, so any script can read which window is open without holding a reference to this
    /// component.
    /// </summary>
    public static Window WindowsNow;
    public QuestionsMenu questionsMenu;
    
    public enum Window {None, GameMode, KuznicaMode, BonusMode, QuestionsMode, DiscriptionMode, SundukMode};
	
	public SpriteRenderer resLog,resEat;
    public TextMesh resLogNum,resEatNum;
    public TextMesh perAxeNum,perShovelNum;
    public ForestKuznica_F forestKuznica;
    public DiscriptionForest discription;
    public Sprite butBigClick,butBig;
    /// <summary>
    /// Press-and-release latch for the description "next" button. A mouse press inside the button
    /// sets it to 1, and the release acts on it and clears it.
    /// </summary>
    byte IDDiscription;

    /// <summary>
    /// Press-and-release latch for the exit button, handled the same way as IDDiscription.
    /// </summary>
    byte IDExit;
    public SpriteRenderer exitButton;

    //анимация блеска
    public ParticleEmitter starFlashC;
    public ParticleEmitter glowFlashC;

    [HideInInspector]
    public byte IDres;

    //анимация ресурса
    public AnimationCurve jellyAnim;
    float timerW, timerE;
    /// <summary>
    /// One-shot request set by other code. Update clears it on the next frame, restarts the timer
    /// chosen by woodOrEat and starts AnimationRes.
    /// </summary>
    public  bool animationUpdateStart;
    bool animationUpdate;
    bool woodAnim, eatAnim;
    /// <summary>
    /// True animates the log icon and false animates the food icon when animationUpdateStart is
    /// raised.
    /// </summary>
    public bool woodOrEat;

    //анимация вещей
    public AnimationCurve shakeItem;
    float timerI;
    public bool animationUpdateStartItem;
    bool animationUpdateItem;
    /// <summary>
    /// True shakes the axe and false shakes the shovel when animationUpdateStartItem is raised.
    /// </summary>
    public bool AxeOrShovel;
    public Transform axe,shovel;
    public SpriteRenderer axeKuznica,shovelKuznica;
    /// <summary>
    /// Set by IconKuznica: false while that tool is in the forge being produced or upgraded, true
    /// otherwise.
    /// </summary>
    public static bool axeEquip,shovelEquip;

    /// <summary>
    /// Fade progress from 0 to 1. Update hides the banner only while this is exactly 0, so that
    /// happens on the first fade frame only.
    /// </summary>
    float timerExit;
    public bool exitFade;
    public SpriteRenderer vualeWindow, picLoading;

    //работа с драконом
    public DragonForestMine dragonSystem;
    public TransitionLevel_F transitionLevel;
    int persentNow;
    /// <summary>
    /// Static request flag. When it is set, the next Update recomputes the wear percentages and
    /// clears the flag.
    /// </summary>
    public static bool upgradePersent;


    //пауза игры при выходе в главное меню
    public CalculatePauseGame_F calculatePauseGame;
	
	public GameObject upPanel;

    float timerAds;

    public AppodealStartAds appodealADS;
    /// <summary>
    /// While true, Update keeps polling until a banner can be shown. It becomes false once the
    /// banner is displayed, so the banner is requested only once.
    /// </summary>
    public static bool bannerShow = true;
	
	
    /// <summary>
    /// Shows the tool wear and forge icons, puts the counters at their rest positions (x = -0.5 and
    /// 0.5, the same x values AnimationRes uses), and arms the banner retry. The top panel is
    /// shifted down only when ads are enabled.
    /// </summary>
    void Start()
    {
        ItemStability();
        IconKuznica();
        resLog.transform.localPosition = new Vector3(-0.5f, 0, 0);
        resEat.transform.localPosition = new Vector3(0.5f, 0, 0);
        resLogNum.text = ""+DATAForest.resLog;
        resEatNum.text = ""+DATAForest.resFood;
		
		
		bannerShow = true;
		// The first banner check happens 2.5 seconds after the scene starts.
		timerAds = 2.5f;
		
		if(DATA.adsAccess < 1)
		{
			OffsetBanner(true);
		}
    }
	
	/// <summary>
	/// Moves the top panel down by a pixel amount so a banner can fit above it. Screens with
	/// diagonal &lt;= 6.5 or exactly 6.9 use width tiers: width &gt;= 960 gives 150, width &gt;=
	/// 640 gives 100, otherwise 50. Other diagonals &gt;= 6.8 give 180 if width &gt;= 1456,
	/// otherwise 90. Diagonals between 6.5 and 6.8 use the first set of tiers again. Example:
	/// diagonal 7.0 and width 1080 gives 90 pixels. With setOffset false the offset is 0.
	/// </summary>
	public void OffsetBanner(bool setOffset)
	{
		int offsetver = 0;
		
		if(setOffset)
		{
			if(ZoomCalcFromProp_F.diagonal <= 6.5f || ZoomCalcFromProp_F.diagonal == 6.9f)
			{
				if(UnityEngine.Screen.width >= 960)
				{
					offsetver = 150;
				}
				else if(UnityEngine.Screen.width >= 640)
				{
					offsetver = 100;
				}
				else{
					offsetver = 50;
				}
			}
			else if(ZoomCalcFromProp_F.diagonal >= 6.8f)
			{
				if(UnityEngine.Screen.width >= 1456)
				{
					offsetver = 180;
				}
				else
				{
					offsetver = 90;
				}
			}
			else
			{
				if(UnityEngine.Screen.width >= 960)
				{
					offsetver = 150;
				}
				else if(UnityEngine.Screen.width >= 640)
				{
					offsetver = 100;
				}
				else{
					offsetver = 50;
				}
			}
		}
		
		
		
		// Turns the screen row that sits offsetver pixels below the top into a world y. The panel
		// is then placed 2.5 world units below that row.
		float heightVer = GetComponent<Camera>().ScreenToWorldPoint (new Vector3(0, UnityEngine.Screen.height - offsetver, 0)).y;
        upPanel.transform.localPosition = new Vector3(0, heightVer - 2.5f, 0);
	}
    /// <summary>
    /// For each tool, a tool that is busy in the forge is marked not equipped, shows its forge icon
    /// and hides its wear percentage. A tool that is free shows its percentage instead.
    /// </summary>
    public void IconKuznica()
    {
        if (forestKuznica.itemCoreLopata.startProduction || forestKuznica.itemCoreLopata.startUpgrading)
        {
            shovelEquip = false;
            shovelKuznica.gameObject.SetActive(true);
            perShovelNum.gameObject.SetActive(false);
        }
        else
        {
            shovelEquip = true;
            shovelKuznica.gameObject.SetActive(false);
            perShovelNum.gameObject.SetActive(true);
        }

        if (forestKuznica.itemCoreTopor.startProduction || forestKuznica.itemCoreTopor.startUpgrading)
        {
            axeEquip = false;
            axeKuznica.gameObject.SetActive(true);
            perAxeNum.gameObject.SetActive(false);
        }
        else
        {
            axeEquip = true;
            axeKuznica.gameObject.SetActive(false);
            perAxeNum.gameObject.SetActive(true);
        }
    }

    void Update()
    {
		if(DATA.adsAccess < 1)
		{
			if(bannerShow)
			{
				// Counts down while a banner is wanted. After each 2.5-second interval it asks
				// whether the banner is ready, and resets the interval whether or not the banner
				// is shown.
				timerAds -= Time.deltaTime;
				
				if(timerAds <= 0)
				{
					timerAds = 2.5f;
				
					bool bannerReady = appodealADS.AdsBannerIsReady();
			
					if(bannerReady)
					{
						bannerShow = false;
						appodealADS.ShowBannerAds ();
					}
				}
			}
		}
		
     
        // Presses only highlight a button and set its latch. The action happens on release, so a
        // press does nothing until the mouse button comes back up.
        if (Input.GetMouseButtonDown(0) && !DATAForest.GLOBAL_PAUSE)
        {
            Vector3 pos = gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePos = new Vector2(pos.x, pos.y);
            // When the game is not paused, exit is allowed only while DiscriptionForest.quest is
            // false.
            if (exitButton.GetComponent<Collider2D>().OverlapPoint(mousePos) && !DiscriptionForest.quest)
            {
                exitButton.color = new Color(1, 1, 1, 0.5f);
                IDExit = 1;
                
            }
        }
        else if (Input.GetMouseButtonDown(0) && DATAForest.GLOBAL_PAUSE)
        {
            // When the game is paused, the description "next" button is active, and exit is
            // allowed only if DiscriptionForest.accessExit permits it.
            Vector3 pos = gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePos = new Vector2(pos.x, pos.y);
            if (discription.butNext.GetComponent<Collider2D>().OverlapPoint(mousePos))
            {
                discription.butNext.sprite = butBigClick;
                discription.textButNext.GetComponent<MeshRenderer>().materials[0].color = new Color(1, 0.898f, 0.58f, 0.314f);
                IDDiscription = 1;
				
				
				SoundSystem_Forest.mainChoiceSource.Play();
            }
            if (exitButton.GetComponent<Collider2D>().OverlapPoint(mousePos) && DiscriptionForest.accessExit)
            {
                exitButton.color = new Color(1, 1, 1, 0.5f);
                IDExit = 1;
            }
        }



        // The release runs whatever action was latched by the press, even if the pointer has moved
        // off the button since.
        if (Input.GetMouseButtonUp(0))
        {
            switch (IDDiscription)
            {
                case 1:
                    discription.butNext.sprite = butBig;
                    discription.textButNext.GetComponent<MeshRenderer>().materials[0].color = new Color(1, 0.898f, 0.58f, 1);
                    // Moves to the next page of the description and redraws it through
                    // CalcDiscription.
                    discription.stranica++;
                    discription.CalcDiscription();
                    break;
                default:
                    break;
            }
            switch (IDExit)
            {
                case 1:
                    exitButton.color = new Color(1, 1, 1, 1);
                    // Pauses the game and starts the fade. The saving and the scene change happen
                    // later, once the fade reaches 1.
                    DATAForest.GLOBAL_PAUSE = true;
                    exitFade = true;
					
					
					SoundSystem_Forest.mainChoiceSource.Play();
					
                    break;
				
            }
            // Both latches are cleared on every release, so a release without a matching press
            // does nothing.
            IDDiscription = 0;
            IDExit = 0;
            
        }
        if (upgradePersent)
        {
            ItemStability();
            upgradePersent = false;
        }



        // Turns the one-shot request into a running animation. Only the timer of the chosen
        // resource is reset to 0.
        if (animationUpdateStart)
        {
            animationUpdateStart = false;
            if (woodOrEat)
            {
                woodAnim = true;
                timerW = 0f;
            }
            else
            {
                eatAnim = true;
                timerE = 0f;
            }
            animationUpdate = true;
        }
        if (animationUpdate)
        {
            AnimationRes();
        }


        // Restarts the tool shake from the beginning of its curve.
        if (animationUpdateStartItem)
        {
            animationUpdateStartItem = false;
            timerI = 0f;
            animationUpdateItem = true;
        }
        if (animationUpdateItem)
        {
            AnimationItem();
        }


        if (exitFade)
        {
            if (timerExit == 0)
            {
				appodealADS.HideBannerAds();
            }
            // At 3.5 per second the fade reaches full in about 0.29 s. The value is clamped so the
            // overlay alpha never goes above 1.
            timerExit += Time.deltaTime * 3.5f;
            if (timerExit > 1) timerExit = 1;
            vualeWindow.color = new Color(0, 0, 0, timerExit);
            picLoading.color = new Color(1f, 1f, 1f, timerExit);
            if (timerExit >= 1)
            {
				// The normal exit saves resources, chest cells, time, tools, the six cell grids,
				// statistics and results before loading a scene chosen by questLevel.
				if(!DiscriptionForest.showingDiscr)
				{
					DATAForest.SaveResources();
					SundukLogic_F.SaveNumCell();
					transitionLevel.SaveTime();
					DATAForest.SaveItem();
					
					// Joins the six SaveIDCell strings in index order, 0 to 5, into one
					// PlayerPrefs value.
					string saveMatrix = "";
					saveMatrix += calculatePauseGame.cellSystem[0].SaveIDCell();
					saveMatrix += calculatePauseGame.cellSystem[1].SaveIDCell();
					saveMatrix += calculatePauseGame.cellSystem[2].SaveIDCell();
					saveMatrix += calculatePauseGame.cellSystem[3].SaveIDCell();
					saveMatrix += calculatePauseGame.cellSystem[4].SaveIDCell();
					saveMatrix += calculatePauseGame.cellSystem[5].SaveIDCell();
					PlayerPrefs.SetString("SceneMassiveCellForest",saveMatrix);
					
					StatisticGame.SaveStatistic();
					
					PlayerPrefs.SetInt("CurrentSceneID", 2);
					
					// Written as "resources:experience". DATAForest.Awake splits this same key on
					// ':' to read it back.
					PlayerPrefs.SetString("Extract", ""+DATAForest.resCountResult+":"+DATAForest.expCountResult);
					
					// For any questLevel above 4 no scene is loaded, so the fade stays complete and
					// the screen stays black.
					if(questionsMenu.questHelper.questLevel == 0 || questionsMenu.questHelper.questLevel == 1 || questionsMenu.questHelper.questLevel == 2)
					{
						PlayerPrefs.SetInt("Transition", 1);
						PlayerPrefs.SetInt("QuestHelper", (int)questionsMenu.questHelper.IDcoreHelp);
						Application.LoadLevel("MainMap");  
					
					}
					else if(questionsMenu.questHelper.questLevel == 3)
					{
						PlayerPrefs.SetInt("QuestHelper", (int)questionsMenu.questHelper.IDcoreHelp);
						Application.LoadLevel("Mine"); 
					}
					else if(questionsMenu.questHelper.questLevel == 4)
					{
						PlayerPrefs.SetInt("QuestHelper", (int)questionsMenu.questHelper.IDcoreHelp);
						Application.LoadLevel("Pole");
					}
				}
				else
				{
					// While a description is showing, only resources are saved. The game then goes
					// to "Mine" and sets completeDiscr.
					DATAForest.SaveResources();
					PlayerPrefs.SetInt("Transition", 1);
					Application.LoadLevel("Mine"); 
					PlayerPrefs.SetInt("completeDiscr",10);
				}
                    

                
            }
        }
    }

    /// <summary>
    /// Refreshes both counters from DATAForest, can play a flash at the counter chosen by IDres,
    /// and updates the resources gained this visit.
    /// </summary>
    public void CalculateRes(bool showEffect)
    {
        resLogNum.text = "" + DATAForest.resLog;
        resEatNum.text = "" + DATAForest.resFood;

        if (showEffect)
        {
            // The default position (-10, 0, 0) is used when IDres is 0 or any value other than 1
            // or 2.
            Vector3 nPos = new Vector3(-10, 0, 0);
            switch (IDres)
            {
                case 0:
                    break;
                case 1:
                    nPos = new Vector3(-0.52f, -1.28f, 0);
                    break;
                case 2:
                    nPos = new Vector3(0.54f, -1.28f, 0);
                    break;
            }
            starFlashC.transform.localPosition = nPos;
            glowFlashC.transform.localPosition = nPos;
            starFlashC.Emit(20);
            glowFlashC.Emit(5);
        }

        // Gain is the log plus food total now minus that total when the scene loaded. Example: the
        // scene started with 10 logs and 5 food (15), and now has 12 and 7 (19), so the result is
        // 4.
        int calcRes = DATAForest.resLog + DATAForest.resFood;
        DATAForest.resCountResult = calcRes - DATAForest.resCountStart;
    }









    /// <summary>
    /// Wear percentage is current strength divided by the click limit for the tool's level, times
    /// 100. The level indexes numberClick from 1, so itemTopor and itemLopata must be at least 1.
    /// Example: strength 30 with a limit of 60 shows 50%.
    /// </summary>
    public void ItemStability()
    {
        persentNow = (int)(((float)DATAForest.itemToporStrenght / forestKuznica.itemCoreTopor.numberClick[DATAForest.itemTopor-1])*100f);
        perAxeNum.text =""+ persentNow+"%";
        perAxeNum.color = HSV2RGB(persentNow,0.86f,1f, 1);
        // Below 100% the tool is flagged for repair. This method only sets the flag and never
        // clears it.
        if (persentNow < 100) forestKuznica.itemCoreTopor.needRepear = true;


        persentNow = (int)(((float)DATAForest.itemLopataStrenght / forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata-1]) * 100f);
        perShovelNum.text = "" + persentNow + "%";
        perShovelNum.color = HSV2RGB(persentNow, 0.86f, 1f, 1);
        if (persentNow < 100) forestKuznica.itemCoreLopata.needRepear = true;
    }






    /// <summary>
    /// Standard HSV-to-RGB conversion with hue in degrees. The wear percentage is passed as hue, so
    /// 0% gives red and 100% gives a yellow-green.
    /// </summary>
    Color HSV2RGB(float h, float s, float v,float a)
    {
        if (s == 0)
            return new Color(v, v, v, a);

        // Example: h = 50 gives hTemp 0.833, so i = 0 and f = 0.833. Case 0 then gives red = v,
        // green = t (close to v) and blue = p, which is orange.
        float hTemp = h / 60f;
        int i = (int)hTemp;
        float f = hTemp - i;

        float p = v * (1 - s);
        float q = v * (1 - s * f);
        float t = v * (1 - s * (1 - f));

        Color col = new Color(0, 0, 0, a);
        // Each whole 60-degree sector picks which channel is full and which are interpolated. Any
        // i of 5 or more falls to the last case.
        switch (i)
        {
            case 0: col.r = v; col.g = t; col.b = p; break;
            case 1: col.r = q; col.g = v; col.b = p; break;
            case 2: col.r = p; col.g = v; col.b = t; break;
            case 3: col.r = p; col.g = q; col.b = v; break;
            case 4: col.r = t; col.g = p; col.b = v; break;
            default: col.r = v; col.g = p; col.b = q; break;
        }

        return col;

    }










    /// <summary>
    /// Both timers advance every call and are clamped at 1. A resource's icon and counter follow
    /// the jelly curve only while its flag is set.
    /// </summary>
    public void AnimationRes()
    {
        timerW += Time.deltaTime * 3.5f;
        timerE += Time.deltaTime * 3.5f;
        if (timerW > 1) timerW = 1;
        if (timerE > 1) timerE = 1;
        if (woodAnim)
        {
            float t = jellyAnim.Evaluate(timerW);
            // At curve value 0 the icon scale is (1.5, 1.5). Positive curve values stretch the
            // height more than the width and lift the icon by a fifth of the value.
            resLog.transform.localScale = new Vector3(t/1.25f + 1.5f, t  + 1.5f, 1);
            resLog.transform.localPosition = new Vector3(-0.5f, t / 5, 0);
            resLogNum.transform.localScale = new Vector3(t + 1f, t  + 1f, 1);
        }
        if (eatAnim)
        {
            float t = jellyAnim.Evaluate(timerE);
            resEat.transform.localScale = new Vector3(t / 1.25f + 1.5f, t  + 1.5f, 1);
            resEat.transform.localPosition = new Vector3(0.5f, t / 5, 0);
            resEatNum.transform.localScale = new Vector3(t + 1f, t  + 1f, 1);
        }

        // Timers are clamped to exactly 1, so this check succeeds. The animation stops only when
        // both timers have finished.
        if (timerW == 1 && timerE == 1)
        {
            animationUpdate = false;
            woodAnim = false;
            eatAnim = false;
        }
    }

    /// <summary>
    /// Rotates the chosen tool around z by the curve value, taken as degrees, and stops once the
    /// timer reaches 1.
    /// </summary>
    public void AnimationItem()
    {
        timerI += Time.deltaTime * 3.5f;
        if (timerI > 1) timerI = 1;
        if (AxeOrShovel)
        {
            float t = shakeItem.Evaluate(timerI);
            axe.localRotation = Quaternion.Euler(new Vector3(0, 0, t));
        }
        else
        {
            float t = shakeItem.Evaluate(timerI);
            shovel.localRotation = Quaternion.Euler(new Vector3(0, 0,t));
        }

        if (timerI == 1)
        {
            animationUpdateItem = false;
        }
    }




   
}
