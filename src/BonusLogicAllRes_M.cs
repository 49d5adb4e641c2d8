/*
 * Runs a match-3 bonus round in which the board must be cleared, stage by stage, of every tile of
 * one to three randomly chosen resource kinds counted on a 6×6 area. Init, started through the
 * initBonus flag in Update, picks the kinds from a chance table keyed on DATAMine.build_geolog,
 * records how many tiles of each kind lie on the board and starts the round through
 * BonusControl_M. Each time the static coolDownCalculateArea flag is raised, Update waits half a
 * second, recounts the board, and once the current kind is gone Short moves to the next stage or
 * calls CompleteBonus, which rates the prize in PriseCalculate. The icon row is animated frame by
 * frame by flag-driven fades, and the prize is handed over only when the last fade-out ends; five
 * seconds after a round ends, BonusControl_M.setBonus is raised again.
 */
using UnityEngine;
using UnityEngine.UI;

#region БОНУСщик4 добыча всех ресурсов
/// <summary>
/// All work happens through per-frame flags (initBonus, showResource, hideResource, animationRes,
/// animationResClose, restartBonus, coolDownTimer) that Update checks in a fixed order; the other
/// methods mostly set these flags or the values the flagged steps advance.
/// </summary>
public class BonusLogicAllRes_M : MonoBehaviour {

    /// <summary>
    /// None marks that no stage is active. The tile IDs counted in CalculateResArea use a different
    /// order (2 is stone, 3 is clay), so for clay and stone a tile ID cannot be cast straight to
    /// this enum.
    /// </summary>
    public enum Flag { None, Sand, Clay, Stone, Coal, MetalOre, GoldOre, Diamond }
    /// <summary>
    /// Resource whose tiles must all be gone from the board for the current stage to end; set by
    /// CalculateGatherRes and reset to None by CompleteBonus and CloseBonus.
    /// </summary>
    public Flag NeedRes;
    /// <summary>
    /// Number of stages in the round, drawn as 1 to 3 in ShortInitStep1; it is also the length of
    /// bonusMassive and resTime, so every index into them must stay below it.
    /// </summary>
    public byte phase;
    /// <summary>
    /// 1-based stage counter: set to 1 by ShortInitStep3, raised by NextLevelRes, and raised to
    /// phase + 1 by CompleteBonus, which the icon animation reads as the closing step.
    /// </summary>
    public byte level;
    /// <summary>
    /// One flag per resource, set while ShortInitStep1 draws and cleared again as each chosen icon
    /// is placed, so all are false again once that method returns.
    /// </summary>
    bool resSandGate, resClayGate, resStoneGate, resCoalGate, resMetalOreGate, resGoldOreGate, resDiamondGate; //подготовка к заполнению массива
    /// <summary>
    /// Stage icons in play order; stage n uses bonusMassive[n - 1]. The entries are the same
    /// objects as the sand…diamond fields, which CalculateGatherRes relies on by comparing
    /// references.
    /// </summary>
    public BonusResource_M[] bonusMassive;
    /// <summary>
    /// Per-icon animation value from 0 to 1; FadeAnimation shows the lit picture at 1 and the dark
    /// picture at 0. A new array of zeros is made for every round.
    /// </summary>
    public float[] resTime;

    /// <summary>
    /// Cumulative upper bounds for a roll of 1 to 100, filled in ShortInitStep1.
    /// </summary>
    byte resSand, resClay, resStone, resCoal, resMetalOre, resGoldOre, resDiamond; //игровые переменные с расчетом возникновения

    public Match3Logic_M match3Logic;
    /// <summary>
    /// Highest count of each kind seen on the board since Init zeroed them; CalculateResArea only
    /// ever raises these.
    /// </summary>
    public byte resSandNum, resClayNum, resStoneNum, resCoalNum, resMetalOreNum, resGoldOreNum, resDiamondNum; //кол во нужных ресов
    /// <summary>
    /// Number of tiles of each kind on the board at the last recount; a stage ends when the value
    /// for its kind is 0.
    /// </summary>
    public byte resSandNumOst, resClayNumOst, resStoneNumOst, resCoalNumOst, resMetalOreNumOst, resGoldOreNumOst, resDiamondNumOst; //кол во уже добытых
    public int cellNumSand, cellNumClay, cellNumStone, cellNumCoal, cellNumMetalOre, cellNumGoldOre, cellNumDiamond; //кол во ресурса в поле
    public int hardLevel, factorBonus;
    /// <summary>
    /// After every recount both hold the sum of the seven high-water counts.
    /// </summary>
    public int resTotal, resMax;

    /// <summary>
    /// Scene icons, one per resource, copied into bonusMassive by reference.
    /// </summary>
    public BonusResource_M sand, clay, stone, coal, metalOre, goldOre, diamond;

    /// <summary>
    /// When both showResource and hideResource are set, Update runs only the show fade, because it
    /// checks showResource first.
    /// </summary>
    private bool showResource;
    /// <summary>
    /// Shared 0–1 fade value for the dark pictures of all icons; it rises while showing and falls
    /// while hiding.
    /// </summary>
    private float timerShow;
    private bool hideResource;

    /// <summary>
    /// Each frame this is set, Update runs ResPanelMovedAnchorCenter; that method clears it when
    /// its move is done.
    /// </summary>
    private bool animationRes; //воспроизводим анимацию
    /// <summary>
    /// Each frame this is set, Update runs ResPanelClosed; it is set only by CloseBonus.
    /// </summary>
    private bool animationResClose;

