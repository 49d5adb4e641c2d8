/*
 * Runs the field scene's on-screen display from the object that carries the camera. It shows the
 * corn and clay counts, which bounce like jelly when they change, and it shows scythe and shovel
 * durability as coloured percentages, or a forge icon while the forge holds the tool. Other
 * scripts start work by setting flags (animationUpdateStart, animationUpdateStartItem,
 * upgradePersent), and Update consumes each flag on the next frame. Pressing and then releasing
 * the exit button starts a fade to black. Once the fade is opaque, resources, items, cells,
 * statistics and time are written to PlayerPrefs and the "MainMap" scene loads.
 */
using UnityEngine;

public class ControlUI_P : MonoBehaviour {

	public QuestionsMenu questionsMenu;

	//‘бросить данные на главный экран Main
	public static Window WindowsNow = 0;
	public enum Window
	{
		None,
		GameMode,
		KuznicaMode,
		BonusMode,
		QuestionsMode,
		DiscriptionMode,
		SundukMode
	};


	public SpriteRenderer resCorn;
	public SpriteRenderer resClay;

	public TextMesh resCornNum;
	public TextMesh resClayNum;

	public TextMesh perKosaNum;
	public TextMesh perShovelNum;

	public PoleKuznica_P poleKuznica;

	/// <summary>
	/// Holds 1 after a press lands on the exit button and 0 otherwise; every mouse release resets
	/// it to 0.
	/// </summary>
	byte IDExit;
	public SpriteRenderer exitButton;

	public ParticleEmitter starFlashC;
	public ParticleEmitter glowFlashC;

	/// <summary>
	/// Tells CalculateRes where to put the flash: 1 is the corn icon, 2 is the clay icon, and any
	/// other value leaves the flash at x = -10.
	/// </summary>
	[HideInInspector]
	public byte IDres;

	public AnimationCurve jellyAnim;
	private float timerZ;
	private float timerC;
	public bool animationUpdateStart;
	private bool animationUpdate;
	private bool zernoAnim;
	private bool glinaAnim;
	/// <summary>
	/// Picks which counter the next animationUpdateStart bounces: true for corn, false for clay.
	/// </summary>
	public bool zernoOrGlina;

	public AnimationCurve shakeItem;
	private float timerI;
	public bool animationUpdateStartItem;
	private bool animationUpdateItem;
	public bool KosaOrShovel;
	public Transform kosa;
	public Transform shovel;
	public SpriteRenderer kosaKuznica;
	public SpriteRenderer shovelKuznica;
	/// <summary>
	/// Set only by IconKuznica: false while the forge is producing or upgrading that tool.
	/// </summary>
	public static bool kosaEquip;
	public static bool shovelEquip;

	float timerCxit;
	public bool exitFade;
	public SpriteRenderer vualeWindow;
	public SpriteRenderer picLoading;

	public DragonForestMine dragonSystem;
	public TransitionLevel_P transitionLevel;

	//Update Persent
	int persentNow;
	/// <summary>
	/// Any script can raise this flag; Update then recomputes durability once and clears it.
	/// </summary>
	public static bool upgradePersent;

	public CalculatePauseGame_P calculatePauseGame;

	void Start ()
	{
		ItemStability();
		IconKuznica();
		// These base positions match the x offsets that AnimationRes keeps while it moves the
		// icons vertically.
		resCorn.transform.localPosition = new Vector3(-0.5f, 0f, 0f);
		resClay.transform.localPosition = new Vector3(0.5f, 0f, 0f);
		resCornNum.text = "" + DATAPole.resCorn;
		resClayNum.text = "" + DATAPole.resClay;
	}

	public void IconKuznica()
	{
		// A tool in production or upgrade counts as not equipped, so its percentage is swapped for
		// the forge icon.
		if(poleKuznica.itemCoreLopata.startProduction || poleKuznica.itemCoreLopata.startUpgrading)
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

		if(poleKuznica.itemCoreKosa.startProduction || poleKuznica.itemCoreKosa.startUpgrading)
		{
			kosaEquip = false;
			kosaKuznica.gameObject.SetActive(true);
			perKosaNum.gameObject.SetActive(false);
		}
		else
		{
			kosaEquip = true;
			kosaKuznica.gameObject.SetActive(false);
			perKosaNum.gameObject.SetActive(true);
		}
	}
	
