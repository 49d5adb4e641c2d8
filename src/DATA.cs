using UnityEngine;
using System;
using System.Text;
using UnityEngine.UI;
#if UNITY_ANDROID
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
#endif

public class DATA : MonoBehaviour {

	public Sprite[] languageSprite;
	public SpriteRenderer pickLoad;
	DateTime date;
	public static float secondWork;
	public static float secondDailyPrize;
	public static int itemKirkaStrenght;//прочность
	public static int itemLopataStrenght;//прочность
	public static int itemToporStrenght;//прочность
	public static int itemKosaStrenght;//прочность
	public static byte itemKirka;//накопительный коэф для ускорения - максимальное ускорение производства 75%
	public static byte itemLopata;//накопительный коэф для ускорения - максимальное ускорение производства 75%
	public static byte itemTopor;//накопительный коэф для ускорения - максимальное ускорение производства 75%
	public static byte itemKosa;//накопительный коэф для ускорения - максимальное ускорение производства 75%
	public static float timeItemKirka;//счетчик времени до следующего коэф
	public static float timeItemLopata;//счетчик времени до следующего коэф
	public static float timeItemTopor;//счетчик времени до следующего коэф
	public static float timeItemKosa;//счетчик времени до следующего коэф
	public static byte prodUpgrKirka;//сумма очков ускорения в ZAPP_ZONE для последующего распределения между всеми ресурсами
	public static byte prodUpgrLopata;//сумма очков ускорения в ZAPP_ZONE для последующего распределения между всеми ресурсами
	public static byte prodUpgrTopor;//сумма очков ускорения в ZAPP_ZONE для последующего распределения между всеми ресурсами
	public static byte prodUpgrKosa;//сумма очков ускорения в ZAPP_ZONE для последующего распределения между всеми ресурсами
	public static byte CurrentSceneID;//запоминает уровень на котором сохранили игру
	
	//ПОСТРОЙКИ
	//Все чтение постройки brid...5_ требует чтения дополнительно и все результаты писать в .date
	public static byte build_lesopilka;//0 не куплено | 1 куплено
	public static byte build_kirpZavod;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_kuznica;//0 не куплено | 1 куплено | 2 активно
	public static byte build_ribak;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_lodka;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_remeslennaya;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_kladoiskatel;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_kazino;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_geolog;//0 не куплено монеткой | 1 не куплено баксом | 2 неактивно | 3 активно | 4 пожар | 5 латка
	public static byte build_liteiniy;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка CheckBuild_heat() сперва делается для разблокировки colorRes 
	public static byte build_koster;//0 не куплено | 1 куплено
	public static byte build_observatory;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_most;//0 не куплено | 1 куплено | 2 активно | 3 создан
	public static byte build_altar;//0 не куплено | 1 не куплено | 2 возведен | 3 активен
	public static byte build_rinok;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_fontan;//0 не куплено | 1 куплено | 2 активно
	public static byte build_kolodec;//0 не куплено | 1 куплено | 2 активно
	public static byte build_melnica;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_pole;//0 не куплено | 1 куплено | 2 посажено | 3 созрело
	public static byte build_pekarnya;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_ferma;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_uvelirnaya;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_monetniyDvor;//0 не куплено | 1 неактивно | 2 активно | 3 пожар | 4 латка
	public static byte build_dom1;//0 не куплено | 1 неактивно | 2 активно | 3 активно 2 | CheckBuild_Dom() дополнительно написать внутри для блокировки клика и запретить показ кнопок
	public static byte build_dom2;//0 не куплено | 1 неактивно | 2 активно | 3 активно 2 | CheckBuild_Dom() дополнительно написать внутри для блокировки клика и запретить показ кнопок
	public static byte build_zamok;//0 не куплено | 1 куплето | 2 получена премия | 3 активен
	
	public static float time_lesopilka;//таймер до добавления ресурса
	public static float time_kirpZavod;//таймер до добавления ресурса
	
	public static float time_kuznica;//для постройки здания (future version)
	public static float time_ribak;//таймер до добавления ресурса
	public static float time_lodka;//для постройки здания (future version)
	public static float time_remeslennaya;//таймер до добавления ресурса
	public static float time_kladoiskatel;//таймер до добавления ресурса
	public static float time_kazino;//таймер до завершения постройки здания
	public static float time_kazinoGame;//таймер запрета на игру в казино для разных видов баксов
	public static float time_geolog;//таймер до добавления ресурса
	public static float time_liteiniy;//таймер до добавления ресурса
	public static float time_koster;//таймер до собирания ресурса
	public static float time_koster24;//таймер до обновления зоны собирания ресурса
	public static float time_observatory;//таймер до добавления ресурса
	
