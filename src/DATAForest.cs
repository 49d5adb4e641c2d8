/*
 * Loads the player's saved progress from PlayerPrefs into static fields when the forest scene
 * starts, and writes it back on request. Most values are stored as ':'-separated number strings,
 * so field order and field count must match between each parse and its save. Other scripts read
 * and change these statics directly, and the Save methods must be called before the scene changes
 * so those changes are kept. AddAltarTime rewrites two such strings in place so that production
 * time spent elsewhere counts toward the altar.
 */
using UnityEngine;
using System;

public class DATAForest : MonoBehaviour
{
    public Sprite[] languageSprite;
    public SpriteRenderer pickLoad;
    public FontForest fontForest;
    public FontMainMap fontMainMap;
	
	

//RESOURCE--------------------
    //лес
    public static int resLog;
    public static int resStone;
    public static int resClay;
    public static int resMetalOre;
    public static int resCoal;
    public static int resGoldOre;
    public static int resGrain;
    public static int resFlour;
    //поле
    public static int resLumber;
    public static int resBlock;
    public static int resClayware;
    public static int resMetal;
    public static int resGold;
    public static int resDiamond;
    public static int resRing;
    public static int resFood;
    public static int resCoins;
    //количество ресурсов в начале игры (для подсчёта)
    public static int resCountStart;
    //количество добытых ресурсов за игру
    public static int resCountResult;
    //количество опыта
    public static int expCountResult;

//BUILD-------------------
    //кузница
    public static byte build_kuznica;//=3 -построена+модернизирована
    //поиск кладов
    public static byte build_kladoiskatel;//=3 -построена+модернизирована
    //поле
    public static byte build_pole;


//ALTAR---------------
    //стабильность вещей
    public static int itemKirkaStrenght;
    /// <summary>
    /// Remaining durability of each tool. ControlUI_F divides it by the click limit for the tool's
    /// level to show a percentage.
    /// </summary>
    public static int itemLopataStrenght;
    public static int itemToporStrenght;
    public static int itemKosaStrenght;
    //наличие вещей
    public static byte itemKirka;
    /// <summary>
    /// Tool levels, read as bytes. ControlUI_F uses the axe and shovel levels minus one as array
    /// indices.
    /// </summary>
    public static byte itemLopata;
    public static byte itemTopor;
    public static byte itemKosa;
    //время производства вещей
    public static float timeItemKirka;
    /// <summary>
    /// Production times. The shovel and axe are stored in tenths of a second, while the pick and
    /// scythe are stored as whole numbers.
    /// </summary>
    public static float timeItemLopata;
    public static float timeItemTopor;
    public static float timeItemKosa;
    //модернизация производства вещей
    public static byte prodUpgrKirka;//=28 позиций
    public static byte prodUpgrLopata;//=26 позиций
    public static byte prodUpgrTopor;//=26 позиций
    public static byte prodUpgrKosa;//=28 позиций

    public static byte prodUpgrAltar;

    //время работы игры в секундах
    public static float secondWork_F=0;
    
    /// <summary>
    /// Read in Awake. ControlUI_F writes 2 to the same key when leaving this scene.
    /// </summary>
    public static byte CurrentSceneID;


    public static byte language;//язык

    //пауза
    public static bool GLOBAL_PAUSE;
	

	//количество сундуков
	public static int totalSunduk;
	public static int totalKey;
    //------------

