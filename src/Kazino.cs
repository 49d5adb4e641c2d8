/*
 * Drives three windows: a game-choice menu, a waiting window shown while Build_kazino.accessNoGame
 * is true, and a chest game window. Update consumes the static getPrise flag to reopen the right
 * window. It also animates the slide between the two game icons after an arrow press. While the
 * waiting window is open, Update writes the remaining Build_kazino.timeGame as h:mm:ss each frame
 * and switches to the menu once access returns. The open methods only activate their window, so
 * callers run CloseWindows first, as Update does.
 */
using UnityEngine;

public class Kazino : MonoBehaviour {
	public Build_kazino build_kazino;

	public GameObject menu;
	public GameObject menuNoTicket;
	public GameSunduchki menuGameSunduchki;

	public GameCategory currentGame;
	public SpriteRenderer point1;
	public SpriteRenderer point2;
	public Sprite pointActive;
	public Sprite pointDeactive;
	public TextMesh namesM;
	public TextMesh nameG1;
	public TextMesh nameG2;
	public enum GameCategory
	{
		Sunduchki,
		Roulette
	}
	public SpriteRenderer exitButtonM;
	public TextMesh discrM;
	public TextMesh butTextGamePlayM;
	public SpriteRenderer butGamePlayM;
	public SpriteRenderer butLeftGame;
	public SpriteRenderer butRightGame;

	public CoreKazinoGame sunduchki;
	public CoreKazinoGame roulette;

	public bool butLeftActive;
	public bool butRightActive;
	public bool accessPressArrow;
	public bool accessPressButPlay;

	/// <summary>
	/// Set by an arrow press and cleared by Update once timer reaches 1.
	/// </summary>
	private bool calculateNextGame;
	/// <summary>
	/// Slide progress from 0 to 1, reset by each arrow press.
	/// </summary>
	private float timer;
	/// <summary>
	/// Slide direction used by Update: 1 brings the chest icon in from the left, 2 brings the
	/// roulette icon in from the right.
	/// </summary>
	private byte IDgame;

	//************************
	public TextMesh namesMN;
	public SpriteRenderer exitButtonMN;
	public TextMesh discrMN1;
	public TextMesh discrMN2;
	public TextMesh time;
	public TextMesh discrMN3;
	/// <summary>
	/// Raised from outside; Update clears it on the next frame and reopens the window that fits the
	/// current access state.
	/// </summary>
	public static bool getPrise;

	public GameObject butMovieActive;
	public GameObject butMovieDeactive;
	public SpriteRenderer butCoinsPlay;
	public SpriteRenderer butMoviePlay;
	public SpriteRenderer coinPic;
	public SpriteRenderer moviePic;
	public TextMesh butTextCoinsPlay;

	/// <summary>
	/// True only while the waiting window is open, so the countdown runs just there; CloseWindows
	/// clears it.
	/// </summary>
	private bool calculateTime;

	//************************

	public TextMesh namesG1;
	public TextMesh discrG1_1;
	public SpriteRenderer butPlayGameG1;
	public TextMesh butTextPlayGameG1;

	public FontMainMap fontMainMap;
	public Project.Script.Ads.Excemple.AppodealStartAds appodealADS;

