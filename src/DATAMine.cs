/*
 * Loads the saved game state from PlayerPrefs into static fields when the scene starts, so other
 * components can read and change it without holding a reference. Most records are colon-separated
 * strings whose field positions must match between Awake and the Save methods. The Save methods
 * write the statics back in the same layouts. GetWorkSeconds and SaveDate keep a saved second
 * count, so the seconds elapsed since the last save can be measured. AddAltarTime edits two
 * building records in place and copies every other field through as it was read.
 */
using UnityEngine;
using System;

public class DATAMine : MonoBehaviour {

	/// <summary>
	/// Indexed by the stored language value, so it needs one sprite for each value that
	/// OptionsLanguage can hold.
	/// </summary>
	public Sprite[] languageSprite;
	public SpriteRenderer pickLoad;

	// control resource
	public static int resLog, resStone, resClay, resMetalOre, resCoal, resGoldOre, resGrain, resFlour, resLumber, resBlock, resClayware, 
					 resMetal, resGold, resDiamond, resRing, resFood, resCoins, resCountStart, resCountResult, expCountResult;
		
	//Altar build
	//			Production
	public static byte build_kuznica, build_kladoiskatel, build_pole, build_geolog,
					   //Upgrare
					   prodUpgrAltar;
	//hpTool/opening tool
	public static int itemKirkaStrenght, itemLopataStrenght, itemToporStrenght, itemKosaStrenght;
	//itemAltar
	public static byte itemKirka, itemLopata, itemTopor, itemKosa;
	//Item
	//			time
	public static float 	secondWork_M = 0, timeItemKirka, timeItemLopata, timeItemTopor, timeItemKosa;
	//Upgrade Item
	public static byte prodUpgrKirka, prodUpgrLopata, prodUpgrTopor, prodUpgrKosa;
	/// <summary>
	/// Both are filled at the end of Awake; language holds the same value that is passed to the
	/// font components.
	/// </summary>
	public static byte 	CurrentSceneID,	language;									// 0 -  eng; 1 - ru;
	/// <summary>
	/// Awake always sets this to true; DiscriptionMine clears it once the tutorial is done or the
	/// player reaches its play step.
	/// </summary>
	public static bool GLOBAL_PAUSE; //pause in game,
	public static int totalSunduk, totalKey;
	
	public FontMine fontMine; //from DATA collect all the text
	public FontMainMap fontMainMap;

//funcs----->
	