	void Update ()
	{
		//Выбор объекта внутри уровн€
		if (Input.GetMouseButtonDown(0))
		{
			// The hit test runs whether or not the game is paused, so exit can be pressed in both
			// states. A press only dims the button and arms IDExit; the action waits for the
			// release.
			if(!DATAPole.GLOBAL_PAUSE)
			{
				// Converts the mouse position to world space with this object's Camera, then drops
				// z for the 2D collider test.
				Vector3 tpos = gameObject.GetComponent<Camera>().ScreenToWorldPoint( Input.mousePosition );	
				Vector2 tmp = new Vector2( tpos.x, tpos.y );	
				if( exitButton.GetComponent<Collider2D>().OverlapPoint( tmp ) == true )
				{
					exitButton.color = new Color(1f, 1f, 1f, 0.5f);
					IDExit = 1;
				}
			}

			else if(DATAPole.GLOBAL_PAUSE)
			{
				Vector3 tpos = gameObject.GetComponent<Camera>().ScreenToWorldPoint( Input.mousePosition );	
				Vector2 tmp = new Vector2( tpos.x, tpos.y );	
				if( exitButton.GetComponent<Collider2D>().OverlapPoint( tmp ) == true )
				{
					exitButton.color = new Color(1f, 1f, 1f, 0.5f);
					IDExit = 1;
				}
			}
		}	

		//ќтпустили
		if (Input.GetMouseButtonUp(0))
		{
			// A release anywhere after an armed press triggers exit, because the release position
			// is not checked again. The release restores full alpha, pauses the game and starts
			// the fade.
			switch (IDExit)
			{
			case 1:
				exitButton.color = new Color(1f, 1f, 1f, 1f);
				DATAPole.GLOBAL_PAUSE = true;
				exitFade = true;
				SoundSystem_Pole.mainChoiceSource.Play();
				break;
			}
			IDExit = 0;
		}




		if(upgradePersent)
		{
			ItemStability();
			upgradePersent = false;
		}

		//јнимаци€р
		if(animationUpdateStart)
		{
			// Consuming the trigger restarts only the chosen counter's timer; the other timer
			// keeps its progress.
			animationUpdateStart = false;

			//ѕопорка нормализаци€ и только после выбор¬
			if(zernoOrGlina)
			{
				zernoAnim = true;
				timerZ = 0f;
			}
			else
			{
				glinaAnim = true;
				timerC = 0f;
			}
			animationUpdate = true;
		}

		if(animationUpdate)
		{
			AnimationRes();
		}

		
		//јнимаци€ "дЄргани€"
		if(animationUpdateStartItem)
		{
			animationUpdateStartItem = false;
			timerI = 0f;
			animationUpdateItem = true;
		}
		
		//ѕри анимации
		if(animationUpdateItem)
		{
			AnimationItem();
		}


		//ѕри отмене/выходе
		if(exitFade)
		{
			// Alpha rises by 3.5 per second, so the overlay is opaque after about 0.29 s, clamped
			// at 1. The save block below runs once alpha reaches 1.
			timerCxit += Time.deltaTime * 3.5f;
			if(timerCxit > 1f)
			{
				timerCxit = 1f;
			}
			vualeWindow.color = new Color(0f, 0f, 0f, timerCxit);
			picLoading.color = new Color(1f, 1f, 1f, timerCxit);
			if(timerCxit >= 1f)
			{
				//‘ару в Data и сохраниить:
				DATAPole.SaveResources();
				//‘ару в Data и сохранить:
				SundukLogic_P.SaveNumCell();
				//СохранSceneID
				PlayerPrefs.SetInt("CurrentSceneID", 6);

				//ѕолучаем врем¤ сейчас и сохран¤ем его чтобы получить разницу 	
				transitionLevel.SaveTime();

				//ѕовтором старыеї предметы
				DATAPole.SaveItem();

				// Joins the six cells' SaveIDCell strings in order 0 to 5, with no separator
				// between them.
				string sceneMassCel = "";
				sceneMassCel = sceneMassCel + calculatePauseGame.cellSystem[0].SaveIDCell();
				sceneMassCel = sceneMassCel + calculatePauseGame.cellSystem[1].SaveIDCell();
				sceneMassCel = sceneMassCel + calculatePauseGame.cellSystem[2].SaveIDCell();
				sceneMassCel = sceneMassCel + calculatePauseGame.cellSystem[3].SaveIDCell();
				sceneMassCel = sceneMassCel + calculatePauseGame.cellSystem[4].SaveIDCell();
				sceneMassCel = sceneMassCel + calculatePauseGame.cellSystem[5].SaveIDCell();
				PlayerPrefs.SetString("SceneMassiveCellPole", sceneMassCel);

				StatisticGame.SaveStatistic();

				// Stored as "resources:experience"; for example, a gain of 5 resources and 0
				// experience is saved as "5:0".
				PlayerPrefs.SetString("Extract", "" + DATAPole.resCountResult + ":" + DATAPole.expCountResult + "");

				PlayerPrefs.SetInt("Transition", 1);

				//¬ыходим
				Application.LoadLevel("MainMap");
			}
		}
		
	}

