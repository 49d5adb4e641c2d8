/*
 * Drives the main menu with a press-then-release button scheme. On mouse down, Update turns the
 * pointer into a world point, hit-tests it against each button's 2D collider, shows a pressed look
 * and stores a code in IDbut. On mouse up, that code picks the action, the normal look is restored
 * and IDbut returns to 0. Sound, music and language choices are read from PlayerPrefs in Start and
 * written back when toggled, and the language, statistics and about panels are kept mutually
 * exclusive through the Close helpers. Releasing play starts a curve-driven fade that ends by
 * loading the MainMap scene.
 */
using UnityEngine;

public class ControlMenu : MonoBehaviour {

	/// <summary>
	/// Presses are handled only while this is MenuMode. Awake sets LoadingMode and this class never
	/// changes it. Because it is static it keeps its value across scene loads, so Awake resets it.
	/// </summary>
	public static Window 			PanelNow;
	public SpriteRenderer 			buttonPlay;
	public SpriteRenderer 			arrowPlay;
	public SpriteRenderer 			butLanguage;
	public SpriteRenderer 			butSound;
	public SpriteRenderer 			butMusic;
	public SpriteRenderer 			buttonRestart;
	public SpriteRenderer 			butStatistic;
	public SpriteRenderer 			butAbout;
	public SpriteRenderer 			buttonVK;
	
	public TextMesh					logOutVKText;
	public Sprite					butSprGreenSm;
	public Sprite					butSprGreenSmCl;
	public Sprite					butSprRedSm;
	public Sprite					butSprRedSmCl;

	public GameObject				blockBut;

	/// <summary>
	/// Code of the button pressed on mouse down, used on mouse up. 0 means none, 1 play, 2 and 3
	/// the panel exits, 4 and 5 the cloud-save no and yes, 6 to 18 the VK panel buttons, and 19 the
	/// friend prize button.
	/// </summary>
	private byte					IDbut = 0;

	//Camera
	public Transform 				cam;
	private bool 					camMove;
	/// <summary>
	/// Seconds since play was released, clamped at 1 and used as the input to camAnimation.
	/// </summary>
	private float					timer;
	/// <summary>
	/// Last camAnimation value, also used as the fade sprite's alpha. It is static, so Awake resets
	/// it to 0 on every scene load.
	/// </summary>
	public static float 			addPosCam;
	public AnimationCurve 			camAnimation;

	public SpriteRenderer 			vualeGame;

	public TextMesh 				textLoading;

	// Language
	public TextMesh 				langRUS;
	public TextMesh 				langENG;
	public Material 				langCurrent;
	public Material 				langNoActive;
	public Transform				panelLanguage;
	/// <summary>
	/// Slide progress of the language panel, from 0 (y -8.25) to 1 (y -6.3).
	/// </summary>
	private float					timerLanguage;
	/// <summary>
	/// True while the slide is running; languageOpen decides its direction.
	/// </summary>
	private bool					playPanelLanguage = false;
	private bool					languageOpen = false;

	// Option
	private bool 					soundOptions;
	private bool 					musicOptions;

	public SavedGamesGPG 			savedGamesGPG;
	public TabPlayGamesCloud		tabPlayGamesCloud;

	// Statistic
	public StatisticPanel 			statisticPanel;
	private bool 					statisticOpen = false;

	// About
	public AboutPanel 				aboutPanel;
	private bool 					aboutOpen = false;

	public VKpanelControl 			VKPanel;
	public Project.Script.MainMap.Vk.VkView 		vkView;

	public SundukPanel 				sundukPanel;
	public SundukDaily 				sundukDaily;
	public SundukPanelFriend		sundukPanelFriend;
	public SundukPanelFriendPrize	sundukPanelFriendPrize;

	public enum Window {
		MenuMode		=	0,
		LoadingMode		=	1
	}

	void Awake () {

		PanelNow = Window.LoadingMode;
		addPosCam = 0f;

		tabPlayGamesCloud.OpenWindowsStartLoading ();

	}

