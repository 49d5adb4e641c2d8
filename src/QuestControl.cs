/*
 * Handles mouse presses on the quest button and on the question menu's exit, go and prize buttons
 * in three game locations. A press marks the button under the cursor as pressed (half alpha or a
 * pressed sprite) and records its code in idClick. The matching release restores the button's look
 * and performs its action: pausing the location and opening the menu, closing it with a resume, or
 * claiming a helper or prize from one of three quest planes. Location-specific UI state, pause
 * flags and sounds are chosen by questionMenu.LocationNow.
 */
using UnityEngine;

public class QuestControl : MonoBehaviour 
{
	public QuestionsMenu 				questionMenu;
	public Sprite 						buttonGreen, buttonGreenClick;
	public SpriteRenderer				butQuest;
	public Camera 						cam;

	/// <summary>
	/// Code of the button pressed on the last mouse-down: 0 none, 1 quest button, 2 exit, 3 to 5
	/// the go buttons of planes 1 to 3, 6 to 8 their prize buttons; reset to 0 on every release.
	/// </summary>
	private byte						idClick = 0;

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Converts the cursor to world space and keeps only x and y, since the buttons are
			// hit-tested with 2D colliders.
			Vector3 mousePos = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 rayPos = new Vector2 (mousePos.x, mousePos.y);

