/*
 * Drives the forge screen for two tools, itemCoreKosa and itemCoreLopata. It opens and closes the
 * menu and its dialogs, turns button presses into repair, upgrade and coin speed-up actions, and
 * animates each tool's progress bar while the tool is working. Update stores the button pressed on
 * mouse-down in idClick and shows its pressed look; on release it runs the action for that id and
 * clears it. Every dialog opener sets ControlUI_P.WindowsNow to KuznicaMode and
 * DATAPole.GLOBAL_PAUSE to true, and CloseWindows sets them back, so actions close first and
 * reopen afterwards. Tool levels, strength, coins and stocks are read from and written to the
 * static DATAPole, and each spend is followed by DATAPole.SaveResources.
 */
using UnityEngine;

/// <summary>
/// Awake and Update dereference cam, fontMainMap and every panel, button and text reference without
/// null checks, so all of them must be assigned in the Inspector.
/// </summary>
public class PoleKuznica_P : MonoBehaviour
{
    /// <summary>
    /// Fetched from the camera in Awake. Used for quest-helper notifications, the forge icon
    /// refresh and the top-panel resource labels.
    /// </summary>
    private ControlUI_P controlUI;

    [Header("Objects")]
    public GameObject fogSelected;
    public GameObject menu; //Встпывающие окна
    public GameObject warningLog; //окно 'вы уверены'
    public GameObject warningInfo; //окно вывод метала
    public GameObject upgradeLog; //окно улучшения
    public GameObject upgradeLogNoRes; //окно улучшения за голды

    public GameObject regionScytheShovel;
    public ItemCoreKosa_P itemCoreKosa;
    public ItemCoreLopata_P itemCoreLopata;
    /// <summary>
    /// OpenWindows sets these flags, and CloseWindows does not clear them. Update therefore keeps
    /// checking for the end of a job after the menu is hidden.
    /// </summary>
    private bool calculateProgressBarScythe, calculateProgressBarShovel; //отмечает продолжать ли калькуляцию для анимации шкалы прогресса у инструментов

    public Material materialTextRu; //для текста партикла название ресурсов
    /// <summary>
    /// This material goes onto a label while its button is held. OpenWindows also uses it to dim
    /// repair or upgrade labels that are not currently available.
    /// </summary>
    public Material materialTextRuClick;

    [Header("Main window")]
    public TextMesh namesWindow;
    public TextMesh nameKosaRp, nameKosaUp;
    public TextMesh nameLopataRp, nameLopataUp;
    public SpriteRenderer exitButton;

    public Sprite buttonGreen, buttonGreenClick; //спрайты кнопки
    public Sprite buttonRed, buttonRedClick; //спрайты кнопки
    public Sprite buttonGreenBig, buttonGreenClickBig; //спрайты кнопки
    public Sprite buttonRedBig, buttonRedClickBig; //спрайты кнопки
    /// <summary>
    /// itemScythe shows the state of itemCoreKosa, and itemShovel shows that of itemCoreLopata.
    /// </summary>
    public ItemKuznica_P itemScythe, itemShovel;
    public TextMesh nameRp, nameUp;

    [Header("Upgrade")]
    public TextMesh namesUpgrade;
    public TextMesh discr1, discr2;
    public TextMesh upgrageUpgrade, cancelUpgrade;
    public SpriteRenderer butUpgradeUpgrade, butCancelUpgrade;
    public ResourseUpgrade_P resourseUpgrade;
    public TextMesh names;
    public TextMesh discr;
    public TextMesh repear, cancel;
    public SpriteRenderer butRepear, butCancel;
    /// <summary>
    /// True means itemCoreKosa and false means itemCoreLopata. OpenWarning, OpenUpgrade and
    /// OpenUpgradeNoRes set it because their dialogs share one set of buttons. Update uses it to
    /// tell the paired cases apart: 5/7, 11/13 and 15/17.
    /// </summary>
    private bool chooseKosaOrShovel;

    [Header("Info")]
    public TextMesh namesI;
    public TextMesh discrI1, discrI2;
    public TextMesh cancelI;
    public SpriteRenderer butCancelI;

    [Header("UpgradeNoResurse")]
    public TextMesh namesUpgradeNR;
    public TextMesh discrUpgradeNR;
    public TextMesh upgrageUpgradeNR;
    public SpriteRenderer butUpgradeUpgradeNR;
    public SpriteRenderer coinPicNR;
    public SpriteRenderer butExitUpgradeNR;
    public ResourseUpgradeNoRes_P resourseUpgradeNoRes;

    public Camera cam;

    /// <summary>
    /// 0 means no press is pending. 1 to 19 identify the button pressed on the last mouse-down, and
    /// the value is kept until the next release in Update.
    /// </summary>
    private byte idClick = 0;

    public FontMainMap fontMainMap;

