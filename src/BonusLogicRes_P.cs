/*
 * Runs a bonus round in which one to three resources (dirt, corn, clay) must be gathered in turn,
 * each with its own target, and pays a prize when the round is completed. Setting initBonus makes
 * Update call Init, which draws the resources, targets and prize, lays out the slots and fades
 * them in; at full alpha the first slot's panel slides open. The public NextLevelRes,
 * CompleteBonus and CloseBonus drive the later steps, and static flags on BonusControl_P carry the
 * round's state out. The difficulty hardLevel is kept in PlayerPrefs, grows by 10 per completed
 * round up to 100, and scales the targets and experience.
 */
using UnityEngine;

public class BonusLogicRes_P : MonoBehaviour {

    /// <summary>
    /// Resource the current level asks for, set by CalculateGatherRes from bonusMassive[level - 1];
    /// None after close or completion, and read by Update to choose which counter the update
    /// animation pulses.
    /// </summary>
    public BonusLogicRes_P.Flag NeedRes;
    
    //Полей для збору Ресурсів.
    public byte phase; //Фаза гри - 1; 2; 3
    /// <summary>
    /// Set to 1 by Init; NextLevelRes steps it to the next slot, and CompleteBonus steps it one
    /// past phase, which the panel animation treats as its closing step.
    /// </summary>
    public byte level; //Рівень бонусної гри.

    /// <summary>
    /// Scratch flags used only inside ShortInitStep1: set while drawing the resources, then all
    /// cleared again while filling bonusMassive, so they are false between rounds.
    /// </summary>
    bool resDirtGate;//Прелюстрація Грунта.
    bool resCornGate; //Прелюстрація к початику.
    bool resClayGate; //Прелюстрація для Глини.
    
    /// <summary>
    /// Chosen slots, always in the order dirt, corn, clay whatever order they were drawn in; index
    /// level - 1 is the active slot.
    /// </summary>
    public BonusResource_P[] bonusMassive; //Масив в який будеться запис по кроково бонусного місеця.

    /// <summary>
    /// One open amount per slot, 0 to 1, moved at 3 per second by the panel animations and passed
    /// to FadeAnimation.
    /// </summary>
    public float[] resTime;//Таймер анімації бонусу.

    /// <summary>
    /// Cumulative thresholds on a 1 to 100 roll, filled by ShortInitStep1; with the table Init
    /// passes they are 45, 75 and 100.
    /// </summary>
    byte resDirt; //Ресурс земля.
    byte resCorn; //Ресурс кукурудза.
    byte resClay; //Ресурс глина.

    /// <summary>
    /// Target for each resource in this round, 0 for a resource that got no slot.
    /// </summary>
    public int resDirtNum;// количиство гвинтиків на грунт.
    public int resCornNum;// количиство гвинтиків на кукурудзу.
    public int resClayNum;// количиство гвинтиків на глину.

    /// <summary>
    /// Remaining counts printed on the counters; CounterReset copies the targets into them.
    /// </summary>
    public int resDirtNumOst;// высталяеться остальное кол-во гвинтиків на грунт.
    public int resCornNumOst;// высталяеться остальное кол-во гвинтиків на кукурудзу.
    public int resClayNumOst;// высталяеться остальное кол-во гвинтиків на глину.

    public int hardLevel; //Рівень складності.
    /// <summary>
    /// Targets weighted for the prize, corn and clay counting double: dirt 50 and corn 70 give 50 +
    /// 140 = 190.
    /// </summary>
    public int factorBonus; //Фактор бунусу в розрахунках призів
    /// <summary>
    /// Remaining total across all resources; CalculateProgress compares it with resMax to fill the
    /// progress bar.
    /// </summary>
    public int resTotal; //Общее количество нужных грани для збору.
    /// <summary>
    /// Starting total; at least 50 after Init, because every slot gets a target of 50 or more, so
    /// the progress division has a non-zero divisor.
    /// </summary>
    public int resMax; //Общее количество нужных грани для збору.

    public BonusResource_P dirt; //Скриен Бонусного Ресурсу Грунта.
    public BonusResource_P corn; //Скриен Бонусного Ресурсу Кукурузы.
    public BonusResource_P clay; //Скриен Бонусного Ресурсу Глины.

    /// <summary>
    /// While true, Update fades all slot pictures in; cleared when alpha reaches 1.
    /// </summary>
    bool showResource; //Включить відображення Бонусу.
    /// <summary>
    /// Shared alpha for all slot pictures, kept in 0..1 and changed by one per second.
    /// </summary>
    float timerShow; //Таймер прозорости об'екта.

