/*
 * Runs the quest board's three quest slots. It loads each slot's saved state from PlayerPrefs,
 * looks up the slot's quest definition, and draws the objective icons, remaining-amount text and
 * reward. It then tracks progress as game events arrive through AddProgressQuest. Each slot pairs
 * a QuestionCore view (questPlane1..3) with a LibraryCore definition (library1..3) and a
 * PlayerPrefs key (Quest1Panel..Quest3Panel) that holds five colon-separated fields. When a slot
 * meets its targets, ComparisonQuest starts a completion banner that Update fades in and out, and
 * raises the attention marker. Collecting the prize credits the store for the current Location,
 * writes the next quest, and reloads the slot after a three-second cooldown.
 */
using UnityEngine;
using System;

/// <summary>
/// Every reference field below is wired in the scene. The only fields this code reassigns at
/// runtime are library1..3, the cooldowns, the banner timer and flag, and the per-slot attention
/// flags.
/// </summary>
public class QuestionsMenu : MonoBehaviour
{
    //image resurse
    public Sprite log;
    public Sprite stone;
    public Sprite clay;
    public Sprite metOre;
    public Sprite coal;
    public Sprite golOre;
    public Sprite grain;
    public Sprite flour;
    public Sprite lumber;
    public Sprite block;
    public Sprite clayware;
    public Sprite metal;
    public Sprite gold;
    public Sprite diamond;
    public Sprite ring;
    public Sprite food;
    //Special
    public Sprite cell;
    public Sprite line;
    public Sprite market;

    //img build
    public Sprite leso;
    public Sprite kame;
    public Sprite kuzn;
    public Sprite riba;
    public Sprite klad;
    public Sprite geol;
    public Sprite lodk;
    public Sprite reme;
    public Sprite lite;
    public Sprite kost;
    public Sprite alta;
    public Sprite kazi;
    public Sprite obse;
    public Sprite most;
    public Sprite rino;
    public Sprite font;
    public Sprite kolo;
    public Sprite meln;
    public Sprite pole;
    public Sprite peka;
    public Sprite ferm;
    public Sprite uvel;
    public Sprite mone;
    public Sprite dom1;
    public Sprite dom2;
    public Sprite zamo;

    //img sunduk
	public Sprite coin;
	public Sprite key;
	public Sprite sunduk;
    public Sprite shield;

    //data
    public LibraryCore library1;
    public LibraryCore library2;
    public LibraryCore library3;
    //cooldown
    private float cooldown1 = 0f;
    private float cooldown2 = 0f;
    private float cooldown3 = 0f;

    /// <summary>
    /// Particle templates. ShortCollectedPrise clones each one under this object at the slot's row,
    /// emits a burst (13 glow and 30 star particles), and destroys the clones after 0.8 s and 1.25
    /// s.
    /// </summary>
    public ParticleEmitter effectGlow;
    public ParticleEmitter effectStar;
    //collectedprise
    public CollectedRes collectedRes;
    public CollectedExp collectedExp; 
    /// <summary>
    /// Set to true by ComparisonQuest to start the completion banner. Update runs the 4-second fade
    /// and clears the flag at the end.
    /// </summary>
    private bool showPanelComplete = false;
    //stay eneble Objeckt Parent
    public SpriteRenderer panelPC;
    public TextMesh namesPC;
    public TextMesh discrPC;
    private float timer;

    //Script
    public QuestLibrary questLibrary;
    public FontMainMap fontMainMap;
    /// <summary>
    /// Chooses which static store (DATA, DATAForest, DATAMine or DATAPole) receives rewards, EXP
    /// and saves. It also decides which UI is refreshed, which tool tables seed durability quests,
    /// and which help window opens.
    /// </summary>
    public Location LocationNow;
    public QuestHelper questHelper;
	public HelperDiscriptions_F helpWindowsF;
	public HelperDiscriptions_M helpWindowsM;
    public GameObject menu;
    /// <summary>
    /// Marker shown outside the quest menu when a slot has a prize waiting. SetActiveAttentionMain
    /// is the only place that toggles it.
    /// </summary>
    public SpriteRenderer attentionQuest;

    /// <summary>
    /// Per-location UI refreshed after a payout: upPanelOptions for Main, and controlUI_F,
    /// controlUI_M and controlUI_P for Forest, Mine and Pole. The three control objects also expose
    /// each location's kuznica tool data, which CreateNewQuest reads.
    /// </summary>
    public UpPanelOptions upPanelOptions;
    public ControlUI_F controlUI_F;
    public ControlUI_M controlUI_M;
    public ControlUI_P controlUI_P;
    /// <summary>
    /// Gives access to the altar for the Main shield reward. Through dragonSystem it also reaches
    /// the Main tool click tables used to seed durability quests.
    /// </summary>
    public SystemBuild systemBuild;

    //BoolAttention
    bool showAttentionMain1 = false;
    bool showAttentionMain2 = false;
    bool showAttentionMain3 = false;
    //Text
    public TextMesh namesM;
    public SpriteRenderer butExit;


    //right
    public QuestionCore questPlane1;
    public QuestionCore questPlane2;
    public QuestionCore questPlane3;

    /// <summary>
    /// Localized captions that OpenWindows fills each time the menu opens. The same caption index
    /// is used for all three slots.
    /// </summary>
    public TextMesh getPrise1;
    public TextMesh discrPrise1;
    public TextMesh getPrise2;
    public TextMesh discrPrise2;
    public TextMesh getPrise3;
    public TextMesh discrPrise3;


    public TextMesh butGoFollow1;
    public TextMesh butGoFollow2;
    public TextMesh butGoFollow3;

