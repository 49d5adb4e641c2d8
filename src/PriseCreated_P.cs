/*
 * Pays out a bonus prize in two timed steps: GiveBonus starts a sequence that shows and credits
 * the resource prize, then 1.5 seconds later shows and credits the experience. The prize kind sits
 * in the static NeedRes and the amounts in cost and exp, which BonusLogicRes_P.PriseCalculate
 * fills in.
 */
using UnityEngine;

public class PriseCreated_P : MonoBehaviour {

    /// <summary>
    /// The default of 0 is Coin.
    /// </summary>
    public static Flag NeedRes = 0;

    public ControlUI_P controlUI;
    
    public int cost; //Стоимость.
    public int exp; //Количество экспириинса.

    //Конвейр Ресурсов.
    public Sprite coin;
    public Sprite clay;
    public Sprite corn;
    public Sprite flour;

    public CollectedBonusRes_P collectedBonusRes;

    public CollectedBonusExp_F collectedBonusExp;

    public ParticleEmitter starFlashV;//Блисания люминисценциии НЕ ТРОГАТЬ V
    public ParticleEmitter glowFlashV;//Блисания люминисценциии НЕ ТРОГАТЬ V
    public ParticleEmitter starFlashR;//Блисания люминисценциии НЕ ТРОГАТЬ R
    public ParticleEmitter glowFlashR;//Блисания люминисценциии НЕ ТРОГАТЬ R

    [HideInInspector]
    public bool collectedResExp;//Таймер очереди создания подарков ресурсов и эксп
    [HideInInspector]
    public float timerResExp;//Таймер очереди создания подарков ресурсов и эксп
    [HideInInspector]
    public byte stepTimerResExp;//Таймер очереди создания подарков ресурсов и эксп

    public enum Flag
    {
        Coin,
        Clay,
        Corn,
        Flour
    }


    void Update()
    {
        if (collectedResExp)//таймер для создания подарков бонуса
        {
            // timerResExp is 0 only on the first frame of each step, so each creation runs once
            // per step.
            if (timerResExp <= 0)
            {
                switch (stepTimerResExp)
                {
                    case 0:
                        CreateCollectionRes();
                        break;
                    case 1:
                        CreateCollectionExp();
                        break;
                }
            }
            timerResExp += Time.deltaTime; 
            // Each step lasts 1.5 seconds, after which the timer restarts at 0 for the next step.
            if (timerResExp >= 1.5f)
            {
                timerResExp = 0;
                stepTimerResExp++;
                if (stepTimerResExp == 2)
                {
                    collectedResExp = false;
                    stepTimerResExp = 0;
                }
            }
        }
    }

    public void GiveBonus()
    {
        collectedResExp = true;
    }
    
    //Создает картинку с количеством собранного ресурса.
    public void CreateCollectionRes()
    {
        CollectedBonusRes_P newBonusRes = Instantiate(collectedBonusRes, Vector3.zero, Quaternion.identity) as CollectedBonusRes_P;
        newBonusRes.transform.parent = this.gameObject.transform;
        newBonusRes.transform.localPosition = new Vector3(0, 1f, 0);

        switch (NeedRes)
        {
            case Flag.Coin:
                newBonusRes.icon.sprite = coin;
                // Adds cost to the stored amount of the matching resource; the UI is then
                // refreshed and the resources saved.
                DATAPole.resCoins += cost;
                break;

            case Flag.Clay:
                newBonusRes.icon.sprite = clay;
                DATAPole.resClay += cost;
                break;

            case Flag.Corn:
                newBonusRes.icon.sprite = corn;
                DATAPole.resCorn += cost;
                break;

            case Flag.Flour:
                newBonusRes.icon.sprite = flour;
                DATAPole.resFlour += cost;
                break;
        }

        controlUI.IDres = 0;
        controlUI.CalculateRes(false);
        DATAPole.SaveResources();

        newBonusRes.number.text = "+" + cost;
        newBonusRes.gameObject.SetActive(true);

        starFlashV.Emit(50);
        glowFlashV.Emit(13);

		SoundSystem_Pole.mainBonusSource.Play();

        StatisticGame.AddSobRes(cost);
    }

    //Создает картинку с количеством собранного опыта.
    public void CreateCollectionExp()
    {
        CollectedBonusExp_F newBonusExp = Instantiate(collectedBonusExp, new Vector3(-10, 0, 0), Quaternion.identity) as CollectedBonusExp_F;
        newBonusExp.number.text = "+" + exp + " EXP";
        newBonusExp.transform.parent = this.gameObject.transform;
        float tempExpPosition = 0;
        // Shifts the label left as cost gains digits: 7 gives 0.1, 42 gives 0, 500 gives -0.1,
        // 5000 gives -0.2; 10000 or more stays at 0.
        if (cost < 10)
        {
            tempExpPosition = 0.1f;
        }
        else if (cost < 100)
        {
            tempExpPosition = 0;
        }
        else if (cost < 1000)
        {
            tempExpPosition = -0.1f;
        }
        else if (cost < 10000)
        {
            tempExpPosition = -0.2f;
        }
        newBonusExp.transform.localPosition = new Vector3(tempExpPosition, 1f, 0);
        DATAPole.expCountResult += exp;
        newBonusExp.gameObject.SetActive(true);
    }
}