	void Update () {
		if (getPrise==true) {
			getPrise=false;
		
			CloseWindows();
			OpenKazino();
		}

		if (calculateNextGame==true) {
			// Multiplying by 7 makes the slide last about 1/7 s; at 60 fps each frame adds about
			// 0.117, so it ends in roughly nine frames.
			timer+=Time.deltaTime*7;
			// Clamped so the Lerp positions and alphas stop exactly at their end values.
			if (timer>=1) {
				timer=1;
			}
			switch (IDgame) {
			case 1:
				// Chests fade in while moving from x -2 to 0 as roulette fades out toward x +2;
				// case 2 mirrors this.
				sunduchki.AlphaBlendColorIcon(timer,1);
				roulette.AlphaBlendColorIcon(1-timer,2);
				sunduchki.transform.localPosition=Vector3.Lerp(new Vector3(-2f,0,0),new Vector3(0,0,0),timer);
				roulette.transform.localPosition=Vector3.Lerp(new Vector3(0,0,0),new Vector3(2f,0,0),timer);
				break;
			case 2:
				sunduchki.AlphaBlendColorIcon(1-timer,1);
				roulette.AlphaBlendColorIcon(timer,2);
				sunduchki.transform.localPosition=Vector3.Lerp(new Vector3(0f,0,0),new Vector3(-2,0,0),timer);
				roulette.transform.localPosition=Vector3.Lerp(new Vector3(2f,0,0),new Vector3(0,0,0),timer);
				break;
			}
			// Arrows stay locked for the whole slide and are re-enabled and recoloured only here.
			if (timer>=1) {
				accessPressArrow=true;
				ActivityArrows();
				calculateNextGame=false;
			}
		}

		if (calculateTime==true) {
			ProcessingLine(Build_kazino.timeGame);

			// Once the waiting time ends, the waiting window is replaced by the menu without
			// further input.
			if (Build_kazino.accessNoGame==false) {
				CloseWindows();
				OpenKazino();
			}
		}
	}
	/// <summary>
	/// Formats seconds as h:mm:ss with an unpadded hour; 3725.4 gives hour 1, leaves 125.4, minute
	/// 2 as "02:", second 5, so "1:02:05". Under an hour it writes "0:", under a minute "00:".
	/// </summary>
	void ProcessingLine(float _timeNow)
	{
		float timeNow=_timeNow;
		
		string timeString=string.Empty;
		int _hour=(int)(timeNow/3600);
		if (_hour>=1) {
			timeNow-=3600*_hour;
			timeString=string.Empty+_hour+":";
		}
		else
		{
			timeString="0:";
		}
		int _min=(int)(timeNow/60);
		if (_min>=1) {
			timeNow-=60*_min;
			
			if (_min<10) {
				timeString=timeString+"0"+_min+":";
			}
			else
			{
				timeString=timeString+string.Empty+_min+":";
			}
		}
		else
		{
			timeString=timeString+"00:";
		}
		int _sec=(int)timeNow;
		if (_sec<10) {
			timeString=timeString+"0"+_sec;
		}
		else
		{
			timeString=timeString+string.Empty+_sec;
		}
		time.text=timeString;
	}

	public void OpenKazino()
	{
		if (Build_kazino.accessNoGame==true) {
			// Ad readiness is read once here and picks which movie button the waiting window
			// shows.
			OpenKazinoNoTicket(appodealADS.AdsRewardedIsReady());
		}
		else
		{
			OpenKazinoMenu();
		}
	}
	private void OpenKazinoMenu()
	{
		menu.SetActive(true);

		// Arrow and icon state come from currentGame, so the menu reopens on the game chosen last.
		ActivityArrows();
		ActivityGame();
		accessPressArrow=true;

		// Title joins two table strings around the building level DATA.build_kazino.
		namesM.text=fontMainMap.forMenuBuildingTXT[11]+" "+DATA.build_kazino+fontMainMap.forMenuBuildingTXT[26];
		nameG1.text=fontMainMap.forMenuBuildingTXT[43];
		nameG2.text=fontMainMap.forMenuBuildingTXT[85];

		discrM.text=fontMainMap.forMenuBuildingTXT[38];

		butTextGamePlayM.text=fontMainMap.forMenuBuildingTXT[39];
	}
	private void OpenKazinoNoTicket(bool videoIsReady)
	{
		menuNoTicket.SetActive(true);


		namesMN.text=fontMainMap.forMenuBuildingTXT[11]+" "+DATA.build_kazino+fontMainMap.forMenuBuildingTXT[26];

		discrMN1.text=fontMainMap.forMenuBuildingTXT[38];
		// gameTimeMax is indexed by level minus one, so level 1 reads index 0; the value is
		// divided by 3600 before display.
		discrMN2.text=fontMainMap.forMenuBuildingTXT[40]+build_kazino.gameTimeMax[DATA.build_kazino-1]/3600+fontMainMap.forMenuBuildingTXT[41];

		discrMN3.text=fontMainMap.forMenuBuildingTXT[42];


		// Starts the per-frame countdown in Update.
		calculateTime=true;
		if (videoIsReady==true) {
			butMovieActive.SetActive(true);
			butMovieDeactive.SetActive(false);
		}
		else
		{
			butMovieActive.SetActive(false);
			butMovieDeactive.SetActive(true);
		}
	}
	public void OpenKazinoGameSunduchki()
	{
		// The window is activated before StartGame is called on it.
		menuGameSunduchki.gameObject.SetActive(true);
		menuGameSunduchki.StartGame();

		namesG1.text=fontMainMap.forMenuBuildingTXT[43];
		discrG1_1.text=fontMainMap.forMenuBuildingTXT[44];
		butTextPlayGameG1.text=fontMainMap.forMenuBuildingTXT[45];
	}
	/// <summary>
	/// Hides all three windows, locks the arrows and stops the countdown; a running slide is not
	/// stopped.
	/// </summary>
	public void CloseWindows()
	{
		menu.SetActive(false);
		menuNoTicket.SetActive(false);
		menuGameSunduchki.gameObject.SetActive(false);

		accessPressArrow=false;
		calculateTime=false;
	}

