/*
 * Runs the forest scene's tutorial as pages numbered by stranica, from 3 to 9. On the first Update
 * it reads saved progress and either opens page 3 in description mode or goes straight to normal
 * play. CalcDiscription sets up the text, arrows and flags for the current page. CalculateQuest
 * jumps to page 8 once NeedWood reaches 50. Its state lives in public static fields, so it is
 * shared by every instance.
 */
using UnityEngine;
using Project.Script.Analytics;


public class DiscriptionForest : MonoBehaviour
{
	public HelperDiscriptions_F helperLog;
	public ControlUI_F controlUI;
	public GameObject window;
	public SpriteRenderer butNext;
	public GameObject arrowObjWin,arrowObjUIMap;
	public TextMesh discr, textButNext;
	public byte stranica;
	public static byte NeedWood;
	public static bool quest, accessExit, accessBonus, accessMatch3, accessBonusNeedWood;
	public GameObject split;
	public SpriteRenderer butExit, butQuest, butQuestAttention;
	public ParticleEmitter arrowSplash;
	bool init;
	public FontForest fontForest;
	public FontMainMap fontMainMap;

	public static bool showingDiscr = false;

	/// <summary>
	/// Static fields survive a scene reload in Unity, so they are reset here. The exit, quest and
	/// attention buttons start dimmed to half alpha until play is unlocked.
	/// </summary>
	void Awake() {
		showingDiscr = false;
		NeedWood=0; quest=false; accessExit=false; accessBonus=false; accessMatch3=false;
		split.SetActive(true); 
		butNext.gameObject.SetActive(true);
		butExit.color=new Color(1,1,1,0.5f); butQuest.color=new Color(1,1,1,0.5f); butQuestAttention.color=new Color(1,1,1,0.5f);
	}

	void Start() { init=true; }

	void Update() {
		if(init) {
			stranica=(byte)PlayerPrefs.GetInt("completeDiscr");
			// GetInt returns 0 when the key is absent, so a new player also lands here and starts
			// at page 3. Any saved value above 3 skips the tutorial, unpauses the game and
			// brightens the buttons.
			if(stranica<=3) {
				stranica=3;
				ControlUI_F.WindowsNow=ControlUI_F.Window.DiscriptionMode;
				showingDiscr=true;
				CalcDiscription();
			}
			else {
				DATAForest.GLOBAL_PAUSE=false;
				accessBonus=true; accessMatch3=true;
				butExit.color=new Color(1,1,1,1); butQuest.color=new Color(1,1,1,1); butQuestAttention.color=new Color(1,1,1,1);
			}
			init=false;
		}
	}

	void ResetWindow() {
		arrowObjWin.SetActive(false);
		arrowObjUIMap.SetActive(false);
		discr.text=string.Empty;
	}

	/// <summary>
	/// Every page starts from a visible window with no arrows and empty text. Any value outside 3
	/// to 9 hides the window again.
	/// </summary>
	public void CalcDiscription() {
		window.SetActive(true);
		ResetWindow();
		textButNext.text=fontMainMap.forMenuDiscriptionTXT[8];
		switch(stranica) {
			// Default
			default:
				window.SetActive(false);
				break;
			// Discription
			case 3:
				// Discription Start Level
				discr.text=fontForest.forDiscriptionTXT[0];
				discr.transform.localPosition=new Vector3(0,0.17f,0.2f);
				AnalyticsManager.SendEvent("Tutorial:TutorialStepBegin:ForestStart", "_STA");
				break;
			case 4:
				// Discription Resource
				discr.text=fontForest.forDiscriptionTXT[1];
				discr.transform.localPosition=new Vector3(0,0.17f,0.2f);
				arrowObjUIMap.SetActive(true);
				arrowObjUIMap.transform.localPosition=new Vector3(-1.85f,3.35f,15);
				arrowObjUIMap.transform.localRotation=Quaternion.Euler(new Vector3(0,0,180));
				arrowSplash.Emit(50);
				break;
			case 5:
				// Discription Match-3
				discr.text=fontForest.forDiscriptionTXT[2];
				discr.transform.localPosition=new Vector3(0,0.03f,0.2f);
				break;
			case 6:
				// Discription Quest
				discr.text=fontForest.forDiscriptionTXT[3];
				accessBonusNeedWood=true;
				BonusControl_F.setBonus=true;
				discr.transform.localPosition=new Vector3(0,0.17f,0.2f);
				AnalyticsManager.SendEvent("Tutorial:TutorialStepFinished:ForestStart", "_END");
				break;
			case 7:
				// Quest
				window.SetActive(false);
				DATAForest.GLOBAL_PAUSE=false;
				ControlUI_F.WindowsNow=ControlUI_F.Window.GameMode;
				accessMatch3=true;
				Match3Logic_F.calculateMatch3=true;
				quest=true;
				NeedWood=0;
				AnalyticsManager.SendEvent("Tutorial:TutorialStepBegin:ForestGame", "_STA");
				break;
			case 8:
				// Next Level
				accessMatch3=false;
				discr.text=fontForest.forDiscriptionTXT[4];
				discr.transform.localPosition=new Vector3(0,-0.2f,0.2f);
				arrowObjUIMap.SetActive(true);
				arrowObjUIMap.transform.localPosition=new Vector3(2.45f,1.4f,15);
				arrowObjUIMap.transform.localRotation=Quaternion.Euler(Vector3.zero);
				arrowSplash.Emit(50);
				split.SetActive(false);
				butNext.gameObject.SetActive(false);
				butExit.color=new Color(1,1,1,1);
				accessExit=true;
				break;
			case 9:
				// Exit
				window.SetActive(false);
				// Page 9 pauses the game again and starts the exit fade.
				DATAForest.GLOBAL_PAUSE=true;
				controlUI.exitFade=true;
				SoundSystem_Forest.mainChoiceSource.Play();
				break;
    		}
	}

	public void CalculateQuest() {
		// With NeedWood at 49 nothing happens. At 50 or more, the counter and quest flag reset and
		// the tutorial jumps to page 8, which is the 50-log goal stated in the page 6 text.
		if(NeedWood>=50) {
			NeedWood=0; quest=false;
			DATAForest.GLOBAL_PAUSE=true;
			ControlUI_F.WindowsNow=ControlUI_F.Window.DiscriptionMode;
			stranica=8;
			CalcDiscription();
			AnalyticsManager.SendEvent("Tutorial:TutorialStepFinished:ForestGame", "_END");
		}
	}
}
