/*
 * Runs a step-by-step tutorial on the map. The step number, stranica, is loaded from the
 * PlayerPrefs key "completeDiscr", and CalcDiscription rebuilds the screen for that step: it
 * resets every tutorial window, arrow and picture, dims icons by step thresholds, then shows a big
 * or small window, an arrow or nothing. Some steps raise resources to minimums or save checkpoints
 * (23, 26, 150) back to the key. Step 25 starts a timer that Update uses to jump to step 26.
 */
using UnityEngine;
using Project.Script.Analytics;

public class Discription : MonoBehaviour
{
	public GameObject windowBig;
	public GameObject pictureStartB;
	public GameObject pictureLesopB;

	public GameObject windowSmall;
	public GameObject pictureLesopS;
	public GameObject pictureQuestS;
	/// <summary>
	/// butNext and textButNext are aliases that SetBigWindow and SetSmallWindow point at the active
	/// window's Next button, so step code can restyle whichever one is showing.
	/// </summary>
	public SpriteRenderer butNext, butNextB, butNextS;

	public GameObject arrowObjWin, arrowObjUIMap, arrowObjUIQuest, arrowObjUIForest;
	public SpriteRenderer sprQuest, sprKirka, sprKirkaLogo, sprTopor, sprToporLogo;
	public GameObject messageObj;

	public TextMesh discrB, discrS, textButNext, textButNextB, textButNextS;

	/// <summary>
	/// Start shows the tutorial for steps up to 35; steps 100 to 102 form a separate sequence, and
	/// 150 makes Start skip the tutorial.
	/// </summary>
	public byte stranica;

	public static bool showingDiscr;

	public byte collectClick;

	public Control control;
	public DiscriptionStart discrStart;
	
	/// <summary>
	/// Countdown in seconds, paired with the action that runs when it reaches zero; only index 1,
	/// set by step 25, has an action.
	/// </summary>
	float timer;
	byte index;

	public FontMainMap fontMainMap;

	private void Awake()
	{
		// GetInt returns 0 for a missing key, so a fresh install starts at step 0; a saved value
		// above 10, such as checkpoint 23, 26 or 150, calls ShowBuild before Start runs.
		stranica = (byte)PlayerPrefs.GetInt("completeDiscr");

		if (stranica > 10)
			discrStart.ShowBuild();
	}

	// Use this for initialization
	void Start()
	{
		stranica = (byte)PlayerPrefs.GetInt("completeDiscr");
		// A saved 23 or 26 reopens that step's window after a restart, while 150 leaves PanelNow
		// at None.
		if (stranica <= 35)
		{
			if (stranica < 5)
				discrStart.BuildHide(false);
			Control.PanelNow = Control.Window.Discription;
			CalcDiscription();
			showingDiscr = true;
		}
		else
		{
			Control.PanelNow = Control.Window.None;
			showingDiscr = false;
		}
	}

