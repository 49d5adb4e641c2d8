/*
 * Measures the physical screen size once on Awake and fits the UI to it. ScannedScreen reads the
 * Android display metrics and turns the pixel diagonal into inches. CalculateScreen then splits
 * that diagonal into width and height in centimetres by the aspect ratio, and picks a depth factor
 * from the height-to-width ratio. From these it sets one scale for both pivots and the central
 * panel, plus this object's local position. It also writes rounded scale figures to static fields
 * for other code, so the last instance to run sets them for every reader.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomCalcFromProp_M : MonoBehaviour
{


    public Model Device;


    private Model SaveDevice;


    //Check For TouchScreen Debug
    public static float diagonal = 10.1f;
    /// <summary>
    /// Diagonal in centimetres, rounded to one decimal; width and height are its legs in
    /// centimetres.
    /// </summary>
    private float diagCM = 0;

    //Main
    private float width, height;
    private Vector3 cameraPosition;
    /// <summary>
    /// Both pivots and the central panel always receive the same scale.
    /// </summary>
    public Transform pivotUp, pivotDn;
    public Transform centralPanel;
    /// <summary>
    /// persentScale, persentFog and persentArrow are written by CalculateScreen, each rounded to
    /// two decimals.
    /// </summary>
    public static float persentScale;
    public static float persentFog;
    public static float persentArrow;
    public static float persentAverage;



    /// <summary>
    /// Each name holds a diagonal in inches, with the underscore as the decimal point;
    /// CalculateDiagonalPC maps it to its number.
    /// </summary>
    public enum Model
    {
        Tablet_6,
        Tablet_6_5,
        Tablet_7,
        Tablet_8,
        Tablet_9,
        Tablet_10,
        Tablet_10_5,
        Tablet_11_6,
        Tablet_13_3,
        Smartphones_3_2,
        Smartphones_3_5,
        Smartphones_4,
        Smartphones_4_3,
        Smartphones_4_5,
        Smartphones_4_7,
        Smartphones_5,
        Smartphones_5_1,
        Smartphones_5_2,
        Smartphones_5_3,
        Smartphones_5_5,
        Smartphones_5_6,
        Smartphones_6,
        Smartphones_7,
    };


    void Awake()
    {
        ScannedScreen();
    }


    void Update()
    {
    }


    void CalculateScreen(float _diagonal)
    {
        // Rounded to three decimals before bucketing, so a ratio of 1.69996 counts as 1.7 and gets
        // keoff 1.0.
        float keyHW = (float)Screen.height / (float)Screen.width;

        keyHW = Mathf.Round(keyHW * 1000) / 1000;

        float keyWH = (float)Screen.width / (float)Screen.height;

        // sin(phi) times the diagonal is the width and cos(phi) times the diagonal is the height;
        // for 1080x1920 at 5.5 in: diagCM 14.0, width 6.9, height 12.2.
        float phi = Mathf.Atan(keyWH);

        diagCM = _diagonal * 2.54f;
        diagCM = Mathf.Round(diagCM * 10) / 10;

        width = Mathf.Sin(phi) * diagCM;
        width = Mathf.Round(width * 10) / 10;

        height = Mathf.Cos(phi) * diagCM;
        height = Mathf.Round(height * 10) / 10;


        //-------------------KEOFF WIDTH/HEIGHT
        float keoff = 0f;

        // Taller screens get a larger depth factor, from 0.86 below a ratio of 1.4 up to 1.12 at
        // 1.85 and above.
        if (keyHW < 1.4f)
        {
            keoff = 0.86f;
        }
        else if (keyHW >= 1.4f && keyHW < 1.55f)
        {
            keoff = 0.91f;
        }
        else if (keyHW >= 1.55f && keyHW < 1.7f)
        {
            keoff = 0.95f;
        }
		else if (keyHW >= 1.7f && keyHW < 1.85f)
		{
			keoff = 1.0f;
		}
		else if (keyHW >= 1.85f)
		{
			keoff = 1.12f;
		}

		// Depth shifts linearly with height around 9 cm: height 12.2 gives -11.5 - 0.686 =
		// -12.186.
		float calcCameraHeight = -11.5f - ((9f - height) * -0.21428572f);

		//передняя панель
		float panelScale = 1.15f - ((-9.9f - (calcCameraHeight * keoff)) * 0.07350426f);

		// With keoff 1.0 and depth -12.186, panelScale is 1.15 - 2.286·0.0735 ≈ 0.982, applied to
		// x and y while z stays 1.
		pivotUp.localScale = new Vector3(panelScale, panelScale, 1);
		pivotDn.localScale = new Vector3(panelScale, panelScale, 1);

		centralPanel.localScale = new Vector3(panelScale, panelScale, 1);


		// The same offset from -9.9 raises the object to 1.8 + 2.286·0.3248 ≈ 2.54, and its z
		// becomes the scaled depth.
		float panelPositionY = 1.8f - ((-9.9f - (calcCameraHeight * keoff)) * -0.3247863f);

		transform.localPosition = new Vector3(0, panelPositionY, calcCameraHeight * keoff);

		// 0.982·0.98 rounds to 0.96.
		persentScale = Mathf.Round(panelScale * 0.98f * 100) / 100;

		//переменные для подсказок в лобби
		calcCameraHeight = -730f - ((9 - height) * -14.285714f);

		// The base is -730 and the result is divided by 63.5 back to the first range: height 12.2
		// gives -775.71, or about -12.216, so the arrow bar is 0.964 (0.96) and the fog panel
		// 0.944 (0.94).
		float changeArrowBar = 1.15f - ((-9.9f - (calcCameraHeight / 63.5f * keoff)) * 0.08034187f);
		float changeFogPanel = 1.15f - ((-9.9f - (calcCameraHeight / 63.5f * keoff)) * 0.088888876f);

		persentArrow = Mathf.Round(changeArrowBar * 100) / 100;
		persentFog = Mathf.Round(changeFogPanel * 100) / 100;

	}


    /// <summary>
    /// Sets the shared static diagonal from the Device setting; it does not call CalculateScreen.
    /// </summary>
    void CalculateDiagonalPC()
    {

        switch (Device)
        {
            case Model.Tablet_6:
                diagonal = 6;
                break;
            case Model.Tablet_6_5:
                diagonal = 6.5f;
                break;
            case Model.Tablet_7:
                diagonal = 7;
                break;
            case Model.Tablet_8:
                diagonal = 8;
                break;
            case Model.Tablet_9:
                diagonal = 9;
                break;
            case Model.Tablet_10:
                diagonal = 10;
                break;
            case Model.Tablet_10_5:
                diagonal = 10.5f;
                break;
            case Model.Tablet_11_6:
                diagonal = 11.6f;
                break;
            case Model.Tablet_13_3:
                diagonal = 13.3f;
                break;


            //---------------------------------------
            case Model.Smartphones_3_2:
                diagonal = 3.2f;
                break;
            case Model.Smartphones_3_5:
                diagonal = 3.5f;
                break;
            case Model.Smartphones_4:
                diagonal = 4;
                break;
            case Model.Smartphones_4_3:
                diagonal = 4.3f;
                break;
            case Model.Smartphones_4_5:
                diagonal = 4.5f;
                break;
            case Model.Smartphones_4_7:
                diagonal = 4.7f;
                break;
            case Model.Smartphones_5:
                diagonal = 5;
                break;
            case Model.Smartphones_5_1:
                diagonal = 5.1f;
                break;
            case Model.Smartphones_5_2:
                diagonal = 5.2f;
                break;
            case Model.Smartphones_5_3:
                diagonal = 5.3f;
                break;
            case Model.Smartphones_5_5:
                diagonal = 5.5f;
                break;
            case Model.Smartphones_5_6:
                diagonal = 5.6f;
                break;
            case Model.Smartphones_6:
                diagonal = 6;
                break;
            case Model.Smartphones_7:
                diagonal = 7;
                break;
        }
    }


    /// <summary>
    /// Inches come from the pixel diagonal over the mean of xdpi and ydpi: 1080x1920 at 400 dpi is
    /// 2202.9/400 ≈ 5.51, rounded to 5.5.
    /// </summary>
    void ScannedScreen()
    {

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject mectrics = new AndroidJavaObject("android.util.DisplayMetrics");
        
		// getMetrics fills the DisplayMetrics object in place, through the default display of the
		// current activity's window manager.
		activity.Call<AndroidJavaObject>("getWindowManager").Call<AndroidJavaObject>("getDefaultDisplay").Call("getMetrics", mectrics);

		float xdp = mectrics.Get<float>("xdpi");
		float ydp = mectrics.Get<float>("ydpi");

		float dpi = (xdp+ydp)*0.5f;

		diagonal = Mathf.Sqrt(Mathf.Pow(Screen.width, 2) + Mathf.Pow(Screen.height, 2))/dpi;

		diagonal = (Mathf.RoundToInt(diagonal * 10)) / 10f;

		CalculateScreen(diagonal);
    }


}