    void Awake()
    {
        //инициализация шрифта
        fontForest.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
        // Awake sets up fonts and the loading picture from the language option, then parses each
        // saved string. Each key must hold at least as many fields as are indexed, and every field
        // must be numeric, or the index or Convert call throws.
        fontMainMap.Init((byte)PlayerPrefs.GetInt("OptionsLanguage"));
        // The language option is used directly as an index into languageSprite, so it must be
        // smaller than that array's length.
        pickLoad.sprite = languageSprite[(PlayerPrefs.GetInt("OptionsLanguage"))];


        //обнавление стабильности вещей
        itemKirkaStrenght = PlayerPrefs.GetInt("stabilityPick");
        itemLopataStrenght = PlayerPrefs.GetInt("stabilityShovel");
        itemToporStrenght = PlayerPrefs.GetInt("stabilityAxe");
        itemKosaStrenght = PlayerPrefs.GetInt("stabilityScythe");




        //обновление ресурса
        string[] resParse = PlayerPrefs.GetString("resourseAAccess").Split(':');
        resLog = Convert.ToInt32(resParse[0]);
        resStone = Convert.ToInt32(resParse[1]);
        resClay = Convert.ToInt32(resParse[2]);
        resMetalOre = Convert.ToInt32(resParse[3]);
        resCoal = Convert.ToInt32(resParse[4]);
        resGoldOre = Convert.ToInt32(resParse[5]);
        resGrain = Convert.ToInt32(resParse[6]);
        resFlour = Convert.ToInt32(resParse[7]);

        // The second resource group is 9 fields, ending with food and coins.
        resParse = PlayerPrefs.GetString("resoursePAccess").Split(':');
        resLumber = Convert.ToInt32(resParse[0]);
        resBlock = Convert.ToInt32(resParse[1]);
        resClayware = Convert.ToInt32(resParse[2]);
        resMetal = Convert.ToInt32(resParse[3]);
        resGold = Convert.ToInt32(resParse[4]);
        resDiamond = Convert.ToInt32(resParse[5]);
        resRing = Convert.ToInt32(resParse[6]);
        resFood = Convert.ToInt32(resParse[7]);
        resCoins = Convert.ToInt32(resParse[8]);

        // Baseline for CalculateRes: gains this visit are measured against the log plus food total
        // at load.
        resCountStart = resLog + resFood;


        //Количество ресурсов и опыта
        resParse = PlayerPrefs.GetString("Extract").Split(':');
        resCountResult = Convert.ToInt32(resParse[0]);
        expCountResult = Convert.ToInt32(resParse[1]);





        //обновление таймеров работы вещей в алтаре
        SplitTimeItem();


        //инициализация вещей
        resParse = PlayerPrefs.GetString("itemAccess").Split(':');
        // Convert.ToByte throws for any value above 255.
        itemKirka = Convert.ToByte(resParse[0]);
        itemLopata = Convert.ToByte(resParse[1]);
        itemTopor = Convert.ToByte(resParse[2]);
        itemKosa = Convert.ToByte(resParse[3]);

        //инициализация построек
        resParse = PlayerPrefs.GetString("buildAccess").Split(':');
        // Only fields 2, 6 and 18 are read, so the string must have at least 19 fields.
        build_kuznica = Convert.ToByte(resParse[2]);
        build_kladoiskatel = Convert.ToByte(resParse[6]);
        build_pole = Convert.ToByte(resParse[18]);
		
		
		resParse = PlayerPrefs.GetString("NumSundukKey").Split(':');
        totalSunduk = Convert.ToInt32(resParse[0]);
        totalKey = Convert.ToInt32(resParse[1]);

        language = (byte)(PlayerPrefs.GetInt("OptionsLanguage"));

        // The scene starts paused. ControlUI_F then handles the description button until something
        // clears this flag.
        GLOBAL_PAUSE = true;

        //текущий ID уровня
        CurrentSceneID = (byte)(PlayerPrefs.GetInt("CurrentSceneID"));
    }


    void Update()
    {
        // Adds real frame time every frame, including while GLOBAL_PAUSE is set.
        secondWork_F += Time.deltaTime;
    }

    /// <summary>
    /// Reads 8 fields in pairs of time and upgrade level for pick, shovel, axe and scythe.
    /// </summary>
    public static void SplitTimeItem()
    {
        string[] resParse = PlayerPrefs.GetString("itemTime").Split(':');
        timeItemKirka = Convert.ToInt32(resParse[0]);
        prodUpgrKirka = Convert.ToByte(resParse[1]);
        timeItemLopata = (float)(Convert.ToInt32(resParse[2]) / 10.0f); // 140/10 = 14.0f
        prodUpgrLopata = Convert.ToByte(resParse[3]);
        timeItemTopor = (float)(Convert.ToInt32(resParse[4]) / 10.0f); // 140/10 = 14.0f
        prodUpgrTopor = Convert.ToByte(resParse[5]);
        // The scythe time, like the pick time, is taken as a whole number with no division by 10.
        timeItemKosa = Convert.ToInt32(resParse[6]);
        prodUpgrKosa = Convert.ToByte(resParse[7]);
    }