	public static float time_most;//таймер до завершения постройки здания
	public static float time_altar;//таймер до завершения постройки здания
	public static float time_altarShield;//таймер защиты от захвата вражеского щита на основании времени работы здания алтаря
	public static float time_rinok;//таймер до добавления ресурса
	public static float time_fontan;//таймер до спавна баночки с синей краской
	public static float time_fontan24;//таймер 24 часа для покупки синих баночек с дополнительным временем +2 минуты, 
	public static float time_kolodec;//таймер до спавна баночки с красной краской
	public static float time_melnica;//таймер до добавления ресурса
	public static float time_pole;//для постройки здания (future version)
	public static float time_pekarnya;//таймер до добавления ресурса
	public static float time_ferma;//таймер до добавления ресурса
	public static float time_uvelirnaya;//таймер до добавления ресурса
	public static float time_monetniyDvor;//таймер до добавления ресурса
	public static float time_dom1;//таймер до видимости здания
	public static float time_dom2;//таймер до видимости здания
	public static float time_zamok;//таймер до видимости здания
	
	public static float time_burn_kirpZavod;//таймер ожидания тушения пожара
	public static float time_burn_ribak;//таймер ожидания тушения пожара
	public static float time_burn_kladoiskatel;//таймер ожидания тушения пожара
	public static float time_burn_geolog;//таймер ожидания тушения пожара
	public static float time_burn_lodka;//таймер ожидания тушения пожара
	public static float time_burn_remeslennaya;//таймер ожидания тушения пожара
	public static float time_burn_liteiniy;//таймер ожидания тушения пожара
	public static float time_burn_kazino;//таймер ожидания тушения пожара
	public static float time_burn_observatory;//таймер ожидания тушения пожара
	public static float time_burn_rinok;//таймер ожидания тушения пожара
	public static float time_burn_melnica;//таймер ожидания тушения пожара
	public static float time_burn_pekarnya;//таймер ожидания тушения пожара
	public static float time_burn_ferma;//таймер ожидания тушения пожара
	public static float time_burn_uvelirnaya;//таймер ожидания тушения пожара
	public static float time_burn_monetniyDvor;//таймер ожидания тушения пожара
	
	public static byte prodUpgrLesopilka;
	public static byte prodUpgrKirpZavod;
	public static byte prodUpgrKuznica;
	public static byte prodUpgrRibak;
	public static byte prodUpgrLodka;
	public static byte prodUpgrRemeslennaya;
	public static byte prodUpgrKladoiskatel;
	public static byte prodUpgrKazino;
	public static byte prodUpgrGeolog;
	public static byte prodUpgrLiteiniy;
	public static byte prodUpgrKoster;
	public static byte prodUpgrObservatory;
	public static byte prodUpgrMost;//3 3 6
	public static byte prodUpgrAltar;
	public static byte prodUpgrRinok;
	public static byte prodUpgrFontan;
	public static byte prodUpgrKolodec;
	public static byte prodUpgrMelnica;
	public static byte prodUpgrPole;
	public static byte prodUpgrPekarnya;
	public static byte prodUpgrFerma;
	public static byte prodUpgrUvelirnaya;
	public static byte prodUpgrMonetniyDvor;
	public static byte prodUpgrDom1;
	public static byte prodUpgrDom2;
	public static byte prodUpgrZamok;//3 3 3 3 3 3 3 3 6
	public static bool firstRes_liteiniy;//первый запуск производства литейного
	
	public static byte eat_lesopilka;//потребление ресурсов
	public static byte eat_kirpZavod;//потребление ресурсов
	public static byte eat_ribak;//потребление ресурсов
	public static byte eat_remeslennaya;//потребление ресурсов
	public static byte eat_liteiniy;//потребление ресурсов
	public static byte eat_melnica;//потребление ресурсов
	public static byte eat_pekarnya;//потребление ресурсов
	public static byte eat_ferma;//потребление ресурсов
	public static byte eat_uvelirnaya;//потребление ресурсов
	public static byte eat_monetniyDvor;//потребление ресурсов
	