	//Ќачисл¤ендим ресурсы на экран
	public void CalculateRes(bool showEffect)
	{
		// Refreshes both counters from DATAPole. When showEffect is set, it also emits 20 star and
		// 5 glow particles at the icon chosen by IDres.
		resCornNum.text = "" + DATAPole.resCorn;
		resClayNum.text = "" + DATAPole.resClay;
		if(showEffect)
		{
			Vector3 tmpPos = new Vector3(-10f, 0, 0);
			switch (IDres)
			{
			case 1:
				tmpPos = new Vector3(-0.52f, -1.28f, 0);
				break;
			case 2:
				tmpPos = new Vector3(0.54f, -1.28f, 0);
				break;
			}
			starFlashC.transform.localPosition = tmpPos;
			glowFlashC.transform.localPosition = tmpPos;
			starFlashC.Emit(20);
			glowFlashC.Emit(5);
		}
		// Net corn plus clay gained since the scene loaded. For example, a start of 10 with corn 8
		// and clay 7 gives 5.
		DATAPole.resCountResult = DATAPole.resCorn + DATAPole.resClay - DATAPole.resCountStart;
	}

	public void ItemStability()
	{
		// The float cast avoids integer division, and the int cast truncates. For example,
		// strength 59 over 60 clicks gives 98.33, shown as "98%". itemKosa must be at least 1 to
		// index numberClick.
		persentNow = (int)(((float)DATAPole.itemKosaStrenght / poleKuznica.itemCoreKosa.numberClick[DATAPole.itemKosa-1]) * 100);
		perKosaNum.text = "" + persentNow + "%";
		// The percentage is used as a hue in degrees: 0% gives hue 0 (red), and 100% gives hue
		// 100, a green.
		perKosaNum.color = HSV2RGB(persentNow, 0.86f, 1f, 1f);
		// Only the below-100 case is acted on; needRepear is set here but never cleared.
		if(persentNow < 100)
		{
			poleKuznica.itemCoreKosa.needRepear = true;
		}
		
		persentNow = (int)(((float)DATAPole.itemLopataStrenght / poleKuznica.itemCoreLopata.numberClick[DATAPole.itemLopata-1]) * 100);
		perShovelNum.text = "" + persentNow + "%";
		perShovelNum.color = HSV2RGB(persentNow, 0.86f, 1f, 1f);
		if(persentNow < 100)
		{
			poleKuznica.itemCoreLopata.needRepear = true;
		}
	}

