/*
 * Turns a touch position into a pressed-button code for three map panels: a market panel, a quest
 * list and a treasure panel. Each handler tests the point against button colliders in a fixed
 * order and handles only the first hit: it tints the button or swaps its sprite to show the press,
 * plays a sound, and writes a code into that panel's field (IDMarket, IDQuestion or
 * IDbutKladoiskatel). No handler clears its field when nothing is hit, so the previous code stays
 * until a later press overwrites it. The sixteen market resource buttons share ShortMarketButRes,
 * which also stores the chosen resource id in marketProduction.
 */
using UnityEngine;

public partial class Control : MonoBehaviour
{
    /// <summary>
    /// Panel identifiers; the Discription class switches Control.PanelNow between None, Discription
    /// and GameMode.
    /// </summary>
    public enum Window
    {
        None, GameMode, BuildUpgrProdMode, KladoiskatelMode, KazinoMode, MarketMode, KuznicaMode, AltarMode, Discription,
        CoinAddMode, ResourseMode, QuestionMode, MessageMode, ShowingBuildMode, LevelPanelMode, SundukDailyMode
    }

    /// <summary>
    /// Only the first collider in this else-if chain that contains the point is handled, so where
    /// two buttons overlap, the one tested earlier wins. Codes 1 to 8 go to textSale, textBuy,
    /// resSale, resBuy, exchange, plus, minus and cancel, 9 to 24 to the resource buttons and 25 to
    /// exit.
    /// </summary>
    private void FunctionMarket(Vector2 touchPos)
    {
        // Alpha 0.5 on this gold colour halves the label's opacity to show the press; every button
        // label in this file uses the same pressed colour.
        if (marketProduction.textSale.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            marketProduction.textSale.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDMarket = 1;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (marketProduction.textBuy.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            marketProduction.textBuy.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDMarket = 2;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (marketProduction.resSale.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // resSale, resBuy, the resource buttons and exit are tinted white at alpha 0.5
            // instead, which keeps their own colours and only fades them.
            marketProduction.resSale.color = new Color(1f, 1f, 1f, 0.5f);
            IDMarket = 3;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (marketProduction.resBuy.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            marketProduction.resBuy.color = new Color(1f, 1f, 1f, 0.5f);
            IDMarket = 4;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (marketProduction.butExchange.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // If the exchange collider is hit while accessExchange is false, the chain still ends
            // here, so no code is written and no sound plays; plus and minus below behave the same
            // way.
            if (marketProduction.accessExchange)
            {
                marketProduction.butExchange.sprite = spritePackage.butGreenSmallClick;
                marketProduction.butTextExchange.color = new Color(1f, 0.89f, 0.58f, 0.5f);
                IDMarket = 5;
                // Exchange plays the coin sound, while the other market buttons play the choice
                // sound.
                SoundSystem_Map.mainCoinsSource.Play();
            }
        }
        else if (marketProduction.butPlus.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            if (marketProduction.accessPlus)
            {
                marketProduction.butPlus.sprite = spritePackage.butPlusClick;
                IDMarket = 6;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (marketProduction.butMinus.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            if (marketProduction.accessMinus)
            {
                marketProduction.butMinus.sprite = spritePackage.butMinusClick;
                IDMarket = 7;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (marketProduction.butCancel.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            marketProduction.butCancel.sprite = spritePackage.butRedBigClick;
            marketProduction.butTextCancel.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDMarket = 8;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        // Buttons resource (16)
        else if (marketProduction.butWood.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // Resource button i, counted from 0, passes resAccess[i], resource id i + 1 and market
            // code i + 9. For example, butStone passes resAccess[1], id 2 and code 10, and butEat
            // passes resAccess[15], id 16 and code 24.
            ShortMarketButRes(marketProduction.resAccess[0], marketProduction.butWood, 1, 9);
        }
        else if (marketProduction.butStone.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[1], marketProduction.butStone, 2, 10);
        }
        else if (marketProduction.butGlina.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[2], marketProduction.butGlina, 3, 11);
        }
        else if (marketProduction.butMetalOre.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[3], marketProduction.butMetalOre, 4, 12);
        }
        else if (marketProduction.butUgol.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[4], marketProduction.butUgol, 5, 13);
        }
        else if (marketProduction.butGoldOre.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[5], marketProduction.butGoldOre, 6, 14);
        }
        else if (marketProduction.butZerno.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[6], marketProduction.butZerno, 7, 15);
        }
        else if (marketProduction.butMuka.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[7], marketProduction.butMuka, 8, 16);
        }
        else if (marketProduction.butDoski.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[8], marketProduction.butDoski, 9, 17);
        }
        else if (marketProduction.butBlock.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[9], marketProduction.butBlock, 10, 18);
        }
        else if (marketProduction.butPosuda.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[10], marketProduction.butPosuda, 11, 19);
        }
        else if (marketProduction.butMetal.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[11], marketProduction.butMetal, 12, 20);
        }
        else if (marketProduction.butGlod.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[12], marketProduction.butGlod, 13, 21);
        }
        else if (marketProduction.butDiamond.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[13], marketProduction.butDiamond, 14, 22);
        }
        else if (marketProduction.butRing.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[14], marketProduction.butRing, 15, 23);
        }
        else if (marketProduction.butEat.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            ShortMarketButRes(marketProduction.resAccess[15], marketProduction.butEat, 16, 24);
        }
        else if (marketProduction.butExit.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            marketProduction.butExit.color = new Color(1f, 1f, 1f, 0.5f);
            IDMarket = 25;
            SoundSystem_Map.mainChoiceSource.Play();
        }

        // кнопка нет монет (ТОЛЬКО ДЛЯ ПРОДАЖИ
        if (marketProduction.buttonNM.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // This test sits outside the else-if chain, so it runs even after an earlier match; a
            // touch inside both buttonNM and another button leaves IDMarket at 26 and plays the
            // sound twice.
            marketProduction.buttonNM.sprite = spritePackage.butRedBigClick;
            marketProduction.buttonTextNM.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDMarket = 26;
            SoundSystem_Map.mainChoiceSource.Play();
        }

    }// нажатие на панель сделки с крестьянами

    /// <summary>
    /// Code 1 is exit, codes 2 to 4 are the Go buttons of questPlane1 to questPlane3, and codes 5
    /// to 7 are their prize buttons. The Go buttons play no sound here, and the prize buttons play
    /// the bonus sound.
    /// </summary>
    private void FunctionQuestion(Vector2 touchPos)
    {
        if (questionsMenu.butExit.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.butExit.color = new Color(1f, 1f, 1f, 0.5f);
            IDQuestion = 1;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (questionsMenu.questPlane1.butGo.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.questPlane1.butGo.sprite = spritePackage.butGreenSmallClick;
            questionsMenu.questPlane1.butTextGo.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDQuestion = 2;
        }
        else if (questionsMenu.questPlane2.butGo.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.questPlane2.butGo.sprite = spritePackage.butGreenSmallClick;
            questionsMenu.questPlane2.butTextGo.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDQuestion = 3;
        }
        else if (questionsMenu.questPlane3.butGo.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.questPlane3.butGo.sprite = spritePackage.butGreenSmallClick;
            questionsMenu.questPlane3.butTextGo.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDQuestion = 4;
        }
        else if (questionsMenu.questPlane1.butGetPrise.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.questPlane1.butGetPrise.sprite = spritePackage.butGreenSmallClick;
            questionsMenu.questPlane1.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDQuestion = 5;
            SoundSystem_Map.mainBuildBonus.Play();
        }
        else if (questionsMenu.questPlane2.butGetPrise.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.questPlane2.butGetPrise.sprite = spritePackage.butGreenSmallClick;
            questionsMenu.questPlane2.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDQuestion = 6;
            SoundSystem_Map.mainBuildBonus.Play();
        }
        else if (questionsMenu.questPlane3.butGetPrise.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            questionsMenu.questPlane3.butGetPrise.sprite = spritePackage.butGreenSmallClick;
            questionsMenu.questPlane3.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDQuestion = 7;
            SoundSystem_Map.mainBuildBonus.Play();
        }
    }

    /// <summary>
    /// When IDsaleOrBuy is 1, the press counts only if resAccess is true, and the id goes to
    /// IDresChangeSale. When it is 2, access is not checked and the id goes to IDresChangeBuy. Any
    /// other value changes nothing. The sound plays after the switch in every case, so a refused
    /// press still clicks. Example: IDsaleOrBuy 2 with butUgol stores 5 in IDresChangeBuy and sets
    /// IDMarket to 13.
    /// </summary>
    void ShortMarketButRes(bool resAccess, SpriteRenderer butRes, byte IDres, byte IDMarketFlag)
    {
        switch (marketProduction.IDsaleOrBuy)
        {
            case 1:
                if (resAccess)
                {
                    butRes.color = new Color(1f, 1f, 1f, 0.5f);
                    marketProduction.IDresChangeSale = IDres;
                    IDMarket = IDMarketFlag;
                }
                break;
            case 2:
                butRes.color = new Color(1f, 1f, 1f, 0.5f);
                marketProduction.IDresChangeBuy = IDres;
                IDMarket = IDMarketFlag;
                break;
        }
        SoundSystem_Map.mainChoiceSource.Play();
    }

    /// <summary>
    /// Codes 1 to 6 follow the chain order. The open button is ignored while accessOpenSund is
    /// false, and because its collider already matched, the remaining buttons are not tested. The
    /// coin and movie buttons also fade their icons to alpha 0.315.
    /// </summary>
    private void FunctionKladoiskatel(Vector2 touchPos)
    {
        if (kladoiskatelPanel.butOpenSundukM.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            if (kladoiskatelPanel.accessOpenSund)
            {
                kladoiskatelPanel.butOpenSundukM.sprite = spritePackage.butGreenBigClick;
                kladoiskatelPanel.butTextOpenSundukM.color = new Color(1f, 0.89f, 0.58f, 0.5f);
                IDbutKladoiskatel = 1;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (kladoiskatelPanel.butCancelM.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            kladoiskatelPanel.butCancelM.sprite = spritePackage.butRedBigClick;
            kladoiskatelPanel.butTextCancelM.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDbutKladoiskatel = 2;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (kladoiskatelPanel.butCoinNK.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            kladoiskatelPanel.butCoinNK.sprite = spritePackage.butGreenSmallClick;
            kladoiskatelPanel.coinPic.color = new Color(1f, 1f, 1f, 0.315f);
            kladoiskatelPanel.butTextCoinNK.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDbutKladoiskatel = 3;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (kladoiskatelPanel.butMovieNK.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            kladoiskatelPanel.butMovieNK.sprite = spritePackage.butGreenSmallClick;
            kladoiskatelPanel.moviePic.color = new Color(1f, 1f, 1f, 0.315f);
            IDbutKladoiskatel = 4;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (kladoiskatelPanel.butExit.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            kladoiskatelPanel.butExit.color = new Color(1f, 1f, 1f, 0.5f);
            IDbutKladoiskatel = 5;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (kladoiskatelPanel.butGetTreasureP.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            kladoiskatelPanel.butGetTreasureP.sprite = spritePackage.butGreenBigClick;
            kladoiskatelPanel.butTextGetTreasureP.color = new Color(1f, 0.89f, 0.58f, 0.5f);
            IDbutKladoiskatel = 6;
            SoundSystem_Map.mainChoiceSource.Play();
        }
    }
}