    /// <summary>
    /// While true, Update fades the pictures out; set when a panel animation finishes its closing
    /// step.
    /// </summary>
    bool hideResource; //Ховає Бонусний Ресурс.

    bool animationRes; //включає анімацію появи Бонсного Ресурсу.
    bool animationResClose; //включає анімацію заховування Бонсного Ресурсу.

    /// <summary>
    /// Set from outside to start a round; Update runs Init once on the next frame and clears it.
    /// </summary>
    public bool initBonus; //ініциалізіруе весь бонус.
    /// <summary>
    /// Set on close or completion; Update then waits timeDelay seconds and raises
    /// BonusControl_P.setBonus.
    /// </summary>
    bool restartBonus; //Перезапускає Бонусну гру.

    public PriseCreated_P priseCreated; //Суб бонус обчислення.
    /// <summary>
    /// True only after CompleteBonus; when the fade-out reaches zero alpha it decides whether the
    /// prize is handed over.
    /// </summary>
    bool bonusGive; //За слідкуе по за вчасній активації бонусу по видачі призу.

    public float prewLerp; //Попереднє положення Лерпа.
    /// <summary>
    /// Progress fraction 0..1 from CalculateProgress; reset to 0 by CounterReset and at the end of
    /// a fade-out.
    /// </summary>
    public float nowLerp; //Рауточне положення Лерпа.
    /// <summary>
    /// Set to 2 divided by the starting total, e.g. 0.02 for a total of 100.
    /// </summary>
    public float speedLerp; //Швидкість руху Лерпа.

    /// <summary>
    /// While true, Update runs AnimationRes each frame until timer reaches 1; currentText is the
    /// counter being pulsed.
    /// </summary>
    bool animationUpdate; //Анімація обновлення бонусно Ресурсу.
    float timer; //Таймер.
    TextMesh currentText; //Текущий елемент на поновлення.

    public AnimationCurve jellyAnim; //Кренвая анімації Лівел Апу.
    /// <summary>
    /// Set from outside to pulse the counter of the resource in NeedRes; Update turns it into
    /// animationUpdate on the next frame.
    /// </summary>
    public bool animationUpdateStart; //Запускає анімацію обновлення Лвл Ап.

    float timeDelay = 5; //Час через которий встановлюється Бонус.

    /// <summary>
    /// Experience reward set in Init from hardLevel: 50 gives ceil(4.5) = 5, then (5 + 1) / 2 = 3;
    /// 100 gives 5; 0 gives 0.5, which the byte cast truncates to 0.
    /// </summary>
    byte addExp; // Добавочный Экспириенс.

    void Awake()
    {
       
    }
    /// <summary>
    /// Builds a new round; the order matters, because ShortInitStep2Res reads phase and
    /// bonusMassive from step 1, and step 3 needs all three targets to price the prize.
    /// </summary>
    void Init()
    {
        //Выгружаем рівень ощскладності поля бонусов.
        hardLevel = PlayerPrefs.GetInt("HardLevelPoleRes");

        //Фомирует опыт.
        addExp = (byte)((Mathf.CeilToInt(hardLevel / 100f * 9f) + 1) / 2f);
        
        //ініціалізация коректівних для розпаделення по кількасних фаз.
        byte[] tempData = new byte[7] { 45, 30, 25, 0, 0, 0, 0 };
        
        // Weights 45, 30 and 25 become cumulative thresholds in ShortInitStep1; only the first
        // three entries are read.
        ShortInitStep1(tempData);//Початкова ініциалізація;

        // Each is overwritten below by ShortInitStep2Res, which yields 0 for a resource without a
        // slot.
        resDirtNum = 0; //Кількість пак ресурсу земді.
        resCornNum = 0; //Кількість пак ресурсу кукурузи.
        resClayNum = 0; //Кількість пак ресурсу глини.

        //Кольчевий результат за кількість пак ресурсу Грунта.
        int[] countData = new int[10] { 50, 75, 100, 125, 150, 200, 250, 300, 350, 400 };
        // Each table lists ten targets in rising order; difficulty decides how far up the table
        // the random pick may reach.
        resDirtNum = ShortInitStep2Res(dirt, countData);

        //Кольчевий результат за кількість пак ресурсу кукурузи.
        countData = new int[10] { 50, 70, 90, 105, 120, 135, 150, 190, 225, 265 };
        resCornNum = ShortInitStep2Res(corn, countData);

       //Кольчевий результат за кількість пак ресурсу глини.
        countData = new int[10] { 65, 85, 105, 130, 150, 175, 195, 225, 265, 300 };
        resClayNum = ShortInitStep2Res(clay, countData);

        ShortInitStep3();
    }

