/*
 * Runs three windows of a chest building: a main menu with key and chest counts, a no-key window
 * with a key price and a movie button, and a prize window. OpenPrise rolls four distinct resources
 * from 17 IDs and sizes each from the building level. It stores the IDs in slotResPrise and the
 * amounts in costResPrise. AddResPrise later reads both arrays to credit DATA and save, so a prize
 * must be rolled before it is claimed. Update consumes the static getPrise flag, set elsewhere, to
 * swap to the prize window and refresh the resource display.
 */
using UnityEngine;

public class KladoiskatelPanel : MonoBehaviour {
	public GameObject menu;
	public GameObject keyLog;
	public GameObject priseLog;

	public TextMesh namesM;
	public TextMesh discrM1;
	public TextMesh discrM2;
	public TextMesh keyNumM;
	public TextMesh sundNumM;
	public SpriteRenderer butOpenSundukM;
	public SpriteRenderer butCancelM;
	public TextMesh butTextOpenSundukM;
	public TextMesh butTextCancelM;

	/// <summary>
	/// Reflects DATA.totalSunduk only as of the last OpenWindows call.
	/// </summary>
	public bool accessOpenSund;

	//*******************************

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

	public static bool closeWindow;
    //*******************************

	public TextMesh namesP;
	public TextMesh discrP;

	public SpriteRenderer butGetTreasureP;
	public TextMesh butTextGetTreasureP;

	/// <summary>
	/// Four resource IDs from 1 to 17, replaced on every roll.
	/// </summary>
	private int[] slotResPrise;
	/// <summary>
	/// Amounts parallel to slotResPrise, slot by slot.
	/// </summary>
	private int[] costResPrise;
	/// <summary>
	/// Indexed by resource ID minus one, so both arrays need at least 17 entries.
	/// </summary>
	public GameObject[] iconRes;
	public TextMesh[] textRes;
	public static bool openPrise;
	public static bool getPrise;//разрешено получить приз
	public FontMainMap fontMainMap;

	public AdsController adsController;

