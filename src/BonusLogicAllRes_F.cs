using UnityEngine;
using UnityEngine.UI;

/* Логика Бонуса! Все ресурсы. Поп-ап панель, отображающая 
все три ресурса на одном экране. Их фаза колеблится в 
диаметре от одного до трех, смотря что выпадет. 
*/
public class BonusLogicAllRes_F : MonoBehaviour
{
    /// <summary>
    /// Values other than None name the tile kind the current phase asks the player to clear. None
    /// means no phase is waiting to be checked.
    /// </summary>
    public enum Flag : int { None, Grass, Log, Eat };
    public Flag NeedRes;
    public byte phase; // Сколько будет показано ресурсов
    public byte level; // На каком уровне фазы мы находимся
    private bool resGrassGate;
    private bool resLogGate;
    private bool resEatGate;
    public BonusResource_F[] bonusMassive;
    public float[] resTime;
    private byte resGrass; // Вероятность выпадения ресурса - трава
    private byte resLog; // Вероятность выпадения ресурса - бревно
    private byte resEat; // Вероятность выпадения ресурса - яблоко
    public Match3Logic_F match3Logic; // Получаем данные заполнения карты для создания бонуса.
    public byte resGrassNum; // Количество ресурсов, нужных для завершения бонуса - трава
    public byte resLogNum; // Количество ресурсов, нужных для завершения бонуса - бревно
    public byte resEatNum; // Количество ресурсов, нужных для завершения бонуса - яблоко
    public byte resGrassNumOst; // Остаток ресурсов на карте - трава
    public byte resLogNumOst; // Остаток ресурсов на карте - бревно
    public byte resEatNumOst; // Остаток ресурсов на карте - яблоко
    public int cellNumGrass; // Количество ячеек с ресурсами на поле - Трава
    public int cellNumLog; // Количество ячеек с ресурсами на поле - Бревно
    public int cellNumEat; // Количество ячеек с ресурсами на поле - Яблоко
    public int hardLevel; // Фактор сложности карты для расчета сложности бонуса.
    public int factorBonus; // Фактор Бонуса - Высчитывается из количества ячеек каждого ресурса на поле (трава 0.25, бревно 1, яблоко 1.25). Влияет на величину приза.
    public int resTotal; // Сколько ресурсов осталось для наполнения бонусаПрогресс
    public int resMax; // Максимальное количество ресурсов для бонуса - нужен для расчета наполнения шкалы прогресса.
    public BonusResource_F grass;
    public BonusResource_F log;
    public BonusResource_F eat;
    private bool showResource;
    private float timerShow;
    private bool hideResource;
    private bool animationRes;
    private bool animationResClose;
    public bool initBonus;
    private bool restartBonus;
    private float timeDelay = 5.0f;
    public PriseCreated_F priseCreated; // Создаваемый приз
    private bool bonusGive; // Определяет, дается бонус или нет
    // Параметры Шкалы прогресса
    public float prewLerp; // Предыдущий прогресс
    public float nowLerp; // Текущий прогресс
    public float speedLerp; // Скорость прогресса
    private float timerCoolDown = 0.5f; // Временной кулдаун на подсчет остатка сбора.
    private bool coolDownTimer;
    public static bool coolDownCalculateArea = false;

    void Awake()
    {
        // The flag is static, so it survives a scene reload. Clearing it here stops a stale
        // request from starting a recount before the board is rebuilt.
        coolDownCalculateArea = false; // Если этого не прописать, то игра, после перезахода, очень надолго впадает в медитацию
    }

    /// <summary>
    /// The order matters. Step 1 has to fill bonusMassive before step 3 reads it. CalculateResArea
    /// has to count the board before step 3 copies the counts into the targets.
    /// </summary>
    private void Init()
    {
        hardLevel = PlayerPrefs.GetInt("HardLevelForestAllRes");
        // Наполняем массив шансов выпадения каждого из ресурсов
        byte[] resourse = { 40, 30, 30, 0, 0, 0, 0 };
        // Короткая инициализация
        ShortInitStep1(resourse);
        // This fills the *NumOst counts, which ShortInitStep3 copies into the targets.
        CalculateResArea();
        ShortInitStep3();
    }

