/*
 * Drives three building-status panels: a repair panel that shows repair resources and any running
 * upgrade or production, a panel for paying coins when resources are short, and a progress panel
 * with a countdown. Each public UpdateInfo method maps a building id to that building's static
 * state flags, DATA timings and systemBuild entry. It then hands texts and times to a private fill
 * method, which writes the panel's TextMesh and sprite fields. UpdateInfoBuildProgress turns
 * calculateTime on and stores IDbuild, which lets Update redraw the repair bar every frame; the
 * other two UpdateInfo methods turn it off. The Substract methods write the balances computed by
 * the last resource composition back into DATA and save them.
 */
using UnityEngine;

/// <summary>
/// Holds references to every text, sprite and object of the three panels; the fill methods use them
/// directly, so each panel's fields must be assigned before its UpdateInfo method runs.
/// </summary>
public class RepearCore : MonoBehaviour
{
    /// <summary>
    /// Composes the repair cost against current stock; ShortUIBR reads its accessUpgrade right
    /// after Compouse, and SubstractResourse later reads its newResourse array.
    /// </summary>
    public ResourseCompouse resourseCompouse;
    /// <summary>
    /// Used by the no-resources panel: CompouseNoRes fills costCoins and newResourse, which the buy
    /// button text, the coin icon offset and SubstractResourseForGold then read.
    /// </summary>
    public ResourseCompouseNoRes resourseCompouseNoRes;
    /// <summary>
    /// Supplies the per-building tables used here: repair resources, repearTime, timeWork indexed
    /// by level minus one and upgradingTime indexed by the current level.
    /// </summary>
    public SystemBuild systemBuild;

    //обнулись ресурсы 
    //Сообщения - mini окно , цифры
    public TextMesh namesR;//Канселодром (мерц 30,95,-0,1)
    /// <summary>
    /// ShortUIBR toggles this and noProcessingR as a pair, so after each fill exactly one of the
    /// two is active.
    /// </summary>
    public GameObject processingR;//активен процесс (мерц ,20)
    public GameObject noProcessingR;//активен не процесс (мерц, - 20)
    //активен
    public TextMesh discrRP;//Заверщение прерыв (мерц 20, 100, -0,1)
    public TextMesh counterRP;//счетчик таймер (мерц 95, 100, -0,1)
    public SpriteRenderer lineBarR;//Время (мерц 20, 77, -0,1)
    public SpriteRenderer lineBarLightR;//Свечение (мерц 20, 77, -0,2)
    //Не активен
    public TextMesh discrRNP1;//для ремонта 1( мерц 20, 100, -0,1)
    public TextMesh discrRNP2;//для ремонта 2(мерц 20, 76, -0,1)
    //Нужны ресурсы
    public TextMesh discrR;//Необходимы
    //Кнопокы
    public SpriteRenderer butRepearR;//( -50, -55, 0,-0,1)           //0.83
    public SpriteRenderer butCancelR;//(50, -55, -0,1)               //0.65 
    public TextMesh butTextRepearR;//(-50,-74,  -0,11
    public TextMesh butTextCancelR;//(50,-74,  -0,11

    //Строительство
    //Нужны ресурсы
    public TextMesh namesNR;
    public TextMesh discrNR1;//для ремонта 1( мерц 20, 100, -0,1)
    public TextMesh discrNR2;//для ремонта 2(мерц 20, 76, -0,1)
    //Кнопокы
    public SpriteRenderer butBuyNR;//( -50, -55, 0,-0,1)           //0.83
    public SpriteRenderer butBuyExitNR;//(50, -55, -0,1)               //0.65 
    /// <summary>
    /// Its transform is moved by OffsetPictureCoin each time a price is shown, so it follows the
    /// width of the number.
    /// </summary>
    public SpriteRenderer coinPicNR;
    public TextMesh butTextBuyNR;//(-50,-74,  -0,11

    /// <summary>
    /// Copied from resourseCompouse.accessUpgrade each time the repair panel is filled, so it
    /// reflects only the most recent building shown.
    /// </summary>
    [HideInInspector]
    public bool accessBuild;

    //Строительство
    public TextMesh namesP;
    /// <summary>
    /// ShortUIBRP toggles this and noProcessingP as a pair, the same way as the repair panel's
    /// objects.
    /// </summary>
    public GameObject processingP;//активен процесс (мерц 0,20)
    public GameObject noProcessingP;//активен не процесс (мерц, 0, - 20)
    //активен
    public TextMesh discrPP;//Заверщение прерыв (мерц 20, 100, -0,1)
    public TextMesh counterPP;//счетчик таймер (мерц 95, 100, -0,1)
    public SpriteRenderer lineBarP;//Время (мерц 20, 77, -0,1)
    public SpriteRenderer lineBarLightP;//Свечение (мерц 20, 77, -0,2)
    //Не активен
    public TextMesh discrPNP1;//для ремонта 1( мерц 20, 100, -0,1)
    public TextMesh discrPNP2;//для ремонта 2(мерц 20, 76, -0,1)
    //Нужны ресурсы
    public TextMesh discrP;//Необходимы