    /// <summary>
    /// When set, the next Update runs Init once and clears it.
    /// </summary>
    public bool initBonus;
    /// <summary>
    /// Starts the five-second countdown in Update; set by both CompleteBonus and CloseBonus.
    /// </summary>
    private bool restartBonus;
    private float timeDelay = 5;

    public PriseCreated_M priseCreated;
    /// <summary>
    /// True only after CompleteBonus, so the final fade-out in ShowResource hands over the prize;
    /// CloseBonus clears it, so a round ended that way gives nothing.
    /// </summary>
    private bool bonusGive;

    /// <summary>
    /// Progress-bar values: nowLerp becomes level / phase when a stage ends and 0 on a reset,
    /// prewLerp is only reset to 0 here, and speedLerp is recomputed by Short and CounterReset.
    /// </summary>
    public float prewLerp;
    public float nowLerp;
    public float speedLerp;

    /// <summary>
    /// Static, so one value is shared by every instance of this class; raising it asks for a board
    /// recount after the half-second wait in Update.
    /// </summary>
    public static bool coolDownCalculateArea = false;

    private void Awake()
    {
        // Static fields keep their value across scene loads, so a flag left true would otherwise
        // start a recount on the first Update.
        coolDownCalculateArea = false;
    }

    #region Init
    /// <summary>
    /// Builds a new round. Order matters: ShortInitStep1 must create bonusMassive before
    /// ShortInitStep3 reads it, and the required counts must be zeroed before CalculateResArea so
    /// the high-water marks start from the current board.
    /// </summary>
    private void Init()
    {
        //set start spawn res
        hardLevel = PlayerPrefs.GetInt("HardLevelMineAllRes"); //его нужно вызвать перед ShortInit - рассчет
        // Seven chances in the order sand, stone, clay, then the values used for coal, metal ore,
        // gold ore and diamond thresholds. Their sum should be 100 so every roll from 1..100 can
        // land.
        byte[] resChanceMassive;
        // Each geolog building level gets its own seven-entry chance table, where more valuable
        // kinds get a non-zero share at higher levels.
        switch (DATAMine.build_geolog) {
            case 0:
                ////песок 45, камень 30, глина 25
                resChanceMassive = new byte[7] { 45, 30, 25, 0, 0, 0, 0 };
                break;
            case 1:
                ////песок 40, глина 30, камень 30, 
                resChanceMassive = new byte[7] { 40, 30, 30, 0, 0, 0, 0 };
                break;
            case 2:
                //песок 25, глина 25, камень 25, уголь 25,
                resChanceMassive = new byte[7] { 25, 25, 25, 25, 0, 0, 0 };
                break;
            case 3:
                //песок 20, глина 20, камень 20, уголь 20, железная руда 20 
                resChanceMassive = new byte[7] { 20, 20, 20, 20, 20, 0, 0 };
                break;
            case 4:
                //песок 20, глина 20, камень 20, уголь 20, железная руда 20
                resChanceMassive = new byte[7] { 20, 20, 20, 20, 20, 0, 0 };
                break;
            case 5:
                //песок 20, глина 20, камень 20, уголь 20, железная руда 10, золотая руда 10
                resChanceMassive = new byte[7] { 20, 20, 20, 20, 10, 10, 0 };
                break;
            case 6:
                // The three tables from level 6 on each add up to 100, like the earlier ones.
                resChanceMassive = new byte[7] { 20, 20, 25, 10, 15, 10, 0 };
                break;
            case 7:
                resChanceMassive = new byte[7] { 20, 20, 20, 10, 15, 10, 5 };
                break;
            case 8:
                resChanceMassive = new byte[7] { 20, 20, 15, 10, 15, 10, 10 };
                break;
            default:
                // Any build_geolog value outside 0–8 uses the same table as level 0.
                resChanceMassive = new byte[7] { 45, 30, 25, 0, 0, 0, 0 };
                break;
        }
        // Chooses the stage count and the kinds; it also clears every gate flag as it places the
        // icons.
        ShortInitStep1(resChanceMassive);
        // CalculateResArea only raises these counts, so without this reset the values left from
        // the previous round would stay as the targets.
        resSandNum = resClayNum = resStoneNum = resCoalNum = resMetalOreNum = resGoldOreNum = resDiamondNum = 0;
        // Fills the on-board counts and lifts the required counts to match them, so each required
        // count equals the tiles of that kind now on the board.
        CalculateResArea(); //этот метод должен идти после ShortInitStep1(resChanceMassive);
        // Copies the required counts into the remaining counts and starts stage 1.
        ShortInitStep3();
    }
    #endregion

