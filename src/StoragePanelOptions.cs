/*
 * Refreshes a storage panel of resource counts read from the static DATA store. Init shows a
 * coloured icon and the count when the building that unlocks a resource exists, and otherwise
 * shows the gray icon and "-". Start runs Init once and scales the panel. After that, Update
 * re-runs Init on the next frame after any code sets the static updateStorage flag, then clears
 * the flag.
 */
using UnityEngine;

public class StoragePanelOptions : MonoBehaviour 
{
	/// <summary>
	/// Both arrays use one index per resource: 1 ironOre, 2 ugol, 3 goldOre, 4 zerno, 5 muka, 6
	/// doski, 7 kamni, 8 posuda, 9 iron, 10 gold, 11 diamond, 12 ring. Slot 0 is not read here.
	/// </summary>
	public Sprite[] colorIcon  = new Sprite[13];
	public Sprite[] grayIcon  = new Sprite[13];	

	public SpriteRenderer butExit;

	public SpriteRenderer glina;
	public SpriteRenderer ironOre;
	public SpriteRenderer ugol;
	public SpriteRenderer goldOre;
	public SpriteRenderer zerno;

	public SpriteRenderer muka;
	public SpriteRenderer doski;
	public SpriteRenderer kamni;
	public SpriteRenderer posuda;

	public SpriteRenderer iron;
	public SpriteRenderer gold;
	public SpriteRenderer diamond;
	public SpriteRenderer ring;

	public TextMesh woodNum;
	public TextMesh stoneNum;
	public TextMesh glinaNum;
	public TextMesh ironOreNum;
	public TextMesh ugolNum;
	public TextMesh goldOreNum;
	public TextMesh zernoNum;

	public TextMesh mukaNum;
	public TextMesh doskiNum;
	public TextMesh kamniNum;
	public TextMesh posudaNum;

	public TextMesh ironNum;
	public TextMesh goldNum;
	public TextMesh diamondNum;
	public TextMesh ringNum;

	public static bool updateStorage = false;

	void Init()
	{		
		// Wood, stone and clay counts are always shown, with no unlock check and no icon change.
		woodNum.text = "" + DATA.resLog;
		stoneNum.text = "" + DATA.resStone;
		glinaNum.text = "" + DATA.resClay;

		if (DATA.build_kirpZavod > 0) 
		{
			kamni.sprite = colorIcon [7];
			kamniNum.text = "" + DATA.resBlock;
		} 
		else 
		{
			kamni.sprite = grayIcon [7];
			kamniNum.text = "-";
		}

		if (DATA.build_lesopilka > 0) 
		{
			doski.sprite = colorIcon [6];
			doskiNum.text = "" + DATA.resLumber;
		} 
		else 
		{
			doski.sprite = grayIcon [6];
			doskiNum.text = "-";
		}

		// One building unlocks both iron and gold, so the two always switch together.
		if (DATA.build_liteiniy > 0) 
		{
			iron.sprite = colorIcon[9];
			ironNum.text = ""+ DATA.resMetal;
			gold.sprite = colorIcon[10];
			goldNum.text = ""+ DATA.resGold;
		} 
		else 
		{
			iron.sprite = grayIcon[9];
			ironNum.text = "-";
			gold.sprite = grayIcon[10];
			goldNum.text = "-";
		}	

		if (DATA.build_remeslennaya > 0) 
		{
			posuda.sprite = colorIcon [8];
			posudaNum.text = "" + DATA.resClayware;
		} 
		else 
		{
			posuda.sprite = grayIcon [8];
			posudaNum.text = "-";
		}

		// The ores and diamond are set to gray first, so the switch below only has to upgrade
		// them. A build_geolog of 0, 1 or above 3 leaves them gray.
		ironOre.sprite = grayIcon[1];
		ironOreNum.text = "-";
		ugol.sprite = grayIcon[2];
		ugolNum.text = "-";
		goldOre.sprite = grayIcon[3];
		goldOreNum.text = "-";
		diamond.sprite = grayIcon[11];
		diamondNum.text = "-";

		switch (DATA.build_geolog) 
		{
		case 0:
			break;
		case 1:
			break;
		case 2:
			ironOre.sprite = colorIcon[1];
			ironOreNum.text = "" + DATA.resMetalOre;
			ugol.sprite = colorIcon[2];
			ugolNum.text = "" + DATA.resCoal;
			goldOre.sprite = colorIcon[3];
			goldOreNum.text = "" + DATA.resGoldOre;
			break;
		// Level 3 shows the same three ores as level 2 and adds diamond.
		case 3:
			ironOre.sprite = colorIcon[1];
			ironOreNum.text = "" + DATA.resMetalOre;
			ugol.sprite = colorIcon[2];
			ugolNum.text = "" + DATA.resCoal;
			goldOre.sprite = colorIcon[3];
			goldOreNum.text = "" + DATA.resGoldOre;
			diamond.sprite = colorIcon[11];
			diamondNum.text = "" + DATA.resDiamond;
			break;
		}//switch

		if (DATA.build_uvelirnaya > 0) 
		{
			ring.sprite = colorIcon[12];
			ringNum.text = "" + DATA.resRing;
		}
		else
		{
			ring.sprite = grayIcon[12];
			ringNum.text = "-";
		}

		if (DATA.build_melnica > 0) 
		{		
			muka.sprite = colorIcon [5];
			mukaNum.text = "" + DATA.resFlour;
		} 
		else 
		{
			muka.sprite = grayIcon [5];
			mukaNum.text = "-";
		}

		if (DATA.build_pole > 0) 
		{	
			zerno.sprite = colorIcon[4];
			zernoNum.text = ""+ DATA.resGrain;
		}
		else
		{
			zerno.sprite = grayIcon [4];
			zernoNum.text = "-";
		}
	}// void Init()
	
	void Start () 
	{
		Init ();	
		// Scales x and y by the same factor and keeps z at 1.
		transform.localScale = new Vector3 (ZoomCalcFromProp_MM.persentScaleDiscr, ZoomCalcFromProp_MM.persentScaleDiscr, 1f);
	}
	
	void Update () 
	{
		if (updateStorage) 
		{			
			Init();
			
			// The flag is cleared after the refresh, so any number of sets between frames cause
			// one refresh.
			updateStorage = false;
		}
	}
}
