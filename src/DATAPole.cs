/*
 * Holds the game's shared state in static fields and moves it to and from PlayerPrefs. Awake sets
 * fonts and the loading picture from the language option. It then parses colon-separated
 * PlayerPrefs strings into resources, item durability and level, forge timers, a few build values
 * and chest and key counts, and records the starting corn plus clay. The static Save methods write
 * the same strings back in the same field order; ControlUI_P's exit fade calls SaveResources and
 * SaveItem before leaving the scene. Elapsed play time lives in secondWork_P, which Update
 * advances every frame and GetWorkSeconds can reset from a stored Unix timestamp.
 */
using UnityEngine;

public class DATAPole : MonoBehaviour {

	//Time Game
	public static float secondWork_P = 0;
	
	//Sprite
	public Sprite[] languageSprite;
	public SpriteRenderer pickLoad;

	//Ресурсы - что момент загрузки
	public static int resLog;
	public static int resStone;
	public static int resClay;
	public static int resMetalOre;
	public static int resCoal;
	public static int resGoldOre;
	public static int resCorn;
	public static int resFlour;

	//Ресурсы редко - Загружается при старте и сохраняется при выходе
	public static int resLumber;
	public static int resBlock;
	public static int resClayware;
	public static int resMetal;
	public static int resGold;
	public static int resDiamond;
	public static int resRing;
	public static int resFood;
	public static int resCoins;

	/// <summary>
	/// resCountStart is corn plus clay at Awake. resCountResult is the net gain that
	/// ControlUI_P.CalculateRes measures against it. Awake zeroes both results.
	/// </summary>
	public static int resCountStart;
	public static int resCountResult;
	public static int expCountResult;

	/// <summary>
	/// The first three values come from fields 2, 6 and 18 of "buildAccess".
	/// </summary>
	public static byte build_kuznica;
	public static byte build_kladoiskatel;
	public static byte build_pole;
	public static byte prodUpgrAltar;

	//Итемы - стойкость
	public static int itemKirkaStrenght;
	public static int itemLopataStrenght;
	public static int itemToporStrenght;
	public static int itemKosaStrenght;

	//Итемы - выбранно
	public static byte itemKirka;
	public static byte itemLopata;
	public static byte itemTopor;
	public static byte itemKosa;

	//Время кузницы
	public static float timeItemKirka;
	public static float timeItemLopata;
	public static float timeItemTopor;
	public static float timeItemKosa;
	public static byte prodUpgrKirka;
	public static byte prodUpgrLopata;
	public static byte prodUpgrTopor;
	public static byte prodUpgrKosa;

	public static byte CurrentSceneID;
	public static byte language;
	/// <summary>
	/// Awake clears this, so each scene load starts unpaused.
	/// </summary>
	public static bool GLOBAL_PAUSE;

	public static int totalSunduk;
	public static int totalKey;

	public FontPole fontPole;
	public FontMainMap fontMainMap;