    /// <summary>
    /// Length of the wait, in seconds, between the last recount request and the recount itself.
    /// </summary>
    private const float timerCoolDown2 = 0.5f;
    /// <summary>
    /// Counts down from timerCoolDown2 while a recount is pending; it is reset to the full half
    /// second on every new request.
    /// </summary>
    private float timerCoolDown = timerCoolDown2;//таймер, который дает сбить накопления фишек и выполнить задание
    private bool coolDownTimer = false; //этот таймер вырабатывает свое время для того чтоб сбить накопление фишек и не получить ошибку из-за этого
    private void Update()
    {
        // Init runs before the fades below, so the show fade already starts on the same frame.
        if (initBonus) //при запуске после респавна
        {
            Init();
            initBonus = false;
        }

        if (showResource)
            ShowResource(true);
        else if (hideResource)
            ShowResource(false);

        // Both icon animations can run in the same frame; each clears its own flag when done.
        if (animationRes)
            ResPanelMovedAnchorCenter();
        if (animationResClose)
            ResPanelClosed();

        if (restartBonus)
        {
            // Counts down in real frame time; after five seconds the flag is cleared and the delay
            // is set back to 5 for the next round.
            timeDelay -= Time.deltaTime;
            if (timeDelay <= 0)
            {
                timeDelay = 5;
                restartBonus = false;
                // Raised only once the delay has passed after CompleteBonus or CloseBonus.
                BonusControl_M.setBonus = true;
            }
        }

        // Every raise restarts the half-second wait, so requests on consecutive frames push the
        // recount back to 0.5 s after the last one.
        if (coolDownCalculateArea) //таймер на сброс накопления фишек и выполнения задания
        {
            coolDownCalculateArea = false;
            coolDownTimer = true;
            timerCoolDown = timerCoolDown2;
        }
        if (coolDownTimer)
        {
            // The countdown runs only while BonusControl_M.BonusGame is true; if the round has
            // ended, the pending recount is dropped.
            if (BonusControl_M.BonusGame)
            {
                timerCoolDown -= Time.deltaTime;
                if (timerCoolDown <= 0)
                {
                    coolDownTimer = false;
                    // Refreshes the remaining counts before the stage check below reads them.
                    CalculateResArea();
                    //проверяем задание - если оно уже выполнено, то завершаем уровень
                    switch (NeedRes)
                    {
                        case Flag.Sand:
                            if (resSandNumOst == 0)
                                Short();//это сокращенный вызов Проверяем завершен ли уровень
                            break;
                        case Flag.Clay:
                            if (resClayNumOst == 0)
                                Short();
                            break;
                        case Flag.Stone:
                            if (resStoneNumOst == 0)
                                Short();
                            break;
                        case Flag.Coal:
                            if (resCoalNumOst == 0)
                                Short();
                            break;
                        case Flag.MetalOre:
                            if (resMetalOreNumOst == 0)
                                Short();
                            break;
                        case Flag.GoldOre:
                            if (resGoldOreNumOst == 0)
                                Short();
                            break;
                        case Flag.Diamond:
                            if (resDiamondNumOst == 0)
                                Short();
                            break;
                    }
                }
            }
            else
                coolDownTimer = false;
        }
    }

    /// <summary>
    /// Ends the current stage. Example with phase 3 and level 2: nowLerp = 2 / 3 ≈ 0.67 and
    /// speedLerp = 1 / 3 ≈ 0.33, then level 2 is not 3, so NextLevelRes starts stage 3.
    /// </summary>
    private void Short()
    {
        // Uses level before it is raised, so the bar shows the share of stages finished, counting
        // this one.
        nowLerp = (level * 1f) / (phase * 1f); //для рассчета полоски прогреса уровень бонуса
        speedLerp = (1f / (phase * 1f)) / 1f;
        // level equals phase only on the last stage, so the round ends there.
        if (level == phase) //если прошлый бонус выполнен до конца, то заканчиваем
            CompleteBonus();
        else //иначе запускаем следующий ресурс
            NextLevelRes();
    }
    #region Закрытие бонуса - обнуление
    /// <summary>
    /// Ends the round without a prize: the closing fade runs through ResPanelClosed and then
    /// hideResource, while bonusGive stays false so ShowResource skips GiveBonus.
    /// </summary>
    public void CloseBonus() //фаза закрытия бонуса
    {
        bonusGive = false;
        NeedRes = Flag.None;
        animationResClose = true;
        restartBonus = true; //перезапускаем бонус через 5 сек после закрытия, чтоб не было фризов
    }
    #endregion
    #region Impulse - завершаем бонус
    /// <summary>
    /// Ends the round with a prize: it rates the prize, stops the minigame, starts the closing icon
    /// animation and schedules the restart.
    /// </summary>
    public void CompleteBonus()
    {
        // Weighted sum of the required counts, truncated to int. Example: 10 sand, 6 stone and 5
        // clay give 2.5 + 6 + 2 = 10.5, stored as 10.
        factorBonus = (int)((resSandNum * 0.25f) + resStoneNum + (resClayNum * 0.4f) + resCoalNum + (resMetalOreNum * 1.75f) + (resGoldOreNum * 2) + (resDiamondNum * 2.5f));
        // Must run after factorBonus is set, because PriseCalculate reads it.
        PriseCalculate(); //рассчитываем приз
        //заканчиваем бонус
        NeedRes = Flag.None;
        BonusControl_M.BonusGame = false;
        BonusControl_M.showHelpVopros = true;
        //анимация ресурса
        bonusGive = true;
        animationRes = true;
        restartBonus = true;
        // level becomes phase + 1, the value ResPanelMovedAnchorCenter treats as the closing step
        // that hides the last icon.
        level++;

        priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);

