/*
 * Runs the mine tutorial as numbered pages, starting from the progress saved under completeDiscr.
 * Pages 10 to 13 show texts from FontMine, page 14 hands control to the match-3 play with a quest,
 * and CalculateQuest moves to the closing page 15 once 35 stones are counted. Static flags tell
 * other components whether exit, bonus and match-3 input are allowed.
 */
using UnityEngine;

public class DiscriptionMine : MonoBehaviour {

	public static byte NeedStone;
	/// <summary>
	/// Statics keep their values across scene loads in Unity, so Awake resets each of them.
	/// </summary>
	public static bool showingDiscr = false, quest, accessExit, accessBonus, accessMatch3, accessBonusNeedStone;
	public GameObject split;
	public SpriteRenderer butNext;
	public GameObject arrowObjWin;
	public GameObject arrowObjUIMap;
	public TextMesh discr, textButNext;
	public SpriteRenderer butExit, butQuest, butQuestAttention;
	
	public ParticleEmitter arrowSplash;
	public byte stranica;
	public HelperDiscriptions_M helperLog;
	public ControlUI_M controlUI;
	public BonusControl_M bonusControl;
	public GameObject window;
	
	public FontMine fontMine;
	public FontMainMap fontMainMap;

	void Awake() {
		showingDiscr = false;
		NeedStone = 0;
		quest = false;
		accessExit = false;	 
		accessBonus = false;
		accessMatch3 = false;
		split.SetActive(true);
		butNext.gameObject.SetActive(true);
		butExit.color = new Color(1f, 1f, 1f, 0.5f);
		butQuest.color = new Color(1f, 1f, 1f, 0.5f);
		butQuestAttention.color = new Color(1f, 1f, 1f, 0.5f);
	}
	
	bool init;
	void Start() {
		init = true;
	}
	
	void Update() {
		
		// Runs once, on the first Update after Start. Every Awake in the scene has already run by
		// then, so the texts that DATAMine fills through FontMine.Init are present.
		if (init) {
			stranica = (byte)PlayerPrefs.GetInt("completeDiscr");
			
			// A missing key reads as 0, so a new player and any saved value up to 11 restart the
			// tutorial at page 10; 12 or more skip it and unlock play.
			if (stranica <= 11) {
				stranica = 10;
				ControlUI_M.WindowsNow = ControlUI_M.Window.DiscriptionMode;	// switch trigger access key
				showingDiscr = true;
				CalcDiscription();
			} else {
				DATAMine.GLOBAL_PAUSE = false;
				accessBonus = true;
				accessMatch3 = true;
				butExit.color = new Color(1f, 1f, 1f, 1f);	 
				butQuest.color = new Color(1f, 1f, 1f, 1f);
				butQuestAttention.color = new Color(1f, 1f, 1f, 1f);
			}
			init = false;
		}
	}
	
	void ResetWindow() {
		arrowObjWin.SetActive(false);
		arrowObjUIMap.SetActive(false);
		discr.text = string.Empty;
	}

	/// <summary>
	/// Shows the page chosen by stranica; any value outside 10 to 15 only hides the window.
	/// </summary>
	public void CalcDiscription() {
		window.SetActive(true);
		ResetWindow();
	//calc
		textButNext.text = fontMainMap.forMenuDiscriptionTXT[8]; 
		switch(stranica) {
		default:
			window.SetActive(false);
			break;
		case 10:
			discr.text = fontMine.forDiscriptionTXT[0];
			discr.transform.localPosition = new Vector3(0, 0.17f, 0.2f);
			Project.Script.Analytics.AnalyticsManager.SendEvent("Tutorial:TutorialStepBegin:MineStart","_STA");	//Metrics
			break;
		case 11:
			discr.text = fontMine.forDiscriptionTXT[1];
			arrowObjUIMap.SetActive(true);
			arrowObjUIMap.transform.localPosition = new Vector3(0, 2.15f, 15);
			arrowObjUIMap.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
			arrowSplash.Emit(50);
			accessBonusNeedStone = true;
			BonusControl_M.setBonus = true;
			discr.transform.localPosition = new Vector3(0, 0.17f, 0.2f);
			BonusControl_M.bonusNoTime = false;
			break;
		case 12:
			discr.text = fontMine.forDiscriptionTXT[2];
			arrowObjUIMap.SetActive(true);
			arrowObjUIMap.transform.localPosition = new Vector3(0.6f, 2.55f, 15);
			arrowObjUIMap.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
			arrowSplash.Emit(50);
			discr.transform.localPosition = new Vector3(0, 0.17f, 0.2f);
			break;
		case 13:
			discr.text = fontMine.forDiscriptionTXT[3];
			discr.transform.localPosition = new Vector3(0, 0.17f, 0.2f);
			Project.Script.Analytics.AnalyticsManager.SendEvent("Tutorial:TutorialStepFinished:MineStart","_END");	 //Metrics
			break;
		// Page 14 has no text. It unpauses, enables match-3 and the quest, and zeroes the stone
		// counter that CalculateQuest checks.
		case 14:
			window.SetActive(false);
			DATAMine.GLOBAL_PAUSE = false;
			ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;	// switch trigger access key
			accessMatch3 = true;
			Match3Logic_M.calculateMatch3 = true;
			quest = true;
			NeedStone = 0;
			Project.Script.Analytics.AnalyticsManager.SendEvent("Tutorial:TutorialStepBegin:MineGame","_STA");	 //Metrics
			break;
		// This is the final page: the Next button is removed and only Exit is left enabled.
		case 15:
			accessBonus = false;
			accessMatch3 = false;
			discr.text = fontMine.forDiscriptionTXT[4];
			discr.transform.localPosition = new Vector3(0, -0.2f, 0.2f);
			arrowObjUIMap.SetActive(true);
			arrowObjUIMap.transform.localPosition = new Vector3(2.45f, 1.4f, 15);
			arrowObjUIMap.transform.localRotation =  Quaternion.Euler(Vector3.zero);
			arrowSplash.Emit(50);
			split.SetActive(false);
			butNext.gameObject.SetActive(false);
			butExit.color = new Color(1f, 1f, 1f, 1f);
			accessExit = true;
			break;
		}
	}
	
	public void CalculateQuest() {
		// The threshold of 35 matches the quest text on page 13.
		if(NeedStone>=35) {
				NeedStone = 0;
				quest = false;
				DATAMine.GLOBAL_PAUSE = true;
				ControlUI_M.WindowsNow = ControlUI_M.Window.DiscriptionMode;	// switch trigger access key
				stranica = 15;
				CalcDiscription();
				Project.Script.Analytics.AnalyticsManager.SendEvent("Tutorial:TutorialStepFinished:MineGame","_END");	 //Metrics
		}
	}
}
