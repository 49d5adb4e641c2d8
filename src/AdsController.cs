/*
 * Holds inspector references to several panels, three SundukControl variants and three ControlUI
 * variants so other code can reach them through one component. Its video readiness checks return
 * false whatever is passed in.
 */
using UnityEngine;
using AppodealAds.Unity.Common;

public class AdsController : MonoBehaviour
{

    public AddCoinPanel addCoinPanel;
    public Kazino kazino;
    public KladoiskatelPanel kladoiskatelPanel;
    public UpPanelOptions optionsUpPlane;

    public SundukControl_F sundukControl_F;
    public SundukControl_M sundukControl_M;
    public SundukControl_P sundukControl_P;

    public ControlUI_F controlF;
    public ControlUI_M controlM;
    public ControlUI_P controlP;



    private void Awake()
    {
    }


    // Use this for initialization
    void Start()
    {
    }


    /// <summary>
    /// The rewardedOrNo argument has no effect on the result; this and VideoIsReady both report
    /// false.
    /// </summary>
    public bool VideoIsReadyFlag(bool rewardedOrNo)
    {
        bool isReady = false;
        return isReady;
    }

    public bool VideoIsReady()
    {
        bool isReady = false;
        return isReady;
    }


    public void ShowVideoRewardedFreeCoin()
    {
    }

    public  void ShowVideoRewardedCasino()
    {
    }

    public void ShowVideoRewardedTreasure()
    {
    }

    public void ShowVideoRewardedTreasureLocation(byte IDLocation)
    {
    }

    public void ShowVideo()
    {
    }

    void Update()
    {
    }


    private void ButtonClicked()
    {
    }

}
