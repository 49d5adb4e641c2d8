/*
 * Handles window closing and button taps for the map's modal panels. Each touch handler tests the
 * tap position against button 2D colliders in a fixed else-if order, so only the first hit counts.
 * The hit button gets a dimmed sprite or text tint as pressed feedback, a sound plays, and a small
 * numeric code is stored in that panel's ID field. CloseAllWindow uses the shared PanelNow state
 * to pick which panel to close. The build and forge helpers either spend resources and reopen the
 * menu, or switch to a no-resources window or the coin-purchase panel.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Control : MonoBehaviour{

    /// <summary>
    /// Closes only the panel that matches the current PanelNow value. Any other value, such as
    /// None, matches no case, so nothing in the switch runs. PanelNow itself is not reset here.
    /// </summary>
    public void CloseAllWindow()
    {
        switch (PanelNow)
        {
            case Window.BuildUpgrProdMode:
                // The build window is closed and its mini menu is closed as well, so neither stays
                // on screen after leaving this mode.
                buildUpgradeProduction.CloseWindow(true);
                buildUpgradeProduction.buildMiniMenu.CloseMiniMenu();
                break;
            case Window.KuznicaMode:
                kuznicaProduction.CloseWindows();
                break;
            case Window.AltarMode:
                altarProduction.CloseWindows();
                break;
            case Window.CoinAddMode:
                optionsUpPlane.HidePanelCoinAdd();
                break;
            case Window.ResourseMode:
                optionsUpPlane.panelResourse.CloseWindow();
                break;
            case Window.ShowingBuildMode:
                showingSuperBuild.CloseWindow();
                break;
            case Window.QuestionMode:
                questionsMenu.CloseWindows();
                break;
            case Window.KazinoMode:
                kazinoProduction.CloseWindows();
                break;
            case Window.KladoiskatelMode:
                kladoiskatelPanel.CloseWindows();
                break;
            case Window.MarketMode:
                marketProduction.CloseWindows(true);
                break;
            case Window.LevelPanelMode:
                optionsUpPlane.levelPanel.CloseWindow();
                break;
            case Window.SundukDailyMode:
                sundukPanel.CloseWindows();
                break;
        }
        // Runs after the switch for every PanelNow value, even when no case matched. A message
        // shown over any panel is therefore always dismissed.
        optionsUpPlane.messageSys.CloseWindow();
    }
    // Вспомогательная функция для передачи состояния зданий во время начала работы окна
    private void ShortUpgradeBuild(string forUpgradeBuildNeed, bool accessUpgrade, byte[] idNeedBuild)
    {
        // With access granted, the upgrade view is shown and its start info refreshed. Otherwise
        // the first building id the player still needs is recorded, and a message is shown
        // instead.
        if (accessUpgrade)
        {
            buildUpgradeProduction.ShowBuildUpgrade();
            buildUpgradeProduction.UpdateInfoWindowBuildStart();
        }
        else
        {
            // Picks the first non-zero entry: for {0, 5, 3}, IDneedBuild becomes 5. If the array
            // is null or all zeros, IDneedBuild keeps whatever value it had before.
            if (idNeedBuild != null)
                for (int i = 0; i < idNeedBuild.Length; i++)
                {
                    if (idNeedBuild[i] != 0)
                    {
                        buildUpgradeProduction.IDneedBuild = idNeedBuild[i];
                        break;
                    }
                }
            buildUpgradeProduction.ShowBuildMessage();
        }
    }

    private byte ChoosePanelNeedBuild(bool startUpgrading, bool complUpgrading, bool startProduction, bool complProduction)
    {
        byte id = 0;
        // It returns 0 only when all four flags are false; otherwise the first true flag in the
        // order startUpgrading, complUpgrading, startProduction, complProduction picks ids 1 to 4,
        // so the upgrade branches win over the production ones.
        if (!startUpgrading && !complUpgrading && !startProduction && !complProduction){ id = 0; } else if (startUpgrading){ id = 1; } else if (complUpgrading){ id = 2; } else if (startProduction){ id = 3;} else if (complProduction){ id = 4; }
        // Example: startUpgrading false, complUpgrading true and startProduction true gives 2,
        // because complUpgrading is tested first.
        return id;
    }
    // Вспомогательная функция для передачи состояния предметов во время начала работы окна
    private void ShortUpgradeItem(bool axe, bool lopata, bool kirka, bool kosa)
    {
        // Only the first true flag, in the order axe, lopata, kirka, kosa, marks an item as
        // upgrading. If all four flags are false, no item is marked, but the subtraction and
        // window refresh below still run.
        if (kuznicaProduction.resourseUpgrade.accessUpgrade)
        {
            if (axe) { ItemCoreTopor.startUpgrading = true; }
            else if (lopata) { ItemCoreLopata.startUpgrading = true; }
            else if (kirka) { ItemCoreKirka.startUpgrading = true; }
            else if (kosa) { ItemCoreKosa.startUpgrading = true; }
            // Resources are subtracted before UpdateResourse, so the displayed amounts include the
            // cost. The forge windows are then closed and the menu reopened in that order.
            kuznicaProduction.SubstractResourse();
            optionsUpPlane.UpdateResourse();
            kuznicaProduction.CloseWindows();
            kuznicaProduction.OpenWindowsMenu();
        }
        else
        {
            kuznicaProduction.CloseWindows();
            // The same four flags are passed on, so the no-resources window is opened for the
            // chosen item.
            kuznicaProduction.OpenUpgradeNoRes(axe, lopata, kirka, kosa);
        }
    }
    // Вспомогательная функция для передачи состояния предметов во время начала работы окна
    private void ShortUpgradeItemNoRes(bool axe, bool lopata, bool kirka, bool kosa)
    {
        // Uses greater-or-equal, so an exact balance is enough. With 50 coins and a cost of 50 the
        // upgrade starts and SubstractResourseForGold is applied.
        if (DATA.resCoins >= kuznicaProduction.resourseUpgradeNoRes.costCoins)
        {
            if (axe) { ItemCoreTopor.startUpgrading = true; }
            else if (lopata) { ItemCoreLopata.startUpgrading = true; }
            else if (kirka) { ItemCoreKirka.startUpgrading = true; }
            else if (kosa) { ItemCoreKosa.startUpgrading = true; }
            kuznicaProduction.SubstractResourseForGold();
            optionsUpPlane.UpdateResourse();
            kuznicaProduction.CloseWindows();
            kuznicaProduction.OpenWindowsMenu();
        }
        else
        {
            kuznicaProduction.CloseWindows();
            optionsUpPlane.ShowPanelCoinAdd();
            // Setting CoinAddMode makes a later CloseAllWindow hide the coin panel through
            // HidePanelCoinAdd.
            PanelNow = Window.CoinAddMode;
        }
    }

    /// <summary>
    /// Maps a tap on the coin-add panel to IDAddCoins codes 1 to 8, in the order the colliders are
    /// tested. A tap that hits no listed collider leaves IDAddCoins unchanged.
    /// </summary>
    void FunctionAddCoin(Vector2 touchPos)
    {
        if (optionsUpPlane.addCoinPanel.buttonC1.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.addCoinPanel.buttonC1.sprite = spritePackage.butGreenSmallClick;
            // The 0.5 alpha on the text colour is the pressed look. The same tint is reused for
            // the other green buttons in this panel.
            optionsUpPlane.addCoinPanel.butText1.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDAddCoins = 1;
            SoundSystem_Map.mainChoiceSource.Play();
            // Codes 1 to 4 clear PanelNow and darken vualeWindow to 0.4 alpha. While PanelNow is
            // None, CloseAllWindow closes only the message window.
            Control.PanelNow = Control.Window.None;
            vualeWindow.color = new Color(0, 0, 0, 0.4f);
        }
        else if (optionsUpPlane.addCoinPanel.buttonC2.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.addCoinPanel.buttonC2.sprite = spritePackage.butGreenSmallClick;
            optionsUpPlane.addCoinPanel.butText2.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDAddCoins = 2;
            SoundSystem_Map.mainChoiceSource.Play();
            Control.PanelNow = Control.Window.None;
            vualeWindow.color = new Color(0, 0, 0, 0.4f);
        }
        else if (optionsUpPlane.addCoinPanel.buttonC3.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.addCoinPanel.buttonC3.sprite = spritePackage.butGreenSmallClick;
            optionsUpPlane.addCoinPanel.butText3.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDAddCoins = 3;
            SoundSystem_Map.mainChoiceSource.Play();
            Control.PanelNow = Control.Window.None;
            vualeWindow.color = new Color(0, 0, 0, 0.4f);
        }
        else if (optionsUpPlane.addCoinPanel.buttonC4.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.addCoinPanel.buttonC4.sprite = spritePackage.butGreenSmallClick;
            optionsUpPlane.addCoinPanel.butText4.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDAddCoins = 4;
            SoundSystem_Map.mainChoiceSource.Play();
            Control.PanelNow = Control.Window.None;
            vualeWindow.color = new Color(0, 0, 0, 0.4f);
        }
        else if (optionsUpPlane.addCoinPanel.butYesFC.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // Codes 5 to 8 leave PanelNow and vualeWindow untouched, unlike the four purchase
            // buttons above.
            optionsUpPlane.addCoinPanel.textButFC.color = new Color(1, 0.89f, 0.58f, 0.5f);
            optionsUpPlane.addCoinPanel.butYesFC.sprite = spritePackage.butGreenSmallClick;
            optionsUpPlane.addCoinPanel.iconMovie.color = new Color(1, 1, 1, 0.5f);
            IDAddCoins = 5;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (optionsUpPlane.addCoinPanel.butExitFC.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.addCoinPanel.butExitFC.color = new Color(1, 1, 1, 0.5f);
            IDAddCoins = 6;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (optionsUpPlane.addCoinPanel.butGet.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.addCoinPanel.butGet.sprite = spritePackage.butGreenSmallClick;
            optionsUpPlane.addCoinPanel.butTextG.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDAddCoins = 7;
            // Only this button plays the coins sound. The other buttons in this panel play the
            // choice sound.
            SoundSystem_Map.mainCoinsSource.Play();
        }
        else if (optionsUpPlane.addCoinPanel.butCancelF.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The cancel button switches to the red pressed sprite rather than the green one.
            optionsUpPlane.addCoinPanel.butCancelF.sprite = spritePackage.butRedSmallClick;
            optionsUpPlane.addCoinPanel.butTextF.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDAddCoins = 8;
            SoundSystem_Map.mainChoiceSource.Play();
        }
    }

    /// <summary>
    /// Sets IDbutSuperBuild to 1 for buttonOk or 2 for buttonOkAdd. If neither is hit, the value
    /// stays as it was.
    /// </summary>
    void FunctionShowingSuperBuild(Vector2 touchPos)
    {
        if (showingSuperBuild.buttonOk.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            showingSuperBuild.buttonOk.sprite = spritePackage.butGreenBigClick;
            showingSuperBuild.buttonText.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDbutSuperBuild = 1;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (showingSuperBuild.buttonOkAdd.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            showingSuperBuild.buttonOkAdd.sprite = spritePackage.butGreenBigClick;
            showingSuperBuild.buttonTextAdd.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDbutSuperBuild = 2;
            SoundSystem_Map.mainChoiceSource.Play();
        }
    }
    /// <summary>
    /// Sets IDbutSundukDaily to 1, 2 or 3. Unlike the other handlers in this file, no sound is
    /// played here.
    /// </summary>
    void FunctionSundukDailyMode(Vector2 touchPos)
    {
        if (sundukPanel.butActive.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The sprite is changed through the object's SpriteRenderer, fetched with GetComponent
            // on each tap.
            sundukPanel.butActive.GetComponent<SpriteRenderer>().sprite = spritePackage.butGreenSmallClick;
            sundukPanel.buttonGetTx.color = new Color(1, 0.898f, 0.58f, 0.314f);
            IDbutSundukDaily = 1;
        }
        else if (sundukPanel.butExitMov.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            sundukPanel.butExitMov.color = new Color(1, 1, 1, 0.5f);
            IDbutSundukDaily = 2;
        }
        else if (sundukPanel.butMovieActive.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            sundukPanel.butMovieActive.GetComponent<SpriteRenderer>().sprite = spritePackage.butGreenBigClick;
            IDbutSundukDaily = 3;
        }
    }

    /// <summary>
    /// Sets IDbutLevel to 1 for butExitNL or 2 for butExit.
    /// </summary>
    void FunctionLevelPanelMode(Vector2 touchPos)
    {
        if (optionsUpPlane.levelPanel.butExitNL.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.levelPanel.butExitNL.color = new Color(1, 1, 1, 0.5f);
            IDbutLevel = 1;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (optionsUpPlane.levelPanel.butExit.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.levelPanel.butExit.color = new Color(1, 1, 1, 0.5f);
            IDbutLevel = 2;
            SoundSystem_Map.mainChoiceSource.Play();
        }
    }

    /// <summary>
    /// Sets IDbutMessage to 1, 2 or 3. A tap on an arrow whose access flag is false still ends the
    /// else-if chain, so no later button is tested and IDbutMessage keeps its previous value.
    /// </summary>
    void FunctionMessage(Vector2 touchPos)
    {
        if (optionsUpPlane.messageSys.buttonCancel.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            optionsUpPlane.messageSys.buttonCancel.sprite = spritePackage.butGreenBigClick;
            optionsUpPlane.messageSys.cancel.color = new Color(1, 0.89f, 0.58f, 0.5f);
            IDbutMessage = 1;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (optionsUpPlane.messageSys.butLeft.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The left arrow gives no feedback and no code unless accessPressLeft is true.
            if (optionsUpPlane.messageSys.accessPressLeft)
            {
                optionsUpPlane.messageSys.butLeft.color = new Color(1, 1, 1, 0.5f);
                IDbutMessage = 2;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (optionsUpPlane.messageSys.butRight.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The right arrow follows the same rule as the left one, gated by accessPressRight.
            if (optionsUpPlane.messageSys.accessPressRight)
            {
                optionsUpPlane.messageSys.butRight.color = new Color(1, 1, 1, 0.5f);
                IDbutMessage = 3;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
    }

    /// <summary>
    /// Sets IDbutKazino to 1 to 4 or 6 to 9 through the else-if chain. The chest check after the
    /// chain runs independently of it.
    /// </summary>
    void FunctionKazino(Vector2 touchPos)
    {
        if (kazinoProduction.exitButtonM.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            kazinoProduction.exitButtonM.color = new Color(1, 1, 1, 0.5f);
            IDbutKazino = 1;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (kazinoProduction.butLeftGame.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // An arrow registers only when it is active and accessPressArrow is true. Clearing
            // accessPressArrow right away blocks any further arrow tap until the flag is set true
            // again.
            if (kazinoProduction.butLeftActive && kazinoProduction.accessPressArrow)
            {
                kazinoProduction.butLeftGame.color = new Color(1, 1, 1, 0.5f);
                IDbutKazino = 2;
                kazinoProduction.accessPressArrow = false;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (kazinoProduction.butRightGame.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            if (kazinoProduction.butRightActive && kazinoProduction.accessPressArrow)
            {
                kazinoProduction.butRightGame.color = new Color(1, 1, 1, 0.5f);
                IDbutKazino = 3;
                kazinoProduction.accessPressArrow = false;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (kazinoProduction.butGamePlayM.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The play button tints and records code 4 only while accessPressButPlay is true. A
            // blocked tap still ends the chain.
            if (kazinoProduction.accessPressButPlay)
            {
                kazinoProduction.butGamePlayM.sprite = spritePackage.butGreenBigClick;
                kazinoProduction.butTextGamePlayM.color = new Color(1, 0.89f, 0.58f, 0.5f);
                IDbutKazino = 4;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
        else if (kazinoProduction.menuGameSunduchki.butStartGameSunduchki.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // Collecting registers once: accessPressCollectRes is cleared on the same tap, and the
            // bonus sound plays instead of the choice sound.
            if (kazinoProduction.menuGameSunduchki.accessPressCollectRes)
            {
                kazinoProduction.menuGameSunduchki.butStartGameSunduchki.sprite = spritePackage.butGreenBigClick;
                kazinoProduction.menuGameSunduchki.butTextStartGameSunduchki.color = new Color(1, 0.89f, 0.58f, 0.5f);
                IDbutKazino = 6;
                kazinoProduction.menuGameSunduchki.accessPressCollectRes = false;
                SoundSystem_Map.mainBuildBonus.Play();
            }
        }
        else if (kazinoProduction.exitButtonMN.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // This second exit button is separate from exitButtonM and records code 7 instead of
            // 1.
            kazinoProduction.exitButtonMN.color = new Color(1, 1, 1, 0.5f);
            IDbutKazino = 7;
            SoundSystem_Map.mainChoiceSource.Play();
        }
        else if (kazinoProduction.butCoinsPlay.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The coin button dims its text to 0.5 alpha and its coin icon to 0.315 alpha, and
            // plays the coins sound.
            kazinoProduction.butCoinsPlay.sprite = spritePackage.butGreenSmallClick;
            kazinoProduction.butTextCoinsPlay.color = new Color(1, 1, 1, 0.5f);
            kazinoProduction.coinPic.color = new Color(1, 1, 1, 0.315f);
            IDbutKazino = 8;
            SoundSystem_Map.mainCoinsSource.Play();
        }
        else if (kazinoProduction.butMoviePlay.GetComponent<Collider2D>().OverlapPoint(touchPos))
        {
            // The movie button dims only its icon and plays the choice sound.
            kazinoProduction.butMoviePlay.sprite = spritePackage.butGreenSmallClick;
            kazinoProduction.moviePic.color = new Color(1, 1, 1, 0.315f);
            IDbutKazino = 9;
            SoundSystem_Map.mainChoiceSource.Play();
        }


        //Функция сундуков в мини-игре
        if (kazinoProduction.menuGameSunduchki.accessPressSunduk)
        {
            // Chest index i gives IDopenSunduk i + 1, and copies IDres and cost from
            // coreResSelection[i]. For example, tapping sundukObject[1] yields IDopenSunduk 2 with
            // coreResSelection[1]'s resource and cost. Both arrays must hold at least three
            // entries.
            if (kazinoProduction.menuGameSunduchki.sundukObject[0].GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                // accessPressSunduk is not cleared here. While it stays true, a later tap on
                // another chest overwrites IDopenSunduk, IDcollectRes and costCollectRes.
                kazinoProduction.menuGameSunduchki.sundukPressed = true;
                kazinoProduction.menuGameSunduchki.IDopenSunduk = 1;
                kazinoProduction.menuGameSunduchki.IDcollectRes = kazinoProduction.menuGameSunduchki.coreResSelection[0].IDres;
                kazinoProduction.menuGameSunduchki.costCollectRes = kazinoProduction.menuGameSunduchki.coreResSelection[0].cost;
                SoundSystem_Map.mainChoiceSource.Play();
            }
            else if (kazinoProduction.menuGameSunduchki.sundukObject[1].GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                // Same as the first chest, but for index 1 and IDopenSunduk 2.
                kazinoProduction.menuGameSunduchki.sundukPressed = true;
                kazinoProduction.menuGameSunduchki.IDopenSunduk = 2;
                kazinoProduction.menuGameSunduchki.IDcollectRes = kazinoProduction.menuGameSunduchki.coreResSelection[1].IDres;
                kazinoProduction.menuGameSunduchki.costCollectRes = kazinoProduction.menuGameSunduchki.coreResSelection[1].cost;
                SoundSystem_Map.mainChoiceSource.Play();
            }
            else if (kazinoProduction.menuGameSunduchki.sundukObject[2].GetComponent<Collider2D>().OverlapPoint(touchPos))
            {
                // Same as the first chest, but for index 2 and IDopenSunduk 3.
                kazinoProduction.menuGameSunduchki.sundukPressed = true;
                kazinoProduction.menuGameSunduchki.IDopenSunduk = 3;
                kazinoProduction.menuGameSunduchki.IDcollectRes = kazinoProduction.menuGameSunduchki.coreResSelection[2].IDres;
                kazinoProduction.menuGameSunduchki.costCollectRes = kazinoProduction.menuGameSunduchki.coreResSelection[2].cost;
                SoundSystem_Map.mainChoiceSource.Play();
            }
        }
    }
}