	void Update () {
		// Cleared at once so the prize window opens a single time per raise.
		if (getPrise==true) {
			getPrise=false;
		
			CloseWindows();
			OpenPrise();


			adsController.optionsUpPlane.UpdateResourse();
        }
	}
	public void OpenWindows()
	{
		namesM.text=fontMainMap.forMenuBuildingTXT[9]+" "+DATA.build_kladoiskatel+fontMainMap.forMenuBuildingTXT[26];

		menu.SetActive(true);
		discrM1.text=fontMainMap.forMenuBuildingTXT[75];
		// Level 10 shows a fixed 3.5%; other levels show 0.75 + 0.25·level, so level 4 shows 1.75%
		// and level 10 by the formula would show 3.25%.
		switch (DATA.build_kladoiskatel) {
		case 10:
			discrM2.text=fontMainMap.forMenuBuildingCoreTXT[29]+"3.5%";
			break;
		default:
			discrM2.text=fontMainMap.forMenuBuildingCoreTXT[29]+(0.75f+0.25f*DATA.build_kladoiskatel)+"%";
			break;
		}
		keyNumM.text=string.Empty+DATA.totalKey;
		sundNumM.text=string.Empty+DATA.totalSunduk;
		// The open-chest button is enabled only when at least one chest is stored; otherwise its
		// text drops to half alpha.
		if (DATA.totalSunduk>0) {
			accessOpenSund=true;
			butTextOpenSundukM.color=new Color(1,0.89f,0.58f,1f);
		}
		else
		{
			accessOpenSund=false;
			butTextOpenSundukM.color=new Color(1,0.89f,0.58f,0.5f);
		}
		butTextOpenSundukM.text=fontMainMap.forMenuBuildingTXT[76];
		butTextCancelM.text=fontMainMap.forMenuBuildingTXT[57];

	}
	public void OpenNoKey(bool videoIsReady)
	{
		namesNK.text=fontMainMap.forMenuBuildingTXT[77];
		keyLog.SetActive(true);
		discrNK.text=fontMainMap.forMenuBuildingTXT[78];
		// Always shows zero, since this window serves the case of having no key.
		keyNumNK.text="0";
		// Key price grows by 20 per level: level 3 gives 80 + 60 = 140.
		keyPrise.text=(80+DATA.build_kladoiskatel*20)+string.Empty;


        if (videoIsReady == true)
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
		// The prize is rolled before the window shows, so each opening makes a new prize.
		CalculatePrise();
		namesP.text=fontMainMap.forMenuBuildingTXT[79];
		priseLog.SetActive(true);
		discrP.text=fontMainMap.forMenuBuildingTXT[80];

		butTextGetTreasureP.text=fontMainMap.forMenuBuildingTXT[81];
	}
	private void CalculatePrise()
	{
		slotResPrise=new int[4];
		costResPrise=new int[4];
		//отключаем все иконки
		for (int i=0; i<iconRes.Length; i++) {
			iconRes[i].SetActive(false);
		}
		//заполняем слот случайными ресурсами
		byte countRes=0;
		// Retries until four distinct IDs are found. Random.Range with ints excludes its maximum,
		// giving 1 to 17. Unfilled slots hold 0, which never matches a drawn ID.
		while (countRes<4) {
			int _id=Random.Range(1,18);//17 id max
			if (_id!=slotResPrise[0] && _id!=slotResPrise[1] && _id!=slotResPrise[2] && _id!=slotResPrise[3]) {
				switch (countRes) {
				case 0:
					slotResPrise[0]=_id;
					break;
				case 1:
					slotResPrise[1]=_id;
					break;
				case 2:
					slotResPrise[2]=_id;
					break;
				case 3:
					slotResPrise[3]=_id;
					break;
				}
			
				
				countRes+=1;
			}
		}
		countRes=0;
		byte level=DATA.build_kladoiskatel;
		for (; countRes<4; countRes++) {
			// Each case sets the slot's amount from the level and places the icon for ID minus one
			// at x = -1.35 + 0.9·slot, so slots 0 to 3 sit at -1.35, -0.45, 0.45 and 1.35.
			switch (slotResPrise[countRes]) {
			case 1:
				costResPrise[countRes]=100+10*level;
				iconRes[0].SetActive(true);
				textRes[0].text=costResPrise[countRes]+string.Empty;
				iconRes[0].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 2:
				costResPrise[countRes]=10+2*level;
				iconRes[1].SetActive(true);
				textRes[1].text=costResPrise[countRes]+string.Empty;
				iconRes[1].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 3:
				costResPrise[countRes]=80+10*level;
				iconRes[2].SetActive(true);
				textRes[2].text=costResPrise[countRes]+string.Empty;
				iconRes[2].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 4:
				costResPrise[countRes]=10+2*level;
				iconRes[3].SetActive(true);
				textRes[3].text=costResPrise[countRes]+string.Empty;
				iconRes[3].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 5:
				costResPrise[countRes]=50+10*level;
				iconRes[4].SetActive(true);
				textRes[4].text=costResPrise[countRes]+string.Empty;
				iconRes[4].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 6:
				costResPrise[countRes]=20+3*level;
				iconRes[5].SetActive(true);
				textRes[5].text=costResPrise[countRes]+string.Empty;
				iconRes[5].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 7:
				costResPrise[countRes]=30+7*level;
				iconRes[6].SetActive(true);
				textRes[6].text=costResPrise[countRes]+string.Empty;
				iconRes[6].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 8:
				// The float product is truncated: level 3 gives 8 + (int)4.5 = 12.
				costResPrise[countRes]=8+(int)(1.5f*level);
				iconRes[7].SetActive(true);
				textRes[7].text=costResPrise[countRes]+string.Empty;
				iconRes[7].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 9:
				costResPrise[countRes]=23+6*level;
				iconRes[8].SetActive(true);
				textRes[8].text=costResPrise[countRes]+string.Empty;
				iconRes[8].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 10:
				costResPrise[countRes]=5+(int)(1.2f*level);
				iconRes[9].SetActive(true);
				textRes[9].text=costResPrise[countRes]+string.Empty;
				iconRes[9].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 11:
				costResPrise[countRes]=40+9*level;
				iconRes[10].SetActive(true);
				textRes[10].text=costResPrise[countRes]+string.Empty;
				iconRes[10].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 12:
				costResPrise[countRes]=90+9*level;
				iconRes[11].SetActive(true);
				textRes[11].text=costResPrise[countRes]+string.Empty;
				iconRes[11].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 13:
				costResPrise[countRes]=15+(int)(1.8f*level);
				iconRes[12].SetActive(true);
				textRes[12].text=costResPrise[countRes]+string.Empty;
				iconRes[12].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 14:
				costResPrise[countRes]=3+(int)(1.2f*level);
				iconRes[13].SetActive(true);
				textRes[13].text=costResPrise[countRes]+string.Empty;
				iconRes[13].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 15:

				// Level 5 gives 1 + (int)3.0 = 4.
				costResPrise[countRes]=1+(int)(0.6f*level);
				iconRes[14].SetActive(true);
				textRes[14].text=costResPrise[countRes]+string.Empty;
				iconRes[14].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 16:
				costResPrise[countRes]=60+8*level;
				iconRes[15].SetActive(true);
				textRes[15].text=costResPrise[countRes]+string.Empty;
				iconRes[15].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			case 17:
				// At level 2 this gives 175 + 50 = 225.
				costResPrise[countRes]=175+25*level;
				iconRes[16].SetActive(true);
				textRes[16].text=costResPrise[countRes]+string.Empty;
				iconRes[16].transform.localPosition=new Vector3(-1.35f+0.9f*countRes,0.21f,0);
				break;
			}
		}

	}
	/// <summary>
	/// Only hides the windows; the rolled prize arrays stay as they are.
	/// </summary>
	public void CloseWindows()
	{
		menu.SetActive(false);
		keyLog.SetActive(false);
		priseLog.SetActive(false);
	}

