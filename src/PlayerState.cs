/*
 * Moves a fixed set of save values between PlayerPrefs and JSON text. PlayerState, a component,
 * fills its public fields from PlayerPrefs in PrefsToVariable and turns itself into JSON with
 * SaveToString. PlayerInfo, a plain class with the same fields, is built from such JSON by
 * CreateFromJSON and writes every field back to PlayerPrefs with VariableToPrefs. The two classes
 * are linked only by name: each JSON key, field name and PlayerPrefs key is the same string, so a
 * field added, renamed or retyped in one class must be changed the same way in the other and in
 * both key lists.
 */
using UnityEngine;

[System.Serializable]
public class PlayerInfo
{
    /// <summary>
    /// Field type decides the PlayerPrefs call: int fields use SetInt and string fields use
    /// SetString, and PlayerState reads each key back with the matching GetInt or GetString, so the
    /// two classes must agree on type as well as name.
    /// </summary>
    public int completeStartMenu;
    public int completeDiscr;

    public int stabilityPick;
    public int stabilityShovel;
    public int stabilityAxe;
    public int stabilityScythe;

    /// <summary>
    /// String fields pass through as opaque text; neither class parses or checks their contents, so
    /// any format they hold is defined by whatever code fills them.
    /// </summary>
    public string itemAccess;
    public string itemTime;
    public int numberRes;

    public string buildAccess;
    public string buildTime;
    public string buildTimeStartBurn;
    public string buildProdUpgr;
    public string buildEat;

    public string SundukKeyF;
    public string SundukKeyM;
    public string SundukKeyP;
    public string NumSundukKey;

    public string AltarResourse;
    public string resourseAAccess;
    public string resoursePAccess;

    public string secondDate;
    public string secondDateP;
    public string secondDateM;
    public string secondDateF;
    //Модифакация 1
    public int HardLevelMineCell;
    public int HardLevelMineRes;
    public int HardLevelMineAllRes;
    public int HardLevelMineLine;

    /// <summary>
    /// The HardLevel fields form three groups of four ints (Mine, Forest, Pole) with the same Cell,
    /// Res, AllRes and Line suffixes; a new suffix has to be added to every group in both classes
    /// and in both key lists.
    /// </summary>
    public int HardLevelForestCell;
    public int HardLevelForestRes;
    public int HardLevelForestAllRes;
    public int HardLevelForestLine;

    public int HardLevelPoleCell;
    public int HardLevelPoleRes;
    public int HardLevelPoleAllRes;
    public int HardLevelPoleLine;


    public int Transition;
    public string DragonShow;
    public string BurningBuild;

    public string Quest1Panel;
    public string Quest2Panel;
    public string Quest3Panel;
    public int QuestHelper;
    public int CurrentSceneID;

    public string SceneMassiveCellForest;
    public string SceneMassiveCellMine;
    public string SceneMassiveCellPole;

    public int video;

    public string keyMessage;
    public string massiveMessage;

    public string bu60;
    public string bu285;
    public string bu950;
    public string bu2860;



