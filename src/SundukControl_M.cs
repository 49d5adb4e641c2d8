/*
 * Drives the chest dialog, which has four panels: the chest menu, a no-key panel offering coins or
 * a rewarded video, the prize panel and a home panel. Update records which button was pressed on
 * mouse-down and gives it its pressed look. On mouse-up it restores that look and acts, and each
 * action calls CloseWindows before opening the next panel. OpenPrise rolls the rewards into
 * slotResPrise and costResPrise, and AddResPrise later credits exactly those arrays to DATAMine,
 * so the prize credited is the prize shown. Closing with fullClose returns to game mode and lifts
 * the global pause.
 */
using UnityEngine;

public class SundukControl_M : MonoBehaviour
{
	public Sprite buttonGreen;

	public Sprite buttonGreenClick;

	public Sprite buttonRed;

	public Sprite buttonRedClick;

	public Sprite buttonGreenBig;

	public Sprite buttonGreenClickBig;

	public Material materialTextRu;

	public Material materialTextRuClick;

	private ControlUI_M controlUI;

	public GameObject menu;

	public GameObject keyLog;

	public GameObject priseLog;

	public GameObject homeLog;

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

	public Camera cam;

	/// <summary>
	/// Button pressed on the last mouse-down, or 0 for none: 1 open chest, 2 cancel menu, 3 exit, 4
	/// pay coins, 5 video, 6 take treasure, 7 home confirm, 8 home cancel. It is reset to 0 after
	/// each mouse-up.
	/// </summary>
	private byte idClick;

	/// <summary>
	/// Four distinct resource codes from 1 to 17 chosen by CalculatePrise. AddResPrise reads them
	/// to pick which DATAMine total each amount goes to.
	/// </summary>
	private int[] slotResPrise;

	/// <summary>
	/// Amount for each slot, at the same index as slotResPrise.
	/// </summary>
	private int[] costResPrise;

	/// <summary>
	/// Indexed by resource code minus one, so it needs at least 17 entries; textRes uses the same
	/// indexing.
	/// </summary>
	public GameObject[] iconRes;

	public TextMesh[] textRes;

	public FontMainMap fontMainMap;

	public Project.Script.Ads.Excemple.AppodealStartAds adsController;

	/// <summary>
	/// Static request flag. When it is set, the next Update clears it, shows a freshly rolled prize
	/// panel without unpausing, and refreshes the resource display.
	/// </summary>
	public static bool getPrise;

	/// <summary>
	/// Takes ControlUI_M from the camera; Update, AddResPrise and the quest calls all rely on this
	/// reference.
	/// </summary>
	private void Awake()
	{
		controlUI = cam.GetComponent<ControlUI_M>();
	}

