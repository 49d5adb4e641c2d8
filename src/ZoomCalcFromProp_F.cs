/*
 * Fits the layout to the physical screen once, at Awake. ScannedScreen asks Android's
 * DisplayMetrics for pixel density, converts the pixel diagonal to inches in the static diagonal,
 * and passes it to CalculateScreen. That method derives the screen height in centimetres and an
 * aspect band from it. It then applies one zoom to pivotUp, pivotDn and centralPanel, moves this
 * object's local position, and stores rounded factors in public static fields. CalculateDiagonalPC
 * instead sets diagonal from the Device choice.
 */
using UnityEngine;

public class ZoomCalcFromProp_F : MonoBehaviour {

    /// <summary>
    /// CalculateDiagonalPC maps each value to the diagonal in inches that its name spells, with the
    /// underscore as the decimal point; for example, Tablet_10_5 becomes 10.5.
    /// </summary>
    public enum Model{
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
    }

    public Model Device;
    private Model SaveDevice;

    // Калькулятор
    private float diagCM= 0; // Диагональ в сантиметрах
    private float width= 0; // Ширина экрана в сантиметрах
    private float height= 0; // Высота экрана в сантиметрах

    // Камера в Кубе
    private Vector3 cameraPosition;

    public static float diagonal = 10.1f; // Диагональ устройства в дюймах

    // Поворот панели на окне "Мир"
    public Transform pivotUp;
    public Transform pivotDn;

	// Центральная панель
	public Transform centralPanel;

	public static float persentScale; // Процент изменения на крупнейший фон для 16:10
	public static float persentFog; // Процент измненения на прозрачность тумана
	public static float persentArrow; // Процент измненения на стрелки

	public static float persentAverage; // Средний все показатели для 16:10

    void Awake()
    {
        ScannedScreen();
    }


	void Update () {
    }

    // Расчитываем экран
    void CalculateScreen(float _diagonal)
    {

        // Расчет ширины, высоты и диагонали
        float aspect = (float)Screen.height / (float)Screen.width;
        // Rounded to three decimals before the band checks, so a screen 1080 wide and 1920 high
        // gives 1.778.
        aspect = Mathf.Round(aspect * 1000) / 1000;

        float koef = (float)Screen.width / (float)Screen.height;
        // atan(width/height) is the diagonal's angle from the vertical edge, so its sine gives the
        // width and its cosine the height. For 1080x1920 at 6 inches this gives a 15.2 cm
        // diagonal, 7.5 cm width and 13.2 cm height.
        float angle = Mathf.Atan(koef);

        diagCM = _diagonal * 2.54f;
        diagCM = Mathf.Round(diagCM * 10) / 10;

        width = Mathf.Sin(angle) * diagCM;
        width = Mathf.Round(width * 10) / 10;

        height = Mathf.Cos(angle) * diagCM;
        height = Mathf.Round(height * 10) / 10;

        // The bands are contiguous: an aspect under 1.4 gives 0.86, values below 1.85 step through
        // 0.91, 0.95 and 1, and 1.85 or above gives 1.12; 1.778 gets 1.
        float zoomFromAspect = 0;

        // Расчет зума
        if (aspect < 1.4f) {
            zoomFromAspect = 0.86f;
        }
        else if (aspect >= 1.4f && aspect < 1.55f) {
            zoomFromAspect = 0.91f;
        }
        else if (aspect >= 1.55f && aspect < 1.7f) {
            zoomFromAspect = 0.95f;
        }
        else if (aspect >= 1.7f && aspect < 1.85f) {
            zoomFromAspect = 1f;

        }
        else if (aspect >= 1.85f) {
            zoomFromAspect = 1.12f;
        }
        // A height of 9 cm yields -730, and each centimetre above 9 moves the value about 14.29
        // further negative, so 13.2 cm gives -790.
        float cameraZpos =    -730 - -(9 - height)*(90f/6.3f)   ;
        // For -790 and factor 1, the bracketed term is -9.9 + 12.44 = 2.54, so zoom is 1.15 - 2.54
        // * 0.0735, about 0.96. The same term also feeds camera Y and the arrow and fog factors.
        float zoom = 1.15f - -( -9.9f - cameraZpos / 63.5f * zoomFromAspect )  * -0.07350426f; 

        pivotUp.localScale = new Vector3(zoom, zoom, 1);
        pivotDn.localScale = new Vector3(zoom, zoom, 1);
		centralPanel.localScale = new Vector3(zoom, zoom, 1);
        

        // Расчет камеры
        float camPosY = 1.8f - -( -9.9f - cameraZpos / 63.5f * zoomFromAspect )  * 0.3247863f;

        // Z is scaled by the aspect factor again, so the example at factor 1 stays at -790, while
        // factor 1.12 would turn -790 into -884.8.
        transform.localPosition = new Vector3(0, camPosY, cameraZpos * zoomFromAspect);

		// Rounded to hundredths after a 0.98 multiplier, so 0.963 becomes 0.94; the arrow and fog
		// factors below come out at 0.95 and 0.92 for the same example.
		persentScale = Mathf.Round( (zoom*0.98f)*100f)/100f;

        float arrowsPersent =  1.15f - -( -9.9f - cameraZpos / 63.5f * zoomFromAspect )  * -0.08034187f; 
        float fogPersent =  1.15f - -( -9.9f - cameraZpos / 63.5f * zoomFromAspect )  * -0.088888876f; 

        persentArrow = Mathf.Round(  arrowsPersent*100f) /100f;
        persentFog = Mathf.Round( fogPersent*100f)/100f;
    }