    /// <summary>
    /// Returns a new PlayerInfo from JSON text. Fields absent from the text keep their default
    /// values and JSON keys that match no field are ignored, so partial text still parses.
    /// Malformed text makes JsonUtility throw instead of returning.
    /// </summary>
    public static PlayerInfo CreateFromJSON(string jsonString)
    {
        return JsonUtility.FromJson<PlayerInfo>(jsonString);
    }
    /// <summary>
    /// Writes every field to PlayerPrefs under a key equal to its field name, overwriting whatever
    /// was stored, including keys for fields the JSON lacked. It does not call PlayerPrefs.Save, so
    /// the values reach disk only when Unity flushes preferences or a caller saves.
    /// </summary>
    public void VariableToPrefs()
    {
        PlayerPrefs.SetInt("completeStartMenu", completeStartMenu);
        PlayerPrefs.SetInt("completeDiscr", completeDiscr);

        PlayerPrefs.SetInt("stabilityPick", stabilityPick);
        PlayerPrefs.SetInt("stabilityShovel", stabilityShovel);
        PlayerPrefs.SetInt("stabilityAxe", stabilityAxe);
        PlayerPrefs.SetInt("stabilityScythe", stabilityScythe);

        PlayerPrefs.SetString("itemAccess", itemAccess);
        PlayerPrefs.SetString("itemTime", itemTime);
        PlayerPrefs.SetInt("numberRes", numberRes);

        PlayerPrefs.SetString("buildAccess", buildAccess);
        PlayerPrefs.SetString("buildTime", buildTime);
        PlayerPrefs.SetString("buildTimeStartBurn", buildTimeStartBurn);
        PlayerPrefs.SetString("buildProdUpgr", buildProdUpgr);
        PlayerPrefs.SetString("buildEat", buildEat);

        PlayerPrefs.SetString("SundukKeyF", SundukKeyF);
        PlayerPrefs.SetString("SundukKeyM", SundukKeyM);
        PlayerPrefs.SetString("SundukKeyP", SundukKeyP);
        PlayerPrefs.SetString("NumSundukKey", NumSundukKey);

        // Changing any key string here without the same change in PrefsToVariable would leave the
        // stored value unreachable; this includes keys with unusual spellings such as these.
        PlayerPrefs.SetString("AltarResourse", AltarResourse);

        PlayerPrefs.SetString("resourseAAccess", resourseAAccess);
        PlayerPrefs.SetString("resoursePAccess", resoursePAccess);

        PlayerPrefs.SetString("secondDate", secondDate);
        PlayerPrefs.SetString("secondDateP", secondDateP);
        PlayerPrefs.SetString("secondDateM", secondDateM);
        PlayerPrefs.SetString("secondDateF", secondDateF);

        PlayerPrefs.SetInt("HardLevelMineCell", HardLevelMineCell);
        PlayerPrefs.SetInt("HardLevelMineRes", HardLevelMineRes);
        PlayerPrefs.SetInt("HardLevelMineAllRes", HardLevelMineAllRes);
        PlayerPrefs.SetInt("HardLevelMineLine", HardLevelMineLine);

        PlayerPrefs.SetInt("HardLevelForestCell", HardLevelForestCell);
        PlayerPrefs.SetInt("HardLevelForestRes", HardLevelForestRes);
        PlayerPrefs.SetInt("HardLevelForestAllRes", HardLevelForestAllRes);
        PlayerPrefs.SetInt("HardLevelForestLine", HardLevelForestLine);

        PlayerPrefs.SetInt("HardLevelPoleCell", HardLevelPoleCell);
        PlayerPrefs.SetInt("HardLevelPoleRes", HardLevelPoleRes);
        PlayerPrefs.SetInt("HardLevelPoleAllRes", HardLevelPoleAllRes);
        PlayerPrefs.SetInt("HardLevelPoleLine", HardLevelPoleLine);

        PlayerPrefs.SetInt("Transition", Transition);
        PlayerPrefs.SetString("DragonShow", DragonShow);
        PlayerPrefs.SetString("BurningBuild", BurningBuild);

        PlayerPrefs.SetString("Quest1Panel", Quest1Panel);
        PlayerPrefs.SetString("Quest2Panel", Quest2Panel);
        PlayerPrefs.SetString("Quest3Panel", Quest3Panel);
        PlayerPrefs.SetInt("QuestHelper", QuestHelper);
        PlayerPrefs.SetInt("CurrentSceneID", CurrentSceneID);
        PlayerPrefs.SetString("SceneMassiveCellForest", SceneMassiveCellForest);
        PlayerPrefs.SetString("SceneMassiveCellMine", SceneMassiveCellMine);
        PlayerPrefs.SetString("SceneMassiveCellPole", SceneMassiveCellPole);

        PlayerPrefs.SetInt("video", video);
        PlayerPrefs.SetString("keyMessage", keyMessage);
        PlayerPrefs.SetString("massiveMessage", massiveMessage);

        PlayerPrefs.SetString("bu60", bu60);
        PlayerPrefs.SetString("bu285", bu285);
        PlayerPrefs.SetString("bu950", bu950);
        PlayerPrefs.SetString("bu2860", bu2860);
    }

    
    
}

/// <summary>
/// Component counterpart of PlayerInfo with the same fields in the same order. Because it derives
/// from MonoBehaviour, its public fields also appear in the Inspector, but any values set there are
/// replaced when PrefsToVariable runs.
/// </summary>
public class PlayerState : MonoBehaviour
{
    public int completeStartMenu;
    public int completeDiscr;

    public int stabilityPick;
    public int stabilityShovel;
    public int stabilityAxe;
    public int stabilityScythe;

    public string itemAccess;
    public string itemTime;
    public int numberRes;

    public string buildAccess;
    public string buildTime;
    public string buildTimeStartBurn;
    public string buildProdUpgr;
    public string buildEat;

    public string SundukKeyF;
    public string SundukKeyM;
    public string SundukKeyP;
    public string NumSundukKey;

    public string AltarResourse;
    public string resourseAAccess;
    public string resoursePAccess;

    public string secondDate;
    public string secondDateP;
    public string secondDateM;
    public string secondDateF;


    //Модификация 1
    public int HardLevelMineCell;
    public int HardLevelMineRes;
    public int HardLevelMineAllRes;
    public int HardLevelMineLine;

    public int HardLevelForestCell;
    public int HardLevelForestRes;
    public int HardLevelForestAllRes;
    public int HardLevelForestLine;

    public int HardLevelPoleCell;
    public int HardLevelPoleRes;
    public int HardLevelPoleAllRes;
    public int HardLevelPoleLine;


    public int Transition;
    public string DragonShow;
    public string BurningBuild;

    public string Quest1Panel;
    public string Quest2Panel;
    public string Quest3Panel;
    public int QuestHelper;
    public int CurrentSceneID;

    public string SceneMassiveCellForest;
    public string SceneMassiveCellMine;
    public string SceneMassiveCellPole;

    public int video;

    public string keyMessage;
    public string massiveMessage;

