/*
 * Runs the forge window for two tools, the axe (topor) and the shovel (lopata), in a Unity 2D
 * scene. Update works in two phases: a left-button press over a button's Collider2D stores a code
 * in idClick and shows the pressed look, and the release runs the action for that code and
 * restores the normal look. Actions switch between five panels (menu, repair confirm, info,
 * upgrade, upgrade paid with coins), start repair or upgrade on the ItemCore objects, spend coins
 * to finish early, and write resources into DATAForest. Every Open* method sets
 * ControlUI_F.WindowsNow to KuznicaMode and sets GLOBAL_PAUSE, and CloseWindows hides all panels,
 * returns to GameMode and unpauses. For that reason actions call CloseWindows before opening the
 * next panel. While a tool is busy, OpenWindows raises a per-tool flag so that Update redraws its
 * progress bar every frame through ProcessingLine.
 */
using UnityEngine;

/// <summary>
/// Panels, texts and buttons are set in the inspector; Awake only fetches ControlUI_F from cam, so
/// cam must be assigned before the object wakes. Each clickable SpriteRenderer or GameObject used
/// in Update needs a Collider2D, because the code calls GetComponent&lt;Collider2D&gt;() on it for
/// every click.
/// </summary>
public class ForestKuznica_F : MonoBehaviour
{
    //Переключатель интерфейса
    private ControlUI_F controlUI;

    //Выбранный дом. (выделение)
    public GameObject fogSelected;
    //Скрипт меню
    public GameObject menu;
    //СКрипт предупреждения ремонта
    public GameObject warningLog;
    //Скрипт Информация
    public GameObject warningInfo;
    //Скрипт улучшения
    public GameObject upgradeLog;
    //Скрипт улучшения при не достающих ресурсов
    public GameObject upgradeLogNoRes;
    /// <summary>
    /// A click inside this collider opens the menu, but only while the game is in GameMode.
    /// </summary>
    public GameObject regionAxeShovel; //Что-бы открыть окно
    //Объекты кузницы
    public ItemCoreTopor_F itemCoreTopor;
    /// <summary>
    /// Both cores supply the state flags read here (needRepear, accessUpdate, accessUpgrade,
    /// startProduction, startUpgrading, timeNow, coinSpeedFactor) and the per-level tables
    /// numberClick, workTime and updatingTime, which are indexed by tool level minus one.
    /// </summary>
    public ItemCoreLopata_F itemCoreLopata;
    //Активация прогресс баров для топора и лопаты
    private bool calculateProgressBarAxe;//Вычесляет время починки топора
    private bool calculateProgressBarShovel; //Вычесляет время починки лопаты

    //Текстура для текста
    public Material materialTextRu;
    /// <summary>
    /// This material serves two purposes: it shows a text as held down while its button is pressed,
    /// and OpenWindows also uses it to show a repair or upgrade label as unavailable.
    /// </summary>
    public Material materialTextRuClick;

    //ТЕКСТЫ
    //Текст для Окна
    public TextMesh namesWindow;

    //Текст для первого итема
    public TextMesh nameToporRp;
    public TextMesh nameToporUp;

    //Текст для второго итема
    public TextMesh nameLopataRp;
    public TextMesh nameLopataUp;

    //Кнопка выхода
    public SpriteRenderer exitButton;

    //Спрайты выхода
    public Sprite buttonGreen;
    /// <summary>
    /// The plain sprites are used for the two-button rows and the confirm/cancel buttons, and the
    /// Big set is used for the speed-up, pay-with-coins and info-cancel buttons. The Click variant
    /// is shown between press and release.
    /// </summary>
    public Sprite buttonGreenClick;
    public Sprite buttonRed;
    public Sprite buttonRedClick;

    //Спрайты 140x200
    public Sprite buttonGreenBig;
    public Sprite buttonGreenClickBig;
    public Sprite buttonRedBig;
    public Sprite buttonRedClickBig;

    //Актив
    public ItemKuznica_F itemAxe;
    //Шанец
    public ItemKuznica_F itemShovel;



    //Name
    public TextMesh nameRp;
    public TextMesh nameUp;
    //Name
    public TextMesh namesUpgrade;
    //Name
    public TextMesh discr1;
    public TextMesh discr2;
    public TextMesh upgrageUpgrade;
    public TextMesh cancelUpgrade;
    //Repear and Upgrade
    public SpriteRenderer butUpgradeUpgrade;
    public SpriteRenderer butCancelUpgrade;
    //Ресурсы
    public ResourseUpgrade_F resourseUpgrade;

    //Name
    public TextMesh names;
    //Discription
    public TextMesh discr;
    //Repear and Upgrade
    public TextMesh repear;
    public TextMesh cancel;
    public SpriteRenderer butRepear;
    public SpriteRenderer butCancel;
    //Выбор актива или шанца
    private bool chooseAxeOrShovel; //True - Axe; False Shovel;

    //Name
    public TextMesh namesI;

    //Discription
    public TextMesh discrI1;
    public TextMesh discrI2;

    //Cancel
    public TextMesh cancelI;
    public SpriteRenderer butCancelI;

    //Name
    public TextMesh namesUpgradeNR;
    //Discription
    public TextMesh discrUpgradeNR;
    //Repear and Upgrade
    public TextMesh upgrageUpgradeNR;
    public SpriteRenderer butUpgradeUpgradeNR;
    public SpriteRenderer coinPicNR;
    public SpriteRenderer butExitUpgradeNR;
    //Ресурсы
    public ResourseUpgradeNoRes_F resourseUpgradeNoRes;