	void Awake() {
		//	Language
		fontMine.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		fontMainMap.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run gets language 0, the
		// English texts and the first sprite.
		pickLoad.sprite = languageSprite[PlayerPrefs.GetInt("OptionsLanguage")];
		
		//itemStrenght
		itemKirkaStrenght = PlayerPrefs.GetInt("stabilityPick");
		// Missing keys read as 0; SaveItem writes these four keys back.
		itemLopataStrenght = PlayerPrefs.GetInt("stabilityShovel");
		itemToporStrenght = PlayerPrefs.GetInt("stabilityAxe");
		itemKosaStrenght = PlayerPrefs.GetInt("stabilityScythe");
		
		//itemResource
		int[] splitItemData = new int[14];
		//	split of data and further allocation
		string[] value = PlayerPrefs.GetString("resourseAAccess").Split(':');
		// resourseAAccess holds eight fields in the order log, stone, clay, metal ore, coal, gold
		// ore, grain, flour, as SaveResources writes them. If the key is missing or has fewer
		// fields, the conversions throw and the rest of Awake does not run.
		splitItemData[0] = Convert.ToInt32( value[0] );	// log
		splitItemData[1] = Convert.ToInt32( value[1] );	
		splitItemData[2] = Convert.ToInt32( value[2] );	
		splitItemData[3] = Convert.ToInt32( value[3] );
		splitItemData[4] = Convert.ToInt32( value[4] );	
		splitItemData[5] = Convert.ToInt32( value[5] );	
		splitItemData[6] = Convert.ToInt32( value[6] );	//grain
		splitItemData[7] = Convert.ToInt32( value[7] );	
		
		value = PlayerPrefs.GetString("resoursePAccess").Split(':');
		// Only the first six of the nine resoursePAccess fields are taken here: lumber, block,
		// clayware, metal, gold, diamond.
		splitItemData[8] = Convert.ToInt32( value[0] );	// lumber
		splitItemData[9] = Convert.ToInt32( value[1] );	
		splitItemData[10] = Convert.ToInt32( value[2] );	
		splitItemData[11] = Convert.ToInt32( value[3] );
		splitItemData[12] = Convert.ToInt32( value[4] );	
		splitItemData[13] = Convert.ToInt32( value[5] );	
		
		//	end split - - -transfer global
		resLog =  splitItemData[0];	resStone =  splitItemData[1];	resClay =  splitItemData[2];	resMetalOre =  splitItemData[3];	resCoal =  splitItemData[4];
		resGoldOre =  splitItemData[5];	resGrain =  splitItemData[6];	resFlour =  splitItemData[7];	resLumber =  splitItemData[8];	resBlock =  splitItemData[9];
		resClayware =  splitItemData[10];	resMetal =  splitItemData[11];	resGold =  splitItemData[12];	resDiamond =  splitItemData[13];
		
		// The same key is split a second time to reach fields 6 to 8, which SaveResources writes
		// after diamond.
		value = PlayerPrefs.GetString("resoursePAccess").Split(':'); // Ring, Food, Coins
		resRing = Convert.ToInt32(value[6]);
		resFood = Convert.ToInt32(value[7]);
		resCoins = Convert.ToInt32(value[8]); 
		// Sums only the six mined resources, so with stone 10, clay 5 and the rest 0 it starts at
		// 15.
		resCountStart = resStone + resClay + resCoal + resMetalOre + resGoldOre + resDiamond; //for bonus mode
		
	//extarct
		value = PlayerPrefs.GetString("Extract").Split(':');
		// Extract holds exactly two fields, the resource result first and the experience result
		// second.
		resCountResult = Convert.ToInt32(value[0]);
		expCountResult = Convert.ToInt32(value[1]);
		
		// Public and static, so it can reload tool times and upgrade levels from itemTime outside
		// Awake as well.
		SplitTimeItem();
		
		//itemGrade
		string[] itemSplit = PlayerPrefs.GetString("itemAccess").Split(':');
		// Convert.ToByte throws for text outside 0 to 255, so each of the four itemAccess fields
		// must fit a byte.
		itemKirka = Convert.ToByte(itemSplit[0]);
		itemLopata = Convert.ToByte(itemSplit[1]);
		itemTopor = Convert.ToByte(itemSplit[2]);
		itemKosa = Convert.ToByte(itemSplit[3]);
		
	//Altar build - access for the production of , split data and transfer to global
		value = PlayerPrefs.GetString("buildAccess").Split(':');
		
		// Only positions 2, 6, 8 and 18 of buildAccess are read, so the string needs at least 19
		// fields.
		build_kuznica = Convert.ToByte(value[2]); 		// set - 2 class - kuznica
		build_kladoiskatel = Convert.ToByte(value[6]); 		// set - 6 class - kladoiskatel
		build_geolog = Convert.ToByte(value[8]); 		// set - 8 class - geolog
		build_pole = Convert.ToByte(value[18]); 		// set - 18 class - pole
		
	//sunduk
		value = PlayerPrefs.GetString("NumSundukKey").Split(':');
		// SaveSundukKey writes this same two-field layout, chests first and keys second.
		totalSunduk = Convert.ToInt32(value[0]);
		totalKey = Convert.ToInt32(value[1]);
	
	//optionsLanguage
		language = (byte)PlayerPrefs.GetInt("OptionsLanguage");
		
	//control propperty
		GLOBAL_PAUSE = true;
		
		CurrentSceneID = (byte)PlayerPrefs.GetInt("CurrentSceneID");	//get metrika
	}
	
	//time
	void Update() {
		// Counts up the real seconds while the scene runs; GetWorkSeconds overwrites it with the
		// gap since the last saved stamp.
		secondWork_M += Time.deltaTime;
	}
	