    /// <summary>
    /// Draws which resources take part, without repeats, and fills bonusMassive and a zeroed
    /// resTime for them.
    /// </summary>
    void ShortInitStep1(byte[] resChance)
    {
        //Вибірка фази гри
        phase = (byte)Random.Range(1, 4); //Колічество фаз в бонусі.


        //Заносим данні доступовогорівня над шансам.
        resDirt = resChance[0]; 
        // Thresholds accumulate: dirt up to 45, corn up to 75, clay up to 100.
        resCorn = (byte)(resChance[1] + resDirt);
        resClay = (byte)(resChance[2] + resCorn);

        //Цикл вибірки активних фаз.
        for (int i = 0; i < phase; i++)
        {
           
            // One roll per pick; a roll in a band already taken drops through to the next untaken
            // band above it, so a roll of 30 with dirt taken picks corn.
            int resMake = Random.Range(1, 101);
            if (resMake <= resDirt && resDirtGate == false)
            {
                resDirtGate = true;
            }
            else if (resMake <= resCorn && resCornGate == false)
            {
                resCornGate = true;
            }
            else if (resMake <= resClay && resClayGate == false)
            {
                resClayGate = true;
            }
            else
            {
                // No untaken band at or above the roll, e.g. 90 with clay taken: the same pick is
                // retried, so exactly phase distinct resources end up chosen.
                i--;
            }
        }



        //Массив фазних последовательностей.
        bonusMassive = new BonusResource_P[phase];
        // Zero-filled, so every slot starts closed.
        resTime = new float[phase];

        // Gates are read in the order dirt, corn, clay and cleared as they are used; since exactly
        // phase gates are set, all of them end false.
        for (int i = 0; i < phase; i++)
        {            
            if (resDirtGate == true)
            {
                resDirtGate = false;
                bonusMassive[i] = dirt;
            }
            else if (resCornGate == true)
            {
                resCornGate = false;
                bonusMassive[i] = corn;
            }
            else if (resClayGate == true)
            {
                resClayGate = false;
                bonusMassive[i] = clay;
            }
        }
    }
    /// <summary>
    /// Returns the target for one resource, or 0 if it has no slot; each resource appears at most
    /// once, so at most one draw happens.
    /// </summary>
    int ShortInitStep2Res(BonusResource_P resourse, int[] countRes)
    {
        //Масив вибірки к-сті врожая гвинтів для даного ресурсу.
       
        int numberRes = 0; //Рандомное число вываленое с множества.

        for (int i = 0; i < phase; i++)
        {
            if (bonusMassive[i] == resourse) // Если выпал одинаковий ресурс выполняем вибор рандомного числа.
            {
                // The integer Random.Range excludes its upper bound: hardLevel 50 gives ceil(7) =
                // 7 and picks 1 to 6 (table entries 0 to 5); at 100 the bound is 14, and picks 11
                // to 13 land in default, the first entry.
                switch (Random.Range(1, Mathf.CeilToInt(hardLevel / 100f * 14f)))
                {
                    case 1:
                    default: numberRes = countRes[0];
                        break;
                    case 2:
                        numberRes = countRes[1];
                        break;
                    case 3:
                        numberRes = countRes[2];
                        break;
                    case 4:
                        numberRes = countRes[3];
                        break;
                    case 5:
                        numberRes = countRes[4];
                        break;
                    case 6:
                        numberRes = countRes[5];
                        break;
                    case 7:
                        numberRes = countRes[6];
                        break;
                    case 8:
                        numberRes = countRes[7];
                        break;
                    case 9:
                        numberRes = countRes[8];
                        break;
                    case 10:
                        numberRes = countRes[9];
                        break;
                }
            }
        }

        return numberRes;
    }
    /// <summary>
    /// Finishes Init: the first slot becomes active, the prize is priced from the targets, the
    /// slots are laid out and blanked, counters and progress are reset, then the fade-in starts.
    /// </summary>
    void ShortInitStep3()
    {
        //задаем остатки нужных Ресурсов для ціякй фази.
        resDirtNumOst = resDirtNum;
        resCornNumOst = resCornNum;
        resClayNumOst = resClayNum;

        //Позначення першого шагу бонусу.
        level = 1;

        //Выбирает которий ресурс сей час нужно сопірати.
        CalculateGatherRes(level);

        //Обчисляет рівень ПРИЗУ в бонусній грі.
        factorBonus = resDirtNum + resCornNum * 2 + resClayNum * 2;

        //Калкуліє приз.
        PriseCalculate();


        //Выравнивает Положения фаз респорсу по центру.
        PivotPosition();

        //Подсчет количество нужных гранов для бонусной игры.
        CounterReset();

        //Передает сигнал на відображение Бонуснох гри.
        showResource = true;

        // These flags on BonusControl_P mark the round as running.
        BonusControl_P.BonusGame = true;
        BonusControl_P.calculateTimeBonus = true;
    }
    /// <summary>
    /// Drives the round each frame; the fade, the panel open and the panel close animations each
    /// have their own flag and can run in the same frame.
    /// </summary>
    void Update()
    {
        if (initBonus == true)
        {
            Init(); //Инициализуем бонусну гра.

            initBonus = false;
        }

        //Емфект появи Бонусу.

        if (showResource == true)
        {
            // showResource is checked first, so a fade-out waits until any fade-in has finished.
            ShowResource(true);
        }
        else if (hideResource == true)
        {
            ShowResource(false);
        }
        if (animationRes == true)
        {
            ResPanelMovedAnchorCenter();
        }
        if (animationResClose == true)
        {
            ResPanelClosed();
        }
        //Емфект появи Бонусу.

        if (restartBonus == true)
        {
            // After close or completion, wait 5 seconds, then ask BonusControl_P for the next
            // bonus through setBonus.
            timeDelay -= Time.deltaTime;
            if (timeDelay <= 0)
            {
                timeDelay = 5;
                restartBonus = false;
                BonusControl_P.setBonus = true;
            }
        }

        //Запуск анімаціх обновлення бонусу.
        if (animationUpdateStart == true)
        {
            // Restarts the pulse from the beginning; with NeedRes None, currentText is left as it
            // was.
            animationUpdateStart = false;
            timer = 0;
            animationUpdate = true;

            switch (NeedRes)
            {
                case Flag.Dirt:
                    currentText = dirt.counter;
                    break;

                case Flag.Corn:
                    currentText = corn.counter;
                    break;

                case Flag.Clay:
                    currentText = clay.counter;
                    break;
            }
        }
        if (animationUpdate == true)
        {
            AnimationRes();
        }
    }
    /// <summary>
    /// Spaces the slots evenly at y = -2.13: one at 0, two at ±0.68, three at -1.4, 0 and 1.4;
    /// PositionCenter then makes each slot transparent so the fade-in starts from nothing.
    /// </summary>
    void PivotPosition()
    {
        switch (phase)
        {
            case 1:
            default:
                bonusMassive[0].transform.localPosition = new Vector3(0, -2.13f, 0);
                bonusMassive[0].PositionCenter();
                break;

            case 2:
                bonusMassive[0].transform.localPosition = new Vector3(-0.68f, -2.13f, 0);
                bonusMassive[0].PositionCenter();
                bonusMassive[1].transform.localPosition = new Vector3(0.68f, -2.13f, 0);
                bonusMassive[1].PositionCenter();
                break;

            case 3:
                bonusMassive[0].transform.localPosition = new Vector3(-1.4f, -2.13f, 0);
                bonusMassive[0].PositionCenter();
                bonusMassive[1].transform.localPosition = new Vector3(0, -2.13f, 0);
                bonusMassive[1].PositionCenter();
                bonusMassive[2].transform.localPosition = new Vector3(1.4f, -2.13f, 0);
                bonusMassive[2].PositionCenter();
                break;
        }
    }