	private void Update()
	{
		if (getPrise)
		{
			getPrise = false;
			CloseWindows(false);
			OpenPrise();
			controlUI.CalculateRes(false);
		}
		// Press phase: only the first collider hit in this order is recorded, and only its look
		// changes. Nothing is granted until release.
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 vector = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 point = new Vector2(vector.x, vector.y);
			if (butOpenSundukM.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 1;
				butOpenSundukM.sprite = buttonGreenClick;
				butTextOpenSundukM.GetComponent<MeshRenderer>().material = materialTextRuClick;
			}
			else if (butCancelM.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 2;
				butCancelM.sprite = buttonRedClick;
				butTextCancelM.GetComponent<MeshRenderer>().material = materialTextRuClick;
			}
			else if (butExit.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 3;
				butExit.color = new Color(1f, 1f, 1f, 0.5f);
			}
			else if (butCoinNK.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 4;
				butCoinNK.sprite = buttonGreenClick;
				coinPic.color = new Color(1f, 1f, 1f, 0.315f);
				butTextCoinNK.GetComponent<MeshRenderer>().material = materialTextRuClick;
			}
			else if (butMovieNK.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 5;
				butMovieNK.sprite = buttonGreenClick;
				moviePic.color = new Color(1f, 1f, 1f, 0.315f);
			}
			else if (butGetTreasureP.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 6;
				butGetTreasureP.sprite = buttonGreenClickBig;
				butTextGetTreasureP.GetComponent<MeshRenderer>().material = materialTextRuClick;
			}
			else if (butGetSundukH.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 7;
				butGetSundukH.sprite = buttonGreenClick;
				butTextGetSundukH.GetComponent<MeshRenderer>().material = materialTextRuClick;
			}
			else if (butCancelH.GetComponent<Collider2D>().OverlapPoint(point))
			{
				idClick = 8;
				butCancelH.sprite = buttonRedClick;
				butTextCancelH.GetComponent<MeshRenderer>().material = materialTextRuClick;
			}
		}
		// Release phase runs only on the frame the button goes up, so idClick survives across
		// frames while the button is held.
		if (!Input.GetMouseButtonUp(0))
		{
			return;
		}
		// A release whose press hit no button leaves idClick at 0, which matches no case and does
		// nothing.
		switch (idClick)
		{
		case 1:
			butOpenSundukM.sprite = buttonGreen;
			butTextOpenSundukM.GetComponent<MeshRenderer>().material = materialTextRu;
			// CloseWindows(false) hides the menu but keeps the pause and SundukMode, because
			// another panel opens next.
			CloseWindows(false);
			// A key is spent before the prize is rolled. With none left, the no-key panel opens,
			// and its video button is enabled only if a rewarded ad is ready.
			if (DATAMine.totalKey > 0)
			{
				DATAMine.totalKey--;
				OpenPrise();
			}
			else
			{
				OpenNoKey(adsController.AdsRewardedIsReady());
			}
			break;
		case 2:
			butCancelM.sprite = buttonRed;
			butTextCancelM.GetComponent<MeshRenderer>().material = materialTextRu;
			CloseWindows(false);
			OpenHomeLog();
			break;
		case 3:
			butExit.color = new Color(1f, 1f, 1f, 1f);
			CloseWindows(false);
			OpenWindows();
			break;
		case 4:
		{
			butCoinNK.sprite = buttonGreen;
			coinPic.color = new Color(1f, 1f, 1f, 1f);
			butTextCoinNK.GetComponent<MeshRenderer>().material = materialTextRu;
			// Chest price in coins rises by 20 per level of build_kladoiskatel: level 0 costs 80,
			// level 2 costs 120. OpenNoKey displays the same formula.
			int num = 80 + DATAMine.build_kladoiskatel * 20;
			if (DATAMine.resCoins >= num)
			{
				DATAMine.resCoins -= num;
				CloseWindows(false);
				OpenPrise();
			}
			else
			{
				// With too few coins the no-key panel stays open and only a console message is
				// written.
				print("go to shop");
			}
			break;
		}
		case 5:
			butMovieNK.sprite = buttonGreen;
			moviePic.color = new Color(1f, 1f, 1f, 1f);
			// Only restores the button look and requests a rewarded video with argument 5; no
			// panel changes here.
			adsController.ShowVideoRewardedAds(5);
			break;
		case 6:
			butGetTreasureP.sprite = buttonGreenBig;
			butTextGetTreasureP.GetComponent<MeshRenderer>().material = materialTextRu;
			// A full close returns to game mode and unpauses; destroySunduk is a static flag on
			// GameControl_M.
			CloseWindows(true);
			GameControl_M.destroySunduk = true;
			// Quest 68 also advances in case 7, while quest 99 advances only when the treasure is
			// taken.
			controlUI.questionsMenu.AddProgressQuest(68, 1);
			controlUI.questionsMenu.AddProgressQuest(99, 1);
			// Credits the amounts from the last CalculatePrise, which OpenPrise runs before this
			// panel is shown.
			AddResPrise();
			StatisticGame.AddOpenSunduk();
			break;
		case 7:
			butGetSundukH.sprite = buttonGreen;
			butTextGetSundukH.GetComponent<MeshRenderer>().material = materialTextRu;
			CloseWindows(true);
			GameControl_M.destroySunduk = true;
			// The chest total grows here without any prize being rolled or credited.
			DATAMine.totalSunduk++;
			controlUI.questionsMenu.AddProgressQuest(68, 1);
			break;
		case 8:
			butCancelH.sprite = buttonRed;
			butTextCancelH.GetComponent<MeshRenderer>().material = materialTextRu;
			CloseWindows(true);
			break;
		}
		idClick = 0;
	}

	/// <summary>
	/// Shows the chest menu with the current key count, taking its texts from the fontMainMap
	/// tables by fixed index.
	/// </summary>
	public void OpenWindows()
	{
		namesM.text = fontMainMap.forMenuBuildingTXT[79];
		menu.SetActive(true);
		discrM.text = fontMainMap.forMenuBuildingTXT[87];
		keyNumM.text = string.Empty + DATAMine.totalKey;
		butTextOpenSundukM.text = fontMainMap.forMenuQuestTXT[41];
		butTextCancelM.text = fontMainMap.forMenuBuildingTXT[57];
		ControlUI_M.WindowsNow = ControlUI_M.Window.SundukMode;
	}

	public void OpenNoKey(bool videoIsReady)
	{
		namesNK.text = fontMainMap.forMenuBuildingTXT[77];
		keyLog.SetActive(true);
		discrNK.text = fontMainMap.forMenuBuildingTXT[78];
		// The count shown is fixed at 0 rather than read from totalKey.
		keyNumNK.text = "0";
		keyPrise.text = string.Concat(80 + DATAMine.build_kladoiskatel * 20, string.Empty);
		ControlUI_M.WindowsNow = ControlUI_M.Window.SundukMode;
		// Exactly one of the two video buttons is active, chosen by videoIsReady.
		if (videoIsReady)
		{
			butMovieActive.SetActive(true);
			butMovieDeactive.SetActive(false);
		}
		else
		{
			butMovieActive.SetActive(false);
			butMovieDeactive.SetActive(true);
		}
	}

	public void OpenPrise()
	{
		// The roll runs first so the icons and amounts are in place before the panel is shown.
		CalculatePrise();
		namesP.text = fontMainMap.forMenuBuildingTXT[79];
		priseLog.SetActive(true);
		discrP.text = fontMainMap.forMenuBuildingTXT[80];
		butTextGetTreasureP.text = fontMainMap.forMenuBuildingTXT[81];
		ControlUI_M.WindowsNow = ControlUI_M.Window.SundukMode;
	}

	private void CalculatePrise()
	{
		// The new arrays start at zero. Since 0 is never a rolled code, the distinctness test
		// below never rejects a real roll because of an unfilled slot.
		slotResPrise = new int[4];
		costResPrise = new int[4];
		// Hides every icon so that only the four rolled this time are visible.
		for (int i = 0; i < iconRes.Length; i++)
		{
			iconRes[i].SetActive(false);
		}
		byte b = 0;
		while (b < 4)
		{
			// Integer Random.Range excludes its upper bound, giving codes 1 to 17. A repeated code
			// is discarded and redrawn, so the loop ends once four distinct codes are found.
			int num = Random.Range(1, 18);
			if (num != slotResPrise[0] && num != slotResPrise[1] && num != slotResPrise[2] && num != slotResPrise[3])
			{
				switch (b)
				{
				case 0:
					slotResPrise[0] = num;
					break;
				case 1:
					slotResPrise[1] = num;
					break;
				case 2:
					slotResPrise[2] = num;
					break;
				case 3:
					slotResPrise[3] = num;
					break;
				}
				b++;
			}
		}
		b = 0;
		// Amounts grow linearly with this level. For level 2, code 1 gives 100 + 20 = 120 and code
		// 17 gives 175 + 50 = 225.
		byte build_kladoiskatel = DATAMine.build_kladoiskatel;
		while (b < 4)
		{
			switch (slotResPrise[b])
			{
			case 1:
				costResPrise[b] = 100 + 10 * build_kladoiskatel;
				iconRes[0].SetActive(true);
				textRes[0].text = costResPrise[b] + string.Empty;
				// Slot b sets the x position: -1.35, -0.45, 0.45 and 1.35 for slots 0 to 3, all at
				// height 0.21.
				iconRes[0].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 2:
				costResPrise[b] = 10 + 2 * build_kladoiskatel;
				iconRes[1].SetActive(true);
				textRes[1].text = costResPrise[b] + string.Empty;
				iconRes[1].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 3:
				costResPrise[b] = 80 + 10 * build_kladoiskatel;
				iconRes[2].SetActive(true);
				textRes[2].text = costResPrise[b] + string.Empty;
				iconRes[2].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 4:
				costResPrise[b] = 10 + 2 * build_kladoiskatel;
				iconRes[3].SetActive(true);
				textRes[3].text = costResPrise[b] + string.Empty;
				iconRes[3].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 5:
				costResPrise[b] = 50 + 10 * build_kladoiskatel;
				iconRes[4].SetActive(true);
				textRes[4].text = costResPrise[b] + string.Empty;
				iconRes[4].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 6:
				costResPrise[b] = 20 + 3 * build_kladoiskatel;
				iconRes[5].SetActive(true);
				textRes[5].text = costResPrise[b] + string.Empty;
				iconRes[5].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 7:
				costResPrise[b] = 30 + 7 * build_kladoiskatel;
				iconRes[6].SetActive(true);
				textRes[6].text = costResPrise[b] + string.Empty;
				iconRes[6].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 8:
				// Fractional rates are truncated after multiplying: at level 3 this is 8 +
				// (int)4.5 = 12.
				costResPrise[b] = 8 + (int)(1.5f * (float)(int)build_kladoiskatel);
				iconRes[7].SetActive(true);
				textRes[7].text = costResPrise[b] + string.Empty;
				iconRes[7].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 9:
				costResPrise[b] = 23 + 6 * build_kladoiskatel;
				iconRes[8].SetActive(true);
				textRes[8].text = costResPrise[b] + string.Empty;
				iconRes[8].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 10:
				costResPrise[b] = 5 + (int)(1.2f * (float)(int)build_kladoiskatel);
				iconRes[9].SetActive(true);
				textRes[9].text = costResPrise[b] + string.Empty;
				iconRes[9].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 11:
				costResPrise[b] = 40 + 9 * build_kladoiskatel;
				iconRes[10].SetActive(true);
				textRes[10].text = costResPrise[b] + string.Empty;
				iconRes[10].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 12:
				costResPrise[b] = 90 + 9 * build_kladoiskatel;
				iconRes[11].SetActive(true);
				textRes[11].text = costResPrise[b] + string.Empty;
				iconRes[11].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 13:
				costResPrise[b] = 15 + (int)(1.8f * (float)(int)build_kladoiskatel);
				iconRes[12].SetActive(true);
				textRes[12].text = costResPrise[b] + string.Empty;
				iconRes[12].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 14:
				costResPrise[b] = 3 + (int)(1.2f * (float)(int)build_kladoiskatel);
				iconRes[13].SetActive(true);
				textRes[13].text = costResPrise[b] + string.Empty;
				iconRes[13].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 15:
				// At level 1 this is 1 + (int)0.6 = 1, so the amount only starts rising from level
				// 2.
				costResPrise[b] = 1 + (int)(0.6f * (float)(int)build_kladoiskatel);
				iconRes[14].SetActive(true);
				textRes[14].text = costResPrise[b] + string.Empty;
				iconRes[14].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 16:
				costResPrise[b] = 60 + 8 * build_kladoiskatel;
				iconRes[15].SetActive(true);
				textRes[15].text = costResPrise[b] + string.Empty;
				iconRes[15].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			case 17:
				costResPrise[b] = 175 + 25 * build_kladoiskatel;
				iconRes[16].SetActive(true);
				textRes[16].text = costResPrise[b] + string.Empty;
				iconRes[16].transform.localPosition = new Vector3(-1.35f + 0.9f * (float)(int)b, 0.21f, 0f);
				break;
			}
			b++;
		}
	}

	/// <summary>
	/// Panel opened by the menu's cancel button. Its confirm button adds one to totalSunduk, and
	/// its cancel button closes everything without reward.
	/// </summary>
	public void OpenHomeLog()
	{
		namesH.text = fontMainMap.forMenuBuildingTXT[79];
		homeLog.SetActive(true);
		discr1H.text = fontMainMap.forMenuBuildingTXT[88];
		discr2H.text = fontMainMap.forMenuBuildingTXT[89];
		butTextGetSundukH.text = fontMainMap.forMenuBuildingTXT[90];
		butTextCancelH.text = fontMainMap.forMenuBuildingTXT[57];
		ControlUI_M.WindowsNow = ControlUI_M.Window.SundukMode;
	}

	/// <summary>
	/// Hides all four panels. Pass false when another panel opens next; pass true to return to
	/// GameMode and clear GLOBAL_PAUSE.
	/// </summary>
	public void CloseWindows(bool fullClose)
	{
		menu.SetActive(false);
		keyLog.SetActive(false);
		priseLog.SetActive(false);
		homeLog.SetActive(false);
		if (fullClose)
		{
			ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;
			DATAMine.GLOBAL_PAUSE = false;
		}
	}

	/// <summary>
	/// Adds each slot's amount to the DATAMine total for its code, sums all four for the statistic,
	/// then refreshes the display and saves.
	/// </summary>
	private void AddResPrise()
	{
		byte b = 0;
		int num = 0;
		while (b < 4)
		{
			switch (slotResPrise[b])
			{
			case 1:
				DATAMine.resLog += costResPrise[b];
				break;
			case 2:
				DATAMine.resLumber += costResPrise[b];
				break;
			case 3:
				DATAMine.resStone += costResPrise[b];
				break;
			case 4:
				DATAMine.resBlock += costResPrise[b];
				break;
			case 5:
				DATAMine.resClay += costResPrise[b];
				break;
			case 6:
				DATAMine.resClayware += costResPrise[b];
				break;
			case 7:
				DATAMine.resMetalOre += costResPrise[b];
				break;
			case 8:
				DATAMine.resMetal += costResPrise[b];
				break;
			case 9:
				DATAMine.resGoldOre += costResPrise[b];
				break;
			case 10:
				DATAMine.resGold += costResPrise[b];
				break;
			case 11:
				DATAMine.resCoal += costResPrise[b];
				break;
			case 12:
				DATAMine.resGrain += costResPrise[b];
				break;
			case 13:
				DATAMine.resFlour += costResPrise[b];
				break;
			case 14:
				DATAMine.resDiamond += costResPrise[b];
				break;
			case 15:
				DATAMine.resRing += costResPrise[b];
				break;
			case 16:
				DATAMine.resFood += costResPrise[b];
				break;
			case 17:
				DATAMine.resCoins += costResPrise[b];
				break;
			}
			// The sum mixes all resource kinds, coins included, into one number.
			num += costResPrise[b];
			b++;
		}
		StatisticGame.AddSobRes(num);
		controlUI.CalculateRes(false);
		DATAMine.SaveSundukKey();
	}
}
