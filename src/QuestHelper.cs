/*
 * Drives a step-by-step tutorial pointer that walks the player through a quest by showing arrows,
 * moving the camera and waiting for one specific button press per step. StartHelping either runs
 * the first step at once, when the loaded scene index equals the quest's level, or only points
 * toward that scene. Each later press arrives through ComparisonHelp: a press matching
 * IDbuttonCurrent replays NextStepHelper with the arguments it saved, and any other press calls
 * ResetIDcoreHelp. NextStepHelper picks a branch by quest ID and runs the case for the current
 * numStep, which sets the next expected button and usually advances numStep; ResetIDcoreHelp hides
 * every arrow and clears all of this shared state.
 */
using UnityEngine;

/// <summary>
/// All progress lives in instance fields, so one instance tracks one help sequence at a time.
/// StartHelping overwrites questLevel and IDcoreHelp but leaves numStep alone; only ResetIDcoreHelp
/// sets numStep back to zero.
/// </summary>
public class QuestHelper : MonoBehaviour
{

    /// <summary>
    /// Location arrow used on scenes other than index 1. StartHelping places it at a fixed top
    /// position, and quest types 3, 7, 15 and 16 move it by local position. ResetIDcoreHelp hides
    /// it only when the loaded scene is not index 1.
    /// </summary>
    public GameObject arrowLocationUI;

    /// <summary>
    /// Arrow placed inside an open window by fixed local positions, usually with a 270-degree Z
    /// rotation. ResetIDcoreHelp hides it and zeroes its rotation in every scene.
    /// </summary>
    public GameObject arrowObjWin;
    /// <summary>
    /// Map arrow that follows a building's pointForUI transform through Tracking. The second
    /// argument is the speedTime chosen per building, and the optional third is the xTime. Its
    /// arrow child is hidden whenever a step hands over to arrowObjWin.
    /// </summary>
    public MagnetArrow arrowObjUIMap;

    /// <summary>
    /// Source of nearly every game reference used here: the current location, the per-location help
    /// windows, the quest counters, and systemBuild, which holds each building component with its
    /// pointForUI, accessUpgrade and needLevel fields.
    /// </summary>
    public QuestionsMenu questionsMenu;

    /// <summary>
    /// Location arrows for scene index 1. StartHelping chooses one of them by target quest level
    /// (2, 3 or 4), and ResetIDcoreHelp hides all three together on that scene.
    /// </summary>
    public GameObject arrowForest;
    public GameObject arrowMine;
    public GameObject arrowPole;

    //Текущий нужный id кнопки для показа помощи
    public int IDbuttonCurrent = 0;
    //Id квеста определяющий шаги помощи
    public byte IDcoreHelp = 0;
    //Номер текущего шага
    public byte numStep = 0;
    //Запоминание уровня квеста
    public byte questLevel = 0;

    /// <summary>
    /// Arguments of the last NextStepHelper call. ComparisonHelp passes them back on each matching
    /// press, so every step of a quest sees the same quest and material IDs. ResetIDcoreHelp sets
    /// all three to 0, and quest ID 0 matches no branch.
    /// </summary>
    private byte saveIDquest = 0;
    private byte saveIDMaterial1 = 0;
    private byte saveIDMaterial2 = 0;

    public MagnetPoint magnetPoint;
    /// <summary>
    /// Camera mover. The building branches call Animate with the same pointUI that the map arrow is
    /// told to track in that step.
    /// </summary>
    public CameraZoomTarget cameraZoomTarget;
    /// <summary>
    /// Shows the two building messages raised by ShowMessageBuild. ResetIDcoreHelp hides it again
    /// on scene index 1.
    /// </summary>
    public MessageHelper messageHelper;

    /// <summary>
    /// Entry point for a new help sequence. questionLevel is compared with the build index of the
    /// loaded scene. On a match the first step runs at once with startGame forwarded; otherwise
    /// only a pointer toward the right location is shown. Example: questionLevel 3 while scene 1 is
    /// loaded shows arrowMine, while the same quest started on scene 3 runs NextStepHelper
    /// immediately. numStep is left as it is, so the step that runs is whatever step the previous
    /// sequence ended on, unless ResetIDcoreHelp cleared it.
    /// </summary>
    public void StartHelping(byte questionLevel, byte IDcore, byte IDquest, byte IDMaterial1, byte IDMaterial2, bool startGame)
    {
        questLevel = questionLevel;

        //Показываю стрелки
        byte numLevel = (byte)Application.loadedLevel;
        if (numLevel == questLevel)
        {
            // IDcoreHelp must be set before NextStepHelper runs, because branch 11 and every
            // branch that calls questionsMenu.ShowHelp read it.
            IDcoreHelp = IDcore;
            NextStepHelper(IDquest, IDMaterial1, IDMaterial2, startGame);
        }
        else
        {
            // Chooses a pointer by target level and current scene. On scene 1 each target has its
            // own arrow; on other scenes arrowLocationUI goes to the same top position, turned
            // -180 degrees on Z. Pairs that are not listed, such as target 2 from scene 0, show
            // nothing but still set IDbuttonCurrent below.
            switch (questionLevel)
            {
                // Target level 1 has no inner switch. Scene 1 is handled by the matching branch
                // above, so any scene reaching this case uses the general location arrow.
                case 1:
                    arrowLocationUI.SetActive(true);
                    arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                    arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                    break;
                case 2:
                    // Target 2 uses arrowForest on scene 1 and the top arrow on scenes 3 and 4.
                    // Targets 3 and 4 below follow the same shape with arrowMine and arrowPole.
                    switch (numLevel)
                    {
                        case 1:
                            arrowForest.SetActive(true);
                            break;
                        case 3:
                            arrowLocationUI.SetActive(true);
                            arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                            arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                            break;
                        case 4:
                            arrowLocationUI.SetActive(true);
                            arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                            arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                            break;
                    }
                    break;
                case 3:
                    switch (numLevel)
                    {
                        case 1:
                            arrowMine.SetActive(true);
                            break;
                        case 2:
                            arrowLocationUI.SetActive(true);
                            arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                            arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                            break;
                        case 4:
                            arrowLocationUI.SetActive(true);
                            arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                            arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                            break;
                    }
                    break;
                case 4:
                    switch (numLevel)
                    {
                        case 1:
                            arrowPole.SetActive(true);
                            break;
                        case 2:
                            arrowLocationUI.SetActive(true);
                            arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                            arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                            break;
                        case 3:
                            arrowLocationUI.SetActive(true);
                            arrowLocationUI.transform.localPosition = new Vector3(2.45f, 3.1f, 4.5f);
                            arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                            break;
                    }
                    break;
            }
            // The expected button becomes the level number itself, so a press reported with that
            // ID counts as the step. Only IDcoreHelp is stored here. The quest and material
            // arguments are not saved in this branch, so the matching press replays whatever
            // NextStepHelper saved last.
            IDbuttonCurrent = questionLevel;
            IDcoreHelp = IDcore;
        }
    }

    //Обработка клика по кнопке
    public void ComparisonHelp(int IDbutton, int IDbuttonAdd = -1)
    {
        // Either ID may match, which lets one control report two IDs. The default -1 equals no
        // value this class ever assigns to IDbuttonCurrent. A match advances by replaying the
        // saved arguments with startGame false, so the window fades tied to startGame happen only
        // on the StartHelping call. Example: with IDbuttonCurrent 51, a press of (7, 51) advances,
        // while (7) alone ends help.
        if (IDbutton == IDbuttonCurrent || IDbuttonAdd == IDbuttonCurrent)
        {
            NextStepHelper(saveIDquest, saveIDMaterial1, saveIDMaterial2, false);
        }
        else
        {
            ResetIDcoreHelp();
        }
    }