    /// <summary>
    /// Returns the strength cap for the current level of DATAPole.itemTopor (true) or
    /// DATAPole.itemKirka (false). The cap comes from a 30-entry table that starts at 800 and rises
    /// by 50, which equals 750 + 50 × level. Levels are 1-based: level 1 gives 800, level 10 gives
    /// 1250 and level 30 gives 2250. A level outside 1..30 throws IndexOutOfRangeException.
    /// </summary>
    public int GetMaxStrenghtItem(bool axeOrKirka)
    { //axeOrKirka == true - topor; = false - kirka
        int res = 1000;

        if (axeOrKirka)
        {
            int[] tempRes = { 800, 850, 900, 950, 1000, 1050, 1100, 1150, 1200, 1250, 1300, 1350, 1400, 1450,
            1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850, 1900, 1950, 2000, 2050, 2100, 2150, 2200, 2250 };
            res = tempRes[DATAPole.itemTopor - 1];
        }
        else
        {
            int[] tempRes = { 800, 850, 900, 950, 1000, 1050, 1100, 1150, 1200, 1250, 1300, 1350, 1400, 1450,
            1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850, 1900, 1950, 2000, 2050, 2100, 2150, 2200, 2250};
            res = tempRes[DATAPole.itemKirka - 1];
        }

        return res;
    }
    private void Awake()
    {
        // GetComponent returns null when the camera carries no ControlUI_P, and every later
        // controlUI access would then throw.
        controlUI = cam.GetComponent<ControlUI_P>();
    }
    void Update()
    {
        // Press phase. The first matching branch wins, so the order of this chain decides which
        // button claims a point covered by more than one collider.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 postCursor = cam.ScreenToWorldPoint(Input.mousePosition);
            Vector2 posCur = new Vector2(postCursor.x, postCursor.y);

            // The building region opens the menu only from GameMode, and the exit button closes it
            // only from KuznicaMode. One click therefore opens the menu and a later click closes
            // it.
            if ((regionScytheShovel.GetComponent<Collider2D>().OverlapPoint(posCur)) && (ControlUI_P.WindowsNow == ControlUI_P.Window.GameMode))
            {
                OpenWindows();
                // Each action reports its own fixed code to the quest helper.
                controlUI.questionsMenu.questHelper.ComparisonHelp(1000); //checkCompletionHelper
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((exitButton.GetComponent<Collider2D>().OverlapPoint(posCur)) && (ControlUI_P.WindowsNow == ControlUI_P.Window.KuznicaMode))
            {
                CloseWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1001); //checkCompletionHelper
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((itemScythe.butRepear.GetComponent<Collider2D>().OverlapPoint(posCur)) && (itemCoreKosa.needRepear))
            {
                idClick = 1;
                itemScythe.butRepear.sprite = buttonGreenClick;
                itemScythe.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((itemScythe.butUpgrade.GetComponent<Collider2D>().OverlapPoint(posCur)) && (itemCoreKosa.accessUpdate))
            {
                idClick = 2;
                itemScythe.butUpgrade.sprite = buttonGreenClick;
                itemScythe.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((itemShovel.butRepear.GetComponent<Collider2D>().OverlapPoint(posCur)) && (itemCoreLopata.needRepear))
            {
                idClick = 3;
                itemShovel.butRepear.sprite = buttonGreenClick;
                itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((itemShovel.butUpgrade.GetComponent<Collider2D>().OverlapPoint(posCur)) && (itemCoreLopata.accessUpdate))
            {
                idClick = 4;
                itemShovel.butUpgrade.sprite = buttonGreenClick;
                itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }

            else if ((butRepear.GetComponent<Collider2D>().OverlapPoint(posCur)) && (chooseKosaOrShovel))
            {
                // The warning dialog's confirm button maps to 5 for itemCoreKosa and to 7 for
                // itemCoreLopata, depending on chooseKosaOrShovel.
                idClick = 5;
                butRepear.sprite = buttonGreenClick;
                repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butCancel.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 6;
                butCancel.sprite = buttonRedClick;
                cancel.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((butRepear.GetComponent<Collider2D>().OverlapPoint(posCur)) && (!chooseKosaOrShovel))
            {
                idClick = 7;
                butRepear.sprite = buttonGreenClick;
                repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butCancel.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 8;
                butCancel.sprite = buttonRedClick;
                cancel.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (itemScythe.butSpeed.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 9;
                itemScythe.butSpeed.sprite = buttonGreenClickBig;
                // A pressed speed-up button dims its coin icon to alpha 0.315, and the release in
                // case 9 or 10 restores full alpha.
                itemScythe.coinPicture.color = new Color(1f, 1f, 1f, 0.315f);
                itemScythe.speed.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (itemShovel.butSpeed.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 10;
                itemShovel.butSpeed.sprite = buttonGreenClickBig;
                itemShovel.coinPicture.color = new Color(1f, 1f, 1f, 0.315f);
                itemShovel.speed.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(posCur)) && (chooseKosaOrShovel))
            {
                // The upgrade dialog's confirm button maps to 11 or 13, depending on which tool
                // the dialog was opened for.
                idClick = 11;
                butUpgradeUpgrade.sprite = buttonGreenClick;
                upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 12;
                butCancelUpgrade.sprite = buttonRedClick;
                cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(posCur)) && (!chooseKosaOrShovel))
            {
                idClick = 13;
                butUpgradeUpgrade.sprite = buttonGreenClick;
                upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 14;
                butCancelUpgrade.sprite = buttonRedClick;
                cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(posCur)) && (chooseKosaOrShovel))
            {
                // The gold-offer confirm button maps to 15 or 17 by the same flag, and its coin
                // icon dims like the speed-up ones.
                idClick = 15;
                butUpgradeUpgradeNR.sprite = buttonGreenClickBig;
                coinPicNR.color = new Color(1f, 1f, 1f, 0.315f);
                upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 16;
                // This button has no sprite swap. Its pressed state is shown by halving its alpha.
                butExitUpgradeNR.color = new Color(1f, 1f, 1f, 0.5f);
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if ((butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(posCur)) && (!chooseKosaOrShovel))
            {
                idClick = 17;
                butUpgradeUpgradeNR.sprite = buttonGreenClickBig;
                coinPicNR.color = new Color(1f, 1f, 1f, 0.315f);
                upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 18;
                butExitUpgradeNR.color = new Color(1f, 1f, 1f, 0.5f);
                SoundSystem_Pole.mainChoiceSource.Play();
            }
            else if (butCancelI.GetComponent<Collider2D>().OverlapPoint(posCur))
            {
                idClick = 19;
                butCancelI.sprite = buttonRedClickBig;
                cancelI.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Pole.mainChoiceSource.Play();
            }
        }
        // Release phase. No hit test is repeated on release, so the action for the stored id runs
        // wherever the cursor now is. A release with idClick at 0 matches no case and does
        // nothing.
        if (Input.GetMouseButtonUp(0))
        {
            switch (idClick)
            {
                case 1: //ремонт топора
                    itemScythe.butRepear.sprite = buttonGreen;
                    itemScythe.repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    // CloseWindows comes before the next dialog because it resets WindowsNow to
                    // GameMode and clears GLOBAL_PAUSE. The opener then sets KuznicaMode and the
                    // pause again.
                    CloseWindows();
                    OpenWarning(true);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1005); //checkCompletionHelper
                    break;
                case 2: //улучшение топора
                    itemScythe.butUpgrade.sprite = buttonGreen;
                    itemScythe.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    // This local string hides the discr2 TextMesh field inside the switch. All
                    // switch sections share one declaration space, so case 4 has to use a
                    // different name. CalculateNeedBuild runs before accessUpgrade is tested.
                    string discr2 = itemCoreKosa.CalculateNeedBuild();
                    // When the upgrade is not allowed, the info panel shows forMenuBuildingTXT[74]
                    // and the string from CalculateNeedBuild. Otherwise the upgrade dialog opens.
                    if (!itemCoreKosa.accessUpgrade) OpenWarningInfo(true, fontMainMap.forMenuBuildingTXT[74], discr2);
                    else OpenUpgrade(true);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1006); //checkCompletionHelper
                    break;
                case 3: //ремонт кирки
                    itemShovel.butRepear.sprite = buttonGreen;
                    itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWarning(false);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1007); //checkCompletionHelper
                    break;
                case 4: //улучшение кирки
                    itemShovel.butUpgrade.sprite = buttonGreen;
                    itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    string discr2s = itemCoreLopata.CalculateNeedBuild();
                    // Mirrors case 2 for itemCoreLopata, using forMenuBuildingTXT[73] as the first
                    // line of the info panel.
                    if (!itemCoreLopata.accessUpgrade) OpenWarningInfo(false, fontMainMap.forMenuBuildingTXT[73], discr2s);
                    else OpenUpgrade(false);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1008); //checkCompletionHelper
                    break;
                case 5:
                    butRepear.sprite = buttonGreen;
                    repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemCoreKosa.startProduction = true;
                    // Production starts from the tool's remaining strength: timeNow = strength /
                    // numberClick × workTime for the current level. With strength 400, numberClick
                    // 800 and workTime 600 this gives 300, so the bar starts half full with
                    // 0:05:00 left. The float cast makes this a float division.
                    itemCoreKosa.timeNow = ((float)DATAPole.itemKosaStrenght / itemCoreKosa.numberClick[DATAPole.itemKosa - 1]) * (float)itemCoreKosa.workTime[DATAPole.itemKosa - 1];
                    // The icon is refreshed because the working state just changed. The following
                    // CloseWindows and OpenWindows rebuild the menu, which now shows the progress
                    // view.
                    controlUI.IconKuznica();
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1009); //checkCompletionHelper
                    break;
                case 6:
                    butCancel.sprite = buttonRed;
                    cancel.GetComponent<MeshRenderer>().material = materialTextRu;
                    // Cancel leaves the tool untouched and goes back to the main forge menu.
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1010); //checkCompletionHelper
                    break;
                case 7:
                    butRepear.sprite = buttonGreen;
                    repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemCoreLopata.startProduction = true;
                    // Same start as case 5, using the itemCoreLopata strength, level and tables.
                    itemCoreLopata.timeNow = ((float)DATAPole.itemLopataStrenght / itemCoreLopata.numberClick[DATAPole.itemLopata - 1]) * (float)itemCoreLopata.workTime[DATAPole.itemLopata - 1];
                    controlUI.IconKuznica();
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1011); //checkCompletionHelper
                    break;
                case 8:
                    butCancel.sprite = buttonRed;
                    cancel.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1012); //checkCompletionHelper
                    break;
                case 9:
                    itemScythe.butSpeed.sprite = buttonGreenBig;
                    itemScythe.speed.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemScythe.coinPicture.color = new Color(1f, 1f, 1f, 1f);
                    // A speed-up costs coinSpeedFactor coins and moves timeNow to the full
                    // duration, so the bar reads 100% with 0:00:00 left. Production is checked
                    // before upgrading. With neither running, the release only restores the button
                    // look. Only the production branch reports to the quest helper.
                    if (itemCoreKosa.startProduction)
                    {
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1013); //checkCompletionHelper
                        // Without enough coins nothing is spent or saved, and only a console
                        // message is printed.
                        if (itemCoreKosa.coinSpeedFactor <= DATAPole.resCoins)
                        {
                            DATAPole.resCoins -= itemCoreKosa.coinSpeedFactor;
                            itemCoreKosa.timeNow = itemCoreKosa.workTime[DATAPole.itemKosa - 1];
                            DATAPole.SaveResources();
                        }
                        else print("go to shop");
                    }
                    else if (itemCoreKosa.startUpgrading)
                    {
                        if (itemCoreKosa.coinSpeedFactor <= DATAPole.resCoins)
                        {
                            DATAPole.resCoins -= itemCoreKosa.coinSpeedFactor;
                            // An upgrade is jumped to the updatingTime of the current level rather
                            // than to workTime.
                            itemCoreKosa.timeNow = itemCoreKosa.updatingTime[DATAPole.itemKosa - 1];
                            DATAPole.SaveResources();
                        }
                        else print("go to shop");
                    }
                    break;
                case 10:
                    itemShovel.butSpeed.sprite = buttonGreenBig;
                    itemShovel.speed.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemShovel.coinPicture.color = new Color(1f, 1f, 1f, 1f);
                    // Same speed-up as case 9, for itemCoreLopata and the itemShovel panel.
                    if (itemCoreLopata.startProduction)
                    {
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1014); //checkCompletionHelper
                        if (itemCoreLopata.coinSpeedFactor <= DATAPole.resCoins)
                        {
                            DATAPole.resCoins -= itemCoreLopata.coinSpeedFactor;
                            itemCoreLopata.timeNow = itemCoreLopata.workTime[DATAPole.itemLopata - 1];
                            DATAPole.SaveResources();
                        }
                        else print("go to shop");
                    }
                    else if (itemCoreLopata.startUpgrading)
                    {
                        if (itemCoreLopata.coinSpeedFactor <= DATAPole.resCoins)
                        {
                            DATAPole.resCoins -= itemCoreLopata.coinSpeedFactor;
                            itemCoreLopata.timeNow = itemCoreLopata.updatingTime[DATAPole.itemLopata - 1];
                            DATAPole.SaveResources();
                        }
                        else print("go to shop");
                    }
                    break;
                case 11:
                    butUpgradeUpgrade.sprite = buttonGreen;
                    upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1015); //checkCompletionHelper
                    if (resourseUpgrade.accessUpgrade)//включать если все ресурсы в наличии
                    {//setting upgrade
                        // An upgrade starts from timeNow 0 and counts toward updatingTime for the
                        // current level. SubstractResourse then writes the stock held by
                        // resourseUpgrade into DATAPole and saves it.
                        itemCoreKosa.startUpgrading = true;
                        itemCoreKosa.timeNow = 0f;
                        controlUI.IconKuznica();
                        SubstractResourse(); //списание материалов
                        CloseWindows();
                        OpenWindows();
                    }
                    else
                    {//если не хватает при улучшении => предложение улучшить золотом
                        CloseWindows();
                        OpenUpgradeNoRes(true);
                    }
                    break;
                case 12:
                    butCancelUpgrade.sprite = buttonRed;
                    cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1016); //checkCompletionHelper
                    break;
                case 13:
                    butUpgradeUpgrade.sprite = buttonGreen;
                    upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1017); //checkCompletionHelper
                    if (resourseUpgrade.accessUpgrade)//включать если все ресурсы в наличии
                    {//setting upgrade
                        // Same as case 11 for itemCoreLopata. The shared resourseUpgrade decides
                        // both cases, so it must hold the list for the tool the dialog was opened
                        // for.
                        itemCoreLopata.startUpgrading = true;
                        itemCoreLopata.timeNow = 0f;
                        controlUI.IconKuznica();
                        SubstractResourse(); //списание материалов
                        CloseWindows();
                        OpenWindows();
                    }
                    else
                    {//если не хватает при улучшении => предложение улучшить золотом
                        CloseWindows();
                        OpenUpgradeNoRes(false);
                    }
                    break;
                case 14:
                    butCancelUpgrade.sprite = buttonRed;
                    cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1018); //checkCompletionHelper
                    break;
                case 15:
                    butUpgradeUpgradeNR.sprite = buttonGreenBig;
                    coinPicNR.color = new Color(1f, 1f, 1f, 1f);
                    upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRu;
                    // Coins are compared with the costCoins shown in the dialog. When they fall
                    // short, the dialog stays open and only the button look is restored.
                    if (DATAPole.resCoins >= resourseUpgradeNoRes.costCoins)
                    {//значит хватает => кладем в работу
                        itemCoreKosa.startUpgrading = true;
                        itemCoreKosa.timeNow = 0f;
                        // SubstractResourseForGold writes the stored totals and deducts costCoins
                        // from the coin entry.
                        SubstractResourseForGold();
                        CloseWindows();
                        OpenWindows();
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1019); //checkCompletionHelper
                    }
                    break;
                case 16:
                    // 255f / 255f is 1, so this restores full opacity after the press halved it.
                    butExitUpgradeNR.color = new Color(1f, 1f, 1f, 255f / 255f);
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1020); //checkCompletionHelper
                    break;
                case 17:
                    butUpgradeUpgradeNR.sprite = buttonGreenBig;
                    coinPicNR.color = new Color(1f, 1f, 1f, 1f);
                    upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRu;
                    if (DATAPole.resCoins >= resourseUpgradeNoRes.costCoins)
                    {//значит хватает => кладем в работу
                        // Same coin upgrade as case 15, for itemCoreLopata.
                        itemCoreLopata.startUpgrading = true;
                        itemCoreLopata.timeNow = 0f;
                        SubstractResourseForGold();
                        CloseWindows();
                        OpenWindows();
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1021); //checkCompletionHelper
                    }
                    break;
                case 18:
                    butExitUpgradeNR.color = new Color(1f, 1f, 1f, 255f / 255f);
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1022); //checkCompletionHelper
                    break;
                case 19://info
                    // The info panel's cancel closes it and goes back to the main forge menu.
                    butCancelI.sprite = buttonRedBig;
                    cancelI.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    break;
            }

            // Cleared on every release so that the next press starts fresh.
            idClick = 0;
        }
        // Runs every frame after input handling while the flag is set. The bar follows production
        // time or upgrade time. Once the core reports neither, the menu is rebuilt if it is
        // showing, the flag drops and the icon is refreshed.
        if (calculateProgressBarScythe)
        {
            if (itemCoreKosa.startProduction) ProcessingLine(itemCoreKosa.timeNow, itemCoreKosa.workTime[DATAPole.itemKosa - 1], itemCoreKosa.coinSpeedFactor, itemScythe, true);
            else if (itemCoreKosa.startUpgrading) ProcessingLine(itemCoreKosa.timeNow, itemCoreKosa.updatingTime[DATAPole.itemKosa - 1], itemCoreKosa.coinSpeedFactor, itemScythe, false);
            else
            {
                // The rebuild happens only in KuznicaMode because OpenWindows would otherwise open
                // the menu over the game.
                if (ControlUI_P.WindowsNow == ControlUI_P.Window.KuznicaMode) OpenWindows();
                calculateProgressBarScythe = false;
                controlUI.IconKuznica();
            }
        }

        if (calculateProgressBarShovel)
        {
            // Same per-frame progress handling for itemCoreLopata on the itemShovel panel.
            if (itemCoreLopata.startProduction) ProcessingLine(itemCoreLopata.timeNow, itemCoreLopata.workTime[DATAPole.itemLopata - 1], itemCoreLopata.coinSpeedFactor, itemShovel, true);
            else if (itemCoreLopata.startUpgrading) ProcessingLine(itemCoreLopata.timeNow, itemCoreLopata.updatingTime[DATAPole.itemLopata - 1], itemCoreLopata.coinSpeedFactor, itemShovel, false);
            else
            {
                if (ControlUI_P.WindowsNow == ControlUI_P.Window.KuznicaMode) OpenWindows();
                calculateProgressBarShovel = false;
                controlUI.IconKuznica();
            }
        }
    }


    /// <summary>
    /// Fills the main forge menu from DATAPole and the two tool cores. For each tool it then picks
    /// either the idle view (bases) or the progress view and sets the matching calculateProgressBar
    /// flag. Update relies on those flags to animate the bars.
    /// </summary>
    private void OpenWindows()
    {
        namesWindow.text = fontMainMap.forMenuBuildingTXT[2] + " " + DATAPole.build_kuznica + fontMainMap.forMenuBuildingTXT[26];
        nameKosaRp.text = fontMainMap.forBuildTXT[32]; //замена топора
        nameKosaUp.text = fontMainMap.forMenuBuildingTXT[56]; //улучшить топор
        nameLopataRp.text = fontMainMap.forBuildTXT[32]; //замена кирки
        nameLopataUp.text = fontMainMap.forMenuBuildingTXT[56]; //улучшить кирку
        menu.SetActive(true);

        //перерасчет прочностей и установка цветов
        int persent = (int)(((float)DATAPole.itemKosaStrenght / itemCoreKosa.numberClick[DATAPole.itemKosa - 1]) * 100);
        // persent is the remaining strength as a truncated percentage of the level's numberClick
        // (333 of 800 gives 41). It also serves as the hue in degrees for HSV2RGB: 0% gives (1,
        // 0.14, 0.14) red, 50% gives (1, 0.857, 0.14) yellow and 100% gives (0.427, 1, 0.14)
        // green.
        itemScythe.persent.text = string.Empty + persent + "%";
        itemScythe.persentMat.color = HSV2RGB(persent, 0.86f, 1f, 1f);
        persent = (int)(((float)DATAPole.itemLopataStrenght / itemCoreLopata.numberClick[DATAPole.itemLopata - 1]) * 100);
        itemShovel.persent.text = string.Empty + persent + "%";
        itemShovel.persentMat.color = HSV2RGB(persent, 0.86f, 1f, 1f);

        itemScythe.discr.text = fontMainMap.forMenuBuildingTXT[49] + itemCoreKosa.numberClick[DATAPole.itemKosa - 1] + ")";
        itemShovel.discr.text = fontMainMap.forMenuBuildingTXT[47] + itemCoreLopata.numberClick[DATAPole.itemLopata - 1] + ")";

        // A tool that is producing or upgrading hides bases and shows progress. Production keeps
        // the percent label, and upgrading swaps it for upgradeText.
        if ((itemCoreKosa.startProduction) || (itemCoreKosa.startUpgrading))
        {
            itemScythe.bases.SetActive(false);
            itemScythe.progress.SetActive(true);
            calculateProgressBarScythe = true;
            if (itemCoreKosa.startProduction)
            {
                itemScythe.persent.gameObject.SetActive(true); itemScythe.upgradeText.gameObject.SetActive(false);
            }
            else
            {
                itemScythe.persent.gameObject.SetActive(false); itemScythe.upgradeText.gameObject.SetActive(true);
            }
        }
        else
        {
            itemScythe.bases.SetActive(true);
            itemScythe.progress.SetActive(false);
            itemScythe.persent.gameObject.SetActive(true);
            itemScythe.upgradeText.gameObject.SetActive(false);
            calculateProgressBarScythe = false;
            // In the idle view the repair label gets the normal material only when needRepear is
            // set. This matches Update, which ignores repair presses otherwise.
            if (itemCoreKosa.needRepear) itemScythe.repear.GetComponent<MeshRenderer>().material = materialTextRu;
            else itemScythe.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
        }
        // The upgrade label is dimmed from accessUpdate whether or not the tool is busy.
        if (!itemCoreKosa.accessUpdate) itemScythe.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
        else itemScythe.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;

        if ((itemCoreLopata.startProduction) || (itemCoreLopata.startUpgrading))
        {
            itemShovel.bases.SetActive(false);
            itemShovel.progress.SetActive(true);
            calculateProgressBarShovel = true;
            if (itemCoreLopata.startProduction)
            {
                itemShovel.persent.gameObject.SetActive(true); itemShovel.upgradeText.gameObject.SetActive(false);
            }
            else
            {
                itemShovel.persent.gameObject.SetActive(false); itemShovel.upgradeText.gameObject.SetActive(true);
            }
        }
        else
        {
            itemShovel.bases.SetActive(true);
            itemShovel.progress.SetActive(false);
            itemShovel.persent.gameObject.SetActive(true);
            itemShovel.upgradeText.gameObject.SetActive(false);
            calculateProgressBarShovel = false;
            if (itemCoreLopata.needRepear) itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRu;
            else itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
        }
        if (!itemCoreLopata.accessUpdate) itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
        else itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;

        // Set last, so the mode and the pause hold even when this runs right after CloseWindows.
        ControlUI_P.WindowsNow = ControlUI_P.Window.KuznicaMode;
        DATAPole.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Shows the upgrade dialog for one tool. Current strength comes from numberClick at index
    /// level - 1 and the next strength from index level, so level 3 shows numberClick[2] and
    /// numberClick[3]. numberClick therefore needs an entry past the current level.
    /// resourseUpgrade.accessUpgrade is what cases 11 and 13 check on confirm.
    /// </summary>
    private void OpenUpgrade(bool axeOrShovel)
    {
        upgradeLog.SetActive(true);
        chooseKosaOrShovel = axeOrShovel;
        if (chooseKosaOrShovel)
        {
            namesUpgrade.text = fontMainMap.forMenuBuildingTXT[53];//надпись топора
            discr1.text = fontMainMap.forMenuBuildingTXT[54] + itemCoreKosa.numberClick[DATAPole.itemKosa - 1];//текущая прочность
            discr2.text = fontMainMap.forMenuBuildingTXT[86] + itemCoreKosa.numberClick[DATAPole.itemKosa];//прочность после улучшения

            resourseUpgrade.Compouse(itemCoreKosa.GetResourseForUpgrade());
        }
        else
        {
            namesUpgrade.text = fontMainMap.forMenuBuildingTXT[51];//надпись кирки
            discr1.text = fontMainMap.forMenuBuildingTXT[54] + itemCoreLopata.numberClick[DATAPole.itemLopata - 1];//текущая прочность
            discr2.text = fontMainMap.forMenuBuildingTXT[86] + itemCoreLopata.numberClick[DATAPole.itemLopata];//прочность после улучшения

            resourseUpgrade.Compouse(itemCoreLopata.GetResourseForUpgrade());
        }
        upgrageUpgrade.text = fontMainMap.forMenuBuildingTXT[56];//надпись улучшить
        cancelUpgrade.text = fontMainMap.forMenuBuildingTXT[57];//надпись забрать отмена

        ControlUI_P.WindowsNow = ControlUI_P.Window.KuznicaMode;
        DATAPole.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Offers the same upgrade for coins. CompouseNoRes lists the resources, and
    /// resourseUpgradeNoRes.costCoins is read only after it, for the button text and the coin icon
    /// position.
    /// </summary>
    private void OpenUpgradeNoRes(bool axeOrShovel)
    {
        upgradeLogNoRes.SetActive(true);
        chooseKosaOrShovel = axeOrShovel;
        if (chooseKosaOrShovel)
        {
            namesUpgradeNR.text = fontMainMap.forMenuBuildingTXT[53];//надпись топора
            discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
            resourseUpgradeNoRes.CompouseNoRes(itemCoreKosa.GetResourseForUpgrade());
        }
        else
        {
            namesUpgradeNR.text = fontMainMap.forMenuBuildingTXT[51]; ;//надпись кирки
            discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
            resourseUpgradeNoRes.CompouseNoRes(itemCoreLopata.GetResourseForUpgrade());
        }

        //ресурсы выведены, теперь выводим стоимость
        upgrageUpgradeNR.text = fontMainMap.forMenuBuildingTXT[33] + resourseUpgradeNoRes.costCoins;
        // The coin icon moves right by the number of digits in the cost, so it stays clear of the
        // price text.
        OffsetPictureCoin(resourseUpgradeNoRes.costCoins, coinPicNR.transform);

        ControlUI_P.WindowsNow = ControlUI_P.Window.KuznicaMode;
        DATAPole.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Repair confirmation for one tool. Only the title and description texts depend on the flag.
    /// The confirm button then resolves to case 5 or 7 through chooseKosaOrShovel.
    /// </summary>
    private void OpenWarning(bool axeOrShovel)
    {
        warningLog.SetActive(true);
        nameRp.text = fontMainMap.forBuildTXT[32]; //замена инструмента
        nameUp.text = fontMainMap.forMenuBuildingTXT[57]; //отмена инструмента
        chooseKosaOrShovel = axeOrShovel;
        if (chooseKosaOrShovel) //заменить топор
        {
            names.text = fontMainMap.forMenuBuildingTXT[61];
            discr.text = fontMainMap.forMenuBuildingTXT[65];
        }
        else //заменить кирку
        {
            names.text = fontMainMap.forMenuBuildingTXT[59];
            discr.text = fontMainMap.forMenuBuildingTXT[63];
        }

        ControlUI_P.WindowsNow = ControlUI_P.Window.KuznicaMode;
        DATAPole.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Info panel with two caller-supplied lines. Only the title depends on axeOrShovel.
    /// </summary>
    public void OpenWarningInfo(bool axeOrShovel, string _discr1, string _discr2)
    {
        warningInfo.SetActive(true);
        if (axeOrShovel) //улучшить топор
        {
            namesI.text = fontMainMap.forMenuBuildingTXT[53];
            discrI1.text = _discr1;
            discrI2.text = _discr2;
        }
        else //улучшить кирку
        {
            namesI.text = fontMainMap.forMenuBuildingTXT[51];
            discrI1.text = _discr1;
            discrI2.text = _discr2;
        }
        cancelI.text = fontMainMap.forMenuBuildingTXT[31]; //button info cancel

        ControlUI_P.WindowsNow = ControlUI_P.Window.KuznicaMode;
        DATAPole.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Hides the menu and all four dialogs at once and hands control back to the game by clearing
    /// the pause. It leaves chooseKosaOrShovel and the progress flags unchanged.
    /// </summary>
    private void CloseWindows()
    {
        menu.SetActive(false);
        warningLog.SetActive(false);
        warningInfo.SetActive(false);
        upgradeLog.SetActive(false);
        upgradeLogNoRes.SetActive(false);
        ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
        DATAPole.GLOBAL_PAUSE = false;
    }

    /// <summary>
    /// Draws one tool's progress from elapsed time _timeNow against the total _workTime. The
    /// fraction scales barLine along x while Mathf.Lerp slides its position from -1.28 to 0, and
    /// barLineLight gets 3.55 times that scale. Lerp clamps its factor to 0..1, but both scales use
    /// the raw fraction.
    /// </summary>
    private void ProcessingLine(float _timeNow, int _workTime, int _coinSpeedFactor, ItemKuznica_P _item, bool persentActivate)
    {
        float tempTime = _timeNow / _workTime;
        float pos = Mathf.Lerp(-1.28f, 0f, tempTime);

        _item.barLine.transform.localScale = new Vector3(tempTime, 1f, 1f);
        _item.barLine.transform.localPosition = new Vector3(pos, 0f, 0f);
        _item.barLineLight.transform.localScale = new Vector3(tempTime * 3.55f, 1f, 1f);
        _item.barLineLight.transform.localPosition = new Vector3(pos, 0f, 0f);

        if (persentActivate)
        {
            // The percent is truncated, so a fraction of 0.999 shows 99%.
            int persent = (int)(tempTime * 100f);
            _item.persent.text = string.Empty + persent + "%";
            _item.persentMat.color = HSV2RGB(persent, 0.86f, 1f, 1f);
        }

        // Remaining seconds are split into H:MM:SS with the hours unpadded. With 3725 s left, the
        // hours are 1 and 125 s remain; that gives 2 minutes and 5 s, so the label reads 1:02:05.
        // Under an hour the prefix is 0:, and fractions of a second are dropped.
        tempTime = _workTime - _timeNow;
        string tempString = string.Empty;
        int minusTime = (int)(tempTime / 3600f);
        if (minusTime >= 1)
        {
            tempTime -= (3600 * minusTime);
            tempString = string.Empty + minusTime + ":";
        }
        else tempString = "0:";
        minusTime = (int)(tempTime / 60f);
        if (minusTime >= 1)
        {
            tempTime -= (60 * minusTime);
            if (minusTime < 10) tempString = tempString + "0" + minusTime + ":";
            else tempString = tempString + string.Empty + minusTime + ":";
        }
        else tempString += "00:";
        minusTime = (int)tempTime;
        if (minusTime < 10) tempString = tempString + "0" + minusTime;
        else tempString = tempString + string.Empty + minusTime;

        _item.timeRepair.text = tempString; // вывод времени
        _item.speed.text = fontMainMap.forMenuBuildingTXT[66] + _coinSpeedFactor; // вывод
        // The icon steps right 0.07 from x 0.8 for each division by 10 made while the value is
        // above 10. A cost of 250 goes to 25 and then 2.5, which is 2 steps and x 0.94.
        float offset = _coinSpeedFactor;
        byte offsetNumbeElements = 0;
        while (offset > 10)
        {
            offset /= 10;
            offsetNumbeElements++;
        }
        _item.coinPicture.transform.localPosition = new Vector3(0.8f + offsetNumbeElements * 0.07f, 0f, 0f);
    }

    /// <summary>
    /// Assigns, rather than subtracts, eleven stocks from resourseUpgrade.newResourse, index 0 to
    /// log through index 10 to coins. Whatever that array holds becomes the new balance, which is
    /// then saved. Only the corn and clay labels of the top panel are rewritten here.
    /// </summary>
    public void SubstractResourse()
    {
        DATAPole.resLog = resourseUpgrade.newResourse[0];
        DATAPole.resLumber = resourseUpgrade.newResourse[1];
        DATAPole.resStone = resourseUpgrade.newResourse[2];
        DATAPole.resBlock = resourseUpgrade.newResourse[3];
        DATAPole.resMetalOre = resourseUpgrade.newResourse[4];
        DATAPole.resGoldOre = resourseUpgrade.newResourse[5];
        DATAPole.resCoal = resourseUpgrade.newResourse[6];
        DATAPole.resMetal = resourseUpgrade.newResourse[7];
        DATAPole.resGold = resourseUpgrade.newResourse[8];
        DATAPole.resFood = resourseUpgrade.newResourse[9];
        DATAPole.resCoins = resourseUpgrade.newResourse[10];
        DATAPole.SaveResources();
        //подправление инфы в резургсах (которые в верхней панельке ui)
        controlUI.resCornNum.text = string.Empty + DATAPole.resCorn;
        controlUI.resClayNum.text = string.Empty + DATAPole.resClay;
    }

    /// <summary>
    /// Same assignment from resourseUpgradeNoRes.newResourse, except that coins become
    /// newResourse[10] minus costCoins. With 500 stored and costCoins 120, the balance is 380.
    /// </summary>
    public void SubstractResourseForGold()
    {
        DATAPole.resLog = resourseUpgradeNoRes.newResourse[0];
        DATAPole.resLumber = resourseUpgradeNoRes.newResourse[1];
        DATAPole.resStone = resourseUpgradeNoRes.newResourse[2];
        DATAPole.resBlock = resourseUpgradeNoRes.newResourse[3];
        DATAPole.resMetalOre = resourseUpgradeNoRes.newResourse[4];
        DATAPole.resGoldOre = resourseUpgradeNoRes.newResourse[5];
        DATAPole.resCoal = resourseUpgradeNoRes.newResourse[6];
        DATAPole.resMetal = resourseUpgradeNoRes.newResourse[7];
        DATAPole.resGold = resourseUpgradeNoRes.newResourse[8];
        DATAPole.resFood = resourseUpgradeNoRes.newResourse[9];
        DATAPole.resCoins = resourseUpgradeNoRes.newResourse[10] - resourseUpgradeNoRes.costCoins;
        DATAPole.SaveResources();
        //подправление инфы в резургсах (которые в верхней панельке ui)
        controlUI.resCornNum.text = string.Empty + DATAPole.resCorn;
        controlUI.resClayNum.text = string.Empty + DATAPole.resClay;
    }

    /**
 * Converts an HSV color value to RGB. Conversion formula
 * adapted from http://en.wikipedia.org/wiki/HSV_color_space.
 * h is the hue in degrees, s and v are in the set [0, 1];
 * returns a Color with r, g and b in the set [0, 1] and alpha a.
 */
    private Color HSV2RGB(float h, float s, float v, float a)
    {
        // Zero saturation gives a pure grey of brightness v.
        if (s == 0) return new Color(v,v,v,a);
        // h / 60 picks one of six 60-degree sectors (d), and f is the position inside it. p, q and
        // t are the low, falling and rising channel values for that sector.
        float i = h / 60f;
        int d = (int)i;
        float f = i - d;
        float p = v * (1f - s);
        float q = v * (1f - s * f);
        float t = v * (1f - s * (1f - f));

        Color col = new Color(0f, 0f, 0f, a);

        // Sector 5 uses the default branch, and so does any d outside 0..5, such as one from h of
        // 360 or more.
        switch (d)
        {
            case 0: col.r = v; col.g = t; col.b = p; break;
            case 1: col.r = q; col.g = v; col.b = p; break;
            case 2: col.r = p; col.g = v; col.b = t; break;
            case 3: col.r = p; col.g = q; col.b = v; break;
            case 4: col.r = t; col.g = p; col.b = v; break;
            default: col.r = v; col.g = p; col.b = q; break;
        }
        return col;
    }

    /// <summary>
    /// Writes the percentage with one decimal using the current culture's N1 format, logs it, and
    /// tints the given material with the same hue mapping as OpenWindows.
    /// </summary>
    private void CalculatePersent(TextMesh _text, float _persent, Material _material)
    {
        _text.text = string.Empty + string.Format("{0:N1}", _persent) + "%";
        print(_persent);
        _material.color = HSV2RGB(_persent,0.86f,1f,1f);
    }

    /// <summary>
    /// Counts the decimal digits of cost, where 0 counts as none, and places the icon at x 0.59
    /// plus 0.06 per digit with z -0.3. A cost of 250 has 3 digits, giving x 0.77. cost is an int
    /// parameter, so the loop changes only the local copy.
    /// </summary>
    private void OffsetPictureCoin(int cost, Transform obj)
    {
        byte offsetNumbeElements = 0;
        while (cost > 0)
        {
            cost /= 10;
            offsetNumbeElements++;
        }
        obj.localPosition = new Vector3(0.59f + offsetNumbeElements * 0.06f, 0f, -0.3f);
    }
}