	/// <summary>
	/// Keeps both icons active and gives the selected one full alpha, using the same second
	/// arguments per icon as Update.
	/// </summary>
	public void ActivityGame()
	{
		switch (currentGame) {
		case GameCategory.Sunduchki:
			sunduchki.gameObject.SetActive(true);
			roulette.gameObject.SetActive(true);
			sunduchki.AlphaBlendColorIcon(1,1);
			roulette.AlphaBlendColorIcon(0,2);
			break;
		case GameCategory.Roulette:
			sunduchki.gameObject.SetActive(true);
			roulette.gameObject.SetActive(true);
			sunduchki.AlphaBlendColorIcon(0,1);
			roulette.AlphaBlendColorIcon(1,2);
			break;
		}
	}
	/// <summary>
	/// The arrow pointing past the end is dimmed to alpha 0.157 and flagged inactive. The play
	/// button is full and enabled only for chests; for roulette it is half transparent and
	/// accessPressButPlay is false.
	/// </summary>
	public void ActivityArrows()
	{
		switch (currentGame) {
		case GameCategory.Sunduchki:
			butLeftGame.color=new Color(1,1,1,0.157f);
			butRightGame.color=new Color(1,1,1,1);
			butLeftActive=false;
			butRightActive=true;
			point1.sprite=pointActive;
			point2.sprite=pointDeactive;

			butTextGamePlayM.color=new Color(1,0.89f,0.58f,1f);
			butGamePlayM.color=new Color(1,1,1,1);

			accessPressButPlay=true;
			break;
		case GameCategory.Roulette:
			butLeftGame.color=new Color(1,1,1,1);
			butRightGame.color=new Color(1,1,1,0.157f);
			butLeftActive=true;
			butRightActive=false;
			point1.sprite=pointDeactive;
			point2.sprite=pointActive;

			butTextGamePlayM.color=new Color(1,0.89f,0.58f,0.5f);
			butGamePlayM.color=new Color(1,1,1,0.5f);
			accessPressButPlay=false;
			break;
		}
	}

	/// <summary>
	/// Only a Roulette selection switches to chests; from Sunduchki the selection stays, while the
	/// slide flag is still set and IDgame keeps its previous value.
	/// </summary>
	public void PressLeftArrow()
	{
		// Locks arrows until Update finishes the slide.
		accessPressArrow=false;
		timer=0;
		switch (currentGame) {

		case GameCategory.Roulette:
			IDgame=1;
			currentGame=GameCategory.Sunduchki;
			break;
		}
		calculateNextGame=true;
	}
	public void PressRightArrow()
	{
		accessPressArrow=false;
		timer=0;
		switch (currentGame) {
	
		case GameCategory.Sunduchki:
			IDgame=2;
			currentGame=GameCategory.Roulette;
			break;
		}
		calculateNextGame=true;
	}


}
