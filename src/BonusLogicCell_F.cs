using UnityEngine;
using UnityEngine.UI;

/* Логика бонуса - Отвечает за заполнение и действия бонуса.
Создает анимацию - Покачивание, расширение, увеличение, потом увеличение меняющихся цифр! 
Создает выпадающее поп-ап меню для ресурса. 
Увеличивает шкалу прогресса.
*/
public class BonusLogicCell_F : MonoBehaviour
{
    public byte level; // На каком уровне фазы мы находимся
    public BonusResource_F bonusMassive;
    public float resTime;
    // Параметры прогресса
    public int resCellNum;
    public int resCellNumOst;
    public int hardLevel;
    public int factorBonus;
    public int resTotal;
    public int resMax;
    public BonusResource_F cell;
    private bool showResource;
    private float timerShow;
    private bool hideResource;
    private bool animationRes;
    private bool animationResClose;
    public bool initBonus;
    private bool restartBonus;
    private float timeDelay = 5.0f;
    private byte addExp;
    public PriseCreated_F priseCreated; // Создаваемый приз
    private bool bonusGive; // Определяет, дается бонус или нет
    // Параметры Шкалы прогресса
    public float prewLerp; // Предыдущий прогресс
    public float nowLerp; // Текущий прогресс
    public float speedLerp; // Скорость прогресса
    // Для анимации бонуса!
    public AnimationCurve jellyAnim; // Параметры анимации - чтобы плавно увеличивался, а потом наоборот.
    private float timer;
    public bool animationUpdateStart;
    private bool animationUpdate;
    TextMesh currentText;
    BonusResource_F currentBonus;

    /* Инициализация и завведение всех параметров бонуса
     */

    void Awake()
    {
    }

    private void Init()
    {
        // Reads 0 when the key was never saved.
        hardLevel = PlayerPrefs.GetInt("HardLevelForestCell");
        // Рассчитываем количество получаемых ресурсов
        addExp = (byte)((Mathf.CeilToInt(hardLevel / 100.0f * 9.0f) + 1) / 2.0f);
        ShortInitStep1();
        resCellNum = 0;
        int[] count = { 50, 100, 150, 300, 450, 600, 750, 900, 1050, 1200 };
        // The target count is picked from a table that rises with difficulty.
        resCellNum = ShortInitStep2Res(cell, count);
        ShortInitStep3();
    }
    // Шаг 1
    private void ShortInitStep1()
    {
        bonusMassive = cell;
        resTime = 0.0f;
    }
    // Шаг 2
    private int ShortInitStep2Res(BonusResource_F resourse, int[] countRes)
    {
        int number = 0;
        // The upper bound is excluded. At hardLevel 63 the roll is 1 to 8, so the table entries
        // 900 and above are never used. At hardLevel 0 both bounds are 1 and the result is 1.
        switch (Random.Range(1, Mathf.CeilToInt(hardLevel / 100.0f * 14.0f)))
        {
            case 1:
            default:
                number = countRes[0];
                break;
            case 2:
                number = countRes[1];
                break;
            case 3:
                number = countRes[2];
                break;
            case 4:
                number = countRes[3];
                break;
            case 5:
                number = countRes[4];
                break;
            case 6:
                number = countRes[5];
                break;
            case 7:
                number = countRes[6];
                break;
            case 8:
                number = countRes[7];
                break;
            case 9:
                number = countRes[8];
                break;
            case 10:
                number = countRes[9];
                break;
        }
        return number;
    }
    // Шаг 3
    private void ShortInitStep3()
    {
        resCellNumOst = resCellNum;
        // Задаем уровень на котором мы находимся
        level = 1;
        // The prize scales with the number of cells. 50 cells gives forCost of about 0.71.
        factorBonus = resCellNum;
        PriseCalculate();
        // Далее задаем местоположения бонусов
        PivotPosition();
        CounterReset();
        // Запускаем бонус
        showResource = true;
        BonusControl_F.BonusGame = true;
        BonusControl_F.calculateTimeBonus = true;
    }