	/// <summary>
	/// Every parsed key needs at least as many colon-separated fields as the indices read below; a
	/// missing key or short string makes the Convert calls or array indexing throw.
	/// </summary>
	void Awake()
	{
		//Font
		fontPole.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		fontMainMap.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		pickLoad.sprite = languageSprite[PlayerPrefs.GetInt("OptionsLanguage")];

		//Итемы - стойкость
		itemKirkaStrenght 		= PlayerPrefs.GetInt("stabilityPick");
		itemLopataStrenght 		= PlayerPrefs.GetInt("stabilityShovel");
		itemToporStrenght 		= PlayerPrefs.GetInt("stabilityAxe");
		itemKosaStrenght 		= PlayerPrefs.GetInt("stabilityScythe");

		//Ресурсы - что момент загрузки
		string[] arrayRes = PlayerPrefs.GetString("resourseAAccess").Split(':');		 
		resLog				= System.Convert.ToInt32(arrayRes[0]);
		resStone			= System.Convert.ToInt32(arrayRes[1]);
		resClay				= System.Convert.ToInt32(arrayRes[2]);
		resMetalOre			= System.Convert.ToInt32(arrayRes[3]);
		resCoal				= System.Convert.ToInt32(arrayRes[4]);
		resGoldOre			= System.Convert.ToInt32(arrayRes[5]);
		resCorn				= System.Convert.ToInt32(arrayRes[6]);
		resFlour			= System.Convert.ToInt32(arrayRes[7]);

		//Ресурсы редко - Загружается при старте и сохраняется при выходе
		arrayRes = PlayerPrefs.GetString("resoursePAccess").Split(':');
		resLumber			= System.Convert.ToInt32(arrayRes[0]);
		resBlock			= System.Convert.ToInt32(arrayRes[1]);
		resClayware			= System.Convert.ToInt32(arrayRes[2]);
		resMetal			= System.Convert.ToInt32(arrayRes[3]);
		resGold				= System.Convert.ToInt32(arrayRes[4]);
		resDiamond			= System.Convert.ToInt32(arrayRes[5]);
		resRing				= System.Convert.ToInt32(arrayRes[6]);
		resFood				= System.Convert.ToInt32(arrayRes[7]);
		resCoins			= System.Convert.ToInt32(arrayRes[8]);

		// This snapshot must be taken after corn and clay load, because it is the baseline for the
		// gain shown at exit.
		resCountStart = resCorn + resClay;
		resCountResult = 0;
		expCountResult = 0;

		//Время кузницы
		SplitTimeItem();
		
		//Итемы - выбранно
		arrayRes = PlayerPrefs.GetString("itemAccess").Split(':');
		itemKirka 			= System.Convert.ToByte(arrayRes[0]);
		itemLopata 			= System.Convert.ToByte(arrayRes[1]);
		itemTopor			= System.Convert.ToByte(arrayRes[2]);
		itemKosa			= System.Convert.ToByte(arrayRes[3]);

		// Only fields 2, 6 and 18 are read, so the string needs at least 19 fields.
		arrayRes = PlayerPrefs.GetString("buildAccess").Split(':');
		build_kuznica		= System.Convert.ToByte(arrayRes[2]);
		build_kladoiskatel	= System.Convert.ToByte(arrayRes[6]);
		build_pole			= System.Convert.ToByte(arrayRes[18]);

		//Загружаем ключи и сундуки
		arrayRes = PlayerPrefs.GetString("NumSundukKey").Split(':');
		totalSunduk			= System.Convert.ToInt32(arrayRes[0]);
		totalKey			= System.Convert.ToInt32(arrayRes[1]);

		//Язык
		language = (byte)PlayerPrefs.GetInt("OptionsLanguage");
		
		GLOBAL_PAUSE = false;
		// Read back the scene ID that ControlUI_P stores before switching scenes.
		CurrentSceneID = (byte)PlayerPrefs.GetInt("CurrentSceneID");
	}


	void Update()
	{
		// Accumulates real frame time; pauses are not excluded here.
		secondWork_P += Time.deltaTime;
	}

	//Shot timing Item
	public static void SplitTimeItem()
	{
		// Eight fields, in pairs of time and state for pick, shovel, axe and scythe. Shovel and
		// scythe times are divided by 10, so a stored 125 becomes 12.5; pick and axe times are
		// read as whole numbers.
		string[] arrayRes = PlayerPrefs.GetString("itemTime").Split(':');
		timeItemKirka 		= System.Convert.ToInt32(arrayRes[0]);
		prodUpgrKirka 		= System.Convert.ToByte(arrayRes[1]);	
		timeItemLopata 		= System.Convert.ToInt32(arrayRes[2])/10f;
		prodUpgrLopata 		= System.Convert.ToByte(arrayRes[3]);
		timeItemTopor 		= System.Convert.ToInt32(arrayRes[4]);
		prodUpgrTopor 		= System.Convert.ToByte(arrayRes[5]);
		timeItemKosa		= System.Convert.ToInt32(arrayRes[6])/10f;
		prodUpgrKosa 		= System.Convert.ToByte(arrayRes[7]);
	}

