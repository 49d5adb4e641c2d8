/*
 * Runs one round of a collect-resources bonus line. Update starts a round when initBonus is set:
 * it picks how many resources the line needs from the saved difficulty, prices the prize, and
 * fades the line's picture and panel in. Each time the shared static substractLine flag is raised,
 * the counter drops by one with a bouncing text animation, and reaching zero completes the round.
 * Completion raises and saves the difficulty, slides the panel away, fades the picture out, hands
 * over the prize, and after five seconds raises BonusControl_P.setBonus. The level field picks
 * which way the panel animates, so it must change before animationRes is set.
 */
using UnityEngine;

public class BonusLogicLine_P : MonoBehaviour
{

    public byte level;

    public BonusResource_P bonusMassive;


    /// <summary>
    /// Panel animation progress in 0..1. ResPanelMovedAnchorCenter and ResPanelClosed move it three
    /// units per second, and FadeAnimation draws the layout from it.
    /// </summary>
    public float resTime;




    public int resLineNum;
    public int resLineNumOst;          //сколько ресурсов осталось в линии

    public  int hardLevel;           //сложность 
    public  int factorBonus;        //фактор бонуса = кол-во ресурсов в линии
    public int resTotal;            //сколько всего ресурсов должно быть в линии
    public int resMax;
    public BonusResource_P line;

    bool showResource;

    /// <summary>
    /// Picture alpha, clamped to 0..1. Reaching 1 or 0 ends the fade in or the fade out in
    /// ShowResource.
    /// </summary>
    float timerShow;

    bool hideResource;


    bool animationRes;

    bool animationResClose;
    /// <summary>
    /// Seconds to wait after a round ends or closes before BonusControl_P.setBonus is raised.
    /// Update puts it back to 5 after each use.
    /// </summary>
    float timeDelay = 5f;

    public bool initBonus;
    bool restartBonus;



    public PriseCreated_P priseCreated;

     bool bonusGive;

    /// <summary>
    /// Raised from outside to report one collected resource. Update consumes it once per frame, so
    /// two raises within one frame count as one.
    /// </summary>
    public static bool substractLine= false;

    void Awake()
    {
        // Static fields outlive the object, so a raise left over from before this object existed
        // is dropped here.
        substractLine = false;

    }

    void Init()
    {
        
        hardLevel = PlayerPrefs.GetInt("HardLevelPoleLine");
        // Experience for the prize grows with difficulty. For example, hardLevel 50 gives
        // ceil(4.5)=5, then (5+1)/2 = 3. hardLevel 100 gives (9+1)/2 = 5.
        addExp = (byte)((Mathf.CeilToInt(hardLevel / 100f * AMOUNT_EXP) + 1) / 2f);
        
        ShortInitStep1();


        resLineNum = 0;
        
        // Resource counts indexed by the random case below. A higher difficulty can reach further
        // into the table.
        byte[] count = { 10,15,20,30,40,50,60,75,95,120};
        resLineNum= ShortInitStep2Res(line, count);
        
        ShortInitStep3();
    }




    void ShortInitStep1()
    {
        bonusMassive = line;
        resTime = 0;
       
        
    }

   byte ShortInitStep2Res(BonusResource_P resourse, byte[] countRes)
    {
        byte result =0;

        // The int overload excludes the upper bound. hardLevel 50 gives ceil(7)=7, so draws are
        // 1..6 and counts run from 10 to 60. A draw with no case of its own takes the first count
        // through default.
        switch (Random.Range(1, Mathf.CeilToInt(hardLevel / 100f * COUNT_PARAM)))
        {
            case 1:
            default:

                result = countRes[0];
                break;
            case 2:

                result = countRes[1];
                break;
            case 3:

                result = countRes[2];
                break;
            case 4:

                result = countRes[3];
                break;
            case 5:

                result = countRes[4];
                break;
            case 6:

                result = countRes[5];
                break;
            case 7:

                result = countRes[6];
                break;
            case 8:

                result = countRes[7];
                break;
            case 9:

                result = countRes[8];
                break;
            case 10:

                result = countRes[9];
                break;

        }



        return result;


    }



    void ShortInitStep3()
    {
        resLineNumOst = resLineNum;
        level = 1;
        factorBonus= resLineNum;
        // factorBonus has to be set first, because PriseCalculate prices the prize from it.
        PriseCalculate();
        PivotPosition();
        CounterReset();

        // Starts the picture fade in. The panel and counter follow only once the picture reaches
        // full alpha.
        showResource = true;

        BonusControl_P.BonusGame = true;
        BonusControl_P.calculateTimeBonus = true;
    }



