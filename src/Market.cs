/*
 * Runs the market building's trade window. The player picks one of sixteen resources to give and
 * one to receive, sets an amount, and swaps them at a rate taken from per-level price tables.
 * OpenResMenu fills the pick lists. OpenMenu shows the chosen pair and, when the two sides differ,
 * fixes ratioNum and revert through RatioNum. UpdateResExchange then shows totals and enables or
 * dims the buttons, and ResExchange moves stock in DATA, reports quest and statistics progress,
 * spawns a gain popup and saves. This class only reads or clears the selection fields IDsaleOrBuy,
 * IDresChangeSale, IDresChangeBuy and resForBuy, and CloseWindows resets them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Market : MonoBehaviour
{
	/// <summary>
	/// menu is the main trade window, menuRes the pick list and discriptionNoBuild the panel
	/// toggled by OpenDiscriptionMenu; CloseWindows hides all three.
	/// </summary>
	public GameObject menu;

	public GameObject menuRes;

	public GameObject discriptionNoBuild;

	/// <summary>
	/// Receives quest progress from ResExchange for both the given and the received resource.
	/// </summary>
	public QuestionsMenu questionsMenu;

	public TextMesh nameNM;

	public TextMesh discrNM;

	public TextMesh buttonTextNM;

	public SpriteRenderer buttonNM;

	public TextMesh namesM;

	public TextMesh discr1;

	public TextMesh discrSale;

	public TextMesh discrBuy;

	public TextMesh discrRatio;

	public TextMesh textSale;

	public TextMesh textBuy;

	/// <summary>
	/// Icons of the give and receive slots, hidden while no resource is chosen on that side;
	/// OpenMenu shows a placeholder text in their place.
	/// </summary>
	public SpriteRenderer resSale;

	public SpriteRenderer resBuy;

	public TextMesh resNumSale;

	public TextMesh resNumBuy;

	/// <summary>
	/// Icons for the resources; ResSetSprite and CreateCollectionRes each map their own ID
	/// numbering onto these fields.
	/// </summary>
	public Sprite stone;

	public Sprite metal;

	public Sprite gold;

	public Sprite doski;

	public Sprite posuda;

	public Sprite ring;

	public Sprite muka;

	public Sprite food;

	public Sprite brevna;

	public Sprite kamni;

	public Sprite ugol;

	public Sprite metalOre;

	public Sprite goldOre;

	public Sprite glina;

	public Sprite zerno;

	public Sprite diamond;

	/// <summary>
	/// Exchange, minus, plus and cancel buttons; ButColorAccess sets the opacity of the first
	/// three, and the cancel button is only given its label.
	/// </summary>
	public SpriteRenderer butExchange;

	public SpriteRenderer butMinus;

	public SpriteRenderer butPlus;

	public SpriteRenderer butCancel;

	public TextMesh butTextExchange;

	public TextMesh butTextCancel;

	/// <summary>
	/// Which pick list OpenResMenu fills: 1 lists resources to give with the player's stock, 2
	/// lists resources to receive with their rates; any other value opens the panel without filling
	/// it. CloseWindows(true) resets it to 0.
	/// </summary>
	public byte IDsaleOrBuy;

	/// <summary>
	/// Resource being given, 1 to 16 in the order of the DATA fields read in UpdateResExchange
	/// (resLog first, resFood last); 0 means none chosen yet.
	/// </summary>
	public byte IDresChangeSale;

	/// <summary>
	/// Resource being received, using the same 1 to 16 numbering; 0 means none chosen yet.
	/// </summary>
	public byte IDresChangeBuy;

	/// <summary>
	/// Whole-number rate between the two chosen resources, stored only by RatioNum when OpenMenu
	/// calls it with saving on; it is 0 until then and after a full CloseWindows reset.
	/// </summary>
	private int ratioNum;

	/// <summary>
	/// Direction of ratioNum. When false, resForBuy is the amount received and the player gives
	/// resForBuy * ratioNum; when true, resForBuy is the amount given and the player receives
	/// resForBuy * ratioNum.
	/// </summary>
	private bool revert;

	/// <summary>
	/// Mirror the last arguments passed to ButColorAccess, so the current enabled state of the
	/// exchange, plus and minus buttons can be read back.
	/// </summary>
	public bool accessExchange;

	public bool accessPlus;

	public bool accessMinus;

	/// <summary>
	/// Step amount chosen by the player. This class only reads it and sets it back to 0, in
	/// CloseWindows and after each ResExchange; whether it counts given or received units depends
	/// on revert.
	/// </summary>
	public int resForBuy;

	public TextMesh namesR;

	/// <summary>
	/// List buttons, one per resource in ID order; ResSetSale fades them when stock is zero, and
	/// ResRatioNum restores full opacity.
	/// </summary>
	public SpriteRenderer butWood;

	public SpriteRenderer butStone;

	public SpriteRenderer butGlina;

	public SpriteRenderer butMetalOre;

	public SpriteRenderer butUgol;

	public SpriteRenderer butGoldOre;

	public SpriteRenderer butZerno;

	public SpriteRenderer butMuka;

	public SpriteRenderer butDoski;

	public SpriteRenderer butBlock;

	public SpriteRenderer butPosuda;

	public SpriteRenderer butMetal;

	public SpriteRenderer butGlod;

	public SpriteRenderer butDiamond;

	public SpriteRenderer butRing;

	public SpriteRenderer butEat;

	/// <summary>
	/// Labels beside the list buttons: the player's stock in the give list, the rate text in the
	/// receive list.
	/// </summary>
	public TextMesh numWood;

	public TextMesh numStone;

	public TextMesh numGlina;

	public TextMesh numMetalOre;

	public TextMesh numUgol;

	public TextMesh numGoldOre;

	public TextMesh numZerno;

	public TextMesh numMuka;

	public TextMesh numDoski;

	public TextMesh numBlock;

	public TextMesh numPosuda;

	public TextMesh numMetal;

	public TextMesh numGlod;

	public TextMesh numDiamond;

	public TextMesh numRing;

	public TextMesh numEat;

	public SpriteRenderer butExit;

	/// <summary>
	/// One flag per resource, at index resource ID - 1. ResSetSale sets a flag true only when the
	/// player holds a non-zero amount; the receive list leaves the flags untouched.
	/// </summary>
	public bool[] resAccess = new bool[16];

	/// <summary>
	/// Price tables, one pair per resource. The *SProd value is used when that resource is given
	/// and the *SPoku value when it is received, each read at index DATA.build_rinok - 1, so
	/// build_rinok must lie from 1 to 10. Every SProd table is constant across levels, while each
	/// SPoku table starts at five times that value and falls to equal it at the last entry.
	/// </summary>
	private int[] woodSProd = new int[]
	{
		140,
		140,
		140,
		140,
		140,
		140,
		140,
		140,
		140,
		140
	};

	private int[] woodSPoku = new int[]
	{
		700,
		630,
		560,
		490,
		420,
		350,
		280,
		230,
		190,
		140
	};

	private int[] stoneSProd = new int[]
	{
		180,
		180,
		180,
		180,
		180,
		180,
		180,
		180,
		180,
		180
	};

	/// <summary>
	/// Example: at level 1, giving wood (140) to receive stone (900) gives 900 / 140 = 6.43,
	/// truncated to a 6/1 rate. At level 10 stone costs 180, and 180 / 140 = 1.28 truncates to 1/1.
	/// </summary>
	private int[] stoneSPoku = new int[]
	{
		900,
		890,
		720,
		630,
		540,
		450,
		360,
		300,
		240,
		180
	};

	private int[] glinaSProd = new int[]
	{
		300,
		300,
		300,
		300,
		300,
		300,
		300,
		300,
		300,
		300
	};

	private int[] glinaSPoku = new int[]
	{
		1500,
		1350,
		1200,
		1050,
		900,
		750,
		600,
		500,
		400,
		300
	};

	private int[] metalOreSProd = new int[]
	{
		600,
		600,
		600,
		600,
		600,
		600,
		600,
		600,
		600,
		600
	};

	private int[] metalOreSPoku = new int[]
	{
		3000,
		2700,
		2400,
		2100,
		1800,
		1500,
		1200,
		1000,
		800,
		600
	};

	private int[] ugolSProd = new int[]
	{
		400,
		400,
		400,
		400,
		400,
		400,
		400,
		400,
		400,
		400
	};

	private int[] ugolSPoku = new int[]
	{
		2000,
		1800,
		1600,
		1400,
		1200,
		1000,
		800,
		665,
		530,
		400
	};

	private int[] goldOreSProd = new int[]
	{
		900,
		900,
		900,
		900,
		900,
		900,
		900,
		900,
		900,
		900
	};

	private int[] goldOreSPoku = new int[]
	{
		4500,
		4050,
		3600,
		3150,
		2700,
		2250,
		1800,
		1500,
		1200,
		900
	};

	private int[] zernoSProd = new int[]
	{
		120,
		120,
		120,
		120,
		120,
		120,
		120,
		120,
		120,
		120
	};

	private int[] zernoSPoku = new int[]
	{
		600,
		540,
		480,
		420,
		360,
		300,
		240,
		200,
		160,
		120
	};

	private int[] mukaSProd = new int[]
	{
		1400,
		1400,
		1400,
		1400,
		1400,
		1400,
		1400,
		1400,
		1400,
		1400
	};

	private int[] mukaSPoku = new int[]
	{
		7000,
		6300,
		5600,
		4900,
		4200,
		3500,
		2800,
		2325,
		1860,
		1400
	};

	private int[] doskiSProd = new int[]
	{
		1000,
		1000,
		1000,
		1000,
		1000,
		1000,
		1000,
		1000,
		1000,
		1000
	};

	private int[] doskiSPoku = new int[]
	{
		5000,
		4500,
		4000,
		3500,
		3000,
		2500,
		2000,
		1660,
		1330,
		1000
	};

	private int[] blockSProd = new int[]
	{
		1200,
		1200,
		1200,
		1200,
		1200,
		1200,
		1200,
		1200,
		1200,
		1200
	};

	private int[] blockSPoku = new int[]
	{
		6000,
		5400,
		4800,
		4200,
		3600,
		3000,
		2400,
		1990,
		1600,
		1200
	};

	private int[] posudaSProd = new int[]
	{
		2800,
		2800,
		2800,
		2800,
		2800,
		2800,
		2800,
		2800,
		2800,
		2800
	};

	private int[] posudaSPoku = new int[]
	{
		14000,
		12600,
		11200,
		9800,
		8400,
		7000,
		5600,
		4650,
		3725,
		2800
	};

	private int[] metalSProd = new int[]
	{
		4000,
		4000,
		4000,
		4000,
		4000,
		4000,
		4000,
		4000,
		4000,
		4000
	};

	private int[] metalSPoku = new int[]
	{
		20000,
		18000,
		16000,
		14000,
		12000,
		10000,
		8000,
		6640,
		5320,
		4000
	};

	private int[] goldSProd = new int[]
	{
		5000,
		5000,
		5000,
		5000,
		5000,
		5000,
		5000,
		5000,
		5000,
		5000
	};

	private int[] goldSPoku = new int[]
	{
		25000,
		22500,
		20000,
		17500,
		15000,
		12500,
		10000,
		8300,
		6650,
		5000
	};

	private int[] diamondSProd = new int[]
	{
		2000,
		2000,
		2000,
		2000,
		2000,
		2000,
		2000,
		2000,
		2000,
		2000
	};

	private int[] diamondSPoku = new int[]
	{
		10000,
		9000,
		8000,
		7000,
		6000,
		5000,
		4000,
		3320,
		2660,
		2000
	};

	private int[] ringSProd = new int[]
	{
		8000,
		8000,
		8000,
		8000,
		8000,
		8000,
		8000,
		8000,
		8000,
		8000
	};

	private int[] ringSPoku = new int[]
	{
		40000,
		36000,
		32000,
		28000,
		24000,
		20000,
		16000,
		13280,
		10640,
		8000
	};

	private int[] eatSProd = new int[]
	{
		140,
		140,
		140,
		140,
		140,
		140,
		140,
		140,
		140,
		140
	};

	private int[] eatSPoku = new int[]
	{
		700,
		630,
		560,
		490,
		420,
		350,
		280,
		230,
		185,
		140
	};

	/// <summary>
	/// Prefab cloned by CreateCollectionRes once per completed exchange.
	/// </summary>
	public CollectedRes collectedRes;

	/// <summary>
	/// Source of the localized strings; this class uses indexes 0 to 9 of forMenuMarketTXT and
	/// index 14 of forMenuBuildingTXT.
	/// </summary>
	public FontMainMap fontMainMap;

	/// <summary>
	/// Shows the trade window for the current selection. It must run after both IDs are set and
	/// before UpdateResExchange or ResExchange, because only here is RatioNum called with saving
	/// on, which sets the ratioNum and revert those two methods multiply by.
	/// </summary>
	public void OpenMenu()
	{
		this.menu.SetActive(true);
		this.namesM.text = this.fontMainMap.forMenuBuildingTXT[14];
		this.discr1.text = this.fontMainMap.forMenuMarketTXT[0];
		this.discrSale.text = this.fontMainMap.forMenuMarketTXT[1];
		this.discrBuy.text = this.fontMainMap.forMenuMarketTXT[2];

		// With no resource chosen on a side, that side shows the placeholder text instead of an
		// icon.
		if (this.IDresChangeSale == 0)
		{
			this.resSale.gameObject.SetActive(false);
			this.textSale.gameObject.SetActive(true);
			this.textSale.text = this.fontMainMap.forMenuMarketTXT[3];
		}
		else
		{
			this.resSale.gameObject.SetActive(true);
			this.textSale.gameObject.SetActive(false);
			// ResSetSprite also resets the shown amount on that side to "0".
			this.ResSetSprite(this.IDresChangeSale, this.resSale, this.resNumSale);
		}

		if (this.IDresChangeBuy == 0)
		{
			this.resBuy.gameObject.SetActive(false);
			this.textBuy.gameObject.SetActive(true);
			this.textBuy.text = this.fontMainMap.forMenuMarketTXT[3];
		}
		else
		{
			this.resBuy.gameObject.SetActive(true);
			this.textBuy.gameObject.SetActive(false);
			this.ResSetSprite(this.IDresChangeBuy, this.resBuy, this.resNumBuy);
		}

		// A rate exists only when both sides are chosen and differ. Otherwise all three buttons
		// are dimmed, and ratioNum and revert keep whatever they held before.
		if (this.IDresChangeSale != 0 && this.IDresChangeBuy != 0)
		{
			if (this.IDresChangeSale == this.IDresChangeBuy)
			{
				this.discrRatio.text = "-";
				this.ButColorAccess(false, false, false);
			}
			else
			{
				// Passing true stores ratioNum and revert. With the amount still at 0, only plus
				// is enabled.
				this.discrRatio.text = this.RatioNum(this.IDresChangeBuy, true);
				this.ButColorAccess(false, true, false);
			}
		}
		else
		{
			this.discrRatio.text = "-";
			this.ButColorAccess(false, false, false);
		}

		this.butTextExchange.text = this.fontMainMap.forMenuMarketTXT[4];
		this.butTextCancel.text = this.fontMainMap.forMenuMarketTXT[5];
	}

	/// <summary>
	/// Refreshes both amount labels from resForBuy and the stored rate, then compares the cost with
	/// the player's stock of the given resource to colour the give label and set the buttons.
	/// </summary>
	public void UpdateResExchange()
	{
		if (!this.revert)
		{
			// Not reverted: resForBuy is received and resForBuy * ratioNum is given, so ratio 6
			// with resForBuy 3 shows 3 received and 18 given.
			this.resNumBuy.text = string.Empty + this.resForBuy;
			this.resNumSale.text = string.Empty + this.resForBuy * this.ratioNum;
		}
		else
		{
			this.resNumBuy.text = string.Empty + this.resForBuy * this.ratioNum;
			this.resNumSale.text = string.Empty + this.resForBuy;
		}

		// Stock of the resource being given. It stays 0 when IDresChangeSale is outside 1 to 16,
		// so any positive cost then reads as unaffordable.
		int resHave = 0;
		switch (this.IDresChangeSale)
		{
		case 1:
			resHave = DATA.resLog;
			break;
		case 2:
			resHave = DATA.resStone;
			break;
		case 3:
			resHave = DATA.resClay;
			break;
		case 4:
			resHave = DATA.resMetalOre;
			break;
		case 5:
			resHave = DATA.resCoal;
			break;
		case 6:
			resHave = DATA.resGoldOre;
			break;
		case 7:
			resHave = DATA.resGrain;
			break;
		case 8:
			resHave = DATA.resFlour;
			break;
		case 9:
			resHave = DATA.resLumber;
			break;
		case 10:
			resHave = DATA.resBlock;
			break;
		case 11:
			resHave = DATA.resClayware;
			break;
		case 12:
			resHave = DATA.resMetal;
			break;
		case 13:
			resHave = DATA.resGold;
			break;
		case 14:
			resHave = DATA.resDiamond;
			break;
		case 15:
			resHave = DATA.resRing;
			break;
		case 16:
			resHave = DATA.resFood;
			break;
		}
		if (!this.revert)
		{
			// Affordable: the give label keeps the gold tint and plus stays on. Exchange and minus
			// are enabled only when resForBuy is above 0.
			if (this.resForBuy * this.ratioNum <= resHave)
			{
				if (this.resForBuy > 0)
				{
					this.resNumSale.color = new Color(1f, 0.89f, 0.58f, 1f);
					this.ButColorAccess(true, true, true);
				}
				else
				{
					this.resNumSale.color = new Color(1f, 0.89f, 0.58f, 1f);
					this.ButColorAccess(false, true, false);
				}
			}
			else
			{
				// Unaffordable: the label turns red and exchange and plus are disabled, while
				// minus stays on so the amount can be stepped back down.
				this.resNumSale.color = new Color(1f, 0.06f, 0.06f, 1f);
				this.ButColorAccess(false, false, true);
			}
		}
		else if (this.resForBuy <= resHave)
		{
			// Reverted and within stock: resForBuy is what is given, so it alone is compared with
			// the stock. For example, 2 rings at a 1/57 rate need 2 in stock and yield 114.
			if (this.resForBuy * this.ratioNum > 0)
			{
				this.resNumSale.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.ButColorAccess(true, true, true);
			}
			else
			{
				this.resNumSale.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.ButColorAccess(false, true, false);
			}
		}
		else
		{
			// Reverted and short of stock: the same red label and button state as the unaffordable
			// non-reverted case.
			this.resNumSale.color = new Color(1f, 0.06f, 0.06f, 1f);
			this.ButColorAccess(false, false, true);
		}
	}

	/// <summary>
	/// Activates the pick list and fills it for the side named by IDsaleOrBuy.
	/// </summary>
	public void OpenResMenu()
	{
		this.menuRes.SetActive(true);
		switch (this.IDsaleOrBuy)
		{
		case 1:
			this.namesR.text = this.fontMainMap.forMenuMarketTXT[6];
			// Give list: rows 0 to 15 fill resAccess, and each row shows the player's current
			// stock of that resource.
			this.ResSetSale(0, this.butWood, this.numWood, DATA.resLog);
			this.ResSetSale(1, this.butStone, this.numStone, DATA.resStone);
			this.ResSetSale(2, this.butGlina, this.numGlina, DATA.resClay);
			this.ResSetSale(3, this.butMetalOre, this.numMetalOre, DATA.resMetalOre);
			this.ResSetSale(4, this.butUgol, this.numUgol, DATA.resCoal);
			this.ResSetSale(5, this.butGoldOre, this.numGoldOre, DATA.resGoldOre);
			this.ResSetSale(6, this.butZerno, this.numZerno, DATA.resGrain);
			this.ResSetSale(7, this.butMuka, this.numMuka, DATA.resFlour);
			this.ResSetSale(8, this.butDoski, this.numDoski, DATA.resLumber);
			this.ResSetSale(9, this.butBlock, this.numBlock, DATA.resBlock);
			this.ResSetSale(10, this.butPosuda, this.numPosuda, DATA.resClayware);
			this.ResSetSale(11, this.butMetal, this.numMetal, DATA.resMetal);
			this.ResSetSale(12, this.butGlod, this.numGlod, DATA.resGold);
			this.ResSetSale(13, this.butDiamond, this.numDiamond, DATA.resDiamond);
			this.ResSetSale(14, this.butRing, this.numRing, DATA.resRing);
			this.ResSetSale(15, this.butEat, this.numEat, DATA.resFood);
			return;
		case 2:
			this.namesR.text = this.fontMainMap.forMenuMarketTXT[7];
			// Receive list: each row shows its rate against the chosen give resource, without
			// storing ratioNum or revert.
			this.ResRatioNum(this.butWood, this.numWood, 1);
			this.ResRatioNum(this.butStone, this.numStone, 2);
			this.ResRatioNum(this.butGlina, this.numGlina, 3);
			this.ResRatioNum(this.butMetalOre, this.numMetalOre, 4);
			this.ResRatioNum(this.butUgol, this.numUgol, 5);
			this.ResRatioNum(this.butGoldOre, this.numGoldOre, 6);
			this.ResRatioNum(this.butZerno, this.numZerno, 7);
			this.ResRatioNum(this.butMuka, this.numMuka, 8);
			this.ResRatioNum(this.butDoski, this.numDoski, 9);
			this.ResRatioNum(this.butBlock, this.numBlock, 10);
			this.ResRatioNum(this.butPosuda, this.numPosuda, 11);
			this.ResRatioNum(this.butMetal, this.numMetal, 12);
			this.ResRatioNum(this.butGlod, this.numGlod, 13);
			this.ResRatioNum(this.butDiamond, this.numDiamond, 14);
			this.ResRatioNum(this.butRing, this.numRing, 15);
			this.ResRatioNum(this.butEat, this.numEat, 16);
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Sets the slot icon for a resource ID from 1 to 16 and resets its amount label to "0"; any
	/// other ID leaves both unchanged.
	/// </summary>
	private void ResSetSprite(byte resID, SpriteRenderer res, TextMesh num)
	{
		switch (resID)
		{
		case 1:
			res.sprite = this.brevna;
			num.text = "0";
			return;
		case 2:
			res.sprite = this.kamni;
			num.text = "0";
			return;
		case 3:
			res.sprite = this.glina;
			num.text = "0";
			return;
		case 4:
			res.sprite = this.metalOre;
			num.text = "0";
			return;
		case 5:
			res.sprite = this.ugol;
			num.text = "0";
			return;
		case 6:
			res.sprite = this.goldOre;
			num.text = "0";
			return;
		case 7:
			res.sprite = this.zerno;
			num.text = "0";
			return;
		case 8:
			res.sprite = this.muka;
			num.text = "0";
			return;
		case 9:
			res.sprite = this.doski;
			num.text = "0";
			return;
		case 10:
			res.sprite = this.stone;
			num.text = "0";
			return;
		case 11:
			res.sprite = this.posuda;
			num.text = "0";
			return;
		case 12:
			res.sprite = this.metal;
			num.text = "0";
			return;
		case 13:
			res.sprite = this.gold;
			num.text = "0";
			return;
		case 14:
			res.sprite = this.diamond;
			num.text = "0";
			return;
		case 15:
			res.sprite = this.ring;
			num.text = "0";
			return;
		case 16:
			res.sprite = this.food;
			num.text = "0";
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// resMassive is the 0-based row index, one less than the resource ID, and must be 0 to 15 to
	/// fit resAccess. Zero stock fades the button to alpha 0.16 and marks the row unavailable.
	/// </summary>
	private void ResSetSale(byte resMassive, SpriteRenderer res, TextMesh num, int costRes)
	{
		if (costRes == 0)
		{
			res.color = new Color(1f, 1f, 1f, 0.16f);
			num.text = "0";
			this.resAccess[(int)resMassive] = false;
		}
		else
		{
			res.color = new Color(1f, 1f, 1f, 1f);
			num.text = string.Empty + costRes;
			this.resAccess[(int)resMassive] = true;
		}
	}

	/// <summary>
	/// Receive-list row at full opacity. It shows "-" when no give resource is chosen, which also
	/// keeps RatioNum from running with a zero give value, or when the row is the give resource
	/// itself.
	/// </summary>
	private void ResRatioNum(SpriteRenderer res, TextMesh num, byte IDres)
	{
		res.color = new Color(1f, 1f, 1f, 1f);
		if (this.IDresChangeSale == 0)
		{
			num.text = "-";
		}
		else if (IDres == this.IDresChangeSale)
		{
			num.text = "-";
		}
		else
		{
			num.text = this.RatioNum(IDres, false);
		}
	}

	/// <summary>
	/// Computes the rate between the chosen give resource and IDres at the current market level.
	/// num is the give resource's SProd value and num2 is IDres's SPoku value; the larger is
	/// divided by the smaller as a float and truncated. saveRatioNum decides whether the result
	/// also becomes ratioNum and revert.
	/// </summary>
	private string RatioNum(byte IDres, bool saveRatioNum)
	{
		string result = string.Empty;
		int num = 0;
		int num2 = 0;
		switch (this.IDresChangeSale)
		{
		case 1:
			num = this.woodSProd[DATA.build_rinok - 1];
			break;
		case 2:
			num = this.stoneSProd[DATA.build_rinok - 1];
			break;
		case 3:
			num = this.glinaSProd[DATA.build_rinok - 1];
			break;
		case 4:
			num = this.metalOreSProd[DATA.build_rinok - 1];
			break;
		case 5:
			num = this.ugolSProd[DATA.build_rinok - 1];
			break;
		case 6:
			num = this.goldOreSProd[DATA.build_rinok - 1];
			break;
		case 7:
			num = this.zernoSProd[DATA.build_rinok - 1];
			break;
		case 8:
			num = this.mukaSProd[DATA.build_rinok - 1];
			break;
		case 9:
			num = this.doskiSProd[DATA.build_rinok - 1];
			break;
		case 10:
			num = this.blockSProd[DATA.build_rinok - 1];
			break;
		case 11:
			num = this.posudaSProd[DATA.build_rinok - 1];
			break;
		case 12:
			num = this.metalSProd[DATA.build_rinok - 1];
			break;
		case 13:
			num = this.goldSProd[DATA.build_rinok - 1];
			break;
		case 14:
			num = this.diamondSProd[DATA.build_rinok - 1];
			break;
		case 15:
			num = this.ringSProd[DATA.build_rinok - 1];
			break;
		case 16:
			num = this.eatSProd[DATA.build_rinok - 1];
			break;
		}
		switch (IDres)
		{
		case 1:
			num2 = this.woodSPoku[DATA.build_rinok - 1];
			break;
		case 2:
			num2 = this.stoneSPoku[DATA.build_rinok - 1];
			break;
		case 3:
			num2 = this.glinaSPoku[DATA.build_rinok - 1];
			break;
		case 4:
			num2 = this.metalOreSPoku[DATA.build_rinok - 1];
			break;
		case 5:
			num2 = this.ugolSPoku[DATA.build_rinok - 1];
			break;
		case 6:
			num2 = this.goldOreSPoku[DATA.build_rinok - 1];
			break;
		case 7:
			num2 = this.zernoSPoku[DATA.build_rinok - 1];
			break;
		case 8:
			num2 = this.mukaSPoku[DATA.build_rinok - 1];
			break;
		case 9:
			num2 = this.doskiSPoku[DATA.build_rinok - 1];
			break;
		case 10:
			num2 = this.blockSPoku[DATA.build_rinok - 1];
			break;
		case 11:
			num2 = this.posudaSPoku[DATA.build_rinok - 1];
			break;
		case 12:
			num2 = this.metalSPoku[DATA.build_rinok - 1];
			break;
		case 13:
			num2 = this.goldSPoku[DATA.build_rinok - 1];
			break;
		case 14:
			num2 = this.diamondSPoku[DATA.build_rinok - 1];
			break;
		case 15:
			num2 = this.ringSPoku[DATA.build_rinok - 1];
			break;
		case 16:
			num2 = this.eatSPoku[DATA.build_rinok - 1];
			break;
		}
		// Receiving costs at least as much as giving, so the text is "N/1" with revert false. For
		// example, giving ring (8000) for stone at level 1 (900) would take this other branch,
		// while giving wood (140) for stone (900) gives "6/1". With both prices non-zero, either
		// branch yields at least 1.
		if (num2 >= num)
		{
			result = (int)((float)num2 * 1f / ((float)num * 1f)) + "/1";
			if (saveRatioNum)
			{
				this.ratioNum = (int)((float)num2 * 1f / ((float)num * 1f));
				this.revert = false;
			}
		}
		else
		{
			// Giving is worth more, so the text is "1/N" with revert true. For example, at level
			// 10, giving ring (8000) to receive wood (140) gives 57.14, shown as "1/57", so 57
			// wood per ring.
			result = "1/" + (int)((float)num * 1f / ((float)num2 * 1f));
			if (saveRatioNum)
			{
				this.ratioNum = (int)((float)num * 1f / ((float)num2 * 1f));
				this.revert = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Hides the trade window, the pick list and the description panel. resForBuy is always
	/// cleared; the selection and stored rate are cleared only when resetSetRes is true.
	/// </summary>
	public void CloseWindows(bool resetSetRes)
	{
		this.menu.SetActive(false);
		this.menuRes.SetActive(false);
		this.discriptionNoBuild.SetActive(false);
		if (resetSetRes)
		{
			this.IDsaleOrBuy = 0;
			this.IDresChangeSale = 0;
			this.IDresChangeBuy = 0;
			this.ratioNum = 0;
			this.revert = false;
		}
		this.resForBuy = 0;
	}

	/// <summary>
	/// Sets each button to full opacity or alpha 0.5 and records the matching access flag; the
	/// exchange label is dimmed together with its button.
	/// </summary>
	public void ButColorAccess(bool exchange, bool plus, bool minus)
	{
		if (exchange)
		{
			this.butExchange.color = new Color(1f, 1f, 1f, 1f);
			this.butTextExchange.color = new Color(1f, 0.89f, 0.58f, 1f);
			this.accessExchange = true;
		}
		else
		{
			this.butExchange.color = new Color(1f, 1f, 1f, 0.5f);
			this.butTextExchange.color = new Color(1f, 0.89f, 0.58f, 0.5f);
			this.accessExchange = false;
		}
		if (plus)
		{
			this.butPlus.color = new Color(1f, 1f, 1f, 1f);
			this.accessPlus = true;
		}
		else
		{
			this.butPlus.color = new Color(1f, 1f, 1f, 0.5f);
			this.accessPlus = false;
		}
		if (minus)
		{
			this.butMinus.color = new Color(1f, 1f, 1f, 1f);
			this.accessMinus = true;
		}
		else
		{
			this.butMinus.color = new Color(1f, 1f, 1f, 0.5f);
			this.accessMinus = false;
		}
	}

	/// <summary>
	/// Carries out the trade using the stored resForBuy, ratioNum and revert, with no stock test of
	/// its own; affordability is reflected in accessExchange from UpdateResExchange. The given
	/// resource is reduced and reported as quest progress with 120 + its ID, the received one is
	/// increased and reported with 100 + its ID, and StatisticGame gets the amount received.
	/// </summary>
	public void ResExchange()
	{
		if (!this.revert)
		{
			// Not reverted: give resForBuy * ratioNum and receive resForBuy. For example, ratio 6
			// with resForBuy 3 takes 18 of the given resource and adds 3 of the received one.
			switch (this.IDresChangeSale)
			{
			case 1:
				DATA.resLog -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(121, this.resForBuy * this.ratioNum);
				break;
			case 2:
				DATA.resStone -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(122, this.resForBuy * this.ratioNum);
				break;
			case 3:
				DATA.resClay -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(123, this.resForBuy * this.ratioNum);
				break;
			case 4:
				DATA.resMetalOre -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(124, this.resForBuy * this.ratioNum);
				break;
			case 5:
				DATA.resCoal -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(125, this.resForBuy * this.ratioNum);
				break;
			case 6:
				DATA.resGoldOre -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(126, this.resForBuy * this.ratioNum);
				break;
			case 7:
				DATA.resGrain -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(127, this.resForBuy * this.ratioNum);
				break;
			case 8:
				DATA.resFlour -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(128, this.resForBuy * this.ratioNum);
				break;
			case 9:
				DATA.resLumber -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(129, this.resForBuy * this.ratioNum);
				break;
			case 10:
				DATA.resBlock -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(130, this.resForBuy * this.ratioNum);
				break;
			case 11:
				DATA.resClayware -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(131, this.resForBuy * this.ratioNum);
				break;
			case 12:
				DATA.resMetal -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(132, this.resForBuy * this.ratioNum);
				break;
			case 13:
				DATA.resGold -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(133, this.resForBuy * this.ratioNum);
				break;
			case 14:
				DATA.resDiamond -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(134, this.resForBuy * this.ratioNum);
				break;
			case 15:
				DATA.resRing -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(135, this.resForBuy * this.ratioNum);
				break;
			case 16:
				DATA.resFood -= this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(136, this.resForBuy * this.ratioNum);
				break;
			}
			switch (this.IDresChangeBuy)
			{
			case 1:
				DATA.resLog += this.resForBuy;
				this.questionsMenu.AddProgressQuest(101, this.resForBuy);
				break;
			case 2:
				DATA.resStone += this.resForBuy;
				this.questionsMenu.AddProgressQuest(102, this.resForBuy);
				break;
			case 3:
				DATA.resClay += this.resForBuy;
				this.questionsMenu.AddProgressQuest(103, this.resForBuy);
				break;
			case 4:
				DATA.resMetalOre += this.resForBuy;
				this.questionsMenu.AddProgressQuest(104, this.resForBuy);
				break;
			case 5:
				DATA.resCoal += this.resForBuy;
				this.questionsMenu.AddProgressQuest(105, this.resForBuy);
				break;
			case 6:
				DATA.resGoldOre += this.resForBuy;
				this.questionsMenu.AddProgressQuest(106, this.resForBuy);
				break;
			case 7:
				DATA.resGrain += this.resForBuy;
				this.questionsMenu.AddProgressQuest(107, this.resForBuy);
				break;
			case 8:
				DATA.resFlour += this.resForBuy;
				this.questionsMenu.AddProgressQuest(108, this.resForBuy);
				break;
			case 9:
				DATA.resLumber += this.resForBuy;
				this.questionsMenu.AddProgressQuest(109, this.resForBuy);
				break;
			case 10:
				DATA.resBlock += this.resForBuy;
				this.questionsMenu.AddProgressQuest(110, this.resForBuy);
				break;
			case 11:
				DATA.resClayware += this.resForBuy;
				this.questionsMenu.AddProgressQuest(111, this.resForBuy);
				break;
			case 12:
				DATA.resMetal += this.resForBuy;
				this.questionsMenu.AddProgressQuest(112, this.resForBuy);
				break;
			case 13:
				DATA.resGold += this.resForBuy;
				this.questionsMenu.AddProgressQuest(113, this.resForBuy);
				break;
			case 14:
				DATA.resDiamond += this.resForBuy;
				this.questionsMenu.AddProgressQuest(114, this.resForBuy);
				break;
			case 15:
				DATA.resRing += this.resForBuy;
				this.questionsMenu.AddProgressQuest(115, this.resForBuy);
				break;
			case 16:
				DATA.resFood += this.resForBuy;
				this.questionsMenu.AddProgressQuest(116, this.resForBuy);
				break;
			}
			StatisticGame.AddMarketRes(this.resForBuy);
		}
		else
		{
			// Reverted: give resForBuy and receive resForBuy * ratioNum, so the statistics below
			// count the multiplied amount.
			switch (this.IDresChangeSale)
			{
			case 1:
				DATA.resLog -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(121, this.resForBuy);
				break;
			case 2:
				DATA.resStone -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(122, this.resForBuy);
				break;
			case 3:
				DATA.resClay -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(123, this.resForBuy);
				break;
			case 4:
				DATA.resMetalOre -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(124, this.resForBuy);
				break;
			case 5:
				DATA.resCoal -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(125, this.resForBuy);
				break;
			case 6:
				DATA.resGoldOre -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(126, this.resForBuy);
				break;
			case 7:
				DATA.resGrain -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(127, this.resForBuy);
				break;
			case 8:
				DATA.resFlour -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(128, this.resForBuy);
				break;
			case 9:
				DATA.resLumber -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(129, this.resForBuy);
				break;
			case 10:
				DATA.resBlock -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(130, this.resForBuy);
				break;
			case 11:
				DATA.resClayware -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(131, this.resForBuy);
				break;
			case 12:
				DATA.resMetal -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(132, this.resForBuy);
				break;
			case 13:
				DATA.resGold -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(133, this.resForBuy);
				break;
			case 14:
				DATA.resDiamond -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(134, this.resForBuy);
				break;
			case 15:
				DATA.resRing -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(135, this.resForBuy);
				break;
			case 16:
				DATA.resFood -= this.resForBuy;
				this.questionsMenu.AddProgressQuest(136, this.resForBuy);
				break;
			}
			switch (this.IDresChangeBuy)
			{
			case 1:
				DATA.resLog += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(101, this.resForBuy * this.ratioNum);
				break;
			case 2:
				DATA.resStone += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(102, this.resForBuy * this.ratioNum);
				break;
			case 3:
				DATA.resClay += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(103, this.resForBuy * this.ratioNum);
				break;
			case 4:
				DATA.resMetalOre += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(104, this.resForBuy * this.ratioNum);
				break;
			case 5:
				DATA.resCoal += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(105, this.resForBuy * this.ratioNum);
				break;
			case 6:
				DATA.resGoldOre += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(106, this.resForBuy * this.ratioNum);
				break;
			case 7:
				DATA.resGrain += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(107, this.resForBuy * this.ratioNum);
				break;
			case 8:
				DATA.resFlour += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(108, this.resForBuy * this.ratioNum);
				break;
			case 9:
				DATA.resLumber += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(109, this.resForBuy * this.ratioNum);
				break;
			case 10:
				DATA.resBlock += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(110, this.resForBuy * this.ratioNum);
				break;
			case 11:
				DATA.resClayware += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(111, this.resForBuy * this.ratioNum);
				break;
			case 12:
				DATA.resMetal += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(112, this.resForBuy * this.ratioNum);
				break;
			case 13:
				DATA.resGold += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(113, this.resForBuy * this.ratioNum);
				break;
			case 14:
				DATA.resDiamond += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(114, this.resForBuy * this.ratioNum);
				break;
			case 15:
				DATA.resRing += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(115, this.resForBuy * this.ratioNum);
				break;
			case 16:
				DATA.resFood += this.resForBuy * this.ratioNum;
				this.questionsMenu.AddProgressQuest(116, this.resForBuy * this.ratioNum);
				break;
			}
			StatisticGame.AddMarketRes(this.resForBuy * this.ratioNum);
		}
		// The popup shows the amount received, with the receive ID translated into the popup's own
		// icon numbering.
		if (!this.revert)
		{
			this.CreateCollectionRes(this.ResIDCorrectForCRU(), this.resForBuy);
		}
		else
		{
			this.CreateCollectionRes(this.ResIDCorrectForCRU(), this.resForBuy * this.ratioNum);
		}
		// Returns the amount, labels and buttons to the zero state with only plus active, keeps
		// the chosen pair for further trades, then persists the new stock through
		// DATA.SaveResources.
		this.resForBuy = 0;
		this.ResSetSprite(this.IDresChangeSale, this.resSale, this.resNumSale);
		this.ResSetSprite(this.IDresChangeBuy, this.resBuy, this.resNumBuy);
		this.ButColorAccess(false, true, false);
		DATA.SaveResources();
	}

	/// <summary>
	/// Spawns a copy of the collectedRes prefab as a child of the trade window, showing "+cost" and
	/// the icon for IDMaterial. IDMaterial follows the numbering produced by ResIDCorrectForCRU;
	/// values with no case, including 0 and 8, keep the prefab's icon.
	/// </summary>
	public void CreateCollectionRes(byte IDMaterial, int cost)
	{
		CollectedRes collectedRes = UnityEngine.Object.Instantiate<CollectedRes>(this.collectedRes, Vector3.zero, Quaternion.identity);
		collectedRes.transform.parent = this.menu.gameObject.transform;
		switch (IDMaterial)
		{
		case 1:
			collectedRes.icon.sprite = this.stone;
			break;
		case 2:
			collectedRes.icon.sprite = this.doski;
			break;
		case 3:
			collectedRes.icon.sprite = this.metal;
			break;
		case 4:
			collectedRes.icon.sprite = this.gold;
			break;
		case 5:
			collectedRes.icon.sprite = this.posuda;
			break;
		case 6:
			collectedRes.icon.sprite = this.ring;
			break;
		case 7:
			collectedRes.icon.sprite = this.muka;
			break;
		case 9:
			collectedRes.icon.sprite = this.food;
			break;
		case 10:
			collectedRes.icon.sprite = this.brevna;
			break;
		case 11:
			collectedRes.icon.sprite = this.kamni;
			break;
		case 12:
			collectedRes.icon.sprite = this.ugol;
			break;
		case 13:
			collectedRes.icon.sprite = this.metalOre;
			break;
		case 14:
			collectedRes.icon.sprite = this.goldOre;
			break;
		case 15:
			collectedRes.icon.sprite = this.glina;
			break;
		case 16:
			collectedRes.icon.sprite = this.zerno;
			break;
		case 17:
			collectedRes.icon.sprite = this.diamond;
			break;
		}
		collectedRes.number.text = "+" + cost;
		float num = 0f;
		float x = 0f;
		float num2 = 0f;
		// Label, glow and pos offsets step with the digit count of cost so that longer numbers
		// shift left; for example, cost 57 puts the number at x -0.18, the glow at 0.5 and pos at
		// (1.17, 4.6). Costs of 10000 or more match no branch and keep all three offsets at 0.
		if (cost < 10)
		{
			num = 0f;
			x = 0.6f;
			num2 = 0.5f;
		}
		else if (cost < 100)
		{
			num = -0.18f;
			x = 0.5f;
			num2 = 0.4f;
		}
		else if (cost < 1000)
		{
			num = -0.36f;
			x = 0.4f;
			num2 = 0.3f;
		}
		else if (cost < 10000)
		{
			num = -0.54f;
			x = 0.3f;
			num2 = 0.2f;
		}
		collectedRes.number.transform.localPosition = new Vector3(num, 0.26f, 2f);
		collectedRes.glow.transform.localPosition = new Vector3(x, -0.03f, 2f);
		collectedRes.pos = new Vector2(1.57f - num2, 4.6f);
		collectedRes.gameObject.SetActive(true);
	}

	/// <summary>
	/// Translates IDresChangeBuy (1 to 16) into CreateCollectionRes's icon numbering, for example 1
	/// to 10 and 10 to 1. No market ID maps to 8, and an unset or out-of-range ID returns 0.
	/// </summary>
	public byte ResIDCorrectForCRU()
	{
		byte result = 0;
		switch (this.IDresChangeBuy)
		{
		case 1:
			result = 10;
			break;
		case 2:
			result = 11;
			break;
		case 3:
			result = 15;
			break;
		case 4:
			result = 13;
			break;
		case 5:
			result = 12;
			break;
		case 6:
			result = 14;
			break;
		case 7:
			result = 16;
			break;
		case 8:
			result = 7;
			break;
		case 9:
			result = 2;
			break;
		case 10:
			result = 1;
			break;
		case 11:
			result = 5;
			break;
		case 12:
			result = 3;
			break;
		case 13:
			result = 4;
			break;
		case 14:
			result = 17;
			break;
		case 15:
			result = 6;
			break;
		case 16:
			result = 9;
			break;
		}
		return result;
	}

	/// <summary>
	/// Shows or hides the panel used in place of the trade window. The texts are filled whether or
	/// not the panel is active, and dragonAttack only selects description string 9 instead of 8.
	/// </summary>
	public void OpenDiscriptionMenu(bool active, bool dragonAttack)
	{
		this.discriptionNoBuild.SetActive(active);
		if (!dragonAttack)
		{
			this.discrNM.text = this.fontMainMap.forMenuMarketTXT[8];
			this.nameNM.text = this.fontMainMap.forMenuBuildingTXT[14];
			this.buttonTextNM.text = this.fontMainMap.forMenuMarketTXT[5];
			return;
		}
		this.discrNM.text = this.fontMainMap.forMenuMarketTXT[9];
		this.nameNM.text = this.fontMainMap.forMenuBuildingTXT[14];
		this.buttonTextNM.text = this.fontMainMap.forMenuMarketTXT[5];
	}
}