	//Сохранить ресурсы в PlayerPrefs
	public static void SaveResources()
	{
		//Ресурсы - что момент загрузки
		string stringRes = "";
		// The leading "" forces string concatenation. The last field has no trailing colon, so
		// Awake's Split gets exactly eight parts.
		stringRes = stringRes + "" + resLog + ":";
		stringRes = stringRes + "" + resStone + ":";
		stringRes = stringRes + "" + resClay + ":";
		stringRes = stringRes + "" + resMetalOre + ":";
		stringRes = stringRes + "" + resCoal + ":";
		stringRes = stringRes + "" + resGoldOre + ":";
		stringRes = stringRes + "" + resCorn + ":";
		stringRes = stringRes + "" + resFlour;
		PlayerPrefs.SetString("resourseAAccess", stringRes);

		//Ресурсы редко - Загружается при старте и сохраняется при выходе	
		stringRes = "";
		stringRes = stringRes + "" + resLumber + ":";
		stringRes = stringRes + "" + resBlock + ":";
		stringRes = stringRes + "" + resClayware + ":";
		stringRes = stringRes + "" + resMetal + ":";
		stringRes = stringRes + "" + resGold + ":";
		stringRes = stringRes + "" + resDiamond + ":";
		stringRes = stringRes + "" + resRing + ":";
		stringRes = stringRes + "" + resFood + ":";
		stringRes = stringRes + "" + resCoins;
		PlayerPrefs.SetString("resoursePAccess", stringRes);
	}


	//Сохранить предметы в PlayerPrefs
	public static void SaveItem()
	{
		//Итемы - стойкость
		PlayerPrefs.SetInt("stabilityPick", itemKirkaStrenght);
		PlayerPrefs.SetInt("stabilityShovel", itemLopataStrenght);
		PlayerPrefs.SetInt("stabilityAxe", itemToporStrenght);
		PlayerPrefs.SetInt("stabilityScythe", itemKosaStrenght);
		
		//Итемы - выбранно
		string stringRes = "";
		stringRes = stringRes + "" + itemKirka + ":";
		stringRes = stringRes + "" + itemLopata + ":";
		stringRes = stringRes + "" + itemTopor + ":";
		stringRes = stringRes + "" + itemKosa;
		PlayerPrefs.SetString("itemAccess", stringRes);
	}

	//Сохранить Сундуки в PlayerPrefs
	public static void SaveSundukKey()
	{
		//Загружаем ключи и сундуки
		string stringRes = "";
		// Written as "chests:keys", the format Awake splits.
		stringRes = stringRes + "" + totalSunduk + ":";
		stringRes = stringRes + "" + totalKey ;
		PlayerPrefs.SetString("NumSundukKey", stringRes);
	}



	//Время игры в секундах
	public static void GetWorkSeconds()
	{
		// Elapsed seconds since the last SaveDate; for example, stored 1000 and now 1600 give 600.
		// The long result is stored in a float, and the timestamp is then re-saved so the next
		// call measures from now.
		long seconds 						= long.Parse(PlayerPrefs.GetString("secondDateP"));
		long systemSeconds					= DateTimeToUnixTimeStamp(System.DateTime.Now);				
		secondWork_P						= systemSeconds - seconds;
		SaveDate();
	}