    public Camera cam;//Камера
    /// <summary>
    /// 0 means no press is pending. The release handler runs whatever code is stored here without
    /// testing the pointer position again, so an action fires on release even if the pointer has
    /// moved off the button.
    /// </summary>
    private byte idClick;//региструет количество кликов
    public FontMainMap fontMainMap;

    //Максимальная прочность инструмента в зависимости от его уровня
    public int GetMaxStrenghtItem(bool kirkaOrKosa)
    {
        int num = 1000;

        //true - kirka false - kosa

        if (kirkaOrKosa)
        {
            // Each entry is 800 + 50 × (level − 1). For example, level 1 gives 800 and level 10
            // gives 1250; the top value is 2250 at level 30. The shovel table is identical.
            int[] maxStrenghtTopor = new int[30] { 800, 850, 900, 950, 1000, 1050, 1100, 1150, 1200, 1250, 1300, 1350, 1400,
            1450, 1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850, 1900, 1950, 2000, 2050, 2100, 2150, 2200, 2250};

            num = maxStrenghtTopor[DATAForest.itemKirka - 1];
        }
        else
        {
            int[] maxStrenghtLopata = new int[30] { 800, 850, 900, 950, 1000, 1050, 1100, 1150, 1200, 1250, 1300, 1350, 1400,
            1450, 1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850, 1900, 1950, 2000, 2050, 2100, 2150, 2200, 2250};

            num = maxStrenghtLopata[DATAForest.itemKosa - 1];
        }

        return num;


    }
    #region UnityFunctions

    private void Awake()
    {
        controlUI = cam.GetComponent<ControlUI_F>();
    }