    //сохранение ресурсов при выходе из локации
    public static void SaveResources()
    {
        // Eight fields joined with ':' and no trailing separator, which matches the parse in
        // Awake.
        string saveString = "";
        saveString += "" + resLog + ":";
        saveString += "" + resStone + ":";
        saveString += "" + resClay + ":";
        saveString += "" + resMetalOre + ":";
        saveString += "" + resCoal + ":";
        saveString += "" + resGoldOre + ":";
        saveString += "" + resGrain + ":";
        saveString += "" + resFlour;
        PlayerPrefs.SetString("resourseAAccess", saveString);

        // Nine fields, in the order Awake reads back from "resoursePAccess".
        saveString = "";
        saveString += "" + resLumber + ":";
        saveString += "" + resBlock + ":";
        saveString += "" + resClayware + ":";
        saveString += "" + resMetal + ":";
        saveString += "" + resGold + ":";
        saveString += "" + resDiamond + ":";
        saveString += "" + resRing + ":";
        saveString += "" + resFood + ":";
        saveString += "" + resCoins;
        PlayerPrefs.SetString("resoursePAccess", saveString);
    }

    //сохранение вещей в локации
    public static void SaveItem()
    {
        // Durabilities are saved as separate integer keys, not in one string.
        PlayerPrefs.SetInt("stabilityPick", itemKirkaStrenght);
        PlayerPrefs.SetInt("stabilityShovel", itemLopataStrenght);
        PlayerPrefs.SetInt("stabilityAxe", itemToporStrenght);
        PlayerPrefs.SetInt("stabilityScythe", itemKosaStrenght);

        // Four tool levels in pick, shovel, axe, scythe order, which matches the "itemAccess"
        // parse in Awake.
        string saveString = "";
        saveString += "" + itemKirka + ":";
        saveString += "" + itemLopata + ":";
        saveString += "" + itemTopor + ":";
        saveString += "" + itemKosa;
        PlayerPrefs.SetString("itemAccess", saveString);
    }
	
	public static void SaveSundukKey()
    {
        // Two fields, chests then keys, which matches the parse in Awake.
        string saveString = "";
        saveString += "" + totalSunduk + ":";
        saveString += "" + totalKey;
        
        PlayerPrefs.SetString("NumSundukKey", saveString);
    }





    //получение разницы во времени
    public static void GetWorkSeconds()
    {
        //Получаем предыдущее сохранённое время
        long nowtime = long.Parse(PlayerPrefs.GetString("secondDateF"));
        //Высчитываем разницу
        long result = DateTimeToUnixTimeStamp(System.DateTime.Now) - nowtime;
        //Сохраняем результат
        secondWork_F = result;
        // secondWork_F now holds the seconds since the last saved stamp, and a new stamp is saved
        // right away so the next call measures from now. Example: stored 1000 and now 1600 gives
        // 600.
        SaveDate();
    }