	/// <summary>
	/// Converts hue h in degrees, with s, v and a in 0..1, to RGB. hInt is the 60-degree sector and
	/// diff is the position inside it. Zero saturation returns grey v.
	/// </summary>
	Color HSV2RGB(float h, float s, float v, float a)
	{
		if(s==0f)
		{
			return new Color(v, v, v, a);
		}
		
		// Worked example for h = 100, s = 0.86, v = 1: hh = 1.667, hInt = 1, diff = 0.667, W =
		// 0.14, Z = 0.427. Case 1 then gives r 0.427, g 1, b 0.14.
		float hh = (float)(h / 60f);
		int hInt = (int)hh;
		float diff = hh - hInt;
		
		float W = v * (1 - s);
		float Z = v * (1 - s * diff);
		float Y = v * (1 - s * (1 - diff));
		
		Color returnColor = new Color(0, 0, 0, a);
		switch(hInt)
		{
		case 0:
			returnColor.r = v;
			returnColor.g = Y;
			returnColor.b = W;
			break;
		case 1:
			returnColor.r = Z;
			returnColor.g = v;
			returnColor.b = W;
			break;
		case 2:
			returnColor.r = W;
			returnColor.g = v;
			returnColor.b = Y;
			break;
		case 3:
			returnColor.r = W;
			returnColor.g = Z;
			returnColor.b = v;
			break;
		case 4:
			returnColor.r = Y;
			returnColor.g = W;
			returnColor.b = v;
			break;
		// Sector 5 and any larger sector use this branch.
		default:
			returnColor.r = v;
			returnColor.g = W;
			returnColor.b = Z;
			break;
		}
		return returnColor;
	}

	//јнимаци€ при начислении зерна
	public void AnimationRes()
	{
		// Both timers advance at 3.5 per second even when only one bounce is active, so each
		// reaches 1 after about 0.29 s.
		timerZ += Time.deltaTime * 3.5f;
		timerC += Time.deltaTime * 3.5f;
		if(timerZ > 1f)
		{
			timerZ = 1f;
		}
		if(timerC > 1f)
		{
			timerC = 1f;
		}

		if(zernoAnim)
		{
			float xyAnim = jellyAnim.Evaluate(timerZ);
			// The curve value adds to a base scale of 1.5. For example, 0.5 gives x 1.9, y 2.0 and
			// a 0.1 upward shift, while the number scales to 1.5.
			resCorn.transform.localScale = new Vector3(xyAnim / 1.25f + 1.5f, xyAnim + 1.5f, 1f);		 
			resCorn.transform.localPosition = new Vector3(-0.5f, xyAnim / 5f, 0f);
			resCornNum.transform.localScale = new Vector3(xyAnim + 1f, xyAnim + 1f, 1f);
		}

		if(glinaAnim)
		{
			float xyAnim = jellyAnim.Evaluate(timerC);
			resClay.transform.localScale = new Vector3(xyAnim / 1.25f + 1.5f, xyAnim + 1.5f, 1f);		 	
			resClay.transform.localPosition = new Vector3(0.5f, xyAnim / 5f, 0f);
			resClayNum.transform.localScale = new Vector3(xyAnim + 1f, xyAnim + 1f, 1f);
		}

		// Both timers must reach 1 before the animation stops and both flags clear.
		if(timerZ == 1f && timerC == 1f)
		{
			animationUpdate = false;
			zernoAnim = false;
			glinaAnim = false;
		}
	}

	public void AnimationItem()
	{
		// Same 3.5-per-second rate as the other animations, clamped at 1 so the final curve value
		// is applied exactly.
		timerI += Time.deltaTime * 3.5f;
		if(timerI > 1f)
		{
			timerI = 1f;
		}
		
		// The curve value is a z rotation in degrees, applied to the scythe if KosaOrShovel is
		// true and to the shovel otherwise.
		if(KosaOrShovel)
		{
			float v = shakeItem.Evaluate(timerI);
			kosa.localRotation = Quaternion.Euler(new Vector3(0f, 0f, v));		 
		}
		else
		{
			float v = shakeItem.Evaluate(timerI);
			shovel.localRotation = Quaternion.Euler(new Vector3(0f, 0f, v));
		}

		if(timerI == 1f)
		{
			animationUpdateItem = false;
		}
	}
	
}