    //Ремонт
    //активно
    public TextMesh counterPR;//счетчик таймер (мерц 95, 100, -0,1)
    public SpriteRenderer lineBarPR;//Время (мерц 20, 77, -0,1)
    public SpriteRenderer lineBarLightPR;//Свечение (мерц 20, 77, -0,2)

    //Кнопокы
    public SpriteRenderer butCancelP;//(50, -55, -0,1)               //0.65 
    public TextMesh butTextCancelP;//(50,-74,  -0,11

    /// <summary>
    /// Source of every displayed string; texts are picked by fixed indices into forBuildTXT,
    /// forMenuBuildingTXT and forMenuQuestTXT, so those arrays must be long enough for each index
    /// used below.
    /// </summary>
    public FontMainMap fontMainMap;

    /// <summary>
    /// Set true by UpdateInfoBuildProgress and false by the other two UpdateInfo methods; while
    /// true, Update recomputes the repair bar each frame.
    /// </summary>
    public bool calculateTime;//Считать прогресс-бар

    /// <summary>
    /// Building id that Update switches on; only ShortUIBRP writes it, so it keeps the last
    /// progress-panel building until another one is shown.
    /// </summary>
    [HideInInspector]
    public byte IDbuild;


    /// <summary>
    /// Each frame, while calculateTime is on, advances the repair bar for the building in IDbuild,
    /// but only while that building's static flags report an upgrade or production in progress;
    /// otherwise the bar keeps whatever it last drew.
    /// </summary>
    void Update ()
    {
        // The if has no braces, so it guards the whole switch; an IDbuild with no case does
        // nothing.
        if(calculateTime)
        switch(IDbuild)
        {
            case 2:
                // Passes the building's current time, its DATA burn time as the saved end point
                // and its repair duration; ProcessingLine derives the elapsed repair time from
                // these three.
                if(Build_kirpZavod.startUpgrading || Build_kirpZavod.startProduction)
            ProcessingLine(Build_kirpZavod.timeNow,(int)DATA.time_burn_kirpZavod,(int)systemBuild.build_kamenolomnya.repearTime);
     
            break;
            case 4:
                if(Build_ribak.startUpgrading || Build_ribak.startProduction)
            ProcessingLine(Build_ribak.timeNow,(int)DATA.time_burn_ribak,(int)systemBuild.build_ribak.repearTime);
            break;
            // Cases 5, 6, 7, 12, 13 and 15 test only startUpgrading, so for those buildings a
            // production state never moves the bar.
            case 5:
                if(Build_kladoiskatel.startUpgrading)
                ProcessingLine(Build_kladoiskatel.timeNow,(int)DATA.time_burn_kladoiskatel,(int)systemBuild.build_kladoiskatel.repearTime);
            break;
            case 6:
                if(Build_geolog.startUpgrading)
                    ProcessingLine(Build_geolog.timeNow,(int)DATA.time_burn_geolog,(int)systemBuild.build_geolog.repearTime);
            break;
            case 7:
                if(Build_lodka.startUpgrading)
                    ProcessingLine(Build_lodka.timeNow,(int)DATA.time_burn_lodka,(int)systemBuild.build_lodka.repearTime);
            break;
            case 8:
                if(Build_remeslenaya.startUpgrading|| Build_remeslenaya.startProduction)
                    ProcessingLine(Build_remeslenaya.timeNow,(int)DATA.time_burn_remeslennaya,(int)systemBuild.build_remeslenaya.repearTime);
            break;
            case 9:
                if(Build_liteiniy.startUpgrading || Build_liteiniy.startProduction)
                    ProcessingLine(Build_liteiniy.timeNow,(int)DATA.time_burn_liteiniy,(int)systemBuild.build_liteiniy.repearTime);
            break;
            case 12:
                if(Build_kazino.startUpgrading)
                    ProcessingLine(Build_kazino.timeNow,(int)DATA.time_burn_kazino,(int)systemBuild.build_kazino.repearTime);
            break;
            case 13:
                if(Build_observatory.startUpgrading)
                    ProcessingLine(Build_observatory.timeNow,(int)DATA.time_burn_observatory,(int)systemBuild.build_observatory.repearTime);
            break;
            case 15:
                if(Build_rinok.startUpgrading)
                    ProcessingLine(Build_rinok.timeNow,(int)DATA.time_burn_rinok,(int)systemBuild.build_rinok.repearTime);
            break;
            case 18:
                if(Build_melnica.startUpgrading|| Build_melnica.startProduction)
                    ProcessingLine(Build_melnica.timeNow,(int)DATA.time_burn_melnica,(int)systemBuild.build_melnica.repearTime);
            break;
            case 20:
                if(Build_pekarnya.startUpgrading|| Build_pekarnya.startProduction)
                    ProcessingLine(Build_pekarnya.timeNow,(int)DATA.time_burn_pekarnya,(int)systemBuild.build_pekarnya.repearTime);
            break;
            case 21:
                if(Build_ferma.startUpgrading|| Build_ferma.startProduction)
                    ProcessingLine(Build_ferma.timeNow,(int)DATA.time_burn_ferma,(int)systemBuild.build_ferma.repearTime);
            break;
            case 22:
                if(Build_uvelirnaya.startUpgrading|| Build_uvelirnaya.startProduction)
                    ProcessingLine(Build_uvelirnaya.timeNow,(int)DATA.time_burn_uvelirnaya,(int)systemBuild.build_uvelirnaya.repearTime);
            break;
            case 23:
                if(Build_monetniyDvor.startUpgrading|| Build_monetniyDvor.startProduction)
                    ProcessingLine(Build_monetniyDvor.timeNow,(int)DATA.time_burn_monetniyDvor,(int)systemBuild.build_monetniyDvor.repearTime);
            break;
                }
    }
    //id - здания
    //processingMenu - активен ли процесс в меню
    //menuUpgrading- на см при улучшении или нет
    //menuProduction - см при производстве или нет
    public void UpdateInfoBuildRepear(byte idBuild)
    {
        // Switches off Update's per-frame bar, since this panel's bar is drawn once by ShortUIBR
        // with a fixed time.
        calculateTime= false;
        // The three flags default to the idle view; each case that changes them sets processMenu
        // together with one of the other two.
        bool processMenu = false;
        bool menuUpgrading = false;
        bool menuProduction = false;
        // An id with no case leaves the panel untouched. Each case passes DATA.time_burn as the
        // bar's current time, timeWork at level minus one as the production length and
        // upgradingTime at the current level as the upgrade length, so a level of 0 would index
        // out of range.
        switch(idBuild)
        {
            // Case 2 never sets the flags, so it always shows the idle view with the two
            // not-in-progress texts.
            case 2:
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[1],systemBuild.build_kamenolomnya.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_kirpZavod,systemBuild.build_kamenolomnya.timeWork[DATA.build_kirpZavod-1],systemBuild.build_kamenolomnya.upgradingTime[DATA.build_kirpZavod]);
            break;
            case 4:
                // Upgrading is tested first, so when both upgrade and production flags are set the
                // upgrade view wins; a building whose complite flag is set also gets the
                // in-progress view.
                if(Build_ribak.startUpgrading || Build_ribak.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_ribak.startProduction || Build_ribak.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[3],systemBuild.build_ribak.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_ribak,systemBuild.build_ribak.timeWork[DATA.build_ribak-1],systemBuild.build_ribak.upgradingTime[DATA.build_ribak]);
            break;
            case 5:
                if(Build_kladoiskatel.startUpgrading || Build_kladoiskatel.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                // Buildings without production pass 0 as the production length; ShortUIBR only
                // reads it when menuProduction is true, which these cases never set.
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[9],systemBuild.build_kladoiskatel.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_kladoiskatel,0,systemBuild.build_kladoiskatel.upgradingTime[DATA.build_kladoiskatel]);
            break;
            case 6:
                if(Build_geolog.startUpgrading || Build_geolog.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[6],systemBuild.build_geolog.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_geolog,0,systemBuild.build_geolog.upgradingTime[DATA.build_geolog]);
            break;
            case 7:
                if(Build_lodka.startUpgrading || Build_lodka.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[4],systemBuild.build_lodka.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_lodka,0,systemBuild.build_lodka.upgradingTime[DATA.build_lodka]);
            break;
            case 8:
                if(Build_remeslenaya.startUpgrading || Build_remeslenaya.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_remeslenaya.startProduction || Build_remeslenaya.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[10],systemBuild.build_remeslenaya.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_remeslennaya,systemBuild.build_remeslenaya.timeWork[DATA.build_remeslennaya-1],systemBuild.build_remeslenaya.upgradingTime[DATA.build_remeslennaya]);
            break;
            case 9:
                if(Build_liteiniy.startUpgrading || Build_liteiniy.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_liteiniy.startProduction || Build_liteiniy.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[7],systemBuild.build_liteiniy.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_liteiniy,systemBuild.build_liteiniy.timeWork[DATA.build_liteiniy-1],systemBuild.build_liteiniy.upgradingTime[DATA.build_liteiniy]);
            break;
            case 12:
                if(Build_kazino.startUpgrading || Build_kazino.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[11],systemBuild.build_kazino.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_kazino,0,systemBuild.build_kazino.upgradingTime[DATA.build_kazino]);
            break;
            case 13:
                if(Build_observatory.startUpgrading || Build_observatory.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[12],systemBuild.build_observatory.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_observatory,0,systemBuild.build_observatory.upgradingTime[DATA.build_observatory]);
            break;
            case 15:
                if(Build_rinok.startUpgrading || Build_rinok.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[14],systemBuild.build_rinok.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_rinok,0,systemBuild.build_rinok.upgradingTime[DATA.build_rinok]);
            break;
            case 18:
                if(Build_melnica.startUpgrading || Build_melnica.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_melnica.startProduction || Build_melnica.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[18],systemBuild.build_melnica.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_melnica,systemBuild.build_melnica.timeWork[DATA.build_melnica-1],systemBuild.build_melnica.upgradingTime[DATA.build_melnica]);
            break;
            case 20:
                if(Build_pekarnya.startUpgrading || Build_pekarnya.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_pekarnya.startProduction || Build_pekarnya.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[19],systemBuild.build_pekarnya.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_pekarnya,systemBuild.build_pekarnya.timeWork[DATA.build_pekarnya-1],systemBuild.build_pekarnya.upgradingTime[DATA.build_pekarnya]);
            break;
            case 21:
                if(Build_ferma.startUpgrading || Build_ferma.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_ferma.startProduction || Build_ferma.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[20],systemBuild.build_ferma.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_ferma,systemBuild.build_ferma.timeWork[DATA.build_ferma-1],systemBuild.build_ferma.upgradingTime[DATA.build_ferma]);
            break;
            case 22:
                if(Build_uvelirnaya.startUpgrading || Build_uvelirnaya.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_uvelirnaya.startProduction || Build_uvelirnaya.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[21],systemBuild.build_uvelirnaya.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_uvelirnaya,systemBuild.build_uvelirnaya.timeWork[DATA.build_uvelirnaya-1],systemBuild.build_uvelirnaya.upgradingTime[DATA.build_uvelirnaya]);
            break;
            case 23:
                if(Build_monetniyDvor.startUpgrading || Build_monetniyDvor.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_monetniyDvor.startProduction || Build_monetniyDvor.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                ShortUIBR(fontMainMap.forMenuQuestTXT[36]+fontMainMap.forBuildTXT[22],systemBuild.build_monetniyDvor.GetResourseForRepear(),processMenu,menuUpgrading,menuProduction,
                          DATA.time_burn_monetniyDvor,systemBuild.build_monetniyDvor.timeWork[DATA.build_monetniyDvor-1],systemBuild.build_monetniyDvor.upgradingTime[DATA.build_monetniyDvor]);
            break;
        }
    }
    //id-здания
    public void UpdateInfoBuildRepearNoRes(byte idBuild)
    {
        // Only the name and the repair resources are needed here; no bar is drawn, so Update's
        // per-frame refresh is turned off as well.
        calculateTime= false;
        
        // Same id set and name indices as UpdateInfoBuildRepear; an unknown id leaves the panel as
        // it was.
        switch(idBuild)
        {
            case 2:
               ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[1], systemBuild.build_kamenolomnya.GetResourseForRepear());
            break;
            case 4: 
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[3], systemBuild.build_ribak.GetResourseForRepear());
            break;
            case 5:
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[9], systemBuild.build_kladoiskatel.GetResourseForRepear());
            break;
            case 6:
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[6], systemBuild.build_geolog.GetResourseForRepear());
            break;
            case 7: 
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[4], systemBuild.build_lodka.GetResourseForRepear());
            break;
            case 8:
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[10], systemBuild.build_remeslenaya.GetResourseForRepear());
            break;
            case 9: 
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[7], systemBuild.build_liteiniy.GetResourseForRepear());
            break;
            case 12:
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[11], systemBuild.build_kazino.GetResourseForRepear());
            break;
            case 13:
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[12], systemBuild.build_observatory.GetResourseForRepear());
            break;
            case 15: 
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[14], systemBuild.build_rinok.GetResourseForRepear());
            break;
            case 18:
               ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[18], systemBuild.build_melnica.GetResourseForRepear());
            break;
            case 20: 
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[19], systemBuild.build_pekarnya.GetResourseForRepear());
            break;
            case 21:
               ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[20], systemBuild.build_ferma.GetResourseForRepear());
            break;
            case 22:
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[21], systemBuild.build_uvelirnaya.GetResourseForRepear());
            break;
            case 23: 
                ShortUIBRNR(fontMainMap.forMenuQuestTXT[36]+ fontMainMap.forBuildTXT[22], systemBuild.build_monetniyDvor.GetResourseForRepear());
            break;
        }
    }
    //idBuild - здания
    //processingMenu - активен ли процесс в меню
    //menuUpgrading- на см при улучшении или нет
    //menuProduction - см при производстве или нет
    public void UpdateInfoBuildProgress(byte idBuild)
    {
        // Enables Update's per-frame repair bar, which reads the IDbuild that ShortUIBRP stores at
        // the end of each case.
        calculateTime = true;
        bool processMenu = false;
        bool menuUpgrading = false;
        bool menuProduction = false;
        // An id with no case still leaves calculateTime on with the previous IDbuild, so Update
        // keeps drawing for the building shown before.
        switch(idBuild)
        {
            // Case 2 skips the flag checks and always shows the idle view.
            case 2:
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[1]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_kirpZavod,systemBuild.build_kamenolomnya.timeWork[DATA.build_kirpZavod-1],systemBuild.build_kamenolomnya.upgradingTime[DATA.build_kirpZavod]);
            break;
            case 4: 
                // The process view is chosen only while the DATA burn time is positive; at 0 or
                // below the panel shows the idle texts even if a flag is set.
                if(DATA.time_burn_ribak>0)
                {
                if(Build_ribak.startUpgrading || Build_ribak.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_ribak.startProduction || Build_ribak.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                // The title is forMenuBuildingTXT at the building's own index followed by the
                // shared text forBuildTXT[26], unlike the repair panel's forMenuQuestTXT[36] in
                // front.
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[3]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_ribak,systemBuild.build_ribak.timeWork[DATA.build_ribak-1],systemBuild.build_ribak.upgradingTime[DATA.build_ribak]);
            break;
            case 5:
                if(DATA.time_burn_kladoiskatel>0)
                {
                if(Build_kladoiskatel.startUpgrading || Build_kladoiskatel.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[9]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_kladoiskatel,0,systemBuild.build_kladoiskatel.upgradingTime[DATA.build_kladoiskatel]);
            break;
            case 6:
                if(DATA.time_burn_geolog>0)
                {
                if(Build_geolog.startUpgrading || Build_geolog.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[6]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_geolog,0,systemBuild.build_geolog.upgradingTime[DATA.build_geolog]);
            break;
            case 7: 
                if(DATA.time_burn_lodka>0)
                {
                if(Build_lodka.startUpgrading || Build_lodka.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[4]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_lodka,0,systemBuild.build_lodka.upgradingTime[DATA.build_lodka]);
            break;
            case 8:
                if(DATA.time_burn_remeslennaya>0)
                {
                if(Build_remeslenaya.startUpgrading || Build_remeslenaya.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_remeslenaya.startProduction || Build_remeslenaya.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[10]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_remeslennaya,systemBuild.build_remeslenaya.timeWork[DATA.build_remeslennaya-1],systemBuild.build_remeslenaya.upgradingTime[DATA.build_remeslennaya]);
            break;
            case 9: 
                if(DATA.time_burn_liteiniy>0)
                {
                if(Build_liteiniy.startUpgrading || Build_liteiniy.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_liteiniy.startProduction || Build_liteiniy.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[7]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_liteiniy,systemBuild.build_liteiniy.timeWork[DATA.build_liteiniy-1],systemBuild.build_liteiniy.upgradingTime[DATA.build_liteiniy]);
            break;
            case 12:
                if(DATA.time_burn_kazino>0)
                {
                if(Build_kazino.startUpgrading || Build_kazino.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[11]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_kazino,0,systemBuild.build_kazino.upgradingTime[DATA.build_kazino]);
            break;
            case 13:
                if(DATA.time_burn_observatory>0)
                {
                if(Build_observatory.startUpgrading || Build_observatory.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[12]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_observatory,0,systemBuild.build_observatory.upgradingTime[DATA.build_observatory]);
            break;
            case 15: 
                if(DATA.time_burn_rinok>0)
                {
                if(Build_rinok.startUpgrading || Build_rinok.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[14]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_rinok,0,systemBuild.build_rinok.upgradingTime[DATA.build_rinok]);
            break;
            case 18:
                if(DATA.time_burn_melnica>0)
                {
                if(Build_melnica.startUpgrading || Build_melnica.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_melnica.startProduction || Build_melnica.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[18]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_melnica,systemBuild.build_melnica.timeWork[DATA.build_melnica-1],systemBuild.build_melnica.upgradingTime[DATA.build_melnica]);
            break;
            case 20: 
                if(DATA.time_burn_pekarnya>0)
                {
                if(Build_pekarnya.startUpgrading || Build_pekarnya.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_pekarnya.startProduction || Build_pekarnya.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[19]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_pekarnya,systemBuild.build_pekarnya.timeWork[DATA.build_pekarnya-1],systemBuild.build_pekarnya.upgradingTime[DATA.build_pekarnya]);
            break;
            case 21:
                if(DATA.time_burn_ferma>0)
                {
                if(Build_ferma.startUpgrading || Build_ferma.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_ferma.startProduction || Build_ferma.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[20]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_ferma,systemBuild.build_ferma.timeWork[DATA.build_ferma-1],systemBuild.build_ferma.upgradingTime[DATA.build_ferma]);
            break;
            case 22:
                if(DATA.time_burn_uvelirnaya>0)
                {
                if(Build_uvelirnaya.startUpgrading || Build_uvelirnaya.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_uvelirnaya.startProduction || Build_uvelirnaya.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[21]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_uvelirnaya,systemBuild.build_uvelirnaya.timeWork[DATA.build_uvelirnaya-1],systemBuild.build_uvelirnaya.upgradingTime[DATA.build_uvelirnaya]);
            break;
            case 23: 
                if(DATA.time_burn_monetniyDvor>0)
                {
                if(Build_monetniyDvor.startUpgrading || Build_monetniyDvor.compliteUpgrading)
                {
                    processMenu = true;
                    menuUpgrading = true;
                }else if(Build_monetniyDvor.startProduction || Build_monetniyDvor.compliteProduction)
                {
                    processMenu = true;
                    menuProduction = true;
                }
                }
                ShortUIBRP(fontMainMap.forMenuBuildingTXT[22]+ fontMainMap.forBuildTXT[26],idBuild,processMenu,menuUpgrading,menuProduction,
                           DATA.time_burn_monetniyDvor,systemBuild.build_monetniyDvor.timeWork[DATA.build_monetniyDvor-1],systemBuild.build_monetniyDvor.upgradingTime[DATA.build_monetniyDvor]);
            break;
        }
    }
    //names - тексты на форму
    //processingMenu - активен ли процесс в меню
    //menuUpgrading- на см при улучшении или нет
    //menuProduction - см при производстве или нет
    //timeNow - текущее время
    //massiveRes - массив ресурсов
    private void ShortUIBR(string names,int [] massiveRes,
                           bool processMenu,bool menuUpgrading,bool menuProduction, 
                           float timeNow,float maxTimeP,float maxTimeU)
    {
        
        namesR.text= names;
        // With processMenu on, the process object is shown and the idle one hidden, and the bar is
        // drawn once as timeNow over the chosen length; if neither menuUpgrading nor
        // menuProduction is set, the bar and its description keep their previous state.
        if(processMenu)
        {
            processingR.SetActive(true);
            noProcessingR.SetActive(false);
            
            if(menuUpgrading)
            {
                discrRP.text=fontMainMap.forBuildTXT[27];
                // The float length is truncated to int before the division, so 90.7 seconds
                // becomes 90.
                ProcessingLine(timeNow,(int)maxTimeU,lineBarR,lineBarLightR,counterRP);
            }else if(menuProduction)
            {
                discrRP.text=fontMainMap.forBuildTXT[28];
                ProcessingLine(timeNow,(int)maxTimeP,lineBarR,lineBarLightR,counterRP);
            }
            
        }else
        {
            // The idle branch sets only the two idle texts; the hidden bar keeps whatever it last
            // drew.
            processingR.SetActive(false);
            noProcessingR.SetActive(true);
            
            discrRNP1.text=fontMainMap.forBuildTXT[29];
            discrRNP2.text=fontMainMap.forBuildTXT[30];
        }

        discrR.text=fontMainMap.forBuildTXT[31];
        // Compouse must run before accessBuild is read, because accessUpgrade is computed from
        // this massiveRes; SubstractResourse later uses the newResourse it leaves behind.
        resourseCompouse.Compouse(massiveRes);
        accessBuild = resourseCompouse.accessUpgrade;

        butTextRepearR.text=fontMainMap.forBuildTXT[32];
        butTextCancelR.text=fontMainMap.forMenuBuildingTXT[57];
    }
    //names - тексты на форму
    private void ShortUIBRNR(string names,int [] massiveRes)
    {
        namesNR.text=names;
        // Fills costCoins and newResourse from massiveRes; the lines below and
        // SubstractResourseForGold all read them.
        resourseCompouseNoRes.CompouseNoRes(massiveRes);
        discrNR1.text=fontMainMap.forBuildTXT[33];
        discrNR2.text=fontMainMap.forBuildTXT[34];
        // The price is appended as a plain integer, e.g. the button text followed by 250.
        butTextBuyNR.text=fontMainMap.forMenuBuildingTXT[33]+resourseCompouseNoRes.costCoins;
        // Moves the coin icon right by the digit count of the price so it keeps its place beside
        // numbers of any width.
        OffsetPictureCoin(resourseCompouseNoRes.costCoins,coinPicNR.transform);
    }
       /// <summary>
       /// Fills the progress panel the way ShortUIBR fills the repair panel, but with no resource
       /// block and no repair button, and records idBuild so that Update can keep the repair bar
       /// moving.
       /// </summary>
       private void ShortUIBRP(string names ,byte idBuild,
                           bool processMenu,bool menuUpgrading,bool menuProduction, 
                           float timeNow,float maxTimeP,float maxTimeU)
    {
        namesP.text=  names;
        // Same branch logic as the repair panel: show the process object with a one-off bar when
        // processMenu is set, otherwise the idle object with its two texts.
        if(processMenu)
        {
            processingP.SetActive(true);
            noProcessingP.SetActive(false);
            if(menuUpgrading)
            {
                discrPP.text=fontMainMap.forBuildTXT[27];
                ProcessingLine(timeNow,(int)maxTimeU,lineBarP,lineBarLightP,counterPP);
            }else if(menuProduction)
            {
                discrPP.text=fontMainMap.forBuildTXT[28];
                ProcessingLine(timeNow,(int)maxTimeP,lineBarP,lineBarLightP,counterPP);
            }
        }else
        {
            processingP.SetActive(false);
            noProcessingP.SetActive(true);
            discrPNP1.text=fontMainMap.forBuildTXT[29];
            discrPNP2.text=fontMainMap.forBuildTXT[30];
        }

        discrP.text=fontMainMap.forBuildTXT[35];
        // Storing the id here is what lets Update find this building's timers on later frames.
        IDbuild= idBuild;
        butTextCancelP.text=fontMainMap.forMenuBuildingTXT[31];
    }
    //Шкала прогресса
    private void ProcessingLine(float _timeNow, int _saveTime, int _repearTime)
    {
        // Treats _saveTime minus _repearTime as the start point on the same clock as _timeNow.
        // E.g. save 500, repair 100, now 450 gives 450 - (500 - 100) = 50 seconds elapsed.
        float time = _timeNow-(_saveTime-_repearTime);
        // Fraction done, 50 / 100 = 0.5 in the example; the division is in float, so a zero
        // _repearTime gives an infinite or NaN fraction rather than an exception.
        float pr = time/_repearTime;

        // Mathf.Lerp clamps pr to 0..1, so the bar's left offset stays between -1.28 when empty
        // and 0 when full: 0.5 gives -0.64. The scale on the next line is not clamped.
        float startX = Mathf.Lerp(-1.28f,0f,pr);
        lineBarPR.transform.localScale= new Vector3(pr,1,1);
        lineBarPR.transform.localPosition= new Vector3(startX,0,0);

        // The glow shares the offset but is 3.5 times as wide, 1.75 at pr 0.5.
        lineBarLightPR.transform.localScale= new Vector3(pr*3.5f,1,1);
        lineBarLightPR.transform.localPosition= new Vector3(startX,0,0);

        // Remaining seconds, 100 - 50 = 50 in the example.
        float rtime = _repearTime-time;
        string rtimeStr = string.Empty;
        // Hours are truncated toward zero and printed without padding, so 3725 seconds gives 1
        // hour and leaves 125.
        int hour=(int)(rtime/3600f);

        if(hour>=1){rtime-=3600*hour;rtimeStr=string.Empty+hour+":";}else{rtimeStr="0:";}
        // Minutes are always two digits: 125 gives 2, printed as 02, and leaves 5; less than a
        // minute prints 00.
        int minute =(int)(rtime/60f);if(minute>=1){rtime-=60*minute;if(minute<10){rtimeStr+="0"+minute+":";}else{rtimeStr+=string.Empty+minute+":";}}else{rtimeStr+="00:";}
        // Seconds are truncated and zero-padded, so 3725 ends as 1:02:05 and 50 remaining seconds
        // as 0:00:50.
        int sec =(int)(rtime);
        if(sec<10){rtimeStr+="0"+sec;}else{rtimeStr+=string.Empty+sec;}
        counterPR.text= rtimeStr;
    }

    //Шкала прогресса
    private void ProcessingLine(float _timeNow, int _workTime, SpriteRenderer line, SpriteRenderer lineLight, TextMesh counter)
    {
        // Fraction of _workTime that _timeNow has reached; callers pass DATA.time_burn as
        // _timeNow, so 30 of a 120-second upgrade is 0.25, which puts the bar at -0.96 with scale
        // 0.25.
        float pr = _timeNow/_workTime;

        float startX = Mathf.Lerp(-1.28f,0f,pr);
        line.transform.localScale= new Vector3(pr,1,1);
        line.transform.localPosition= new Vector3(startX,0,0);

        lineLight.transform.localScale= new Vector3(pr*3.5f,1,1);
        lineLight.transform.localPosition= new Vector3(startX,0,0);

        // The remaining time is formatted the same way as in the repair overload, so 90 seconds
        // left prints 0:01:30.
        float rtime = _workTime-_timeNow;
        string rtimeStr = string.Empty;
        int hour=(int)(rtime/3600f);
        
        if(hour>=1){rtime-=3600*hour;rtimeStr=string.Empty+hour+":";}else{rtimeStr="0:";}
        int minute =(int)(rtime/60f);if(minute>=1){rtime-=60*minute;if(minute<10){rtimeStr+="0"+minute+":";}else{rtimeStr+=string.Empty+minute+":";}}else{rtimeStr+="00:";}
        int sec =(int)(rtime);
        if(sec<10){rtimeStr+="0"+sec;}else{rtimeStr+=string.Empty+sec;}
        counter.text= rtimeStr;
    }
    //Списание ресурсов
    public void SubstractResourseForGold()
    {
        // Copies the balances left by CompouseNoRes into DATA in index order, 0 for logs through
        // 11 for coins; it relies on the last ShortUIBRNR call having been for the building being
        // paid for.
        DATA.resLog=resourseCompouseNoRes.newResourse[0];
        DATA.resLumber=resourseCompouseNoRes.newResourse[1];
        DATA.resStone=resourseCompouseNoRes.newResourse[2];
        DATA.resBlock=resourseCompouseNoRes.newResourse[3];
        DATA.resClay=resourseCompouseNoRes.newResourse[4];
        DATA.resClayware=resourseCompouseNoRes.newResourse[5];
        DATA.resMetal=resourseCompouseNoRes.newResourse[6];
        DATA.resGold=resourseCompouseNoRes.newResourse[7];
        DATA.resDiamond=resourseCompouseNoRes.newResourse[8];
        DATA.resRing=resourseCompouseNoRes.newResourse[9];
        DATA.resFood=resourseCompouseNoRes.newResourse[10];
        // Only coins are charged here: the coin balance from newResourse minus costCoins, so 1000
        // and 250 leave 750.
        DATA.resCoins=resourseCompouseNoRes.newResourse[11]-resourseCompouseNoRes.costCoins;
        
        // Saves only after every field is set, so the stored balances all come from the same
        // composition.
        DATA.SaveResources();
    }
    /// <summary>
    /// Applies the balances from the last Compouse call without any coin charge; ShortUIBR must
    /// have been filled for the same building first, and this method writes the balances whatever
    /// accessBuild holds.
    /// </summary>
    public void SubstractResourse()
    {
        DATA.resLog=resourseCompouse.newResourse[0];
        DATA.resLumber=resourseCompouse.newResourse[1];
        DATA.resStone=resourseCompouse.newResourse[2];
        DATA.resBlock=resourseCompouse.newResourse[3];
        DATA.resClay=resourseCompouse.newResourse[4];
        DATA.resClayware=resourseCompouse.newResourse[5];
        DATA.resMetal=resourseCompouse.newResourse[6];
        DATA.resGold=resourseCompouse.newResourse[7];
        DATA.resDiamond=resourseCompouse.newResourse[8];
        DATA.resRing=resourseCompouse.newResourse[9];
        DATA.resFood=resourseCompouse.newResourse[10];
        // Unlike the gold path, coins are taken exactly as newResourse[11] gives them.
        DATA.resCoins=resourseCompouse.newResourse[11];
        
        // Persists the twelve values only after all of them have been assigned.
        DATA.SaveResources();
    }

    /// <summary>
    /// Places the coin icon at x = 0.59 plus 0.06 for each decimal digit of cost, with y fixed at 0
    /// and z at -0.3.
    /// </summary>
    private void OffsetPictureCoin(int cost, Transform obj)
    {
        byte col=0;
        // Counts digits by repeated division: 250 goes to 25, 2 and 0, giving 3, so x = 0.59 +
        // 0.18 = 0.77; a cost of 0 or less counts no digits and leaves x at 0.59.
        while(cost>0)
        {
            cost/=10;col++;
        }
        obj.localPosition= new Vector3(0.59f+(col*0.06f),0,-0.3f);
    }
}