    public string bu60;
    public string bu285;
    public string bu950;
    public string bu2860;

    /// <summary>
    /// Loads every field from PlayerPrefs using the same keys that VariableToPrefs writes. A key
    /// that was never saved comes back as 0 for ints and empty for strings, so a first run yields
    /// all-default state rather than an error.
    /// </summary>
    public void PrefsToVariable()
    {
        completeStartMenu = PlayerPrefs.GetInt("completeStartMenu");
        completeDiscr = PlayerPrefs.GetInt("completeDiscr");

        stabilityPick = PlayerPrefs.GetInt("stabilityPick");
        stabilityShovel = PlayerPrefs.GetInt("stabilityShovel");
        stabilityAxe = PlayerPrefs.GetInt("stabilityAxe");
        stabilityScythe = PlayerPrefs.GetInt("stabilityScythe");

        itemAccess = PlayerPrefs.GetString("itemAccess");
        itemTime = PlayerPrefs.GetString("itemTime");
        numberRes = PlayerPrefs.GetInt("numberRes");

        buildAccess = PlayerPrefs.GetString("buildAccess");
        buildTime = PlayerPrefs.GetString("buildTime");
        buildTimeStartBurn = PlayerPrefs.GetString("buildTimeStartBurn");
        buildProdUpgr = PlayerPrefs.GetString("buildProdUpgr");
        buildEat = PlayerPrefs.GetString("buildEat");

        SundukKeyF = PlayerPrefs.GetString("SundukKeyF");
        SundukKeyM = PlayerPrefs.GetString("SundukKeyM");
        SundukKeyP = PlayerPrefs.GetString("SundukKeyP");
        NumSundukKey = PlayerPrefs.GetString("NumSundukKey");

        AltarResourse = PlayerPrefs.GetString("AltarResourse");

        resourseAAccess = PlayerPrefs.GetString("resourseAAccess");
        resoursePAccess = PlayerPrefs.GetString("resoursePAccess");

        secondDate = PlayerPrefs.GetString("secondDate");
        secondDateP = PlayerPrefs.GetString("secondDateP");
        secondDateM = PlayerPrefs.GetString("secondDateM");
        secondDateF = PlayerPrefs.GetString("secondDateF");

        HardLevelMineCell = PlayerPrefs.GetInt("HardLevelMineCell");
        HardLevelMineRes = PlayerPrefs.GetInt("HardLevelMineRes");
        HardLevelMineAllRes = PlayerPrefs.GetInt("HardLevelMineAllRes");
        HardLevelMineLine = PlayerPrefs.GetInt("HardLevelMineLine");

        HardLevelForestCell = PlayerPrefs.GetInt("HardLevelForestCell");
        HardLevelForestRes = PlayerPrefs.GetInt("HardLevelForestRes");
        HardLevelForestAllRes = PlayerPrefs.GetInt("HardLevelForestAllRes");
        HardLevelForestLine = PlayerPrefs.GetInt("HardLevelForestLine");

        HardLevelPoleCell = PlayerPrefs.GetInt("HardLevelPoleCell");
        HardLevelPoleRes = PlayerPrefs.GetInt("HardLevelPoleRes");
        HardLevelPoleAllRes = PlayerPrefs.GetInt("HardLevelPoleAllRes");
        HardLevelPoleLine = PlayerPrefs.GetInt("HardLevelPoleLine");

        Transition = PlayerPrefs.GetInt("Transition");
        DragonShow = PlayerPrefs.GetString("DragonShow");
        BurningBuild = PlayerPrefs.GetString("BurningBuild");

        Quest1Panel = PlayerPrefs.GetString("Quest1Panel");
        Quest2Panel = PlayerPrefs.GetString("Quest2Panel");
        Quest3Panel = PlayerPrefs.GetString("Quest3Panel");
        QuestHelper = PlayerPrefs.GetInt("QuestHelper");
        CurrentSceneID = PlayerPrefs.GetInt("CurrentSceneID");
        SceneMassiveCellForest = PlayerPrefs.GetString("SceneMassiveCellForest");
        SceneMassiveCellMine = PlayerPrefs.GetString("SceneMassiveCellMine");
        SceneMassiveCellPole = PlayerPrefs.GetString("SceneMassiveCellPole");

        video = PlayerPrefs.GetInt("video");
        keyMessage = PlayerPrefs.GetString("keyMessage");
        massiveMessage = PlayerPrefs.GetString("massiveMessage");

        bu60 = PlayerPrefs.GetString("bu60");
        bu285 = PlayerPrefs.GetString("bu285");
        bu950 = PlayerPrefs.GetString("bu950");
        bu2860 = PlayerPrefs.GetString("bu2860");
    }

    
    /// <summary>
    /// Serializes this component's public fields into one compact JSON object, e.g.
    /// {"completeStartMenu":1,"completeDiscr":0,...}; the Transform and other components are not
    /// included. PlayerInfo.CreateFromJSON reads the result back.
    /// </summary>
    public string SaveToString()
    {
        return JsonUtility.ToJson(this);

    }
}
