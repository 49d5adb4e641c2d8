using UnityEngine;
using System;

/// <summary>
/// Static store of the Menu scene, the sibling of DATA, DATAForest, DATAMine and DATAPole. The Menu
/// is the first scene of the game, so Awake first writes the starting save wherever a key is still
/// missing (a first run), then loads the buildings, resources, statistics and friend-invite counts
/// into statics that the menu and the statistics counters of every scene use.
/// </summary>
public class DATAMenu : MonoBehaviour {

	public FontMenu fontMenu;

	//ПОСТРОЙКИ (порядок полей в "buildAccess" как в DATA.SplitBuild)
	public static byte build_lesopilka;
	public static byte build_kirpZavod;
	public static byte build_kuznica;
	public static byte build_ribak;
	public static byte build_lodka;
	public static byte build_remeslennaya;
	public static byte build_kladoiskatel;
	public static byte build_kazino;
	public static byte build_geolog;
	public static byte build_liteiniy;
	public static byte build_koster;
	public static byte build_observatory;
	public static byte build_most;
	public static byte build_altar;
	public static byte build_rinok;
	public static byte build_fontan;
	public static byte build_kolodec;
	public static byte build_melnica;
	public static byte build_pole;
	public static byte build_pekarnya;
	public static byte build_ferma;
	public static byte build_uvelirnaya;
	public static byte build_monetniyDvor;
	public static byte build_dom1;
	public static byte build_dom2;
	public static byte build_zamok;

	//РЕСУРСЫ (порядок полей как в DATA.SaveResources)
	public static int resLog;
	public static int resStone;
	public static int resClay;
	public static int resMetalOre;
	public static int resCoal;
	public static int resGoldOre;
	public static int resGrain;
	public static int resFlour;
	public static int resLumber;
	public static int resBlock;
	public static int resClayware;
	public static int resMetal;
	public static int resGold;
	public static int resDiamond;
	public static int resRing;
	public static int resFood;
	public static int resCoins;

	//СТАТИСТИКА (StatisticGame прибавляет, StatisticPanel показывает)
	public static int stat_click;//кликов
	public static int stat_sobRes;//собрано ресурсов
	public static int stat_prodRes;//произведено ресурсов
	public static int stat_build;//построено зданий
	public static int stat_upBuild;//улучшено зданий
	public static int stat_repBuild;//восстановлено зданий
	public static int stat_quest;//выполнено квестов
	public static int stat_sundukOpen;//открыто сундуков
	public static int stat_playCasino;//сыграно в казино
	public static int stat_market;//обмен товаров на рынке

	//ДРУЗЬЯ
	public static int inviteFriend;//приглашено друзей
	public static byte inviteFriendNumSund;//номер следующего сундука за друзей, цель - inviteFriendNumSund * 10 приглашений

	// Stage of the game, worked out from build_geolog the same way DATA.SplitBuild does.
	public static int evolution=1;

