/*
 * Runs the mine scene's on-screen panel: it lays out the resource icons for the current
 * DATAMine.build_geolog, shows resource counts and pick and shovel durability, and turns taps on
 * the exit and description "next" buttons into actions. Update polls for an ad banner every 2.5 s
 * while ads are enabled and latches button presses on mouse down, acting on them on mouse up. It
 * also plays the jelly and shake animations that start when the public animationUpdateStart or
 * animationUpdateStartItem flag is raised. On exit it fades to black, saves the game state and
 * loads another scene. Static flags such as upgradePersent, kirkaEquip, shovelEquip and bannerShow
 * are shared with other classes.
 */
using Project.Script.Ads.Excemple;
using UnityEngine;

public class ControlUI_M : MonoBehaviour
{
	public static ControlUI_M.Window WindowsNow;
	public QuestionsMenu questionsMenu;
	public SpriteRenderer resStone;
	public SpriteRenderer resClay;
	public SpriteRenderer resMetalOre;
	public SpriteRenderer resCoal;
	public SpriteRenderer resGoldOre;
	public SpriteRenderer resDiamond;
	public TextMesh resStoneNum;
	public TextMesh resClayNum;
	public TextMesh resMetalOreNum;
	public TextMesh resCoalNum;
	public TextMesh resGoldOreNum;
	public TextMesh resDiamondNum;
	public TextMesh perKirkaNum;
	public TextMesh perShovelNum;
	public MineKuznica_M mineKuznica;
	public DiscriptionMine discription;
	public Sprite butBigClick;
	public Sprite butBig;
	/// <summary>
	/// Press latches: set to 1 when a mouse-down lands on the matching button, acted on at the next
	/// mouse-up and reset to 0 there.
	/// </summary>
	private byte IDDiscription;
	private byte IDExit;
	public SpriteRenderer exitButton;
	public ParticleEmitter starFlashC;
	public ParticleEmitter glowFlashC;
	[HideInInspector]
	public byte IDres;
	public AnimationCurve jellyAnim;
	/// <summary>
	/// Per-resource animation progress from 0 to 1, fed into jellyAnim.
	/// </summary>
	private float timerG;
	private float timerS;
	private float timerU;
	private float timerM;
	private float timerZ;
	private float timerA;
	/// <summary>
	/// One-shot request, cleared in Update as soon as it is seen.
	/// </summary>
	public bool animationUpdateStart;
	private bool animationUpdate;
	private bool glinaAnim;
	private bool stoneAnim;
	private bool ugolAnim;
	private bool metalAnim;
	private bool goldAnim;
	private bool diamongAnim;
	public AnimationCurve shakeItem;
	private float timerI;
	public bool animationUpdateStartItem;
	private bool animationUpdateItem;
	/// <summary>
	/// True shakes the pick (kirka), false shakes the shovel.
	/// </summary>
	public bool kirkaOrShovel;
	public Transform kirka;
	public Transform shovel;
	public SpriteRenderer kirkaKuznica;
	public SpriteRenderer shovelKuznica;
	/// <summary>
	/// Cleared by IconKuznica while the forge is producing or upgrading that tool.
	/// </summary>
	public static bool kirkaEquip;
	public static bool shovelEquip;
	/// <summary>
	/// Exit fade alpha, 0 to 1. It is still 0 only on the first fade frame, and Update uses that to
	/// hide the banner once.
	/// </summary>
	private float timerExit;
	public bool exitFade;
	public SpriteRenderer vualeWindow;
	public SpriteRenderer picLoading;
	public DragonForestMine dragonSystem;
	public TransitionLevel_M transitionLevel;
	private int persentNow;
	/// <summary>
	/// When set, the next Update recomputes durability and clears the flag.
	/// </summary>
	public static bool upgradePersent;
	public CalculatePauseGame_M calculatePauseGame;
	public GameObject upPanel;
	public AppodealStartAds appodealADS;
	private float timerAds;
	/// <summary>
	/// True while a banner is still wanted. Update clears it once a banner is shown, which stops
	/// the polling.
	/// </summary>
	public static bool bannerShow = true;