    void Update()
    {
        if(initBonus)
        {
            Init();
            initBonus = false;
        }


        if(substractLine)
        {
            // The flag is cleared even when no bonus game is running, so a collection reported
            // then is discarded.
            substractLine = false;

            if (BonusControl_P.BonusGame)
            {

                resLineNumOst--;
                resTotal--;

                CounterCalculate();
                animationUpdateStart = true;
                if(resTotal==0)
                {
                     CompleteBonus();
                    
                }
            }
           
        }



        if (showResource)
        {
            // Showing wins over hiding when both flags are set.
            ShowResource(true);
        }
        else if (hideResource)
        {
            ShowResource(false);
        }

        if (animationRes)
        {
            ResPanelMovedAnchorCenter();
        }

        if (animationResClose)
        {
            ResPanelClosed();
        }



        if(restartBonus)
        {
            // The countdown is shared by CloseBonus and CompleteBonus, and either one starts it.
            timeDelay-= Time.deltaTime;
            if(timeDelay<=0)
            {
                timeDelay = 5;
                restartBonus = false;
                BonusControl_P.setBonus = true;

            }
        }
       



        if(animationUpdateStart)
        {
            animationUpdateStart = false;

            timer = 0;
            animationUpdate = true;
            // The jelly bounce always plays on this line's counter text.
            currentText = line.counter;
        }




        if(animationUpdate)
        {
            AnimationRes();
        }
    }


    const int AMOUNT_EXP = 9;
    const float factor = 70f;


    const int COUNT_PARAM = 14;
  

    byte addExp;
    public void PriseCalculate()
    {
        // Draws 1..100, so each of the four resources below has a one in four chance.
        int resRandom = UnityEngine.Random.Range(1, 100 + 1);

        


        // Cost scales with the line length. For example, 35 resources gives 0.5, so coin costs 7,
        // clay 14, corn ceil(12.5)=13 and flour ceil(2.5)=3.
        float priceN = factorBonus / factor;


       


        if (resRandom <= 25)
        {

            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Coin;

            priseCreated.cost =  Mathf.CeilToInt(14f * priceN);

        }


        else if (resRandom <= 50)
        {

            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Clay;

            priseCreated.cost = Mathf.CeilToInt(28f * priceN);

        }

        else if (resRandom <= 75)
        {

            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Corn;
            
            priseCreated.cost = Mathf.CeilToInt(25f * priceN);

        }

        else
        {

            PriseCreated_P.NeedRes = PriseCreated_P.Flag.Flour;
            
            priseCreated.cost = Mathf.CeilToInt(5f * priceN);

        }
       

        // addExp is computed in Init, so it reflects the difficulty read at the start of this
        // round.
        priseCreated.exp = addExp;

    }




    void PivotPosition()
    {
        Vector3 posNew = new Vector3(0, -2.13f, 0);
        bonusMassive.transform.localPosition = posNew;
        bonusMassive.PositionCenter();
    }


    public void CloseBonus()
    {
        bonusGive = false;
        animationResClose = true;
        restartBonus = true;
    }


    public void CompleteBonus()
    {
       
        BonusControl_P.BonusGame = false;

        BonusControl_P.showHelpVopros = true;
        bonusGive = true;

        animationRes = true;
        restartBonus = true;
        // Level 2 makes ResPanelMovedAnchorCenter run resTime back down to 0 and then start the
        // picture fade out.
        level++;

       

        priseCreated.controlUI.questionsMenu.AddProgressQuest(20, 1);
        

        // Each completed round raises the saved difficulty by 10, capped at 100. Init reads it at
        // the next round.
        hardLevel += 10;

        if(hardLevel>=100)
        {
            hardLevel = 100;
        }
       

        PlayerPrefs.SetInt("HardLevelPoleLine", hardLevel);

    }

    public void CounterReset()
    {

        resLineNumOst = resLineNum;
        resTotal = resLineNum;
        resMax = resTotal;

        prewLerp = 0;

        nowLerp = 0;
        // The rate is inversely proportional to the line length. For example, 20 resources gives
        // 0.1.
        speedLerp = 2f / resTotal;
        CounterCalculate();
    }

    //какой ресурс отмечен,сколько его всего в линии,сколько осталось
    public void CounterCalculate()
    {
        line.counter.text = string.Empty + resLineNumOst;

        CalculateProgress();

    }

    void CalculateProgress()
    {
        // amount is the fraction still remaining, so nowLerp is the fraction collected. For
        // example, 15 left of 20 gives 0.25.
        float amount = resTotal * 1f / (resMax* 1f);
        nowLerp = 1f - amount;

    }



