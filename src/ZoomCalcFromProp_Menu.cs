/*
 * Sets the uniform scale of pivotDn from the screen's physical size. Awake reads the display's x
 * and y dpi from Android, turns the pixel diagonal into inches and passes it to CalculateScreen.
 * That method splits the diagonal into width and height by aspect ratio and maps height and an
 * aspect factor to a scale. Changing Device in the inspector at run time repeats the calculation
 * with that model's preset diagonal.
 */
using UnityEngine;

public class ZoomCalcFromProp_Menu : MonoBehaviour {

	public enum Model {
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

	/// <summary>
	/// Read only by the inspector path in Update; Awake passes its measured diagonal instead.
	/// </summary>
	private float diagonal = 10.1f; // Диагональ в дюймах

	public Model Device;
	private Model SaveDevice;
	private float diagCM;
	private float width;
	private float height;

	public Transform pivotDn;

	void Awake () {
		// Copying Device first means Update reacts only to later inspector changes.
		SaveDevice = Device;
		ScannedScreen();
	}

	// ********** Изменение в инспекторе **********
	void Update () {
		// Если изменилось поле Device на новое
		if(SaveDevice != Device) {
			CalculateDiagonalPC();
			CalculateScreen(diagonal);

			SaveDevice = Device; // Теперь базовое устройство равно текущему выбору
		}
	}

	// ********** Расчет габоритов **********
	private void CalculateScreen (float _diagonal) {
		// proportion is height/width rounded to three decimals. The atan of width/height is the
		// angle whose sine and cosine split the diagonal into width and height. E.g. 1080x1920 at
		// 5 inches: diagCM 12.7, width 6.2, height 11.1.
		float proportion = ((float)Screen.height * 1) / (float)Screen.width;
		proportion = Mathf.Round(proportion * 1000) / 1000;

		float proportion2 = ((float)Screen.width * 1) / (float)Screen.height;

		float tan = Mathf.Atan((float)proportion2);

		diagCM = _diagonal * 2.54f;
		diagCM = Mathf.Round(diagCM * 10) / 10;
		width = Mathf.Sin(tan) * diagCM;
		width = Mathf.Round(width * 10) / 10;
		height = Mathf.Cos(tan) * diagCM;
		height = Mathf.Round(height * 10) / 10;

		float lastNum = 0f; // Переменная для карректировки
			
		// Picks an aspect factor; 1.778 (16:9) gives 1, and a landscape screen, with proportion
		// below 1, takes the first bucket.
		if( proportion < 1.4f) { // 5 : 4
			lastNum = 0.86f;
		} else if ((proportion >= 1.4f) && (proportion < 1.55f)) { // 3 : 2
			lastNum = 0.91f;
		} else if ((proportion >= 1.55f) && (proportion < 1.7f)) { // 16 : 10
			lastNum = 0.95f;
		} else if ((proportion >= 1.7f) && (proportion < 1.85f)) { // 16 : 9
			lastNum = 1f;
		} else if (proportion >= 1.85f) {
			lastNum = 1.12f;
		}

		// Continuing the example, height 11.1 gives Vec of about -11.95. With lastNum 1 the scale
		// is 1.15 + (-9.9 + 11.95) * -0.0735, about 1.0.
		float Vec = -11.5f - -(9 - height) * 0.21428572f;

		float newScaleOxVK = 1.15f - -(-9.9f - (Vec * lastNum)) * -0.07350426f;

		pivotDn.localScale = new Vector3 (newScaleOxVK, newScaleOxVK, 1f);
	}

	// ********** Определеяем диагональ на основе переданного устройства **********
	private void CalculateDiagonalPC() {
		// Tablet models are enum values 0..8, so this cast separates them from smartphones;
		// inserting a model before Smartphones_3_2 moves that boundary.
		if((int)Device <= 8) {
			switch (Device) {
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
			}
		} else {
			switch (Device) {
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
		}
	}

	// ********** Сканирование устройства **********
	private void ScannedScreen () {
		AndroidJavaClass unityClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unityActivity = unityClass.GetStatic<AndroidJavaObject>("currentActivity"); 

		AndroidJavaObject displayMetrics = new AndroidJavaObject("android.util.DisplayMetrics");

		unityActivity.Call<AndroidJavaObject>("getWindowManager").Call<AndroidJavaObject>("getDefaultDisplay").Call("getMetrics", new object[]{displayMetrics});

		float xdpi = displayMetrics.Get<float>("xdpi");
		float ydpi = displayMetrics.Get<float>("ydpi");

		// ppi is the mean of x and y dpi; e.g. 1080x1920 at 440 ppi gives a 2203-pixel diagonal,
		// about 5.0 inches.
		float ppi = (xdpi + ydpi) * .5f;

		float dpiwidth = Mathf.Sqrt( (Mathf.Pow(Screen.width,2))+ (Mathf.Pow(Screen.height,2)) )/ppi;

		CalculateScreen(dpiwidth);
	}
}