	private void Start()
	{
		this.ItemStability();
		this.IconKuznica();
		// The four optional icons start hidden and the switch re-enables the ones this level
		// unlocks. Stone and clay always stay visible. Active icons sit 1 unit apart and centred;
		// for example, case 2 puts clay at -1, stone at 0 and coal at 1.
		this.resMetalOre.gameObject.SetActive(false);
		this.resCoal.gameObject.SetActive(false);
		this.resGoldOre.gameObject.SetActive(false);
		this.resDiamond.gameObject.SetActive(false);
		switch (DATAMine.build_geolog)
		{
		case 0:
		case 1:
		// Default shares this branch, so any unlisted build_geolog value shows only stone and
		// clay.
		default:
			this.resStone.transform.localPosition = new Vector3(0.5f, 0f, 0f);
			this.resClay.transform.localPosition = new Vector3(-0.5f, 0f, 0f);
			break;
		case 2:
			this.resCoal.gameObject.SetActive(true);
			this.resStone.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.resClay.transform.localPosition = new Vector3(-1f, 0f, 0f);
			this.resCoal.transform.localPosition = new Vector3(1f, 0f, 0f);
			break;
		case 3:
		case 4:
			this.resMetalOre.gameObject.SetActive(true);
			this.resCoal.gameObject.SetActive(true);
			this.resStone.transform.localPosition = new Vector3(-0.5f, 0f, 0f);
			this.resClay.transform.localPosition = new Vector3(-1.5f, 0f, 0f);
			this.resMetalOre.transform.localPosition = new Vector3(1.5f, 0f, 0f);
			this.resCoal.transform.localPosition = new Vector3(0.5f, 0f, 0f);
			break;
		case 5:
		case 6:
			this.resMetalOre.gameObject.SetActive(true);
			this.resCoal.gameObject.SetActive(true);
			this.resGoldOre.gameObject.SetActive(true);
			this.resStone.transform.localPosition = new Vector3(-1f, 0f, 0f);
			this.resClay.transform.localPosition = new Vector3(-2f, 0f, 0f);
			this.resMetalOre.transform.localPosition = new Vector3(1f, 0f, 0f);
			this.resCoal.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.resGoldOre.transform.localPosition = new Vector3(2f, 0f, 0f);
			break;
		case 7:
		case 8:
			this.resDiamond.gameObject.SetActive(true);
			this.resMetalOre.gameObject.SetActive(true);
			this.resCoal.gameObject.SetActive(true);
			this.resGoldOre.gameObject.SetActive(true);
			this.resStone.transform.localPosition = new Vector3(-1.5f, 0f, 0f);
			this.resClay.transform.localPosition = new Vector3(-2.5f, 0f, 0f);
			this.resMetalOre.transform.localPosition = new Vector3(0.5f, 0f, 0f);
			this.resCoal.transform.localPosition = new Vector3(-0.5f, 0f, 0f);
			this.resGoldOre.transform.localPosition = new Vector3(1.5f, 0f, 0f);
			this.resDiamond.transform.localPosition = new Vector3(2.5f, 0f, 0f);
			break;
		}
		this.resStoneNum.text = string.Empty + DATAMine.resStone;
		this.resClayNum.text = string.Empty + DATAMine.resClay;
		this.resMetalOreNum.text = string.Empty + DATAMine.resMetalOre;
		this.resCoalNum.text = string.Empty + DATAMine.resCoal;
		this.resGoldOreNum.text = string.Empty + DATAMine.resGoldOre;
		this.resDiamondNum.text = string.Empty + DATAMine.resDiamond;
		// Re-arms the banner request; the first readiness check happens 2.5 s after start.
		ControlUI_M.bannerShow = true;
		this.timerAds = 2.5f;
		// With ads enabled, the top panel is pushed down to make room for the banner.
		if(DATA.adsAccess < 1) {
			OffsetBanner(true);
		}
	}
	