    /// <summary>
    /// Runs one step of the state machine for a quest type. Inside each branch, numStep selects the
    /// step: a step points at something, sets IDbuttonCurrent to the control that continues, and
    /// usually increments numStep, while the last step calls ResetIDcoreHelp. Quest IDs with no
    /// case, including 0, do nothing and leave all state unchanged.
    /// </summary>
    private void NextStepHelper(byte IDquest, byte IDMaterial1, byte IDMaterial2, bool startGame)
    {
        // The arguments are saved before the switch so the next matching press repeats this call
        // with the same IDs. A ResetIDcoreHelp inside a branch zeroes these fields again, so a
        // finished quest leaves nothing to replay.
        saveIDquest = IDquest;
        saveIDMaterial1 = IDMaterial1;
        saveIDMaterial2 = IDMaterial2;

        //Квесты на выполнение чертежа в исследованиях
        switch (IDquest)
        {
            // Quest types 1, 2, 4, 5, 6, 8, 9 and 14 finish in one step. The help window for
            // IDcoreHelp is shown and the sequence is cleared at once, so no press is awaited
            // afterward.
            case 1:case 5:
                 // ShowHelp reads IDcoreHelp before ResetIDcoreHelp on the next line zeroes it.
                 // Swapping the two calls would pass 0.
                 questionsMenu.ShowHelp(IDcoreHelp, startGame);
                ResetIDcoreHelp();
                break;
            case 2:case 6:
                questionsMenu.ShowHelp(IDcoreHelp, startGame);
                ResetIDcoreHelp();
                break;
            case 3:case 7:
                // Two steps. Step 0 marks the location button, and step 1 ends help on the next
                // matching press.
                switch(numStep)
                {
                    case 0:
                        arrowLocationUI.SetActive(true);
                        // This position and the 270-degree rotation differ from the top placement
                        // used in StartHelping.
                        arrowLocationUI.transform.localPosition = new Vector3(1.55f, 1.19f, 10);
                        arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                        // Only Forest and Mine set the expected button to 1003. In any other
                        // location IDbuttonCurrent keeps its previous value, and numStep still
                        // advances. When startGame is true, FadeMenu(false) is also called on that
                        // location's help window.
                        switch (questionsMenu.LocationNow)
                        {
                            case QuestionsMenu.Location.Forest:
                                IDbuttonCurrent = 1003;
                                if (startGame)
                                {
                                    questionsMenu.helpWindowsF.FadeMenu(false);
                                }
                                break;
                            case QuestionsMenu.Location.Mine:
                                IDbuttonCurrent = 1003;
                                if (startGame)
                                {
                                    questionsMenu.helpWindowsM.FadeMenu(false);
                                }
                                break;
                        }
                        numStep++;
                        break;
                    case 1:
                        ResetIDcoreHelp();
                        break;
                }
                break;
            case 4:case 8:
                 questionsMenu.ShowHelp(IDcoreHelp, startGame);
                ResetIDcoreHelp();
                break;
            case 9:
                questionsMenu.ShowHelp(IDcoreHelp, startGame);
                ResetIDcoreHelp();
                break;
            //Постройка
            case 10:
                // Quest type 10 has up to five steps keyed by IDMaterial1 (8 to 16, without 14):
                // show the building, react to its state, point inside its window, point at the
                // next control, then finish.
                switch (numStep)
                {
                    case 0:
                        // Defaults set before the switch. For an unlisted material this point, a
                        // speedTime of 0 and the unchanged IDbuttonCurrent are used, and the
                        // camera and arrow still run.
                        Transform pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform;
                        float speedTime = 0;
                        switch (IDMaterial1)
                        {
                            //Простые
                            case 8: pointUI = questionsMenu.systemBuild.build_melnica.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 22;
                                break;
                            // Materials 12 and 13 both resolve to build_liteiniy and button 13.
                            // Every listed building uses speedTime -0.1.
                            case 9: pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 5;
                                break;
                            case 10: pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 6;
                                break;
                            case 11: pointUI = questionsMenu.systemBuild.build_remeslenaya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 12;
                                break;
                            case 12: pointUI = questionsMenu.systemBuild.build_liteiniy.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 13;
                                break;
                            case 13: pointUI = questionsMenu.systemBuild.build_liteiniy.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 13;
                                break;
                            case 15: pointUI = questionsMenu.systemBuild.build_uvelirnaya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 26;
                                break;
                            case 16: pointUI = questionsMenu.systemBuild.build_ribak.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 8;
                                break;
                        }
                        // The camera and the map arrow both receive the chosen pointUI, and
                        // numStep then moves to 1.
                        cameraZoomTarget.Animate(pointUI);
                        arrowObjUIMap.Tracking(pointUI, speedTime);
                        numStep++;
                        break;
                    //Начинаю получать ресурс
                    case 1:
                        // Button 51 is expected next unless the helper below ends help. This step
                        // does not increment numStep itself; ShortGet1ResSt1 does. So an unlisted
                        // material leaves numStep at 1, and the next matching press repeats this
                        // step.
                        IDbuttonCurrent = 51;
                        switch (IDMaterial1)
                        {
                            // Each building passes its level from DATA and the four static state
                            // flags of its component class. Materials 12 and 13 pass the same
                            // build_liteiniy values.
                            case 8: ShortGet1ResSt1(8, DATA.build_melnica, Build_melnica.startProduction, Build_melnica.compliteProduction,
                                Build_melnica.startUpgrading, Build_melnica.compliteUpgrading);
                                break;
                            case 9: ShortGet1ResSt1(9, DATA.build_lesopilka, Build_lesopilka.startProduction, Build_lesopilka.compliteProduction,
                                Build_lesopilka.startUpgrading, Build_lesopilka.compliteUpgrading);
                                break;
                            case 10: ShortGet1ResSt1(10, DATA.build_kirpZavod, Build_kirpZavod.startProduction, Build_kirpZavod.compliteProduction,
                                Build_kirpZavod.startUpgrading, Build_kirpZavod.compliteUpgrading);
                                break;
                            case 11: ShortGet1ResSt1(11, DATA.build_remeslennaya, Build_remeslenaya.startProduction, Build_remeslenaya.compliteProduction,
                                Build_remeslenaya.startUpgrading, Build_remeslenaya.compliteUpgrading);
                                break;
                            case 12: ShortGet1ResSt1(12, DATA.build_liteiniy, Build_liteiniy.startProduction, Build_liteiniy.compliteProduction,
                                Build_liteiniy.startUpgrading, Build_liteiniy.compliteUpgrading);
                                break;
                            case 13: ShortGet1ResSt1(13, DATA.build_liteiniy, Build_liteiniy.startProduction, Build_liteiniy.compliteProduction,
                                Build_liteiniy.startUpgrading, Build_liteiniy.compliteUpgrading);
                                break;
                            case 15: ShortGet1ResSt1(15, DATA.build_uvelirnaya, Build_uvelirnaya.startProduction, Build_uvelirnaya.compliteProduction,
                                Build_uvelirnaya.startUpgrading, Build_uvelirnaya.compliteUpgrading);
                                break;
                            case 16: ShortGet1ResSt1(16, DATA.build_ribak, Build_ribak.startProduction, Build_ribak.compliteProduction,
                                Build_ribak.startUpgrading, Build_ribak.compliteUpgrading);
                                break;
                        }
                        break;
                    case 2:
                        // The map arrow hands over to the window arrow. Press 36 continues, and
                        // ShortGet1ResSt2 picks the arrow height from whether production is
                        // already running.
                        arrowObjUIMap.arrow.SetActive(false);
                        arrowObjWin.SetActive(true);
                        IDbuttonCurrent = 36;
                        switch (IDMaterial1)
                        {
                            case 8: ShortGet1ResSt2(Build_melnica.startProduction);
                                break;
                            case 9: ShortGet1ResSt2(Build_lesopilka.startProduction);
                                break;
                            case 10: ShortGet1ResSt2(Build_kirpZavod.startProduction);
                                break;
                            case 11: ShortGet1ResSt2(Build_remeslenaya.startProduction);
                                break;
                            case 12: ShortGet1ResSt2(Build_liteiniy.startProduction);
                                break;
                            case 13: ShortGet1ResSt2(Build_liteiniy.startProduction);
                                break;
                            case 15: ShortGet1ResSt2(Build_uvelirnaya.startProduction);
                                break;
                            case 16: ShortGet1ResSt2(Build_ribak.startProduction);
                                break;
                        }
                        numStep++;
                        break;
                    case 3:
                        // The window arrow moves to its lower position and button 38 is expected.
                        // numStep is incremented before the checks, so when help is not ended
                        // here, the next matching press reaches step 4 and ends it.
                        arrowObjWin.transform.localPosition = new Vector3(-2.8f, -2.25f, 10);
                        IDbuttonCurrent = 38;
                        numStep++;
                        switch (IDMaterial1)
                        {
                            // If the stock already meets what the building needs at its current
                            // level, help ends immediately. The array index is the level minus
                            // one. Example: with DATA.build_melnica 3 and resurseNeed {5, 10, 20},
                            // resGrain is compared with 20. Step 1 ended help when the level was
                            // 0, so in this flow the index is at least 0.
                            case 8: if (DATA.resGrain >= questionsMenu.systemBuild.build_melnica.resurseNeed[DATA.build_melnica - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            case 9: if (DATA.resLog >= questionsMenu.systemBuild.build_lesopilka.resurseNeed[DATA.build_lesopilka - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            case 10: if (DATA.resStone >= questionsMenu.systemBuild.build_kamenolomnya.resurseNeed[DATA.build_kirpZavod - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            case 11: if (DATA.resClay >= questionsMenu.systemBuild.build_remeslenaya.resurseNeed[DATA.build_remeslennaya - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            // Materials 12 and 13 must meet both the coal and the metal ore
                            // thresholds. Each is read from its own array at the same level index.
                            case 12: if (DATA.resCoal >= questionsMenu.systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1]
                                    && DATA.resMetalOre >= questionsMenu.systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            case 13: if (DATA.resCoal >= questionsMenu.systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1]
                                    && DATA.resMetalOre >= questionsMenu.systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            // Material 15 likewise must reach both the diamond and the gold
                            // amounts before help ends here.
                            case 15: if (DATA.resDiamond >= questionsMenu.systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya - 1]
                                    && DATA.resGold >= questionsMenu.systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya - 1])
                                    { ResetIDcoreHelp(); }
                                break;
                            case 16:
                                ResetIDcoreHelp(); //на рыбалку ресурс может быть нужен разный и я не буду показывать сколько надо
                                break;
                        }
                        break;
                    // Reached only when step 3 left help running. The next matching press ends it.
                    case 4:
                        ResetIDcoreHelp();
                        break;
                }
                break;
            //Улучшение
            case 11:
                // Quest type 11 chooses between two buildings, then runs the same five steps as
                // type 10. is10 is discrNum1 from the library matching IDcoreHelp minus
                // countProcess1 from the matching quest plane. It is recomputed on every press
                // because the saved arguments are replayed, so if the counter changes
                // mid-sequence, later steps switch material. Example: 10 and 4 give 6, selecting
                // IDMaterial1; 10 and 10 give 0, selecting IDMaterial2.
                float is10 = 0.0f;
                switch (IDcoreHelp)
                {
                    case 1: is10 = questionsMenu.library1.discrNum1 - questionsMenu.questPlane1.countProcess1; 
                        break;
                    case 2: is10 = questionsMenu.library2.discrNum1 - questionsMenu.questPlane2.countProcess1;
                        break;
                    case 3: is10 = questionsMenu.library3.discrNum1 - questionsMenu.questPlane3.countProcess1;
                        break;
                }            
                // An IDcoreHelp other than 1, 2 or 3 leaves is10 at 0, which also selects
                // IDMaterial2.
                byte BuildM = 0;
                if (is10 > 0)
                {
                    BuildM = IDMaterial1;
                }
                else
                {
                    BuildM = IDMaterial2;
                }
                
                // From here the steps match quest type 10, with BuildM in place of IDMaterial1.
                // That includes the defaults for unlisted materials and the level-minus-one index
                // in step 3.
                switch (numStep)
                {
                    case 0:
                        Transform pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform;
                        float speedTime = 0;
                        switch (BuildM)
                        {
                            //Простые
                            case 8:
                                pointUI = questionsMenu.systemBuild.build_melnica.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 22;
                                break;
                            case 9:
                                pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 5;
                                break;
                            case 10:
                                pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 6;
                                break;
                            case 11:
                                pointUI = questionsMenu.systemBuild.build_remeslenaya.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 12;
                                break;
                            case 12:
                                pointUI = questionsMenu.systemBuild.build_liteiniy.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 13;
                                break;
                            case 13:
                                pointUI = questionsMenu.systemBuild.build_liteiniy.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 13;
                                break;
                            case 15:
                                pointUI = questionsMenu.systemBuild.build_uvelirnaya.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 26;
                                break;
                            case 16:
                                pointUI = questionsMenu.systemBuild.build_ribak.pointForUI.transform; speedTime = -0.1f;
                                IDbuttonCurrent = 8;
                                break;
                        }
                        cameraZoomTarget.Animate(pointUI);
                        arrowObjUIMap.Tracking(pointUI, speedTime);
                        numStep++;
                        break;
                    //Начинаю получать ресурс
                    case 1:
                        // As in type 10, ShortGet1ResSt1 advances numStep, so an unlisted BuildM
                        // repeats this step on the next matching press.
                        IDbuttonCurrent = 51;
                        switch (BuildM)
                        {
                            case 8:
                                ShortGet1ResSt1(8, DATA.build_melnica, Build_melnica.startProduction, Build_melnica.compliteProduction,
                                Build_melnica.startUpgrading, Build_melnica.compliteUpgrading);
                                break;
                            case 9:
                                ShortGet1ResSt1(9, DATA.build_lesopilka, Build_lesopilka.startProduction, Build_lesopilka.compliteProduction,
                                Build_lesopilka.startUpgrading, Build_lesopilka.compliteUpgrading);
                                break;
                            case 10:
                                ShortGet1ResSt1(10, DATA.build_kirpZavod, Build_kirpZavod.startProduction, Build_kirpZavod.compliteProduction,
                                Build_kirpZavod.startUpgrading, Build_kirpZavod.compliteUpgrading);
                                break;
                            case 11:
                                ShortGet1ResSt1(11, DATA.build_remeslennaya, Build_remeslenaya.startProduction, Build_remeslenaya.compliteProduction,
                                Build_remeslenaya.startUpgrading, Build_remeslenaya.compliteUpgrading);
                                break;
                            case 12:
                                ShortGet1ResSt1(12, DATA.build_liteiniy, Build_liteiniy.startProduction, Build_liteiniy.compliteProduction,
                                Build_liteiniy.startUpgrading, Build_liteiniy.compliteUpgrading);
                                break;
                            case 13:
                                ShortGet1ResSt1(13, DATA.build_liteiniy, Build_liteiniy.startProduction, Build_liteiniy.compliteProduction,
                                Build_liteiniy.startUpgrading, Build_liteiniy.compliteUpgrading);
                                break;
                            case 15:
                                ShortGet1ResSt1(15, DATA.build_uvelirnaya, Build_uvelirnaya.startProduction, Build_uvelirnaya.compliteProduction,
                                Build_uvelirnaya.startUpgrading, Build_uvelirnaya.compliteUpgrading);
                                break;
                            case 16:
                                ShortGet1ResSt1(16, DATA.build_ribak, Build_ribak.startProduction, Build_ribak.compliteProduction,
                                Build_ribak.startUpgrading, Build_ribak.compliteUpgrading);
                                break;
                        }
                        break;
                    case 2:
                        // Same handover as type 10: the window arrow appears, button 36 is
                        // expected, and its height depends on production state.
                        arrowObjUIMap.arrow.SetActive(false);
                        arrowObjWin.SetActive(true);
                        IDbuttonCurrent = 36;
                        switch (BuildM)
                        {
                            case 8:
                                ShortGet1ResSt2(Build_melnica.startProduction);
                                break;
                            case 9:
                                ShortGet1ResSt2(Build_lesopilka.startProduction);
                                break;
                            case 10:
                                ShortGet1ResSt2(Build_kirpZavod.startProduction);
                                break;
                            case 11:
                                ShortGet1ResSt2(Build_remeslenaya.startProduction);
                                break;
                            case 12:
                                ShortGet1ResSt2(Build_liteiniy.startProduction);
                                break;
                            case 13:
                                ShortGet1ResSt2(Build_liteiniy.startProduction);
                                break;
                            case 15:
                                ShortGet1ResSt2(Build_uvelirnaya.startProduction);
                                break;
                            case 16:
                                ShortGet1ResSt2(Build_ribak.startProduction);
                                break;
                        }
                        numStep++;
                        break;
                    case 3:
                        arrowObjWin.transform.localPosition = new Vector3(-2.8f, -2.25f, 10);
                        IDbuttonCurrent = 38;
                        // Incremented before the resource checks so that a reset below returns
                        // numStep to 0, and otherwise step 4 follows.
                        numStep++;
                        switch (BuildM)
                        {
                            case 8:
                                // Help ends early when the current stock already covers the need
                                // at the building's level, indexed at level minus one.
                                if (DATA.resGrain >= questionsMenu.systemBuild.build_melnica.resurseNeed[DATA.build_melnica - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 9:
                                if (DATA.resLog >= questionsMenu.systemBuild.build_lesopilka.resurseNeed[DATA.build_lesopilka - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 10:
                                if (DATA.resStone >= questionsMenu.systemBuild.build_kamenolomnya.resurseNeed[DATA.build_kirpZavod - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 11:
                                if (DATA.resClay >= questionsMenu.systemBuild.build_remeslenaya.resurseNeed[DATA.build_remeslennaya - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 12:
                                if (DATA.resCoal >= questionsMenu.systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1]
                                && DATA.resMetalOre >= questionsMenu.systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 13:
                                if (DATA.resCoal >= questionsMenu.systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1]
                                && DATA.resMetalOre >= questionsMenu.systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 15:
                                if (DATA.resDiamond >= questionsMenu.systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya - 1]
                                && DATA.resGold >= questionsMenu.systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya - 1])
                                { ResetIDcoreHelp(); }
                                break;
                            case 16:
                                ResetIDcoreHelp(); //на рыбалку ресурс может быть нужен разный и я не буду показывать сколько надо
                                break;
                        }
                        break;
                    // Final press of the type 11 sequence clears all state.
                    case 4:
                        ResetIDcoreHelp();
                        break;
                }
                break;
            // Quest type 12 upgrades one of the buildings numbered 21 to 45 in three steps: point
            // at it, react to its state, then finish.
            case 12:
                //Заводские
                switch (numStep)
                {
                    case 0:
                        // Same fallback as the other building branches. For an unlisted material
                        // the point stays build_lesopilka with speedTime 0, and neither the button
                        // nor the messages change.
                        Transform pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform;
                        float speedTime = 0;
                        switch (IDMaterial1)
                        {
                            case 21: pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 5;
                                // CalculateNeedBuildLevel runs before ShowMessageBuild, which
                                // reads accessUpgrade and needLevel from the same component right
                                // after. Buildings passed false as startProd can raise only the
                                // level message.
                                questionsMenu.systemBuild.build_lesopilka.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_lesopilka.startProduction, questionsMenu.systemBuild.build_lesopilka.accessUpgrade,
                                    questionsMenu.systemBuild.build_lesopilka.needLevel);
                                break;
                            // Material 22 uses build_kamenolomnya's point and access fields with
                            // Build_kirpZavod's production flag, the same pairing as in its step 1
                            // below.
                            case 22: pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 6;
                                questionsMenu.systemBuild.build_kamenolomnya.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_kirpZavod.startProduction, questionsMenu.systemBuild.build_kamenolomnya.accessUpgrade,
                                    questionsMenu.systemBuild.build_kamenolomnya.needLevel);
                                break;
                            case 23: pointUI = questionsMenu.systemBuild.build_Kuznica.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 7;
                                questionsMenu.systemBuild.build_Kuznica.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_Kuznica.accessUpgrade,
                                    questionsMenu.systemBuild.build_Kuznica.needLevel);
                                break;
                            case 24: pointUI = questionsMenu.systemBuild.build_ribak.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 8;
                                questionsMenu.systemBuild.build_ribak.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_ribak.startProduction, questionsMenu.systemBuild.build_ribak.accessUpgrade,
                                    questionsMenu.systemBuild.build_ribak.needLevel);
                                break;
                            case 25: pointUI = questionsMenu.systemBuild.build_kladoiskatel.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 9;
                                questionsMenu.systemBuild.build_kladoiskatel.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_kladoiskatel.accessUpgrade,
                                    questionsMenu.systemBuild.build_kladoiskatel.needLevel);
                                break;
                            case 26: pointUI = questionsMenu.systemBuild.build_geolog.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 10;
                                questionsMenu.systemBuild.build_geolog.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_geolog.accessUpgrade,
                                    questionsMenu.systemBuild.build_geolog.needLevel);
                                break;
                            case 27: pointUI = questionsMenu.systemBuild.build_lodka.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 11;
                                questionsMenu.systemBuild.build_lodka.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_lodka.accessUpgrade,
                                    questionsMenu.systemBuild.build_lodka.needLevel);
                                break;
                            case 28: pointUI = questionsMenu.systemBuild.build_remeslenaya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 12;
                                questionsMenu.systemBuild.build_remeslenaya.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_remeslenaya.startProduction, questionsMenu.systemBuild.build_remeslenaya.accessUpgrade,
                                    questionsMenu.systemBuild.build_remeslenaya.needLevel);
                                break;
                            case 29: pointUI = questionsMenu.systemBuild.build_liteiniy.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 13;
                                questionsMenu.systemBuild.build_liteiniy.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_liteiniy.startProduction, questionsMenu.systemBuild.build_liteiniy.accessUpgrade,
                                    questionsMenu.systemBuild.build_liteiniy.needLevel);
                                break;
                            case 30: pointUI = questionsMenu.systemBuild.build_koster.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 14;
                                questionsMenu.systemBuild.build_koster.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_koster.accessUpgrade,
                                    questionsMenu.systemBuild.build_koster.needLevel);
                                break;
                            case 31: pointUI = questionsMenu.systemBuild.build_altar.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 15;
                                questionsMenu.systemBuild.build_altar.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_altar.accessUpgrade,
                                    questionsMenu.systemBuild.build_altar.needLevel);
                                break;
                            case 32: pointUI = questionsMenu.systemBuild.build_kazino.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 16;
                                questionsMenu.systemBuild.build_kazino.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_kazino.accessUpgrade,
                                    questionsMenu.systemBuild.build_kazino.needLevel);
                                break;
                            // Within this list, only this building uses a speedTime of -0.5
                            // instead of -0.1.
                            case 33: pointUI = questionsMenu.systemBuild.build_observatory.pointForUI.transform; speedTime = -0.5f; IDbuttonCurrent = 17;
                                questionsMenu.systemBuild.build_observatory.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_observatory.accessUpgrade,
                                    questionsMenu.systemBuild.build_observatory.needLevel);
                                break;
                            case 34: pointUI = questionsMenu.systemBuild.build_most.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 18;
                                questionsMenu.systemBuild.build_most.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_most.accessUpgrade,
                                    questionsMenu.systemBuild.build_most.needLevel);
                                break;
                            case 35: pointUI = questionsMenu.systemBuild.build_rinok.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 19;
                                questionsMenu.systemBuild.build_rinok.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_rinok.accessUpgrade,
                                    questionsMenu.systemBuild.build_rinok.needLevel);
                                break;
                            case 36: pointUI = questionsMenu.systemBuild.build_fontan.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 20;
                                questionsMenu.systemBuild.build_fontan.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_fontan.accessUpgrade,
                                    questionsMenu.systemBuild.build_fontan.needLevel);
                                break;
                            case 37: pointUI = questionsMenu.systemBuild.build_kolodec.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 21;
                                questionsMenu.systemBuild.build_kolodec.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_kolodec.accessUpgrade,
                                    questionsMenu.systemBuild.build_kolodec.needLevel);
                                break;
                            case 38: pointUI = questionsMenu.systemBuild.build_melnica.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 22;
                                questionsMenu.systemBuild.build_melnica.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_melnica.startProduction, questionsMenu.systemBuild.build_melnica.accessUpgrade,
                                    questionsMenu.systemBuild.build_melnica.needLevel);
                                break;
                            case 39: pointUI = questionsMenu.systemBuild.build_pole.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 23;
                                questionsMenu.systemBuild.build_pole.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_pole.accessUpgrade,
                                    questionsMenu.systemBuild.build_pole.needLevel);
                                break;
                            case 40: pointUI = questionsMenu.systemBuild.build_pekarnya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 24;
                                questionsMenu.systemBuild.build_pekarnya.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_pekarnya.startProduction, questionsMenu.systemBuild.build_pekarnya.accessUpgrade,
                                    questionsMenu.systemBuild.build_pekarnya.needLevel);
                                break;
                            case 41: pointUI = questionsMenu.systemBuild.build_ferma.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 25;
                                questionsMenu.systemBuild.build_ferma.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_ferma.startProduction, questionsMenu.systemBuild.build_ferma.accessUpgrade,
                                    questionsMenu.systemBuild.build_ferma.needLevel);
                                break;
                            case 42: pointUI = questionsMenu.systemBuild.build_uvelirnaya.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 26;
                                questionsMenu.systemBuild.build_uvelirnaya.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_uvelirnaya.startProduction, questionsMenu.systemBuild.build_uvelirnaya.accessUpgrade,
                                    questionsMenu.systemBuild.build_uvelirnaya.needLevel);
                                break;
                            case 43: pointUI = questionsMenu.systemBuild.build_monetniyDvor.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 27;
                                questionsMenu.systemBuild.build_monetniyDvor.CalculateNeedBuildLevel();
                                ShowMessageBuild(Build_monetniyDvor.startProduction, questionsMenu.systemBuild.build_monetniyDvor.accessUpgrade,
                                    questionsMenu.systemBuild.build_monetniyDvor.needLevel);
                                break;
                            case 44: pointUI = questionsMenu.systemBuild.build_house1.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 28;
                                questionsMenu.systemBuild.build_house1.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_house1.accessUpgrade,
                                    questionsMenu.systemBuild.build_house1.needLevel);
                                break;
                            case 45: pointUI = questionsMenu.systemBuild.build_house2.pointForUI.transform; speedTime = -0.1f; IDbuttonCurrent = 29;
                                questionsMenu.systemBuild.build_house2.CalculateNeedBuildLevel();
                                ShowMessageBuild(false, questionsMenu.systemBuild.build_house2.accessUpgrade,
                                    questionsMenu.systemBuild.build_house2.needLevel);
                                break;
                        }
                        cameraZoomTarget.Animate(pointUI);
                        arrowObjUIMap.Tracking(pointUI, speedTime);
                        numStep++;
                        break;
                    //Начинаю получать ресурс
                    case 1:
                        // Step 1 passes the building's level, state flags and accessUpgrade to
                        // ShortUpgrBuildSt1, which increments numStep itself. Buildings without
                        // production pass false for both production flags. No button is set here,
                        // so IDbuttonCurrent keeps step 0's value unless the helper changes it.
                        switch (IDMaterial1)
                        {
                            case 21:
                                ShortUpgrBuildSt1(21, DATA.build_lesopilka, Build_lesopilka.startProduction, Build_lesopilka.compliteProduction,
                                Build_lesopilka.startUpgrading, Build_lesopilka.compliteUpgrading, questionsMenu.systemBuild.build_lesopilka.accessUpgrade);
                                break;
                            case 22:
                                // Material 22 pairs DATA.build_kirpZavod and the Build_kirpZavod
                                // flags with build_kamenolomnya's accessUpgrade.
                                ShortUpgrBuildSt1(22, DATA.build_kirpZavod, 
                                    Build_kirpZavod.startProduction, Build_kirpZavod.compliteProduction,
                                Build_kirpZavod.startUpgrading, Build_kirpZavod.compliteUpgrading, questionsMenu.systemBuild.build_kamenolomnya.accessUpgrade);
                                break;
                            case 23:
                                ShortUpgrBuildSt1(23, DATA.build_kuznica, false, false,
                                Build_kuznica.startUpgrading, Build_kuznica.compliteUpgrading, questionsMenu.systemBuild.build_Kuznica.accessUpgrade);
                                break;
                            case 24:
                                ShortUpgrBuildSt1(24, DATA.build_ribak, Build_ribak.startProduction, Build_ribak.compliteProduction,
                                Build_ribak.startUpgrading, Build_ribak.compliteUpgrading, questionsMenu.systemBuild.build_ribak.accessUpgrade);
                                break;
                            case 25:
                                ShortUpgrBuildSt1(25, DATA.build_kladoiskatel, false, false,
                                Build_kladoiskatel.startUpgrading, Build_kladoiskatel.compliteUpgrading, questionsMenu.systemBuild.build_kladoiskatel.accessUpgrade);
                                break;
                            case 26:
                                ShortUpgrBuildSt1(26, DATA.build_geolog, false, false,
                                Build_geolog.startUpgrading, Build_geolog.compliteUpgrading, questionsMenu.systemBuild.build_geolog.accessUpgrade);
                                break;
                            case 27:
                                ShortUpgrBuildSt1(27, DATA.build_lodka,false, false,
                                Build_lodka.startUpgrading, Build_lodka.compliteUpgrading, questionsMenu.systemBuild.build_lodka.accessUpgrade);
                                break;
                            case 28:
                                ShortUpgrBuildSt1(28, DATA.build_remeslennaya, Build_remeslenaya.startProduction, Build_remeslenaya.compliteProduction,
                                Build_remeslenaya.startUpgrading, Build_remeslenaya.compliteUpgrading, questionsMenu.systemBuild.build_remeslenaya.accessUpgrade);
                                break;
                            case 29:
                                ShortUpgrBuildSt1(29, DATA.build_liteiniy, Build_liteiniy.startProduction, Build_liteiniy.compliteProduction,
                                Build_liteiniy.startUpgrading, Build_liteiniy.compliteUpgrading, questionsMenu.systemBuild.build_liteiniy.accessUpgrade);
                                break;
                            case 30:
                                ShortUpgrBuildSt1(30, DATA.build_koster, false, false,
                                Build_koster.startUpgrading, Build_koster.compliteUpgrading, questionsMenu.systemBuild.build_koster.accessUpgrade);
                                break;
                            case 31:
                                ShortUpgrBuildSt1(31, DATA.build_altar, false, false,
                                Build_altar.startUpgrading, Build_altar.compliteUpgrading, questionsMenu.systemBuild.build_altar.accessUpgrade);
                                break;
                            case 32:
                                ShortUpgrBuildSt1(32, DATA.build_kazino, false, false,
                                Build_kazino.startUpgrading, Build_kazino.compliteUpgrading, questionsMenu.systemBuild.build_kazino.accessUpgrade);
                                break;
                            case 33:
                                ShortUpgrBuildSt1(33, DATA.build_observatory, false, false,
                                Build_observatory.startUpgrading, Build_observatory.compliteUpgrading, questionsMenu.systemBuild.build_observatory.accessUpgrade);
                                break;
                            case 34:
                                ShortUpgrBuildSt1(34, DATA.build_most, false, false,
                                Build_most.startUpgrading, Build_most.compliteUpgrading, questionsMenu.systemBuild.build_most.accessUpgrade);
                                break;
                            case 35:
                                ShortUpgrBuildSt1(35, DATA.build_rinok, false, false,
                                Build_rinok.startUpgrading, Build_rinok.compliteUpgrading, questionsMenu.systemBuild.build_rinok.accessUpgrade);
                                break;
                            case 36:
                                ShortUpgrBuildSt1(36, DATA.build_fontan, false, false,
                                Build_fontan.startUpgrading, Build_fontan.compliteUpgrading, questionsMenu.systemBuild.build_fontan.accessUpgrade);
                                break;
                            case 37:
                                ShortUpgrBuildSt1(37, DATA.build_kolodec, false, false,
                                Build_kolodec.startUpgrading, Build_kolodec.compliteUpgrading, questionsMenu.systemBuild.build_kolodec.accessUpgrade);
                                break;
                            case 38:
                                ShortUpgrBuildSt1(38, DATA.build_melnica, Build_melnica.startProduction, Build_melnica.compliteProduction,
                                Build_melnica.startUpgrading, Build_melnica.compliteUpgrading, questionsMenu.systemBuild.build_melnica.accessUpgrade);
                                break;
                            case 39:
                                ShortUpgrBuildSt1(39, DATA.build_pole, false, false,
                                Build_pole.startUpgrading, Build_pole.compliteUpgrading, questionsMenu.systemBuild.build_pole.accessUpgrade);
                                break;
                            case 40:
                                ShortUpgrBuildSt1(40, DATA.build_pekarnya, Build_pekarnya.startProduction, Build_pekarnya.compliteProduction,
                                Build_pekarnya.startUpgrading, Build_pekarnya.compliteUpgrading, questionsMenu.systemBuild.build_pekarnya.accessUpgrade);
                                break;
                            case 41:
                                ShortUpgrBuildSt1(41, DATA.build_ferma, Build_ferma.startProduction, Build_ferma.compliteProduction,
                                Build_ferma.startUpgrading, Build_ferma.compliteUpgrading, questionsMenu.systemBuild.build_ferma.accessUpgrade);
                                break;
                            case 42:
                                ShortUpgrBuildSt1(42, DATA.build_uvelirnaya, Build_uvelirnaya.startProduction, Build_uvelirnaya.compliteProduction,
                                Build_uvelirnaya.startUpgrading, Build_uvelirnaya.compliteUpgrading, questionsMenu.systemBuild.build_uvelirnaya.accessUpgrade);
                                break;
                            case 43:
                                ShortUpgrBuildSt1(43, DATA.build_monetniyDvor, Build_monetniyDvor.startProduction, Build_monetniyDvor.compliteProduction,
                                Build_monetniyDvor.startUpgrading, Build_monetniyDvor.compliteUpgrading, questionsMenu.systemBuild.build_monetniyDvor.accessUpgrade);
                                break;
                            case 44:
                                // Materials 44 and 45 read DATA.build_dom1 and build_dom2 together
                                // with the Build_house1 and Build_house2 flags.
                                ShortUpgrBuildSt1(44, DATA.build_dom1, false, false,
                                Build_house1.startUpgrading, Build_house1.compliteUpgrading, questionsMenu.systemBuild.build_house1.accessUpgrade);
                                break;
                            case 45:
                                ShortUpgrBuildSt1(45, DATA.build_dom2, false, false,
                                Build_house2.startUpgrading, Build_house2.compliteUpgrading, questionsMenu.systemBuild.build_house2.accessUpgrade);
                                break;
                        }
                        break;
                    case 2:
                        // Reached on the next matching press after step 1 when ShortUpgrBuildSt1
                        // did not already end help.
                        ResetIDcoreHelp();
                        break;
                }
                break;
            case 13://Постройка новой технологии
                // Only material 47 is handled. For any other value, step 0 still advances numStep
                // without pointing at anything or changing the expected button.
                switch (numStep)
                {
                    case 0:
                        switch (IDMaterial1)
                        {
                            case 47: Transform pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform;
                                cameraZoomTarget.Animate(pointUI);
                                arrowObjUIMap.Tracking(pointUI, 0);
                                IDbuttonCurrent = 48;
                                break;
                        }
                        numStep++;
                        break;
                    case 1:
                        // Step 1 re-targets the arrow with speedTime 0.6 and waits for button 5,
                        // but leaves numStep at 1. Each further matching press repeats it, and
                        // pressing anything else ends help through ComparisonHelp.
                        switch (IDMaterial1)
                        {
                            case 47: Transform pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform;
                                arrowObjUIMap.Tracking(pointUI, 0.6f);
                                IDbuttonCurrent = 5;
                                break;
                        }
                        break;
                    case 2:
                        ResetIDcoreHelp();
                        break;
                }
                break;
            //Полностью новый квест
            case 14:
                questionsMenu.ShowHelp(IDcoreHelp, startGame);
                ResetIDcoreHelp();
                break;
            //Добыча ресурса
            //Объяснение показ ресурса и его изъятия
            case 15: switch(questionsMenu.LocationNow)
                {
                        //Получение ресурса в простом подземелье
                    case QuestionsMenu.Location.Main:
                        // In the Main location there are four steps: zoom to build_Kuznica and
                        // wait for button 7; re-track it with an offset and wait for 54; switch to
                        // the window arrow at the material's row; then finish.
                        switch (numStep)
                        {
                            case 0:
                                Transform pointUI = questionsMenu.systemBuild.build_Kuznica.pointForUI.transform;
                                cameraZoomTarget.Animate(pointUI);
                                arrowObjUIMap.Tracking(pointUI, -0.1f);
                                IDbuttonCurrent = 7;
                                numStep++;
                                break;
                            case 1:
                                // The third argument, -0.5, is the xTime offset. It is paired with
                                // speedTime 0.6 here, as in the other re-tracking steps.
                                arrowObjUIMap.Tracking(questionsMenu.systemBuild.build_Kuznica.pointForUI.transform, 0.6f, -0.5f);
                                IDbuttonCurrent = 54;
                                numStep++;
                                break;
                            case 2:
                                arrowObjUIMap.arrow.SetActive(false);
                                arrowObjWin.SetActive(true);
                                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                                // Materials 50 to 53 each map to a window row position and to
                                // buttons 61 to 64 in order. Any other value leaves the window
                                // arrow at its previous position and the expected button at 54.
                                switch(IDMaterial1)
                                {
                                    case 50: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -1.4f, 10);IDbuttonCurrent = 61;
                                        break;
                                    case 51: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 2f, 10);IDbuttonCurrent = 62;
                                        break;
                                    case 52: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 0.3f, 10);IDbuttonCurrent = 63;
                                        break;
                                    case 53: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -3.1f, 10);IDbuttonCurrent = 64;
                                        break;
                                }

                                numStep++;
                                break;
                            case 3:
                                ResetIDcoreHelp();
                                break;
                        }
                        break;
                        //Получение ресурса в Лесу
                    case QuestionsMenu.Location.Forest:
                        // Forest and Mine use arrowLocationUI instead of the map arrow. Step 0
                        // marks a location button (1000 for either material), and step 1 swaps to
                        // the window arrow at the material's row (1005 or 1007). Forest accepts
                        // materials 50 and 52; Mine accepts 51 and 52.
                        switch (numStep)
                        {
                            case 0:
                                arrowLocationUI.SetActive(true);
                                arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                                switch (IDMaterial1)
                                {
                                    case 50:
                                        arrowLocationUI.transform.localPosition = new Vector3(-2.43f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                    case 52:
                                        arrowLocationUI.transform.localPosition = new Vector3(-1.2f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                }
                                numStep++;
                                break;
                            case 1:
                                // arrowLocationUI is hidden before arrowObjWin is shown, so only
                                // one of the two arrows is visible after this step.
                                arrowLocationUI.SetActive(false);
                                arrowObjWin.SetActive(true);
                                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                                switch (IDMaterial1)
                                {
                                    case 50: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 0.57f, 10); IDbuttonCurrent = 1005;
                                        break;
                                    case 52: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -1.15f, 10); IDbuttonCurrent = 1007;
                                        break;
                                }
                                numStep++;
                                break;
                            case 2:
                                ResetIDcoreHelp();
                                break;
                        }
                        break;
                        //Получение ресурса в шахте
                    case QuestionsMenu.Location.Mine:
                        // Mirrors the Forest steps with material 51 in place of 50. Positions and
                        // buttons are the same as for Forest.
                        switch (numStep)
                        {
                            case 0:
                                arrowLocationUI.SetActive(true);
                                arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                                switch (IDMaterial1)
                                {
                                    case 51:
                                        arrowLocationUI.transform.localPosition = new Vector3(-2.43f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                    case 52:
                                        arrowLocationUI.transform.localPosition = new Vector3(-1.2f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                }
                                numStep++;
                                break;
                            case 1:
                                arrowLocationUI.SetActive(false);
                                arrowObjWin.SetActive(true);
                                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                                switch (IDMaterial1)
                                {
                                    case 51: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 0.57f, 10); IDbuttonCurrent = 1005;
                                        break;
                                    case 52: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -1.15f, 10); IDbuttonCurrent = 1007;
                                        break;
                                }
                                numStep++;
                                break;
                            case 2:
                                ResetIDcoreHelp();
                                break;
                        }
                        break;
                }
                break;
                //Объяснение экрана результатов
            case 16: switch (questionsMenu.LocationNow)
                {
                    //Получение ресурса в простом подземелье
                    case QuestionsMenu.Location.Main:
                        // Quest type 16 repeats the type 15 steps, locations, positions and
                        // buttons unchanged. Only the quest ID that selects them differs.
                        switch (numStep)
                        {
                            case 0:
                                Transform pointUI = questionsMenu.systemBuild.build_Kuznica.pointForUI.transform;
                                cameraZoomTarget.Animate(pointUI);
                                arrowObjUIMap.Tracking(pointUI, -0.1f);
                                IDbuttonCurrent = 7;
                                numStep++;
                                break;    
                            case 1:
                                arrowObjUIMap.Tracking(questionsMenu.systemBuild.build_Kuznica.pointForUI.transform, 0.6f, -0.5f);
                                IDbuttonCurrent = 54;
                                numStep++;
                                break;
                            case 2:
                                // As in type 15, the map arrow is hidden before the window arrow
                                // is placed at the material's row.
                                arrowObjUIMap.arrow.SetActive(false);
                                arrowObjWin.SetActive(true);
                                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                                switch (IDMaterial1)
                                {
                                    case 50: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -1.4f, 10); IDbuttonCurrent = 61;
                                        break;
                                    case 51: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 2f, 10); IDbuttonCurrent = 62;
                                        break;
                                    case 52: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 0.3f, 10); IDbuttonCurrent = 63;
                                        break;
                                    case 53: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -3.1f, 10); IDbuttonCurrent = 64;
                                        break;
                                }

                                numStep++;
                                break;
                            case 3:
                                ResetIDcoreHelp();
                                break;
                        }
                        break;
                    //Получение ресурса в Лесу
                    case QuestionsMenu.Location.Forest:
                        switch (numStep)
                        {
                            case 0:
                                arrowLocationUI.SetActive(true);
                                arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                                switch (IDMaterial1)
                                {
                                    case 50:
                                        arrowLocationUI.transform.localPosition = new Vector3(-2.43f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                    case 52:
                                        arrowLocationUI.transform.localPosition = new Vector3(-1.2f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                }
                                numStep++;
                                break;
                            case 1:
                                arrowLocationUI.SetActive(false);
                                arrowObjWin.SetActive(true);
                                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                                switch (IDMaterial1)
                                {
                                    case 50: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 0.57f, 10); IDbuttonCurrent = 1005;
                                        break;
                                    case 52: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -1.15f, 10); IDbuttonCurrent = 1007;
                                        break;
                                }
                                numStep++;
                                break;
                            case 2:
                                ResetIDcoreHelp();
                                break;
                        }
                        break;
                    //Получение ресурса в шахте
                    case QuestionsMenu.Location.Mine:
                        switch (numStep)
                        {
                            case 0:
                                arrowLocationUI.SetActive(true);
                                arrowLocationUI.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
                                switch (IDMaterial1)
                                {
                                    case 51:
                                        arrowLocationUI.transform.localPosition = new Vector3(-2.43f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                    case 52:
                                        arrowLocationUI.transform.localPosition = new Vector3(-1.2f, 3.1f, 4.5f); IDbuttonCurrent = 1000;
                                        break;
                                }
                                numStep++;
                                break;
                            case 1:
                                arrowLocationUI.SetActive(false);
                                arrowObjWin.SetActive(true);
                                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                                switch (IDMaterial1)
                                {
                                    case 51: arrowObjWin.transform.localPosition = new Vector3(-1.75f, 0.57f, 10); IDbuttonCurrent = 1005;
                                        break;
                                    case 52: arrowObjWin.transform.localPosition = new Vector3(-1.75f, -1.15f, 10); IDbuttonCurrent = 1007;
                                        break;
                                }
                                numStep++;
                                break;
                            case 2:
                                ResetIDcoreHelp();
                                break;
                        }
                        break;
                }
                break;
                
            case 17: //Объяснение казино
                // Quest types 17, 20 and 21 follow one four-step pattern per building: zoom and
                // wait for the building's button; react to whether it is built; point into its
                // window; then finish.
                switch (numStep)
                {
                    case 0:
                        Transform pointUI = questionsMenu.systemBuild.build_kazino.pointForUI.transform;
                            cameraZoomTarget.Animate(pointUI);
                            arrowObjUIMap.Tracking(pointUI, -0.1f);
                            IDbuttonCurrent = 16;
                            numStep++;
                        break;
                    case 1:
                        // At level 0 the need level is recalculated and shown, and the map arrow
                        // is hidden. Otherwise the arrow re-tracks with speedTime 0.6 and xTime
                        // -0.5. Both paths then expect button 54 and advance.
                        if (DATA.build_kazino == 0)
                        {
                            questionsMenu.systemBuild.build_kazino.CalculateNeedBuildLevel();
                            ShowMessageBuild(false, questionsMenu.systemBuild.build_kazino.accessUpgrade,
                                questionsMenu.systemBuild.build_kazino.needLevel);
                            arrowObjUIMap.arrow.SetActive(false);
                        }
                        else
                        {
                            arrowObjUIMap.Tracking(questionsMenu.systemBuild.build_kazino.pointForUI.transform, 0.6f, -0.5f); 
                        }
                        IDbuttonCurrent = 54;
                        numStep++;
                        break;
                    case 2:
                        arrowObjUIMap.arrow.SetActive(false);
                        arrowObjWin.SetActive(true);
                        arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                        arrowObjWin.transform.localPosition = new Vector3(-2.7f, -2.35f, 10);
                        // Each of the three buildings has its own window button: 70 here, 71 for
                        // type 20 and 75 for type 21. Types 17 and 21 share the arrow position
                        // (-2.7, -2.35).
                        IDbuttonCurrent = 70;
                        numStep++;
                        break;
                    case 3:
                        ResetIDcoreHelp();
                        break;
                }
                break;
            case 20: //Объяснение находка
                switch (numStep)
                {
                    case 0:
                        Transform pointUI = questionsMenu.systemBuild.build_kladoiskatel.pointForUI.transform;
                        cameraZoomTarget.Animate(pointUI);
                        arrowObjUIMap.Tracking(pointUI, -0.1f);
                        IDbuttonCurrent = 9;
                        numStep++;
                        break;
                    case 1:
                        // Same level-0 split as quest type 17, using build_kladoiskatel's need
                        // level and point.
                        if (DATA.build_kladoiskatel == 0)
                        {
                            questionsMenu.systemBuild.build_kladoiskatel.CalculateNeedBuildLevel();
                            ShowMessageBuild(false, questionsMenu.systemBuild.build_kladoiskatel.accessUpgrade,
                                questionsMenu.systemBuild.build_kladoiskatel.needLevel);
                            arrowObjUIMap.arrow.SetActive(false);
                        }
                        else
                        {
                            arrowObjUIMap.Tracking(questionsMenu.systemBuild.build_kladoiskatel.pointForUI.transform, 0.6f, -0.5f);
                        }
                        IDbuttonCurrent = 54;
                        numStep++;
                        break;
                    case 2:
                        arrowObjUIMap.arrow.SetActive(false);
                        arrowObjWin.SetActive(true);
                        arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                        // This building's window arrow sits higher than in types 17 and 21, at y
                        // -1.57.
                        arrowObjWin.transform.localPosition = new Vector3(-2.7f, -1.57f, 10);
                        IDbuttonCurrent = 71;
                        numStep++;
                        break;
                    case 3:
                        ResetIDcoreHelp();
                        break;
                }
                break;
            case 21: //Объяснение алтарь
                switch (numStep)
                {
                    case 0:
                        Transform pointUI = questionsMenu.systemBuild.build_altar.pointForUI.transform;
                        cameraZoomTarget.Animate(pointUI);
                        arrowObjUIMap.Tracking(pointUI, -0.1f);
                        IDbuttonCurrent = 15;
                        numStep++;
                        break;
                    case 1:
                        // Same level-0 split as quest type 17, using build_altar's need level and
                        // point.
                        if (DATA.build_altar == 0)
                        {
                            questionsMenu.systemBuild.build_altar.CalculateNeedBuildLevel();
                            ShowMessageBuild(false, questionsMenu.systemBuild.build_altar.accessUpgrade,
                                questionsMenu.systemBuild.build_altar.needLevel);
                            arrowObjUIMap.arrow.SetActive(false);
                        }
                        else
                        {
                            arrowObjUIMap.Tracking(questionsMenu.systemBuild.build_altar.pointForUI.transform, 0.6f, -0.5f);
                        }
                        IDbuttonCurrent = 54;
                        numStep++;
                        break;
                    case 2:
                        arrowObjUIMap.arrow.SetActive(false);
                        arrowObjWin.SetActive(true);
                        arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                        arrowObjWin.transform.localPosition = new Vector3(-2.7f, -2.35f, 10);
                        IDbuttonCurrent = 75;
                        numStep++;
                        break;
                    case 3:
                        ResetIDcoreHelp();
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Each check runs independently, so both messages can be shown one after the other.
    /// NoBuildingGetRes with empty text appears when production has started, and NoNeedLevel with
    /// the needLevel string appears when accessBuild is false. With startProd false and accessBuild
    /// true nothing is shown. Every caller runs CalculateNeedBuildLevel on the same component just
    /// before.
    /// </summary>
    private void ShowMessageBuild(bool startProd, bool accessBuild, string needLevelCount)
    {
        if(startProd)
        {
            messageHelper.ShowMessage(MessageHelper.MessageType.NoBuildingGetRes, string.Empty);
        }
        if(accessBuild == false)
        {
            messageHelper.ShowMessage(MessageHelper.MessageType.NoNeedLevel, needLevelCount);
        }
    }

    /// <summary>
    /// Step 1 of resource quest types 10 and 11. At level 0 help ends at once. Otherwise the map
    /// arrow re-targets the building and the flags decide the outcome: running production points
    /// into the window at y -1.25, a running upgrade at y -1.55, and a finished upgrade or
    /// production ends help. Production is checked first, so when both are running only its
    /// position is used. When no flag is set, the map arrow stays on the building.
    /// </summary>
    private void ShortGet1ResSt1(byte IDMaterial, byte build, bool startProd, bool complProd, bool startUpgr, bool complUpgr)
    {
        // numStep is advanced before the checks. A ResetIDcoreHelp below still wins, because it
        // sets numStep back to 0.
        numStep++;
        if (build > 0)
        {
            Transform pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform;
            float speedTime = 0;
            float xTime = 0;
            // Only materials 9, 10 and 16 get their own point and offsets here. Other materials
            // keep build_lesopilka's point with speedTime and xTime both 0.
            switch (IDMaterial)
            {
                case 9: pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform; speedTime = 0.5f; xTime = -0.5f;
                    break;
                case 10: pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform; speedTime = 0.5f; xTime = -0.5f;
                    break;
                case 16: pointUI = questionsMenu.systemBuild.build_ribak.pointForUI.transform; speedTime = 0.5f; xTime = -0.5f;
                    break;
            }
            arrowObjUIMap.Tracking(pointUI, speedTime, xTime);
            if (startProd)
            {
                arrowObjUIMap.arrow.SetActive(false);
                arrowObjWin.SetActive(true);
                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.25f, 10);
            }
            else if (startUpgr)
            {
                arrowObjUIMap.arrow.SetActive(false);
                arrowObjWin.SetActive(true);
                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.55f, 10);
            }
            else if (complUpgr || complProd)
            {
                ResetIDcoreHelp();
            }
        }
        else
        {
            ResetIDcoreHelp();
        }
    }

    /// <summary>
    /// Places the window arrow for step 2 by production state alone: y -1.55 when not producing and
    /// y -1.43 when producing, both at x -2.8 with the 270-degree rotation. It changes neither
    /// numStep nor the expected button; the caller does both.
    /// </summary>
    private void ShortGet1ResSt2(bool startProd)
    {
        if (startProd == false)
        {
            arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.55f, 10);
            arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
        }
        else
        {
            arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.43f, 10);
            arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
        }
    }

    /// <summary>
    /// Switches from the map arrow to the window arrow and places it by upgrade state. A started
    /// upgrade gives y -1.55 with rotation 270, and a completed one ends help. With neither, the
    /// arrow goes to (-1.45, -3.2) without a rotation change, so it keeps whatever rotation it had.
    /// numStep and IDbuttonCurrent are not touched.
    /// </summary>
    private void ShortBuildSt1(bool startUpgr, bool complUpgr)
    {
            arrowObjUIMap.arrow.SetActive(false);
            arrowObjWin.SetActive(true);
            if (startUpgr)
            {
                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.55f, 10);
            }
            else if (complUpgr)
            {
                ResetIDcoreHelp();
            }
            else
            {
                arrowObjWin.transform.localPosition = new Vector3(-1.45f, -3.2f, 10);
            }
    }

    /// <summary>
    /// Step 1 of upgrade quest type 12. For a built building it behaves like ShortGet1ResSt1, but
    /// with xTime 0.5 instead of -0.5 and a point for every material 21 to 45. For an unbuilt
    /// building it ends help when accessBuild is false. When accessBuild is true it expects button
    /// 42 and points into the window: a started upgrade at y -1.55, a finished upgrade ends help,
    /// and otherwise the arrow goes to (-1.45, -3.2).
    /// </summary>
    private void ShortUpgrBuildSt1(byte IDMaterial, byte build, bool startProd, bool complProd, bool startUpgr, bool complUpgr,
        bool accessBuild)
    {
        // Incremented first so that quest 12's step 2 follows the next matching press.
        // ResetIDcoreHelp below sets it back to 0.
        numStep++;
        if (build > 0)
        {
            Transform pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform;
            float speedTime = 0;
            float xTime = 0;
            switch (IDMaterial)
            {
                case 21: pointUI = questionsMenu.systemBuild.build_lesopilka.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 22: pointUI = questionsMenu.systemBuild.build_kamenolomnya.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 23: pointUI = questionsMenu.systemBuild.build_Kuznica.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 24: pointUI = questionsMenu.systemBuild.build_ribak.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 25: pointUI = questionsMenu.systemBuild.build_kladoiskatel.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 26: pointUI = questionsMenu.systemBuild.build_geolog.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 27: pointUI = questionsMenu.systemBuild.build_lodka.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 28: pointUI = questionsMenu.systemBuild.build_remeslenaya.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                // Material 29 alone uses an xTime of 1.
                case 29: pointUI = questionsMenu.systemBuild.build_liteiniy.pointForUI.transform; speedTime = 0.5f; xTime = 1f;
                    break;
                case 30: pointUI = questionsMenu.systemBuild.build_koster.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 31: pointUI = questionsMenu.systemBuild.build_altar.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 32: pointUI = questionsMenu.systemBuild.build_kazino.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 33: pointUI = questionsMenu.systemBuild.build_observatory.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 34: pointUI = questionsMenu.systemBuild.build_most.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 35: pointUI = questionsMenu.systemBuild.build_rinok.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 36: pointUI = questionsMenu.systemBuild.build_fontan.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 37: pointUI = questionsMenu.systemBuild.build_kolodec.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 38: pointUI = questionsMenu.systemBuild.build_melnica.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 39: pointUI = questionsMenu.systemBuild.build_pole.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 40: pointUI = questionsMenu.systemBuild.build_pekarnya.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 41: pointUI = questionsMenu.systemBuild.build_ferma.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 42: pointUI = questionsMenu.systemBuild.build_uvelirnaya.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 43: pointUI = questionsMenu.systemBuild.build_monetniyDvor.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 44: pointUI = questionsMenu.systemBuild.build_house1.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
                case 45: pointUI = questionsMenu.systemBuild.build_house2.pointForUI.transform; speedTime = 0.5f; xTime = 0.5f;
                    break;
            }
            arrowObjUIMap.Tracking(pointUI, speedTime, xTime);
            if (startProd)
            {
                arrowObjUIMap.arrow.SetActive(false);
                arrowObjWin.SetActive(true);
                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.25f, 10);
            }
            else if (startUpgr)
            {
                arrowObjUIMap.arrow.SetActive(false);
                arrowObjWin.SetActive(true);
                arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.55f, 10);
            }
            else if (complUpgr || complProd)
            {
                ResetIDcoreHelp();
            }
        }
        else
        {
            // accessBuild is the accessUpgrade value passed by quest 12. Step 0 already showed the
            // NoNeedLevel message for the same condition.
            if (accessBuild == false)
            {
                ResetIDcoreHelp();
            }
            else
            {
                // Button 42 replaces the one set in step 0 and the arrow moves into the window.
                // The completed-upgrade path below ends help instead, which clears this button
                // again.
                IDbuttonCurrent = 42;
                arrowObjUIMap.arrow.SetActive(false);
                arrowObjWin.SetActive(true);
                if (startUpgr)
                {
                    arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
                    arrowObjWin.transform.localPosition = new Vector3(-2.8f, -1.55f, 10);
                }
                else if (complUpgr)
                {
                    ResetIDcoreHelp();
                }
                else
                {
                    arrowObjWin.transform.localPosition = new Vector3(-1.45f, -3.2f, 10);
                }
            }
        }
    }

    private void ShortUpgrBuildSt2()
    { }
    
    /// <summary>
    /// Ends a help sequence from any step and returns every field to its start value. Because
    /// IDbuttonCurrent and saveIDquest both become 0, a later press with ID 0 replays quest 0,
    /// which no branch handles.
    /// </summary>
    private void ResetIDcoreHelp()
    {
        // The scene index is read again rather than using questLevel, because questLevel is the
        // target level and may differ from the scene now loaded.
        byte numLevel = (byte)Application.loadedLevel;
        // Scene index 1 uses the map arrow, the message and the three location arrows, so those
        // are hidden there; other scenes use arrowLocationUI.
        if (numLevel == 1)
        {
            arrowObjUIMap.arrow.SetActive(false);
            // Rotation is reset on the arrowObjUIMap transform itself, not on the arrow child
            // hidden on the line above.
            arrowObjUIMap.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            messageHelper.HideMessage();

            arrowMine.SetActive(false);
            arrowForest.SetActive(false);
            arrowPole.SetActive(false);
        }
        else
        {
            arrowLocationUI.SetActive(false);
        }
        // The window arrow is hidden in every scene. Its rotation returns to 0 because several
        // steps set 270 and some later placements change only its position.
        arrowObjWin.SetActive(false);
        arrowObjWin.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

        IDcoreHelp = 0;
        // Stores 0 under the PlayerPrefs key QuestHelper, which persists between sessions.
        PlayerPrefs.SetInt("QuestHelper", 0);
        IDbuttonCurrent = 0;
        // numStep is set to 0 only here; every other use increments it. So a new StartHelping
        // begins at step 0 only after this reset has run.
        numStep = 0;
        questLevel = 0;
        saveIDquest = 0;
        saveIDMaterial1 = 0;
        saveIDMaterial2 = 0;
    }

}