    /// <summary>
    /// Each frame has three parts: press detection, the release action, and then the progress bar
    /// redraw for any tool whose flag is raised.
    /// </summary>
    void Update()
    {
        // Only the first matching branch of this else-if chain runs, so the order decides which
        // button wins when colliders overlap or share a test.
        if (Input.GetMouseButtonDown(0))
        {
            // The world-space z coordinate is dropped because Collider2D.OverlapPoint only tests x
            // and y.
            Vector3 mousePos = cam.ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePos2D = new Vector2(mousePos.x, mousePos.y);
            // Requiring GameMode keeps a click on the forge region from reopening the menu while a
            // forge panel is already showing. Each action passes its own code to the quest helper.
            if (regionAxeShovel.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && ControlUI_F.WindowsNow == ControlUI_F.Window.GameMode)
            {
                OpenWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1000);
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (exitButton.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && ControlUI_F.WindowsNow == ControlUI_F.Window.KuznicaMode)
            {
                CloseWindows();
                controlUI.questionsMenu.questHelper.ComparisonHelp(1001);
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //ПЕРВЫЙ ИСНТРУМЕНТ------------------------------------------------------------------
            else if (itemAxe.butRepear.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && itemCoreTopor.needRepear)
            {//мы кликнули на предмет ремонта!
                idClick = 1;
                itemAxe.butRepear.sprite = buttonGreenClick;
                itemAxe.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (itemAxe.butUpgrade.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && itemCoreTopor.accessUpdate)
            {//мы кликнули на предмет улучшения
                idClick = 2;
                itemAxe.butUpgrade.sprite = buttonGreenClick;
                itemAxe.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //ВТОРОЙ ИНСТРУМЕНТ------------------------------------------------------------------
            else if (itemShovel.butRepear.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && itemCoreLopata.needRepear)
            {//мы кликнули на предмет ремонта!
                idClick = 3;
                itemShovel.butRepear.sprite = buttonGreenClick;
                itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (itemShovel.butUpgrade.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && itemCoreLopata.accessUpdate)
            {//мы кликнули на предмет улучшения
                idClick = 4;
                itemShovel.butUpgrade.sprite = buttonGreenClick;
                itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
         
            //Второй ИНТЕРФЕЙС------------------------
            //Repear
            else if (butRepear.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && chooseAxeOrShovel)
            {//мы кликнули на предмет ремонта!
                idClick = 5;
                butRepear.sprite = buttonGreenClick;
                repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //Cancel
            else if (butCancel.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                idClick = 6;
                butCancel.sprite = buttonRedClick;
                cancel.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //Второй ИНТЕРФЕЙС------------------------
            //Repear
            else if (butRepear.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && !chooseAxeOrShovel)
            {//мы кликнули на предмет ремонта!
                idClick = 7;
                butRepear.sprite = buttonGreenClick;
                repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //Cancel
            else if (butCancel.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                idClick = 8;
                butCancel.sprite = buttonRedClick;
                cancel.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }

            //Ускорение ремонта и улучшения
            else if (itemAxe.butSpeed.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на кнопку ускорения
                idClick = 9;
                itemAxe.butSpeed.sprite = buttonGreenClickBig;
                itemAxe.coinPicture.color = new Color(1f, 1f, 1f, 0.315f);
                itemAxe.speed.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (itemShovel.butSpeed.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на кнопку ускорения
                idClick = 10;
                itemShovel.butSpeed.sprite = buttonGreenClickBig;
                itemShovel.coinPicture.color = new Color(1f, 1f, 1f, 0.315f);
                itemShovel.speed.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //4 ОКНО------------------------------------------------------------------
            else if (butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && chooseAxeOrShovel)
            {//мы кликнули на Улучшить
                idClick = 11;
                butUpgradeUpgrade.sprite = buttonGreenClick;
                upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                idClick = 12;
                butCancelUpgrade.sprite = buttonRedClick;
                cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //4 ОКНО------------------------------------------------------------------
            else if (butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && !chooseAxeOrShovel)
            {//мы кликнули на Улучшить
                idClick = 13;
                butUpgradeUpgrade.sprite = buttonGreenClick;
                upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                idClick = 14;
                butCancelUpgrade.sprite = buttonRedClick;
                cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //5 Окно------------------------------------------------------------------
            else if (butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && chooseAxeOrShovel)
            {//мы кликнули на Улучшить
                idClick = 15;
                butUpgradeUpgradeNR.sprite = buttonGreenClickBig;
                coinPicNR.color = new Color(1f, 1f, 1f, 0.315f);
                upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                // This exit button has no pressed sprite; it is tinted half transparent instead,
                // and case 16 restores full opacity.
                idClick = 16;
                butExitUpgradeNR.color = new Color(1f, 1f, 1f, 0.5f);
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //5 Окно------------------------------------------------------------------
            else if (butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(mousePos2D) && !chooseAxeOrShovel)
            {//мы кликнули на Улучшить
                idClick = 17;
                butUpgradeUpgradeNR.sprite = buttonGreenClickBig;
                coinPicNR.color = new Color(1f, 1f, 1f, 0.315f);
                upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            else if (butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                idClick = 18;
                butExitUpgradeNR.color = new Color(1f, 1f, 1f, 0.5f);
                SoundSystem_Forest.mainChoiceSource.Play();
            }
            //6- Окно
            else if (butCancelI.GetComponent<Collider2D>().OverlapPoint(mousePos2D))
            {//мы кликнули на Отмена
                idClick = 19;
                butCancelI.sprite = buttonRedClickBig;
                cancelI.GetComponent<MeshRenderer>().material = materialTextRuClick;
                SoundSystem_Forest.mainChoiceSource.Play();
            }
        }

        // Completes the press recorded above. Each case restores the normal sprite and material
        // first, and then carries out the action.
        if (Input.GetMouseButtonUp(0))
        {
            switch (idClick)
            {
                //ПЕРВЫЙ ИНСТРУМЕНТ------------------------------------------------------------------
                //Repear
                case 1:
                    itemAxe.butRepear.sprite = buttonGreen;
                    itemAxe.repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    // CloseWindows unpauses the game and OpenWarning pauses it again straight
                    // away, so the game stays paused while control moves from the menu to the
                    // repair confirm panel.
                    OpenWarning(true);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1005);
                    break;
                //Upgrade
                case 2:
                    itemAxe.butUpgrade.sprite = buttonGreen;
                    itemAxe.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    // CalculateNeedBuild runs before accessUpgrade is tested. Its returned text
                    // becomes the second line of the info panel when the upgrade is not allowed;
                    // otherwise the upgrade panel opens instead.
                    string discr2_1 = itemCoreTopor.CalculateNeedBuild();
                    if (!itemCoreTopor.accessUpgrade) OpenWarningInfo(true, fontMainMap.forMenuBuildingTXT[72], discr2_1);
                    else OpenUpgrade(true);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1006);
                    break;
                //ВТОРОЙ ИНСТРУМЕНТ------------------------------------------------------------------
                //Repear
                case 3:
                    itemShovel.butRepear.sprite = buttonGreen;
                    itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWarning(false);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1007);
                    break;
                //Upgrade
                case 4:
                    itemShovel.butUpgrade.sprite = buttonGreen;
                    itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    // This is the shovel version of case 2, using its own title entry and core.
                    string discr2_2 = itemCoreLopata.CalculateNeedBuild();
                    if (!itemCoreLopata.accessUpgrade) OpenWarningInfo(false, fontMainMap.forMenuBuildingTXT[73], discr2_2);
                    else OpenUpgrade(false);
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1008);
                    break;

                //Второй Интерфейс Ремонта
                //Repear Axe
                case 5:
                    butRepear.sprite = buttonGreen;
                    repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemCoreTopor.startProduction = true;
                    // The repair timer starts at the point matching the tool's remaining strength:
                    // strength / maxClicks × workTime. For example, strength 400, numberClick 800
                    // and workTime 600 give timeNow 300, so the bar starts half full with 5:00
                    // left. The float casts prevent integer division.
                    itemCoreTopor.timeNow = (float)DATAForest.itemToporStrenght / (float)itemCoreTopor.numberClick[(int)DATAForest.itemTopor - 1] * (float)itemCoreTopor.workTime[(int)DATAForest.itemTopor - 1];
                    controlUI.IconKuznica();
                    // Closing and reopening rebuilds the menu. Since startProduction is now true,
                    // OpenWindows switches the axe row to its progress view and raises
                    // calculateProgressBarAxe.
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1009);
                    break;
                //Cancel Axe
                case 6:
                    butCancel.sprite = buttonRed;
                    cancel.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1010);
                    break;
                //Второй Интерфейс Ремонта
                //Repear Shovel
                case 7:
                    butRepear.sprite = buttonGreen;
                    repear.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemCoreLopata.startProduction = true;
                    itemCoreLopata.timeNow = (float)DATAForest.itemLopataStrenght / (float)itemCoreLopata.numberClick[(int)DATAForest.itemLopata - 1] * (float)itemCoreLopata.workTime[(int)DATAForest.itemLopata - 1];
                    controlUI.IconKuznica();
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1011);
                    break;
                //Cancel Shovel
                case 8:
                    butCancel.sprite = buttonRed;
                    cancel.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1012);
                    break;
                //Ускорение ремонта
                case 9://Ускорение ремонта
                    itemAxe.butSpeed.sprite = buttonGreenBig;
                    itemAxe.speed.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemAxe.coinPicture.color = new Color(1f, 1f, 1f, 1f);

                    // Speed-up only acts while the tool is repairing or upgrading; otherwise only
                    // the visuals are reset. If coins fall short, nothing changes apart from a
                    // console message.
                    if (itemCoreTopor.startProduction)
                    {
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1013);
                        if (itemCoreTopor.coinSpeedFactor <= DATAForest.resCoins)
                        {
                            // The check above is an inclusive comparison, so a balance equal to
                            // the cost is enough. Coins are deducted and saved before the timer
                            // jumps, and setting timeNow to the full duration makes the bar read
                            // complete.
                            DATAForest.resCoins -= itemCoreTopor.coinSpeedFactor;
                            itemCoreTopor.timeNow = itemCoreTopor.workTime[(int)DATAForest.itemTopor - 1];
                            DATAForest.SaveResources();
                        }
                        else
                        {
                            print("go to shop");
                        }
                    }
                    else if (itemCoreTopor.startUpgrading)
                    {
                        if (itemCoreTopor.coinSpeedFactor <= DATAForest.resCoins)
                        {
                            DATAForest.resCoins -= itemCoreTopor.coinSpeedFactor;
                            // An upgrade is finished against updatingTime rather than workTime.
                            // Note that only the repair branch above reports to the quest helper.
                            itemCoreTopor.timeNow = itemCoreTopor.updatingTime[(int)DATAForest.itemTopor - 1];
                            DATAForest.SaveResources();
                        }
                        else
                        {
                            print("go to shop");
                        }
                    }
                    break;
                case 10://Ускорение ремонта

                    itemShovel.butSpeed.sprite = buttonGreenBig;
                    itemShovel.speed.GetComponent<MeshRenderer>().material = materialTextRu;
                    itemShovel.coinPicture.color = new Color(1f, 1f, 1f, 1f);

                    if (itemCoreLopata.startProduction)
                    {
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1014);
                        if (itemCoreLopata.coinSpeedFactor <= DATAForest.resCoins)
                        {
                            DATAForest.resCoins -= itemCoreLopata.coinSpeedFactor;
                            itemCoreLopata.timeNow = itemCoreLopata.workTime[(int)DATAForest.itemLopata - 1];
                            DATAForest.SaveResources();
                        }
                        else
                        {
                            print("go to shop");
                        }
                    }
                    else if (itemCoreLopata.startUpgrading)
                    {
                        if (itemCoreLopata.coinSpeedFactor <= DATAForest.resCoins)
                        {
                            DATAForest.resCoins -= itemCoreLopata.coinSpeedFactor;
                            itemCoreLopata.timeNow = itemCoreLopata.updatingTime[(int)DATAForest.itemLopata - 1];
                            DATAForest.SaveResources();
                        }
                        else
                        {
                            print("go to shop");
                        }
                    }
                    break;
                // Улучшить!
                case 11:
                    butUpgradeUpgrade.sprite = buttonGreen;
                    upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1015);
                    // The upgrade view's accessUpgrade decides which path is taken. On success the
                    // upgrade starts from timeNow 0, and the resources shown in that view are
                    // written into DATAForest. On failure the panel that offers payment in coins
                    // opens instead.
                    if (resourseUpgrade.accessUpgrade)
                    {
                        itemCoreTopor.startUpgrading = true;
                        itemCoreTopor.timeNow = 0f;
                        controlUI.IconKuznica();
                        // The upgrade flags are set before the resources are written, and the menu
                        // reopens afterwards, so OpenWindows already finds startUpgrading set and
                        // shows the upgrade progress.
                        SubstractResourse();
                        CloseWindows();
                        OpenWindows();
                    }
                    else
                    {
                        CloseWindows();
                        OpenUpgradeNoRes(true);
                    }
                    break;
                case 12:
                    butCancelUpgrade.sprite = buttonRed;
                    cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1016);
                    break;
                // Улучшить!
                case 13:
                    butUpgradeUpgrade.sprite = buttonGreen;
                    upgrageUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1017);
                    // This is the shovel version of case 11.
                    if (resourseUpgrade.accessUpgrade)
                    {
                        itemCoreLopata.startUpgrading = true;
                        itemCoreLopata.timeNow = 0f;
                        controlUI.IconKuznica();
                        SubstractResourse();
                        CloseWindows();
                        OpenWindows();
                    }
                    else
                    {
                        CloseWindows();
                        OpenUpgradeNoRes(false);
                    }
                    break;
                case 14:
                    butCancelUpgrade.sprite = buttonRed;
                    cancelUpgrade.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1018);
                    break;
                case 15:
                    butUpgradeUpgradeNR.sprite = buttonGreenBig;
                    coinPicNR.color = new Color(1f, 1f, 1f, 1f);
                    upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRu;
                    // If coins are below costCoins, nothing happens apart from restoring the
                    // button, and the panel stays open. The quest helper is only notified when the
                    // purchase succeeds.
                    if (DATAForest.resCoins >= resourseUpgradeNoRes.costCoins)
                    {
                        itemCoreTopor.startUpgrading = true;
                        itemCoreTopor.timeNow = 0f;
                        // SubstractResourseForGold subtracts costCoins from the coin total, so the
                        // price is paid here and not in the check above.
                        SubstractResourseForGold();
                        CloseWindows();
                        OpenWindows();
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1019);
                    }
                    break;
                case 16:
                    butExitUpgradeNR.color = new Color(1f, 1f, 1f, 1f);
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1020);
                    break;
                case 17:
                    butUpgradeUpgradeNR.sprite = buttonGreenBig;
                    coinPicNR.color = new Color(1f, 1f, 1f, 1f);
                    upgrageUpgradeNR.GetComponent<MeshRenderer>().material = materialTextRu;
                    // This is the shovel version of case 15.
                    if (DATAForest.resCoins >= resourseUpgradeNoRes.costCoins)
                    {
                        itemCoreLopata.startUpgrading = true;
                        itemCoreLopata.timeNow = 0f;
                        SubstractResourseForGold();
                        CloseWindows();
                        OpenWindows();
                        controlUI.questionsMenu.questHelper.ComparisonHelp(1021);
                    }
                    break;
                case 18:
                    butExitUpgradeNR.color = new Color(1f, 1f, 1f, 1f);
                    CloseWindows();
                    OpenWindows();
                    controlUI.questionsMenu.questHelper.ComparisonHelp(1022);
                    break;
                // Closing the info panel returns to the menu. Unlike the other closes, it passes
                // no code to the quest helper.
                case 19:
                    butCancelI.sprite = buttonRedBig;
                    cancelI.GetComponent<MeshRenderer>().material = materialTextRu;
                    CloseWindows();
                    OpenWindows();
                    break;
            }
            // Resetting to 0, which matches no case, makes sure a release without a recorded press
            // does nothing.
            idClick = 0;
        }

        // Runs every frame while the axe flag is raised, whether or not the menu is visible.
        if (calculateProgressBarAxe)
        {

            if (itemCoreTopor.startProduction)
            {
                // The percent text is refreshed only during repair; during an upgrade the row
                // shows upgradeText instead.
                ProcessingLine(itemCoreTopor.timeNow, itemCoreTopor.workTime[(int)DATAForest.itemTopor - 1], itemCoreTopor.coinSpeedFactor, itemAxe, true);
            }
            else if (itemCoreTopor.startUpgrading)
            {

                ProcessingLine(itemCoreTopor.timeNow, itemCoreTopor.updatingTime[(int)DATAForest.itemTopor - 1], itemCoreTopor.coinSpeedFactor, itemAxe, false);
            }
            else
            {
                // The core has cleared both start flags, meaning the work is over. If a forge
                // panel is up, the menu is rebuilt and shown with the finished state, and the flag
                // is dropped so this runs only once.
                if (ControlUI_F.WindowsNow == ControlUI_F.Window.KuznicaMode)
                {
                    OpenWindows();
                }
                calculateProgressBarAxe = false;
                controlUI.IconKuznica();
            }
        }


        // This is the shovel version of the axe block above.
        if (calculateProgressBarShovel)
        {
            if (itemCoreLopata.startProduction)
            {

                ProcessingLine(itemCoreLopata.timeNow, itemCoreLopata.workTime[(int)DATAForest.itemLopata - 1], itemCoreLopata.coinSpeedFactor, itemShovel, true);
            }
            else if (itemCoreLopata.startUpgrading)
            {

                ProcessingLine(itemCoreLopata.timeNow, itemCoreLopata.updatingTime[(int)DATAForest.itemLopata - 1], itemCoreLopata.coinSpeedFactor, itemShovel, false);
            }
            else
            {
                if (ControlUI_F.WindowsNow == ControlUI_F.Window.KuznicaMode)
                {
                    OpenWindows();
                }
                calculateProgressBarShovel = false;
                controlUI.IconKuznica();
            }
        }
    }
    #endregion
    #region Overloads

    /// <summary>
    /// Builds the menu from current state. It fills the text from the fontMainMap tables, shows the
    /// strength percent for both tools, and for each row picks either the buttons or the progress
    /// view. Finally it enters KuznicaMode with the game paused.
    /// </summary>
    private void OpenWindows()
    {
        //Text Set
        namesWindow.text = fontMainMap.forMenuBuildingTXT[2] + " " + DATAForest.build_kuznica + fontMainMap.forMenuBuildingTXT[26];
        nameToporRp.text = fontMainMap.forBuildTXT[32];
        nameToporUp.text = fontMainMap.forMenuBuildingTXT[56];
        nameLopataRp.text = fontMainMap.forBuildTXT[32];
        nameLopataUp.text = fontMainMap.forMenuBuildingTXT[56];
        //Активация окна меню
        menu.SetActive(true);
        //Позиционирование полосы загрузки, здоровья и текста
        int persent = (int)(((float)DATAForest.itemToporStrenght / itemCoreTopor.numberClick[(int)DATAForest.itemTopor - 1]) * 100f);
        itemAxe.persent.text = string.Empty + persent + "%";
        itemAxe.persentMat.color = HSV2RGB(persent, 0.86f, 1f, 1f);

        persent = (int)(((float)DATAForest.itemLopataStrenght / itemCoreLopata.numberClick[(int)DATAForest.itemLopata - 1]) * 100f);
        itemShovel.persent.text = string.Empty + persent + "%";
        itemShovel.persentMat.color = HSV2RGB(persent, 0.86f, 1f, 1f);
        itemAxe.discr.text = fontMainMap.forMenuBuildingTXT[46] + itemCoreTopor.numberClick[(int)DATAForest.itemTopor - 1] + ")";
        itemShovel.discr.text = fontMainMap.forMenuBuildingTXT[47] + itemCoreLopata.numberClick[(int)DATAForest.itemLopata - 1] + ")";

        // A busy tool hides its buttons (bases) and shows the bar, and raises the flag that Update
        // uses to animate it. Repair shows the percent text and upgrade shows upgradeText.
        if (itemCoreTopor.startProduction || itemCoreTopor.startUpgrading)
        {
            itemAxe.bases.SetActive(false);
            itemAxe.progress.SetActive(true);
            calculateProgressBarAxe = true;
            if (itemCoreTopor.startProduction)
            {
                itemAxe.persent.gameObject.SetActive(true);
                itemAxe.upgradeText.gameObject.SetActive(false);
            }
            else
            {
                itemAxe.persent.gameObject.SetActive(false);
                itemAxe.upgradeText.gameObject.SetActive(true);
            }
        }
        else
        {
            itemAxe.bases.SetActive(true);
            itemAxe.progress.SetActive(false);
            itemAxe.persent.gameObject.SetActive(true);
            itemAxe.upgradeText.gameObject.SetActive(false);
            calculateProgressBarAxe = false;

            // The repair label is shown as normal only when repair is needed. This matches the
            // needRepear gate on the press in Update.
            if (itemCoreTopor.needRepear)
            {
                itemAxe.repear.GetComponent<MeshRenderer>().material = materialTextRu;
            }
            else
            {
                itemAxe.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
        }
        // The upgrade label's look follows accessUpdate alone, whatever the progress state of the
        // row.
        if (!itemCoreTopor.accessUpdate)
        {
            itemAxe.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
        }
        else
        {
            itemAxe.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;
        }

        if (itemCoreLopata.startProduction || itemCoreLopata.startUpgrading)
        {
            itemShovel.bases.SetActive(false);
            itemShovel.progress.SetActive(true);
            calculateProgressBarShovel = true;
            if (itemCoreLopata.startProduction)
            {
                itemShovel.persent.gameObject.SetActive(true);
                itemShovel.upgradeText.gameObject.SetActive(false);
            }
            else
            {
                itemShovel.persent.gameObject.SetActive(false);
                itemShovel.upgradeText.gameObject.SetActive(true);
            }
        }
        else
        {
            itemShovel.bases.SetActive(true);
            itemShovel.progress.SetActive(false);
            itemShovel.persent.gameObject.SetActive(true);
            itemShovel.upgradeText.gameObject.SetActive(false);
            calculateProgressBarShovel = false;

            if (itemCoreLopata.needRepear)
            {
                itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRu;
            }
            else
            {
                itemShovel.repear.GetComponent<MeshRenderer>().material = materialTextRuClick;
            }
        }
        if (!itemCoreLopata.accessUpdate)
        {
            itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRuClick;
        }
        else
        {
            itemShovel.upgrade.GetComponent<MeshRenderer>().material = materialTextRu;
        }

        // The mode and pause are set last, after the panel content is ready.
        ControlUI_F.WindowsNow = ControlUI_F.Window.KuznicaMode;
        DATAForest.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Opens the upgrade panel for the axe (true) or the shovel (false) and remembers the choice
    /// for the Upgrade button.
    /// </summary>
    private void OpenUpgrade(bool axeOrShovel)
    {
        upgradeLog.SetActive(true);
        chooseAxeOrShovel = axeOrShovel;
        if (chooseAxeOrShovel)
        {
            namesUpgrade.text = fontMainMap.forMenuBuildingTXT[50];
            discr1.text = fontMainMap.forMenuBuildingTXT[54] + itemCoreTopor.numberClick[(int)DATAForest.itemTopor - 1];
            // discr2 reads numberClick at index level rather than level − 1, which is the next
            // level's value. For example, at level 3, discr1 shows numberClick[2] and discr2 shows
            // numberClick[3]. This means the level must be below the table length.
            discr2.text = fontMainMap.forMenuBuildingTXT[86] + itemCoreTopor.numberClick[(int)DATAForest.itemTopor];
            // The upgrade cost goes to the resource view. Its accessUpgrade and newResourse fields
            // are read later by case 11 and SubstractResourse.
            resourseUpgrade.Compouse(itemCoreTopor.GetResourseForUpgrade());
        }
        else
        {
            namesUpgrade.text = fontMainMap.forMenuBuildingTXT[51];
            discr1.text = fontMainMap.forMenuBuildingTXT[54] + itemCoreLopata.numberClick[(int)DATAForest.itemLopata - 1];
            discr2.text = fontMainMap.forMenuBuildingTXT[86] + itemCoreLopata.numberClick[(int)DATAForest.itemLopata];
            resourseUpgrade.Compouse(itemCoreLopata.GetResourseForUpgrade());
        }
        upgrageUpgrade.text = fontMainMap.forMenuBuildingTXT[56];
        cancelUpgrade.text = fontMainMap.forMenuBuildingTXT[57];
        ControlUI_F.WindowsNow = ControlUI_F.Window.KuznicaMode;
        DATAForest.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Opens the panel for buying an upgrade with coins when resources are short. The button text
    /// shows costCoins, and the coin icon is pushed right according to how many digits the price
    /// has.
    /// </summary>
    private void OpenUpgradeNoRes(bool axeOrShovel)
    {
        upgradeLogNoRes.SetActive(true);
        chooseAxeOrShovel = axeOrShovel;
        if (chooseAxeOrShovel)
        {
            namesUpgradeNR.text = fontMainMap.forMenuBuildingTXT[50];
            discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
            // The view's costCoins is read right after this call, so the call has to come first.
            resourseUpgradeNoRes.CompouseNoRes(itemCoreTopor.GetResourseForUpgrade());
        }
        else
        {
            namesUpgradeNR.text = fontMainMap.forMenuBuildingTXT[51];
            discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
            resourseUpgradeNoRes.CompouseNoRes(itemCoreLopata.GetResourseForUpgrade());
        }
        upgrageUpgradeNR.text = fontMainMap.forMenuBuildingTXT[33] + resourseUpgradeNoRes.costCoins;
        OffsetPictureCoin(resourseUpgradeNoRes.costCoins, coinPicNR.transform);

        ControlUI_F.WindowsNow = ControlUI_F.Window.KuznicaMode;
        DATAForest.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Opens the repair confirm panel. The choice stored here decides whether Confirm sends code 5
    /// or 7.
    /// </summary>
    private void OpenWarning(bool axeOrShovel)
    {
        warningLog.SetActive(true);
        nameRp.text = fontMainMap.forBuildTXT[32];
        nameUp.text = fontMainMap.forMenuBuildingTXT[57];


        chooseAxeOrShovel = axeOrShovel;
        if (chooseAxeOrShovel)
        {
            names.text = fontMainMap.forMenuBuildingTXT[58];
            discr.text = fontMainMap.forMenuBuildingTXT[62];
        }
        else
        {
            names.text = fontMainMap.forMenuBuildingTXT[59];
            discr.text = fontMainMap.forMenuBuildingTXT[63];
        }

        ControlUI_F.WindowsNow = ControlUI_F.Window.KuznicaMode;
        DATAForest.GLOBAL_PAUSE = true;
    }

    /// <summary>
    /// Shows the info panel with the caller's two text lines. Both branches set the same text; only
    /// the title entry differs, 50 for the axe and 51 for the shovel.
    /// </summary>
    public void OpenWarningInfo(bool axeOrShovel, string _discr1, string _discr2)
    {
        warningInfo.SetActive(true);
        //Текст в окне!
        if (axeOrShovel)
        {
            namesI.text = fontMainMap.forMenuBuildingTXT[50];
            discrI1.text = _discr1;
            discrI2.text = _discr2;
        }
        else
        {
            namesI.text = fontMainMap.forMenuBuildingTXT[51];
            discrI1.text = _discr1;
            discrI2.text = _discr2;
        }


        cancelI.text = fontMainMap.forMenuBuildingTXT[31];

        ControlUI_F.WindowsNow = ControlUI_F.Window.KuznicaMode;
        DATAForest.GLOBAL_PAUSE = true;
    }



    /// <summary>
    /// Hides all five panels and unpauses. It leaves the progress flags alone, so a busy tool keeps
    /// being tracked in Update.
    /// </summary>
    private void CloseWindows()
    {
        menu.SetActive(false);
        warningLog.SetActive(false);
        warningInfo.SetActive(false);
        upgradeLog.SetActive(false);
        upgradeLogNoRes.SetActive(false);
        ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
        DATAForest.GLOBAL_PAUSE = false;
    }

    //x = -1,28 _ 0
    private void ProcessingLine(float _timeNow, int _workTime, int _coinSpeedFactor, ItemKuznica_F _item, bool persentActivate)
    {
        // Float divided by int gives float division. For example, 300 of 600 gives 0.5, and the
        // line below puts x at Lerp(−1.28, 0, 0.5) = −0.64. Lerp clamps its t, but the scale set
        // below does not.
        float processLine = _timeNow / _workTime; //Обрабатываем линию загрузки!
        float x = Mathf.Lerp(-1.28f, 0f, processLine); //Центрируем линию и сдвигаем её!

        _item.barLine.transform.localScale = new Vector3(processLine, 1f, 1f);
        _item.barLine.transform.localPosition = new Vector3(x, 0f, 0f);
        // The glow bar uses the same offset as the main bar but is scaled 3.55 times wider.
        _item.barLineLight.transform.localScale = new Vector3(processLine * 3.55f, 1f, 1f);
        _item.barLineLight.transform.localPosition = new Vector3(x, 0f, 0f);
        if (persentActivate)
        {
            int persent = (int)(processLine * 100f);
            _item.persent.text = string.Empty + persent + "%";
            _item.persentMat.color = HSV2RGB(persent, 0.86f, 1f, 1f);
        }

        // Formats the remaining time as H:MM:SS, where hours are not zero-padded. For example,
        // 3725 s gives hour 1 (125 s left), minute 2 gives "02:" (5 s left), and seconds give
        // "05", so the result is "1:02:05".
        float endtime = _workTime - _timeNow;
        string bufferText = string.Empty;
        int hour = (int)(endtime / 3600);
        if (hour >= 1)
        {
            endtime -= 3600 * hour;
            bufferText = string.Empty + hour + ":";
        }
        else
        {
            bufferText = "0:";
        }

        // Under one minute this branch writes "00:", so the minutes always have two digits.
        int minute = (int)(endtime / 60);
        if (minute >= 1)
        {
            endtime -= 60 * minute;
            if (minute < 10)
            {
                bufferText += "0" + minute + ":";
            }
            else
            {
                bufferText += string.Empty + minute + ":";
            }
        }
        else
        {
            bufferText += "00:";
        }

        int second = (int)endtime;
        if (second < 10)
        {
            bufferText += "0" + second;
        }
        else
        {
            bufferText += string.Empty + second;
        }
        _item.timeRepair.text = bufferText;
        _item.speed.text = fontMainMap.forMenuBuildingTXT[66] + _coinSpeedFactor;

        // Counts the digits after the first by dividing by ten while the value is above 10. For
        // example, 250 → 25 → 2.5 gives factor 2 and x 0.94; 10 gives 0 and 100 gives 1. The coin
        // icon moves 0.07 further right for each extra digit.
        float factorCoin = _coinSpeedFactor;
        byte factor = 0;
        while (factorCoin > 10f)
        {
            factorCoin /= 10f;
            factor++;
        }
        _item.coinPicture.transform.localPosition = new Vector3(0.8f + factor * 0.07f, 0, 0);
    }

    /// <summary>
    /// Overwrites all eleven DATAForest resources with newResourse[0..10] from the upgrade view.
    /// These are assigned, not subtracted, so that array must already hold the totals after the
    /// cost. The method then saves, and refreshes only the log and food counters.
    /// </summary>
    public void SubstractResourse()
    {
        DATAForest.resLog = resourseUpgrade.newResourse[0];
        DATAForest.resLumber = resourseUpgrade.newResourse[1];
        DATAForest.resStone = resourseUpgrade.newResourse[2];
        DATAForest.resBlock = resourseUpgrade.newResourse[3];
        DATAForest.resMetalOre = resourseUpgrade.newResourse[4];
        DATAForest.resGoldOre = resourseUpgrade.newResourse[5];
        DATAForest.resCoal = resourseUpgrade.newResourse[6];
        DATAForest.resMetal = resourseUpgrade.newResourse[7];
        DATAForest.resGold = resourseUpgrade.newResourse[8];
        DATAForest.resFood = resourseUpgrade.newResourse[9];
        DATAForest.resCoins = resourseUpgrade.newResourse[10]; 

        DATAForest.SaveResources();

        controlUI.resLogNum.text = string.Empty + DATAForest.resLog;
        controlUI.resEatNum.text = string.Empty + DATAForest.resFood;
    }

    /// <summary>
    /// Same as SubstractResourse, but it copies from the coins panel's view and also takes
    /// costCoins off the coin total.
    /// </summary>
    public void SubstractResourseForGold()
    {
        DATAForest.resLog = resourseUpgradeNoRes.newResourse[0];
        DATAForest.resLumber = resourseUpgradeNoRes.newResourse[1];
        DATAForest.resStone = resourseUpgradeNoRes.newResourse[2];
        DATAForest.resBlock = resourseUpgradeNoRes.newResourse[3];
        DATAForest.resMetalOre = resourseUpgradeNoRes.newResourse[4];
        DATAForest.resGoldOre = resourseUpgradeNoRes.newResourse[5];
        DATAForest.resCoal = resourseUpgradeNoRes.newResourse[6];
        DATAForest.resMetal = resourseUpgradeNoRes.newResourse[7];
        DATAForest.resGold = resourseUpgradeNoRes.newResourse[8];
        DATAForest.resFood = resourseUpgradeNoRes.newResourse[9];
        DATAForest.resCoins = resourseUpgradeNoRes.newResourse[10] - resourseUpgradeNoRes.costCoins;

        DATAForest.SaveResources();

        controlUI.resLogNum.text = string.Empty + DATAForest.resLog;
        controlUI.resEatNum.text = string.Empty + DATAForest.resFood;
    }
    #endregion
    #region CalculatePersent
    /// <summary>
    /// Converts a hue in degrees with saturation, value and alpha into a Color. The sector hc is h
    /// / 60 and f is the fraction within that sector; a saturation of 0 gives grey. Percentages
    /// from 0 to 100 only reach sectors 0 and 1, which run from red through yellow to green.
    /// </summary>
    Color HSV2RGB(float h, float s, float v, float a)
    {
        if (s == 0)
            return new Color(v, v, v, a);

        float c = h / 60f;
        int hc = (int)c;
        float f = c - hc;
        float p = v * (1 - s);
        float q = v * (1 - s * f);
        float t = v * (1 - s * (1 - f));

        Color finalColor = new Color(0, 0, 0, a);

        switch (hc)
        {
            case 0:
                finalColor.r = v; finalColor.g = t; finalColor.b = p;
                break;
            case 1:
                finalColor.r = q; finalColor.g = v; finalColor.b = p;
                break;
            case 2:
                finalColor.r = p; finalColor.g = v; finalColor.b = t;
                break;
            case 3:
                finalColor.r = p; finalColor.g = q; finalColor.b = v;
                break;
            case 4:
                finalColor.r = t; finalColor.g = p; finalColor.b = v;
                break;
            // Covers sector 5 and any hc above it, so hues of 300 or more all use the
            // magenta-to-red mix.
            default:
                finalColor.r = v; finalColor.g = p; finalColor.b = q;
                break;
        }
        return finalColor;
    }

    /// <summary>
    /// Writes the percent with one decimal using format N1, whose decimal separator depends on the
    /// current culture. It also prints the value and colours the material with the same hue rule.
    /// </summary>
    void CalculatePersent(TextMesh _text, float _persent, Material _material)
    {
        _text.text = string.Empty + string.Format("{0:N1}", _persent) + "%";
        print(_persent);
        _material.color = HSV2RGB(_persent, 0.86f, 1f, 1f);
    }

    /// <summary>
    /// Counts the decimal digits of cost. For example, 150 gives 3 and x = 0.59 + 0.18 = 0.77. A
    /// cost of 0 or below gives 0 digits and leaves the icon at 0.59.
    /// </summary>
    void OffsetPictureCoin(int cost, Transform obj)
    {
        // Смещение картинки в зависимости от разряда стоимости
        byte num = 0;
        while (cost > 0)
        {
            cost = cost / 10;
            num++;
        }
        obj.localPosition = new Vector3(0.59f + num * 0.06f, 0f, -0.3f);
    }
    #endregion
}