	public static int resLog;//0
	public static int resStone;//1
	public static int resClay;//2
	public static int resMetalOre;//3
	public static int resCoal;//4
	public static int resGoldOre;//5
	public static int resGrain;//6
	public static int resFlour;//7
	public static int resLumber;//brid планковый объект
	public static int resBlock;//brid планковый объект
	public static int resClayware;//brid планковый объект
	public static int resMetal;//brid планковый объект
	public static int resGold;//brid планковый объект
	public static int resDiamond;//brid планковый объект
	public static int resRing;//brid планковый объект
	public static int resFood;//brid планковый объект
	public static int resCoins;//brid планковый объект
	public static int totalSunduk;
	public static int totalKey;
	
	public static byte language;//язык локализации
	
	//fonts
	public static int sumBuild;//сумма построенных зданий
	public FontMainMap fontMainMap;
	public FontBuilding fontBuilding;
	public static int  levelCastle;//уровень замка 1/20
	public static int exp;//опыт 1/20
	public SavedGamesGPG savedGameGPG;

	//ads
	public static int adsCounter;//счетчик целевого коэф на показ рекламы
	public static int adsAccess;//кол-во обновлений счетчика можно использовать как игровую валюту, собранное будет отображать на экране
	
	public static bool correctTimePrise=false;
	public static bool correctTimeTransition=false;
	
	void Awake () {
		fontMainMap.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		fontBuilding.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
		pickLoad.sprite = languageSprite[PlayerPrefs.GetInt("OptionsLanguage")];
		
		correctTimePrise=false;
		correctTimeTransition=false;
		language = (byte)PlayerPrefs.GetInt("OptionsLanguage");
		GetWorkSeconds();
		SplitAll();//настройки
		SplitAds();//реклама
		SplitBuild();//постройки
		SplitTimeBuild();//постройки
		SplitTimeBuildBurn();//тушение пожара
		SplitEat();//потребление ресурсов
		SplitTimeItem();//инструменты
		SplitSundukKey();//сундуки
		CurrentSceneID = (byte)PlayerPrefs.GetInt("CurrentSceneID");
		SendAnalytics.PlayGame();
		SendAnalytics.DifficultyLevel(DATA.sumBuild);
		
		if(PlayerPrefs.GetInt("completeDiscr")>=40)savedGameGPG.CreateNewSnapshot();
	}
	
	void Update () {
		secondWork += Time.deltaTime;
		if(correctTimePrise && correctTimeTransition){
			secondDailyPrize-=14400;//4 часа
			SundukPanel.getPrise=true;
			correctTimePrise=false;
			correctTimeTransition=false;
		}
		secondDailyPrize -= Time.deltaTime;
		if(secondDailyPrize<=0)secondDailyPrize=0;
	}

	void SplitAds(){
		string[]txt1 = PlayerPrefs.GetString("adsid").Split(':');
		adsCounter  = System.Convert.ToInt32(txt1[0]);//счетчик
		adsAccess  = System.Convert.ToInt32(txt1[1]);//кол-во
	}

	public static void SaveAdsAccess(){
		adsAccess++;
		PlayerPrefs.SetString("adsid",(string)(adsCounter + ":" + adsAccess));
	}
	public static void SaveAdsCounter(){
		adsCounter++;
		PlayerPrefs.SetString("adsid",(string)(adsCounter + ":" + adsAccess));
	}
	
	public static void ResetAdsCounter(){
		PlayerPrefs.SetString("adsid",(string)("0" + ":" + adsAccess));
		string[]txt1 = PlayerPrefs.GetString("adsid").Split(':');
		adsCounter  = System.Convert.ToInt32(txt1[0]);//счетчик
		adsAccess  = System.Convert.ToInt32(txt1[1]);//кол-во
	}

	void SplitAll(){
		string[]txt1 = PlayerPrefs.GetString("levelCastle").Split(':');
		levelCastle = System.Convert.ToInt32(txt1[0]);
		exp = System.Convert.ToInt32(txt1[1]);
		
		txt1 = PlayerPrefs.GetString("itemAccess").Split(':');
		itemKirka = System.Convert.ToByte(txt1[0]);//строки
		itemLopata = System.Convert.ToByte(txt1[1]);
		itemTopor = System.Convert.ToByte(txt1[2]);
		itemKosa = System.Convert.ToByte(txt1[3]);
		
		itemKirkaStrenght = PlayerPrefs.GetInt("stabilityPick");
		itemLopataStrenght = PlayerPrefs.GetInt("stabilityShovel");
		itemToporStrenght = PlayerPrefs.GetInt("stabilityAxe");
		itemKosaStrenght = PlayerPrefs.GetInt("stabilityScythe");
		
		txt1 = PlayerPrefs.GetString("resourseAAccess").Split(':');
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
		
		sumBuild = build_lesopilka + build_kirpZavod + build_kuznica + build_ribak + build_lodka + build_remeslennaya + build_kladoiskatel + build_kazino
		+ build_geolog + build_liteiniy + build_koster + build_observatory + build_most + build_altar + build_rinok + build_fontan + build_kolodec
		+ build_melnica + build_pole + build_pekarnya + build_ferma + build_uvelirnaya + build_monetniyDvor + build_dom1 + build_dom2 + build_zamok;
	}
	