	/// <summary>
	/// itemTime holds four pairs of time and upgrade level, in the order pick, shovel, axe, scythe.
	/// Pick and shovel times are stored in tenths of a second, so a stored 125 becomes 12.5.
	/// </summary>
	public static void SplitTimeItem( ){
		string[] divideItem = PlayerPrefs.GetString("itemTime").Split(':');
		timeItemKirka = Convert.ToInt32(divideItem[0])/10.0f;
		prodUpgrKirka = Convert.ToByte(divideItem[1]);
		
		timeItemLopata = Convert.ToInt32(divideItem[2])/10.0f;
		prodUpgrLopata = Convert.ToByte(divideItem[3]);
			
		// Axe and scythe times are taken as stored, without the division by ten.
		timeItemTopor = Convert.ToInt32(divideItem[4]);
		prodUpgrTopor = Convert.ToByte(divideItem[5]);
				
		timeItemKosa = Convert.ToInt32(divideItem[6]);
		prodUpgrKosa = Convert.ToByte(divideItem[7]);
	}
	
	// save resource
	public static void SaveResources() {
		// Joins the fields with ':' and adds no colon after the last one, so Split gives back the
		// exact counts that Awake indexes.
		string resoursePAccess = string.Empty;
		resoursePAccess += resLog + ":";
		resoursePAccess += resStone + ":";
		resoursePAccess += resClay + ":";
		resoursePAccess += resMetalOre + ":";
		resoursePAccess += resCoal + ":";
		resoursePAccess += resGoldOre + ":";
		resoursePAccess += resGrain + ":";
		resoursePAccess += resFlour;
		PlayerPrefs.SetString("resourseAAccess",resoursePAccess);
		
		resoursePAccess = string.Empty;
		resoursePAccess += resLumber + ":";
		resoursePAccess += resBlock + ":";
		resoursePAccess += resClayware + ":";
		resoursePAccess += resMetal + ":";
		resoursePAccess += resGold + ":";
		resoursePAccess += resDiamond + ":";
		// Ring, food and coins become fields 6 to 8 here, where Awake's second pass over
		// resoursePAccess reads them.
		resoursePAccess += resRing + ":";
		resoursePAccess += resFood + ":";
		resoursePAccess += resCoins;
		PlayerPrefs.SetString("resoursePAccess",resoursePAccess);
	}
	
	//item
	public static void SaveItem(){
		// The same four int keys that Awake reads, followed by the four tool grades in itemAccess
		// order.
		PlayerPrefs.SetInt("stabilityPick", itemKirkaStrenght);
		PlayerPrefs.SetInt("stabilityShovel", itemLopataStrenght);
		PlayerPrefs.SetInt("stabilityAxe", itemToporStrenght);
		PlayerPrefs.SetInt("stabilityScythe", itemKosaStrenght);
		
		string itemResource = string.Empty;
		itemResource += itemKirka + ":";
		itemResource += itemLopata + ":";
		itemResource += itemTopor + ":";
		itemResource += itemKosa;
		PlayerPrefs.SetString("itemAccess", itemResource);
	}
	
	/// <summary>
	/// Writes chests, then keys, as Awake splits them.
	/// </summary>
	public static void SaveSundukKey() {
		string sundukKey = string.Empty;
		sundukKey += totalSunduk + ":";
		sundukKey += totalKey;
		PlayerPrefs.SetString("NumSundukKey", sundukKey);
	}
	
	//save time calculation
	public static void GetWorkSeconds() {
		// long.Parse throws on a missing or empty value, so SaveDate must have run at least once
		// before this is called.
		long secondWork_MOld = long.Parse(PlayerPrefs.GetString("secondDateM"));
		long nowTime = DateTimeToUnixTimeStamp(System.DateTime.Now); 
		// With a stored 1000 and a current 1060, secondWork_M becomes 60.
		secondWork_M = nowTime - secondWork_MOld;
		// Moves the saved stamp to now, so the next call measures only from this point.
		SaveDate();
	}
	
