/*
 * Runs a chest dialog made of four panels (menu, no-key, prize and home), built from world-space
 * sprites and text meshes, and reads mouse input through the camera. A press records which button
 * was hit in idClick and changes that button's sprite or tint. The release runs that button's
 * action, restores its look and clears idClick. Actions move between panels with
 * CloseWindows(false), or end the dialog with CloseWindows(true). Opening the prize panel rolls
 * four distinct rewards into slotResPrise and costResPrise, and claiming them adds the amounts to
 * DATAPole resources and saves.
 */
using UnityEngine;
using Project.Script.Ads.Excemple;

public class SundukControl_P : MonoBehaviour 
{
	public Sprite buttonGreen;
	public Sprite buttonGreenClick;	
	public Sprite buttonRed;
	public Sprite buttonRedClick;
	public Sprite buttonGreenBig;
	public Sprite buttonGreenClickBig;
	public Material materialTextRu;
	public Material materialTextRuClick;
	/// <summary>
	/// Taken from cam in Awake and used to refresh the resource display and advance quest progress.
	/// </summary>
	private ControlUI_P controlUI;
	//------------------ движение мыши и нажатия : --------
	public GameObject menu;
	public GameObject keyLog;
	public GameObject priseLog;
	public GameObject homeLog;
	//--------- маркеры логов : "М" = menu, "NK"=Havenokey, "P"= Prise, "H"=Home:
	public TextMesh namesM;
		public TextMesh discrM;
		public TextMesh keyNumM;
		public SpriteRenderer butOpenSundukM;
		public SpriteRenderer butCancelM;
		public TextMesh butTextOpenSundukM;
		public TextMesh butTextCancelM;
	public TextMesh namesNK;
		public TextMesh discrNK;
		public TextMesh keyNumNK;
		public TextMesh keyPrise;
		public SpriteRenderer butCoinNK;
		public SpriteRenderer butMovieNK;
		public SpriteRenderer coinPic;
		public SpriteRenderer moviePic;
		public SpriteRenderer butExit;
		public TextMesh butTextCoinNK;
	public GameObject butMovieActive;
	public GameObject butMovieDeactive;
	public TextMesh namesP;
		public TextMesh discrP;
		public SpriteRenderer butGetTreasureP;
		public TextMesh butTextGetTreasureP;
	public TextMesh namesH;
		public TextMesh discr1H;
		public TextMesh discr2H;
		public SpriteRenderer butGetSundukH;
		public SpriteRenderer butCancelH;
		public TextMesh butTextGetSundukH;
		public TextMesh butTextCancelH;
	public Camera cam;// место для входа нажатий мыши
	/// <summary>
	/// Button hit on the last mouse-down: 1 to 8 in the order Update tests them, 0 for none. It is
	/// read and reset on mouse-up.
	/// </summary>
	private byte idClick;
	/// <summary>
	/// Slots 0..3 hold distinct resource ids from 1 to 17, and costResPrise holds the amount for
	/// the same slot; CalculatePrise rebuilds both.
	/// </summary>
	private int[] slotResPrise;
	private int[] costResPrise;
	public GameObject[] iconRes;
	public TextMesh[] textRes;
	public FontMainMap fontMainMap;
	public AppodealStartAds adsController;
	/// <summary>
	/// Static, so it can be set without a reference to this component. Update clears it, opens the
	/// prize panel and refreshes the resource display.
	/// </summary>
	public static bool getPrise;
//------------------------------------------------------
	void Awake()
	{
		// cam must be assigned in the inspector, otherwise controlUI stays null and the reward and
		// quest calls in Update throw.
		controlUI=cam.GetComponent<ControlUI_P>();
	}	
	void Update()
	{
		// Handled before input, so the prize panel opens in the same frame; no key or coins are
		// spent on this path.
		if (getPrise) {
			getPrise=false;
			CloseWindows(false);
			OpenPrise();
			controlUI.CalculateRes(false);
		}
		if (Input.GetMouseButtonDown(0)) {
			// The screen point is converted to world space through cam, and only x and y are kept
			// because OverlapPoint on a 2D collider takes a Vector2.
			Vector3 pos=cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 posTouch=new Vector2(pos.x,pos.y);
			// Buttons are tested in a fixed order and the first hit wins, so where buttons overlap
			// the earlier one is chosen. If nothing is hit, idClick keeps its value.
			if (butOpenSundukM.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=1;
				butOpenSundukM.sprite=buttonGreenClick;
				butTextOpenSundukM.GetComponent<MeshRenderer>().material=materialTextRuClick;
			} else {
			if (butCancelM.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=2;
				butCancelM.sprite=buttonRedClick;
				butTextCancelM.GetComponent<MeshRenderer>().material=materialTextRuClick;
			} else {
			if (butExit.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=3;
				butExit.color=new Color(1,1,1,0.5f);
			} else {
			if (butCoinNK.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=4;
				butCoinNK.sprite=buttonGreenClick;
				coinPic.color=new Color(1,1,1,0.315f);
				butTextCoinNK.GetComponent<MeshRenderer>().material=materialTextRuClick;
			} else {
			if (butMovieNK.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=5;
				butMovieNK.sprite=buttonGreenClick;
				moviePic.color=new Color(1,1,1,0.315f);
			} else {
			if (butGetTreasureP.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=6;
				butGetTreasureP.sprite=buttonGreenClickBig;
				butTextGetTreasureP.GetComponent<MeshRenderer>().material=materialTextRuClick;
			} else {
			if (butGetSundukH.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=7;
				butGetSundukH.sprite=buttonGreenClick;
				butTextGetSundukH.GetComponent<MeshRenderer>().material=materialTextRuClick;
			} else {
			if (butCancelH.GetComponent<Collider2D>().OverlapPoint(posTouch)) {
				idClick=8;
				butCancelH.sprite=buttonRedClick;
				butTextCancelH.GetComponent<MeshRenderer>().material=materialTextRuClick;
			}}}}}}}}
		}
		// The action runs on release wherever the pointer is, since only the idClick stored at the
		// press is checked. Resetting idClick afterwards means a release with no matching press
		// does nothing.
		if (Input.GetMouseButtonUp(0)) {
			switch (idClick) {
			case 1: //  OpenKey clicked
				butOpenSundukM.sprite=buttonGreen;
				butTextOpenSundukM.GetComponent<MeshRenderer>().material=materialTextRu;
				CloseWindows(false);
				// Opening costs one key. With no keys left the no-key panel opens instead, and its
				// movie button is enabled only if a rewarded ad is ready.
				if (DATAPole.totalKey>0) {
					DATAPole.totalKey--;
					OpenPrise();
				} else {
					OpenNoKey(adsController.AdsRewardedIsReady());
				}
				break;
			case 2: // Cancel clicked
				butCancelM.sprite=buttonRed;
				butTextCancelM.GetComponent<MeshRenderer>().material=materialTextRu;
				CloseWindows(false);
				OpenHomeLog();
				break;
			case 3: // Exit clicked
				butExit.color=new Color(1,1,1,1);
				CloseWindows(false);
				OpenWindows();
				break;
			case 4: // BuyKey clicked
				butCoinNK.sprite=buttonGreen;
				coinPic.color=new Color(1,1,1,1);
				butTextCoinNK.GetComponent<MeshRenderer>().material=materialTextRu;
				// The key price rises by 20 coins per build_kladoiskatel level: level 0 costs 80,
				// level 3 costs 140. It must match the price OpenNoKey shows. If coins fall short,
				// no panel changes.
				int cost=80+DATAPole.build_kladoiskatel*20;
				if (DATAPole.resCoins>=cost) {
					DATAPole.resCoins-=cost;
					CloseWindows(false);
					OpenPrise();
				} else {
					print("go to shop");
				}
				break;
			case 5: // movie clicked
				butMovieNK.sprite=buttonGreen;
				moviePic.color=new Color(1,1,1,1);
				// Only starts the rewarded ad; the panels are left as they are.
				adsController.ShowVideoRewardedAds(6);
				break;
			case 6: // GetTreasure clicked
				butGetTreasureP.sprite=buttonGreenBig;
				butTextGetTreasureP.GetComponent<MeshRenderer>().material=materialTextRu;
				// A full close returns to game mode and unpauses before the rewards are applied.
				// Quest 68 advances here and when the chest is kept (case 7), while quest 99
				// advances only here.
				CloseWindows(true);
				GameControl_P.destroySunduk=true;
				controlUI.questionsMenu.AddProgressQuest(68,1);
				controlUI.questionsMenu.AddProgressQuest(99,1);
				AddResPrise();
				StatisticGame.AddOpenSunduk();
				break;
			case 7: // GetSunduk clicked
				butGetSundukH.sprite=buttonGreen;
				butTextGetSundukH.GetComponent<MeshRenderer>().material=materialTextRu;
				CloseWindows(true);
				GameControl_P.destroySunduk=true;
				// Keeps the chest unopened: totalSunduk rises by one instead of paying rewards.
				DATAPole.totalSunduk++;
				controlUI.questionsMenu.AddProgressQuest(68,1);
				break;
			case 8: // Cancel2 clicked
				butCancelH.sprite=buttonRed;
				butTextCancelH.GetComponent<MeshRenderer>().material=materialTextRu;
				// Closes the dialog without raising destroySunduk or changing any counts.
				CloseWindows(true);
				break;
			}
			idClick=0;
		}
	}	
	/// <summary>
	/// Fills the menu panel from the localized tables in fontMainMap and shows the current key
	/// count. Each Open method sets WindowsNow to SundukMode so the dialog stays the active window.
	/// </summary>
	public void OpenWindows()//"М" = menu
	{
		namesM.text=fontMainMap.forMenuBuildingTXT[79];//Сундук
		menu.SetActive(true);
		discrM.text=fontMainMap.forMenuBuildingTXT[87];
		keyNumM.text=""+DATAPole.totalKey;
		butTextOpenSundukM.text=fontMainMap.forMenuQuestTXT[41];//открыть
		butTextCancelM.text=fontMainMap.forMenuBuildingTXT[57];//отмена
		ControlUI_P.WindowsNow=ControlUI_P.Window.SundukMode;
	}
	public void OpenNoKey(bool videoIsReady)//"NK"=NoKey
	{
		namesNK.text=fontMainMap.forMenuBuildingTXT[77];//Нет ключа
		keyLog.SetActive(true);
		discrNK.text=fontMainMap.forMenuBuildingTXT[78];//Нужно пробрести ключ.
		// In Update this panel opens only when totalKey is not positive, so the count is written
		// as 0. The price uses the same formula as the coin purchase.
		keyNumNK.text="0";
		keyPrise.text=(80+DATAPole.build_kladoiskatel*20)+"";
		ControlUI_P.WindowsNow=ControlUI_P.Window.SundukMode;
		// The active and inactive movie buttons are separate objects and are always toggled as
		// opposites.
		if (videoIsReady) {
			butMovieActive.SetActive(true);
			butMovieDeactive.SetActive(false);
		} else {
			butMovieActive.SetActive(false);
			butMovieDeactive.SetActive(true);
		}
	}
	public void OpenPrise()//"P"=Prise
	{
		// Rewards are rolled before the panel is shown, so each opening offers a new set.
		CalculatePrise();
		namesP.text=fontMainMap.forMenuBuildingTXT[79];
		priseLog.SetActive(true);
		discrP.text=fontMainMap.forMenuBuildingTXT[80];
		butTextGetTreasureP.text=fontMainMap.forMenuBuildingTXT[81];
		ControlUI_P.WindowsNow=ControlUI_P.Window.SundukMode;
	}
	void CalculatePrise()
	{
		// The arrays are new and all zero on each call. No roll is ever 0, so unfilled slots block
		// no value.
		slotResPrise=new int[4];
		costResPrise=new int[4];
		//---
		for (int i=0;i<iconRes.Length;i++) {
			// Hides every icon first, so only the four rolled resources stay visible.
			iconRes[i].SetActive(false);
		}
		//---
		byte n=0;
		while (n<4) {
			// Integer Random.Range excludes its upper bound, so rolls are 1..17. A roll equal to
			// any filled slot is retried, so the loop ends with four distinct ids.
			int rangNum=Random.Range(1,18);
			if ((rangNum!=slotResPrise[0])&&
			    (rangNum!=slotResPrise[1])&&
			    (rangNum!=slotResPrise[2])&&
			    (rangNum!=slotResPrise[3])) {
				switch (n) {
				case 0: slotResPrise[0]=rangNum;
					break;
				case 1: slotResPrise[1]=rangNum;
					break;
				case 2: slotResPrise[2]=rangNum;
					break;
				case 3: slotResPrise[3]=rangNum;
					break;
				}
				n++;
			}
		}
		//---
		n=0;
		// Amounts grow with the build_kladoiskatel level, and fractional factors are truncated: at
		// level 3, id 8 gives 8+(int)4.5=12 and id 1 gives 130.
		byte dopLvl=DATAPole.build_kladoiskatel;
		while (n<4) {
			// Id k shows iconRes[k-1] and textRes[k-1], so both arrays need at least 17 entries.
			switch (slotResPrise[n]) {
			case 1: costResPrise[n]=100+10*dopLvl;
				iconRes[0].SetActive(true);
				textRes[0].text=""+costResPrise[n];
				// Slot n is placed at x = -1.35+0.9n, so slots 0..3 sit at -1.35, -0.45, 0.45 and
				// 1.35.
				iconRes[0].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 2: costResPrise[n]=10+2*dopLvl;
				iconRes[1].SetActive(true);
				textRes[1].text=""+costResPrise[n];
				iconRes[1].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 3: costResPrise[n]=80+10*dopLvl;
				iconRes[2].SetActive(true);
				textRes[2].text=""+costResPrise[n];
				iconRes[2].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 4: costResPrise[n]=10+2*dopLvl;
				iconRes[3].SetActive(true);
				textRes[3].text=""+costResPrise[n];
				iconRes[3].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 5: costResPrise[n]=50+10*dopLvl;
				iconRes[4].SetActive(true);
				textRes[4].text=""+costResPrise[n];
				iconRes[4].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 6: costResPrise[n]=20+3*dopLvl;
				iconRes[5].SetActive(true);
				textRes[5].text=""+costResPrise[n];
				iconRes[5].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 7: costResPrise[n]=30+7*dopLvl;
				iconRes[6].SetActive(true);
				textRes[6].text=""+costResPrise[n];
				iconRes[6].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 8: costResPrise[n]=8+(int)(1.5f*dopLvl);
				iconRes[7].SetActive(true);
				textRes[7].text=""+costResPrise[n];
				iconRes[7].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 9: costResPrise[n]=23+6*dopLvl;
				iconRes[8].SetActive(true);
				textRes[8].text=""+costResPrise[n];
				iconRes[8].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 10: costResPrise[n]=5+(int)(1.2f*dopLvl);
				iconRes[9].SetActive(true);
				textRes[9].text=""+costResPrise[n];
				iconRes[9].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 11: costResPrise[n]=40+9*dopLvl;
				iconRes[10].SetActive(true);
				textRes[10].text=""+costResPrise[n];
				iconRes[10].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 12: costResPrise[n]=90+9*dopLvl;
				iconRes[11].SetActive(true);
				textRes[11].text=""+costResPrise[n];
				iconRes[11].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 13: costResPrise[n]=15+(int)(1.8f*dopLvl);
				iconRes[12].SetActive(true);
				textRes[12].text=""+costResPrise[n];
				iconRes[12].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 14: costResPrise[n]=3+(int)(1.2f*dopLvl);
				iconRes[13].SetActive(true);
				textRes[13].text=""+costResPrise[n];
				iconRes[13].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 15: costResPrise[n]=1+(int)(0.6f*dopLvl);
				iconRes[14].SetActive(true);
				textRes[14].text=""+costResPrise[n];
				iconRes[14].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 16: costResPrise[n]=60+8*dopLvl;
				iconRes[15].SetActive(true);
				textRes[15].text=""+costResPrise[n];
				iconRes[15].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			case 17: costResPrise[n]=175+25*dopLvl;
				iconRes[16].SetActive(true);
				textRes[16].text=""+costResPrise[n];
				iconRes[16].transform.localPosition=new Vector3(-1.35f+0.9f*n,0.21f,0);
				break;
			}
			n++;
		}
	}
	public void OpenHomeLog()//"H"=Home
	{
		namesH.text=fontMainMap.forMenuBuildingTXT[79];
		homeLog.SetActive(true);
		discr1H.text=fontMainMap.forMenuBuildingTXT[88];
		discr2H.text=fontMainMap.forMenuBuildingTXT[89];
		butTextGetSundukH.text=fontMainMap.forMenuBuildingTXT[90];
		butTextCancelH.text=fontMainMap.forMenuBuildingTXT[57];
		ControlUI_P.WindowsNow=ControlUI_P.Window.SundukMode;
	}		
	/// <summary>
	/// Hides all four panels. Only fullClose returns WindowsNow to GameMode and clears
	/// GLOBAL_PAUSE; the panel-to-panel moves pass false so the dialog stays modal.
	/// </summary>
	public void CloseWindows(bool fullClose)
	{
		menu.SetActive(false);
		keyLog.SetActive(false);
		priseLog.SetActive(false);
		homeLog.SetActive(false);
		if (fullClose) {
			ControlUI_P.WindowsNow=ControlUI_P.Window.GameMode;
			DATAPole.GLOBAL_PAUSE=false;
		}
	}
	/// <summary>
	/// Needs the arrays that CalculatePrise fills, which OpenPrise runs before the treasure button
	/// is shown. Each id maps to one DATAPole resource in the same order as the icons.
	/// </summary>
	private void AddResPrise()
	{
		byte i=0; int sobRes1=0;
		while (i<4) {
			switch (slotResPrise[i]) {
			case 1: DATAPole.resLog+=costResPrise[i];break;
			case 2: DATAPole.resLumber+=costResPrise[i];break;
			case 3: DATAPole.resStone+=costResPrise[i];break;
			case 4: DATAPole.resBlock+=costResPrise[i];break;
			case 5: DATAPole.resClay+=costResPrise[i];break;
			case 6: DATAPole.resClayware+=costResPrise[i];break;
			case 7: DATAPole.resMetalOre+=costResPrise[i];break;
			case 8: DATAPole.resMetal+=costResPrise[i];break;
			case 9: DATAPole.resGoldOre+=costResPrise[i];break;
			case 10: DATAPole.resGold+=costResPrise[i];break;
			case 11: DATAPole.resCoal+=costResPrise[i];break;
			case 12: DATAPole.resCorn+=costResPrise[i];break;
			case 13: DATAPole.resFlour+=costResPrise[i];break;
			case 14: DATAPole.resDiamond+=costResPrise[i];break;
			case 15: DATAPole.resRing+=costResPrise[i];break;
			case 16: DATAPole.resFood+=costResPrise[i];break;
			case 17: DATAPole.resCoins+=costResPrise[i];break;
			}
			// The sum of all four amounts, whatever the resource, is passed to StatisticGame; for
			// example, 130+12+50+3 gives 195.
			sobRes1+=costResPrise[i];
			i++;
		}		
		StatisticGame.AddSobRes(sobRes1);
		// The display is refreshed before DATAPole.SaveSundukKey stores the result.
		controlUI.CalculateRes(false);
		DATAPole.SaveSundukKey();
	}
}
