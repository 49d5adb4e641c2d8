/*
 * Moves a camera rig with a mouse or one-finger drag and with a two-finger pinch, but only while
 * Control.PanelNow is GameMode. The pivot's local x holds pitch, its local z holds yaw and its y
 * stays at 4.75. The child camControl's local z holds zoom, from 0 to 3. The pitch and yaw limits
 * widen as zoom grows. A drag past a limit shows a damped overshoot shaped by softLerp, and on
 * release the view springs back to the limit.
 */
using UnityEngine;
using System;

public class SwipeControl : MonoBehaviour {
	
	public Camera cam;
	public GameObject camControlPivot;
	public GameObject camControl;
	public float pitch;
	public float yaw;
	[Range(0.001f, 0.01f)]
	public float speedScroll = 0.0045f;
	[Range(1f, 5f)]
	public float speedZoom = 2.5f;
	public float zoom;
	float pitchMIN;
	float pitchMAX;
	float yawMIN;
	float yawMAX;
	Vector3 lastMousePos;
	public bool gateControl;
	bool gateWheel;
	public static bool swipeScreen;
	public bool saveSwipe;
	public static bool touch2finger;
	public bool startTouchZoom;
	public float startDistanceZoom;
	public float distanceZoom;
	public float pitchMMax;
	public float deltaa;
	public float corrDeltaa;
	public float Gamma;
	public float corrPitch;
	public AnimationCurve softLerp;
	public bool gateComeBackOffsetR = false;
	public bool gateComeBackOffsetL = false;
	public bool gateComeBackOffsetU = false;
	public bool gateComeBackOffsetD = false;
	float timerComeBackR = 0f;
	float timerComeBackL = 0f;
	float timerComeBackU = 0f;
	float timerComeBackD = 0f;
	bool playComeBackRL = false;
	bool playComeBackUD = false;
	/// <summary>
	/// Largest extra shift shown past a limit; addMaxPitch is how far pitch or yaw must go past the
	/// limit to reach it.
	/// </summary>
	public float addMaxOffset = 0.2f;
	public float addMaxPitch = 1f;
	public PointForUI[] pointForUI;
	
	void Start () {
		pitch = camControlPivot.transform.localPosition.x;
		yaw = camControlPivot.transform.localPosition.z;
		swipeScreen = false;
		touch2finger = false;
	}
	