	// save time cook - from oven, add time from match3
	public static void AddAltarTime(int addSeconds) {
		// buildTime is expected to hold thirty fields, and all of them are read back and
		// rewritten. Fewer fields throw; any fields past the thirtieth are left out of the
		// rewritten string.
		string[] divideAltarTime = PlayerPrefs.GetString("buildTime").Split(':');
		int timeX2 = Convert.ToInt32(divideAltarTime[0]);
		int timeX1 = Convert.ToInt32(divideAltarTime[1]);
		int kuznica = Convert.ToInt32(divideAltarTime[2]);
		int sunduk = Convert.ToInt32(divideAltarTime[3]);
		int sunduk2 = Convert.ToInt32(divideAltarTime[4]);
		int sunduk3 = Convert.ToInt32(divideAltarTime[5]);
		int idle = Convert.ToInt32(divideAltarTime[6]);
		int idle1 = Convert.ToInt32(divideAltarTime[7]);
		int kladoiskatel = Convert.ToInt32(divideAltarTime[8]);
		int geolog = Convert.ToInt32(divideAltarTime[9]);
		int kuznica1 = Convert.ToInt32(divideAltarTime[10]);
		int sunduk4 = Convert.ToInt32(divideAltarTime[11]);
		int sunduk5 = Convert.ToInt32(divideAltarTime[12]);
		int sunduk6 = Convert.ToInt32(divideAltarTime[13]);
		int sunduk7 = Convert.ToInt32(divideAltarTime[14]);
		int sunduk8 = Convert.ToInt32(divideAltarTime[15]);
		// This field is stored in tenths of a second, like the pick and shovel times.
		float idle2 = Convert.ToInt32(divideAltarTime[16])/10.0f;
		int kladoiskatel1 = Convert.ToInt32(divideAltarTime[17]);
		int pole = Convert.ToInt32(divideAltarTime[18]);
		int geolog1 = Convert.ToInt32(divideAltarTime[19]);
		int kuznica2 = Convert.ToInt32(divideAltarTime[20]);
		int sunduk9 = Convert.ToInt32(divideAltarTime[21]);
		int sunduk10 = Convert.ToInt32(divideAltarTime[22]);
		int sunduk11 = Convert.ToInt32(divideAltarTime[23]);
		int sunduk12 = Convert.ToInt32(divideAltarTime[24]);
		int sunduk13 = Convert.ToInt32(divideAltarTime[25]);
		int sunduk14 = Convert.ToInt32(divideAltarTime[26]);
		int pole1 = Convert.ToInt32(divideAltarTime[27]);
		int idle3 = Convert.ToInt32(divideAltarTime[28]);
		int idle4 = Convert.ToInt32(divideAltarTime[29]);
		
		string buildTime = string.Empty;
		buildTime += timeX2 + ":";
		buildTime += timeX1 + ":";
		buildTime += kuznica + ":";
		buildTime += sunduk + ":";
		buildTime += sunduk2 + ":";
		buildTime += sunduk3 + ":";
		buildTime += idle + ":";
		buildTime += idle1 + ":";
		buildTime += kladoiskatel + ":";
		buildTime += geolog + ":";
		buildTime += kuznica1 + ":";
		buildTime += sunduk4 + ":";
		buildTime += sunduk5 + ":";
		buildTime += sunduk6 + ":";
		buildTime += sunduk7 + ":";
		buildTime += sunduk8 + ":";
		// The only changed field: a stored 355 (35.5 s) plus 20 seconds gives (35.5+20)*10, so 555
		// is written.
		buildTime += Mathf.RoundToInt((idle2+addSeconds)*10) + ":";
		buildTime += kladoiskatel1 + ":";
		buildTime += pole + ":";
		buildTime += geolog1 + ":";
		buildTime += kuznica2 + ":";
		buildTime += sunduk9 + ":";
		buildTime += sunduk10 + ":";
		buildTime += sunduk11 + ":";
		buildTime += sunduk12 + ":";
		buildTime += sunduk13 + ":";
		buildTime += sunduk14 + ":";
		buildTime += pole1 + ":";
		buildTime += idle3 + ":";
		buildTime += idle4;
		PlayerPrefs.SetString("buildTime", buildTime);
		
		//update time...
		string[] dividemProdUpgrAltar = PlayerPrefs.GetString("buildProdUpgr").Split(':');
		// buildProdUpgr is expected to hold twenty-six fields, and all but position 13 are copied
		// through unchanged.
		byte idle5 = Convert.ToByte(dividemProdUpgrAltar[0]);
		byte sunduk15 = Convert.ToByte(dividemProdUpgrAltar[1]);
		byte sunduk16 = Convert.ToByte(dividemProdUpgrAltar[2]);
		byte sunduk17 = Convert.ToByte(dividemProdUpgrAltar[3]);
		byte sunduk18 = Convert.ToByte(dividemProdUpgrAltar[4]);
		byte kuznica3 = Convert.ToByte(dividemProdUpgrAltar[5]);
		byte kuznica4 = Convert.ToByte(dividemProdUpgrAltar[6]);
		byte idle6 = Convert.ToByte(dividemProdUpgrAltar[7]);
		byte sunduk19 = Convert.ToByte(dividemProdUpgrAltar[8]);
		byte sunduk20 = Convert.ToByte(dividemProdUpgrAltar[9]);
		byte sunduk21 = Convert.ToByte(dividemProdUpgrAltar[10]);
		byte sunduk22 = Convert.ToByte(dividemProdUpgrAltar[11]);
		byte kladoiskatel2 = Convert.ToByte(dividemProdUpgrAltar[12]);
		byte geolog2 = Convert.ToByte(dividemProdUpgrAltar[13]);
		byte kuznica6 = Convert.ToByte(dividemProdUpgrAltar[14]);
		byte kladoiskatel3 = Convert.ToByte(dividemProdUpgrAltar[15]);
		byte pole2 = Convert.ToByte(dividemProdUpgrAltar[16]);
		byte kuznica5 = Convert.ToByte(dividemProdUpgrAltar[17]);
		byte sunduk23 = Convert.ToByte(dividemProdUpgrAltar[18]);
		byte sunduk24 = Convert.ToByte(dividemProdUpgrAltar[19]);
		byte sunduk25 = Convert.ToByte(dividemProdUpgrAltar[20]);
		byte sunduk26 = Convert.ToByte(dividemProdUpgrAltar[21]);
		byte sunduk27 = Convert.ToByte(dividemProdUpgrAltar[22]);
		byte sunduk28 = Convert.ToByte(dividemProdUpgrAltar[23]);
		byte pole3 = Convert.ToByte(dividemProdUpgrAltar[24]);
		byte geolog3 = Convert.ToByte(dividemProdUpgrAltar[25]);
		
		string buildProdUpgr = string.Empty;
		buildProdUpgr += idle5 + ":";
		buildProdUpgr += sunduk15 + ":";
		buildProdUpgr += sunduk16 + ":";
		buildProdUpgr += sunduk17 + ":";
		buildProdUpgr += sunduk18 + ":";
		buildProdUpgr += kuznica3 + ":";
		buildProdUpgr += kuznica4 + ":";
		buildProdUpgr += idle6 + ":";
		buildProdUpgr += sunduk19 + ":";
		buildProdUpgr += sunduk20 + ":";
		buildProdUpgr += sunduk21 + ":";
		buildProdUpgr += sunduk22 + ":";
		buildProdUpgr += kladoiskatel2 + ":";
		// Position 13 is rewritten from its old value: 0 or 1 become 1, and 2 or 3 become 3. For
		// any other value nothing is appended, so that field and its separator are left out.
		switch(geolog2) {
		case 0:
			buildProdUpgr += "1:";
			break;
		case 1:
			buildProdUpgr += "1:";
			break;
		case 2:
			buildProdUpgr += "3:";
			break;
		case 3:
			buildProdUpgr += "3:";
			break;
		}
		buildProdUpgr += kuznica6 + ":";
		buildProdUpgr += kladoiskatel3 + ":";
		buildProdUpgr += pole2 + ":";
		buildProdUpgr += kuznica5 + ":";
		buildProdUpgr += sunduk23 + ":";
		buildProdUpgr += sunduk24 + ":";
		buildProdUpgr += sunduk25 + ":";
		buildProdUpgr += sunduk26 + ":";
		buildProdUpgr += sunduk27 + ":";
		buildProdUpgr += sunduk28 + ":";
		buildProdUpgr += pole3 + ":";
		buildProdUpgr += geolog3;
		PlayerPrefs.SetString("buildProdUpgr", buildProdUpgr);
	}
	
	public static void SaveDate() {
		// The long stamp is kept as a decimal string, and GetWorkSeconds reads it back with
		// long.Parse.
		PlayerPrefs.SetString("secondDateM", string.Empty + DateTimeToUnixTimeStamp(System.DateTime.Now) );
	}
		
	public static long DateTimeToUnixTimeStamp(DateTime date) {
	    // Both dates are compared in the same clock. DateTime.Now is local time, so only
	    // differences between two stamps are meaningful, as in GetWorkSeconds.
	    long span = date.Ticks - new System.DateTime(1970, 1, 1, 0, 0, 0).Ticks;
	    // Integer division drops any part of a second: a span of 900,000,005 ticks gives 90.
	    long time = span / TimeSpan.TicksPerSecond;
	    return time;
	}
}