	public static void AddAltarTime(int addSeconds)
	{
		// "buildTime" has 30 fields. Every field except 16 is rewritten unchanged; field 16 is
		// stored in tenths of a second.
		string[] arrayRes = PlayerPrefs.GetString("buildTime").Split(':');
		int b_ferm		= System.Convert.ToInt32(arrayRes[0]);
		int b_perv		= System.Convert.ToInt32(arrayRes[1]);
		int b_kuzn		= System.Convert.ToInt32(arrayRes[2]);	
		int b_mel		= System.Convert.ToInt32(arrayRes[3]);
		int b_sust		= System.Convert.ToInt32(arrayRes[4]);
		int b_plav		= System.Convert.ToInt32(arrayRes[5]);
		int b_boer		= System.Convert.ToInt32(arrayRes[6]);
		int b_oblag		= System.Convert.ToInt32(arrayRes[7]);
		int b_kroy		= System.Convert.ToInt32(arrayRes[8]);
		int b_kamner	= System.Convert.ToInt32(arrayRes[9]);
		int b_verf		= System.Convert.ToInt32(arrayRes[10]);
		int b_torgplat	= System.Convert.ToInt32(arrayRes[11]);
		int b_torgmag	= System.Convert.ToInt32(arrayRes[12]);
		int b_fabrmeb	= System.Convert.ToInt32(arrayRes[13]);
		int b_skład		= System.Convert.ToInt32(arrayRes[14]);
		int b_sunduk	= System.Convert.ToInt32(arrayRes[15]);
		float b_altar	= System.Convert.ToInt32(arrayRes[16])/10f;
		int b_storepart	= System.Convert.ToInt32(arrayRes[17]);
		int b_banket	= System.Convert.ToInt32(arrayRes[18]);
		int b_temple	= System.Convert.ToInt32(arrayRes[19]);
		int b_forge		= System.Convert.ToInt32(arrayRes[20]);
		int b_igor		= System.Convert.ToInt32(arrayRes[21]);
		int b_mashina	= System.Convert.ToInt32(arrayRes[22]);
		int b_farm		= System.Convert.ToInt32(arrayRes[23]);
		int b_sklad		= System.Convert.ToInt32(arrayRes[24]);
		int b_mlin		= System.Convert.ToInt32(arrayRes[25]);
		int b_kofeyn	= System.Convert.ToInt32(arrayRes[26]);
		int b_klad		= System.Convert.ToInt32(arrayRes[27]);
		int b_shahta	= System.Convert.ToInt32(arrayRes[28]);
		int b_pole		= System.Convert.ToInt32(arrayRes[29]);

		string stringRes = "";
		stringRes = stringRes + "" + b_ferm + ":";
		stringRes = stringRes + "" + b_perv + ":";
		stringRes = stringRes + "" + b_kuzn + ":";
		stringRes = stringRes + "" + b_mel + ":";
		stringRes = stringRes + "" + b_sust + ":";
		stringRes = stringRes + "" + b_plav + ":";
		stringRes = stringRes + "" + b_boer + ":";
		stringRes = stringRes + "" + b_oblag + ":";
		stringRes = stringRes + "" + b_kroy + ":";
		stringRes = stringRes + "" + b_kamner + ":";
		stringRes = stringRes + "" + b_verf + ":";
		stringRes = stringRes + "" + b_torgplat + ":";
		stringRes = stringRes + "" + b_torgmag + ":";
		stringRes = stringRes + "" + b_fabrmeb + ":";
		stringRes = stringRes + "" + b_skład + ":";
		stringRes = stringRes + "" + b_sunduk + ":";
		// Adds whole seconds to field 16 and converts back to tenths. For example, stored 125 is
		// 12.5 s; adding 30 gives 42.5, which is saved as 425.
		stringRes = stringRes + "" + Mathf.RoundToInt((b_altar + addSeconds) * 10f) + ":";
		stringRes = stringRes + "" + b_storepart + ":";
		stringRes = stringRes + "" + b_banket + ":";
		stringRes = stringRes + "" + b_temple + ":";
		stringRes = stringRes + "" + b_forge + ":";
		stringRes = stringRes + "" + b_igor + ":";
		stringRes = stringRes + "" + b_mashina + ":";
		stringRes = stringRes + "" + b_farm + ":";
		stringRes = stringRes + "" + b_sklad + ":";
		stringRes = stringRes + "" + b_mlin + ":";
		stringRes = stringRes + "" + b_kofeyn + ":";
		stringRes = stringRes + "" + b_klad + ":";
		stringRes = stringRes + "" + b_shahta + ":";
		stringRes = stringRes + "" + b_pole;
		PlayerPrefs.SetString("buildTime", stringRes);

		//Круг улучшения
		arrayRes = PlayerPrefs.GetString("buildProdUpgr").Split(':');
		byte b_ferm_pu		= System.Convert.ToByte(arrayRes[0]);
		byte b_perv_pu		= System.Convert.ToByte(arrayRes[1]);
		byte b_kuzn_pu		= System.Convert.ToByte(arrayRes[2]);
		byte b_mel_pu		= System.Convert.ToByte(arrayRes[3]);
		byte b_sust_pu		= System.Convert.ToByte(arrayRes[4]);
		byte b_plav_pu		= System.Convert.ToByte(arrayRes[5]);
		byte b_boer_pu		= System.Convert.ToByte(arrayRes[6]);
		byte b_oblag_pu		= System.Convert.ToByte(arrayRes[7]);
		byte b_kroy_pu		= System.Convert.ToByte(arrayRes[8]);
		byte b_kamner_pu	= System.Convert.ToByte(arrayRes[9]);
		byte b_verf_pu		= System.Convert.ToByte(arrayRes[10]);
		byte b_torgplat_pu	= System.Convert.ToByte(arrayRes[11]);
		byte b_torgmag_pu	= System.Convert.ToByte(arrayRes[12]);
		byte b_fabr_pu		= System.Convert.ToByte(arrayRes[13]);
		byte b_sklad_pu		= System.Convert.ToByte(arrayRes[14]);
		byte b_sunduk_pu	= System.Convert.ToByte(arrayRes[15]);
		byte b_banket_pu	= System.Convert.ToByte(arrayRes[16]);
		byte b_temple_pu	= System.Convert.ToByte(arrayRes[17]);
		byte b_forge_pu		= System.Convert.ToByte(arrayRes[18]);
		byte b_igor_pu		= System.Convert.ToByte(arrayRes[19]);
		byte b_mashina_pu	= System.Convert.ToByte(arrayRes[20]);
		byte b_farm_pu		= System.Convert.ToByte(arrayRes[21]);
		byte b_sklad_pu_2	= System.Convert.ToByte(arrayRes[22]);
		byte b_mlin_pu		= System.Convert.ToByte(arrayRes[23]);
		byte b_kofeyn_pu	= System.Convert.ToByte(arrayRes[24]);
		byte b_klad_pu		= System.Convert.ToByte(arrayRes[25]);
		
		string stringRes2 = "";
		stringRes2 = stringRes2 + "" + b_ferm_pu + ":";
		stringRes2 = stringRes2 + "" + b_perv_pu + ":";
		stringRes2 = stringRes2 + "" + b_kuzn_pu + ":";
		stringRes2 = stringRes2 + "" + b_mel_pu + ":";
		stringRes2 = stringRes2 + "" + b_sust_pu + ":";
		stringRes2 = stringRes2 + "" + b_plav_pu + ":";
		stringRes2 = stringRes2 + "" + b_boer_pu + ":";
		stringRes2 = stringRes2 + "" + b_oblag_pu + ":";
		stringRes2 = stringRes2 + "" + b_kroy_pu + ":";
		stringRes2 = stringRes2 + "" + b_kamner_pu + ":";
		stringRes2 = stringRes2 + "" + b_verf_pu + ":";
		stringRes2 = stringRes2 + "" + b_torgplat_pu + ":";
		stringRes2 = stringRes2 + "" + b_torgmag_pu + ":";
		// Field 13 is remapped when it is rewritten: 0 or 1 becomes 1, and 2 or 3 becomes 3.
		switch (b_fabr_pu)
		{
		case 0:
			stringRes2 = stringRes2 + "" + 1 + ":";
			break;
		case 1:
			stringRes2 = stringRes2 + "" + 1 + ":";
			break;
		case 2:
			stringRes2 = stringRes2 + "" + 3 + ":";
			break;
		case 3:
			stringRes2 = stringRes2 + "" + 3 + ":";
			break;
		}
		stringRes2 = stringRes2 + "" + b_sklad_pu + ":";
		stringRes2 = stringRes2 + "" + b_sunduk_pu + ":";
		stringRes2 = stringRes2 + "" + b_banket_pu + ":";
		stringRes2 = stringRes2 + "" + b_temple_pu + ":";
		stringRes2 = stringRes2 + "" + b_forge_pu + ":";
		stringRes2 = stringRes2 + "" + b_igor_pu + ":";
		stringRes2 = stringRes2 + "" + b_mashina_pu + ":";
		stringRes2 = stringRes2 + "" + b_farm_pu + ":";
		stringRes2 = stringRes2 + "" + b_sklad_pu_2 + ":";
		stringRes2 = stringRes2 + "" + b_mlin_pu + ":";
		stringRes2 = stringRes2 + "" + b_kofeyn_pu + ":";
		stringRes2 = stringRes2 + "" + b_klad_pu;
		PlayerPrefs.SetString("buildProdUpgr", stringRes2);
	}



	//Save Date in timestemp
	public static void SaveDate()
	{
		// Stores the current time as whole Unix-style seconds for GetWorkSeconds to compare
		// against.
		PlayerPrefs.SetString("secondDateP", "" + DateTimeToUnixTimeStamp(System.DateTime.Now));
	}

	//Convert Date to integer - Секунды
	public static long DateTimeToUnixTimeStamp(System.DateTime date)
	{
		// A tick is 100 ns, so dividing by 10,000,000 gives whole seconds, truncated; for example,
		// 15,000,000 ticks give 1. The epoch value has unspecified kind, and callers pass
		// DateTime.Now, which is local time.
		long ticks = date.Ticks - new System.DateTime(1970, 1, 1).Ticks;
		ticks /= 10000000;

		return ticks;
	}
}
