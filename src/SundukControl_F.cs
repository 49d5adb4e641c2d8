/*
 * Runs the tap-driven sunduk panels: the main menu, the no-key offer, the prize panel and the home
 * panel. Update records which button went down in idClick and shows its pressed look, then acts on
 * that id when the button is released. Opening with a key or paying coins leads to OpenPrise,
 * which rolls four resources. Taking the prize credits them through AddResPrise and sets
 * GameControl_F.destroySunduk. CloseWindows hides all four panels, and with fullClose true it also
 * returns to GameMode and clears the global pause. Setting the static getPrise flag makes the next
 * frame open the prize panel.
 */
using System;
using Project.Script.Ads.Excemple;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class SundukControl_F : MonoBehaviour
{
    /// <summary>
    /// Normal and pressed sprites for the buttons; mouse down shows the pressed one and mouse up
    /// restores the normal one.
    /// </summary>
    public Sprite buttonGreen, buttonGreenClick, buttonRed, buttonRedClick, buttonGreenBig, buttonGreenClickBig;
    public Material materialTextRu, materialTextRuClick;
    /// <summary>
    /// Fetched from the camera in Awake; used for refreshing resources and for quest progress.
    /// </summary>
    ControlUI_F controlUI;
    /// <summary>
    /// Root objects of the four panels; each Open method shows one, and CloseWindows hides all of
    /// them.
    /// </summary>
    public GameObject menu, keyLog, priseLog, homeLog;
    public TextMesh namesM, discrM, keyNumM;
    public SpriteRenderer butOpenSundukM, butCancelM;
    public TextMesh butTextOpenSundukM, butTextCancelM;
    public TextMesh namesNK, discrNK, keyNumNK, keyPrise;
    public SpriteRenderer butCoinNK, butMovieNK, coinPic, moviePic, butExit;
    public TextMesh butTextCoinNK;
    public GameObject butMovieActive, butMovieDeactive;
    public TextMesh namesP, discrP;
    public SpriteRenderer butGetTreasureP;
    public TextMesh butTextGetTreasureP;
    public TextMesh namesH, discr1H, discr2H;
    public SpriteRenderer butGetSundukH, butCancelH;
    public TextMesh butTextGetSundukH, butTextCancelH;
    public Camera cam;
    /// <summary>
    /// 0 means no button is held; 1 to 8 name the button pressed on mouse down. The mouse-up branch
    /// acts on it and resets it to 0.
    /// </summary>
    byte idClick;
    /// <summary>
    /// Filled by CalculatePrise. slotResPrise holds four distinct resource ids from 1 to 17, and
    /// costResPrise holds the amount for each slot at the same index. AddResPrise reads both, so a
    /// prize must be rolled before it can be credited.
    /// </summary>
    int[] slotResPrise, costResPrise;
    /// <summary>
    /// Indexed by resource id minus one: id 1 uses element 0 and id 17 uses element 16.
    /// </summary>
    public GameObject[] iconRes;
    public TextMesh[] textRes;
    public FontMainMap fontMainMap;
    public AppodealStartAds adsController;
    /// <summary>
    /// Static flag polled in Update; any code can set it to open the prize panel without spending a
    /// key or coins.
    /// </summary>
    public static bool getPrise;

    void Awake()
    {
        controlUI = cam.GetComponent<ControlUI_F>();
    }

    void Update()
    {
        // The flag is cleared before the panel opens, so each request opens exactly one prize.
        if(getPrise)
        {
            getPrise = false;
            CloseWindows(false);
            OpenPrise();
            controlUI.CalculateRes(false);
        }
        if (Input.GetMouseButtonDown(0))
        {
            // Only x and y of the world point are kept, because the buttons use 2D colliders.
            var worldPoint = cam.ScreenToWorldPoint(Input.mousePosition);
            var touchPos = new Vector2(worldPoint.x, worldPoint.y);
            // The else-if chain means only the first button in this order whose collider holds the
            // point counts as pressed.
            if (butOpenSundukM.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 1;
                butOpenSundukM.sprite = buttonGreenClick;
                butTextOpenSundukM.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
            else if (butCancelM.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 2;
                butCancelM.sprite = buttonRedClick;
                butTextCancelM.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
            else if (butExit.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 3;
                butExit.color = new Color(1, 1, 1, 0.5f);
            }
            else if (butCoinNK.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 4;
                butCoinNK.sprite = buttonGreenClick;
                coinPic.color = new Color(1, 1, 1, 0.315f);
                butTextCoinNK.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
            else if (butMovieNK.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 5;
                butMovieNK.sprite = buttonGreenClick;
                moviePic.color = new Color(1, 1, 1, 0.315f);
                // The rewarded video is requested on press, not on release; case 5 below only
                // restores the button's look.
                adsController.ShowVideoRewardedAds(4);
            }
            else if (butGetTreasureP.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 6;
                butGetTreasureP.sprite = buttonGreenClickBig;
                butTextGetTreasureP.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
            else if (butGetSundukH.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 7;
                butGetSundukH.sprite = buttonGreenClick;
                butTextGetSundukH.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
            else if (butCancelH.GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                idClick = 8;
                butCancelH.sprite = buttonRedClick;
                butTextCancelH.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
        }
        // Release acts on the button recorded at press time, even if the pointer has moved off it.
        if (Input.GetMouseButtonUp(0))
        {
            switch (idClick)
            {
                case 1:
                    butOpenSundukM.sprite = buttonGreen;
                    butTextOpenSundukM.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows(false);
					// One key is spent to open the prize. With no keys, the no-key panel opens and
					// its video button reflects whether a rewarded ad is ready.
					if (DATAForest.totalKey > 0)
					{
						DATAForest.totalKey--;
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
                    butExit.color = new Color(1, 1, 1, 1);
                    CloseWindows(false);
                    OpenWindows();
                    break;
                case 4:
                    butCoinNK.sprite = buttonGreen;
                    coinPic.color = new Color(1, 1, 1, 1);
                    butTextCoinNK.GetComponent<MeshRenderer>().material = materialTextRu;
                    // The coin price grows by 20 per level of build_kladoiskatel. For example,
                    // level 2 gives 80 + 2*20 = 120. OpenNoKey displays the same formula.
                    int costGetCoin = 80 + DATAForest.build_kladoiskatel * 20;
                    if (DATAForest.resCoins >= costGetCoin)
                    {
                        DATAForest.resCoins -= costGetCoin;
                        CloseWindows(false);
                        OpenPrise();
                    }
                    else
                    {
                        // With too few coins nothing is spent and no panel is closed, so the
                        // no-key panel stays open.
                        print("go to shop");
                    }
                    break;
                case 5:
                    butMovieNK.sprite = buttonGreen;
                    moviePic.color = new Color(1, 1, 1, 1);
                    break;
                case 6:
                    butGetTreasureP.sprite = buttonGreenBig;
                    butTextGetTreasureP.GetComponent<MeshRenderer>().material = materialTextRu;
                    // Taking the prize closes everything and returns to game mode. It flags the
                    // sunduk for removal, advances quests 68 and 99, credits the rolled amounts
                    // and counts the opening in the statistics.
                    CloseWindows(true);
                    GameControl_F.destroySunduk = true;
                    controlUI.questionsMenu.AddProgressQuest(68, 1);
                    controlUI.questionsMenu.AddProgressQuest(99, 1);
                    AddResPrise();
                    StatisticGame.AddOpenSunduk();
                    break;
                // Taking the sunduk home stores it in totalSunduk instead of opening it, and
                // advances only quest 68.
                case 7:
                    butGetSundukH.sprite = buttonGreen;
                    butTextGetSundukH.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows(true);
                    GameControl_F.destroySunduk = true;
                    DATAForest.totalSunduk++;
                    controlUI.questionsMenu.AddProgressQuest(68, 1);
                    break;
                case 8:
                    butCancelH.sprite = buttonRed;
                    butTextCancelH.GetComponent<MeshRenderer>().material = materialTextRu;
                    // Cancel on the home panel closes fully without storing the sunduk or changing
                    // any resource.
                    CloseWindows(true);
                    break;
            }
            // Reset after every release so a stray mouse-up with no pressed button does nothing.
            idClick = 0;
        }
    }

    public void OpenWindows()
    {
        // Panel texts come from the fontMainMap tables by fixed index; the key counter shows the
        // current totalKey.
        namesM.text = fontMainMap.forMenuBuildingTXT[79];
        menu.SetActive(true);
        discrM.text = fontMainMap.forMenuBuildingTXT[87];
        keyNumM.text = "" + DATAForest.totalKey;
        butTextOpenSundukM.text = fontMainMap.forMenuQuestTXT[41];
        butTextCancelM.text = fontMainMap.forMenuBuildingTXT[57];
        // Each Open method sets SundukMode; only CloseWindows(true) switches back to GameMode.
        ControlUI_F.WindowsNow = ControlUI_F.Window.SundukMode;
    }

    public void OpenNoKey(bool videoIsReady)
    {
        namesNK.text = fontMainMap.forMenuBuildingTXT[77];
        keyLog.SetActive(true);
        discrNK.text = fontMainMap.forMenuBuildingTXT[78];
        // Shows 0 keys, matching the case-1 path that opens this panel only when totalKey is 0.
        keyNumNK.text = "0";
        keyPrise.text = "" + (80 + DATAForest.build_kladoiskatel * 20);
        ControlUI_F.WindowsNow = ControlUI_F.Window.SundukMode;
        // Exactly one of the two movie buttons is visible, chosen by whether a rewarded video is
        // ready.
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
        // The prize is rolled anew every time this panel opens, so reopening it gives different
        // resources.
        CalculatePrise();
        namesP.text = fontMainMap.forMenuBuildingTXT[79];
        priseLog.SetActive(true);
        discrP.text = fontMainMap.forMenuBuildingTXT[80];
        butTextGetTreasureP.text = fontMainMap.forMenuBuildingTXT[81];
        ControlUI_F.WindowsNow = ControlUI_F.Window.SundukMode;
    }

    void CalculatePrise()
    {
        // New arrays start as all zeros. Random.Range with int bounds returns 1 to 17, so an
        // unfilled zero slot never rejects a draw.
        slotResPrise = new int[4];
        costResPrise = new int[4];
        // All icons are hidden first; only the four rolled ones are shown again below.
        for (int x = 0; x < iconRes.Length; x++)
            iconRes[x].SetActive(false);
        byte nad = 0;
        // Draws repeat until four different ids are found; a repeated id is discarded without
        // advancing nad.
        while (nad < 4)
        {
            int itemId = Random.Range(1, 18);
            if (itemId != slotResPrise[0] && itemId != slotResPrise[1] && itemId != slotResPrise[2] && itemId != slotResPrise[3])
            {
                // Each case stores the id in the slot numbered by nad.
                switch (nad)
                {
                    case 0:
                        slotResPrise[0] = itemId;
                        break;
                    case 1:
                        slotResPrise[1] = itemId;
                        break;
                    case 2:
                        slotResPrise[2] = itemId;
                        break;
                    case 3:
                        slotResPrise[3] = itemId;
                        break;
                }
                nad++;
            }
        }
        nad = 0;
        // Each amount is a base plus a multiple of the build_kladoiskatel level. For example,
        // level 3 gives id 1 100 + 30 = 130, and gives id 8 8 + (int)4.5 = 12, since float
        // products are truncated.
        byte klad = DATAForest.build_kladoiskatel;
        for (; nad < 4; nad++)
        {
            switch (slotResPrise[nad])
            {
                case 1:
                    costResPrise[nad] = 100 + 10 * klad;
                    iconRes[0].SetActive(true);
                    textRes[0].text = "" + costResPrise[nad];
                    // Slot nad sets the x position: slots 0 to 3 land at -1.35, -0.45, 0.45 and
                    // 1.35, all at y 0.21.
                    iconRes[0].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 2:
                    costResPrise[nad] = 10 + 2 * klad;
                    iconRes[1].SetActive(true);
                    textRes[1].text = "" + costResPrise[nad];
                    iconRes[1].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 3:
                    costResPrise[nad] = 80 + 10 * klad;
                    iconRes[2].SetActive(true);
                    textRes[2].text = "" + costResPrise[nad];
                    iconRes[2].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 4:
                    costResPrise[nad] = 10 + 2*klad;
                    iconRes[3].SetActive(true);
                    textRes[3].text = "" + costResPrise[nad];
                    iconRes[3].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 5:
                    costResPrise[nad] = 50 + 10 * klad;
                    iconRes[4].SetActive(true);
                    textRes[4].text = "" + costResPrise[nad];
                    iconRes[4].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 6:
                    costResPrise[nad] = 20 + 3 * klad;
                    iconRes[5].SetActive(true);
                    textRes[5].text = "" + costResPrise[nad];
                    iconRes[5].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 7:
                    costResPrise[nad] = 30 + 7 * klad;
                    iconRes[6].SetActive(true);
                    textRes[6].text = "" + costResPrise[nad];
                    iconRes[6].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 8:
                    costResPrise[nad] = 8 + (int)(1.5f * klad);
                    iconRes[7].SetActive(true);
                    textRes[7].text = "" + costResPrise[nad];
                    iconRes[7].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 9:
                    costResPrise[nad] = 23 + 6 * klad;
                    iconRes[8].SetActive(true);
                    textRes[8].text = "" + costResPrise[nad];
                    iconRes[8].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 10:
                    costResPrise[nad] = 5 + (int)(1.2f * klad);
                    iconRes[9].SetActive(true);
                    textRes[9].text = "" + costResPrise[nad];
                    iconRes[9].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 11:
                    costResPrise[nad] = 40 + 9 * klad;
                    iconRes[10].SetActive(true);
                    textRes[10].text = "" + costResPrise[nad];
                    iconRes[10].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 12:
                    costResPrise[nad] = 90 + 9 * klad;
                    iconRes[11].SetActive(true);
                    textRes[11].text = "" + costResPrise[nad];
                    iconRes[11].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 13:
                    costResPrise[nad] = 15 + (int)(1.8f * klad);
                    iconRes[12].SetActive(true);
                    textRes[12].text = "" + costResPrise[nad];
                    iconRes[12].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 14:
                    costResPrise[nad] = 3 + (int)(1.2f * klad);
                    iconRes[13].SetActive(true);
                    textRes[13].text = "" + costResPrise[nad];
                    iconRes[13].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 15:
                    // The smallest reward: at level 0 this is 1, and at level 5 it is 1 + (int)3.0
                    // = 4.
                    costResPrise[nad] = 1 + (int)(0.6f * klad);
                    iconRes[14].SetActive(true);
                    textRes[14].text = "" + costResPrise[nad];
                    iconRes[14].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 16:
                    costResPrise[nad] = 60 + 8 * klad;
                    iconRes[15].SetActive(true);
                    textRes[15].text = "" + costResPrise[nad];
                    iconRes[15].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
                case 17:
                    // Id 17 is credited to resCoins in AddResPrise: 175 at level 0, and 225 at
                    // level 2.
                    costResPrise[nad] = 175 + 25 * klad;
                    iconRes[16].SetActive(true);
                    textRes[16].text = "" + costResPrise[nad];
                    iconRes[16].transform.localPosition = new Vector3(-1.35f + 0.9f * nad, 0.21f, 0);
                    break;
            }
        }
    }

    public void OpenHomeLog()
    {
        // Reuses title text 79 shared with the menu and prize panels, and cancel text 57 shared
        // with the main menu.
        namesH.text = fontMainMap.forMenuBuildingTXT[79];
        homeLog.SetActive(true);
        discr1H.text = fontMainMap.forMenuBuildingTXT[88];
        discr2H.text = fontMainMap.forMenuBuildingTXT[89];
        butTextGetSundukH.text = fontMainMap.forMenuBuildingTXT[90];
        butTextCancelH.text = fontMainMap.forMenuBuildingTXT[57];
        ControlUI_F.WindowsNow = ControlUI_F.Window.SundukMode;
    }

    /// <summary>
    /// Hiding all four panels lets each Open call show only its own panel. With fullClose false the
    /// window mode stays SundukMode so another panel can follow.
    /// </summary>
    public void CloseWindows(bool fullClose)
    {
        menu.SetActive(false);
        keyLog.SetActive(false);
        priseLog.SetActive(false);
        homeLog.SetActive(false);
        if (fullClose)
        {
            ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
            // Only a full close lifts the global pause.
            DATAForest.GLOBAL_PAUSE = false;
        }
    }

    /// <summary>
    /// Adds each slot's amount to the resource matching its id, for example 1 to resLog, 12 to
    /// resGrain and 17 to resCoins.
    /// </summary>
    void AddResPrise()
    {
        byte i = 0;
        int sumGet = 0;
        for (; i < 4; i++)
        {
            switch (slotResPrise[i])
            {
                case 1:
                    DATAForest.resLog += costResPrise[i];
                    break;
                case 2:
                    DATAForest.resLumber += costResPrise[i];
                    break;
                case 3:
                    DATAForest.resStone += costResPrise[i];
                    break;
                case 4:
                    DATAForest.resBlock += costResPrise[i];
                    break;
                case 5:
                    DATAForest.resClay += costResPrise[i];
                    break;
                case 6:
                    DATAForest.resClayware += costResPrise[i];
                    break;
                case 7:
                    DATAForest.resMetalOre += costResPrise[i];
                    break;
                case 8:
                    DATAForest.resMetal += costResPrise[i];
                    break;
                case 9:
                    DATAForest.resGoldOre += costResPrise[i];
                    break;
                case 10:
                    DATAForest.resGold += costResPrise[i];
                    break;
                case 11:
                    DATAForest.resCoal += costResPrise[i];
                    break;
                case 12:
                    DATAForest.resGrain += costResPrise[i];
                    break;
                case 13:
                    DATAForest.resFlour += costResPrise[i];
                    break;
                case 14:
                    DATAForest.resDiamond += costResPrise[i];
                    break;
                case 15:
                    DATAForest.resRing += costResPrise[i];
                    break;
                case 16:
                    DATAForest.resFood += costResPrise[i];
                    break;
                case 17:
                    DATAForest.resCoins += costResPrise[i];
                    break;
            }
            // The statistics total sums all four amounts whatever their type, coins included. For
            // example, 130 log, 12 metal and 14 lumber add 156.
            sumGet += costResPrise[i];
        }
        // After crediting, the total goes to the statistics, the resource display is refreshed and
        // the sunduk and key data are saved.
        StatisticGame.AddSobRes(sumGet);
        controlUI.CalculateRes(false);
        DATAForest.SaveSundukKey();
    }
}