    private void Update()
    {
        // Инициализация бонуса
        if (initBonus)
        {
            Init();
            initBonus = false;
        }
        // Показать поп-ап бонус
        if (showResource) { ShowResource(true); }
        else if (hideResource) { ShowResource(false); }
        // Анимация перемещения
        if (animationRes) { ResPanelMovedAnchorCenter(); }
        if (animationResClose) { ResPanelClosed(); }
        // перезапустить бонус
        if (restartBonus)
        {
            // Counts the 5 second pause before the bonus controller is asked for a new bonus.
            timeDelay -= Time.deltaTime;
            if (timeDelay <= 0)
            {
                timeDelay = 5;
                restartBonus = false;
                BonusControl_F.setBonus = true;
            }
        }
        // Вычисляем остаток для победы
        if (coolDownCalculateArea)
        {
            // Another script sets this static request. It is turned into a local 0.5 s timer, so a
            // burst of requests causes one board recount.
            coolDownCalculateArea = false;
            coolDownTimer = true;
            timerCoolDown = 0.5f;
        }
        if (coolDownTimer)
        {
            // If the bonus game ends while the timer runs, the pending recount is dropped and no
            // phase can finish.
            if (BonusControl_F.BonusGame)
            {
                timerCoolDown -= Time.deltaTime; // Кулдаун. Раз 0.5 секунд вычисляем остаток от количества ресурсов для окончания бонуса.
                if (timerCoolDown <= 0)
                {
                    coolDownTimer = false;
                    CalculateResArea();
                    switch (NeedRes)
                    {
                        case Flag.Grass:
                            if (resGrassNumOst == 0)
                            {
                                // Example: with phase 3 and level 2 done, the bar target is 2/3
                                // and the step is 1/3.
                                nowLerp = level * 1.0f / (phase * 1.0f);
                                speedLerp = 1.0f / (phase * 1.0f);
                                // level is 1 based. The bonus completes when the last phase is
                                // cleared, and otherwise moves on to the next phase.
                                if (level == phase) { CompleteBonus(); }
                                else { NextLevelRes(); }
                            }
                            break;
                        case Flag.Log:
                            if (resLogNumOst == 0)
                            {
                                nowLerp = level * 1.0f / (phase * 1.0f);
                                speedLerp = 1.0f / (phase * 1.0f);
                                if (level == phase) { CompleteBonus(); }
                                else { NextLevelRes(); }
                            }
                            break;
                        case Flag.Eat:
                            if (resEatNumOst == 0)
                            {
                                nowLerp = level * 1.0f / (phase * 1.0f);
                                speedLerp = 1.0f / (phase * 1.0f);
                                if (level == phase) { CompleteBonus(); }
                                else { NextLevelRes(); }
                            }
                            break;
                    }
                }
            }
            else { coolDownTimer = false; }
        }
    }