    void ShowResource(bool showOrHideRes)
    {
        if (showOrHideRes)
        {
            timerShow += Time.deltaTime;
        }
        else
        {
            timerShow -= Time.deltaTime;
        }

        timerShow = Mathf.Clamp01(timerShow);

        bonusMassive.picture.color = new Color(1f, 1f, 1f, (timerShow));

        // Fully hidden: the round ends here. The prize is given only if CompleteBonus set
        // bonusGive, and the progress values are cleared.
        if (timerShow == 0)
        {
            hideResource = false;
            if(bonusGive)
            {
                priseCreated.GiveBonus();
            }

            BonusControl_P.ResetProgressBar = true;

            prewLerp = 0;

            nowLerp = 0;

        }

        else if (timerShow == 1)
        {
            // Fully shown: the panel slide begins at the current level, starting from resTime 0.
            showResource = false;
            animationRes = true;
           
           

            bonusMassive.ShowInfo();
        }




    }


    void ResPanelClosed()
    {

        bool close = false;
        bool hide = false;

        // Only level 1 shrinks the panel here. At other levels resTime and the layout stay
        // unchanged.
        switch (level)
        {
            case 1:
                resTime -= Time.deltaTime * 3;

                if (resTime <= 0)
                {
                    close = true;
                    hide = true;
                }
                break;

            case 2:

                break;

        }

        resTime = Mathf.Clamp01(resTime);


        switch (level)
        {
            case 1:
                FadeAnimation(resTime);
                break;
            case 2:

                break;
        }

        if (close)
        {
          

            animationResClose = false;
        }



        if (hide)
        {
            hideResource = true;
        }

    }
    
    void ResPanelMovedAnchorCenter()
    {
        bool close = false;
        bool hide = false;

        // Level 1 opens the panel from 0 to 1 in about a third of a second. Level 2 closes it and
        // then hands over to the picture fade out.
        switch (level)
        {
            case 1:
                resTime += Time.deltaTime * 3;

                if (resTime >= 1)
                {
                    close = true;

                }
                break;

            case 2:
                resTime -= Time.deltaTime * 3;

                if (resTime <= 0)
                {
                    close = true;
                    hide = true;
                }
                break;

        }

        resTime = Mathf.Clamp01(resTime);


        switch (level)
        {
            case 1:
                FadeAnimation(resTime);
                break;
            case 2:
                FadeAnimation(resTime);
                break;
        }

        if (close)
        {
           

            animationRes = false;
        }



        if (hide)
        {
            hideResource = true;
        }
    }





    void FadeAnimation(float lerp)
    {
        // At lerp 0 everything collapses onto the picture and is fully transparent. At lerp 1 the
        // picture, plane and counter sit at their open offsets, which are the same for every
        // level.
        Vector3 picturePos = new Vector3(-0.19f * lerp, 0, 0);

        Vector3 planePos;
        Vector3 counterPos;

        switch (level)
        {
            case 1:

                planePos = new Vector3(0.27f * lerp, -0.02f, 0);
                counterPos = new Vector3(0.3f * lerp, -0.085f, 0);
                break;



            default:

                planePos = new Vector3(0.27f * lerp, -0.02f, 0);
                counterPos = new Vector3(0.3f * lerp, -0.085f, 0);
                break;

        }



        Vector3 planeScale = new Vector3(lerp, 1, 1);




        bonusMassive.picture.transform.localPosition = picturePos;

        bonusMassive.plane.transform.localPosition = planePos;
        bonusMassive.counter.transform.localPosition = counterPos;
        bonusMassive.plane.transform.localScale = planeScale;


        Color planeColor = new Color(1f, 1f, 1f, lerp);
        Color textColor = new Color(1f, 0.89f, 0.58f, lerp);

        bonusMassive.counter.color = textColor;
        bonusMassive.plane.color = planeColor;
    }

    public void NextLevelRes()
    {
        level++;
        // Called after a level change, so the slide runs in the direction the new level selects.
        animationRes = true;
    }



    public float prewLerp;
    public float nowLerp;
    public float speedLerp;

    public AnimationCurve jellyAnim;
    float timer;

    public bool animationUpdateStart;
    bool animationUpdate;

    TextMesh currentText;
    BonusResource_P currentBonus;
    public void AnimationRes()
    {
        if (currentText != null)
        {
            // The curve runs from 0 to 1 in about 0.29 seconds, then the animation stops.
            timer += Time.deltaTime * 3.5f;
            if (timer > 1)
                timer = 1;

            float jelly = jellyAnim.Evaluate(timer);

            float jellyOffset = jelly / 17.25f;

              currentText.transform.localScale = new Vector3(jelly+1, jelly+1, 1);
                // The base position matches the counter's open position in FadeAnimation, so the
                // text bounces where the panel left it, dropping by jelly/17.25 and growing by
                // jelly.
                currentText.transform.localPosition =new Vector3(0.3f, -0.085f-jellyOffset, 0);


            if (timer >= 1)
            {
                animationUpdate = false;
                currentText = null;

            }


        }



    }

}