    /* Расчет бонусного приза
     */
    // Расчет приза для бонуса - зависит от фактора сложности бонуса!
    public void PriseCalculate() 
    {
        int chance = Random.Range(1, 101);
        float forCost = factorBonus / 70.0f;
        // Each of the four prize kinds has a 25% chance on a roll from 1 to 100.
        if (chance <= 25) 
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Coin;
            priseCreated.cost = Mathf.CeilToInt(7.0f * forCost);
        }
        else if (chance <= 50) 
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Eat;
            priseCreated.cost = Mathf.CeilToInt(9.0f * forCost);
        }
        else if (chance <= 75) 
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Log;
            priseCreated.cost = Mathf.CeilToInt(12.0f * forCost);
        }
        else 
        {
            PriseCreated_F.NeedRes = PriseCreated_F.Flag.Lumber;
            priseCreated.cost = Mathf.CeilToInt(2.0f * forCost); 
        }
        priseCreated.exp = addExp;
    }
    // Расположение ресурса по центру экрана - чтобы было хорошо видно!
    private void PivotPosition()
    {
        bonusMassive.transform.localPosition = new Vector3(0.0f, -2.13f, 0.0f);
        bonusMassive.PositionCenter();
    }

    /* Управляем бонусом - Плавное появление ресурса для заполнения, а затем его закрытие и создание поп-ап страницы
     */
    void Update() 
    {
        // Инициализация бонуса
        if (initBonus) 
        {
            Init();
            initBonus = false;
        }
        // Скрытое показывание
        if (showResource) { ShowResource(true); }
        else if (hideResource) { ShowResource(false); }
        // Анимация перемещения
        if (animationRes) { ResPanelMovedAnchorCenter();}
        if (animationResClose) { ResPanelClosed(); }
        // перезапустить бонус
        if (restartBonus) 
        {
            timeDelay -= Time.deltaTime;
            if (timeDelay <= 0) 
            {
                timeDelay = 5;
                restartBonus = false;
                BonusControl_F.setBonus = true;
            }
        }
        // анимация увеличения циферки
        if (animationUpdateStart) 
        {
            animationUpdateStart = false;
            timer = 0;
            animationUpdate = true;
            // The animation always uses the counter of the single cell resource.
            currentText = cell.counter; 
        }
        if (animationUpdate) { AnimationRes(); }
    }
    // Закрытие бонуса - Отмена бонуса
    public void CloseBonus() 
    {
        bonusGive = false; // требуется для завершения бонуса
        animationResClose = true; // Анимация завершения бонуса - не дали приз!
        restartBonus = true;
    }
    // Завершение бонуса, сдача бонуса игроку
    public void CompleteBonus() 
    {
        BonusControl_F.BonusGame = false; 
        BonusControl_F.showHelpVopros = true;
        bonusGive = true; // требуется для начисления бонуса
        animationRes = true; // Анимация завершения бонуса
        restartBonus = true; // Перезапуск бонуса через 5 секунд. 
        level++; // Двигаем до последней точки.
        // Добавляем прогресс Вопросам и наградам зарплата
        priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);
        // Добавляем хардКсп
        hardLevel += 7; // Добавляем фактор сложности для создания следующих уровней бонуса
        if (hardLevel >= 63) { hardLevel = 63; }
        PlayerPrefs.SetInt("HardLevelForestCell", hardLevel);
    }
    public void CounterReset() 
    {
        resCellNumOst = resCellNum;
        resTotal = resCellNum;
        resMax = resTotal;
        prewLerp = 0.0f;
        nowLerp = 0.0f;
        // resTotal is at least 50 from the table, so this division is never by zero here.
        speedLerp = 2.0f / resTotal;
        CounterCalculate();
    }
    public void CounterCalculate() 
    {
        cell.counter.text = "" + resCellNumOst;
        CalculateProgress();
    }
    // Вычисляем заполнение шкалы - как много собрали от общего кол-ва. 
    private void CalculateProgress() 
    {
        // resTotal and resMax were just set equal, so the bar starts empty.
        float value = resTotal * 1.0f / (resMax * 1.0f);
        nowLerp = 1.0f - value;
    }

    /* Отображение поп-ап панели
     */ 
    // Показать, спрятать бонус поп-ап панель!
    private void ShowResource(bool showOrHideRes)
    {
        // Анимация показа скрытия
        if (showOrHideRes) { timerShow += Time.deltaTime; }
        else { timerShow -= Time.deltaTime; }
        timerShow = Mathf.Clamp01(timerShow);
        bonusMassive.picture.color = new Color(1.0f, 1.0f, 1.0f, timerShow);
        // The exact == checks work because the value was clamped above.
        if (timerShow == 0.0f) // Анимация спрятывания закончена, скрываем бонус и даем приз
        {
            hideResource = false;
            if (bonusGive) { priseCreated.GiveBonus(); } // Если бонус закончен - то даем его!
            // Сбрасываем счетчики шкалы прогресса бонуса
            BonusControl_F.ResetProgressBar = true;
            prewLerp = 0;
            nowLerp = 0;
        }
        else if (timerShow == 1.0f) {
            showResource = false; animationRes = true;
            bonusMassive.ShowInfo();
        }
    }

    /* Анимация бонусной панели
     */
    // Анимация закрывающегося окна!
    private void ResPanelClosed()
    {
        bool goBack = false;
        bool hide = false;

        switch (level)
        {
            case 1:
                resTime -= Time.deltaTime * 3.0f;
                if (resTime <= 0.0f)
                {
                    goBack = true;
                    hide = true;
                }
                break;
        }
        resTime = Mathf.Clamp01(resTime);

        // Анимация
        switch (level)
        {
            case 1:
                FadeAnimation(resTime);
                break;
        }

        if (goBack) { animationResClose = false; }
        if (hide) { hideResource = true; }
    }

    // Анимация движущегося окна!
    private void ResPanelMovedAnchorCenter()
    {
        bool goBack = false;
        bool hide = false;

        switch (level)
        {
            case 1:
                resTime += Time.deltaTime * 3.0f;
                if (resTime >= 1.0f) { goBack = true; }
                break;
            // Level 2 is reached only after CompleteBonus, so this step always hides the panel.
            case 2:
                resTime -= Time.deltaTime * 3.0f;
                if (resTime <= 0.0f)
                {
                    goBack = true;
                    hide = true;
                }
                break;
        }
        resTime = Mathf.Clamp01(resTime);
        // Анимация
        switch (level)
        {
            case 1:
                FadeAnimation(resTime);
                break;
            case 2:
                FadeAnimation(resTime);
                break;
        }

        if (goBack) { animationRes = false; }
        if (hide) { hideResource = true; }
    }

    // Плавно меняем прозрачность бонуса, чтобы перетек из одного в другой!
    private void FadeAnimation(float lerp)
    {
        // A lerp of 0 folds the counter plane to zero width next to the picture. A lerp of 1 opens
        // it fully.
        bonusMassive.picture.transform.localPosition = new Vector3(-0.19f * lerp, 0.0f, 0.0f);
        bonusMassive.plane.transform.localPosition = new Vector3(0.27f * lerp, -0.02f, 0.0f);
        bonusMassive.counter.transform.localPosition = new Vector3(0.30f * lerp, -0.085f, 0.0f);
        bonusMassive.plane.transform.localScale = new Vector3(lerp, 1.0f, 1.0f);
        bonusMassive.counter.color = new Color(1.0f, 0.89f, 0.58f, lerp);
        bonusMassive.plane.color = new Color(1.0f, 1.0f, 1.0f, lerp);
    }

    // Завершение уровня и переход на следующий
    public void NextLevelRes() // Переход на следующий уровень
    {
        level++; // Двигаем до последней точки.
        animationRes = true;
    }

    /* Анимация увеличения количества ресурса для бонуса!
     */
    // Анимация бонуса для тыканья!
    public void AnimationRes()
    {
        if (currentText != null)
        {
            // The jelly pop lasts about 0.29 s.
            timer += Time.deltaTime * 3.5f;
            if (timer > 1.0f) { timer = 1.0f; }
            float animTimer = jellyAnim.Evaluate(timer);
            // This moves the text down as it grows, so it stays near its resting spot while
            // scaled.
            float resCompensent = animTimer / 17.25f;
            currentText.transform.localScale = new Vector3(animTimer + 1.0f, animTimer + 1.0f, 1.0f);
            currentText.transform.localPosition = new Vector3(0.30f, -0.085f - resCompensent, 0.0f);
            if (timer >= 1.0f) { animationUpdate = false; currentText = null; }
        }
    }

}