    //прибавка произведённых вещей
    public static void AddAltarTime(int addSeconds)
    {
        // The stored string must have 30 fields. All are written back unchanged except field 16,
        // which grows by addSeconds in tenths. Example: 140 with addSeconds = 5 becomes 190.
        string[] resParse = PlayerPrefs.GetString("buildTime").Split(':');
        int building_kirka = Convert.ToInt32(resParse[0]);
        int building_lopata = Convert.ToInt32(resParse[1]);
        int building_topor = Convert.ToInt32(resParse[2]);
        int building_kosa = Convert.ToInt32(resParse[3]);

        int itemKirka = Convert.ToInt32(resParse[4]);
        int itemLopata = Convert.ToInt32(resParse[5]);
        int itemTopor = Convert.ToInt32(resParse[6]);
        int itemKosa = Convert.ToInt32(resParse[7]);

        int IDitembox_kirka = Convert.ToInt32(resParse[8]);
        int IDitembox_lopata = Convert.ToInt32(resParse[9]);
        int IDitembox_topor = Convert.ToInt32(resParse[10]);
        int IDitembox_kosa = Convert.ToInt32(resParse[11]);

        int IDalreadyleft_kirka = Convert.ToInt32(resParse[12]);
        int IDalreadyleft_lopata = Convert.ToInt32(resParse[13]);
        int IDalreadyleft_topor = Convert.ToInt32(resParse[14]);
        int IDalreadyleft_kosa = Convert.ToInt32(resParse[15]);

        int highTimer = Convert.ToInt32(resParse[16]);
        int CompletedTimer = Convert.ToInt32(resParse[17]);
        int respawnSignal_kirka = Convert.ToInt32(resParse[18]);
        int respawnSignal_lopata = Convert.ToInt32(resParse[19]);
        int respawnSignal_topor = Convert.ToInt32(resParse[20]);
        int respawnSignal_kosa = Convert.ToInt32(resParse[21]);

        int itemSp_kirka = Convert.ToInt32(resParse[22]);
        int itemSp_lopata = Convert.ToInt32(resParse[23]);
        int itemSp_topor = Convert.ToInt32(resParse[24]);
        int itemSp_kosa = Convert.ToInt32(resParse[25]);



        //получаем в какой локации находится вещь перед началом работы
        int levelPriv = Convert.ToInt32(resParse[26]);
        int levelPriv2 = Convert.ToInt32(resParse[27]);
        //получаем уровень локации где вещь уже не работает
        int levelPrivOld = Convert.ToInt32(resParse[28]);
        int levelPriv2Old = Convert.ToInt32(resParse[29]);

        //прибавление времяни произведённых вещей для алтаря
        string saveString = "";
        // Fields are written back in the order they were read, so positions in the string do not
        // change.
        saveString += "" + building_kirka + ":";
        saveString += "" + building_lopata + ":";
        saveString += "" + building_topor + ":";
        saveString += "" + building_kosa + ":";

        saveString += "" + itemKirka + ":";
        saveString += "" + itemLopata + ":";
        saveString += "" + itemTopor + ":";
        saveString += "" + itemKosa + ":";

        saveString += "" + IDitembox_kirka + ":";
        saveString += "" + IDitembox_lopata + ":";
        saveString += "" + IDitembox_topor + ":";
        saveString += "" + IDitembox_kosa + ":";

        saveString += "" + IDalreadyleft_kirka + ":";
        saveString += "" + IDalreadyleft_lopata + ":";
        saveString += "" + IDalreadyleft_topor + ":";
        saveString += "" + IDalreadyleft_kosa + ":";

        // The result is written as a whole number of tenths so Convert.ToInt32 can read it back.
        saveString += "" + (highTimer + addSeconds * 10) + ":";
        // Every field after the adjusted timer is copied through unchanged.
        saveString += "" + CompletedTimer + ":";
        saveString += "" + respawnSignal_kirka + ":";
        saveString += "" + respawnSignal_lopata + ":";
        saveString += "" + respawnSignal_topor + ":";
        saveString += "" + respawnSignal_kosa + ":";

        saveString += "" + itemSp_kirka + ":";
        saveString += "" + itemSp_lopata + ":";
        saveString += "" + itemSp_topor + ":";
        saveString += "" + itemSp_kosa + ":";



        saveString += "" + levelPriv + ":";
        saveString += "" + levelPriv2 + ":";
        saveString += "" + levelPrivOld + ":";
        saveString += "" + levelPriv2Old;
        PlayerPrefs.SetString("buildTime", saveString);




        //подставляем номер вытащеной и не вытащеной вещи
        resParse = PlayerPrefs.GetString("buildProdUpgr").Split(':');

        // The stored string must have 26 fields, each parsed as a byte. Only field 13 is changed
        // when it is written back.
        byte levelOld = Convert.ToByte(resParse[0]);
        byte levelOld1 = Convert.ToByte(resParse[1]);
        byte false1 = Convert.ToByte(resParse[2]);
        byte false2 = Convert.ToByte(resParse[3]);
        byte false3 = Convert.ToByte(resParse[4]);
        byte false4 = Convert.ToByte(resParse[5]);
        byte false5 = Convert.ToByte(resParse[6]);
        byte false6 = Convert.ToByte(resParse[7]);
        byte false7 = Convert.ToByte(resParse[8]);
        byte false8 = Convert.ToByte(resParse[9]);
        byte nextLevel = Convert.ToByte(resParse[10]);
        byte old1n = Convert.ToByte(resParse[11]);
        byte old2n = Convert.ToByte(resParse[12]);
        byte old3n = Convert.ToByte(resParse[13]);
        byte old4n = Convert.ToByte(resParse[14]);
        byte old5n = Convert.ToByte(resParse[15]);
        byte old6n = Convert.ToByte(resParse[16]);
        byte old7n = Convert.ToByte(resParse[17]);
        byte old8n = Convert.ToByte(resParse[18]);
        byte nextLevel1 = Convert.ToByte(resParse[19]);
        byte level = Convert.ToByte(resParse[20]);
        byte level1 = Convert.ToByte(resParse[21]);
        byte assembly = Convert.ToByte(resParse[22]);
        byte assembly1 = Convert.ToByte(resParse[23]);
        byte assembly2 = Convert.ToByte(resParse[24]);
        byte assembly3 = Convert.ToByte(resParse[25]);


        //сохранеие высчитанных модернизаций
        saveString = "";
        // Fields before old3n are copied unchanged.
        saveString += "" + levelOld + ":";
        saveString += "" + levelOld1 + ":";
        saveString += "" + false1 + ":";
        saveString += "" + false2 + ":";
        saveString += "" + false3 + ":";
        saveString += "" + false4 + ":";
        saveString += "" + false5 + ":";
        saveString += "" + false6 + ":";
        saveString += "" + false7 + ":";
        saveString += "" + false8 + ":";

        saveString += "" + nextLevel + ":";
        saveString += "" + old1n + ":";
        saveString += "" + old2n + ":";

        //блокирование переноса вещи
        switch (old3n)
        {
            // Field 13 is normalized: 0 and 1 are saved as 1, and 2 and 3 are saved as 3.
            case 0:
                saveString += "" + 1+ ":";
                break;
            case 1:
                saveString += "" + 1 + ":";
                break;
            case 2:
                saveString += "" + 3 + ":";
                break;
            case 3:
                saveString += "" + 3 + ":";
                break;
        }

        saveString += "" + old4n + ":";
        saveString += "" + old5n + ":";
        saveString += "" + old6n + ":";
        saveString += "" + old7n + ":";
        saveString += "" + old8n + ":";
        saveString += "" + nextLevel1 + ":";
        saveString += "" + level + ":";
        saveString += "" + level1 + ":";
        saveString += "" + assembly + ":";
        saveString += "" + assembly1 + ":";
        saveString += "" + assembly2 + ":";
        saveString += "" + assembly3;
        PlayerPrefs.SetString("buildProdUpgr", saveString);
    }



    // Сохранение даты
    public static void SaveDate()
    {
        //Сохраняет секунды в строку
        PlayerPrefs.SetString("secondDateF", "" + DateTimeToUnixTimeStamp(System.DateTime.Now));
    }

    //Метод прерывания суток по секундам без учёта смены ГринвичаЗ
    public static long DateTimeToUnixTimeStamp(System.DateTime date)
    {
        // A tick is 100 ns, so dividing the tick difference since 1970-01-01 by 10,000,000 gives
        // whole seconds. The remainder is dropped.
        long i = date.Ticks - new System.DateTime(1970, 1, 1).Ticks;
        i /= 10000000;
        return i;
    }
}