	void Start () {

		// Sound state
		if (PlayerPrefs.GetInt ("OptionsSound") == 1) {
			butSound.color 		= new Color (1f, 1f, 1f, 1f);
			soundOptions		= true;
		} else { 
			butSound.color 		= new Color (1f, 1f, 1f, 0.5f);
			soundOptions		= false;
		}
		// Music state
		if (PlayerPrefs.GetInt ("OptionsMusic") == 1) {
			butMusic.color 			= new Color (1f, 1f, 1f, 1f);
			musicOptions			= true;
		} else { 
			butMusic.color 			= new Color (1f, 1f, 1f, 0.5f);
			musicOptions			= false;
		}

		// Language
		panelLanguage.localPosition = new Vector3 (0, -8.25f, 0);
		// A value of 1 highlights Russian; 0 or a missing key highlights English.
		if (PlayerPrefs.GetInt ("OptionsLanguage") == 1) {
			langRUS.GetComponent<MeshRenderer> ().material 		= langCurrent;
			langENG.GetComponent<MeshRenderer> ().material 		= langNoActive;
		} else {
			langRUS.GetComponent<MeshRenderer> ().material 		= langNoActive;
			langENG.GetComponent<MeshRenderer> ().material 		= langCurrent;
		}

	}

	void Update () {

		//WAIT
		if (Input.GetMouseButtonDown (0)) {

			// Needs a Camera on this same GameObject. Only x and y are kept because the hit tests
			// use 2D colliders.
			Vector3 ps 	= GetComponent <Camera> ().ScreenToWorldPoint (Input.mousePosition);
			Vector2 vec = new Vector2 (ps.x, ps.y); 

			// In LoadingMode presses are ignored, so IDbut stays 0 and the release does nothing.
			switch (PanelNow) {
				
			case Window.MenuMode :

				// buttonRestart is optional. When it is assigned, a press on it wipes all
				// PlayerPrefs and reloads Menu at once, without waiting for release.
				if (buttonRestart != null) {
					if (buttonRestart.GetComponent <Collider2D> ().OverlapPoint (vec)) {
						PlayerPrefs.DeleteAll ();
						Application.LoadLevel ("Menu");
					}
				}

				// In this else-if chain only the first collider that contains the point acts, so
				// the order sets priority where buttons overlap.
				if (buttonPlay.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					buttonPlay.transform.localScale 	= new Vector3 (1.5f, 1.5f, 1f);
					arrowPlay.transform.localScale 		= new Vector3 (0.7f, 0.7f, 1f);
					IDbut 	= 1;
					// The click, music fade and language close happen on press. The scene
					// transition waits for the release (case 1).
					SoundSystem_Menu.mainClickSource.Play ();
					SoundSystem_Menu.MusicOff ();
					SoundSystem_Menu.speedFade 			= 3f;
					CloseLanguagePanel ();
				} else if (butLanguage.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					if (!languageOpen) {
						// butLanguage
						butLanguage.color 		= new Color (1f, 1f, 1f, 0.5f);
						playPanelLanguage 		= true;
						languageOpen 			= true;
						// sound
						SoundSystem_Menu.mainClickSource.Play ();
					} else {
						// butLanguage
						butLanguage.color 		= new Color (1f, 1f, 1f, 1f);
						playPanelLanguage 		= true;
						languageOpen 			= false;
						// sound
						SoundSystem_Menu.mainClickSource.Play ();
					}

					// Each of the language, statistics and about branches closes the other two
					// panels, so at most one of them is open at a time.
					CloseStatisticPanel ();
					CloseAboutPanel ();

				} else if (butStatistic.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					CloseAboutPanel ();
					if (!statisticOpen) {
						butStatistic.color 		= new Color (1f, 1f, 1f, 0.5f);
						statisticPanel.OpenWindow();
					} else {
						butStatistic.color 		= new Color (1f, 1f, 1f, 1f);
						statisticPanel.CloseWindow();
					}
					// Flipped after the branch runs, so the branch acts on the old state. Example:
					// false opens the window, then becomes true.
					statisticOpen 				= !statisticOpen;
					CloseLanguagePanel ();
				
				} else if (butAbout.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					
					CloseStatisticPanel ();
					if (!aboutOpen) {
						butAbout.color 			= new Color (1f, 1f, 1f, 0.5f);
						aboutPanel.OpenWindow();
						SoundSystem_Menu.mainClickSource.Play ();
					} else {
						butAbout.color 			= new Color (1f, 1f, 1f, 1f);
						aboutPanel.CloseWindow();
						SoundSystem_Menu.mainClickSource.Play ();
					}
					aboutOpen 					= !aboutOpen;
					CloseLanguagePanel ();

				} else if (statisticPanel.butExit.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					// The exit buttons only dim on press; the panels close on release in cases 2
					// and 3, which also reset the matching toolbar button.
					statisticPanel.butExit.color 	= new Color (1f, 1f, 1f, 0.5f);
					IDbut 							= 2;
			
				} else if (aboutPanel.butExit.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					aboutPanel.butExit.color 		= new Color (1f, 1f, 1f, 0.5f);
					IDbut 							= 3;
					SoundSystem_Menu.mainClickSource.Play ();

				} else if (langRUS.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					langRUS.GetComponent <MeshRenderer> ().material 	= langCurrent;
					langENG.GetComponent <MeshRenderer> ().material 	= langNoActive;
					PlayerPrefs.SetInt ("OptionsLanguage", 1);
					SoundSystem_Menu.mainClickSource.Play ();

				} else if (langENG.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					langENG.GetComponent <MeshRenderer> ().material 	= langCurrent;
					langRUS.GetComponent <MeshRenderer> ().material 	= langNoActive;
					PlayerPrefs.SetInt ("OptionsLanguage", 0);
					SoundSystem_Menu.mainClickSource.Play ();

				} else if (butSound.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					
					// Each toggle saves the new state under the same key that Start reads, so the
					// choice persists between runs.
					if (soundOptions) {
						butSound.color = new Color (1f, 1f, 1f, 0.5f);
						PlayerPrefs.SetInt ("OptionsSound", 0);
						soundOptions = false;
						SoundSystem_Menu.mainClickSource.Play ();
						SoundSystem_Menu.SoundOff ();

					} else { 
						butSound.color = new Color (1f, 1f, 1f, 1f);
						PlayerPrefs.SetInt ("OptionsSound", 1);
						soundOptions = true;
						SoundSystem_Menu.mainClickSource.Play ();
						SoundSystem_Menu.SoundOn ();
					}
					CloseLanguagePanel ();

				} else if (butMusic.GetComponent <Collider2D> ().OverlapPoint (vec)) {

					if (musicOptions) {
						butMusic.color = new Color (1f, 1f, 1f, 0.5f);
						PlayerPrefs.SetInt ("OptionsMusic", 0);
						musicOptions = false;
						SoundSystem_Menu.mainClickSource.Play ();
						SoundSystem_Menu.MusicOff ();
					} else { 
						butMusic.color = new Color (1f, 1f, 1f, 1f);
						PlayerPrefs.SetInt ("OptionsMusic", 1);
						musicOptions = true;
						SoundSystem_Menu.mainClickSource.Play ();
						SoundSystem_Menu.MusicOn ();
					}
					CloseLanguagePanel ();

				} else if (savedGamesGPG.tabGoogle.buttonNo.GetComponent <Collider2D> ().OverlapPoint (vec)) {
			
					// Cloud-save prompt: a press shows the clicked sprite and a dimmed label. On
					// release, NoCloudSave or GetCloudSave runs.
					savedGamesGPG.tabGoogle.buttonNo.sprite		= savedGamesGPG.tabGoogle.butSpRedClick;
					savedGamesGPG.tabGoogle.butNo.color 		= new Color (1f, 1f, 1f, 0.5f);
					IDbut 										= 4;
				
				} else if (savedGamesGPG.tabGoogle.buttonYes.GetComponent <Collider2D> ().OverlapPoint (vec)) {
			
					savedGamesGPG.tabGoogle.buttonYes.sprite	= savedGamesGPG.tabGoogle.butSpGreenClick;
					savedGamesGPG.tabGoogle.butYes.color 		= new Color (1f, 1f, 1f, 0.5f);
					IDbut 										= 5;

				}

				// VIEW VK

				if (buttonVK.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					buttonVK.color 	 	= new Color (0.9f, 0.9f, 0.9f, 1f);
					buttonVK.transform.localScale 	= new Vector3 (1.75f, 1.75f, 1.75f);
					IDbut = 6;
				} else if (VKPanel.buttonHoLogout.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonHoLogout.sprite 				= butSprRedSmCl;
					// VK panel buttons show the clicked sprite and a label alpha of about 0.314
					// while held. The matching release case swaps back to the normal sprite and
					// alpha 1.
					VKPanel.buttonHoLogoutTx.color 				= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 7;
				} else if (VKPanel.buttonAuCancel.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonAuCancel.sprite 				= butSprRedSmCl;
					VKPanel.buttonAuCancelTx.color 				= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 8;
				} else if (VKPanel.buttonAuLogin.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonAuLogin.sprite 				= butSprGreenSmCl;
					VKPanel.buttonAuLoginTx.color 				= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 9;
				} else if (VKPanel.buttonHoGroupGame.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonHoGroupGame.sprite 			= butSprGreenSmCl;
					VKPanel.buttonHoGroupGameTx.color 			= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 10;
				} else if (VKPanel.buttonHoInviteFriends.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonHoInviteFriends.sprite 		= butSprGreenSmCl;
					VKPanel.buttonHoInviteFriendsTx.color 		= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 11;
				} else if (VKPanel.buttonHoCancel.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonHoCancel.sprite 				= butSprGreenSmCl;
					VKPanel.buttonHoCancelTx.color 				= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 12;
				} else if (VKPanel.buttonInCancel.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonInCancel.color 				= new Color (1f, 1f, 1f, 0.5f);
					IDbut = 13;
				} else if (VKPanel.buttonInInvite.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonInInvite.sprite 				= butSprGreenSmCl;
					VKPanel.buttonInInviteTx.color 				= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 14;
				} else if (VKPanel.buttonAuGroupKing.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonAuGroupKing.sprite 			= butSprGreenSmCl;
					VKPanel.buttonAuGroupKingTx.color 			= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 15;
				} else if (VKPanel.buttonAuGroupVK.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonAuGroupVK.sprite 				= butSprGreenSmCl;
					VKPanel.buttonAuGroupVKTx.color 			= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 16;
				} else if (VKPanel.buttonHoInviteFriendsInv.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonHoInviteFriendsInv.sprite 	= butSprGreenSmCl;
					VKPanel.buttonHoInviteFriendsInvTx.color 	= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 17;
				} else if (VKPanel.buttonHoVKGames.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					VKPanel.buttonHoVKGames.sprite 				= butSprGreenSmCl;
					VKPanel.buttonHoVKGamesTx.color 			= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 18;
				// FRIEND
				} else if (sundukPanelFriendPrize.butActive.GetComponent <Collider2D> ().OverlapPoint (vec)) {
					// The friend prize button uses the same pressed look as the VK buttons. The
					// prize is counted on release (case 19).
					sundukPanelFriendPrize.butActive.GetComponent <SpriteRenderer> ().sprite 	= butSprGreenSmCl;
					sundukPanelFriendPrize.buttonGetTx.color 									= new Color (1f, 0.898f, 0.58f, 0.314f); 
					IDbut = 19;
				}

				break;

			default:
				
				break;

			}

		}
		// UP WAIT!
		if (Input.GetMouseButtonUp (0)) {

			// The action depends only on the code stored at press time, not on where the pointer
			// is released. Release is not gated by PanelNow.
			switch (IDbut) {
			case 1 :
				buttonPlay.transform.localScale 	= new Vector3 (1.7f, 1.7f, 1f);
				arrowPlay.transform.localScale 		= new Vector3 (0.8f, 0.8f, 1f);
				// Starts the fade and scene load handled further down in Update.
				camMove 							= true;
				break;
			case 2 :
				statisticPanel.butExit.color 		= new Color (1f, 1f, 1f, 1f);
				butStatistic.color 					= new Color (1f, 1f, 1f, 1f);
				statisticPanel.CloseWindow();
				statisticOpen 						= false;
					
				break;
			case 3 :
				aboutPanel.butExit.color 			= new Color (1f, 1f, 1f, 1f);
				butAbout.color 						= new Color (1f, 1f, 1f, 1f);
				aboutPanel.CloseWindow();
				aboutOpen 							= false;

				break;
			case 4 :
				savedGamesGPG.tabGoogle.buttonNo.sprite		= savedGamesGPG.tabGoogle.butSpRed;
				savedGamesGPG.tabGoogle.butNo.color 		= new Color (1f, 1f, 1f, 1f);
				savedGamesGPG.NoCloudSave ();
				break;
			case 5 :
				savedGamesGPG.tabGoogle.buttonYes.sprite	= savedGamesGPG.tabGoogle.butSpGreen;
				savedGamesGPG.tabGoogle.butYes.color 		= new Color (1f, 1f, 1f, 1f);
				savedGamesGPG.GetCloudSave ();
				break;

			// panelVK
			case 6 :
				buttonVK.color 	= new Color (1f, 1f, 1f, 1f);
				buttonVK.transform.localScale 		= new Vector3 (2f, 2f, 2f);
				// blockBut is hidden while the VK panel is in use. Cases 8, 12, 13 and 19 show it
				// again after closing their window.
				blockBut.gameObject.SetActive (false);
				vkView.CheckLogin ();
				break;
			case 7 :
				VKPanel.buttonHoLogout.sprite 				= butSprRedSm;
				VKPanel.buttonHoLogoutTx.color 				= new Color (1f, 0.898f, 0.58f, 1f); 
				// Cases 7 and 9 both call LoginOrLogout; only the restored sprite differs.
				vkView.LoginOrLogout ();
				break;
			case 8 :
				VKPanel.buttonAuCancel.sprite 				= butSprRedSm;
				VKPanel.buttonAuCancelTx.color 				= new Color (1f, 0.898f, 0.58f, 1f); 
				VKPanel.CloseWindows ();
				blockBut.gameObject.SetActive (true);
				break;
			case 9 :
				VKPanel.buttonAuLogin.sprite 				= butSprGreenSm;
				VKPanel.buttonAuLoginTx.color 				= new Color (1f, 0.898f, 0.58f, 1f); 
				vkView.LoginOrLogout ();
				break;
			case 10 :
				VKPanel.buttonHoGroupGame.sprite 			= butSprGreenSm;
				VKPanel.buttonHoGroupGameTx.color 			= new Color (1f, 0.898f, 0.58f, 1f); 
				// Cases 10 and 18 differ only in the fixed number passed to GoOrJoinToGroup.
				vkView.GoOrJoinToGroup (88000265);
				break;
			case 11 :
				VKPanel.buttonHoInviteFriends.sprite 		= butSprGreenSm;
				VKPanel.buttonHoInviteFriendsTx.color 		= new Color (1f, 0.898f, 0.58f, 1f); 
				VKPanel.OpenFriend ();
				break;
			case 12 :
				VKPanel.buttonHoCancel.sprite 				= butSprGreenSm;
				VKPanel.buttonHoCancelTx.color 				= new Color (1f, 0.898f, 0.58f, 1f); 
				VKPanel.CloseWindows ();
				blockBut.gameObject.SetActive (true);
				break;
			case 13 :
				VKPanel.buttonInCancel.color 				= new Color (1f, 1f, 1f, 1f);
				VKPanel.CloseWindows ();
				blockBut.gameObject.SetActive (true);
				break;
			case 14 :
				VKPanel.buttonInInvite.sprite 				= butSprGreenSm;
				VKPanel.buttonInInviteTx.color 				= new Color (1f, 0.898f, 0.58f, 1f); 
				VKPanel.InviteButton ();
				break;
			case 15 :
				VKPanel.buttonAuGroupKing.sprite 			= butSprGreenSm;
				VKPanel.buttonAuGroupKingTx.color 			= new Color (1f, 0.898f, 0.58f, 1f); 
				// Cases 15 and 16 hand a fixed web address to Application.OpenURL.
				Application.OpenURL ("https://community.example/game_group");
				break;
			case 16 :
				VKPanel.buttonAuGroupVK.sprite 				= butSprGreenSm;
				VKPanel.buttonAuGroupVKTx.color 			= new Color (1f, 0.898f, 0.58f, 1f); 
				Application.OpenURL ("https://vk.com/vkgames");
				break;
			case 17 :
				VKPanel.buttonHoInviteFriendsInv.sprite 	= butSprGreenSm;
				VKPanel.buttonHoInviteFriendsInvTx.color 	= new Color (1f, 0.898f, 0.58f, 1f); 
				VKPanel.CloseWindows ();
				// The VK window is closed before the friend prize panel opens.
				sundukPanelFriendPrize.OpenSundukFriendPrize ();
				break;
			case 18 :
				VKPanel.buttonHoVKGames.sprite 				= butSprGreenSm;
				VKPanel.buttonHoVKGamesTx.color 			= new Color (1f, 0.898f, 0.58f, 1f); 
				vkView.GoOrJoinToGroup (78616012);
				break;
			case 19 :
				sundukPanelFriendPrize.butActive.GetComponent <SpriteRenderer> ().sprite 	= butSprGreenSm;
				sundukPanelFriendPrize.buttonGetTx.color 									= new Color (1f, 0.898f, 0.58f, 1f); 
				sundukPanelFriendPrize.CloseWindows ();
				blockBut.gameObject.SetActive (true);
				// The incremented friend count is saved in the same release, so it persists even
				// if the scene changes next.
				DATAMenu.inviteFriendNumSund++;
				DATAMenu.SaveFriendCount ();
				break;
			}
		
			// Cleared so that a release with no matching press does nothing.
			IDbut 			= 0;
		}
		// Example: at 60 frames per second, timer reaches 1 after about 60 frames (one second).
		// That frame clamps it to exactly 1, applies the curve value at 1 as alpha, then loads
		// MainMap.
		if (camMove) {

			timer 		+= Time.deltaTime;
			if (timer >= 1f) {
				timer 	= 1f;
			}

			addPosCam = camAnimation.Evaluate (timer);
			vualeGame.color = new Color (1f, 1f, 1f, addPosCam);

			if (timer >= 1f) {
				PlayerPrefs.SetInt ("Transition", 0);
				Application.LoadLevel ("MainMap");
			}
		}
		// Example: at a speed of 3.5 per second a full slide takes 1/3.5, about 0.29 s. Toggling
		// mid-slide reverses from the current timerLanguage. The clamp to exactly 1 or 0 lets the
		// equality checks stop the animation.
		if (playPanelLanguage) {
			if (languageOpen) {
				timerLanguage 	+= Time.deltaTime * 3.5f;
				if (timerLanguage >= 1f) {
					timerLanguage = 1f;
				}
				panelLanguage.localPosition = Vector3.Lerp (new Vector3 (0, -8.25f, 0), new Vector3 (0, -6.3f, 0), timerLanguage);
				if (timerLanguage == 1f) {
					playPanelLanguage = false;
				}
			} else {
				timerLanguage 	-= Time.deltaTime * 3.5f;
				if (timerLanguage <= 0f) {
					timerLanguage = 0f;
				}
				panelLanguage.localPosition = Vector3.Lerp (new Vector3 (0, -8.25f, 0), new Vector3 (0, -6.3f, 0), timerLanguage);
				if (timerLanguage == 0f) {
					playPanelLanguage = false;
				}
			}
		}
	}

	/// <summary>
	/// Does nothing when the panel is closed. Otherwise it starts the slide back and plays the
	/// click, so callers can call it unconditionally.
	/// </summary>
	void CloseLanguagePanel (){
		if (languageOpen) {
			// butLanguage
			butLanguage.color 			= new Color (1f, 1f, 1f, 1f);
			playPanelLanguage 			= true;
			languageOpen 				= false;
			// sound
			SoundSystem_Menu.mainClickSource.Play ();
		}
	}

	/// <summary>
	/// Closes the statistics window only if it is open, keeping statisticOpen in step with the
	/// window.
	/// </summary>
	void CloseStatisticPanel (){
		if (statisticOpen) {
			butStatistic.color 		= new Color (1f, 1f, 1f, 1f);
			statisticPanel.CloseWindow();
			statisticOpen 			= false;
		}
	}

	/// <summary>
	/// Same pattern for the about panel, keeping aboutOpen in step with its window.
	/// </summary>
	void CloseAboutPanel (){
		if (aboutOpen) {
			butAbout.color 			= new Color (1f, 1f, 1f, 1f);
			aboutPanel.CloseWindow();
			aboutOpen 				= false;
		}
	}
}
