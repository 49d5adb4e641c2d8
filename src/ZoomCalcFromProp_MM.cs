/*
 * Measures the physical screen and derives UI scale factors from it. Awake asks Android for the
 * display's dpi through the UnityPlayer activity, turns the pixel diagonal into inches and passes
 * it to CalculateScreen. CalculateScreen converts that to a height in centimetres, scales four
 * transforms and publishes rounded factors in static fields. Changing Device at run time replaces
 * the measured diagonal with that model's fixed size and recomputes.
 */
using UnityEngine;

public class ZoomCalcFromProp_MM : MonoBehaviour {
    
	public Model Device;
    private Model SaveDevice;

    #region const

    /// <summary>
    /// Screen diagonal in inches; Awake overwrites the initial 10.1 with the measured value, and
    /// CalculateDiagonalPC overwrites it with a table value.
    /// </summary>
    public static float diagonal = 10.1f;

    #endregion
    #region out	
	private float diagCM;
	private float width;
    private float height;
	#endregion

    private Vector3 cameraPosition;

    public Transform pivotUp;
	public Transform pivotDn;
    public Transform centralWindows;
    public Transform arrowMap;

    /// <summary>
    /// Static results of CalculateScreen, rounded to two decimals or built from rounded values.
    /// </summary>
    public static float persentScale;
    public static float persentScaleDiscr;
    public static float persentFog;
    public static float persentArrow;
    public static float persentMinimal;
    public static float persentAverage;

    public enum Model
    {
        Tablet_6 = 0,
	    Tablet_6_5 = 1,
	    Tablet_7 = 2,
	    Tablet_8 = 3,
	    Tablet_9 = 4,
	    Tablet_10 = 5,
	    Tablet_10_5 = 6,
	    Tablet_11_6 = 7,
	    Tablet_13_3 = 8,


	    Smartphones_3_2 = 9,
	    Smartphones_3_5 = 10,
	    Smartphones_4 = 11,
	    Smartphones_4_3 = 12,
	    Smartphones_4_5 = 13,
	    Smartphones_4_7 = 14,
	    Smartphones_5 = 15,
	    Smartphones_5_1 = 16,
	    Smartphones_5_2 = 17,
	    Smartphones_5_3 = 18,
	    Smartphones_5_5 = 19,
	    Smartphones_5_6 = 20,
	    Smartphones_6 = 21,
	    Smartphones_7 = 22

    }
		
	// Use this for initialization
	void Awake () 
	{
		ScannedScreen();
		// Recording Device only after the scan stops Update from recomputing on the first frame; a
		// recompute happens only when Device is changed later.
		SaveDevice = Device;

     
    }

    void Update()
    {
        if (SaveDevice != Device)
        {            
            CalculateDiagonalPC();
            CalculateScreen(diagonal);
            SaveDevice = Device;
        }
    }