    //FUNCK
    private void FillingQuestPanel(QuestionCore questCore, byte idQuest)
    {
        // Loads one slot from its PlayerPrefs record. For example, Quest1Panel = "12:0:5:0:0"
        // gives numQuest 12, completeQuest 0, countProcess1 5, countProcess2 0 and
        // showCompletePanel 0. Any idQuest other than 2 or 3 is treated as slot 1. The record must
        // hold at least five numeric fields in the order SaveQuestProcess writes them, because
        // Convert throws on text that is not a number.
        string[] dataQuest;
        switch (idQuest)
        {
            case 1:
            default:
                dataQuest = PlayerPrefs.GetString("Quest1Panel").Split(':');
            break;
            case 2:
                dataQuest = PlayerPrefs.GetString("Quest2Panel").Split(':');
            break;
            case 3:
                dataQuest = PlayerPrefs.GetString("Quest3Panel").Split(':');
            break;
        }
        
        // The field order here must stay in step with SaveQuestProcess and CreateNewQuest, which
        // build the same five-field string.
        questCore.numQuest = Convert.ToInt32(dataQuest[0]);
        questCore.completeQuest = Convert.ToByte(dataQuest[1]);
        questCore.countProcess1 = Convert.ToInt32(dataQuest[2]);
        questCore.countProcess2 = Convert.ToInt32(dataQuest[3]);
        questCore.showCompletePanel= Convert.ToByte(dataQuest[4]);

        // After the counters are set, the definition for numQuest is fetched and kept in the
        // slot's library field, and the panel is drawn. ComparisonQuest then runs with saving on,
        // so a quest that is already met on load raises its markers again and the record is
        // rewritten.
        switch (idQuest)
        {
            case 1:
            default:
                library1 = questLibrary.BibliotekaQuest(questCore.numQuest);
                ChoosePanel(questCore, library1);
                ComparisonQuest(questCore, library1, 1, true);
                break;
            case 2:
                library2 = questLibrary.BibliotekaQuest(questCore.numQuest);
                ChoosePanel(questCore, library2);
                ComparisonQuest(questCore, library2, 2, true);
                break;
            case 3:
                library3 = questLibrary.BibliotekaQuest(questCore.numQuest);
                ChoosePanel(questCore, library3);
                ComparisonQuest(questCore, library3, 3, true);
                break;
        }
    }
    /// <summary>
    /// Redraws one slot from its definition. CloseAllParameter first hides every optional element,
    /// so each branch below only switches on what it needs. IDLogo picks the objective icon group,
    /// IDQuest the remaining-amount suffix, and IDPrise the reward group; unlisted IDs leave that
    /// part hidden. Nothing here changes progress or saves, so OpenWindows can call it on every
    /// open.
    /// </summary>
    private void ChoosePanel(QuestionCore questCore, LibraryCore library)
    {
        questCore.CloseAllParameter();

        switch (library.IDLogo)
        {
            // IDLogo 1 shows one centered icon chosen by logoID1 (1 to 16 resources, 17 cell, 18
            // line). Each case sets its own local offset: ores and coal (4 to 6) sit at y 0, most
            // others at 0.02, and lumber, block, clayware, metal and gold slightly higher.
            case 1:
                questCore.logoRes1.SetActive(true);
                switch (library.logoID1)
                {
                    case 1:
                        questCore.resourse11.sprite = log;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 2:
                        questCore.resourse11.sprite = stone;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 3:
                        questCore.resourse11.sprite = clay;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 4:
                        questCore.resourse11.sprite = metOre;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0f, 0f);
                        break;
                    case 5:
                        questCore.resourse11.sprite = coal;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0f, 0f);
                        break;
                    case 6:
                        questCore.resourse11.sprite = golOre;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0f, 0f);
                        break;
                    case 7:
                        questCore.resourse11.sprite = grain;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 8:
                        questCore.resourse11.sprite = flour;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 9:
                        questCore.resourse11.sprite = lumber;
                        questCore.resourse11.transform.localPosition = new Vector3(0.01f, 0.03f, 0f);
                        break;
                    case 10:
                        questCore.resourse11.sprite = block;
                        questCore.resourse11.transform.localPosition = new Vector3(0f, 0.03f, 0f);
                        break;
                    case 11:
                        questCore.resourse11.sprite = clayware;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.03f, 0f);
                        break;
                    case 12:
                        questCore.resourse11.sprite = metal;
                        questCore.resourse11.transform.localPosition = new Vector3(0f, 0.04f, 0f);
                        break;
                    case 13:
                        questCore.resourse11.sprite = gold;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.04f, 0f);
                        break;
                    case 14:
                        questCore.resourse11.sprite = diamond;
                        questCore.resourse11.transform.localPosition = new Vector3(0.01f, 0.02f, 0f);
                        break;
                    case 15:
                        questCore.resourse11.sprite = ring;
                        questCore.resourse11.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                        break;
                    case 16:
                        questCore.resourse11.sprite = food;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 17:
                        questCore.resourse11.sprite = cell;
                        questCore.resourse11.transform.localPosition = new Vector3(0, 0.02f, 0f);
                        break;
                    case 18:
                        questCore.resourse11.sprite = line;
                        questCore.resourse11.transform.localPosition = new Vector3(0.03f, 0.01f, 0f);
                        break;
                }
                break;
            // IDLogo 2 shows two icons: logoID1 on the left near (-0.13, -0.07) and logoID2 on the
            // right near (0.16, 0.08). Only the right side accepts 17 (market). On both sides,
            // sprites 4 to 6 sit 0.02 lower and metal and gold 0.02 higher than the base position.
            case 2:
                questCore.logoRes2.SetActive(true);
                switch (library.logoID1)
                {
                    case 1:
                        questCore.resourse12.sprite = log;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                    case 2:
                        questCore.resourse12.sprite = stone;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                    case 3:
                        questCore.resourse12.sprite = clay;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                    case 4:
                        questCore.resourse12.sprite = metOre;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.09f, 0f);
                        break;
                    case 5:
                        questCore.resourse12.sprite = coal;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.09f, 0f);
                        break;
                    case 6:
                        questCore.resourse12.sprite = golOre;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.09f, 0f);
                        break;
                    case 7:
                        questCore.resourse12.sprite = grain;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                    case 8:
                        questCore.resourse12.sprite = flour;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                    case 9:
                        questCore.resourse12.sprite = lumber;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.12f, -0.06f, 0f);
                        break;
                    case 10:
                        questCore.resourse12.sprite = block;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.06f, 0f);
                        break;
                    case 11:
                        questCore.resourse12.sprite = clayware;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.06f, 0f);
                        break;
                    case 12:
                        questCore.resourse12.sprite = metal;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.05f, 0f);
                        break;
                    case 13:
                        questCore.resourse12.sprite = gold;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.05f, 0f);
                        break;
                    case 14:
                        questCore.resourse12.sprite = diamond;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.12f, -0.07f, 0f);
                        break;
                    case 15:
                        questCore.resourse12.sprite = ring;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                    case 16:
                        questCore.resourse12.sprite = food;
                        questCore.resourse12.transform.localPosition = new Vector3(-0.13f, -0.07f, 0f);
                        break;
                }

                switch (library.logoID2)
                {
                    case 1:
                        questCore.resourse22.sprite = log;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 2:
                        questCore.resourse22.sprite = stone;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 3:
                        questCore.resourse22.sprite = clay;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 4:
                        questCore.resourse22.sprite = metOre;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.06f, 0f);
                        break;
                    case 5:
                        questCore.resourse22.sprite = coal;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.06f, 0f);
                        break;
                    case 6:
                        questCore.resourse22.sprite = golOre;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.06f, 0f);
                        break;
                    case 7:
                        questCore.resourse22.sprite = grain;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 8:
                        questCore.resourse22.sprite = flour;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 9:
                        questCore.resourse22.sprite = lumber;
                        questCore.resourse22.transform.localPosition = new Vector3(0.17f, 0.09f, 0f);
                        break;
                    case 10:
                        questCore.resourse22.sprite = block;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.09f, 0f);
                        break;
                    case 11:
                        questCore.resourse22.sprite = clayware;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.09f, 0f);
                        break;
                    case 12:
                        questCore.resourse22.sprite = metal;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.1f, 0f);
                        break;
                    case 13:
                        questCore.resourse22.sprite = gold;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.1f, 0f);
                        break;
                    case 14:
                        questCore.resourse22.sprite = diamond;
                        questCore.resourse22.transform.localPosition = new Vector3(0.17f, 0.08f, 0f);
                        break;
                    case 15:
                        questCore.resourse22.sprite = ring;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 16:
                        questCore.resourse22.sprite = food;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                    case 17:
                        questCore.resourse22.sprite = market;
                        questCore.resourse22.transform.localPosition = new Vector3(0.16f, 0.08f, 0f);
                        break;
                }
                break;
            case 3:
                questCore.logoGetBonus.SetActive(true);
                break;
            case 4:
                questCore.logoBuildRepear.SetActive(true);
                break;
            // IDLogo 5 shows the building sprite selected by logoID1, from 1 to 26.
            case 5:
                questCore.logoBuildUpgr.SetActive(true);
                switch (library.logoID1)
                {
                    case 1:
                        questCore.build.sprite = leso;
                        break;
                    case 2:
                        questCore.build.sprite = kame;
                        break;
                    case 3:
                        questCore.build.sprite = kuzn;
                        break;
                    case 4:
                        questCore.build.sprite = riba;
                        break;
                    case 5:
                        questCore.build.sprite = klad;
                        break;
                    case 6:
                        questCore.build.sprite = geol;
                        break;
                    case 7:
                        questCore.build.sprite = lodk;
                        break;
                    case 8:
                        questCore.build.sprite = reme;
                        break;
                    case 9:
                        questCore.build.sprite = lite;
                        break;
                    case 10:
                        questCore.build.sprite = kost;
                        break;
                    case 11:
                        questCore.build.sprite = alta;
                        break;
                    case 12:
                        questCore.build.sprite = kazi;
                        break;
                    case 13:
                        questCore.build.sprite = obse;
                        break;
                    case 14:
                        questCore.build.sprite = most;
                        break;
                    case 15:
                        questCore.build.sprite = rino;
                        break;
                    case 16:
                        questCore.build.sprite = font;
                        break;
                    case 17:
                        questCore.build.sprite = kolo;
                        break;
                    case 18:
                        questCore.build.sprite = meln;
                        break;
                    case 19:
                        questCore.build.sprite = pole;
                        break;
                    case 20:
                        questCore.build.sprite = peka;
                        break;
                    case 21:
                        questCore.build.sprite = ferm;
                        break;
                    case 22:
                        questCore.build.sprite = uvel;
                        break;
                    case 23:
                        questCore.build.sprite = mone;
                        break;
                    case 24:
                        questCore.build.sprite = dom1;
                        break;
                    case 25:
                        questCore.build.sprite = dom2;
                        break;
                    case 26:
                        questCore.build.sprite = zamo;
                        break;
                }
                // The glow and upgrade overlays appear only when logoID2 is 1. Any other value
                // leaves them hidden, because CloseAllParameter already cleared them.
                if (library.logoID2 == 1)
                {
                    questCore.buildGlow.SetActive(true);
                    questCore.buildUpgrade.SetActive(true);
                }
                break;
            case 6:
                questCore.logoKazino.SetActive(true);
                break;
            // IDLogo 7 uses logoID1 to turn on one of four tool objects and logoID2 to turn on one
            // of three badge objects (itemUpgrade, itemKuznica, itemPersent). An unlisted value
            // leaves that part off.
            case 7:
                questCore.logoItem.SetActive(true);
                switch (library.logoID1)
                {
                    case 1:
                        questCore.itemTopor.SetActive(true);
                        break;
                    case 2:
                        questCore.itemKirka.SetActive(true);
                        break;
                    case 3:
                        questCore.itemLopata.SetActive(true);
                        break;
                    case 4:
                        questCore.itemKosa.SetActive(true);
                        break;
                }
                switch (library.logoID2)
                {
                    case 1:
                        questCore.itemUpgrade.SetActive(true);
                        break;
                    case 2:
                        questCore.itemKuznica.SetActive(true);
                        break;
                    case 3:
                        questCore.itemPersent.SetActive(true);
                        break;
                }
                break;
            case 8:
                questCore.logoOpenSunduk.SetActive(true);
                break;
            case 9:
                questCore.logoDragon.SetActive(true);
                break;
        }

        // The plain description is set first. Quest types with no counter branch (12 and 16) and
        // any unlisted IDQuest therefore keep it without a suffix.
        questCore.discrQuest.text = library.discrQuest;

        // num1 and num2 are floats so the durability types (14 and 15) can show tenths of a
        // percent.
        float num1 = 0;
        float num2 = 0;

        // For counting types, the suffix is the amount still needed, clamped at 0. For example,
        // discrNum1 50 and countProcess1 20 give discrQuest + forMenuQuestTXT[0] + "30)". Progress
        // beyond the target, such as 60 of 50, shows "0)" rather than a negative number.
        switch (library.IDQuest)
        {
            case 1:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 2:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 3:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            // From type 4 on, prefix index 1 is used while something remains. Types 4 to 8 switch
            // back to index 0 once the remainder reaches 0. Types 10, 13, 17, 18 and 20 keep index
            // 1 throughout, and 19 and 21 keep index 0.
            case 4:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 5:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 6:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 7:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 8:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            // Types 9 and 11 track two targets and print both remainders as "a/b)", each clamped
            // to 0 separately. For example, targets 10 and 4 with progress 12 and 1 print "0/3)".
            case 9:
                num1 = library.discrNum1 - questCore.countProcess1;
                num2 = library.discrNum2 - questCore.countProcess2;
                if (num1 > 0 && num2 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] +  num1 + "/" + num2 + ")";
                }
                else if (num1 <= 0 && num2 > 0)
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                else if (num1 > 0 && num2 <= 0)
                {
                    num2 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                else
                {
                    num1 = 0;
                    num2 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                break;
            case 10:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                break;
            case 11:
                num1 = library.discrNum1 - questCore.countProcess1;
                num2 = library.discrNum2 - questCore.countProcess2;
                if (num1 > 0 && num2 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                else if (num1 <= 0 && num2 > 0)
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                else if (num1 > 0 && num2 <= 0)
                {
                    num2 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                else
                {
                    num1 = 0;
                    num2 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + "/" + num2 + ")";
                }
                break;
            case 12:
                break;
            case 13:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                break;
            // Types 14 and 15 store progress in thousandths. countProcess1 250 gives (1000 - 250)
            // / 10 = 75, shown as "75%)". A countProcess1 of 1000 or more clamps to "0%)".
            case 14:
                num1 = (1000 - questCore.countProcess1) / 10f;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + "%)";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + "%)";
                }
                break;
            case 15:
                num1 = (1000 - questCore.countProcess1) / 10f;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + "%)";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + "%)";
                }
                break;
            case 16:

                break;
            case 17:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                break;
            case 18:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                break;
            case 19:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;
            case 20:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[1] + num1 + ")";
                }
                break;
            case 21:
                num1 = library.discrNum1 - questCore.countProcess1;
                if (num1 > 0)
                {
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                else
                {
                    num1 = 0;
                    questCore.discrQuest.text = library.discrQuest + fontMainMap.forMenuQuestTXT[0] + num1 + ")";
                }
                break;

        }

        // The EXP label is written for every quest, whatever the reward type.
        questCore.expNum.text = "EXP " + library.priseNumExp;

        // IDPrise selects the reward group: 1 resources or coins, 2 keys, 3 the priseSunduk group,
        // 4 dragon shield. For group 1, priseID1 chooses between one resource (icon priseID2,
        // amount priseNum1), two resources (priseID2 with priseNum1 and priseID3 with priseNum2),
        // or coins (amount priseNum1).
        switch (library.IDPrise)
        {
            case 1:
                questCore.priseRes.SetActive(true);
                switch (library.priseID1)
                {
                    case 1:
                        questCore.res1.SetActive(true);

                        switch (library.priseID2)
                        {
                            case 1:
                                questCore.res1Pic.sprite = log;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 2:
                                questCore.res1Pic.sprite = stone;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 3:
                                questCore.res1Pic.sprite = clay;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 4:
                                questCore.res1Pic.sprite = metOre;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 5:
                                questCore.res1Pic.sprite = coal;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 6:
                                questCore.res1Pic.sprite = golOre;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 7:
                                questCore.res1Pic.sprite = grain;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 8:
                                questCore.res1Pic.sprite = flour;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 9:
                                questCore.res1Pic.sprite = lumber;
                                questCore.res1Pic.transform.localPosition = new Vector3(0.01f, 0.01f, 0f);
                                break;
                            case 10:
                                questCore.res1Pic.sprite = block;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.01f, 0f);
                                break;
                            case 11:
                                questCore.res1Pic.sprite = clayware;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.01f, 0f);
                                break;
                            case 12:
                                questCore.res1Pic.sprite = metal;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                                break;
                            case 13:
                                questCore.res1Pic.sprite = gold;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                                break;
                            case 14:
                                questCore.res1Pic.sprite = diamond;
                                questCore.res1Pic.transform.localPosition = new Vector3(0.01f, 0f, 0f);
                                break;
                            case 15:
                                questCore.res1Pic.sprite = ring;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 16:
                                questCore.res1Pic.sprite = food;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                        }
                        // Amounts are printed as plain numbers. priseNum1 always labels the first
                        // icon and priseNum2 the second, matching what ShortCollectedPrise later
                        // credits.
                        questCore.res1Num.text = "" + library.priseNum1;
                        break;
                    case 2:
                        questCore.res1.SetActive(true);
                        questCore.res2.SetActive(true);
                        switch (library.priseID2)
                        {
                            case 1:
                                questCore.res1Pic.sprite = log;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 2:
                                questCore.res1Pic.sprite = stone;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 3:
                                questCore.res1Pic.sprite = clay;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 4:
                                questCore.res1Pic.sprite = metOre;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 5:
                                questCore.res1Pic.sprite = coal;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 6:
                                questCore.res1Pic.sprite = golOre;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 7:
                                questCore.res1Pic.sprite = grain;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 8:
                                questCore.res1Pic.sprite = flour;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 9:
                                questCore.res1Pic.sprite = lumber;
                                questCore.res1Pic.transform.localPosition = new Vector3(0.01f, 0.01f, 0f);
                                break;
                            case 10:
                                questCore.res1Pic.sprite = block;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.01f, 0f);
                                break;
                            case 11:
                                questCore.res1Pic.sprite = clayware;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.01f, 0f);
                                break;
                            case 12:
                                questCore.res1Pic.sprite = metal;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                                break;
                            case 13:
                                questCore.res1Pic.sprite = gold;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                                break;
                            case 14:
                                questCore.res1Pic.sprite = diamond;
                                questCore.res1Pic.transform.localPosition = new Vector3(0.01f, 0f, 0f);
                                break;
                            case 15:
                                questCore.res1Pic.sprite = ring;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 16:
                                questCore.res1Pic.sprite = food;
                                questCore.res1Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                        }
                        switch (library.priseID3)
                        {
                            case 1:
                                questCore.res2Pic.sprite = log;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 2:
                                questCore.res2Pic.sprite = stone;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 3:
                                questCore.res2Pic.sprite = clay;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 4:
                                questCore.res2Pic.sprite = metOre;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 5:
                                questCore.res2Pic.sprite = coal;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 6:
                                questCore.res2Pic.sprite = golOre;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, -0.02f, 0f);
                                break;
                            case 7:
                                questCore.res2Pic.sprite = grain;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 8:
                                questCore.res2Pic.sprite = flour;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 9:
                                questCore.res2Pic.sprite = lumber;
                                questCore.res2Pic.transform.localPosition = new Vector3(0.01f, 0.01f, 0f);
                                break;
                            case 10:
                                questCore.res2Pic.sprite = block;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0.01f, 0f);
                                break;
                            case 11:
                                questCore.res2Pic.sprite = clayware;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0.01f, 0f);
                                break;
                            case 12:
                                questCore.res2Pic.sprite = metal;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                                break;
                            case 13:
                                questCore.res2Pic.sprite = gold;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0.02f, 0f);
                                break;
                            case 14:
                                questCore.res2Pic.sprite = diamond;
                                questCore.res2Pic.transform.localPosition = new Vector3(0.01f, 0f, 0f);
                                break;
                            case 15:
                                questCore.res2Pic.sprite = ring;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                            case 16:
                                questCore.res2Pic.sprite = food;
                                questCore.res2Pic.transform.localPosition = new Vector3(0f, 0f, 0f);
                                break;
                        }
                        questCore.res1Num.text = "" + library.priseNum1;
                        questCore.res2Num.text = "" + library.priseNum2;
                        break;
                    case 3:
                        questCore.resCoin.SetActive(true);
                        questCore.resCoinNum.text = "" + library.priseNum1;
                        break;
                }
                break;
            // Keys show one icon per unit, up to four; for example, priseNum1 3 shows key1 to
            // key3. key1 is shown for any amount, including 0. The count itself is not printed, so
            // amounts above four look the same as four.
            case 2:
                questCore.priseKeys.SetActive(true);
                questCore.key1.SetActive(true);
                if (library.priseNum1 > 1)
                {
                    questCore.key2.SetActive(true);
                }
                if (library.priseNum1 > 2)
                {
                    questCore.key3.SetActive(true);
                }
                if (library.priseNum1 > 3)
                {
                    questCore.key4.SetActive(true);
                }
                break;
            // Same pattern as the keys, capped at three icons.
            case 3:
                questCore.priseSunduk.SetActive(true);
                questCore.sund1.SetActive(true);
                if (library.priseNum1 > 1)
                {
                    questCore.sund2.SetActive(true);
                }
                if (library.priseNum1 > 2)
                {
                    questCore.sund3.SetActive(true);
                }
                break;
            // The shield reward label is "+" followed by priseNum1 and a localized suffix.
            // ShortCollectedPrise grants priseNum1 hours of shield time.
            case 4:
                questCore.priseDShield.SetActive(true);
                questCore.dragonCount.text = "+" + library.priseNum1 + fontMainMap.forMenuQuestTXT[2];
                break;
        }
    }
    /// <summary>
    /// Raises a type-12 quest to the live building count without waiting for an event. A discrID1
    /// from 21 to 46 reads a count from DATA, the Main store, whatever LocationNow is; any other
    /// discrID1 leaves sumBuilding at 0. Progress only moves up here: countProcess1 3 with a count
    /// of 5 becomes 5 and is checked and saved, while 7 stays 7. Equal values also pass and re-run
    /// the check and save.
    /// </summary>
    private void PreCalculateProgress(QuestionCore questCore, LibraryCore library, byte IDcore)
    {
        byte building = 0;
        byte sumBuilding = 0;
        // Both bounds are exclusive, so 21 and 46 are included while 20 and 47 are not.
        if (library.discrID1 > 20 && library.discrID1 < 47)
            building = library.discrID1;

        // Each case copies a building count from DATA. The mapping from ID to building is fixed
        // only by these case labels.
        switch (building)
        {
            case 21:
                sumBuilding = DATA.build_lesopilka;
                break;
            case 22:
                sumBuilding = DATA.build_kirpZavod;
                break;
            case 23:
                sumBuilding = DATA.build_kuznica;
                break;
            case 24:
                sumBuilding = DATA.build_ribak;
                break;
            case 25:
                sumBuilding = DATA.build_kladoiskatel;
                break;
            case 26:
                sumBuilding = DATA.build_geolog;
                break;
            case 27:
                sumBuilding = DATA.build_lodka;
                break;
            case 28:
                sumBuilding = DATA.build_remeslennaya;
                break;
            case 29:
                sumBuilding = DATA.build_liteiniy;
                break;
            case 30:
                sumBuilding = DATA.build_koster;
                break;
            case 31:
                sumBuilding = DATA.build_altar;
                break;
            case 32:
                sumBuilding = DATA.build_kazino;
                break;
            case 33:
                sumBuilding = DATA.build_observatory;
                break;
            case 34:
                sumBuilding = DATA.build_most;
                break;
            case 35:
                sumBuilding = DATA.build_rinok;
                break;
            case 36:
                sumBuilding = DATA.build_fontan;
                break;
            case 37:
                sumBuilding = DATA.build_kolodec;
                break;
            case 38:
                sumBuilding = DATA.build_melnica;
                break;
            case 39:
                sumBuilding = DATA.build_pole;
                break;
            case 40:
                sumBuilding = DATA.build_pekarnya;
                break;
            case 41:
                sumBuilding = DATA.build_ferma;
                break;
            case 42:
                sumBuilding = DATA.build_uvelirnaya;
                break;
            case 43:
                sumBuilding = DATA.build_monetniyDvor;
                break;
            case 44:
                sumBuilding = DATA.build_dom1;
                break;
            case 45:
                sumBuilding = DATA.build_dom2;
                break;
            case 46:
                sumBuilding = DATA.build_zamok;
                break;
        }

        // Only type 12 uses the building count; for any other type the method ends after the
        // lookup.
        switch (library.IDQuest)
        {
            case 12:
                if (questCore.countProcess1 <= sumBuilding)
                {
                    questCore.countProcess1 = sumBuilding;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
        }
    }

    /// <summary>
    /// Applies one game event to one slot. IDMaterial identifies what happened and countAdd how
    /// much. The slot reacts only when its definition names that ID, except types 2 and 6, which
    /// add 1 per event whatever countAdd is. Types 1 to 4 check completion without saving, so their
    /// progress stays in memory until the slot is next saved. From type 5 on, every change is
    /// written to PlayerPrefs.
    /// </summary>
    private void CalculateProgress(QuestionCore questCore, LibraryCore library, byte IDMaterial, int countAdd, byte IDcore)
    {
        switch (library.IDQuest)
        {
            case 1:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, false);
                }
                break;
            case 2:
                // Category filter shared by types 2 and 6. IDs 1 to 7, 16, and 65 to 94 count; 0,
                // 8 to 15, 64 and 95 do not.
                if ((IDMaterial > 0 && IDMaterial < 8) || IDMaterial == 16 || (IDMaterial > 64 && IDMaterial < 95))
                {
                    questCore.countProcess1 += 1;
                    ComparisonQuest(questCore, library, IDcore, false);
                }
                break;
            case 3:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, false);
                }
                break;
            case 4:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, false);
                }
                break;
            case 5:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 6:
                if ((IDMaterial > 0 && IDMaterial < 8) || IDMaterial == 16 || (IDMaterial > 64 && IDMaterial < 95))
                {
                    questCore.countProcess1 += 1;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 7:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 8:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            // Types 9 and 11 send the amount to the first counter when discrID1 matches, otherwise
            // to the second when discrID2 matches. If both name the same ID, only the first
            // counter grows.
            case 9:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                else if (library.discrID2 == IDMaterial)
                {
                    questCore.countProcess2 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 10:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 11:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                else if (library.discrID2 == IDMaterial)
                {
                    questCore.countProcess2 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            // Types 12, 14 and 16 replace progress with countAdd instead of adding to it, so the
            // event reports an absolute value.
            case 12:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 = countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 13:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 14:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 = countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            // Type 15 stores the complement of the reported value. countAdd 300 becomes 1000 - 300
            // = 700, which ChoosePanel displays as (1000 - 700) / 10 = 30%.
            case 15:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 = 1000 - countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 16:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 = countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 17:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 18:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 19:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 20:
                // print writes to the Unity console on every type-20 event, whether it matches or
                // not.
                print("ID Sunduk = " + library.discrID1);
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
            case 21:
                if (library.discrID1 == IDMaterial)
                {
                    questCore.countProcess1 += countAdd;
                    ComparisonQuest(questCore, library, IDcore, true);
                }
                break;
        }
    }
    /// <summary>
    /// A slot is complete when both counters reach their targets. With discrNum2 at 0, any
    /// non-negative second counter passes, so single-target quests complete on countProcess1 alone.
    /// The check can succeed many times. showCompletePanel limits the banner to the first time,
    /// while the icons, flags, outer marker and prize button are refreshed on every successful
    /// check.
    /// </summary>
    private void ComparisonQuest(QuestionCore questCore, LibraryCore library, byte IDcore, bool saveProgress)
    {
        if (questCore.countProcess1 >= library.discrNum1 && questCore.countProcess2 >= library.discrNum2)
        {
            if (questCore.showCompletePanel == 0)
            {
                // Resetting timer to 0 makes Update switch the banner on in its next frame and
                // restart the fade, even if a banner was already fading.
                showPanelComplete = true;
                timer = 0f;
                discrPC.text = library.discrQPC;
                namesPC.text = fontMainMap.forMenuBuildingTXT[84];
            }
            // The flag is set whether or not the banner just played, so later checks stay silent.
            // It reaches PlayerPrefs only when saving is on.
            questCore.showCompletePanel = 1;

            switch (IDcore)
            {
                case 1:
                    showAttentionMain1 = true;
                    break;
                case 2:
                    showAttentionMain2 = true;
                    break;
                case 3:
                    showAttentionMain3 = true;
                    break;
            }

            // The slot swaps its attention icon for the completion icon and offers its prize
            // button.
            questCore.attentionIcon.SetActive(false);
            questCore.completeIcon.SetActive(true);

            SetActiveAttentionMain(true);
            questCore.ShowButPrize();
        }
        // Saving is kept separate from the completion check. Callers that pass false, namely types
        // 1 to 4 in CalculateProgress, update memory only.
        if (saveProgress)
        {
            SaveQuestProcess(questCore, IDcore);
        }
    }
    private void SaveQuestProcess(QuestionCore questCore, byte IDcore)
    {
        // Builds the inverse of FillingQuestPanel's parse:
        // numQuest:completeQuest:countProcess1:countProcess2:showCompletePanel, for example
        // "12:0:7:0:1". An IDcore outside 1 to 3 builds the string but writes nothing.
        string str = string.Empty;
        str += questCore.numQuest + ":";
        str += questCore.completeQuest + ":";
        str += questCore.countProcess1 + ":";
        str += questCore.countProcess2 + ":";
        str += questCore.showCompletePanel + "";
        switch(IDcore)
        {
            case 1:
                PlayerPrefs.SetString("Quest1Panel", str);
                break;
            case 2:
                PlayerPrefs.SetString("Quest2Panel", str);
                break;
            case 3:
                PlayerPrefs.SetString("Quest3Panel", str);
                break;
        }
    }

    // Update
    private void Update()
    {
        // The banner lasts 4 seconds. Alpha rises as sin(timer × 90°) during the first second,
        // holds at 1 until 3 s, then falls as cos((timer − 3) × 90°). At timer 0.5 and again at
        // 3.5, alpha is about 0.71. The name and description use the same alpha with a warm tint.
        if (showPanelComplete)
        {

            float alfa = 0f;

            // timer equals exactly 0 only on the first frame after ComparisonQuest resets it,
            // because every branch below adds deltaTime.
            if (timer == 0f)
            {
                panelPC.gameObject.SetActive(true);
            }

            if (timer < 1f)
            {
                timer += Time.deltaTime;
                alfa = (float)Math.Sin(timer * 90 * Mathf.Deg2Rad);
            }
            else if (timer < 3f)
            {
                timer += Time.deltaTime;
                alfa = 1;
            }
            else if (timer < 4)
            {
                timer += Time.deltaTime;
                // When the fade ends, timer is reset to 0 before alpha is computed. cos(−270°)
                // then gives an alpha of about 0 for that last frame, while the panel is already
                // hidden.
                if (timer >= 4)
                {
                    timer = 0f;
                    showPanelComplete = false;

                    panelPC.gameObject.SetActive(false);
                }
                alfa = (float)Math.Cos((timer - 3) * 90 * Mathf.Deg2Rad);
            }
            panelPC.color = new Color(1f, 1f, 1f, alfa);
            namesPC.color = new Color(1f, 0.89f, 0.58f, alfa);
            discrPC.color = new Color(1f, 0.89f, 0.58f, alfa);
        }

        // Each slot's countdown ends by showing its window and reloading from the record that
        // CreateNewQuest already wrote. Slot 1 also re-syncs building-count progress through
        // PreCalculateProgress.
        if (cooldown1 > 0)
        {
            cooldown1 -= Time.deltaTime;
            if (cooldown1 <= 0)
            {
                cooldown1 = 0f;
                questPlane1.ShowWindows();
                FillingQuestPanel(questPlane1, 1);
                PreCalculateProgress(questPlane1, library1, 1);
            }
        }
        if (cooldown2 > 0)
        {
            cooldown2 -= Time.deltaTime;
            if (cooldown2 <= 0)
            {
                cooldown2 = 0f;
                questPlane2.ShowWindows();
                FillingQuestPanel(questPlane2, 2);
            }
        }
        if (cooldown3 > 0)
        {
            cooldown3 -= Time.deltaTime;
            if (cooldown3 <= 0)
            {
                cooldown3 = 0f;
                questPlane3.ShowWindows();
                FillingQuestPanel(questPlane3, 3);
            }
        }
    }
    /// <summary>
    /// Public entry for a slot's collect button. It routes the slot number to ShortCollectedPrise
    /// with that slot's current definition; any other number does nothing.
    /// </summary>
    public void CollectedPrise(byte IDcore)
    {
        switch (IDcore)
        {
            case 1:
                ShortCollectedPrise(library1, 1);
                break;
            case 2:
                ShortCollectedPrise(library2, 2);
                break;
            case 3:
                ShortCollectedPrise(library3, 3);
                break;
        }
    }
    /// <summary>
    /// Pays out a completed slot in this order: record the quest in statistics, play particles at
    /// the slot's row, and spawn fly-out labels (CreateCollectionExp also credits the EXP). It then
    /// hides the slot and starts its 3-second reload, credits the reward to LocationNow's store,
    /// saves and refreshes that location's UI, and writes the next quest. The method does not
    /// re-check completion itself.
    /// </summary>
    private void ShortCollectedPrise(LibraryCore library, byte IDcore)
    {
        StatisticGame.AddQuest();
        //create ParticleEffect
        float y2 = 0f;
        // Row height of the slot: 5.8, 3.5 and 1.2 for slots 1 to 3. CreateCollectionRes and
        // CreateCollectionExp use the same values, so particles and labels line up.
        switch (IDcore)
        {
            case 1:
                y2 = 5.8f;
                break;
            case 2:
                y2 = 3.5f;
                break;
            case 3:
                y2 = 1.2f;
                break;
        }
        // Clones are parented under this object and positioned in its local space. z 2 matches the
        // depth used for the pop-up text.
        ParticleEmitter effectGlowClone = Instantiate(effectGlow, Vector3.zero, Quaternion.identity) as ParticleEmitter;
        effectGlowClone.transform.parent = gameObject.transform;
        effectGlowClone.transform.localPosition = new Vector3(0f, y2, 2f);
        effectGlowClone.gameObject.SetActive(true);
        effectGlowClone.Emit(13);
        Destroy(effectGlowClone.gameObject, .8f);

        ParticleEmitter effectStarClone = Instantiate(effectStar, Vector3.zero, Quaternion.identity) as ParticleEmitter;
        effectStarClone.transform.parent = gameObject.transform;
        effectStarClone.transform.localPosition = new Vector3(0f, y2, 2f);
        effectStarClone.gameObject.SetActive(true);
        effectStarClone.Emit(30);
        Destroy(effectStarClone.gameObject, 1.25f);

        // Pop-up layout by column index, where 0 to 4 maps to x −1.6 to 1.6. One resource puts EXP
        // in column 1 and the item in column 3. Two resources put EXP in column 0 and the items in
        // columns 2 and 4. Coins, keys, sunduk and shield use the special icon IDs 17 to 20.
        switch (library.IDPrise)
        {
            case 1:
                switch (library.priseID1)
                {
                    case 1:
                        CreateCollectionExp(IDcore, 1, library.priseNumExp);
                        CreateCollectionRes(IDcore, 3, library.priseID2, library.priseNum1);
                        break;
                    case 2:
                        CreateCollectionExp(IDcore, 0, library.priseNumExp);
                        CreateCollectionRes(IDcore, 2, library.priseID2, library.priseNum1);
                        CreateCollectionRes(IDcore, 4, library.priseID3, library.priseNum2);
                        break;
                    case 3:
                        CreateCollectionExp(IDcore, 1, library.priseNumExp);
                        CreateCollectionRes(IDcore, 3, 17, library.priseNum1);
                        break;
                }
                break;
            case 2:
                CreateCollectionExp(IDcore, 1, library.priseNumExp);
                CreateCollectionRes(IDcore, 3, 18, library.priseNum1);
                break;
            case 3:
                CreateCollectionExp(IDcore, 1, library.priseNumExp);
                CreateCollectionRes(IDcore, 3, 19, library.priseNum1);
                break;
            case 4:
                CreateCollectionExp(IDcore, 1, library.priseNumExp);
                CreateCollectionRes(IDcore, 3, 20, library.priseNum1);
                break;
        }
        // Hiding the slot and arming the cooldown happen before the reward is credited and the
        // next quest is written. All of this runs inside this single call, so the reload in Update
        // always finds the new record.
        switch (IDcore)
        {
            case 1:
                questPlane1.HideWindows();
                cooldown1 = 3f;
                break;
            case 2:
                questPlane2.HideWindows();
                cooldown2 = 3.0f;
                break;
            case 3:
                questPlane3.HideWindows();
                cooldown3 = 3f;
                break;
        }

        // Rewards go only to the store of the current location. A LocationNow outside the four
        // enum members credits nothing.
        switch (library.IDPrise)
        {
            case 1:
                switch (library.priseID1)
                {
                    case 1:
                        AddRes(library.priseID2, library.priseNum1);
                        break;
                    case 2:
                        AddRes(library.priseID2, library.priseNum1);
                        AddRes(library.priseID3, library.priseNum2);
                        break;
                    case 3:
                        // Coins are added straight to resCoins rather than through AddRes, which
                        // handles only IDs 1 to 16.
                        switch (LocationNow)
                        {
                            case Location.Main:
                                DATA.resCoins += library.priseNum1;
                                break;
                            case Location.Forest:
                                DATAForest.resCoins += library.priseNum1;
                                break;
                            case Location.Mine:
                                DATAMine.resCoins += library.priseNum1;
                                break;
                            case Location.Pole:
                                DATAPole.resCoins += library.priseNum1;
                                break;
                        }
                        break;
                }
                break;
            // Key and sunduk prizes add priseNum1 to the location's totalKey or totalSunduk
            // counters.
            case 2:
                switch (LocationNow)
                {
                    case Location.Main:
                        DATA.totalKey += library.priseNum1;
                        break;
                    case Location.Forest:
                        DATAForest.totalKey += library.priseNum1;
                        break;
                    case Location.Mine:
                        DATAMine.totalKey += library.priseNum1;
                        break;
                    case Location.Pole:
                        DATAPole.totalKey += library.priseNum1;
                        break;
                }
                break;
            case 3:
                switch (LocationNow)
                {
                    case Location.Main:
                        DATA.totalSunduk += library.priseNum1;
                        break;
                    case Location.Forest:
                        DATAForest.totalSunduk += library.priseNum1;
                        break;
                    case Location.Mine:
                        DATAMine.totalSunduk += library.priseNum1;
                        break;
                    case Location.Pole:
                        DATAPole.totalSunduk += library.priseNum1;
                        break;
                }
                break;
            case 4:
                switch (LocationNow)
                {
                    // Shield hours are converted to seconds: priseNum1 2 gives 2 × 60 × 60 = 7200.
                    // On Main, an inactive shield is switched on with that time, the flash effect
                    // plays, the no-shield info is hidden, and DragonSystem's reset flag is
                    // raised; an active shield is extended instead. Other locations pass the
                    // seconds to their store's AddAltarTime.
                    case Location.Main:
                        if (!Build_altar.shieldActive)
                        {
                            Build_altar.shieldActive = true;
                            Build_altar.timeShield = library.priseNum1 * 60 * 60;
                            systemBuild.build_altar.flashEffect.emit = true;
                            systemBuild.build_altar.infoNoShield.SetActive(false);
                            DragonSystem.resetParameterNoIntegrity = true;
                        }
                        else
                        {
                            Build_altar.timeShield += library.priseNum1 * 60 * 60;
                        }
                        break;
                    case Location.Forest:
                        DATAForest.AddAltarTime(library.priseNum1 * 60 * 60);
                        break;
                    case Location.Mine:
                        DATAMine.AddAltarTime(library.priseNum1 * 60 * 60);
                        break;
                    case Location.Pole:
                        DATAPole.AddAltarTime(library.priseNum1 * 60 * 60);
                        break;
                }
                break;
        }
        // Resources and the sunduk and key counters are both saved after every payout, whichever
        // of them changed. The location's resource display is then refreshed.
        switch (LocationNow)
        {
            case Location.Main:
                DATA.SaveResources();
                DATA.SaveSundukKey();
                upPanelOptions.UpdateResourse();
                break;
            case Location.Forest:
                DATAForest.SaveResources();
                DATAForest.SaveSundukKey();
                controlUI_F.CalculateRes(false);
                break;
            case Location.Mine:
                DATAMine.SaveResources();
                DATAMine.SaveSundukKey();
                controlUI_M.CalculateRes(false);
                break;
            case Location.Pole:
                DATAPole.SaveResources();
                DATAPole.SaveSundukKey();
                controlUI_P.CalculateRes(false);
                break;
        }
        CreateNewQuest(IDcore);
    }
    /// <summary>
    /// Chooses and stores the next quest ID for a slot. Slot 1 advances by one until it passes 180,
    /// then joins the sequence shared by slots 2 and 3: the larger of their IDs plus one. For
    /// example, with slot 2 at 300 and slot 3 at 301, completing slot 2 gives 302. When that
    /// sequence reaches its limit (509 for slot 1, 508 for slots 2 and 3), an ID from 600 to 609 is
    /// drawn that differs from slots 2 and 3.
    /// </summary>
    private void CreateNewQuest(byte IDcore)
    {
        int IDquest = 0;
        string str = string.Empty;
        switch (IDcore)
        {
            case 1:
                int numQ1 = Convert.ToInt32(questPlane1.numQuest) + 1;
                if (numQ1 > 180)
                {
                    numQ1 = Math.Max(questPlane2.numQuest, questPlane3.numQuest);
                    numQ1 += 1;
                    if (numQ1 >= 509)
                    {
                        // Random.Range with int arguments excludes 610, so draws fall between 600
                        // and 609. At most two of those ten values are rejected, so the loop
                        // always finds an ID.
                        bool whileTrue = true;
                        while (whileTrue)
                        {
                            numQ1 = UnityEngine.Random.Range(600, 610);
                            if (numQ1 != questPlane2.numQuest && numQ1 != questPlane3.numQuest)
                            {
                                whileTrue = false;
                                IDquest = numQ1;
                            }
                        }
                    }
                    else
                    {
                        IDquest = numQ1;
                    }
                }
                else
                {
                    IDquest = numQ1;
                }
                break;
            case 2:
            case 3:
                int numQ2 = Math.Max(questPlane2.numQuest, questPlane3.numQuest);              
                numQ2 += 1;
                if (numQ2 >= 508)
                {
                    bool whileTrue = true;
                    while (whileTrue)
                    {
                        numQ2 = UnityEngine.Random.Range(600, 610);
                        if (numQ2 != questPlane2.numQuest && numQ2 != questPlane3.numQuest)
                        {
                            whileTrue = false;
                            IDquest = numQ2;
                        }
                    }
                }
                else
                {
                    IDquest = numQ2;
                }
                break;
        }
        
        // Most new quests start with progress 0. Durability types 14 and 15 start from 1000 −
        // strength / max × 1000, truncated to int; for example, strength 30 out of 120 gives 1000
        // − 250 = 750. GetIDQuest(IDquest).x gives the type and .y the tool from 1 to 4. The
        // maximum comes from the location's kuznica numberClick table, indexed by tool level minus
        // one, or from GetMaxStrenghtItem.
        int countProgress = 0;
        switch (((int)QuestLibrary.GetIDQuest(IDquest).x))
        {
            case 14:
                switch (LocationNow)
                {
                    case Location.Main:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                // Multiplying by 1f makes the division floating-point before the
                                // ratio is scaled by 1000 and truncated.
                                countProgress += 1000 - (int)((DATA.itemToporStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreTopor.numberClick[DATA.itemTopor - 1]) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATA.itemKirkaStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreKirka.numberClick[DATA.itemKirka - 1]) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATA.itemLopataStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreLopata.numberClick[DATA.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATA.itemKosaStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreKosa.numberClick[DATA.itemKosa - 1]) * 1000);
                                break;
                        }
                        break;
                    case Location.Forest:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATAForest.itemToporStrenght * 1f / controlUI_F.forestKuznica.itemCoreTopor.numberClick[DATAForest.itemTopor - 1]) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATAForest.itemKirkaStrenght * 1f / controlUI_F.forestKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATAForest.itemLopataStrenght * 1f / controlUI_F.forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATAForest.itemKosaStrenght * 1f / controlUI_F.forestKuznica.GetMaxStrenghtItem(false)) * 1000);
                                break;
                        }
                        break;
                    case Location.Mine:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATAMine.itemToporStrenght * 1f / controlUI_M.mineKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATAMine.itemKirkaStrenght * 1f / controlUI_M.mineKuznica.itemCoreKirka.numberClick[DATAMine.itemKirka - 1]) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATAMine.itemLopataStrenght * 1f / controlUI_M.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATAMine.itemKosaStrenght * 1f / controlUI_M.mineKuznica.GetMaxStrenghtItem(false)) * 1000);
                                break;
                        }
                        break;
                    case Location.Pole:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATAPole.itemToporStrenght * 1f / controlUI_P.poleKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATAPole.itemKirkaStrenght * 1f / controlUI_P.poleKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATAPole.itemLopataStrenght * 1f / controlUI_P.poleKuznica.itemCoreLopata.numberClick[DATAPole.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATAPole.itemKosaStrenght * 1f / controlUI_P.poleKuznica.itemCoreKosa.numberClick[DATAPole.itemKosa - 1]) * 1000);
                                break;
                        }
                        break;
                }
                break;
            case 15:
                switch (LocationNow)
                {
                    case Location.Main:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATA.itemToporStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreTopor.numberClick[DATA.itemTopor - 1]) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATA.itemKirkaStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreKirka.numberClick[DATA.itemKirka - 1]) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATA.itemLopataStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreLopata.numberClick[DATA.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATA.itemKosaStrenght * 1f / systemBuild.dragonSystem.buildUpgradeProduction.kuznicaProduction.itemCoreKosa.numberClick[DATA.itemKosa - 1]) * 1000);
                                break;
                        }
                        break;
                    case Location.Forest:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATAForest.itemToporStrenght * 1f / controlUI_F.forestKuznica.itemCoreTopor.numberClick[DATAForest.itemTopor - 1]) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATAForest.itemKirkaStrenght * 1f / controlUI_F.forestKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATAForest.itemLopataStrenght * 1f / controlUI_F.forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATAForest.itemKosaStrenght * 1f / controlUI_F.forestKuznica.GetMaxStrenghtItem(false)) * 1000);
                                break;
                        }
                        break;
                    case Location.Mine:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATAMine.itemToporStrenght * 1f / controlUI_M.mineKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATAMine.itemKirkaStrenght * 1f / controlUI_M.mineKuznica.itemCoreKirka.numberClick[DATAMine.itemKirka - 1]) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATAMine.itemLopataStrenght * 1f / controlUI_M.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATAMine.itemKosaStrenght * 1f / controlUI_M.mineKuznica.GetMaxStrenghtItem(false)) * 1000);
                                break;
                        }
                        break;
                    case Location.Pole:
                        switch (((int)QuestLibrary.GetIDQuest(IDquest).y))
                        {
                            case 1:
                                countProgress += 1000 - (int)((DATAPole.itemToporStrenght * 1f / controlUI_P.poleKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 2:
                                countProgress += 1000 - (int)((DATAPole.itemKirkaStrenght * 1f / controlUI_P.poleKuznica.GetMaxStrenghtItem(true)) * 1000);
                                break;
                            case 3:
                                countProgress += 1000 - (int)((DATAPole.itemLopataStrenght * 1f / controlUI_P.poleKuznica.itemCoreLopata.numberClick[DATAPole.itemLopata - 1]) * 1000);
                                break;
                            case 4:
                                countProgress += 1000 - (int)((DATAPole.itemKosaStrenght * 1f / controlUI_P.poleKuznica.itemCoreKosa.numberClick[DATAPole.itemKosa - 1]) * 1000);
                                break;
                        }
                        break;
                }
                break;
        }

        // Record for a fresh quest: the ID, completeQuest 0, the starting progress, second counter
        // 0, and banner not yet shown. Examples are "302:0:0:0:0" and "605:0:750:0:0".
        str += IDquest + ":";
        str += "0" + ":";
        str += countProgress + ":";
        str += "0" + ":";
        str += "0";
        // Only numQuest and countProcess1 are updated in memory here. The rest of the slot is
        // replaced when Update reloads it from this record after the cooldown. The attention flag
        // is cleared so CloseWindows stops re-showing the marker for this slot.
        switch (IDcore)
        {
            case 1:
                PlayerPrefs.SetString("Quest1Panel", str);
                questPlane1.numQuest = IDquest;
                questPlane1.countProcess1 = countProgress;
                showAttentionMain1 = false;
                break;
            case 2:
                PlayerPrefs.SetString("Quest2Panel", str);
                questPlane2.numQuest = IDquest;
                questPlane2.countProcess1 = countProgress;
                showAttentionMain2 = false;
                break;
            case 3:
                PlayerPrefs.SetString("Quest3Panel", str);
                questPlane3.numQuest = IDquest;
                questPlane3.countProcess1 = countProgress;
                showAttentionMain3 = false;
                break;
        }
    }
    /// <summary>
    /// Adds addNum of resource 1 to 16 to LocationNow's store; any other ID is ignored. On Pole, ID
    /// 7 goes to resCorn; the other stores use resGrain. Nothing is saved here, because
    /// ShortCollectedPrise saves after all credits are applied.
    /// </summary>
    private void AddRes(byte IDpriseRes, int addNum)
    {
        switch (LocationNow)
        {
            case Location.Main:
                switch (IDpriseRes)
                {
                    case 1:
                        DATA.resLog += addNum;
                        break;
                    case 2:
                        DATA.resStone += addNum;
                        break;
                    case 3:
                        DATA.resClay += addNum;
                        break;
                    case 4:
                        DATA.resMetalOre += addNum;
                        break;
                    case 5:
                        DATA.resCoal += addNum;
                        break;
                    case 6:
                        DATA.resGoldOre += addNum;
                        break;
                    case 7:
                        DATA.resGrain += addNum;
                        break;
                    case 8:
                        DATA.resFlour += addNum;
                        break;
                    case 9:
                        DATA.resLumber += addNum;
                        break;
                    case 10:
                        DATA.resBlock += addNum;
                        break;
                    case 11:
                        DATA.resClayware += addNum;
                        break;
                    case 12:
                        DATA.resMetal += addNum;
                        break;
                    case 13:
                        DATA.resGold += addNum;
                        break;
                    case 14:
                        DATA.resDiamond += addNum;
                        break;
                    case 15:
                        DATA.resRing += addNum;
                        break;
                    case 16:
                        DATA.resFood += addNum;
                        break;
                }
                break;
            case Location.Forest:
                switch (IDpriseRes)
                {
                    case 1:
                        DATAForest.resLog += addNum;
                            break;
                    case 2:
                        DATAForest.resStone += addNum;
                        break;
                    case 3:
                        DATAForest.resClay += addNum;
                        break;
                    case 4:
                        DATAForest.resMetalOre += addNum;
                        break;
                    case 5:
                        DATAForest.resCoal += addNum;
                        break;
                    case 6:
                        DATAForest.resGoldOre += addNum;
                        break;
                    case 7:
                        DATAForest.resGrain += addNum;
                        break;
                    case 8:
                        DATAForest.resFlour += addNum;
                        break;
                    case 9:
                        DATAForest.resLumber += addNum;
                        break;
                    case 10:
                        DATAForest.resBlock += addNum;
                        break;
                    case 11:
                        DATAForest.resClayware += addNum;
                        break;
                    case 12:
                        DATAForest.resMetal += addNum;
                        break;
                    case 13:
                        DATAForest.resGold += addNum;
                        break;
                    case 14:
                        DATAForest.resDiamond += addNum;
                        break;
                    case 15:
                        DATAForest.resRing += addNum;
                        break;
                    case 16:
                        DATAForest.resFood += addNum;
                        break;
                }
                break;
            case Location.Mine:
                switch (IDpriseRes)
                {
                    case 1:
                        DATAMine.resLog += addNum;
                        break;
                    case 2:
                        DATAMine.resStone += addNum;
                        break;
                    case 3:
                        DATAMine.resClay += addNum;
                        break;
                    case 4:
                        DATAMine.resMetalOre += addNum;
                        break;
                    case 5:
                        DATAMine.resCoal += addNum;
                        break;
                    case 6:
                        DATAMine.resGoldOre += addNum;
                        break;
                    case 7:
                        DATAMine.resGrain += addNum;
                        break;
                    case 8:
                        DATAMine.resFlour += addNum;
                        break;
                    case 9:
                        DATAMine.resLumber += addNum;
                        break;
                    case 10:
                        DATAMine.resBlock += addNum;
                        break;
                    case 11:
                        DATAMine.resClayware += addNum;
                        break;
                    case 12:
                        DATAMine.resMetal += addNum;
                        break;
                    case 13:
                        DATAMine.resGold += addNum;
                        break;
                    case 14:
                        DATAMine.resDiamond += addNum;
                        break;
                    case 15:
                        DATAMine.resRing += addNum;
                        break;
                    case 16:
                        DATAMine.resFood += addNum;
                        break;
                }
                break;
            case Location.Pole:
                switch (IDpriseRes)
                {
                    case 1:
                        DATAPole.resLog += addNum;
                        break;
                    case 2:
                        DATAPole.resStone += addNum;
                        break;
                    case 3:
                        DATAPole.resClay += addNum;
                        break;
                    case 4:
                        DATAPole.resMetalOre += addNum;
                        break;
                    case 5:
                        DATAPole.resCoal += addNum;
                        break;
                    case 6:
                        DATAPole.resGoldOre += addNum;
                        break;
                    case 7:
                        DATAPole.resCorn += addNum;
                        break;
                    case 8:
                        DATAPole.resFlour += addNum;
                        break;
                    case 9:
                        DATAPole.resLumber += addNum;
                        break;
                    case 10:
                        DATAPole.resBlock += addNum;
                        break;
                    case 11:
                        DATAPole.resClayware += addNum;
                        break;
                    case 12:
                        DATAPole.resMetal += addNum;
                        break;
                    case 13:
                        DATAPole.resGold += addNum;
                        break;
                    case 14:
                        DATAPole.resDiamond += addNum;
                        break;
                    case 15:
                        DATAPole.resRing += addNum;
                        break;
                    case 16:
                        DATAPole.resFood += addNum;
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Spawns one reward pop-up under this object. IDquest is the slot (row), IDposition the column
    /// from 0 to 4, IDMaterial the icon (1 to 16 resources, 17 coin, 18 key, 19 sunduk, 20 shield),
    /// and cost the "+amount" shown. It only builds the visual; amounts are credited elsewhere.
    /// </summary>
    public void CreateCollectionRes(byte IDquest, byte IDposition, byte IDMaterial, int cost)
    {
        CollectedRes collectedResClone = Instantiate(collectedRes, Vector3.zero, Quaternion.identity) as CollectedRes;
        collectedResClone.transform.parent = gameObject.transform;

        float offsetNumb = 0f;

        switch (IDMaterial)
        {
            case 1:
                collectedResClone.icon.sprite = log;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 2:
                collectedResClone.icon.sprite = stone;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 3:
                collectedResClone.icon.sprite = clay;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 4:
                collectedResClone.icon.sprite = metOre;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 5:
                collectedResClone.icon.sprite = coal;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 6:
                collectedResClone.icon.sprite = golOre;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 7:
                collectedResClone.icon.sprite = grain;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 8:
                collectedResClone.icon.sprite = flour;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 9:
                collectedResClone.icon.sprite = lumber;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 10:
                collectedResClone.icon.sprite = block;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 11:
                collectedResClone.icon.sprite = clayware;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 12:
                collectedResClone.icon.sprite = metal;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 13:
                collectedResClone.icon.sprite = gold;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 14:
                collectedResClone.icon.sprite = diamond;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 15:
                collectedResClone.icon.sprite = ring;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 16:
                collectedResClone.icon.sprite = food;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                break;
            case 17:
                collectedResClone.icon.sprite = coin;
                TransformIcon(.72f, 0f, 1f, collectedResClone.icon);
                // Coin and sunduk icons push the number right, by 0.08 and 0.05 respectively.
                offsetNumb = .08f;
                break;
            case 18:
                collectedResClone.icon.sprite = key;
                // The key, sunduk and shield icons use smaller scales (0.8, 0.64 and 0.58) than
                // the 1.0 used for the other icons.
                TransformIcon(.72f, -.04f, .8f, collectedResClone.icon);
                break;
            case 19:
                collectedResClone.icon.sprite = sunduk;
                TransformIcon(.66f, -.01f, .64f, collectedResClone.icon);
                offsetNumb = .05f;
                break;
            case 20:
                collectedResClone.icon.sprite = shield;
                TransformIcon(.72f, 0f, .58f, collectedResClone.icon);
                break;
        }

        collectedResClone.number.text = "+" + cost;

        // Each extra digit moves the number 0.18 to the left and pulls the glow and the whole
        // pop-up in by 0.1. Cost 250 (three digits) gives text x −0.36, glow x 0.4 and a shift of
        // 0.3, so column 3 in slot 1 lands at pos (0.8 − 0.3, 5.8) = (0.5, 5.8). Costs of 10000 or
        // more leave all three offsets at 0.
        float trOffset = 0;
        float glOffset = 0;
        float vertOfs = 0;
        if (cost < 10)
        {
            trOffset = 0f;
            glOffset = .6f;
            vertOfs = .5f;
        }
        else if (cost < 100)
        {
            trOffset = -.18f;
            glOffset = .5f;
            vertOfs = .4f;
        }
        else if (cost < 1000)
        {
            trOffset = -.36f;
            glOffset = .4f;
            vertOfs = .3f;
        }
        else if (cost < 10000)
        {
            trOffset = -.54f;
            glOffset = .3f;
            vertOfs = .2f;
        }
        collectedResClone.number.transform.localPosition = new Vector3(trOffset + offsetNumb, .26f, 2f); 
        collectedResClone.glow.transform.localPosition = new Vector3(glOffset, -.03f, 2f);

        float offset_X = 0f;
        float offset_Y = 0f;

        switch (IDquest)
        {
            case 1:
                offset_Y = 5.8f;
                break;
            case 2:
                offset_Y = 3.5f;
                break;
            case 3:
                offset_Y = 1.2f;
                break;
        }
        // Columns 0 to 4 map to x −1.6, −0.8, 0, 0.8 and 1.6. Any other value leaves x at 0, the
        // same as column 2.
        switch (IDposition)
        {
            case 0:
                offset_X = -1.6f;
                break;
            case 1:
                offset_X = -0.8f;
                break;
            case 2:
                offset_X = 0f;
                break;
            case 3:
                offset_X = 0.8f;
                break;
            case 4:
                offset_X = 1.6f;
                break;
        }

        // The clone is activated only after its icon, text and pos are set.
        collectedResClone.pos = new Vector2(offset_X - vertOfs, offset_Y);
        collectedResClone.gameObject.SetActive(true);
    }
    /// <summary>
    /// Spawns the "+N EXP" pop-up and credits the EXP. On Main it sets UpPanelOptions.addEXP to
    /// cost and raises updateLevelCount for UpPanelOptions to act on; in the other locations it
    /// adds cost to that store's expCountResult.
    /// </summary>
    public void CreateCollectionExp(byte IDquest, byte IDposition, int cost)
    {
        CollectedExp collectedExpClone = Instantiate(collectedExp, Vector3.zero, Quaternion.identity) as CollectedExp;
        collectedExpClone.transform.parent = gameObject.transform;
        switch(LocationNow)
        {
            case Location.Main:
                UpPanelOptions.addEXP = cost;
                UpPanelOptions.updateLevelCount = true;
                break;
            case Location.Forest:
                DATAForest.expCountResult += cost;
                break;
            case Location.Mine:
                DATAMine.expCountResult += cost;
                break;
            case Location.Pole:
                DATAPole.expCountResult += cost;
                break;
        }
        collectedExpClone.number.text = "+" + cost + " EXP";

        // EXP labels use a fixed shift of 0.5 to the left, whatever the number's length, unlike
        // the digit-based shift for resources.
        float horizontalOfs = .5f;

        float offset_X = 0f;
        float offset_Y = 0f;

        switch (IDquest)
        {
            case 1:
                offset_Y = 5.8f;
                break;
            case 2:
                offset_Y = 3.5f;
                break;
            case 3:
                offset_Y = 1.2f;
                break;
        }
        switch (IDposition)
        {
            case 0:
                offset_X = -1.6f;
                break;
            case 1:
                offset_X = -0.8f;
                break;
            case 2:
                offset_X = 0f;
                break;
            case 3:
                offset_X = 0.8f;
                break;
            case 4:
                offset_X = 1.6f;
                break;
        }

        collectedExpClone.pos = new Vector2(offset_X - horizontalOfs, offset_Y);
        collectedExpClone.gameObject.SetActive(true);
    }
    /// <summary>
    /// Places the icon at (offsetX, 0, 2) and sets its x and y scale to scale with z kept at 1; for
    /// example, the key icon gets scale 0.8 and the shield 0.58.
    /// </summary>
    void TransformIcon(float offsetX, float offsetY, float scale, SpriteRenderer obj)
    {
        obj.transform.localPosition = new Vector3(offsetX, 0f, 2f);
        obj.transform.localScale = new Vector3(scale, scale, 1f); 
    }
    //button
    public void CloseWindows()
    {
        // Closing hides the menu and each slot's own attention icon. It then brings back the outer
        // marker if any slot still has a prize waiting, because OpenWindows hid it.
        menu.SetActive(false);
        questPlane1.attentionIcon.SetActive(false);
        questPlane2.attentionIcon.SetActive(false);
        questPlane3.attentionIcon.SetActive(false);
        if (showAttentionMain1 || showAttentionMain2 || showAttentionMain3)
        {
            SetActiveAttentionMain(true);
        }
    }
    /// <summary>
    /// Shared by the menu and completion code; true shows the outer quest marker and false hides
    /// it.
    /// </summary>
    public void SetActiveAttentionMain(bool setActive)
    {
        attentionQuest.gameObject.SetActive(setActive);
    }
    /// <summary>
    /// Order matters. The marker starts hidden, and the three slots load their records and
    /// definitions. A helper saved under QuestHelper in PlayerPrefs is then resumed; it reads the
    /// loaded definitions, and a stored 0 means none. Finally, slot 1 is synced to building counts.
    /// </summary>
    public void Start()
    {
        SetActiveAttentionMain(false);
        FillingQuestPanel(questPlane1, 1);
        FillingQuestPanel(questPlane2, 2);
        FillingQuestPanel(questPlane3, 3);
        byte numHelp = (byte)PlayerPrefs.GetInt("QuestHelper");
        if (numHelp > 0)
        {
            GetHelper(numHelp, true);
        }
        PreCalculateProgress(questPlane1, library1, 1);
    }
    /// <summary>
    /// Shows the menu with localized captions, hides the outer marker, and redraws all three slots
    /// from their current definitions so the remaining amounts are up to date.
    /// </summary>
    public void OpenWindows()
    {
        menu.SetActive(true);
        namesM.text = fontMainMap.forMenuQuestTXT[73];

        getPrise1.text = fontMainMap.forMenuBuildingTXT[82];
        getPrise2.text = fontMainMap.forMenuBuildingTXT[82];
        getPrise3.text = fontMainMap.forMenuBuildingTXT[82];

        discrPrise1.text = fontMainMap.forMenuBuildingTXT[83];
        discrPrise2.text = fontMainMap.forMenuBuildingTXT[83];
        discrPrise3.text = fontMainMap.forMenuBuildingTXT[83];

        butGoFollow1.text = fontMainMap.forMenuBuildingCoreTXT[90];
        butGoFollow2.text = fontMainMap.forMenuBuildingCoreTXT[90];
        butGoFollow3.text = fontMainMap.forMenuBuildingCoreTXT[90];

        SetActiveAttentionMain(false);
        ChoosePanel(questPlane1, library1);
        ChoosePanel(questPlane2, library2);
        ChoosePanel(questPlane3, library3);
        // The entry animation plays for a slot only when it has no prize waiting (getPrize) and no
        // description overlay is showing.
        if (!questPlane1.getPrize && !Discription.showingDiscr)
        {
            questPlane1.ShowAnimation();
        }
        if (!questPlane2.getPrize && !Discription.showingDiscr)
        {
            questPlane2.ShowAnimation();
        }
        if (!questPlane3.getPrize && !Discription.showingDiscr)
        {
            questPlane3.ShowAnimation();
        }
    }
    /// <summary>
    /// Public hook for game events: IDMaterial names what happened and countAdd how much. In the
    /// Forest, events are ignored while DiscriptionForest.showingDiscr is set; the other locations
    /// always count them. The same event is offered to all three slots, and each slot's
    /// CalculateProgress decides from its own definition whether it applies, so one event can
    /// advance several quests.
    /// </summary>
    public void AddProgressQuest(byte IDMaterial, int countAdd)
    {
        //Проверка что игрок находится на карте где проходит квест

        bool checkPlace = false;
        switch(LocationNow)
        {
            case Location.Forest:
                if (!DiscriptionForest.showingDiscr)
                {
                    checkPlace = true;
                }
                break;
            case Location.Main:
                checkPlace = true;
                break;
            case Location.Mine:
                checkPlace = true;
                break;
            case Location.Pole:
                checkPlace = true;
                break;
        }
        if (checkPlace)
        {
            CalculateProgress(questPlane1, library1, IDMaterial, countAdd, 1);
            CalculateProgress(questPlane2, library2, IDMaterial, countAdd, 2);
            CalculateProgress(questPlane3, library3, IDMaterial, countAdd, 3);
        }
    }
    /// <summary>
    /// Starts the guided helper for slot IDcore. It passes a level computed by
    /// QuestLibrary.QuestionLevel from the quest type, icon IDs, first counter and first target,
    /// plus the slot number, quest type and discrID values. startGame is true when Start resumes a
    /// helper saved in PlayerPrefs.
    /// </summary>
    public void GetHelper(byte IDcore, bool startGame = false)
    {
        switch (IDcore)
        {
            case 1:
                questHelper.StartHelping(QuestLibrary.QuestionLevel(library1.IDQuest, library1.logoID1, library1.logoID2, questPlane1.countProcess1, library1.discrNum1),
                    1, library1.IDQuest, library1.discrID1, library1.discrID2, startGame);
                break;
            case 2:
                questHelper.StartHelping(QuestLibrary.QuestionLevel(library2.IDQuest, library2.logoID1, library2.logoID2, questPlane2.countProcess1, library2.discrNum1),
                    2, library2.IDQuest, library2.discrID1, library2.discrID2, startGame);
                break;
            case 3:
                questHelper.StartHelping(QuestLibrary.QuestionLevel(library3.IDQuest, library3.logoID1, library3.logoID2, questPlane3.countProcess1, library3.discrNum1),
                    3, library3.IDQuest, library3.discrID1, library3.discrID2, startGame);
                break;
        }
    }
    /// <summary>
    /// Passes straight through to questHelper.ComparisonHelp; IDbuttonAdd defaults to −1.
    /// </summary>
    public void ComparisonHelper(int IDbutton, int IDbuttonAdd = -1)
    {
        //making comparison help active button
        questHelper.ComparisonHelp(IDbutton, IDbuttonAdd);
    }
    /// <summary>
    /// Opens the location help window for the slot's quest type and icon IDs. Only Forest and Mine
    /// have windows here, so calls made on Main or Pole do nothing. fade additionally calls
    /// FadeMenu(true) on the same window.
    /// </summary>
    public void ShowHelp(byte IDcore, bool fade)
    {
        switch (IDcore)
        {
            case 1:
                switch (LocationNow)
                {
                    case Location.Forest:
                        helpWindowsF.ShowWindowQuest(library1.IDQuest, library1.logoID1, library1.logoID2);
                        if (fade)
                        {
                            helpWindowsF.FadeMenu(true);
                        }
                        break;
                    case Location.Mine:
                        helpWindowsM.ShowWindowQuest(library1.IDQuest, library1.logoID1, library1.logoID2);
                        if (fade)
                        {
                            helpWindowsM.FadeMenu(true);
                        }
                        break;
                    case Location.Pole:
                        break;
                }
                break;
            case 2:
                switch (LocationNow)
                {
                    case Location.Forest:
                        helpWindowsF.ShowWindowQuest(library2.IDQuest, library2.logoID1, library2.logoID2);
                        if (fade)
                        {
                            helpWindowsF.FadeMenu(true);
                        }
                        break;
                    case Location.Mine:
                        helpWindowsM.ShowWindowQuest(library2.IDQuest, library2.logoID1, library2.logoID2);
                        if (fade)
                        {
                            helpWindowsM.FadeMenu(true);
                        }
                        break;
                    case Location.Pole:
                        break;
                }
                break;
            case 3:
                switch (LocationNow)
                {
                    case Location.Forest:
                        helpWindowsF.ShowWindowQuest(library3.IDQuest, library3.logoID1, library3.logoID2);
                        if (fade)
                        {
                            helpWindowsF.FadeMenu(true);
                        }
                        break;
                    case Location.Mine:
                        helpWindowsM.ShowWindowQuest(library3.IDQuest, library3.logoID1, library3.logoID2);
                        if (fade)
                        {
                            helpWindowsM.FadeMenu(true);
                        }
                        break;
                    case Location.Pole:
                        break;
                }
                break;
        }
    }

    //Structure
    public enum Location : int
    {
        /// <summary>
        /// Backing ints 0 to 3. LocationNow holds one of these, and each payout switch uses it to
        /// pick the matching static store, DATA for Main.
        /// </summary>
        Main = 0,
        Forest = 1,
        Mine = 2,
        Pole = 3
    }
}