	void Update () {
		// After release, the next frame clears the drag and pinch flags, so the swipe block stops
		// writing the pivot and the spring-back can run.
		if (!gateControl) {
			swipeScreen = false;
			touch2finger = false;
		}
		if (Input.touches.Length > 1 && Input.touches.Length < 3 && Control.PanelNow == Control.Window.GameMode) {
			// A second finger pauses the drag; its swipe state is kept in saveSwipe and restored
			// when either finger lifts.
			if (Input.GetTouch(1).phase == TouchPhase.Began) {
				touch2finger = true;
				if (swipeScreen)
					saveSwipe = swipeScreen;
				swipeScreen = false;
			}
			if (Input.GetTouch(1).phase == TouchPhase.Moved) {
				if (!startTouchZoom) {
					startTouchZoom = true;
					// Finger spread is measured as a fraction of screen height, so a pinch works
					// the same at any resolution.
					startDistanceZoom = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) / (Screen.height * 1f);
				}
				float current = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) / (Screen.height * 1f);
				// Example: a spread that grows from 0.2 to 0.3, with speedZoom 2.5, adds 0.1 ×
				// 12.5 = 1.25 to the previewed zoom.
				distanceZoom = (current - startDistanceZoom) * (speedZoom * 5f);
				float zzzInZoom = Mathf.Clamp(zoom + distanceZoom, 0f, 3f);
				pitchMIN = LerpABCD(-0.45f, -0.72f, 0f, 3f, zzzInZoom);
				pitchMAX = LerpABCD(0.25f, 0.52f, 0f, 3f, zzzInZoom);
				yawMIN = LerpABCD(-8.45f, -9.3f, 0f, 3f, zzzInZoom);
				yawMAX = LerpABCD(-6.8f, -6.15f, 0f, 3f, zzzInZoom);
				float pitchInZoom = pitch;
				float yawInZoom = yaw;
				// During a pinch the pivot is clamped hard to the limits with no soft overshoot;
				// pitch and yaw themselves stay unchanged.
				if (pitch > pitchMAX)
					pitchInZoom = pitchMAX;
				else if (pitch < pitchMIN)
					pitchInZoom = pitchMIN;
				if (yaw > yawMAX)
					yawInZoom = yawMAX;
				else if (yaw < yawMIN)
					yawInZoom = yawMIN;
				camControlPivot.transform.localPosition = new Vector3(pitchInZoom, 4.75f, yawInZoom);
				camControl.transform.localPosition = new Vector3(0f, 0f, zzzInZoom);
			}
			if (Input.GetTouch(1).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Canceled
				|| Input.GetTouch(1).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Ended) {
				swipeScreen = saveSwipe;
				saveSwipe = false;
				startTouchZoom = false;
				// The pinch delta is added to zoom only when a finger lifts.
				zoom = Mathf.Clamp(zoom + distanceZoom, 0f, 3f);
				distanceZoom = 0f;
			}
		}
		if (Input.GetMouseButtonDown(0) && Control.PanelNow == Control.Window.GameMode) {
			Vector3 point = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 pos = new Vector2(point.x, point.y);
			// A drag starts only when the press falls inside this object's 2D collider.
			if(GetComponent<Collider2D>().OverlapPoint(pos)) {
				lastMousePos = Input.mousePosition;
				gateControl = true;
			}
		}else if (Input.GetMouseButton(0) && gateControl && !touch2finger) {
			if (!swipeScreen) {
				// The first frame that moves more than 0.01 only marks the swipe as started, and
				// movement applies from the next frame. At speedScroll 0.0045 that is about 3
				// pixels sideways; vertical moves count double.
				float tempPX = (Input.mousePosition.x - lastMousePos.x) * (speedScroll * 1f);
				float tempPY = (Input.mousePosition.y - lastMousePos.y) * (speedScroll * 2f);
				if (Mathf.Abs(tempPX) > 0.01f || Mathf.Abs(tempPY) > 0.01f)
					swipeScreen = true;
			}else{
				pitch -= (Input.mousePosition.x - lastMousePos.x) * (speedScroll * 1f);
				yaw -= (Input.mousePosition.y - lastMousePos.y) * (speedScroll * 2f);
			}
			lastMousePos = Input.mousePosition;
		}
		if (swipeScreen) {
			zoom = Mathf.Clamp(zoom, 0f, 3f);
			camControl.transform.localPosition = new Vector3(0f, 0f, zoom);
			pitchMIN = LerpABCD(-0.45f, -0.72f, 0f, 3f, zoom);
			pitchMAX = LerpABCD(0.25f, 0.52f, 0f, 3f, zoom);
			yawMIN = LerpABCD(-8.45f, -9.3f, 0f, 3f, zoom);
			yawMAX = LerpABCD(-6.8f, -6.15f, 0f, 3f, zoom);
			float pitchTemp = pitch;
			timerComeBackR = 0f;
			timerComeBackL = 0f;
			float offsetX = 0f;
			// Pitch can keep growing past the limit; only the shown position is capped. Example
			// with addMaxPitch 1 and addMaxOffset 0.2: being 0.5 past pitchMAX gives a timer of
			// 0.5 and a shift of softLerp(0.5) × 0.2.
			if (pitch > pitchMAX) {
				pitchTemp = pitchMAX;
				float overOffsetR = pitch - pitchMAX;
				if (overOffsetR >= addMaxPitch)
					overOffsetR = addMaxPitch;
				timerComeBackR = overOffsetR / addMaxPitch;
				offsetX = softLerp.Evaluate(timerComeBackR) * addMaxOffset;
				gateComeBackOffsetR = true;
				gateComeBackOffsetL = false;
			} else if (pitch < pitchMIN) {
				pitchTemp = pitchMIN;
				// Because pitch and pitchMIN are both negative here, this difference of absolute
				// values equals the positive overshoot pitchMIN − pitch.
				float overOffsetL = Mathf.Abs(pitch) - Mathf.Abs(pitchMIN);
				if (overOffsetL >= addMaxPitch)
					overOffsetL = addMaxPitch;
				timerComeBackL = overOffsetL / addMaxPitch;
				offsetX = softLerp.Evaluate(timerComeBackL) * addMaxOffset * -1f;
				gateComeBackOffsetR = false;
				gateComeBackOffsetL = true;
			}
			pitchTemp += offsetX;
			float yawTemp = yaw;
			timerComeBackU = 0f;
			timerComeBackD = 0f;
			float offsetY = 0f;
			if (yaw > yawMAX) {
				yawTemp = yawMAX;
				float overOffsetR = yaw - yawMAX;
				if (overOffsetR >= addMaxPitch)
					overOffsetR = addMaxPitch;
				timerComeBackU = overOffsetR / addMaxPitch;
				offsetY = softLerp.Evaluate(timerComeBackU) * addMaxOffset;
				gateComeBackOffsetU = true;
				gateComeBackOffsetD = false;
			} else if (yaw < yawMIN) {
				yawTemp = yawMIN;
				float overOffsetL = Mathf.Abs(yaw) - Mathf.Abs(yawMIN);
				if (overOffsetL >= addMaxPitch)
					overOffsetL = addMaxPitch;
				timerComeBackD = overOffsetL / addMaxPitch;
				offsetY = softLerp.Evaluate(timerComeBackD) * addMaxOffset * -1f;
				gateComeBackOffsetU = false;
				gateComeBackOffsetD = true;
			}
			yawTemp += offsetY;
			camControlPivot.transform.localPosition = new Vector3(pitchTemp, 4.75f, yawTemp);
			if (gateWheel) {
				gateWheel = false;
				swipeScreen = false;
			}
		}
		// Release starts the spring-back only on the sides where the last drag frame found an
		// overshoot.
		if (Input.GetMouseButtonUp(0)) {
			if (gateComeBackOffsetR || gateComeBackOffsetL)
				playComeBackRL = true;
			if (gateComeBackOffsetU || gateComeBackOffsetD)
				playComeBackUD = true;
			gateControl = false;
		}
		if (playComeBackRL) {
			if (gateComeBackOffsetR
			&& timerComeBackR > 0f) {
				// At 3 per second the timer runs from 1 to 0 in about a third of a second. Pitch
				// itself is overwritten, so the next drag starts from the shown position.
				timerComeBackR -= Time.deltaTime * 3f;
				float zzOffset = softLerp.Evaluate(timerComeBackR) * addMaxOffset;
				pitch = pitchMAX + zzOffset;
				camControlPivot.transform.localPosition = new Vector3(pitch, 4.75f, camControlPivot.transform.localPosition.z);
				if (timerComeBackR <= 0f) {
					playComeBackRL = false;
					gateComeBackOffsetR = false;
				}
			}
			if (gateComeBackOffsetL 
			&& timerComeBackL > 0f) {
				timerComeBackL -= Time.deltaTime * 3f;
				float zzOffset = softLerp.Evaluate(timerComeBackL) * addMaxOffset;
				pitch = pitchMIN - zzOffset;
				camControlPivot.transform.localPosition = new Vector3(pitch, 4.75f, camControlPivot.transform.localPosition.z);
				if (timerComeBackL <= 0f) {
					playComeBackRL = false;
					gateComeBackOffsetL = false;
				}
			}
		}
		// The same spring-back for yaw, which moves only the pivot's z.
		if (playComeBackUD) {
			if (gateComeBackOffsetU
				&& timerComeBackU > 0f) {
				timerComeBackU -= Time.deltaTime * 3f;
				float zzOffset = softLerp.Evaluate(timerComeBackU) * addMaxOffset;
				yaw = yawMAX + zzOffset;
				camControlPivot.transform.localPosition = new Vector3(camControlPivot.transform.localPosition.x, 4.75f, yaw);
				if (timerComeBackU <= 0f) {
					playComeBackUD = false;
					gateComeBackOffsetU = false;
				}
			}
			if (gateComeBackOffsetD 
				&& timerComeBackD > 0f) {
				timerComeBackD -= Time.deltaTime * 3f;
				float zzOffset = softLerp.Evaluate(timerComeBackD) * addMaxOffset;
				yaw = yawMIN - zzOffset;
				camControlPivot.transform.localPosition = new Vector3(camControlPivot.transform.localPosition.x, 4.75f, yaw);
				if (timerComeBackD <= 0f) {
					playComeBackUD = false;
					gateComeBackOffsetD = false;
				}
			}
		}
		// Each PointForUI runs Offset after the camera has moved this frame.
		for (byte i = 0; i < pointForUI.Length; i++) {
			pointForUI[i].Offset();
		}
	}
	
	/// <summary>
	/// Maps uv linearly from the range U..V onto A..B without clamping. With U 0 and V 3, uv 0
	/// gives A and uv 3 gives B. For example, pitchMIN at zoom 1.5 is −0.45 + 1.5 × (−0.27) / 3 =
	/// −0.585.
	/// </summary>
	float LerpABCD(float A, float B, float U, float V, float uv){
		return A - -(U - uv) * ((A - B) / (V - U));
	}
}