	public static int evolution=1;
	
	public static void SplitTimeItem(){
		string[]txt1 = PlayerPrefs.GetString("itemTime").Split(':');
		timeItemKirka = System.Convert.ToInt32(txt1[0])/10f;//строки
		prodUpgrKirka = System.Convert.ToByte(txt1[1]);
		timeItemLopata = System.Convert.ToInt32(txt1[2])/10f;//строки
		prodUpgrLopata = System.Convert.ToByte(txt1[3]);
		timeItemTopor = System.Convert.ToInt32(txt1[4])/10f;//строки
		prodUpgrTopor = System.Convert.ToByte(txt1[5]);
		timeItemKosa = System.Convert.ToInt32(txt1[6])/10f;//строки
		prodUpgrKosa = System.Convert.ToByte(txt1[7]);
	}
	
	public static void SplitTimeBuild(){
		string[]txt1 = PlayerPrefs.GetString("buildTime").Split(':');
		time_lesopilka = System.Convert.ToInt32(txt1[0])/10f;//строки
		time_kirpZavod = System.Convert.ToInt32(txt1[1])/10f;
		time_kuznica = System.Convert.ToInt32(txt1[2])/10f;
		time_ribak = System.Convert.ToInt32(txt1[3])/10f;
		time_lodka = System.Convert.ToInt32(txt1[4])/10f;
		time_remeslennaya = System.Convert.ToInt32(txt1[5])/10f;	
		time_kladoiskatel = System.Convert.ToInt32(txt1[6])/10f;
		time_kazino = System.Convert.ToInt32(txt1[7])/10f;
		time_kazinoGame = System.Convert.ToInt32(txt1[8])/10f;
		time_geolog = System.Convert.ToInt32(txt1[9])/10f;
		time_liteiniy = System.Convert.ToInt32(txt1[10])/10f;	
		time_koster = System.Convert.ToInt32(txt1[11])/10f;
		time_koster24 = System.Convert.ToInt32(txt1[12])/10f;
		time_observatory = System.Convert.ToInt32(txt1[13])/10f;		
		time_most = System.Convert.ToInt32(txt1[14])/10f;
		time_altar = System.Convert.ToInt32(txt1[15])/10f;
		time_altarShield = System.Convert.ToInt32(txt1[16])/10f;
		time_rinok = System.Convert.ToInt32(txt1[17])/10f;	
		time_fontan = System.Convert.ToInt32(txt1[18])/10f;
		time_fontan24 = System.Convert.ToInt32(txt1[19])/10f;
		time_kolodec = System.Convert.ToInt32(txt1[20])/10f;
		time_melnica = System.Convert.ToInt32(txt1[21])/10f;
		time_pole = System.Convert.ToInt32(txt1[22])/10f;
		time_pekarnya = System.Convert.ToInt32(txt1[23])/10f;	
		time_ferma = System.Convert.ToInt32(txt1[24])/10f;
		time_uvelirnaya = System.Convert.ToInt32(txt1[25])/10f;
		time_monetniyDvor = System.Convert.ToInt32(txt1[26])/10f;
		time_dom1 = System.Convert.ToInt32(txt1[27])/10f;
		time_dom2 = System.Convert.ToInt32(txt1[28])/10f;
		time_zamok = System.Convert.ToInt32(txt1[29])/10f;
		
		txt1 = PlayerPrefs.GetString("buildProdUpgr").Split(':');
		prodUpgrLesopilka = System.Convert.ToByte(txt1[0]);
		prodUpgrKirpZavod = System.Convert.ToByte(txt1[1]);
		prodUpgrKuznica = System.Convert.ToByte(txt1[2]);
		prodUpgrRibak = System.Convert.ToByte(txt1[3]);
		prodUpgrLodka = System.Convert.ToByte(txt1[4]);
		prodUpgrRemeslennaya = System.Convert.ToByte(txt1[5]);	
		prodUpgrKladoiskatel = System.Convert.ToByte(txt1[6]);
		prodUpgrKazino = System.Convert.ToByte(txt1[7]);
		prodUpgrGeolog = System.Convert.ToByte(txt1[8]);
		prodUpgrLiteiniy = System.Convert.ToByte(txt1[9]);
		prodUpgrKoster = System.Convert.ToByte(txt1[10]);	
		prodUpgrObservatory = System.Convert.ToByte(txt1[11]);		
		prodUpgrMost = System.Convert.ToByte(txt1[12]);
		prodUpgrAltar = System.Convert.ToByte(txt1[13]);
		prodUpgrRinok = System.Convert.ToByte(txt1[14]);
		prodUpgrFontan = System.Convert.ToByte(txt1[15]);
		prodUpgrKolodec = System.Convert.ToByte(txt1[16]);
		prodUpgrMelnica = System.Convert.ToByte(txt1[17]);		
		prodUpgrPole = System.Convert.ToByte(txt1[18]);
		prodUpgrPekarnya = System.Convert.ToByte(txt1[19]);
		prodUpgrFerma = System.Convert.ToByte(txt1[20]);
		prodUpgrUvelirnaya = System.Convert.ToByte(txt1[21]);
		prodUpgrMonetniyDvor = System.Convert.ToByte(txt1[22]);	
		prodUpgrDom1 = System.Convert.ToByte(txt1[23]);
		prodUpgrDom2 = System.Convert.ToByte(txt1[24]);
		prodUpgrZamok = System.Convert.ToByte(txt1[25]);
		
		int firstRes = PlayerPrefs.GetInt("numberRes");
		if(firstRes == 0){
			firstRes_liteiniy = true;
		} else {
			firstRes_liteiniy = false;
		}
	}
	
