/*
 * Drives a coin panel made of a main window and three sub-windows (free offer, reward and
 * failure), filling their TextMesh labels from the fontMainMap text tables each time one is
 * opened. The static getPrise flag lets other code ask for the reward window without a reference
 * to the panel. Update consumes that flag on the next frame and opens windowGetCoin with the
 * amount stored in coinCostFree. CloseWindow hides the main window and all three sub-windows
 * together.
 */
using UnityEngine;


public class AddCoinPanel : MonoBehaviour
{
    public TextMesh nameC1;
    public TextMesh nameC2;
    public TextMesh nameC3;
    public TextMesh nameC4;

    public TextMesh nameD1;
    public TextMesh nameD2;
    public TextMesh nameD3;
    public TextMesh nameD4;

    public TextMesh butText1;
    public TextMesh butText2;
    public TextMesh butText3;
    public TextMesh butText4;

    public TextMesh textHit;
    public TextMesh textVigodno;

    public SpriteRenderer buttonC1;
  	public SpriteRenderer buttonC2;
  	public SpriteRenderer buttonC3;
  	public SpriteRenderer buttonC4;

    public GameObject window;

    public GameObject windowFree;
    public GameObject windowGetCoin;
    public GameObject windowFail;
    public FontMainMap fontMainMap;

    public SpriteRenderer butExitFC;
    public TextMesh discrFC;
    public TextMesh textButFC;

    public SpriteRenderer butYesFC;

    public SpriteRenderer iconMovie;

    public TextMesh discrF;
    public TextMesh butTextF;
    public SpriteRenderer butCancelF;

    public TextMesh numCoin;
    public TextMesh discrG;
    public TextMesh butTextG;

    public SpriteRenderer butGet;

    public int coinCostFree;//число монет получающихся за просмотр рекламы

    public DwPanelOptions dwPanelOptions;

    public static bool getPrise;//the free-coin ad was watched: Update opens windowGetCoin

    /// <summary>
    /// Polls the static flag once per frame and clears it before opening, so one request opens the
    /// reward window once; with several panels in the scene, only the first whose Update runs sees
    /// it.
    /// </summary>
    void Update()
    {
        if (getPrise)
        {
            getPrise = false;
            OpenWindowGetCoin(coinCostFree);
        }
    }

    /// <summary>
    /// Labels are rewritten on every open rather than once at start, so they show whatever strings
    /// fontMainMap holds at that moment.
    /// </summary>
    public void OpenWindow()
    {

        this.window.gameObject.SetActive(true);
        this.nameC1.text = this.fontMainMap.forBuildTXT[36];
        this.nameC2.text = this.fontMainMap.forBuildTXT[37];
        this.nameC3.text = this.fontMainMap.forBuildTXT[38];
        this.nameC4.text = this.fontMainMap.forBuildTXT[39];

        // The four amounts are fixed numbers written in code, each followed by text entry 40 and a
        // newline, so a shown amount is changed here and not in the text tables.
        this.nameD1.text = "6000 " + this.fontMainMap.forBuildTXT[40]+"\n";
        this.nameD2.text = "28500 " + this.fontMainMap.forBuildTXT[40] + "\n";
        this.nameD3.text = "95000 " + this.fontMainMap.forBuildTXT[40] + "\n";
        this.nameD4.text = "286000 " + this.fontMainMap.forBuildTXT[40] + "\n";

        this.butText1.text = this.fontMainMap.forMenuDiscriptionTXT[9];
        this.butText2.text = this.fontMainMap.forMenuDiscriptionTXT[10];
        this.butText3.text = this.fontMainMap.forMenuDiscriptionTXT[11];
        this.butText4.text = this.fontMainMap.forMenuDiscriptionTXT[12];

        this.textHit.text = this.fontMainMap.forBuildTXT[42];
        this.textVigodno.text = this.fontMainMap.forBuildTXT[41];
    }

    /// <summary>
    /// Hides every window at once, so closing from any state leaves the whole panel hidden,
    /// whichever sub-windows were open.
    /// </summary>
    public void CloseWindow()
    {
        this.window.gameObject.SetActive(false);
        this.windowFree.gameObject.SetActive(false);
        this.windowGetCoin.gameObject.SetActive(false);
        this.windowFail.gameObject.SetActive(false);
    }

    public void OpenWindowsFreeCoin()
    {
        this.windowFree.gameObject.SetActive(true);
        this.discrFC.text = this.fontMainMap.forMenuMarketTXT[10];
        this.textButFC.text = this.fontMainMap.forMenuMarketTXT[11];
    }

    /// <summary>
    /// Also stores coinCost in coinCostFree, so a later getPrise request shows this same amount
    /// again; the number becomes text through string concatenation.
    /// </summary>
    public void OpenWindowGetCoin(int coinCost)
    {
        this.windowGetCoin.gameObject.SetActive(true);
        this.numCoin.text = coinCost + "";
        this.coinCostFree = coinCost;
        this.butTextG.text = this.fontMainMap.forMenuBuildingTXT[90];
        this.discrG.text = this.fontMainMap.forMenuMarketTXT[12];
    }

    public void OpenWindowFail()
    {
        this.windowFail.gameObject.SetActive(true);
        this.discrF.text = this.fontMainMap.forMenuMarketTXT[13];
        this.butTextF.text = this.fontMainMap.forMenuMarketTXT[5];
    }
}