    /// <summary>
    /// Picks one of four prizes at 25% each and scales its amount by factorBonus / 70, rounded up:
    /// factorBonus 140 gives factor 2, so coin 14, clay 28, corn 24, flour 3.
    /// </summary>
    public void PriseCalculate()
    {
        int tempData = Random.Range(1, 101);
        float factorExta = factorBonus / 70f;

        if (tempData <= 25)
        {
            // The prize kind goes into the static PriseCreated_P.NeedRes, which
            // CreateCollectionRes reads when paying out.
            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Coin;
            priseCreated.cost = Mathf.CeilToInt(7f * factorExta);
        }
        else if (tempData <= 50)
        {
            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Clay;
            priseCreated.cost = Mathf.CeilToInt(14f * factorExta);
        }
        else if (tempData <= 75)
        {
            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Corn;
            priseCreated.cost = Mathf.CeilToInt(12f * factorExta);
        }
        else
        {
            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Flour;
            priseCreated.cost = Mathf.CeilToInt(1.5f * factorExta);
        }


        priseCreated.exp = addExp;
    }
    /// <summary>
    /// Prints the remaining counts, 0 for resources not in this round, then refreshes the progress
    /// fraction.
    /// </summary>
    public void CounterCalculate()
    {
        dirt.counter.text = string.Empty + resDirtNumOst;
        corn.counter.text = string.Empty + resCornNumOst;
        clay.counter.text = string.Empty + resClayNumOst;

        CalculateProgress(); //Запускает счет лерпу.
    }
    void CalculateProgress()
    {
        // Progress is the share already gathered: resMax 200 and resTotal 150 give nowLerp = 1 -
        // 0.75 = 0.25.
        float nanLerp = resTotal * 1f / (resMax * 1f);

        nowLerp = 1f - nanLerp;
    }