    void CalculateScreen(float _diagonal)
    {
		float AspectRatio = (float)Screen.height / (float)Screen.width;
		// Rounded to three decimals before the band tests below.
		AspectRatio = Mathf.Round(AspectRatio * 1000)/1000;
		float aspectRatioInWidth = (float)Screen.width / (float)Screen.height;
        
		// c is the angle whose tangent is width over height, so sin and cos split the diagonal
		// into the two sides: a 5-inch 1080 by 1920 screen gives 12.7 cm, width 6.2 and height
		// 11.1.
		float c = Mathf.Atan(aspectRatioInWidth);
		diagCM = _diagonal * 2.54f;		// diagCM 	- экранная диагональ в сантиметрах
		diagCM = Mathf.Round (diagCM * 10 )/10;
		width = Mathf.Sin (c) * diagCM;
		width = Mathf.Round (width * 10) / 10; 
		height = Mathf.Cos (c) * diagCM;
		height = Mathf.Round (height * 10) / 10; 
      

		float relation = 0;
		// Height over width picks relation: 1920 over 1080 is 1.778, which falls in the 1.7 to
		// 1.85 band and gives 1.0.
		if(AspectRatio < 1.4f)
		{
			relation = 0.86f;
		}
		else if(AspectRatio >= 1.4f && AspectRatio < 1.55f)
		{
			relation = 0.91f;
		}
		else if(AspectRatio >= 1.55f && AspectRatio < 1.7f)
		{
			relation = 0.95f;
		}
        else if (AspectRatio >= 1.7f && AspectRatio < 1.85f)
        {
            relation = 1.0f;
        }
        else if (AspectRatio >= 1.85f)
        {
            relation = 1.12f;
        }

		float multiplierWindows = -11.5f - -(9-height) * (1.5f /7f);

		// The double minus turns this into 1.15 plus (-9.9 - multiplierWindows * relation) *
		// -0.0735. For height 11.1 and relation 1.0, multiplierWindows is -11.5 + (9 - 11.1) *
		// 1.5/7 = -11.95, the bracket is 2.05 and the result is about 0.999, so persentScale is 1.
		// A taller screen makes the bracket larger and the scale smaller.
		float distanceToCamPointY = 1.15f - -(-9.9f - ((multiplierWindows) * (relation))) * -0.07350426f;
      
     
		pivotUp.localScale = new Vector3(distanceToCamPointY, distanceToCamPointY, 1);
		pivotDn.localScale = new Vector3(distanceToCamPointY, distanceToCamPointY, 1);
        centralWindows.localScale = new Vector3(distanceToCamPointY, distanceToCamPointY, 1);
        arrowMap.localScale = new Vector3(distanceToCamPointY * 0.7f, distanceToCamPointY * 0.9f, 1);

        persentScale = Mathf.Round(distanceToCamPointY * 100) / 100;
        persentScaleDiscr = Mathf.Round((distanceToCamPointY * 0.98f) * 100) / 100;
        // Arrow and fog factors use the same formula with steeper slopes, so they fall faster than
        // the window factor as the screen grows.
        float ArrowScale = 1.15f - -(-9.9f - ((multiplierWindows) * (relation))) * -0.08034187f;
        float FogScale = 1.15f - -(-9.9f - ((multiplierWindows) * (relation))) * -0.088888876f;
        persentArrow = Mathf.Round(ArrowScale * 100) / 100;
        persentFog = Mathf.Round(FogScale * 100) / 100;
        persentMinimal = persentScaleDiscr * persentScaleDiscr;
        persentAverage = (persentArrow + persentFog) / 2;

    }

	
    void CalculateDiagonalPC()
    {
        switch (Device)
        {
            // Tablet
            case Model.Tablet_6:
            diagonal = 6f;
            break;

            case Model.Tablet_6_5:
            diagonal = 6.5f;
            break;

            case Model.Tablet_7:
            diagonal = 7f;
            break;

            case Model.Tablet_8:
            diagonal = 8f;
            break;

            case Model.Tablet_9:
            diagonal = 9f;
            break;

            case Model.Tablet_10:
            diagonal = 10f;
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
            #region Phone
            // Phone
            case Model.Smartphones_3_2:
            diagonal = 3.2f;
            break;

            case Model.Smartphones_3_5:
            diagonal = 3.5f;
            break;

            case Model.Smartphones_4:
            diagonal = 4f;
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
            diagonal = 5f;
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
            diagonal = 6f;
            break;

            case Model.Smartphones_7:
            diagonal = 7f;
            break;
	}
#endregion
    }

    void ScannedScreen()
    {
        // Check screen diagonal
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject metrics = new AndroidJavaObject("android.util.DisplayMetrics");
        // Fills metrics from the default display; xdpi and ydpi are averaged below into one dpi.
        currentActivity.Call<AndroidJavaObject>("getWindowManager").Call<AndroidJavaObject>("getDefaultDisplay").Call("getMetrics", metrics);
        var width = metrics.Get<float>("xdpi");
        var height = metrics.Get<float>("ydpi");
        var dpi = (width + height) * 0.5f;

        // Pixel diagonal over dpi gives inches, rounded to 0.1: 1080 by 1920 pixels is about 2203
        // pixels, which at 440 dpi makes 5.0.
        diagonal = Mathf.Sqrt(Mathf.Pow(Screen.width, 2) + Mathf.Pow(Screen.height, 2)) / dpi;
        diagonal = Mathf.RoundToInt(diagonal * 10) / 10f;

        CalculateScreen(diagonal);
    }
}