    /// <summary>
    /// Only sets diagonal; the layout changes only when CalculateScreen is then called with it.
    /// </summary>
    private void CalculateDiagonalPC() {
        // Рассчитываем настройки по ПК

        switch (Device)
        {
            case Model.Tablet_6: diagonal = 6f;  break;
            case Model.Tablet_6_5: diagonal = 6.5f;  break;
            case Model.Tablet_7: diagonal = 7f;  break;
            case Model.Tablet_8: diagonal = 8f;  break;
            case Model.Tablet_9: diagonal = 9f;  break;
            case Model.Tablet_10: diagonal = 10f;  break;
            case Model.Tablet_10_5: diagonal = 10.5f;  break;
            case Model.Tablet_11_6: diagonal = 11.6f;  break;
            case Model.Tablet_13_3: diagonal = 13.3f;  break;

            case Model.Smartphones_3_2: diagonal = 3.2f;  break;
            case Model.Smartphones_3_5: diagonal = 3.5f;  break;
            case Model.Smartphones_4: diagonal = 4f;  break;
            case Model.Smartphones_4_3: diagonal = 4.3f;  break;
            case Model.Smartphones_4_5: diagonal = 4.5f;  break;
            case Model.Smartphones_4_7: diagonal = 4.7f;  break;
            case Model.Smartphones_5: diagonal = 5f;  break;
            case Model.Smartphones_5_1: diagonal = 5.1f;  break;
            case Model.Smartphones_5_2: diagonal = 5.2f;  break;
            case Model.Smartphones_5_3: diagonal = 5.3f;  break;
            case Model.Smartphones_5_5: diagonal = 5.5f;  break;
            case Model.Smartphones_5_6: diagonal = 5.6f;  break;
            case Model.Smartphones_6: diagonal = 6f;  break;
            case Model.Smartphones_7: diagonal = 7f;  break;
        }
    }

    // Определяем разрешение и диагональ устройства запроса из андроида
    void ScannedScreen()
    {
        // Получаем из Андроида Screen.dpi
        AndroidJavaClass unityActivityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject unityActivity = unityActivityClass.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject displayMetricsClass = new AndroidJavaObject("android.util.DisplayMetrics");
        unityActivity.Call<AndroidJavaObject>("getWindowManager").Call<AndroidJavaObject>("getDefaultDisplay").Call("getMetrics", displayMetricsClass);
        // xdpi and ydpi are averaged into one density, so the diagonal in pixels converts to
        // inches with a single division.
        float dpi = (displayMetricsClass.Get<float>("xdpi") + displayMetricsClass.Get<float>("ydpi")) / 2f; 
        
        // For 1080 by 1920 pixels at 440 dpi: 2202.9 / 440 = 5.007, which the next line rounds to
        // 5.0.
        diagonal = Mathf.Sqrt(Mathf.Pow(Screen.width, 2) + Mathf.Pow(Screen.height, 2)) / dpi;
        diagonal = Mathf.RoundToInt(diagonal * 10f) / 10f; 

        CalculateScreen(diagonal);
    }


}