        // Difficulty rises by 10 for each finished round, capped at 100, and is saved so the next
        // Init reads it back.
        hardLevel += 10;
        if (hardLevel >= 100)
            hardLevel = 100;
        PlayerPrefs.SetInt("HardLevelMineAllRes", hardLevel);
    }
    #endregion
    #region NextLevel
    /// <summary>
    /// Starts the next stage. Short calls it only when level is below phase, so after the increment
    /// level is at most phase and the index in CalculateGatherRes stays in range.
    /// </summary>
    public void NextLevelRes()
    {
        level++;
        //запускаем следующий ресурс
        CalculateGatherRes(level);
        // Runs the move that dims the finished icon and lights the next one.
        animationRes = true;
    }
    #endregion
    #region ShowResource
    /// <summary>
    /// Moves the shared dark-picture fade one frame toward shown or hidden and applies it to every
    /// icon of the round.
    /// </summary>
    private void ShowResource(bool showOrHideRes) //showOrHide если true, то показываем, иначе скрываем
    {
        if (showOrHideRes)
            timerShow += Time.deltaTime;
        else
            timerShow -= Time.deltaTime;

        // Clamping makes the timer land exactly on 0 or 1 when a frame overshoots, which the exact
        // comparisons below depend on.
        timerShow = Mathf.Clamp01(timerShow);
        for (byte i = 0; i < phase; i++)
            bonusMassive[i].pictureDark.color = new Color(1, 1, 1, timerShow);

        // Fully hidden: the round's closing work happens here, once.
        if (timerShow == 0)
        {
            hideResource = false;
            // Only a round finished by CompleteBonus pays out; CloseBonus leaves bonusGive false.
            if (bonusGive)
                priseCreated.GiveBonus();
            // Resets the progress bar before the next round.
            BonusControl_M.ResetProgressBar = true;
            //обнуляем чарджбар полоски бонуса перед следующим ресурсом
            prewLerp = 0;
            nowLerp = 0;
        }
        else if (timerShow == 1)
        {
            // Fully shown: the icon move for stage 1 starts from here.
            showResource = false;
            animationRes = true;
        }
    }
    #endregion
    #region CalculateResArea - заполняем массивы полей подсчета ресурсов
    /// <summary>
    /// Counts each resource's tiles on the board into the remaining counts, lifts each required
    /// count to at least that number, and sets resTotal and resMax to the sum of the required
    /// counts.
    /// </summary>
    private void CalculateResArea()
    {
        //обнуляем значения
        resSandNumOst = 0;
        resStoneNumOst = 0;
        resClayNumOst = 0;
        resMetalOreNumOst = 0;
        resGoldOreNumOst = 0;
        resCoalNumOst = 0;
        resDiamondNumOst = 0;
        byte IDcellTMP = 0;
        // Scans 6 lines of 6 cells. IDs 1–7 map to sand, stone, clay, coal, metal ore, gold ore
        // and diamond; any other ID is counted nowhere.
        for (byte i = 0; i < 6; i++)//ищем каждую линию поля на матч3, вытаскиваем ID фишки для подсчета количества этих фишек
        {
            for (byte j = 0; j < 6; j++)
            {

                IDcellTMP = (byte)match3Logic.cellLine[i].cellSaveMassive[j].IDcell;
                switch (IDcellTMP)
                {
                    case 1:
                        resSandNumOst++;
                        break;
                    case 2:
                        resStoneNumOst++;
                        break;
                    case 3:
                        resClayNumOst++;
                        break;
                    case 4:
                        resCoalNumOst++;
                        break;
                    case 5:
                        resMetalOreNumOst++;
                        break;
                    case 6:
                        resGoldOreNumOst++;
                        break;
                    case 7:
                        resDiamondNumOst++;
                        break;
                }
            }
        }
        // High-water mark: a required count never drops, so tiles removed during play keep
        // counting toward the target and the prize.
        if (resSandNum < resSandNumOst)
            resSandNum = resSandNumOst;
        if (resStoneNum < resStoneNumOst)
            resStoneNum = resStoneNumOst;
        if (resClayNum < resClayNumOst)
            resClayNum = resClayNumOst;
        if (resMetalOreNum < resMetalOreNumOst)
            resMetalOreNum = resMetalOreNumOst;
        if (resGoldOreNum < resGoldOreNumOst)
            resGoldOreNum = resGoldOreNumOst;
        if (resCoalNum < resCoalNumOst)
            resCoalNum = resCoalNumOst;
        if (resDiamondNum < resDiamondNumOst)
            resDiamondNum = resDiamondNumOst;

        // Sum of the required counts; resMax is set to the same value, which CalculateProgress
        // divides by.
        resTotal = resSandNum + resStoneNum + resClayNum + resMetalOreNum + resGoldOreNum + resCoalNum + resDiamondNum;
        resMax = resTotal;
    }
    #endregion

    #region сокращенный инит и шаги 1-3
    /// <summary>
    /// Draws the stage count and which kinds take part, then lays the chosen icons out in
    /// bonusMassive. Needs a seven-entry chance array whose entries fit a byte when summed.
    /// </summary>
    private void ShortInitStep1(byte[] resChance)
    {
        // With int arguments Random.Range leaves out the upper bound, so phase is 1, 2 or 3.
        phase = (byte)Random.Range(1, 4); //3 ресурса на выбор
        //Задаем шанс возникновения
        resSand = resChance[0];
        // Running totals in check order sand, stone, clay, metal ore (entry 4), coal (entry 3),
        // gold ore, diamond. Example for table {20,20,20,20,20,0,0}: 20, 40, 60, 80, 100, 100,
        // 100.
        resStone = (byte)(resChance[1] + resSand);
        resClay = (byte)(resChance[2] + resStone);
        resMetalOre = (byte)(resChance[4] + resClay);
        resCoal = (byte)(resChance[3] + resMetalOre);
        resGoldOre = (byte)(resChance[5] + resCoal);
        resDiamond = (byte)(resChance[6] + resGoldOre);

        byte rnd;
        // i grows only when a roll claims a kind not yet taken; a roll that claims nothing hits
        // continue and is drawn again.
        for (byte i = 0; i < phase;)
        {
            // A roll from 1 to 100.
            rnd = (byte)Random.Range(1, 101);
            // A roll goes to the first kind, in check order, whose running total covers it and
            // which is not yet taken. Example with totals 20/40/60/80/100 and stone taken: a roll
            // of 35 skips sand (35 > 20) and stone, then lands on clay (35 ≤ 60).
            if (rnd <= resSand && !resSandGate)
                resSandGate = true;
            else if (rnd <= resStone && !resStoneGate)
                resStoneGate = true;
            else if (rnd <= resClay && !resClayGate)
                resClayGate = true;
            else if (rnd <= resMetalOre && !resMetalOreGate)
                resMetalOreGate = true;
            else if (rnd <= resCoal && !resCoalGate)
                resCoalGate = true;
            else if (rnd <= resGoldOre && !resGoldOreGate)
                resGoldOreGate = true;
            else if (rnd <= resDiamond && !resDiamondGate)
                resDiamondGate = true;
            else
                continue;
            i++; //еще +1 ресурс
        }

        // Fresh arrays sized to the stage count; resTime starts at all zeros.
        bonusMassive = new BonusResource_M[phase];
        resTime = new float[phase];
        // Each pass takes the first set gate in the fixed order sand, stone, clay, coal, metal
        // ore, gold ore, diamond and clears it, so the stage order follows this list and not the
        // order of the rolls.
        for (byte i = 0; i < phase; i++)
        {

            if (resSandGate)
            {
                resSandGate = false;
                bonusMassive[i] = sand;
            }
            else if (resStoneGate)
            {
                resStoneGate = false;
                bonusMassive[i] = stone;
            }
            else if (resClayGate)
            {
                resClayGate = false;
                bonusMassive[i] = clay;
            }
            else if (resCoalGate)
            {
                resCoalGate = false;
                bonusMassive[i] = coal;
            }
            else if (resMetalOreGate)
            {
                resMetalOreGate = false;
                bonusMassive[i] = metalOre;
            }
            else if (resGoldOreGate)
            {
                resGoldOreGate = false;
                bonusMassive[i] = goldOre;
            }
            else if (resDiamondGate)
            {
                resDiamondGate = false;
                bonusMassive[i] = diamond;
            }
        }
    }
    /// <summary>
    /// Starts the round on the counts Init has just computed: targets, stage 1, icon layout,
    /// progress bar, show fade and the minigame flags.
    /// </summary>
    private void ShortInitStep3() //шаги 4-5
    {
        // At start the remaining counts equal the required counts, since both come from the same
        // board scan.
        resSandNumOst = resSandNum;
        resStoneNumOst = resStoneNum;
        resClayNumOst = resClayNum;
        resMetalOreNumOst = resMetalOreNum;
        resCoalNumOst = resCoalNum;
        resGoldOreNumOst = resGoldOreNum;
        resDiamondNumOst = resDiamondNum;

        //определяем ресурсы, показываем их и задаем им положения
        level = 1; //стартовый уровень сбора ресурсов
        // Sets NeedRes from bonusMassive[0].
        CalculateGatherRes(level); //передаем уровень и задание
        // Needs bonusMassive filled for the current phase.
        PivotPosition(); //ставим бонусы на свои места
        // Resets the bar; it needs resTotal from the scan in Init.
        CounterReset(); //обнуляем и рассчитываем полосу прогресса, которая на игровом поле
        showResource = true; //показываем картинку
        // Turning this on lets the recount countdown in Update run.
        BonusControl_M.BonusGame = true; //запускаем миниигру
        BonusControl_M.calculateTimeBonus = true; //запускем время при запуске бонуса
    }
    #endregion
    #region Calc Gather Resources
    /// <summary>
    /// Maps the icon of a 1-based stage to its Flag by comparing object references. level must be
    /// from 1 to phase; if no icon field matches, NeedRes keeps its old value.
    /// </summary>
    private void CalculateGatherRes(byte level)
    {
        if (bonusMassive[level - 1] == sand)
            NeedRes = Flag.Sand;
        else if (bonusMassive[level - 1] == stone)
            NeedRes = Flag.Stone;
        else if (bonusMassive[level - 1] == clay)
            NeedRes = Flag.Clay;
        else if (bonusMassive[level - 1] == metalOre)
            NeedRes = Flag.MetalOre;
        else if (bonusMassive[level - 1] == goldOre)
            NeedRes = Flag.GoldOre;
        else if (bonusMassive[level - 1] == coal)
            NeedRes = Flag.Coal;
        else if (bonusMassive[level - 1] == diamond)
            NeedRes = Flag.Diamond;
    }
    #endregion
    #region Premium Calculate
    /// <summary>
    /// Picks the prize kind and amount for a finished round and stores them in
    /// PriseCreated_M.NeedRes and priseCreated.cost and exp; the prize is handed over later by
    /// ShowResource.
    /// </summary>
    public void PriseCalculate()
    {
        //чем больше уровень геодома тем ценнее будет ресурс в бонусе

        int chance = Random.Range(1, 101); //шанс на какой ресурс выпадет
        // Scales every base amount by factorBonus / 70. Example: factorBonus 10 gives about 0.143,
        // so a clay prize in levels 0–1 costs CeilToInt(24 × 0.143 ≈ 3.43) = 4.
        float bonusPrise = factorBonus / 70f;
        // The roll from 1 to 100 is split into equal bands by building level, and higher levels
        // add more prize kinds. A build_geolog value outside 0–8 matches no case and leaves the
        // prize kind and cost as they were.
        switch (DATAMine.build_geolog)
        {
            // Levels 0 and 1: four bands of 25 for coin, clay, stone and block.
            case 0:
            case 1:
                if (chance <= 25)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
                    priseCreated.cost = Mathf.CeilToInt(10.5f * bonusPrise);
                }
                else if (chance <= 50)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
                    priseCreated.cost = Mathf.CeilToInt(24f * bonusPrise);
                }
                else if (chance <= 75)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
                    priseCreated.cost = Mathf.CeilToInt(15f * bonusPrise);
                }
                else
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
                    priseCreated.cost = Mathf.CeilToInt(2.4f * bonusPrise);
                }
                break;
            // Level 2: five bands of 20, adding coal.
            case 2:
                if (chance <= 20)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
                    priseCreated.cost = Mathf.CeilToInt(10.5f * bonusPrise);
                }
                else if (chance <= 40)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
                    priseCreated.cost = Mathf.CeilToInt(24f * bonusPrise);
                }
                else if (chance <= 60)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
                    priseCreated.cost = Mathf.CeilToInt(15f * bonusPrise);
                }
                else if (chance <= 80)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
                    priseCreated.cost = Mathf.CeilToInt(2.4f * bonusPrise);
                }
                else
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
                    priseCreated.cost = Mathf.CeilToInt(10.5f * bonusPrise);
                }
                break;
            // Levels 3 and 4: six bands of 14 up to 84, then 85–100 (16 values) for metal.
            case 3:
            case 4:
                if (chance <= 14)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
                    priseCreated.cost = Mathf.CeilToInt(12f * bonusPrise);
                }
                else if (chance <= 28)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
                    priseCreated.cost = Mathf.CeilToInt(27f * bonusPrise);
                }
                else if (chance <= 42)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
                    priseCreated.cost = Mathf.CeilToInt(18f * bonusPrise);
                }
                else if (chance <= 56)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
                    priseCreated.cost = Mathf.CeilToInt(2.85f * bonusPrise);
                }
                else if (chance <= 70)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
                    priseCreated.cost = Mathf.CeilToInt(12f * bonusPrise);
                }
                else if (chance <= 84)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
                    priseCreated.cost = Mathf.CeilToInt(7.5f * bonusPrise);
                }
                else
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
                    priseCreated.cost = Mathf.CeilToInt(2.1f * bonusPrise);
                }
                break;
            // Levels 5 and 6: bands of 11 up to 88, then 89–100 (12 values) for gold.
            case 5:
            case 6:
                if (chance <= 11)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
                    priseCreated.cost = Mathf.CeilToInt(13.5f * bonusPrise);
                }
                else if (chance <= 22)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
                    priseCreated.cost = Mathf.CeilToInt(30f * bonusPrise);
                }
                else if (chance <= 33)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
                    priseCreated.cost = Mathf.CeilToInt(21f * bonusPrise);
                }
                else if (chance <= 44)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
                    priseCreated.cost = Mathf.CeilToInt(3.3f * bonusPrise);
                }
                else if (chance <= 55)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
                    priseCreated.cost = Mathf.CeilToInt(13.5f * bonusPrise);
                }
                else if (chance <= 66)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
                    priseCreated.cost = Mathf.CeilToInt(9f * bonusPrise);
                }
                else if (chance <= 77)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
                    priseCreated.cost = Mathf.CeilToInt(2.4f * bonusPrise);
                }
                else if (chance <= 88)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
                    priseCreated.cost = Mathf.CeilToInt(6f * bonusPrise);
                }
                else
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
                    priseCreated.cost = Mathf.CeilToInt(1.5f * bonusPrise);
                }
                break;
            // Levels 7 and 8: ten bands of 10, the last one diamond.
            case 7:
            case 8:
                if (chance <= 10)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coin;
                    priseCreated.cost = Mathf.CeilToInt(13.5f * bonusPrise);
                }
                else if (chance <= 20)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Clay;
                    priseCreated.cost = Mathf.CeilToInt(30f * bonusPrise);
                }
                else if (chance <= 30)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Stone;
                    priseCreated.cost = Mathf.CeilToInt(21f * bonusPrise);
                }
                else if (chance <= 40)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Block;
                    priseCreated.cost = Mathf.CeilToInt(3.3f * bonusPrise);
                }
                else if (chance <= 50)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Coal;
                    priseCreated.cost = Mathf.CeilToInt(13.5f * bonusPrise);
                }
                else if (chance <= 60)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.MetalOre;
                    priseCreated.cost = Mathf.CeilToInt(9f * bonusPrise);
                }
                else if (chance <= 70)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Metal;
                    priseCreated.cost = Mathf.CeilToInt(2.4f * bonusPrise);
                }
                else if (chance <= 80)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.GoldOre;
                    priseCreated.cost = Mathf.CeilToInt(6f * bonusPrise);
                }
                else if (chance <= 90)
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Gold;
                    priseCreated.cost = Mathf.CeilToInt(1.5f * bonusPrise);
                }
                else
                {
                    PriseCreated_M.NeedRes = PriseCreated_M.Flag.Diamond;
                    priseCreated.cost = Mathf.CeilToInt(3f * bonusPrise);
                }
                break;
        }
        // Fixed at 3 whatever the roll.
        priseCreated.exp = 3; //чисто за бонус даем кристалл
    }
    #endregion
    #region Pivot Position
    /// <summary>
    /// Places the icons in a centred row at height -2.13 with even spacing: a single icon at 0, two
    /// icons at ±0.68, three at -1.4, 0 and 1.4.
    /// </summary>
    private void PivotPosition()
    {
        // Any phase other than 2 or 3 falls back to the single centred slot.
        switch (phase) //задаем места расположения для расположения по центру
        {
            case 1: //1 шаг
            default:
                bonusMassive[0].transform.localPosition = new Vector3(0, -2.13f, 0);
                bonusMassive[0].PositionCenter();
                break;
            case 2: //2 шага
                bonusMassive[0].transform.localPosition = new Vector3(-0.68f, -2.13f, 0);
                bonusMassive[0].PositionCenter();
                bonusMassive[1].transform.localPosition = new Vector3(0.68f, -2.13f, 0);
                bonusMassive[1].PositionCenter();
                break;
            case 3: //3 шага
                bonusMassive[0].transform.localPosition = new Vector3(-1.4f, -2.13f, 0);
                bonusMassive[0].PositionCenter();
                bonusMassive[1].transform.localPosition = new Vector3(0f, -2.13f, 0);
                bonusMassive[1].PositionCenter();
                bonusMassive[2].transform.localPosition = new Vector3(1.4f, -2.13f, 0);
                bonusMassive[2].PositionCenter();
                break;
        }
    }
    #endregion
    #region Progress Calculate
    /// <summary>
    /// Resets the progress values and sets the bar speed from the number of required tiles.
    /// </summary>
    public void CounterReset() //сброс полоски прогрессбара перед показом
    {
        //Расчет скорости анимации для полоски прогрессбара
        prewLerp = 0;
        nowLerp = 0;
        // Example: resTotal 12 gives speedLerp = 2 / 12 ≈ 0.167.
        speedLerp = (2f / resTotal) / 1f;
        CalculateProgress();
    }
    /// <summary>
    /// Red-bar fill: one minus the share still left. Right after CalculateResArea, resMax equals
    /// resTotal, so lerpX is 1 and nowLerp is 0.
    /// </summary>
    private void CalculateProgress() //подсчет и отобразка красной полоски
    {
        float lerpX = ((resTotal) * 1f) / (resMax * 1f);
        nowLerp = 1f - lerpX;
    }
    #endregion
    #region ресурсы закрытие и передвижение в центр - анимация
    /// <summary>
    /// Closing animation for CloseBonus: fades the icon of the current stage from lit to dark at 3
    /// units per second, then clears its own flag and starts the hide fade.
    /// </summary>
    private void ResPanelClosed()
    {
        // Set when the current icon reaches 0; ends this animation after this frame.
        bool disappeared = false; //bool знак для отключения цикла анимации
        bool disActive = false; //needs to remove the resource
        switch (phase)
        {
            case 1:
                switch (level)
                {
                    case 1: //level == 1
                        // Three units per second, so a full 1-to-0 sweep takes about a third of a
                        // second.
                        resTime[0] -= Time.deltaTime * 3;//0.33f / сек
                        if (resTime[0] <= 0)
                        {
                            disappeared = true;
                            disActive = true;
                        }
                        break;
                }
                // Keeps each value inside 0–1 so FadeAnimation always gets a valid alpha, even
                // after an overshooting frame.
                resTime[0] = Mathf.Clamp01(resTime[0]);
                break;
            case 2:
                switch (level)
                {
                    case 1: //level == 1
                        resTime[0] -= Time.deltaTime * 3;
                        if (resTime[0] <= 0)
                        {
                            disappeared = true;
                            disActive = true;
                        }
                        break;
                    case 2: //level == 2
                        resTime[0] += Time.deltaTime * 3;
                        resTime[1] -= Time.deltaTime * 3;
                        if (resTime[1] <= 0)
                        {
                            disappeared = true;
                            disActive = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                break;
            case 3:
                switch (level)
                {
                    case 1: //level == 1
                        resTime[0] -= Time.deltaTime * 3;
                        if (resTime[0] <= 0)
                        {
                            disappeared = true;
                            disActive = true;
                        }
                        break;
                    case 2: //level == 2
                        resTime[0] += Time.deltaTime * 3;
                        resTime[1] -= Time.deltaTime * 3;
                        if (resTime[1] <= 0)
                        {
                            disappeared = true;
                            disActive = true;
                        }
                        break;
                    case 3: //level == 3
                        resTime[1] += Time.deltaTime * 3;
                        resTime[2] -= Time.deltaTime * 3;
                        if (resTime[2] <= 0)
                        {
                            disappeared = true;
                            disActive = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                resTime[2] = Mathf.Clamp01(resTime[2]);
                break;
        }
        // Only the icon of the current stage is redrawn.
        switch (phase)
        {
            case 1: //1 шаг
            default:
                switch (level)
                {
                    case 1: //level == 1
                        FadeAnimation(0, resTime[0]);
                        break;
                }
                break;
            case 2: //2 шага
                switch (level)
                {
                    case 1: //level == 1
                        FadeAnimation(0, resTime[0]);
                        break;
                    case 2: //level == 2
                        FadeAnimation(1, resTime[1]);
                        break;
                }
                break;
            case 3: //3 шага
                switch (level)
                {
                    case 1: //level == 1
                        FadeAnimation(0, resTime[0]);
                        break;
                    case 2: //level == 2
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 3: //level == 3
                        FadeAnimation(2, resTime[2]);
                        break;
                }
                break;
        }


        // The icon is now fully dark, so Update stops calling this method.
        if (disappeared) //закончили отображение текущего ресурса, скрываем ресурс
        {
            animationResClose = false;
        }
        if (disActive) //необходимо отключить при закрытии
        {
            // Starts the fade-out of the dark pictures; ShowResource then resets the progress bar
            // and skips the prize because bonusGive is false.
            hideResource = true;
        }
    }
    #endregion
    #region ресурсы появление и перемещение - анимация
    /// <summary>
    /// Stage-change animation at 3 units per second. For each phase, level 1 lights the first icon,
    /// each later level dims the previous icon and lights the current one, and level phase + 1 (set
    /// by CompleteBonus) dims the last icon, then starts the hide fade.
    /// </summary>
    private void ResPanelMovedAnchorCenter()
    {
        bool moved = false; //bool знак для отключения цикла анимации
        bool showResourceOff = false;
        switch (phase)
        {
            case 1:
                switch (level)
                {
                    // Stage 1 of 1: light the only icon.
                    case 1: // phase == 1  //переместили ресурс в центр         1 ресурс уровень 1 
                        resTime[0] += Time.deltaTime * 3;//0.33f / сек
                        if (resTime[0] >= 1)
                            moved = true;
                        break;
                    // Level 2 with one stage is the closing step after CompleteBonus: dim the
                    // icon, then hide.
                    case 2: //phase == 1  //переместили ресурс в центр         2 ресурс  будет доп фаза
                        resTime[0] -= Time.deltaTime * 3;
                        if (resTime[0] <= 0)
                        {
                            moved = true;
                            showResourceOff = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                break;
            case 2:
                switch (level)
                {
                    case 1: // фаза уровня и ресурса 1    //переместили ресурс в центр         1 ресурс  
                        resTime[0] += Time.deltaTime * 3;
                        if (resTime[0] >= 1)
                            moved = true;
                        break;
                    // Stage 2 of 2: dim the first icon while lighting the second; it ends when the
                    // second is fully lit.
                    case 2: // фаза уровня и ресурса 1 и 2// переместили первый в лево, второй ресурс в центр 1 ресурс 
                        resTime[0] -= Time.deltaTime * 3;
                        resTime[1] += Time.deltaTime * 3;
                        if (resTime[1] >= 1)
                            moved = true;
                        break;
                    // Closing step for two stages: the first value rises while the second icon is
                    // dimmed; the hide fade starts when the second reaches 0.
                    case 3: //phase == 2  //левый ресурс в центр, правый скрываем    2 ресурс 
                        resTime[0] += Time.deltaTime * 3;
                        resTime[1] -= Time.deltaTime * 3;
                        if (resTime[1] <= 0)
                        {
                            moved = true;
                            showResourceOff = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                break;
            case 3:
                switch (level)
                {
                    case 1: //phase == 3  // фаза уровня и ресурса 1 // переместили ресурс в центр        1 ресурс
                        resTime[0] += Time.deltaTime * 3;
                        if (resTime[0] >= 1)
                            moved = true;
                        break;
                    case 2: //phase == 3  // фаза уровня и ресурса 1 и 2 // переместили первый в лево, второй в центр 1 ресурс 
                        resTime[0] -= Time.deltaTime * 3;
                        resTime[1] += Time.deltaTime * 3;
                        if (resTime[1] >= 1)
                            moved = true;
                        break;
                    // Stage 3 of 3: dim the second icon while lighting the third.
                    case 3: //phase == 3  // фаза уровня и ресурса 2 и 3 //второй влево передвигаем, третий двигаем к центру 2 ресурс
                        resTime[1] -= Time.deltaTime * 3;
                        resTime[2] += Time.deltaTime * 3;
                        if (resTime[2] >= 1)
                            moved = true;
                        break;
                    // Closing step for three stages: the third icon is dimmed and the hide fade
                    // starts when it reaches 0.
                    case 4: //phase == 3  //3 вставляем в центр, 2 скрываем 3 ресурс
                        resTime[0] += Time.deltaTime * 3;
                        resTime[2] -= Time.deltaTime * 3;
                        if (resTime[2] <= 0)
                        {
                            moved = true;
                            showResourceOff = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                resTime[2] = Mathf.Clamp01(resTime[2]);
                break;
        }
        // Pushes the values above onto the icons. During level 1 the later icons are drawn with
        // values that are still 0, so they show only their dark picture.
        switch (phase)
        {
            case 1: //1 step
            default:
                switch (level)
                {
                    case 1: //1 резурс
                        FadeAnimation(0, resTime[0]);
                        break;
                    case 2: //2 резурс
                        FadeAnimation(0, resTime[0]);
                        break;
                }
                break;
            case 2: //2 steps
                switch (level)
                {
                    case 1: //1 резурс
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 2: //2 резурс
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 3: //3 резурс
                        FadeAnimation(1, resTime[1]);
                        break;
                }
                break;
            case 3: //3 steps
                switch (level)
                {
                    case 1: //1 резурс
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        // Drawn with resTime[1], which is still 0 during level 1, so the third
                        // icon stays fully dark.
                        FadeAnimation(2, resTime[1]);//цвет можно поменять
                        break;
                    case 2: //2 резурс
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 3: //3 резурс
                        FadeAnimation(1, resTime[1]);
                        FadeAnimation(2, resTime[2]);
                        break;
                    case 4: //4 резурс
                        FadeAnimation(2, resTime[2]);
                        break;
                }
                break;
        }


        // The end state has been reached, so Update stops calling this method.
        if (moved) //закончили отображение текущего ресурса
        {
            animationRes = false;
        }
        if (showResourceOff) //необходимо отключить при закрытии
        {
            // Only the closing step sets this; the hide fade that follows pays out the prize when
            // bonusGive is true.
            hideResource = true;
        }
    }

    #endregion
    #region Animation Fade in/off (animationRes) 
    /// <summary>
    /// Cross-fades one icon: the lit picture and the optional item picture get alpha lerp, and the
    /// dark picture gets 1 - lerp, so at 0.25 the dark one shows at 0.75.
    /// </summary>
    private void FadeAnimation(byte IDRes, float lerp)
    {
        bonusMassive[IDRes].picture.color = new Color(1, 1, 1, lerp);
        bonusMassive[IDRes].pictureDark.color = new Color(1, 1, 1, 1 - lerp);
        // Only some icons have an item picture, so the null check lets the others skip it.
        if (bonusMassive[IDRes].item != null)
            bonusMassive[IDRes].item.color = new Color(1, 1, 1, lerp);
    }
    #endregion
}
#endregion