    /// <summary>
    /// Ends the round without a prize: ResPanelClosed folds the active panel, then the fade-out
    /// runs with bonusGive false, so GiveBonus is skipped.
    /// </summary>
    public void CloseBonus()
    {
        NeedRes = Flag.None;
        bonusGive = false;
        animationResClose = true;
        restartBonus = true;
    }

    /// <summary>
    /// Ends the round with a prize: bonusGive makes the fade-out call GiveBonus, and level goes one
    /// past the last slot so ResPanelMovedAnchorCenter runs its closing step.
    /// </summary>
    public void CompleteBonus()
    {
        NeedRes = Flag.None;
        BonusControl_P.BonusGame = false;
        BonusControl_P.showHelpVopros = true;
        bonusGive = true;
        animationRes = true;
        restartBonus = true;

        level++; //Якщо бонус по пройшла сама повністю збільшує поріг ПРИЗУ.    

        priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);

        //Меняем ранг сложности.
        hardLevel += 10;
        // Difficulty rises by 10 per completed round, capped at 100, and is saved so the next Init
        // reads it.
        if (hardLevel >= 100)
        {
            hardLevel = 100;
        } 
        PlayerPrefs.SetInt("HardLevelPoleRes",  hardLevel);
    }
    /// <summary>
    /// Restores the remaining counts and totals to the targets, zeroes progress and reprints the
    /// counters.
    /// </summary>
    public void CounterReset()
    {
        resDirtNumOst = resDirtNum;
        resCornNumOst = resCornNum;
        resClayNumOst = resClayNum;

        resTotal = resDirtNum + resCornNum + resClayNum;
        resMax = resTotal;

        prewLerp = 0;
        nowLerp = 0;
        // resTotal is at least 50 here, so this division has a non-zero divisor.
        speedLerp = 2f / resTotal;

        CounterCalculate();
    }

    /// <summary>
    /// Maps the slot at level - 1 to a Flag; level must be 1 to phase, or the index falls outside
    /// bonusMassive.
    /// </summary>
    void CalculateGatherRes(byte level)
    {
        if (bonusMassive[level - 1] == dirt)
        {
            NeedRes = Flag.Dirt;
        }
        else if (bonusMassive[level - 1] == corn)
        {
            NeedRes = Flag.Corn;
        }
        else if (bonusMassive[level - 1] == clay)
        {
            NeedRes = Flag.Clay;
        }
    }
    /// <summary>
    /// Fades every slot picture together at one unit of alpha per second and acts when alpha
    /// reaches either end.
    /// </summary>
    void ShowResource(bool showOrHideRes)
    {
        if (showOrHideRes)
        {
            //Просування альпхи.
            timerShow += Time.deltaTime;
        }
        else
        {
            timerShow -= Time.deltaTime;
        }
        // Clamp01 returns exactly 0 or 1 at the ends, so the equality checks below can fire.
        timerShow = Mathf.Clamp01(timerShow);

        for (int i = 0; i < phase; i++)
        {	//Шифр толости картінки.
            bonusMassive[i].picture.color = new Color(1, 1, 1, timerShow);
        }

        // Fade-out done: stop fading, pay the prize if the round was completed, and reset the
        // progress bar and fractions.
        if (timerShow == 0) // Якщо показ бонуса при вимкнутому Положення.
        {
            hideResource = false;

            if (bonusGive == true) //Якщо бонус завершиився вдало.
            {
                priseCreated.GiveBonus();
            }

            //Обнуляет прогрес бар.
            BonusControl_P.ResetProgressBar = true;
            prewLerp = 0;
            nowLerp = 0;
        }
        else if (timerShow == 1) // Якщо показ бонуса при ввімкнутому Положення.
        {
            // Fade-in done: start sliding the first panel open and switch on its plane and
            // counter.
            showResource = false;
            animationRes = true;

            bonusMassive[0].ShowInfo();
        }
    }
    /// <summary>
    /// Animation for CloseBonus: at the current level the active slot's resTime falls to 0 at 3 per
    /// second while the previous slot's rises back; when it reaches 0 the animation stops and the
    /// fade-out is requested.
    /// </summary>
    void ResPanelClosed()
    {
        //Почта абразеться змінная Положення відхилення !!
        bool endShowed = false; //Закінчення показу.
        bool hideRes = false; // Статичне приховане.

        // First switch moves the resTime values; the second applies positions and panel openness
        // from them.
        switch (phase)
        {
            case 1:
                switch (level)
                {
                    case 1:
                        resTime[0] -= Time.deltaTime * 3;
                        if (resTime[0] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;
                }
                // Clamping keeps resTime in 0..1, so positions stop at their end points.
                resTime[0] = Mathf.Clamp01(resTime[0]);
                break;

            case 2:
                switch (level)
                {
                    case 1:
                        resTime[0] -= Time.deltaTime * 3f;
                        if (resTime[0] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;

                    case 2:
                        resTime[0] += Time.deltaTime * 3f;
                        resTime[1] -= Time.deltaTime * 3f;
                        if (resTime[1] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                break;

            case 3:
                switch (level)
                {
                    case 1:
                        resTime[0] -= Time.deltaTime * 3;
                        if (resTime[0] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;

                    case 2:
                        resTime[0] += Time.deltaTime * 3;
                        resTime[1] -= Time.deltaTime * 3;
                        if (resTime[1] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;

                    case 3:
                        resTime[1] += Time.deltaTime * 3;
                        resTime[2] -= Time.deltaTime * 3;
                        if (resTime[2] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                resTime[2] = Mathf.Clamp01(resTime[2]);
                break;
        }
        // Positions are linear in resTime, with a separate start point and span for each phase and
        // level.
        switch (phase)
        {
            case 1:
            default:
                switch (level)
                {
                    case 1:
                        FadeAnimation(0, resTime[0]);
                        break;
                }
                break;

            case 2:
                switch (level)
                {
                    case 1:
                        // With two slots, these formulas match those of ResPanelMovedAnchorCenter,
                        // so closing retraces the same movement.
                        bonusMassive[0].transform.localPosition = new Vector3(-0.68f + (resTime[0] * 0.04f), -2.13f, 0);
                        FadeAnimation(0, resTime[0]);
                        bonusMassive[1].transform.localPosition = new Vector3(0.68f + (resTime[0] * 0.37f), -2.13f, 0);
                        break;

                    case 2:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.05f + (resTime[0] * 0.37f), -2.13f, 0);
                        bonusMassive[1].transform.localPosition = new Vector3(0.64f + (resTime[0] * 0.04f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        break;
                }
                break;

            case 3:
                switch (level)
                {
                    case 1:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.4f + (resTime[0] * 0.15f), -2.13f, 0);
                        FadeAnimation(0, resTime[0]);
                        bonusMassive[1].transform.localPosition = new Vector3(0 + (resTime[0] * 0.37f), -2.13f, 0);
                        bonusMassive[2].transform.localPosition = new Vector3(1.4f + (resTime[0] * 0.17f), -2.13f, 0);
                        break;

                    case 2:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.55f + (resTime[0] * 0.15f), -2.13f, 0);
                        bonusMassive[1].transform.localPosition = new Vector3(-0.04f + (resTime[0] * 0.04f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        bonusMassive[2].transform.localPosition = new Vector3(1.57f - (resTime[0] * 0.17f), -2.13f, 0);
                        break;

                    case 3:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.55f + (resTime[1] * 0.15f), -2.13f, 0);
                        bonusMassive[1].transform.localPosition = new Vector3(-0.31f + (resTime[1] * 0.31f), -2.13f, 0);
                        bonusMassive[2].transform.localPosition = new Vector3(1.21f + (resTime[1] * 0.19f), -2.13f, 0);
                        FadeAnimation(2, resTime[2]);
                        break;
                }
                break;
        }
        if (endShowed == true)
        {
            animationResClose = false;
        }
        if (hideRes == true)
        {
            hideResource = true;
        }
    }
    /// <summary>
    /// Slide animation per level: level k opens slot k - 1 (its resTime rises to 1) and folds the
    /// one before; level phase + 1, reached only through CompleteBonus, folds the last slot and
    /// then requests the fade-out. Each step takes about a third of a second.
    /// </summary>
    void ResPanelMovedAnchorCenter()
    {
        //Почта абразеться змінная Положення відхилення !!
        bool endShowed = false; //Закінчення показу.
        bool hideRes = false; // Статичне приховане.
        switch (phase)
        {
            case 1:
                switch (level)
                {
                    case 1:
                        resTime[0] += Time.deltaTime * 3;
                        // An opening step ends at 1 without hiding, so the round goes on.
                        if (resTime[0] >= 1)
                        {
                            endShowed = true;
                        }
                        break;

                    case 2:
                        resTime[0] -= Time.deltaTime * 3;
                        if (resTime[0] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                break;

            case 2:
                switch (level)
                {
                    case 1:
                        resTime[0] += Time.deltaTime * 3f;
                        if (resTime[0] >= 1)
                        {
                            endShowed = true;
                        }
                        break;

                    case 2:
                        resTime[0] -= Time.deltaTime * 3f;
                        resTime[1] += Time.deltaTime * 3f;
                        if (resTime[1] >= 1)
                        {
                            endShowed = true;
                        }
                        break;

                    case 3:
                        resTime[0] += Time.deltaTime * 3f;
                        resTime[1] -= Time.deltaTime * 3f;
                        if (resTime[1] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                break;

            case 3:
                switch (level)
                {
                    case 1:
                        resTime[0] += Time.deltaTime * 3;
                        if (resTime[0] >= 1)
                        {
                            endShowed = true;
                        }
                        break;

                    case 2:
                        resTime[0] -= Time.deltaTime * 3;
                        resTime[1] += Time.deltaTime * 3;
                        if (resTime[1] >= 1)
                        {
                            endShowed = true;
                        }
                        break;

                    case 3:
                        resTime[1] -= Time.deltaTime * 3;
                        resTime[2] += Time.deltaTime * 3;
                        if (resTime[2] >= 1)
                        {
                            endShowed = true;
                        }
                        break;

                    case 4:
                        resTime[0] += Time.deltaTime * 3;
                        resTime[2] -= Time.deltaTime * 3;
                        if (resTime[2] <= 0)
                        {
                            endShowed = true;
                            hideRes = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                resTime[2] = Mathf.Clamp01(resTime[2]);
                break;
        }

        switch (phase)
        {
            case 1:
            default:
                switch (level)
                {
                    case 1:
                        FadeAnimation(0, resTime[0]);
                        break;

                    case 2:
                        FadeAnimation(0, resTime[0]);
                        break;
                }
                break;

            case 2:
                switch (level)
                {
                    case 1:
                        // Two slots at level 1: as resTime[0] goes from 0 to 1, slot 0 moves from
                        // -0.68 to -0.64 and slot 1 from 0.68 to 1.05, making room for slot 0's
                        // opened panel.
                        bonusMassive[0].transform.localPosition = new Vector3(-0.68f + (resTime[0] * 0.04f), -2.13f, 0);
                        FadeAnimation(0, resTime[0]);
                        bonusMassive[1].transform.localPosition = new Vector3(0.68f + (resTime[0] * 0.37f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        break;

                    case 2:
                        // Two slots at level 2: as resTime[1] rises, slot 0 moves from -0.64 to
                        // -1.05 and slot 1 from 0.94 to 0.64 while its panel opens.
                        bonusMassive[0].transform.localPosition = new Vector3(-0.64f - (resTime[1] * 0.41f), -2.13f, 0);
                        FadeAnimation(0, resTime[0]);
                        bonusMassive[1].transform.localPosition = new Vector3(0.94f - (resTime[1] * 0.3f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        break;

                    case 3:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.05f + (resTime[0] * 0.37f), -2.13f, 0);
                        bonusMassive[1].transform.localPosition = new Vector3(0.64f + (resTime[0] * 0.04f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        break;
                }
                break;

            case 3:
                switch (level)
                {
                    case 1:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.4f + (resTime[0] * 0.15f), -2.13f, 0);
                        FadeAnimation(0, resTime[0]);
                        bonusMassive[1].transform.localPosition = new Vector3(0 + (resTime[0] * 0.37f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        bonusMassive[2].transform.localPosition = new Vector3(1.4f + (resTime[0] * 0.17f), -2.13f, 0);
                        FadeAnimation(2, resTime[1]);
                        break;

                    case 2:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.25f - (resTime[1] * 0.30f), -2.13f, 0);
                        FadeAnimation(0, resTime[0]);
                        bonusMassive[1].transform.localPosition = new Vector3(0.37f - (resTime[1] * 0.41f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        break;

                    case 3:
                        bonusMassive[1].transform.localPosition = new Vector3(-0.04f - (resTime[2] * 0.27f), -2.13f, 0);
                        FadeAnimation(1, resTime[1]);
                        bonusMassive[2].transform.localPosition = new Vector3(1.57f - (resTime[2] * 0.36f), -2.13f, 0);
                        FadeAnimation(2, resTime[2]);
                        break;

                    case 4:
                        bonusMassive[0].transform.localPosition = new Vector3(-1.55f + (resTime[0] * 0.15f), -2.13f, 0);
                        bonusMassive[1].transform.localPosition = new Vector3(-0.31f + (resTime[0] * 0.31f), -2.13f, 0);
                        bonusMassive[2].transform.localPosition = new Vector3(1.21f + (resTime[0] * 0.19f), -2.13f, 0);
                        FadeAnimation(2, resTime[2]);
                        break;
                }
                break;
        }

        // endShowed stops this animation; hideRes also hands over to the fade-out in Update.
        if (endShowed == true)
        {
            animationRes = false;
        }
        if (hideRes == true)
        {
            hideResource = true;
        }
    }
    /// <summary>
    /// Opens a slot's info panel by lerp from 0 to 1: the picture moves left up to 0.19, the plane
    /// and counter move right up to 0.27 and 0.3, the plane widens from zero width, and both fade
    /// in; at 1 the counter rests at (0.3, -0.085), the base position AnimationRes uses.
    /// </summary>
    void FadeAnimation(byte IDRes, float lerp)
    {
        bonusMassive[IDRes].picture.transform.localPosition = new Vector3(-((0.19f * lerp)), 0, 0);
        bonusMassive[IDRes].plane.transform.localPosition = new Vector3((0.27f * lerp), -0.02f, 0);
        bonusMassive[IDRes].counter.transform.localPosition = new Vector3(0.3f * lerp, -0.085f, 0);

        bonusMassive[IDRes].plane.transform.localScale = new Vector3(lerp, 1, 1);

        // Counter keeps a fixed warm tint; only its alpha follows lerp.
        bonusMassive[IDRes].counter.color = new Color(1, 0.89f, 0.58f, lerp);
        bonusMassive[IDRes].plane.color = new Color(1, 1, 1, lerp);
    }

    /// <summary>
    /// Moves to the next slot; level must stay within phase here, because CalculateGatherRes
    /// indexes bonusMassive[level - 1].
    /// </summary>
    public void NextLevelRes()
    {
        level++;
        CalculateGatherRes(level);
        animationRes = true;
    }
    /// <summary>
    /// Pulses the counter over about 0.29 s at 3.5 per second: the curve value v scales the text to
    /// 1 + v and lowers it by v / 17.25, e.g. v = 0.345 gives scale 1.345 and y = -0.105.
    /// </summary>
    public void AnimationRes()
    {
        if (currentText != null)
        {
            timer += Time.deltaTime * 3.5f; //Время общее изменить и позици.
            if (timer > 1)
            {
                timer = 1;
            }

            float Value = jellyAnim.Evaluate(timer);
            float PositionValue = Value / 17.25f;

            currentText.transform.localScale = new Vector3((Value) + 1, (Value) + 1, 1);
            currentText.transform.localPosition = new Vector3(0.3f, -0.085f - PositionValue, 0);

            if (timer >= 1)
            {
                animationUpdate = false;
                currentText = null;
            }
        }
    }

    /// <summary>
    /// None means no resource is wanted, as after a close or completion.
    /// </summary>
    public enum Flag
    {
        None,
        Dirt,
        Corn,
        Clay
    }
}