	void SplitSundukKey(){
		string[]txt1 = PlayerPrefs.GetString("NumSundukKey").Split(':');
		totalSunduk = System.Convert.ToInt32(txt1[0]);//строки
		totalKey = System.Convert.ToInt32(txt1[1]);
	}
	
	public static void SaveSundukKey(){
		string txt1 = string.Empty;
		txt1 += (int)totalSunduk + ":";
		txt1 += (int)totalKey;
		PlayerPrefs.SetString("NumSundukKey",txt1);
	}
	
	public static void SplitTimeBuildBurn(){
		string[]txt1 = PlayerPrefs.GetString("buildTimeStartBurn").Split(':');
		time_burn_kirpZavod = System.Convert.ToInt32(txt1[0])/10f;//строки
		time_burn_ribak = System.Convert.ToInt32(txt1[1])/10f;
		time_burn_kladoiskatel = System.Convert.ToInt32(txt1[2])/10f;
		time_burn_geolog = System.Convert.ToInt32(txt1[3])/10f;
		time_burn_lodka = System.Convert.ToInt32(txt1[4])/10f;
		time_burn_remeslennaya = System.Convert.ToInt32(txt1[5])/10f;	
		time_burn_liteiniy = System.Convert.ToInt32(txt1[6])/10f;
		time_burn_kazino = System.Convert.ToInt32(txt1[7])/10f;
		time_burn_observatory = System.Convert.ToInt32(txt1[8])/10f;
		time_burn_rinok = System.Convert.ToInt32(txt1[9])/10f;
		time_burn_melnica = System.Convert.ToInt32(txt1[10])/10f;	
		time_burn_pekarnya = System.Convert.ToInt32(txt1[11])/10f;
		time_burn_ferma = System.Convert.ToInt32(txt1[12])/10f;
		time_burn_uvelirnaya = System.Convert.ToInt32(txt1[13])/10f;
		time_burn_monetniyDvor = System.Convert.ToInt32(txt1[14])/10f;
	}
	
	public static void SaveTimeBuildBurn(){
		string txt1 = string.Empty;
		txt1 += string.Empty + (int)(time_burn_kirpZavod*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_ribak*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_kladoiskatel*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_geolog*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_lodka*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_remeslennaya*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_liteiniy*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_kazino*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_observatory*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_rinok*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_melnica*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_pekarnya*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_ferma*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_uvelirnaya*10f) + ":";
		txt1 += string.Empty + (int)(time_burn_monetniyDvor*10f);
		PlayerPrefs.SetString("buildTimeStartBurn",txt1);
	}
	