			// The else-if order sets priority, so only the first matching button is recorded per
			// press. The quest button counts only while the current location's UI is in GameMode,
			// and for the forest and mine locations only while their quest flag is false; the
			// other buttons are checked with no location or window condition.
			if(butQuest.GetComponent<Collider2D>().OverlapPoint(rayPos) && questionMenu.LocationNow == QuestionsMenu.Location.Forest && ControlUI_F.WindowsNow == ControlUI_F.Window.GameMode && !DiscriptionForest.quest)
			{
				butQuest.color = new Color(1, 1, 1, 0.5f);
				idClick = 1;
			}
			else if(butQuest.GetComponent<Collider2D>().OverlapPoint(rayPos) && questionMenu.LocationNow == QuestionsMenu.Location.Pole && ControlUI_P.WindowsNow == ControlUI_P.Window.GameMode)
			{
				butQuest.color = new Color(1, 1, 1, 0.5f);
				idClick = 1;
			}
			else if(butQuest.GetComponent<Collider2D>().OverlapPoint(rayPos) && questionMenu.LocationNow == QuestionsMenu.Location.Mine && ControlUI_M.WindowsNow == ControlUI_M.Window.GameMode && !DiscriptionMine.quest)
			{
				butQuest.color = new Color(1, 1, 1, 0.5f);
				idClick = 1;
			}
			else if(questionMenu.butExit.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.butExit.color = new Color(1, 1, 1, 0.5f);
				idClick = 2;
			}
			else if(questionMenu.questPlane1.butGo.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.questPlane1.butGo.sprite = buttonGreenClick;
				questionMenu.questPlane1.butTextGo.color = new Color(1f,0.89f, 0.58f, 0.5f);
				idClick = 3;
			}
			else if(questionMenu.questPlane2.butGo.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.questPlane2.butGo.sprite = buttonGreenClick;
				questionMenu.questPlane2.butTextGo.color = new Color(1f,0.89f, 0.58f, 0.5f);
				idClick = 4;
			}
			else if(questionMenu.questPlane3.butGo.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.questPlane3.butGo.sprite = buttonGreenClick;
				questionMenu.questPlane3.butTextGo.color = new Color(1f,0.89f, 0.58f, 0.5f);
				idClick = 5;
			}
			else if(questionMenu.questPlane1.butGetPrise.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.questPlane1.butGetPrise.sprite = buttonGreenClick;
				questionMenu.questPlane1.butTextGetPrise.color = new Color(1f,0.89f, 0.58f, 0.5f);

				idClick = 6;
				// The prize sound plays at press time, before CollectedPrise runs on release; a
				// location outside the three cases plays nothing.
				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					SoundSystem_Forest.mainBonusSource.Play();
					break;
				case QuestionsMenu.Location.Mine:
					SoundSystem_Mine.mainBonusSource.Play();
					break;
				case QuestionsMenu.Location.Pole:
					SoundSystem_Pole.mainBonusSource.Play();
					break;
				}
			}	
			else if(questionMenu.questPlane2.butGetPrise.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.questPlane2.butGetPrise.sprite = buttonGreenClick;
				questionMenu.questPlane2.butTextGetPrise.color = new Color(1f,0.89f, 0.58f, 0.5f);
								
				idClick = 7;
				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					SoundSystem_Forest.mainBonusSource.Play();
					break;
				case QuestionsMenu.Location.Mine:
					SoundSystem_Mine.mainBonusSource.Play();
					break;
				case QuestionsMenu.Location.Pole:
					SoundSystem_Pole.mainBonusSource.Play();
					break;
				}
			}	
			else if(questionMenu.questPlane3.butGetPrise.GetComponent<Collider2D>().OverlapPoint(rayPos))
			{
				questionMenu.questPlane3.butGetPrise.sprite = buttonGreenClick;
				questionMenu.questPlane3.butTextGetPrise.color = new Color(1f,0.89f, 0.58f, 0.5f);

				idClick = 8;
				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					SoundSystem_Forest.mainBonusSource.Play();
					break;
				case QuestionsMenu.Location.Mine:
					SoundSystem_Mine.mainBonusSource.Play();
					break;
				case QuestionsMenu.Location.Pole:
					SoundSystem_Pole.mainBonusSource.Play();
					break;
				}
			}		
		}
		// Release acts on whatever idClick recorded at the press without re-testing the cursor, so
		// dragging off a button before releasing still triggers it.
		if(Input.GetMouseButtonUp(0))
		{
			switch(idClick)
			{
			case 1:
				butQuest.color = new Color(1, 1, 1, 1f);
				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					ControlUI_F.WindowsNow = ControlUI_F.Window.QuestionsMode;
					DATAForest.GLOBAL_PAUSE = true;
					// The window mode is switched and the location paused before ComparisonHelp
					// and OpenWindows run; the values 1002 and -1 are passed the same for every
					// location.
					questionMenu.questHelper.ComparisonHelp(1002, -1);
					break;
				case QuestionsMenu.Location.Mine:
					ControlUI_M.WindowsNow = ControlUI_M.Window.QuestionsMode;
					DATAMine.GLOBAL_PAUSE = true;
					questionMenu.questHelper.ComparisonHelp(1002, -1);
					break;
				case QuestionsMenu.Location.Pole:
					ControlUI_P.WindowsNow = ControlUI_P.Window.QuestionsMode;
					DATAPole.GLOBAL_PAUSE = true;
					questionMenu.questHelper.ComparisonHelp(1002, -1);
					break;
				}
				// OpenWindows runs after the switch for any location, including one that matches
				// no case.
				questionMenu.OpenWindows();
				break;
			case 2:
				questionMenu.butExit.color = new Color(1, 1, 1, 1f);
				// Exit returns only the current location to GameMode and clears its pause flag,
				// then closes the menu; the other locations' states are left as they were.
				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
					DATAForest.GLOBAL_PAUSE = false;
					break;
				case QuestionsMenu.Location.Mine:
					ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
					DATAMine.GLOBAL_PAUSE = false;
					break;
				case QuestionsMenu.Location.Pole:
					ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
					DATAPole.GLOBAL_PAUSE = false;
					break;
				}
				questionMenu.CloseWindows();
				break;
			case 3:
				questionMenu.questPlane1.butGo.sprite = buttonGreen;
				questionMenu.questPlane1.butTextGo.color = new Color(1f,0.89f, 0.58f, 1f);

				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
					DATAForest.GLOBAL_PAUSE = false;
					// GetHelper receives the plane number 1 to 3 after the game has already been
					// unpaused and set back to GameMode; the menu is closed afterwards in every
					// location.
					questionMenu.GetHelper(1);
					break;
				case QuestionsMenu.Location.Mine:
					ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
					DATAMine.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(1);
					break;
				case QuestionsMenu.Location.Pole:
					ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
					DATAPole.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(1);
					break;
				}
				questionMenu.CloseWindows();
				break;
			case 4:
				questionMenu.questPlane2.butGo.sprite = buttonGreen;
				questionMenu.questPlane2.butTextGo.color = new Color(1f,0.89f, 0.58f, 1f);

				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
					DATAForest.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(2);
					break;
				case QuestionsMenu.Location.Mine:
					ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
					DATAMine.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(2);
					break;
				case QuestionsMenu.Location.Pole:
					ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
					DATAPole.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(2);
					break;
				}
				questionMenu.CloseWindows();
				break;
			case 5:
				questionMenu.questPlane3.butGo.sprite = buttonGreen;
				questionMenu.questPlane3.butTextGo.color = new Color(1f,0.89f, 0.58f, 1f);

				switch(questionMenu.LocationNow)
				{
				case QuestionsMenu.Location.Forest:
					ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
					DATAForest.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(3);
					break;
				case QuestionsMenu.Location.Mine:
					ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
					DATAMine.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(3);
					break;
				case QuestionsMenu.Location.Pole:
					ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
					DATAPole.GLOBAL_PAUSE = false;
					questionMenu.GetHelper(3);
					break;
				}
				questionMenu.CloseWindows();
				break;
			case 6:
				questionMenu.questPlane1.butGetPrise.sprite = buttonGreen;
				questionMenu.questPlane1.butTextGetPrise.color = new Color(1f,0.89f, 0.58f, 1f);
				// Claiming a prize changes neither the window mode nor the pause flag and leaves
				// the menu open, unlike the go buttons, which close it.
				questionMenu.CollectedPrise (1);
				break;
			case 7:
				questionMenu.questPlane2.butGetPrise.sprite = buttonGreen;
				questionMenu.questPlane2.butTextGetPrise.color = new Color(1f,0.89f, 0.58f, 1f);
				questionMenu.CollectedPrise (2);
				break;
			case 8:
				questionMenu.questPlane3.butGetPrise.sprite = buttonGreen;
				questionMenu.questPlane3.butTextGetPrise.color = new Color(1f,0.89f, 0.58f, 1f);
				questionMenu.CollectedPrise (3);
				break;
			}

			// Clearing idClick keeps a later release that started outside every button from
			// repeating the last action.
			idClick = 0;
		}
	}
}