	/// <summary>
	/// Credits each slot's amount to the DATA resource matching its ID, in the same ID order as
	/// CalculatePrise. It needs a prior roll, and calling it twice credits the same prize twice.
	/// </summary>
	public void AddResPrise()
	{
		byte n=0;
		int total=0;
		for (; n<4; n++) {
			switch (slotResPrise[n]) {
			case 1:
				DATA.resLog+=costResPrise[n];
				break;
			case 2:
				DATA.resLumber+=costResPrise[n];
				break;
			case 3:
				DATA.resStone+=costResPrise[n];
				break;
			case 4:
				DATA.resBlock+=costResPrise[n];
				break;
			case 5:
				DATA.resClay+=costResPrise[n];
				break;
			case 6:
				DATA.resClayware+=costResPrise[n];
				break;
			case 7:
				DATA.resMetalOre+=costResPrise[n];
				break;
			case 8:
				DATA.resMetal+=costResPrise[n];
				break;
			case 9:
				DATA.resGoldOre+=costResPrise[n];
				break;
			case 10:
				DATA.resGold+=costResPrise[n];
				break;
			case 11:
				DATA.resCoal+=costResPrise[n];
				break;
			case 12:
				DATA.resGrain+=costResPrise[n];
				break;
			case 13:
				DATA.resFlour+=costResPrise[n];
				break;
			case 14:
				DATA.resDiamond+=costResPrise[n];
				break;
			case 15:
				DATA.resRing+=costResPrise[n];
				break;
			case 16:
				DATA.resFood+=costResPrise[n];
				break;
			case 17:
				DATA.resCoins+=costResPrise[n];
				break;
			}
			// The statistic total adds all four amounts, whatever resources they are.
			total+=costResPrise[n];
		}
		StatisticGame.AddSobRes(total);
		// Saves after crediting, so the stored resources include the prize.
		DATA.SaveSundukKey();
	}
}