	public static void SplitEat(){
		string[]txt1 = PlayerPrefs.GetString("buildEat").Split(':');
		eat_lesopilka = System.Convert.ToByte(txt1[0]);//строки
		eat_kirpZavod = System.Convert.ToByte(txt1[1]);
		eat_ribak = System.Convert.ToByte(txt1[2]);
		eat_remeslennaya = System.Convert.ToByte(txt1[3]);
		eat_liteiniy = System.Convert.ToByte(txt1[4]);
		eat_melnica = System.Convert.ToByte(txt1[5]);
		eat_pekarnya = System.Convert.ToByte(txt1[6]);
		eat_ferma = System.Convert.ToByte(txt1[7]);
		eat_uvelirnaya = System.Convert.ToByte(txt1[8]);
		eat_monetniyDvor = System.Convert.ToByte(txt1[9]);
	}
	
	public static void SaveDate(){
		PlayerPrefs.SetString("secondDate",string.Empty + DateTimeToUnixTimeStamp(System.DateTime.Now));
		PlayerPrefs.SetString("secondDaily",string.Empty + (int)secondDailyPrize);
	}
	
	public static void SaveBuild(){
		string txt1 = string.Empty;
		txt1 += string.Empty + build_lesopilka + ":";
		txt1 += string.Empty + build_kirpZavod + ":";
		txt1 += string.Empty + build_kuznica + ":";
		txt1 += string.Empty + build_ribak + ":";
		txt1 += string.Empty + build_lodka + ":";
		txt1 += string.Empty + build_remeslennaya + ":";
		txt1 += string.Empty + build_kladoiskatel + ":";
		txt1 += string.Empty + build_kazino + ":";
		txt1 += string.Empty + build_geolog + ":";
		txt1 += string.Empty + build_liteiniy + ":";
		txt1 += string.Empty + build_koster + ":";
		txt1 += string.Empty + build_observatory + ":";
		txt1 += string.Empty + build_most + ":";
		txt1 += string.Empty + build_altar + ":";
		txt1 += string.Empty + build_rinok + ":";
		txt1 += string.Empty + build_fontan + ":";
		txt1 += string.Empty + build_kolodec + ":";
		txt1 += string.Empty + build_melnica + ":";
		txt1 += string.Empty + build_pole + ":";
		txt1 += string.Empty + build_pekarnya + ":";
		txt1 += string.Empty + build_ferma + ":";
		txt1 += string.Empty + build_uvelirnaya + ":";
		txt1 += string.Empty + build_monetniyDvor + ":";
		txt1 += string.Empty + build_dom1 + ":";
		txt1 += string.Empty + build_dom2 + ":";
		txt1 += string.Empty + build_zamok;
		PlayerPrefs.SetString("buildAccess",txt1);
	}
	public static void SaveResources(){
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
	public static void SaveItem(){
		PlayerPrefs.SetInt("stabilityPick",itemKirkaStrenght);
		PlayerPrefs.SetInt("stabilityShovel",itemLopataStrenght);
		PlayerPrefs.SetInt("stabilityAxe",itemToporStrenght);
		PlayerPrefs.SetInt("stabilityScythe",itemKosaStrenght);
		
		string txt1 = string.Empty;
		txt1 += itemKirka + ":";
		txt1 += itemLopata + ":";
		txt1 += itemTopor + ":";
		txt1 += itemKosa;
		PlayerPrefs.SetString("itemAccess",txt1);
	}
	
	public static void GetWorkSeconds(){
		long sTime = long.Parse(PlayerPrefs.GetString("secondDate"));
		long eTime = DateTimeToUnixTimeStamp(System.DateTime.Now);
		secondWork = eTime - sTime;
		secondDailyPrize = int.Parse(PlayerPrefs.GetString("secondDaily")) - secondWork;
		correctTimeTransition=true;
		SaveDate();
	}

	public static DateTime UnixTimeStampToDateTime( double unixTimeStamp ){
		// Unix timestamp представляет на данный момент количество секунд, прошедших с Unix-эпохи (1 января 1970).
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
		dateTime = dateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
		return dateTime;
	}
	
	public static long DateTimeToUnixTimeStamp(DateTime date){
		// Unix timestamp представляет на данный момент количество секунд, прошедших с Unix-эпохи (1 января 1970).
		long ticks = date.Ticks - new DateTime(1970,1,1).Ticks;
		ticks /= TimeSpan.TicksPerSecond;
		return ticks;
	}
}