	/// <summary>
	/// Picks a pixel gap below the top screen edge from the screen diagonal and width, converts it
	/// to world space and puts upPanel 2.5 units below that point. With setOffset false the gap is
	/// 0. A diagonal above 6.5 and below 6.8 falls to the last branch, which uses the same width
	/// tiers as the first. Example: diagonal 7.0 and width 1080 give 90.
	/// </summary>
	public void OffsetBanner(bool setOffset) {
		int offset = 0;
		if(setOffset) {
			if(ZoomCalcFromProp_M.diagonal <= 6.5f || ZoomCalcFromProp_M.diagonal == 6.9f) {
				if(Screen.width >= 960) {
					offset = 150;
				} else if(Screen.width >= 640) {
					offset = 100;
				} else {
					offset = 50;
				}
			} else if(ZoomCalcFromProp_M.diagonal >= 6.8f) {
				if(Screen.width >= 1456) {
					offset = 180;
				} else {
					offset = 90;
				}
			} else {
				if(Screen.width >= 960) {
					offset = 150;
				} else if(Screen.width >= 640) {
					offset = 100;
				} else {
					offset = 50;
				}
			}
		}
		// Needs a Camera on this same GameObject. A screen y of height minus offset is a point
		// offset pixels below the top edge.
		float transformY = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(0, Screen.height - offset, 0)).y;
		upPanel.transform.localPosition = new Vector3(0, transformY -2.5f, 0);
	}
	
	/// <summary>
	/// A tool that is being produced or upgraded in the forge counts as unequipped. Its slot then
	/// shows the forge icon in place of the durability percentage.
	/// </summary>
	public void IconKuznica()
	{
		if (this.mineKuznica.itemCoreLopata.startProduction || this.mineKuznica.itemCoreLopata.startUpgrading)
		{
			ControlUI_M.shovelEquip = false;
			this.shovelKuznica.gameObject.SetActive(true);
			this.perShovelNum.gameObject.SetActive(false);
		}
		else
		{
			ControlUI_M.shovelEquip = true;
			this.shovelKuznica.gameObject.SetActive(false);
			this.perShovelNum.gameObject.SetActive(true);
		}
		if (this.mineKuznica.itemCoreKirka.startProduction || this.mineKuznica.itemCoreKirka.startUpgrading)
		{
			ControlUI_M.kirkaEquip = false;
			this.kirkaKuznica.gameObject.SetActive(true);
			this.perKirkaNum.gameObject.SetActive(false);
		}
		else
		{
			ControlUI_M.kirkaEquip = true;
			this.kirkaKuznica.gameObject.SetActive(false);
			this.perKirkaNum.gameObject.SetActive(true);
		}
	}
	
	private void Update()
	{
		// Checks readiness every 2.5 s. After one successful show, bannerShow is false and polling
		// stops.
		if (DATA.adsAccess < 1 && ControlUI_M.bannerShow) {
			timerAds -= Time.deltaTime;
			if(timerAds <= 0f) {
				timerAds = 2.5f;
				bool ready = appodealADS.AdsBannerIsReady();
				if (ready) {
					ControlUI_M.bannerShow = false;
					appodealADS.ShowBannerAds();
				}
			}
		}
		
		// While not paused, only the exit button reacts, and only when no quest description is
		// showing. While paused, the description's next button reacts, and exit also reacts if
		// DiscriptionMine.accessExit allows it.
		if (Input.GetMouseButtonDown(0) && !DATAMine.GLOBAL_PAUSE)
		{
			Vector3 vector = base.gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
			Vector2 pt = new Vector2(vector.x, vector.y);
			if (this.exitButton.GetComponent<Collider2D>().OverlapPoint(pt) && !DiscriptionMine.quest)
			{
				this.exitButton.color = new Color(1f, 1f, 1f, 0.5f);
				this.IDExit = 1;
			}
		}
		else if (Input.GetMouseButtonDown(0) && DATAMine.GLOBAL_PAUSE)
		{
			Vector3 vector2 = base.gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
			Vector2 pt2 = new Vector2(vector2.x, vector2.y);
			if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(pt2))
			{
				this.discription.butNext.sprite = this.butBigClick;
				// Dims the button label to about 31% alpha as press feedback; mouse-up restores
				// full alpha.
				this.discription.textButNext.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 0.314f);
				this.IDDiscription = 1;
				SoundSystem_Mine.mainChoiceSource.Play();
			}
			if (this.exitButton.GetComponent<Collider2D>().OverlapPoint(pt2) && DiscriptionMine.accessExit)
			{
				this.exitButton.color = new Color(1f, 1f, 1f, 0.5f);
				this.IDExit = 1;
			}
		}
		// The action fires on any mouse-up after a latched press, even if the pointer has moved
		// off the button.
		if (Input.GetMouseButtonUp(0))
		{
			switch (this.IDDiscription)
			{
			case 1:
				this.discription.butNext.sprite = this.butBig;
				this.discription.textButNext.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 1f);
				// Moves to the next description page and lets DiscriptionMine rebuild it.
				this.discription.stranica++;
				this.discription.CalcDiscription();
				break;
			}
			switch (this.IDExit)
			{
			case 1:
				this.exitButton.color = new Color(1f, 1f, 1f, 1f);
				// Pausing here stops further exit taps on the unpaused path while the fade runs.
				DATAMine.GLOBAL_PAUSE = true;
				this.exitFade = true;
				SoundSystem_Mine.mainChoiceSource.Play();
				break;
			}
			this.IDDiscription = 0;
			this.IDExit = 0;
		}
		if (ControlUI_M.upgradePersent)
		{
			this.ItemStability();
			ControlUI_M.upgradePersent = false;
		}
		// Restarts only the chosen resource's timer. Other icons already animating keep going,
		// because AnimationRes advances all six timers.
		if (this.animationUpdateStart)
		{
			this.animationUpdateStart = false;
			switch (this.IDres)
			{
			case 1:
				this.glinaAnim = true;
				this.timerG = 0f;
				break;
			case 2:
				this.stoneAnim = true;
				this.timerS = 0f;
				break;
			case 3:
				this.ugolAnim = true;
				this.timerU = 0f;
				break;
			case 4:
				this.metalAnim = true;
				this.timerM = 0f;
				break;
			case 5:
				this.goldAnim = true;
				this.timerZ = 0f;
				break;
			case 6:
				this.diamongAnim = true;
				this.timerA = 0f;
				break;
			}
			this.animationUpdate = true;
		}
		if (this.animationUpdate)
		{
			this.AnimationRes();
		}
		if (this.animationUpdateStartItem)
		{
			this.animationUpdateStartItem = false;
			this.timerI = 0f;
			this.animationUpdateItem = true;
		}
		if (this.animationUpdateItem)
		{
			this.AnimationItem();
		}
		if (this.exitFade)
		{
			if(timerExit == 0f) {
				this.appodealADS.HideBannerAds();
			}
			// The rate is 3.5 per second, so the fade takes about 0.29 s and is then clamped at
			// fully opaque.
			this.timerExit += Time.deltaTime * 3.5f;
			if (this.timerExit > 1f)
			{
				this.timerExit = 1f;
			}
			this.vualeWindow.color = new Color(0f, 0f, 0f, this.timerExit);
			this.picLoading.color = new Color(1f, 1f, 1f, this.timerExit);
			if (this.timerExit >= 1f)
			{
				// Normal exit saves the full state. While the description tutorial is showing,
				// only resources are saved and the game returns to the main map.
				if (!DiscriptionMine.showingDiscr)
				{
					DATAMine.SaveResources();
					SundukLogic_M.SaveNumCell();
					this.transitionLevel.SaveTime();
					DATAMine.SaveItem();
					string text = string.Empty;
					// Joins the save IDs of the six cell systems into one string. This needs at
					// least six entries in cellSystem.
					text += this.calculatePauseGame.cellSystem[0].SaveIDCell();
					text += this.calculatePauseGame.cellSystem[1].SaveIDCell();
					text += this.calculatePauseGame.cellSystem[2].SaveIDCell();
					text += this.calculatePauseGame.cellSystem[3].SaveIDCell();
					text += this.calculatePauseGame.cellSystem[4].SaveIDCell();
					text += this.calculatePauseGame.cellSystem[5].SaveIDCell();
					PlayerPrefs.SetString("SceneMassiveCellMine", text);
					StatisticGame.SaveStatistic();
					PlayerPrefs.SetInt("CurrentSceneID", 4);
					// Stored as "resources:experience"; for example, 12 extracted resources and 30
					// experience give "12:30".
					PlayerPrefs.SetString("Extract", string.Concat(new object[]
					{
						string.Empty,
						DATAMine.resCountResult,
						":",
						DATAMine.expCountResult
					}));
					// Only quest levels 0 to 4 load a scene. Any other level saves everything but
					// stays in the mine with the screen faded.
					switch (this.questionsMenu.questHelper.questLevel)
					{
					case 0:
					case 1:
					case 3:
						// Only the main-map destinations set Transition.
						PlayerPrefs.SetInt("Transition", 1);
						PlayerPrefs.SetInt("QuestHelper", (int)this.questionsMenu.questHelper.IDcoreHelp);
						Application.LoadLevel("MainMap");
						break;
					case 2:
						PlayerPrefs.SetInt("QuestHelper", (int)this.questionsMenu.questHelper.IDcoreHelp);
						Application.LoadLevel("Forest");
						break;
					case 4:
						PlayerPrefs.SetInt("QuestHelper", (int)this.questionsMenu.questHelper.IDcoreHelp);
						Application.LoadLevel("Pole");
						break;
					}
				}
				else
				{
					DATAMine.SaveResources();
					PlayerPrefs.SetInt("Transition", 1);
					Application.LoadLevel("MainMap");
					// This still runs after LoadLevel within the same call.
					PlayerPrefs.SetInt("completeDiscr", 16);
				}
			}
		}
	}
	
	/// <summary>
	/// Refreshes all six counters and recomputes DATAMine.resCountResult. With showEffect set, it
	/// bursts the star (20) and glow (5) particles at the slot picked by build_geolog and IDres.
	/// </summary>
	public void CalculateRes(bool showEffect)
	{
		this.resStoneNum.text = string.Empty + DATAMine.resStone;
		this.resClayNum.text = string.Empty + DATAMine.resClay;
		this.resMetalOreNum.text = string.Empty + DATAMine.resMetalOre;
		this.resCoalNum.text = string.Empty + DATAMine.resCoal;
		this.resGoldOreNum.text = string.Empty + DATAMine.resGoldOre;
		this.resDiamondNum.text = string.Empty + DATAMine.resDiamond;
		if (showEffect)
		{
			// Starting value: any combination not listed below leaves the flash at x = -10.
			Vector3 localPosition = new Vector3(-10f, 0f, 0f);
			switch (DATAMine.build_geolog)
			{
			case 0:
			case 1:
				switch (this.IDres)
				{
				case 1:
					localPosition = new Vector3(-0.52f, -1.28f, 0f);
					break;
				case 2:
					localPosition = new Vector3(0.54f, -1.28f, 0f);
					break;
				}
				break;
			case 2:
				switch (this.IDres)
				{
				case 1:
					localPosition = new Vector3(-2.1f, -1.28f, 0f);
					break;
				case 2:
					localPosition = new Vector3(-1.04f, -1.28f, 0f);
					break;
				case 3:
					localPosition = new Vector3(0f, -1.28f, 0f);
					break;
				case 4:
					localPosition = new Vector3(1.06f, -1.28f, 0f);
					break;
				case 5:
					localPosition = new Vector3(2.12f, -1.28f, 0f);
					break;
				}
				break;
			case 3:
				switch (this.IDres)
				{
				case 1:
					localPosition = new Vector3(-2.62f, -1.28f, 0f);
					break;
				case 2:
					localPosition = new Vector3(-1.57f, -1.28f, 0f);
					break;
				case 3:
					localPosition = new Vector3(-0.52f, -1.28f, 0f);
					break;
				case 4:
					localPosition = new Vector3(0.53f, -1.28f, 0f);
					break;
				case 5:
					localPosition = new Vector3(1.58f, -1.28f, 0f);
					break;
				case 6:
					localPosition = new Vector3(2.63f, -1.28f, 0f);
					break;
				}
				break;
			}
			this.starFlashC.transform.localPosition = localPosition;
			this.glowFlashC.transform.localPosition = localPosition;
			this.starFlashC.Emit(20);
			this.glowFlashC.Emit(5);
		}
		// Net gain this visit: for example, 40 resources held at the start and 52 now gives
		// resCountResult = 12.
		int resCountResult = DATAMine.resStone + DATAMine.resClay + DATAMine.resCoal + DATAMine.resMetalOre + DATAMine.resGoldOre + DATAMine.resDiamond;
		DATAMine.resCountResult = resCountResult - DATAMine.resCountStart;
	}
	
	/// <summary>
	/// Durability percent is current strength divided by the click limit for the tool's level,
	/// times 100, truncated to an int. For example, a strength of 45 against a limit of 60 gives
	/// 75%. The percent doubles as the hue for the label colour, so 0 is red and 100 is green. Any
	/// value under 100 sets needRepear. itemKirka and itemLopata must be at least 1 for the array
	/// index.
	/// </summary>
	public void ItemStability()
	{
		this.persentNow = (int)((float)(DATAMine.itemKirkaStrenght * 1f) / (float)this.mineKuznica.itemCoreKirka.numberClick[DATAMine.itemKirka - 1] * 100f);
		this.perKirkaNum.text = string.Empty + this.persentNow + "%";
		this.perKirkaNum.color = this.HSV2RGB((float)this.persentNow, 0.86f, 1f, 1f);
		if (this.persentNow < 100)
		{
			this.mineKuznica.itemCoreKirka.needRepear = true;
		}
		this.persentNow = (int)((float)(DATAMine.itemLopataStrenght * 1f) / (float)this.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1] * 100f);
		this.perShovelNum.text = string.Empty + this.persentNow + "%";
		this.perShovelNum.color = this.HSV2RGB((float)this.persentNow, 0.86f, 1f, 1f);
		if (this.persentNow < 100)
		{
			this.mineKuznica.itemCoreLopata.needRepear = true;
		}
	}
	
	/// <summary>
	/// HSV to RGB with h in degrees: h / 60 picks the sector and the fraction blends inside it.
	/// Example: h = 75, s = 0.86, v = 1 gives sector 1 and fraction 0.25, so r = 0.785, g = 1 and b
	/// = 0.14. Sector 5 and anything above it take the default branch. When s is 0 the result is
	/// grey at v.
	/// </summary>
	private Color HSV2RGB(float h, float s, float v, float a)
	{
		if (s == 0f)
		{
			return new Color(v, v, v, a);
		}
		float num = h / 60f;
		int num2 = (int)num;
		float num3 = num - (float)num2;
		float num4 = v * (1f - s);
		float num5 = v * (1f - s * num3);
		float num6 = v * (1f - s * (1f - num3));
		Color result = new Color(0f, 0f, 0f, a);
		switch (num2)
		{
		case 0:
			result.r = v;
			result.g = num6;
			result.b = num4;
			break;
		case 1:
			result.r = num5;
			result.g = v;
			result.b = num4;
			break;
		case 2:
			result.r = num4;
			result.g = v;
			result.b = num6;
			break;
		case 3:
			result.r = num4;
			result.g = num5;
			result.b = v;
			break;
		case 4:
			result.r = num6;
			result.g = num4;
			result.b = v;
			break;
		default:
			result.r = v;
			result.g = num4;
			result.b = num5;
			break;
		}
		return result;
	}
	
	/// <summary>
	/// All six timers advance at 3.5 per second and clamp at 1 whether or not their icon is
	/// animating. Only icons with their flag set are moved. The whole animation stops only when
	/// every timer has reached 1.
	/// </summary>
	public void AnimationRes()
	{
		this.timerG += Time.deltaTime * 3.5f;
		this.timerS += Time.deltaTime * 3.5f;
		this.timerU += Time.deltaTime * 3.5f;
		this.timerM += Time.deltaTime * 3.5f;
		this.timerZ += Time.deltaTime * 3.5f;
		this.timerA += Time.deltaTime * 3.5f;
		if (this.timerG > 1f)
		{
			this.timerG = 1f;
		}
		if (this.timerS > 1f)
		{
			this.timerS = 1f;
		}
		if (this.timerU > 1f)
		{
			this.timerU = 1f;
		}
		if (this.timerM > 1f)
		{
			this.timerM = 1f;
		}
		if (this.timerZ > 1f)
		{
			this.timerZ = 1f;
		}
		if (this.timerA > 1f)
		{
			this.timerA = 1f;
		}
		float num = 0f;
		if (this.glinaAnim)
		{
			num = this.jellyAnim.Evaluate(this.timerG);
			// At num = 0 both axes are 1.5, the resting scale. The curve stretches y more than x
			// and lifts the icon by num / 5; the label scales from 1.
			this.resClay.transform.localScale = new Vector3(num / 1.25f + 1.5f, num + 1.5f, 1f);
			// Keeps the x set by the layout in Start, so only the height bounces.
			float x = this.resClay.transform.localPosition.x;
			this.resClay.transform.localPosition = new Vector3(x, num / 5f, 0f);
			this.resClayNum.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
		}
		if (this.stoneAnim)
		{
			num = this.jellyAnim.Evaluate(this.timerS);
			this.resStone.transform.localScale = new Vector3(num / 1.25f + 1.5f, num + 1.5f, 1f);
			float x2 = this.resStone.transform.localPosition.x;
			this.resStone.transform.localPosition = new Vector3(x2, num / 5f, 0f);
			this.resStoneNum.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
		}
		if (this.ugolAnim)
		{
			num = this.jellyAnim.Evaluate(this.timerU);
			this.resCoal.transform.localScale = new Vector3(num / 1.25f + 1.5f, num + 1.5f, 1f);
			float x3 = this.resCoal.transform.localPosition.x;
			this.resCoal.transform.localPosition = new Vector3(x3, num / 5f, 0f);
			this.resCoalNum.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
		}
		if (this.metalAnim)
		{
			num = this.jellyAnim.Evaluate(this.timerM);
			this.resMetalOre.transform.localScale = new Vector3(num / 1.25f + 1.5f, num + 1.5f, 1f);
			float x4 = this.resMetalOre.transform.localPosition.x;
			this.resMetalOre.transform.localPosition = new Vector3(x4, num / 5f, 0f);
			this.resMetalOreNum.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
		}
		if (this.goldAnim)
		{
			num = this.jellyAnim.Evaluate(this.timerZ);
			this.resGoldOre.transform.localScale = new Vector3(num / 1.25f + 1.5f, num + 1.5f, 1f);
			float x5 = this.resGoldOre.transform.localPosition.x;
			this.resGoldOre.transform.localPosition = new Vector3(x5, num / 5f, 0f);
			this.resGoldOreNum.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
		}
		if (this.diamongAnim)
		{
			num = this.jellyAnim.Evaluate(this.timerA);
			this.resDiamond.transform.localScale = new Vector3(num / 1.25f + 1.5f, num + 1.5f, 1f);
			float x6 = this.resDiamond.transform.localPosition.x;
			this.resDiamond.transform.localPosition = new Vector3(x6, num / 5f, 0f);
			this.resDiamondNum.transform.localScale = new Vector3(num + 1f, num + 1f, 1f);
		}
		// Exact comparison works because each timer is clamped to exactly 1.
		if (this.timerG == 1f && this.timerS == 1f && this.timerU == 1f && this.timerM == 1f && this.timerZ == 1f && this.timerA == 1f)
		{
			this.animationUpdate = false;
			this.glinaAnim = false;
			this.stoneAnim = false;
			this.ugolAnim = false;
			this.metalAnim = false;
			this.goldAnim = false;
			this.diamongAnim = false;
		}
	}
	
	/// <summary>
	/// shakeItem gives a z rotation in degrees for the selected tool. It runs for about 0.29 s and
	/// ends when timerI is clamped to 1.
	/// </summary>
	public void AnimationItem()
	{
		this.timerI += Time.deltaTime * 3.5f;
		if (this.timerI > 1f)
		{
			this.timerI = 1f;
		}
		if (this.kirkaOrShovel)
		{
			float z = this.shakeItem.Evaluate(this.timerI);
			this.kirka.localRotation = Quaternion.Euler(new Vector3(0f, 0f, z));
		}
		else
		{
			float z2 = this.shakeItem.Evaluate(this.timerI);
			this.shovel.localRotation = Quaternion.Euler(new Vector3(0f, 0f, z2));
		}
		if (this.timerI == 1f)
		{
			this.animationUpdateItem = false;
		}
	}
	
	/// <summary>
	/// Window states; WindowsNow holds the current one.
	/// </summary>
	public enum Window
	{
		None,
		GameMode,
		KuznicaMode,
		BonusMode,
		QuestionsMode,
		DiscriptionMode,
		SundukMode
	}
}
