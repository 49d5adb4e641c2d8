/*
 * Estimates the physical screen size on Android at startup and uses it to place this object and
 * scale three panels. Awake reads display metrics to get a diagonal in inches. CalculateScreen
 * turns that diagonal and the pixel aspect into a physical height, a depth and a zoom. One shared
 * depth term also yields rounded scale, arrow and fog factors, which are stored in static fields
 * for other code to read.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomCalcFromProp_P : MonoBehaviour
{
    /// <summary>
    /// Each value names a diagonal in inches with an underscore for the decimal point;
    /// CalculateDiagonalPC maps Smartphones_5_5 to 5.5.
    /// </summary>
    public enum Model{ Tablet_6,Tablet_6_5,Tablet_7,Tablet_8,Tablet_9,Tablet_10,Tablet_10_5,Tablet_11_6,Tablet_13_3,
    Smartphones_3_2,Smartphones_3_5,Smartphones_4,Smartphones_4_3,Smartphones_4_5,Smartphones_4_7,Smartphones_5,Smartphones_5_1,
    Smartphones_5_2,Smartphones_5_3,Smartphones_5_5,Smartphones_5_6,Smartphones_6,Smartphones_7}
    public Model Device;
    private Model SaveDevice;
    private float diagonal = 10.1f;
    private float diagCM;
    private float width;
    private float height;
    private Vector3 cameraPosition;
    public Transform pivotUp;
    public Transform pivotDn;
    public Transform centralPanel;

    /// <summary>
    /// CalculateScreen writes persentScale, persentFog and persentArrow, each rounded to two
    /// decimals.
    /// </summary>
    public static float persentScale;
    public static float persentFog;
    public static float persentArrow;
    public static float persentAverage;

    private void Awake()
    {
        // Doing this in Awake sets the transforms and statics before Start callbacks run.
        ScannedScreen();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void CalculateScreen(float _diagonal) 
    {

        // Aspect as height over width, rounded to three decimals; a portrait 1080 by 1920 screen
        // gives 1.778.
        float height_ =UnityEngine.Screen.height * 1f / UnityEngine.Screen.width ;
        height_ =Mathf.Round(height_ * 1000.0f) / 1000.0f;
        float ratioWidthHeight = UnityEngine.Screen.width * 1f / UnityEngine.Screen.height; //Соотношение ширины к высоте
        // Alfa is atan(width/height). For 0.5625 it is about 0.512 radians, so sine 0.490 gives
        // the width share of the diagonal and cosine 0.872 the height share.
        float Alfa = Mathf.Atan(ratioWidthHeight);                     //Угол между диагональю и высотой монитора

        // Converts inches to centimetres: a 6 inch diagonal gives 15.24, rounded to 15.2, which
        // then yields a width of 7.5 and a height of 13.2.
        diagCM = _diagonal * 2.54f;                                  //Диагональю в см
        diagCM = Mathf.Round(diagCM * 10.0f) / 10.0f;

        width = Mathf.Sin(Alfa) * diagCM;
        width = Mathf.Round(width * 10.0f) / 10.0f;

        height = Mathf.Cos(Alfa) * diagCM;
        height = Mathf.Round(height * 10.0f) / 10.0f;

        float persantFarScreen = 0;

        // Picks a depth multiplier by aspect band. 1.778 falls in the 1.7 to 1.85 band and gives
        // 1; lower aspects get less, and 1.85 or more gets 1.12.
        if (height_ < 1.4f)
        {
            persantFarScreen = 0.86f;
        }
        else if (height_ >= 1.4f && height_ < 1.55f)
        {
            persantFarScreen = 0.91f;
        }
        else if (height_ >= 1.55f && height_ < 1.7f)
        {
            persantFarScreen = 0.95f;
        }
        else if (height_ >= 1.7f && height_ < 1.85f)
        {
            persantFarScreen = 1f;
        }
        else if (height_ >= 1.85f)
        {
            persantFarScreen = 1.12f;
        }
        // The double minus reduces this to -730 - (height - 9) * 200/14. A height of 13.2 cm gives
        // -730 - 60 = -790, so physically taller screens sit further back.
        float setZ = -730 - -(9 - height )* (200/ 14f);
        // Reduces to 1.15 - 0.0735 * X, where X = -9.9 - setZ / 63.5 * multiplier; -790 and a
        // multiplier of 1 give X = 2.541 and a zoom of 0.963.
        float persentZoom = 1.15f - -(-9.9f - setZ / 63.5f * persantFarScreen) * -0.07350426f;
        pivotUp.localScale = new Vector3(persentZoom, persentZoom, 1);
        pivotDn.localScale = new Vector3(persentZoom, persentZoom, 1);
        centralPanel.localScale = new Vector3(persentZoom, persentZoom, 1);

        // Uses the same X with a positive slope: 1.8 + 2.541 * 0.3248 gives about 2.625.
        float ropeY = 1.8f - -(-9.9f - setZ / 63.5f * persantFarScreen) * 0.3247863f;

        this.transform.localPosition = new Vector3(0, ropeY, setZ * persantFarScreen);
        // In the example, 0.963 * 0.98 = 0.944, which rounds to 0.94.
        persentScale = Mathf.Round(persentZoom*0.98f * 100.0f) / 100.0f;

        // Arrow and fog use the same form with steeper slopes; the example gives 0.946 and 0.924,
        // stored as 0.95 and 0.92.
        float persantArrow = 1.15f - -(-9.9f - setZ / 63.5f * persantFarScreen) * -0.08034187f;

        float persantFog = 1.15f - -(-9.9f - setZ / 63.5f * persantFarScreen) * -0.088888876f;

        persentArrow = Mathf.Round(persantArrow * 100.0f) / 100.0f; ;
        persentFog = Mathf.Round(persantFog * 100.0f) / 100.0f;
    }

    void CalculateDiagonalPC() 
    {
        if (Device == global::ZoomCalcFromProp_P.Model.Tablet_6)
            diagonal = 6;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_6_5)
            diagonal = 6.5f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_7)
            diagonal = 7;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_8)
            diagonal = 8;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_9)
            diagonal = 9;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_10)
            diagonal = 10;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_10_5)
            diagonal = 10.5f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_11_6)
            diagonal = 11.6f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Tablet_13_3)
            diagonal = 13.3f;
        //Смартфоны
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_3_2)
            diagonal = 3.2f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_3_5)
            diagonal = 3.5f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_4)
            diagonal = 4;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_4_3)
            diagonal = 4.3f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_4_5)
            diagonal = 4.5f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_4_7)
            diagonal = 4.7f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_5)
            diagonal = 5;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_5_1)
            diagonal = 5.1f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_5_2)
            diagonal = 5.2f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_5_3)
            diagonal = 5.3f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_5_5)
            diagonal = 5.5f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_5_6)
            diagonal = 5.6f;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_6)
            diagonal = 6;
        else if (Device == global::ZoomCalcFromProp_P.Model.Smartphones_7)
            diagonal = 7;
    }

    private void ScannedScreen()
    {
        // Reaches the running activity through UnityPlayer and fills a new DisplayMetrics by
        // calling getMetrics on the default display.
        AndroidJavaClass ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject dm = new AndroidJavaObject("android.util.DisplayMetrics");

        jo.Call<AndroidJavaObject>("getWindowManager").Call<AndroidJavaObject>("getDefaultDisplay").Call("getMetrics", dm);

        // Averages horizontal and vertical dpi, then divides the pixel diagonal by it. For 1080 by
        // 1920 the diagonal is about 2203 pixels, which at 367 dpi is about 6.0 inches.
        float dpi = ((dm.Get<float>("xdpi") + dm.Get<float>("ydpi")) * 0.5f);
        float screenDiagonalInch = Mathf.Sqrt(Mathf.Pow(Screen.width, 2)
                                   + Mathf.Pow(Screen.height, 2)) / dpi;

        CalculateScreen(screenDiagonalInch);
    }
}
