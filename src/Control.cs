/*
 * Holds the scene's links to its UI panel components and runs the per-frame logic: two keyboard
 * debug shortcuts, a description page turn that waits one frame, and a fade-out that loads another
 * scene once the fade is complete. Update handles those steps in order and then calls ControlPC on
 * every frame.
 */
using UnityEngine;
using Project.Script.Ads.Excemple;
using UnityEngine.SocialPlatforms;
using Project.Script;

public partial class Control : MonoBehaviour {

	/// <summary>
	/// It is static, so it keeps its value across scene loads; Awake resets it so a freshly loaded
	/// scene starts with no window marked as open.
	/// </summary>
	public static Window PanelNow = Window.None;

	public UpPanelOptions optionsUpPlane;
	public DwPanelOptions optionsDwPlane;
	public Market marketProduction;
	public BuildUpgradeProduction buildUpgradeProduction;
	public BuildCore buildCore;
	public SystemBuild systemBuild;
	public ProductionCore productionCore;
	public RepearCore repearCore;
	public KuznicaProduction kuznicaProduction;
	public CompleteResourceUpgrade complResUpgr;
	public AltarProduction altarProduction;
	public Discription discription;
	public Kazino kazinoProduction;
	public QuestionsMenu questionsMenu;
	public KladoiskatelPanel kladoiskatelPanel;
	public ArrowHelperBuild arrowHelperBuild;
	public CompleteResourceUpgrade completeResourceUpgrade;
	public ShowingSuperBuild showingSuperBuild;
	public SundukPanel sundukPanel;
	public SpritePackage spritePackage;
	public FontBuilding fontBuild;

	private byte IDbutBuildUpgrProd;
	private byte IDbutKazino;
	private byte IDbutProdKuz;
	private byte IDbutAltar;
	private byte IDDiscription;
	private byte IDMainInterface;
	private byte IDMarket;
	private byte IDQuestion;
	private byte IDbutKladoiskatel;
	private byte IDAddCoins;
	private byte IDbutMessage;
	private byte IDbutSuperBuild;
	private byte IDbutLevel;
	private byte IDbutSundukDaily;

	private void Awake(){
		PanelNow = Window.None;
		// This replaces any value assigned in the Inspector with the SpritePackage found on the
		// same GameObject.
		spritePackage = GetComponent<SpritePackage>();
	}

	private bool delayOneFrameDiscr = false;
	private float timerExit = 0.0f;
	private bool exitFade = false;
	private byte IDexit = 0;
	public SpriteRenderer vualeWindow;
	public SpriteRenderer picLoading;
	public TransitionLevel transitionLevel;

	private void Update(){
		// The L key grants 500 experience by setting static fields on UpPanelOptions and flagging
		// the level count for a recalculation.
		if (Input.GetKeyUp (KeyCode.L)) {
			
			UpPanelOptions.addEXP = 500;
			UpPanelOptions.updateLevelCount = true;

			print ("+ 500 exp");

		}

		if (Input.GetKeyUp (KeyCode.O)) {
			
			DATA.resStone = 0;
			print ("Res Stone = 0");
		}

		// While this flag is set, the next Update moves the description one page forward and
		// recalculates it, then clears the flag, so each setting turns exactly one page.
		if (delayOneFrameDiscr == true) {
			discription.stranica++;
			discription.CalcDiscription ();
			 delayOneFrameDiscr = false;

		}

		if (exitFade == true) {
			// The alpha rises by 3.5 per second, so the fade from 0 to 1 takes about 0.29 s; at 60
			// fps each frame adds about 0.058.
			timerExit += Time.deltaTime * 3.5f;
			
			if (timerExit > 1.0f) {

				timerExit = 1.0f;	
			} 
			
				vualeWindow.color = new Color (0.0f, 0.0f, 0.0f, timerExit);
				picLoading.color = new Color (1.0f, 1.0f, 1.0f, timerExit);
			
			// Cases 1–3 also store CurrentSceneID as 0 and save the time, cases 4–5 only load a
			// scene, and case 6 loads Menu and saves the time. Any other IDexit loads nothing, and
			// this check runs again on every frame while exitFade stays true.
			if (timerExit >= 1.0f) {
				switch (IDexit){
				case 1:
					Application.LoadLevel ("Mine");

					PlayerPrefs.SetInt ("CurrentSceneID", 0);
					transitionLevel.SaveTime();
					break;
				case 2:
					Application.LoadLevel ("Forest");
					PlayerPrefs.SetInt ("CurrentSceneID", 0);
					transitionLevel.SaveTime();
					break;
				case 3:
					Application.LoadLevel ("Pole");
					PlayerPrefs.SetInt ("CurrentSceneID", 0);
					transitionLevel.SaveTime();
					break;
				case 4:
					Application.LoadLevel ("Forest");
					break;
				case 5:
					Application.LoadLevel ("Mine");
					break;
				case 6:
					Application.LoadLevel ("Menu");

					transitionLevel.SaveTime();
					break;
				}
			}
			
		}

		ControlPC();
	}

	private bool leftScrollingActive = false;
	private bool rightScrolingActive = false;
	private bool ScrollingOffset = false;
	private bool ScrollingOffsetDown = false;
	private float timerScrolling = 0.0f;
	private float timerScrollingDelay = 0.0f;
	public float pitch;	//	Шаг	
	public float startPos = 0.0f;	//	Начальное положение игрока
	public float floatPos = 0.0f;	//	Текущее положение игрока
	public float prewFloatPos = 0.0f;	//	Предыдущее положение игрока
	public float endPos = 0.0f;	//	Конечное положение игрока
	public float timerDown = 0.0f; // Время с момента касания экрана
	public float offset = 0.0f;	//	Значения смещения
	private bool softMoveGate = false;	//	Гейт разрешения на плавное перемещение

	public Purchaser purchaser;

	public AppodealStartAds adsController;

	public float delta;

}