    /* Завершение бонуса
     */
    public void CloseBonus()
    {
        bonusGive = false; // требуется для завершения бонуса
        NeedRes = Flag.None; // Требуется, чтобы его не ставили в очередь
        animationResClose = true; // Анимация завершения бонуса - не дали приз!
        restartBonus = true;
    }
    public void CompleteBonus() // Завершение бонуса, сдача бонуса игроку
    {
        // Example: 8 grass, 4 log and 4 apple cells give 2 + 4 + 5 = 11. The value is cut toward
        // zero when cast to int.
        factorBonus = (int)(cellNumGrass * 0.25f + cellNumLog + cellNumEat * 1.25f); // Рассчитываем фактор бонуса - чем он выше, тем выше награда.
        PriseCalculate();
        NeedRes = Flag.None; // Требуется, чтобы его не ставили в очередь
        // настраиваем BonusControl
        BonusControl_F.BonusGame = false;
        BonusControl_F.showHelpVopros = true;
        // Показываем анимацию 
        bonusGive = true; // требуется для начисления бонуса
        animationRes = true; // Анимация завершения бонуса
        restartBonus = true; // Перезапуск бонуса через 5 секунд. 
        // This pushes level past phase. The move animation handles that value as the closing step,
        // case 2 for one phase and case 4 for three.
        level++; // Двигаем до последней точки.
        // Добавляем прогресс Вопросам и наградам зарплата
        priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);
        // Добавляем хардКсп
        hardLevel += 7; // Добавляем фактор сложности для создания следующих уровней бонуса
        // Difficulty grows by 7 for each completed bonus and is capped at 63. The value is saved
        // under its own key.
        if (hardLevel >= 63) { hardLevel = 63; }
        PlayerPrefs.SetInt("HardLevelForestAllRes", hardLevel);
    }
    public void NextLevelRes() // Переход на следующий уровень
    {
        level++; // Двигаем до последней точки.
        CalculateGatherRes(level); // Вычисляем нужный ресурс для перехода
        animationRes = true;
    }

    /* Активация Поп-АП меню
     */
    // Показать, спрятать бонус поп-ап панель!
    private void ShowResource(bool showOrHideRes)
    {
        // Анимация показа скрытия
        if (showOrHideRes) { timerShow += Time.deltaTime; }
        else { timerShow -= Time.deltaTime; }
        // timerShow stays within 0 to 1. That makes the exact == 0 and == 1 checks below able to
        // end the fade.
        timerShow = Mathf.Clamp01(timerShow);
        for (int i = 0; i < phase; i++)
        {
            bonusMassive[i].pictureDark.color = new Color(1.0f, 1.0f, 1.0f, timerShow);
        }
        if (timerShow == 0.0f) // Анимация спрятывания закончена, скрываем бонус и даем приз
        {
            hideResource = false;
            // A prize is given only when the bonus was completed, not when it was closed.
            if (bonusGive) { priseCreated.GiveBonus(); } // Если бонус закончен - то даем его!
            // Сбрасываем счетчики шкалы прогресса бонуса
            BonusControl_F.ResetProgressBar = true;
            prewLerp = 0;
            nowLerp = 0;
        }
        else if (timerShow == 1.0f) { showResource = false; animationRes = true; }
    }

    // Вычисляем область доступных для бонуса ресурсов!
    private void CalculateResArea()
    {
        // Обнуляем остаток
        resGrassNumOst = 0;
        resLogNumOst = 0;
        resEatNumOst = 0;
        byte cellNumb = 0;
        // The board is read as a fixed 6 x 6 grid. cellLine and cellSaveMassive must each hold at
        // least 6 entries.
        for (int i = 0; i < 6; i++) // Высчитываем площадь доступной для окончания бонуса.
        {
            for (int a = 0; a < 6; a++)
            {
                // Получаем IDCell ячейки на карте!
                cellNumb = (byte)match3Logic.cellLine[i].cellSaveMassive[a].IDcell;
                // Only IDs 0, 1 and 3 are counted, as grass, log and apple. Every other ID is
                // ignored.
                switch (cellNumb)
                {
                    case 0:
                        // The counts are bytes. A full 36 cell board stays well below the wrap at
                        // 255.
                        resGrassNumOst += 1;
                        break;
                    case 1:
                        resLogNumOst += 1;
                        break;
                    case 3:
                        resEatNumOst += 1;
                        break;
                }
            }
        }
        // Запишем номер максимального ресурса заодно
        if (resGrassNum < resGrassNumOst) { resGrassNum = resGrassNumOst; }
        if (resLogNum < resLogNumOst) { resLogNum = resLogNumOst; }
        if (resEatNum < resEatNumOst) { resEatNum = resEatNumOst; }
        // Вычислим счетчики
        resTotal = resGrassNum + resLogNum + resEatNum;
        resMax = resTotal;
    }

    //==========ИНИЦИАЛИЗАЦИЯ БОНУСА==============
    // Рассчитываем случайным образом количество фаз бонуса - из каких ресурсов он будет состоять
    private void ShortInitStep1(byte[] resChance)
    {
        // Gives 1, 2 or 3 phases, because the upper bound of Random.Range with ints is excluded.
        phase = (byte)Random.Range(1, 4);
        resGrass = resChance[0];
        // This turns the chances into running thresholds. With 40/30/30 a roll of 1 to 40 is
        // grass, 41 to 70 is log and 71 to 100 is apple.
        resLog = (byte)(resChance[1] + resGrass);
        resEat = (byte)(resChance[2] + resLog);
        // Проходим по всему массиву фаз, генерируя каждыму нужный ресурс!
        for (int a = 0; a < phase; a++)
        {
            // Rolls again until it hits a kind not yet picked, so each kind is used at most once.
            // With three kinds and at most three phases the loop always ends.
            while (true)
            {
                int choice = Random.Range(1, 101);
                if (choice <= resGrass && !resGrassGate) // Если трава
                {
                    resGrassGate = true;
                    break; // Конец цикла while
                }
                else if (choice <= resLog && !resLogGate) // Если бревно
                {
                    resLogGate = true;
                    break; // Конец цикла while
                }
                else if (choice <= resEat && !resEatGate) // Если яблоко
                {
                    resEatGate = true;
                    break; // Конец цикла while
                }
            }
        }
        // Инициализируем массив фаз
        bonusMassive = new BonusResource_F[phase];
        resTime = new float[phase];
        // Тыкаем нужные префабы в массив фаз!
        for (int a = 0; a < phase; a++)
        {
            // The slots are filled in the fixed order grass, log, apple. The random part decides
            // which kinds are used, not their order.
            if (resGrassGate) { resGrassGate = false; bonusMassive[a] = grass; }
            else if (resLogGate) { resLogGate = false; bonusMassive[a] = log; }
            else if (resEatGate) { resEatGate = false; bonusMassive[a] = eat; }
        }
    }
    // Присваиваем все параметры и запускаем бонус
    // Шаг 3
    private void ShortInitStep3()
    {
        // Ставим кол-во остатка ресурса
        resGrassNum = resGrassNumOst;
        resLogNum = resLogNumOst;
        resEatNum = resEatNumOst;
        // Задаем уровень на котором мы находимся
        level = 1;
        // Вычисляем нужный ресурс
        CalculateGatherRes(level);
        // Далее задаем местоположения бонусов
        PivotPosition();
        CounterReset();
        // Запускаем бонус
        showResource = true;
        BonusControl_F.BonusGame = true;
        BonusControl_F.calculateTimeBonus = true;
    }
    // Расчет типа ресурса - для встарания его в поле
    private void CalculateGatherRes(byte level)
    {
        // Only the asset reference tells the kinds apart. grass, log and eat must be three
        // different objects.
        if (bonusMassive[level - 1] == grass) { NeedRes = Flag.Grass; }
        else if (bonusMassive[level - 1] == log) { NeedRes = Flag.Log; }
        else if (bonusMassive[level - 1] == eat) { NeedRes = Flag.Eat; }
    }

    // Расчет приза для бонуса - зависит от фактора сложности бонуса!
    public void PriseCalculate()
    {
        int chance = Random.Range(1, 101);
        // Example: a factor of 35 gives forCost 0.5, so the coin prize is ceil(12 × 0.5) = 6.
        float forCost = factorBonus / 70.0f;
        // Each of the four prize kinds has a 25% chance on a roll from 1 to 100.
        if (chance <= 25)
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Coin;
            priseCreated.cost = Mathf.CeilToInt(12.0f * forCost);
        }
        else if (chance <= 50)
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Eat;
            priseCreated.cost = Mathf.CeilToInt(16.0f * forCost);
        }
        else if (chance <= 75)
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Log;
            priseCreated.cost = Mathf.CeilToInt(20.0f * forCost);
        }
        else
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Lumber;
            priseCreated.cost = Mathf.CeilToInt(3.0f * forCost);
        }
        priseCreated.exp = 3;
    }
    // Расположение ресурса по центру экрана - чтобы было хорошо видно!
    private void PivotPosition()
    {
        switch (phase)
        {
            case 1:
                default:
                    bonusMassive[0].transform.localPosition = new Vector3(0.0f, -2.13f, 0.0f);
                    bonusMassive[0].PositionCenter();
                    break;
                case 2:
                    bonusMassive[0].transform.localPosition = new Vector3(-0.68f, -2.13f, 0.0f);
                    bonusMassive[0].PositionCenter();
                    bonusMassive[1].transform.localPosition = new Vector3(0.68f, -2.13f, 0.0f);
                    bonusMassive[1].PositionCenter();
                    break;
                case 3:
                    bonusMassive[0].transform.localPosition = new Vector3(-1.4f, -2.13f, 0.0f);
                    bonusMassive[0].PositionCenter();
                    bonusMassive[1].transform.localPosition = new Vector3(0.0f, -2.13f, 0.0f);
                    bonusMassive[1].PositionCenter();
                    bonusMassive[2].transform.localPosition = new Vector3(1.4f, -2.13f, 0.0f);
                    bonusMassive[2].PositionCenter();
                    break;
        }
    }
    // Делаем сброс всех значений до нуля - чтобы все было по правильному.
    public void CounterReset() // Сброс счетчика
    {
        prewLerp = 0.0f;
        nowLerp = 0.0f;
        // A resTotal of 0 gives an infinite float speed here, not an exception.
        speedLerp = 2.0f / resTotal;
        CalculateProgress();
    }
    // Вычисляем заполнение шкалы - как много собрали от общего кол-ва. 
    private void CalculateProgress()
    {
        // A resMax of 0 makes this 0/0, which is NaN.
        float value = resTotal * 1.0f / (resMax * 1.0f);
        nowLerp = 1.0f - value;
    }

    /* АНИМАЦИЯ Бонуса
     */
    // Анимация закрывающегося окна!
    private void ResPanelClosed()
    {
        bool goBack = false;
        bool hide = false;

        switch (phase)
        {
            case 1:
                switch (level)
                {
                    case 1:
                        // The × 3 makes the fade last about a third of a second. The same rate is
                        // used in every transition.
                        resTime[0] -= Time.deltaTime * 3.0f;
                        if (resTime[0] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                break;
            case 2:
                switch (level)
                {
                    case 1:
                        resTime[0] -= Time.deltaTime * 3.0f;
                        if (resTime[0] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                    case 2:
                        // The earlier slot fades back while the current one closes.
                        resTime[0] += Time.deltaTime * 3.0f;
                        resTime[1] -= Time.deltaTime * 3.0f;
                        if (resTime[1] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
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
                        resTime[0] -= Time.deltaTime * 3.0f;
                        if (resTime[0] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                    case 2:
                        resTime[0] += Time.deltaTime * 3.0f;
                        resTime[1] -= Time.deltaTime * 3.0f;
                        if (resTime[1] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                    case 3:
                        resTime[1] += Time.deltaTime * 3.0f;
                        resTime[2] -= Time.deltaTime * 3.0f;
                        if (resTime[2] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                resTime[2] = Mathf.Clamp01(resTime[2]);
                break;
        }

        // Анимация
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
                        FadeAnimation(0, resTime[0]);
                        break;
                    case 2:
                        FadeAnimation(1, resTime[1]);
                        break;
                }
                break;
            case 3:
                switch (level)
                {
                    case 1:
                        FadeAnimation(0, resTime[0]);
                        break;
                    case 2:
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 3:
                        FadeAnimation(2, resTime[2]);
                        break;
                }
                break;
        }

        // When the closing fade ends, the pop-up hide starts. In that hide ShowResource resets the
        // progress bar.
        if (goBack) { animationResClose = false; }
        if (hide) { hideResource = true; }
    }

    // Анимация движущегося окна!
    private void ResPanelMovedAnchorCenter()
    {
        bool goBack = false;
        bool hide = false;

        switch (phase)
        {
            case 1:
                switch (level)
                {
                    case 1:
                        // A phase number by level table. Each step fades out the finished slot and
                        // fades in the next one. The step one past the last level fades everything
                        // out and then hides the pop-up.
                        resTime[0] += Time.deltaTime * 3.0f;
                        if (resTime[0] >= 1.0f) { goBack = true; }
                        break;
                    case 2:
                        resTime[0] -= Time.deltaTime * 3.0f;
                        if (resTime[0] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                break;
            case 2:
                switch (level)
                {
                    case 1:
                        resTime[0] += Time.deltaTime * 3.0f;
                        if (resTime[0] >= 1.0f) { goBack = true; }
                        break;
                    case 2:
                        resTime[0] -= Time.deltaTime * 3.0f;
                        resTime[1] += Time.deltaTime * 3.0f;
                        if (resTime[1] >= 1.0f) { goBack = true; }
                        break;
                    case 3:
                        resTime[0] += Time.deltaTime * 3.0f;
                        resTime[1] -= Time.deltaTime * 3.0f;
                        if (resTime[1] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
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
                        resTime[0] += Time.deltaTime * 3.0f;
                        if (resTime[0] >= 1.0f) { goBack = true; }
                        break;
                    case 2:
                        resTime[0] -= Time.deltaTime * 3.0f;
                        resTime[1] += Time.deltaTime * 3.0f;
                        if (resTime[1] >= 1.0f) { goBack = true; }
                        break;
                    case 3:
                        resTime[1] -= Time.deltaTime * 3.0f;
                        resTime[2] += Time.deltaTime * 3.0f;
                        if (resTime[2] >= 1.0f) { goBack = true; }
                        break;
                    case 4:
                        resTime[0] += Time.deltaTime * 3.0f;
                        resTime[2] -= Time.deltaTime * 3.0f;
                        if (resTime[2] <= 0.0f)
                        {
                            goBack = true;
                            hide = true;
                        }
                        break;
                }
                resTime[0] = Mathf.Clamp01(resTime[0]);
                resTime[1] = Mathf.Clamp01(resTime[1]);
                resTime[2] = Mathf.Clamp01(resTime[2]);
                break;
        }
        // Анимация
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
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 2:
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 3:
                        FadeAnimation(1, resTime[1]);
                        break;
                }
                break;
            case 3:
                switch (level)
                {
                    case 1:
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        // Slot 2 is driven by resTime[1]. That is the same value as slot 1, not
                        // its own timer.
                        FadeAnimation(2, resTime[1]);
                        break;
                    case 2:
                        FadeAnimation(0, resTime[0]);
                        FadeAnimation(1, resTime[1]);
                        break;
                    case 3:
                        FadeAnimation(1, resTime[1]);
                        FadeAnimation(2, resTime[2]);
                        break;
                    case 4:
                        FadeAnimation(2, resTime[2]);
                        break;
                }
                break;
        }

        if (goBack) { animationRes = false; }
        if (hide) { hideResource = true; }
    }

    // Плавно меняем прозрачность бонуса, чтобы перетек из одного в другой!
    private void FadeAnimation(byte IDRes, float lerp)
    {
        bonusMassive[IDRes].picture.color = new Color(1.0f, 1.0f, 1.0f, lerp);
        bonusMassive[IDRes].pictureDark.color = new Color(1.0f, 1.0f, 1.0f, 1.0f - lerp);
        // item is optional on a resource. Only its alpha is set, and only when it is present.
        if (bonusMassive[IDRes].item != null) { bonusMassive[IDRes].item.color = new Color(1.0f, 1.0f, 1.0f, lerp); }
    }
}
