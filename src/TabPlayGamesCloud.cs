/*
 * Drives the menu panel around cloud loading. OpenWindowsStartLoading shows a language-matched
 * loading sprite and hides the buttons. Then either CloseLoadIcon restores the buttons, or
 * OpenWindow replaces the menu with an offer window whose texts come from fontMenu and whose
 * resource fields SetResText fills. CloseWindow returns to the menu, and WaitWindows leaves only
 * the wait object shown, as used during the scene reload in SavedGamesGPG.
 */
using System;
using UnityEngine;

public class TabPlayGamesCloud : MonoBehaviour
{

    public GameObject windows, bigLogo, buttons, wait;
    public Sprite butSpGreen, butSpGreenClick, butSpRed, butSpRedClick;
    public SpriteRenderer buttonYes, buttonNo;
    public TextMesh resLog, resStone, resClay, resMetalOre, resCoal, resGoldOre, resGrain, resFlour,
      resLumber, resBlock, resClayware, resMetal, resGold, resRing, resFood, resCoins, resKey, resSund, title, descr1, descr2, butYes, butNo;
    public FontMenu fontMenu;
    public Sprite load_ru, load_en;
    public SpriteRenderer loadPanel;
    public GameObject centralButton;

    public void OpenWindowsStartLoading()
    {
        // Before the start menu is completed, the system language decides. Afterwards the saved
        // option does, with 0 for English and 1 for Russian, and anything else falls back to
        // English.
        if (PlayerPrefs.GetInt("completeStartMenu") == 0)
        {
            switch (Application.systemLanguage)
            {
                case SystemLanguage.Russian:
                    loadPanel.sprite = load_ru;
                    break;

                case SystemLanguage.English:
                    loadPanel.sprite = load_en;
                    break;

                default:
                    loadPanel.sprite = load_en;
                    break;
            }
        }
        else
        {
            switch (PlayerPrefs.GetInt("OptionsLanguage"))
            {
                case 0:
                    loadPanel.sprite = load_en;
                    break;

                case 1:
                    loadPanel.sprite = load_ru;
                    break;

                default:
                    loadPanel.sprite = load_en;
                    break;
            }
        }
        buttons.SetActive(false);
    }
    public void CloseLoadIcon()
    {

        buttons.SetActive(true); centralButton.SetActive(true);
        loadPanel.gameObject.SetActive(false);
    }

    public void WaitWindows()
    {


        bigLogo.SetActive(false);
        centralButton.SetActive(false);
        buttons.SetActive(false);
        wait.SetActive(true);
    }
    /// <summary>
    /// As CheckCloudSave passes them, buildAccess is the count of non-zero fields and buildUpdate
    /// is the rest of the summed score. forMenuAboutTXT must have entries up to index 7.
    /// </summary>
    public void OpenWindow(int buildAccess, int buildUpdate)
    {


        windows.SetActive(true);
        bigLogo.SetActive(false);
        centralButton.SetActive(false);
        buttons.SetActive(false);
        loadPanel.gameObject.SetActive(false);
        title.text = "Google Play Games";
        descr1.text = fontMenu.forMenuAboutTXT[3];
        // For OpenWindow(3, 1) this gives entry 4, then 3, a line break, entry 5, then 1.
        descr2.text = fontMenu.forMenuAboutTXT[4] + buildAccess.ToString() + "\n" + fontMenu.forMenuAboutTXT[5] + buildUpdate.ToString();
        butYes.text = fontMenu.forMenuAboutTXT[7];
        butNo.text = fontMenu.forMenuAboutTXT[6];
    }
    public void CloseWindow()
    {
        windows.SetActive(false);
        bigLogo.SetActive(true);
        centralButton.SetActive(true);
        buttons.SetActive(true);
    }

    /// <summary>
    /// Each string is colon-separated. resourseA needs at least 8 fields, resourseP at least 9 and
    /// the key string 2, or indexing throws IndexOutOfRangeException.
    /// </summary>
    public void SetResText(string resourseA, string resourseP, string resourseSundKey)
    {

        string[] buildRes = resourseA.Split(':');
        resLog.text = buildRes[0];
        resStone.text = buildRes[1];
        resClay.text = buildRes[2];
        resMetalOre.text = buildRes[3];
        resCoal.text = buildRes[4];
        resGoldOre.text = buildRes[5];
        resGrain.text = buildRes[6];
        resFlour.text = buildRes[7];
        buildRes = resourseP.Split(':');
        resLumber.text = buildRes[0];
        resBlock.text = buildRes[1];
        resClayware.text = buildRes[2];
        resMetal.text = buildRes[3];
        resGold.text = buildRes[4];
        resRing.text = buildRes[6];
        resFood.text = buildRes[7];
        resCoins.text = buildRes[8];
        buildRes = resourseSundKey.Split(':');
        // The first key field goes to resSund and the second to resKey.
        resSund.text = buildRes[0];
        resKey.text = buildRes[1];



    }

}