	// Update is called once per frame
	void Update()
	{
		// The action fires once, on the frame where timer drops to zero or below; with step 25's
		// 1.5 seconds, that is the first frame after 1.5 seconds have passed.
		if (timer > 0)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			{
				switch (index)
				{
					case 1:
						stranica = 26;
						CalcDiscription();
						control.questionsMenu.CloseWindows();
						break;
				}
				timer = 0;
			}
		}
	}

	/// <summary>
	/// CalcDiscription needs this first, because its steps turn pieces on or dim them and would
	/// otherwise pile up on the previous step's screen.
	/// </summary>
	void ResetWindow()
	{
		windowBig.SetActive(false);
		windowSmall.SetActive(false);
		pictureStartB.SetActive(false);
		pictureLesopB.SetActive(false);
		pictureLesopS.SetActive(false);
		pictureQuestS.SetActive(false);
		arrowObjWin.SetActive(false);
		// Only MagnetArrow's arrow child is hidden; arrowObjUIMap itself stays active.
		arrowObjUIMap.GetComponent<MagnetArrow>().arrow.SetActive(false);
		arrowObjUIQuest.SetActive(false);
		arrowObjUIForest.SetActive(false);
		discrB.text = string.Empty;
		discrS.text = string.Empty;
		sprQuest.color = new Color(1f, 1f, 1f, 255f / 255f);
		sprKirka.color = new Color(1f, 1f, 1f, 255f / 255f);
		sprKirkaLogo.color = new Color(1f, 1f, 1f, 255f / 255f);
		sprTopor.color = new Color(1f, 1f, 1f, 255f / 255f);
		sprToporLogo.color = new Color(1f, 1f, 1f, 255f / 255f);
		messageObj.SetActive(true);
	}
	void SetBigWindow()
	{
		windowBig.SetActive(true);
		textButNext = textButNextB;
		butNext = butNextB;
	}
	void SetSmallWindow()
	{
		windowSmall.SetActive(true);
		textButNext = textButNextS;
		butNext = butNextS;
	}

	public void CalcDiscription()
	{
		ResetWindow();
		textButNextB.text = fontMainMap.forMenuDiscriptionTXT[8];
		textButNextS.text = fontMainMap.forMenuDiscriptionTXT[8];
		// ResetWindow does not clear textButNext, so it still refers to the button chosen by the
		// previous SetBigWindow or SetSmallWindow call.
		textButNext.text = fontMainMap.forMenuDiscriptionTXT[8];
		// sprTopor icons dim below step 3, sprKirka icons below 16 and sprQuest below 22, and
		// messageObj is hidden below 37. At step 18, sprTopor and sprKirka stay opaque, sprQuest
		// dims and messageObj is hidden.
		if (stranica < 3)
		{
			sprTopor.color = new Color(1f, 1f, 1f, 0.247f);
			sprToporLogo.color = new Color(1f, 1f, 1f, 0.247f);
		}
		if (stranica < 16)
		{
			sprKirka.color = new Color(1f, 1f, 1f, 0.247f);
			sprKirkaLogo.color = new Color(1f, 1f, 1f, 0.247f);
		}

		if (stranica < 22)
			sprQuest.color = new Color(1f, 1f, 1f, 0.3137f);

		if (stranica < 37)
			messageObj.SetActive(false);

		// Steps not listed, such as 0, 4 to 15 or 38 to 99, show only the reset screen with this
		// dimming.
		switch (stranica)
		{
			default: break;

			case 1:
				SetBigWindow();
				pictureStartB.SetActive(true);
				discrB.text = fontMainMap.forMenuDiscriptionTXT[0];
				discrB.transform.localPosition = new Vector3(0, -0.95f, 0.2f);

				SendAnalytics.StartTutorial();

				AnalyticsManager.SendEvent($"Tutorial:TutorialStepBegin:Start", "_STA");
				AnalyticsManager.SendEvent($"Level:LevelNow:{1}", "_LVL_1");
				break;
			case 2:
				SetBigWindow();
				pictureLesopB.SetActive(true);
				discrB.text = fontMainMap.forMenuDiscriptionTXT[1];
				discrB.transform.localPosition = new Vector3(0, -0.75f, 0.2f);
				break;

			case 3:
				arrowObjUIForest.SetActive(true);
				break;

			case 16:
				SetSmallWindow();
				// These minimums only raise a lower count: a resLog of 20 becomes 50, while 80
				// stays 80. UpdateResourse then refreshes the display.
				if (DATA.resLog < 50) DATA.resLog = 50;
				if (DATA.resStone < 35) DATA.resStone = 35;
				if (DATA.resFood < 15) DATA.resFood = 15;
				control.optionsUpPlane.UpdateResourse();
				pictureLesopS.SetActive(true);
				discrS.text = fontMainMap.forMenuDiscriptionTXT[2];
				discrS.transform.localPosition = new Vector3(0, -0.75f, 0.2f);

				AnalyticsManager.SendEvent($"Tutorial:TutorialStepBegin:BuildSawmill", "_STA");
				break;
			case 17:
				// Steps 17, 19, 21, 27, 28, 30 and 34 only point the map arrow at
				// build_lesopilka's pointForUI, each with its own offsets.
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, -0.15f, 0.2f);
				break;
			case 18:
				if (DATA.resLog < 50) DATA.resLog = 50;
				if (DATA.resStone < 35) DATA.resStone = 35;
				control.optionsUpPlane.UpdateResourse();
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localPosition = new Vector3(-1.45f, -3.2f, 10f);
				break;
			case 19:
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, -0.15f, 0f);
				break;
			case 20:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.55f, 10f);
				break;
			case 21:
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, -0.15f, 0f);
				break;
			case 22:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.95f, 10f);
				break;
			case 23:
				// Checkpoint: after a restart, Start reopens this step.
				PlayerPrefs.SetInt("completeDiscr", 23);
				SetSmallWindow();
				discrS.text = fontMainMap.forMenuDiscriptionTXT[3];
				discrS.transform.localPosition = new Vector3(0, 0.25f, 0.2f);
				arrowObjUIQuest.SetActive(true);

				AnalyticsManager.SendEvent($"Tutorial:TutorialStepFinished:BuildSawmill", "_END");
				break;
			case 24:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				arrowObjWin.transform.localPosition = new Vector3(-1f, 1.46f, 10f);
				break;
			case 25:
				// This step shows nothing; Update moves to step 26 after 1.5 seconds and closes
				// the question menu.
				index = 1;
				timer = 1.5f;
				break;
			case 26:
				PlayerPrefs.SetInt("completeDiscr", 26);

				if (DATA.resLog < 100)
					DATA.resLog = 100;
				if (DATA.resFood < 10)
					DATA.resFood = 10;
				control.optionsUpPlane.UpdateResourse();
				SetSmallWindow();
				discrS.text = fontMainMap.forMenuDiscriptionTXT[4];
				control.questionsMenu.attentionQuest.gameObject.SetActive(true);
				discrS.transform.localPosition = new Vector3(0, 0.25f, 0.5f);
				// butNext here is the small window's button, set by SetSmallWindow above.
				butNext.sprite = control.spritePackage.butGreenBig;
				textButNext.color = new Color(1f, 0.898f, 0.58f, 1f);
				break;
			case 27:
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, -0.15f, 0f);

				AnalyticsManager.SendEvent($"Tutorial:TutorialStepBegin:SawmillProduction", "_STA");
				break;
			case 28:
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, 0.5f, -0.5f);
				break;
			case 29:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				arrowObjWin.transform.localPosition = new Vector3(-2.9f, -1.57f, 10f);
				break;
			case 30:
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, -0.15f, 0f);
				break;
			case 31:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
				arrowObjWin.transform.localPosition = new Vector3(0f, -4.6f, 10f);
				break;
			case 32:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.25f, 10f);
				break;
			case 33:
				arrowObjWin.SetActive(true);
				arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
				arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.95f, 10f);
				break;
			case 34:
				arrowObjUIMap.GetComponent<MagnetArrow>().Tracking(control.systemBuild.build_lesopilka.pointForUI.transform, -0.15f, 0f);
				break;
			case 35:
				SetSmallWindow();
				discrS.text = fontMainMap.forMenuDiscriptionTXT[5];
				control.questionsMenu.attentionQuest.gameObject.SetActive(true);
				discrS.transform.localPosition = new Vector3(0, 0.25f, 0.5f);

				SendAnalytics.EndTutorial();

				AnalyticsManager.SendEvent($"Tutorial:TutorialStepFinished:SawmillProduction", "_END");
				break;
			case 36:
				arrowObjUIQuest.SetActive(true);
				control.optionsUpPlane.messageSys.pivot.SetActive(true);

				AnalyticsManager.SendEvent($"Tutorial:TutorialStepBegin:RepearQuarry", "_STA");
				break;
			case 37:
				break;

			case 100:
				SetBigWindow();
				pictureStartB.SetActive(true);
				discrB.text = fontMainMap.forMenuDiscriptionTXT[6];
				discrB.transform.localPosition = new Vector3(0, -0.95f, 0.2f);
				break;
			case 101:
				SetBigWindow();
				discrB.text = fontMainMap.forMenuDiscriptionTXT[7];
				discrB.transform.localPosition = new Vector3(0, 0.2f, 0.2f);
				Control.PanelNow = Control.Window.Discription;
				break;
			case 102:
				// Saving 150 makes later Starts skip the tutorial; the reset screen stays with
				// every tutorial window hidden.
				stranica = 150;
				Control.PanelNow = Control.Window.GameMode;
				showingDiscr = false;
				PlayerPrefs.SetInt("completeDiscr", 150);
				break;
		}
	}

}