	void Awake () {
		FirstStart();
		fontMenu.AboutTXT((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		SplitBuild();
		SplitRes();
		SplitStatistic();
		SplitFriendCount();
	}

	/// <summary>
	/// Writes the starting save, each key only while it is still missing or empty, so an existing
	/// save (or one restored from the cloud) is never touched. The string keys get the number of
	/// ':'-separated fields that DATA.Awake splits them into.
	/// </summary>
	void FirstStart(){
		// Until completeStartMenu is set, TabPlayGamesCloud follows the system language; the first
		// start fixes OptionsLanguage to it in the same mapping (1 Russian, 0 any other language).
		if(!PlayerPrefs.HasKey("OptionsLanguage")){
			if(Application.systemLanguage == SystemLanguage.Russian){
				PlayerPrefs.SetInt("OptionsLanguage", 1);
			} else {
				PlayerPrefs.SetInt("OptionsLanguage", 0);
			}
		}
		if(PlayerPrefs.GetInt("completeStartMenu") == 0)PlayerPrefs.SetInt("completeStartMenu", 1);

		//время: секунды от 1970 как в DATA.SaveDate; 0 секунд до ежедневного сундука - сундук доступен
		FirstString("secondDate", string.Empty + DATA.DateTimeToUnixTimeStamp(System.DateTime.Now));
		FirstString("secondDaily", "0");

		//обучение начинается с первой страницы (Discription: 1 - стартовое окно)
		FirstInt("completeDiscr", 1);

		//уровень замка 1, опыт 0
		FirstString("levelCastle", "1:0");
		//инструменты: кирка, лопата, топор, коса - уровень 1 (таблицы ItemCore читают [уровень - 1])
		FirstString("itemAccess", "1:1:1:1");
		//прочность нового инструмента 1 уровня = numberClick[0] его ItemCore
		FirstInt("stabilityPick", 625);
		FirstInt("stabilityShovel", 1100);
		FirstInt("stabilityAxe", 625);
		FirstInt("stabilityScythe", 625);
		//таймер и состояние (0 - простой) каждого инструмента
		FirstString("itemTime", ZeroString(8));

		FirstString("resourseAAccess", ZeroString(8));
		FirstString("resoursePAccess", ZeroString(9));

		//постройки не куплены, таймеры, производство, пожары и потребление по нулям
		FirstString("buildAccess", ZeroString(26));
		FirstString("buildTime", ZeroString(30));
		FirstString("buildProdUpgr", ZeroString(26));
		FirstString("buildTimeStartBurn", ZeroString(15));
		FirstString("buildEat", ZeroString(10));

		//сундуки : ключи
		FirstString("NumSundukKey", "0:0");

		//дракон закрыт, здания не горят, алтарь пуст
		FirstString("DragonShow", ZeroString(4));
		FirstString("BurningBuild", ZeroString(15));
		FirstString("AltarResourse", ZeroString(17));
		//квесты: слот 1 идет по 1..180, слоты 2 и 3 - общая очередь с 220
		FirstString("Quest1Panel", "1:0:0:0:0");
		FirstString("Quest2Panel", "220:0:0:0:0");
		FirstString("Quest3Panel", "221:0:0:0:0");
		//сообщения: слот 0 зарезервирован
		FirstString("keyMessage", "0:0");
		FirstString("massiveMessage", "0");
		//добыча с локаций, реклама
		FirstString("Extract", "0:0");
		FirstString("adsid", "0:0");
		//локации: поле клеток создается при первом входе ("0"), сундуки появятся с кладоискателем
		FirstString("SceneMassiveCellForest", "0");
		FirstString("SceneMassiveCellMine", "0");
		FirstString("SceneMassiveCellPole", "0");
		FirstString("SundukKeyF", ZeroString(8));
		FirstString("SundukKeyM", ZeroString(8));
		FirstString("SundukKeyP", ZeroString(8));
		FirstString("secondDateF", string.Empty + DATA.DateTimeToUnixTimeStamp(System.DateTime.Now));
		FirstString("secondDateM", string.Empty + DATA.DateTimeToUnixTimeStamp(System.DateTime.Now));
		FirstString("secondDateP", string.Empty + DATA.DateTimeToUnixTimeStamp(System.DateTime.Now));

		FirstString("Statistic", ZeroString(10));
		//приглашено 0, первый сундук за 1 * 10 друзей
		FirstString("FriendCount", "0:1");
	}

	void FirstString(string key, string value){
		if(PlayerPrefs.GetString(key) == string.Empty)PlayerPrefs.SetString(key, value);
	}

	void FirstInt(string key, int value){
		if(!PlayerPrefs.HasKey(key))PlayerPrefs.SetInt(key, value);
	}

	string ZeroString(int count){
		string txt1 = "0";
		for(int i = 1; i < count; i++){
			txt1 += ":0";
		}
		return txt1;
	}

	void SplitBuild(){
		string[]txt1 = PlayerPrefs.GetString("buildAccess").Split(':');
		build_lesopilka = System.Convert.ToByte(txt1[0]);//строки
		build_kirpZavod = System.Convert.ToByte(txt1[1]);
		build_kuznica = System.Convert.ToByte(txt1[2]);
		build_ribak = System.Convert.ToByte(txt1[3]);

		build_lodka = System.Convert.ToByte(txt1[4]);
		build_remeslennaya = System.Convert.ToByte(txt1[5]);
		build_kladoiskatel = System.Convert.ToByte(txt1[6]);
		build_kazino = System.Convert.ToByte(txt1[7]);

		build_geolog = System.Convert.ToByte(txt1[8]);
		build_liteiniy = System.Convert.ToByte(txt1[9]);
		build_koster = System.Convert.ToByte(txt1[10]);
		build_observatory = System.Convert.ToByte(txt1[11]);

		build_most = System.Convert.ToByte(txt1[12]);
		build_altar = System.Convert.ToByte(txt1[13]);
		build_rinok = System.Convert.ToByte(txt1[14]);
		build_fontan = System.Convert.ToByte(txt1[15]);

		build_kolodec = System.Convert.ToByte(txt1[16]);
		build_melnica = System.Convert.ToByte(txt1[17]);
		build_pole = System.Convert.ToByte(txt1[18]);
		build_pekarnya = System.Convert.ToByte(txt1[19]);

		build_ferma = System.Convert.ToByte(txt1[20]);
		build_uvelirnaya = System.Convert.ToByte(txt1[21]);
		build_monetniyDvor = System.Convert.ToByte(txt1[22]);
		build_dom1 = System.Convert.ToByte(txt1[23]);

		build_dom2 = System.Convert.ToByte(txt1[24]);
		build_zamok = System.Convert.ToByte(txt1[25]);

		switch(build_geolog){
			case 0:
			case 1:evolution=1;
			break;
			case 2:
			case 3:evolution=2;
			break;
			case 4:
			case 5:evolution=3;
			break;
			default:evolution=4;
			break;
		}
	}

	void SplitRes(){
		string[]txt1 = PlayerPrefs.GetString("resourseAAccess").Split(':');
		resLog = System.Convert.ToInt32(txt1[0]);
		resStone = System.Convert.ToInt32(txt1[1]);
		resClay = System.Convert.ToInt32(txt1[2]);
		resMetalOre = System.Convert.ToInt32(txt1[3]);
		resCoal = System.Convert.ToInt32(txt1[4]);
		resGoldOre = System.Convert.ToInt32(txt1[5]);
		resGrain = System.Convert.ToInt32(txt1[6]);
		resFlour = System.Convert.ToInt32(txt1[7]);

		txt1 = PlayerPrefs.GetString("resoursePAccess").Split(':');
		resLumber = System.Convert.ToInt32(txt1[0]);
		resBlock = System.Convert.ToInt32(txt1[1]);
		resClayware = System.Convert.ToInt32(txt1[2]);
		resMetal = System.Convert.ToInt32(txt1[3]);
		resGold = System.Convert.ToInt32(txt1[4]);
		resDiamond = System.Convert.ToInt32(txt1[5]);
		resRing = System.Convert.ToInt32(txt1[6]);
		resFood = System.Convert.ToInt32(txt1[7]);
		resCoins = System.Convert.ToInt32(txt1[8]);
	}

	/// <summary>
	/// Writes all resources back in DATA.SaveResources' format, so the map reads the menu's rewards.
	/// </summary>
	public static void SaveRes(){
		string txt1 = string.Empty;
		txt1 += string.Empty + resLog + ":";
		txt1 += string.Empty + resStone + ":";
		txt1 += string.Empty + resClay + ":";
		txt1 += string.Empty + resMetalOre + ":";
		txt1 += string.Empty + resCoal + ":";
		txt1 += string.Empty + resGoldOre + ":";
		txt1 += string.Empty + resGrain + ":";
		txt1 += string.Empty + resFlour;
		PlayerPrefs.SetString("resourseAAccess",txt1);
		txt1 = string.Empty;
		txt1 += string.Empty + resLumber + ":";
		txt1 += string.Empty + resBlock + ":";
		txt1 += string.Empty + resClayware + ":";
		txt1 += string.Empty + resMetal + ":";
		txt1 += string.Empty + resGold + ":";
		txt1 += string.Empty + resDiamond + ":";
		txt1 += string.Empty + resRing + ":";
		txt1 += string.Empty + resFood + ":";
		txt1 += string.Empty + resCoins;
		PlayerPrefs.SetString("resoursePAccess",txt1);
	}

	/// <summary>
	/// "Statistic" holds the ten counters in the order StatisticPanel lists them.
	/// </summary>
	void SplitStatistic(){
		string[]txt1 = PlayerPrefs.GetString("Statistic").Split(':');
		stat_click = System.Convert.ToInt32(txt1[0]);
		stat_sobRes = System.Convert.ToInt32(txt1[1]);
		stat_prodRes = System.Convert.ToInt32(txt1[2]);
		stat_build = System.Convert.ToInt32(txt1[3]);
		stat_upBuild = System.Convert.ToInt32(txt1[4]);
		stat_repBuild = System.Convert.ToInt32(txt1[5]);
		stat_quest = System.Convert.ToInt32(txt1[6]);
		stat_sundukOpen = System.Convert.ToInt32(txt1[7]);
		stat_playCasino = System.Convert.ToInt32(txt1[8]);
		stat_market = System.Convert.ToInt32(txt1[9]);
	}

	public static void SaveStatistic(){
		string txt1 = string.Empty;
		txt1 += string.Empty + stat_click + ":";
		txt1 += string.Empty + stat_sobRes + ":";
		txt1 += string.Empty + stat_prodRes + ":";
		txt1 += string.Empty + stat_build + ":";
		txt1 += string.Empty + stat_upBuild + ":";
		txt1 += string.Empty + stat_repBuild + ":";
		txt1 += string.Empty + stat_quest + ":";
		txt1 += string.Empty + stat_sundukOpen + ":";
		txt1 += string.Empty + stat_playCasino + ":";
		txt1 += string.Empty + stat_market;
		PlayerPrefs.SetString("Statistic",txt1);
	}

	/// <summary>
	/// "FriendCount" is "invited friends:chest number".
	/// </summary>
	public static void SplitFriendCount(){
		string[]txt1 = PlayerPrefs.GetString("FriendCount").Split(':');
		inviteFriend = System.Convert.ToInt32(txt1[0]);
		inviteFriendNumSund = System.Convert.ToByte(txt1[1]);
	}

	public static void SaveFriendCount(){
		string txt1 = string.Empty;
		txt1 += string.Empty + inviteFriend + ":";
		txt1 += string.Empty + inviteFriendNumSund;
		PlayerPrefs.SetString("FriendCount",txt1);
	}
}
