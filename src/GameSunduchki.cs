/*
 * Runs a timed pick-one-of-three minigame. StartGame calls StartGameOptions, which draws three
 * distinct resource panels from coreRes with random costs and then calls ClearGame to reset all
 * timers. Update then plays an intro on `timer`: the panels rise and collapse, the three
 * sundukObject sprites appear, rotate around pivotSundukov for a random number of 120° steps, and
 * settle. When another component sets sundukPressed and IDopenSunduk, Update also plays a reveal
 * sequence on `timerCollect`, which ends by setting accessPressCollectRes. Each animation step is
 * chosen by a range test on its timer, and every step clamps the timer to its upper bound.
 */
using UnityEngine;

public class GameSunduchki : MonoBehaviour {

	/// <summary>
	/// Receives entry 35 of fontMainMap.forMenuBuildingTXT when the intro ends and entry 36 after
	/// the pressed sundukObject flickers.
	/// </summary>
	public TextMesh discr;
	/// <summary>
	/// Update sets this true one second after ClearGame has zeroed timerStart, and every animation
	/// in Update waits on it.
	/// </summary>
	public bool startGame;
	public SpriteRenderer butStartGameSunduchki;
	public TextMesh butTextStartGameSunduchki;

	public SpriteRenderer splitLine;

	//Панели
	public CoreRes[] coreRes = new CoreRes[17];
	/// <summary>
	/// Holds the three drawn panels, which StartGameOptions overwrites each round. Element i is
	/// paired with sundukObject[i], and IDopenSunduk = i + 1 selects that pair.
	/// </summary>
	public CoreRes[] coreResSelection = new CoreRes[3];
	public SpriteRenderer[] sundukObject = new SpriteRenderer[3];
	/// <summary>
	/// Update sets their world rotation to identity every frame after rotating the matching
	/// sundukCRotation, so the children stay upright while the parents turn.
	/// </summary>
	public Transform[] sundukCPosition = new Transform[3];
	/// <summary>
	/// Each one's local Z angle places one of the three around pivotSundukov, 120° apart.
	/// ResetSundukPosition starts them at 0, 120 and 240.
	/// </summary>
	public Transform[] sundukCRotation = new Transform[3];

	/// <summary>
	/// Update swaps sprite 1 and then sprite 2 onto all three objects at the end of the intro, and
	/// swaps 1 and then back to 0 during the press flicker.
	/// </summary>
	public Sprite[] sundukSprite = new Sprite[3];

	/// <summary>
	/// Its local Y is lerped from 2.8 up to 3.15 by rotareUp during the rise step, and
	/// ResetSundukPosition puts it back to 2.8.
	/// </summary>
	public Transform pivotSundukov;
	/// <summary>
	/// Evaluated on 0..1 going forward for the rise step and on a value falling from 1 to 0 for the
	/// settle step.
	/// </summary>
	public AnimationCurve rotareUp;
	/// <summary>
	/// Intro clock in seconds. Its steps end at 1, 1.5, 2, 2.05, 2.1, 3.1, maxRotateTimer − 1 and
	/// maxRotateTimer. After that no branch matches, so it stays there until ClearGame.
	/// </summary>
	private float timer;
	/// <summary>
	/// Counts the one-second delay before startGame becomes true. It is clamped to 1 so the delay
	/// block stops running.
	/// </summary>
	private float timerStart;
	public byte IDcollectRes;
	public int costCollectRes;
	/// <summary>
	/// Rolled in 10..18 at timer 2.1. Each unit adds 0.125 s of spin at 960°/s, which is exactly
	/// 120°, one slot of the three.
	/// </summary>
	private byte numRotating = 10;
	/// <summary>
	/// The value 10 is replaced at timer 2.1, before any branch compares timer against it.
	/// </summary>
	private float maxRotateTimer = 10.0f;
	/// <summary>
	/// Becomes true only on the frame the spin step reaches its end, so saveRotateSunduk records
	/// the final spin angles.
	/// </summary>
	private bool setRotateSave;
	/// <summary>
	/// Final angles of the three sundukCRotation at the end of the spin. The settle step adds its
	/// own turn on top of these.
	/// </summary>
	private float[] saveRotateSunduk = new float[3];
	/// <summary>
	/// Set to 1, 2 or 3 from numRotating. The settle step and the reveal tables use it to choose
	/// the layout and the X positions.
	/// </summary>
	private byte IDsunduk;

	/// <summary>
	/// Set true when the intro reaches maxRotateTimer, and reset by ClearGame.
	/// </summary>
	public bool accessPressSunduk;
	/// <summary>
	/// Set outside this class. While it is true, Update runs the reveal sequence on timerCollect in
	/// the same frame as the intro logic.
	/// </summary>
	public bool sundukPressed;
	/// <summary>
	/// Reveal clock. Its steps end at 0.05, 0.1, 0.6, 1.1, 1.15, 1.2, 1.7 and 2.3.
	/// </summary>
	private float timerCollect;

	/// <summary>
	/// Set outside this class. A value of 1..3 picks sundukObject and coreResSelection index 0..2,
	/// and any other value matches no switch case, so nothing moves while timerCollect still
	/// advances.
	/// </summary>
	public byte IDopenSunduk;
	/// <summary>
	/// Kept invisible by ClearGame. It fades in and rises during reveal step 0.6–1.1, at the X
	/// position given by the IDopenSunduk/IDsunduk table.
	/// </summary>
	public SpriteRenderer ramka;
	public TextMesh ramkaText;

	/// <summary>
	/// These three alphas rise to at most 0.1 during the settle step and fall back to 0 while the
	/// chosen panel flies out.
	/// </summary>
	public SpriteRenderer zVopr1;
	public SpriteRenderer zVopr2;
	public SpriteRenderer zVopr3;
	/// <summary>
	/// Becomes true when timerCollect reaches 2.3, which is the last reveal step.
	/// </summary>
	public bool accessPressCollectRes;

	public FontMainMap fontMainMap;

	/// <summary>
	/// Returns every timer, flag and overlay alpha to the state before the intro. Because it zeroes
	/// timerStart, the one-second delay in Update starts again from this call.
	/// </summary>
	private void ClearGame(){
		startGame = false;
		timerStart = 0;
		ResetSundukPosition ();
		setRotateSave = false;
		accessPressSunduk = false;
		sundukPressed = false;
		timer = 0.0f;
		timerCollect = 0.0f;
		ramka.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		ramkaText.color = new Color (1.0f, 0.89f, 0.58f, 0.0f);
		zVopr1.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		zVopr2.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		zVopr3.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
	}
	/// <summary>
	/// Public entry point. It draws a new set of panels, and the ClearGame call at the end of
	/// StartGameOptions restarts the animation.
	/// </summary>
	public void StartGame(){
		StartGameOptions ();
	}
	// Update is called once per frame
	void Update() {
		// After ClearGame, the first second only counts up, and nothing else animates until
		// startGame flips.
		if (timerStart < 1) {
			timerStart += Time.deltaTime;

			if (timerStart >= 1) {
				timerStart = 1.0f;
				startGame = true;
			}
		}
		
		if (startGame) {

			// Normalized progress 0..1 of the current step. Each step recomputes it from its own
			// slice of the timer.
			float saveTimePanel = 0.0f;

			// First step, 0–1 s. Example: at timer 0.25, saveTimePanel is 0.5, so panel 0 sits at
			// Y = Lerp(-0.24, 0.51, 0.5) = 0.135.
			if (timer < 1) {//--Плавное появление ресов
				timer += Time.deltaTime;
				// Capping at 0.5 and doubling makes the motion finish at timer 0.5. The second
				// half-second then holds the end pose.
				float simpleT = timer;
				if (simpleT >= 0.5f) {
					simpleT = 0.5f;
				}

				// Clamping to exactly 1 makes the next frame fall into the collapse branch with
				// progress starting at 0.
				if (timer >= 1) {
					timer = 1.0f;
				}
				saveTimePanel = simpleT * 2.0f;
				coreResSelection [0].transform.localPosition = new Vector3 (0, Mathf.Lerp (-0.24f, 0.51f, saveTimePanel), 0); 
				coreResSelection [1].transform.localPosition = new Vector3 (-1.15f, Mathf.Lerp (-2.25f, -1.5f, saveTimePanel), 0);
				coreResSelection [2].transform.localPosition = new Vector3 (1.15f, Mathf.Lerp (-2.25f, -1.5f, saveTimePanel), 0);
				// Glow alpha fades from 0.115 to 0 while the sundukObject sprites fade from 0 to
				// full.
				coreResSelection [0].glow.color = new Vector4 (1, 1, 1, Mathf.Lerp (0.115f, 0.0f, saveTimePanel));
				coreResSelection [1].glow.color = new Vector4 (1, 1, 1, Mathf.Lerp (0.115f, 0.0f, saveTimePanel));
				coreResSelection [2].glow.color = new Vector4 (1, 1, 1, Mathf.Lerp (0.115f, 0.0f, saveTimePanel));

				sundukObject [0].color = new Vector4 (1, 1, 1, Mathf.Lerp (0.0f, 1.0f, saveTimePanel));
				sundukObject [1].color = new Vector4 (1, 1, 1, Mathf.Lerp (0.0f, 1.0f, saveTimePanel));
				sundukObject [2].color = new Vector4 (1, 1, 1, Mathf.Lerp (0.0f, 1.0f, saveTimePanel));
			} else if (timer >= 1 && timer < 1.5f) {//--Плавное сворачивание панелей
				timer += Time.deltaTime;

				if (timer >= 1.5f) {
					timer = 1.5f;
				}
				// Subtracting the step start and doubling turns 1..1.5 s into 0..1.
				saveTimePanel = (timer - 1.0f) * 2.0f;
				coreResSelection[0].ResCollapsePanel(saveTimePanel);
				coreResSelection[1].ResCollapsePanel(saveTimePanel);
				coreResSelection[2].ResCollapsePanel(saveTimePanel);
			} else if (timer >= 1.5f && timer < 2) {//--Выезд сундуков
				timer += Time.deltaTime;
				if (timer >= 2) {
					timer = 2.0f;
				}
				saveTimePanel = (timer - 1.5f) * 2.0f;
				coreResSelection [0].transform.localPosition = new Vector3 (0, Mathf.Lerp (0.51f, -0.29f, saveTimePanel), 0); 
				coreResSelection [1].transform.localPosition = new Vector3 (-1.15f, Mathf.Lerp (-1.5f, -2.3f, saveTimePanel), 0);
				coreResSelection [2].transform.localPosition = new Vector3 (1.15f, Mathf.Lerp (-1.5f, -2.3f, saveTimePanel), 0);
				coreResSelection [0].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (1.0f, 0.0f, saveTimePanel));
				coreResSelection [1].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (1.0f, 0.0f, saveTimePanel));
				coreResSelection [2].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (1.0f, 0.0f, saveTimePanel));
				// Shrinks the pictures from 1 to 0.6. The reveal later grows them back from 0.6 to
				// 1.
				float scaleRes = Mathf.Lerp (1.0f, 0.6f, saveTimePanel);
				coreResSelection [0].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
				coreResSelection [1].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
				coreResSelection [2].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
			} else if (timer >= 2 && timer < 2.1f) {//Анимация сундуков
				if (timer >= 2.0f && timer < 2.05f) {
					timer += Time.deltaTime;

					if (timer >= 2.05f) {
						timer = 2.05f;
						// The sprite swap happens only on the frame that crosses the boundary,
						// because the clamp keeps the timer from re-entering this branch.
						sundukObject [0].sprite = sundukSprite [1];
						sundukObject [1].sprite = sundukSprite [1];
						sundukObject [2].sprite = sundukSprite [1];
					}
				} else if (timer >= 2.05f && timer < 2.1f) {
					timer += Time.deltaTime;

					if (timer >= 2.1f) {
						timer = 2.1f;
						sundukObject [0].sprite = sundukSprite [2];
						sundukObject [1].sprite = sundukSprite [2];
						sundukObject [2].sprite = sundukSprite [2];

						// The integer overload of Random.Range excludes its maximum, so the result
						// is 10..18 and every value has a case below.
						numRotating = (byte)Random.Range (10, 19);
						// Adds 3.1 s for the intro so far, the spin time and 1 s for settling.
						// Example: numRotating 10 gives 3.1 + 1.25 + 1 = 5.35, so the spin ends at
						// 4.35.
						maxRotateTimer = 3.1f + (float)numRotating * 0.125f + 1.0f;
						// Works out as IDsunduk = (numRotating − 10) % 3 + 1, because every extra
						// unit shifts the final angle by one 120° slot. For example, 14 gives 2.
						switch (numRotating) {
						case 10: case 13: case 16:
							IDsunduk = 1;
							break;
						case 11: case 14: case 17:
							IDsunduk = 2;
							break;
						case 12: case 15: case 18:
							IDsunduk = 3;
							break;
						}
					}
				}
			}
			else if (timer >= 2.1f && timer < maxRotateTimer) {
				// Rise step, 2.1–3.1 s. The three move up with pivotSundukov and turn by up to a
				// third of a circle, following rotareUp.
				if (timer >= 2.1f && timer < 3.1f) {//Выезд столба
					timer += Time.deltaTime;

					if (timer >= 3.1f) {
						timer = 3.1f;
					}
					// rotareUp is sampled at 0..1 and scaled to 120°. The second and third objects
					// keep their 120° and 240° offsets.
					float valSunduk = rotareUp.Evaluate (timer - 2.1f) * 360.0f / 3;
					sundukCRotation [0].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, valSunduk));
					// Resetting world rotation after the parent turns cancels that turn for the
					// child, so the child keeps a fixed orientation.
					sundukCPosition [0].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					sundukCRotation [1].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, valSunduk + 360.0f / 3));
					sundukCPosition [1].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					sundukCRotation [2].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, valSunduk + 360.0f / 3 * 2));
					sundukCPosition [2].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					pivotSundukov.localPosition = new Vector3 (
						0,
						Mathf.Lerp (2.8f, 3.15f, rotareUp.Evaluate (timer - 2.1f)),
						0
					);
				} else if (timer >= 3.1f && timer < maxRotateTimer - 1.0f) {//Бесконечный цикл вращения сундуков
					timer += Time.deltaTime;

					if (timer >= maxRotateTimer - 1.0f) {
						timer = maxRotateTimer - 1.0f;
						setRotateSave = true;
					}
					// Example: numRotating 10 ends the step at 4.35, so the final frame gives
					// (4.35 − 3.1) × 960 = 1200°, which is three full turns plus one slot.
					float deltaTimeRotate = (timer - 3.1f) * 960.0f;
					// The offsets 120, 240 and 360 are one slot ahead of the 0, 120 and 240 used
					// by ResetSundukPosition.
					sundukCRotation [0].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 360.0f / 3 + deltaTimeRotate));
					sundukCPosition [0].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					sundukCRotation [1].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 360.0f / 3 * 2 + deltaTimeRotate));
					sundukCPosition [1].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					sundukCRotation [2].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 360.0f / 3 * 3 + deltaTimeRotate));
					sundukCPosition [2].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));

					// setRotateSave is set only on the clamped last frame, so the stored angles
					// are the exact end-of-spin values.
					if (setRotateSave) {
						saveRotateSunduk [0] = 360.0f / 3 + deltaTimeRotate;		saveRotateSunduk [1] = 360.0f / 3 * 2 + deltaTimeRotate;	saveRotateSunduk [2] = 360.0f / 3 * 3 + deltaTimeRotate;
					}
				} else if (timer >= (maxRotateTimer - 1.0f) && timer < maxRotateTimer) {//Заезд столба
					timer += Time.deltaTime;

					if (timer >= maxRotateTimer) {
						timer = maxRotateTimer;
						// The intro is now over. Only the freeze remains, and a press can be
						// accepted.
						accessPressSunduk = true;
						discr.text = fontMainMap.forMenuBuildingTXT [35];
					}
					// The argument to rotareUp falls from 1 to 0 over the second, so the extra
					// turn is 120 − rotareUp(u) × 120 for a falling u.
					float deltaTimeRotate = (360.0f / 3 - rotareUp.Evaluate (1 - (timer - (maxRotateTimer - 1.0f))) * 360.0f / 3);
					// Spread amount for the local offsets and the zVopr alpha, also computed from
					// the mirrored rotareUp value.
					float valSunduk = 1 - rotareUp.Evaluate (1 - (timer - (maxRotateTimer - 1.0f)));
					sundukCRotation [0].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, saveRotateSunduk [0] + deltaTimeRotate));
					sundukCPosition [0].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					sundukCRotation [1].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, saveRotateSunduk [1] + deltaTimeRotate));
					sundukCPosition [1].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
					sundukCRotation [2].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, saveRotateSunduk [2] + deltaTimeRotate));
					sundukCPosition [2].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));

					// Picks which sundukCRotation drops by 1 and which two move to (±0.47, 0.545),
					// based on the slot the spin ended on.
					switch (IDsunduk) {
						case 1:
							sundukCRotation [0].localPosition = new Vector3 (0, Mathf.Lerp (0.0f, -1.0f, valSunduk), 0);
							sundukCRotation [1].localPosition = new Vector3 (Mathf.Lerp (0.0f, -0.47f, valSunduk), Mathf.Lerp (0.0f, 0.545f, valSunduk), 0);
							sundukCRotation [2].localPosition = new Vector3 (Mathf.Lerp (0.0f, 0.47f, valSunduk), Mathf.Lerp (0.0f, 0.545f, valSunduk), 0);
							break;
						case 2:
							sundukCRotation [0].localPosition = new Vector3 (Mathf.Lerp (0.0f, -0.47f, valSunduk), Mathf.Lerp (0.0f, 0.545f, valSunduk), 0);
							sundukCRotation [1].localPosition = new Vector3 (Mathf.Lerp (0.0f, 0.47f, valSunduk), Mathf.Lerp (0.0f, 0.545f, valSunduk), 0);
							sundukCRotation [2].localPosition = new Vector3 (0, Mathf.Lerp (0.0f, -1.0f, valSunduk), 0);
							break;
						case 3:
							sundukCRotation [0].localPosition = new Vector3 (Mathf.Lerp (0.0f, 0.47f, valSunduk), Mathf.Lerp (0.0f, 0.545f, valSunduk), 0);
							sundukCRotation [1].localPosition = new Vector3 (0, Mathf.Lerp (0.0f, -1.0f, valSunduk), 0);
							sundukCRotation [2].localPosition = new Vector3 (Mathf.Lerp (0.0f, -0.47f, valSunduk), Mathf.Lerp (0.0f, 0.545f, valSunduk), 0);
							break;
					}

					// The alpha is valSunduk scaled by 0.1, so these overlays stay faint.
					zVopr1.color = new Vector4 (1, 1, 1, (valSunduk) * 0.1f);
					zVopr2.color = new Vector4 (1, 1, 1, (valSunduk) * 0.1f);
					zVopr3.color = new Vector4 (1, 1, 1, (valSunduk) * 0.1f);
				}
			}

			// Reveal sequence. It reads IDopenSunduk for the pressed object and IDsunduk for the
			// final spin layout.
			if (sundukPressed) {
				// Flicker of the pressed object. It switches to sprite 1 at 0.05 and back to
				// sprite 0 at 0.1.
				if (timerCollect >= 0 && timerCollect < 0.1f) {//Дребежжание выбранного
					if (timerCollect >= 0 && timerCollect < 0.05f) {
						timerCollect += Time.deltaTime;

						if (timerCollect >= 0.05f) {
							timerCollect = 0.05f;
							switch (IDopenSunduk) {
							case 1:
								sundukObject [0].sprite = sundukSprite [1];
								break;
							case 2:
								sundukObject [1].sprite = sundukSprite [1];
								break;
							case 3:
								sundukObject [2].sprite = sundukSprite [1];
								break;
							}
						}
					} else if (timerCollect >= 0.05f && timerCollect < 0.1f) {
						timerCollect += Time.deltaTime;

						if (timerCollect >= 0.1f) {
							timerCollect = 0.1f;
							switch (IDopenSunduk) {
							case 1:
								sundukObject [0].sprite = sundukSprite [0];
								break;
							case 2:
								sundukObject [1].sprite = sundukSprite [0];
								break;
							case 3:
								sundukObject [2].sprite = sundukSprite [0];
								break;
							}
							// Written once, on the frame the flicker ends.
							discr.text = fontMainMap.forMenuBuildingTXT [36];
						}
					}
				} else if (timerCollect >= 0.1f && timerCollect < 0.6f) {//Вылет выбранного
					timerCollect += Time.deltaTime;

					if (timerCollect >= 0.6f) {
						timerCollect = 0.6f;
					}
					saveTimePanel = (timerCollect - 0.1f) * 2.0f;
					float scaleRes = Mathf.Lerp (0.6f, 1.0f, saveTimePanel);
					// The X position comes from the IDopenSunduk/IDsunduk pair and is always one
					// of -1.9, 0 or 1.9. Example: IDopenSunduk 2 with IDsunduk 3 gives X = 0.
					switch (IDopenSunduk) {
					case 1://--Отлетают выбранные не выбраны
						switch (IDsunduk) {
							case 1:
								coreResSelection [0].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
							case 2:
								coreResSelection [0].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
							case 3:
								coreResSelection [0].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
						}
						coreResSelection [0].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
						coreResSelection [0].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
						sundukObject [0].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
						sundukObject [0].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
						break;
					case 2:
						switch (IDsunduk) {
							case 1:
								coreResSelection [1].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
							case 2:
								coreResSelection [1].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
							case 3:
							coreResSelection [1].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
						}
						coreResSelection [1].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
						coreResSelection [1].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
						sundukObject [1].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
						sundukObject [1].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
						break;
					case 3:
						switch (IDsunduk) {
							case 1:
							coreResSelection [2].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
							case 2:
							coreResSelection [2].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
							case 3:
								coreResSelection [2].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.95f, saveTimePanel), 0); 
								break;
						}
						coreResSelection [2].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
						coreResSelection [2].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
						sundukObject [2].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
						sundukObject [2].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
						break;
					}

					// Fades the overlays from 0.1 to 0 as the chosen panel appears.
					zVopr1.color = new Vector4 (1, 1, 1, (1 - saveTimePanel) * 0.1f);
					zVopr2.color = new Vector4 (1, 1, 1, (1 - saveTimePanel) * 0.1f);
					zVopr3.color = new Vector4 (1, 1, 1, (1 - saveTimePanel) * 0.1f);
				} else if (timerCollect >= 0.6f && timerCollect < 1.1f) {//Свертывание всех
					timerCollect += Time.deltaTime;

					if (timerCollect >= 1.1f) {
						timerCollect = 1.1f;
					}
					saveTimePanel = (timerCollect - 0.6f) * 2.0f;
					switch (IDopenSunduk) {
						case 1:
						coreResSelection[0].ResCollapsePanel(1.0f - saveTimePanel);
							break;
						case 2:
						coreResSelection[1].ResCollapsePanel(1.0f - saveTimePanel);
							break;
						case 3:
						coreResSelection[2].ResCollapsePanel(1.0f - saveTimePanel);
							break;
					}
					// Uses the same pair-to-X table as the fly-out, so ramka lines up over the
					// chosen panel.
					switch (IDopenSunduk) {
					case 1:
						switch (IDsunduk) {
							case 1:
								ramka.transform.localPosition = new Vector3 (0, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
							case 2:
								ramka.transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
							case 3:
								ramka.transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
						}
						break;
					case 2:
						switch (IDsunduk) {
							case 1:
								ramka.transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
							case 2:
								ramka.transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
							case 3:
								ramka.transform.localPosition = new Vector3 (0, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
						}
						break;
					case 3:
						switch (IDsunduk) {
							case 1:
								ramka.transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
							case 2:
								ramka.transform.localPosition = new Vector3 (0, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
							case 3:
								ramka.transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (3.5f, 3.75f, saveTimePanel), 0); 
								break;
						}
						break;
					}
					// ramka and ramkaText fade in together. ramkaText keeps the tint that
					// ClearGame gives it.
					ramka.color = new Vector4 (1, 1, 1, saveTimePanel);
					ramkaText.color = new Vector4 (1.0f, 0.89f, 0.58f, saveTimePanel);
				} else if (timerCollect >= 1.1f && timerCollect < 1.2f) {
					if (timerCollect >= 1.1f && timerCollect < 1.15f) {
						timerCollect += Time.deltaTime;

						if (timerCollect >= 1.15f) {
							timerCollect = 1.15f;
							switch (IDopenSunduk) {
								case 1:
									sundukObject [1].sprite = sundukSprite [1];
									sundukObject [2].sprite = sundukSprite [1];
									break;
								case 2:
									sundukObject [0].sprite = sundukSprite [1];
									sundukObject [2].sprite = sundukSprite [1];
									break;
								case 3:
									sundukObject [0].sprite = sundukSprite [1];
									sundukObject [1].sprite = sundukSprite [1];
									break;
							}
						}
					} else if (timerCollect >= 1.15f && timerCollect < 1.2f) {
						timerCollect += Time.deltaTime;

						if (timerCollect >= 1.2f) {
							timerCollect = 1.2f;
							switch (IDopenSunduk) {
								case 1:
									sundukObject [1].sprite = sundukSprite [0];
									sundukObject [2].sprite = sundukSprite [0];
									break;
								case 2:
									sundukObject [0].sprite = sundukSprite [0];
									sundukObject [2].sprite = sundukSprite [0];
									break;
								case 3:
									sundukObject [0].sprite = sundukSprite [0];
									sundukObject [1].sprite = sundukSprite [0];
									break;
							}
						}
					}
				} else if (timerCollect >= 1.2f && timerCollect < 1.7f) {//--Выезд на место
					timerCollect += Time.deltaTime;

					if (timerCollect >= 1.7f) {
						timerCollect = 1.7f;
						// Written on the frame this step ends.
						butTextStartGameSunduchki.text = fontMainMap.forMenuBuildingTXT [37];
					}
					saveTimePanel = (timerCollect - 1.2f) * 2.0f;
					float scaleRes = Mathf.Lerp (0.6f, 1.0f, saveTimePanel);
					// In every pair, the two X values here complete the set {-1.9, 0, 1.9} with
					// the chosen panel's X. For example, open 1 with IDsunduk 1 puts the chosen
					// panel at 0 and the others at -1.9 and 1.9.
					switch (IDopenSunduk) {
						case 1://--Отлетают выбранные не выбраны
							switch (IDsunduk) {
								case 1:
									coreResSelection [1].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									coreResSelection [2].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
								case 2:
									coreResSelection [1].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									coreResSelection [2].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
								case 3:
									coreResSelection [1].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									coreResSelection [2].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
							}
							coreResSelection [1].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
							coreResSelection [2].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
							coreResSelection [1].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
							coreResSelection [2].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
							sundukObject [1].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
							sundukObject [2].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
							sundukObject [1].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
							sundukObject [2].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
							break;
						case 2:
							switch (IDsunduk) {
								case 1:
								coreResSelection [0].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0);
									coreResSelection [2].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
								case 2:
								coreResSelection [0].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0);
									coreResSelection [2].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
								case 3:
								coreResSelection [0].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0);
									coreResSelection [2].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
							}
							coreResSelection [0].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
							coreResSelection [2].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
							coreResSelection [0].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
							coreResSelection [2].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
							sundukObject [0].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
							sundukObject [2].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
							sundukObject [0].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
							sundukObject [2].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
							break;
						case 3:
							switch (IDsunduk) {
								case 1:
								coreResSelection [0].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
								coreResSelection [1].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
								case 2:
								coreResSelection [0].transform.localPosition = new Vector3 (-1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
								coreResSelection [1].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
								case 3:
								coreResSelection [0].transform.localPosition = new Vector3 (1.9f, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
								coreResSelection [1].transform.localPosition = new Vector3 (0, Mathf.Lerp (-1.25f, -0.72f, saveTimePanel), 0); 
									break;
							}
							coreResSelection [0].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
							coreResSelection [1].picture.color = new Vector4 (1, 1, 1, Mathf.Lerp (0, 1.0f, saveTimePanel));
							coreResSelection [0].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
							coreResSelection [1].picture.transform.localScale = new Vector3 (scaleRes, scaleRes, 1.0f);
							sundukObject [0].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
							sundukObject [1].color = new Vector4 (1, 1, 1, 1 - saveTimePanel);
							sundukObject [0].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
							sundukObject [1].transform.localPosition = new Vector3 (-0.1f, Mathf.Lerp (0.01f, -0.3f, saveTimePanel), 0);
							break;
					}
				} else if (timerCollect >= 1.7f && timerCollect < 2.3f) {//--Выезд плаки сбора
					timerCollect += Time.deltaTime;

					if (timerCollect >= 2.3f) {
						timerCollect = 2.3f;
						accessPressCollectRes = true;
					}
					// This step lasts 0.6 s, so progress reaches 1.2. Mathf.Lerp clamps t to 1, so
					// the fades below are already full at 2.2.
					saveTimePanel = (timerCollect - 1.7f) * 2.0f;
					switch (IDopenSunduk) {
						case 1:
							coreResSelection[1].ResCollapsePanel(1.0f - saveTimePanel);
							coreResSelection[2].ResCollapsePanel(1.0f - saveTimePanel);
							break;
						case 2:
							coreResSelection[0].ResCollapsePanel(1.0f - saveTimePanel);
							coreResSelection[2].ResCollapsePanel(1.0f - saveTimePanel);
							break;
						case 3:
							coreResSelection[0].ResCollapsePanel(1.0f - saveTimePanel);
							coreResSelection[1].ResCollapsePanel(1.0f - saveTimePanel);
							break;
					}
					butStartGameSunduchki.color = new Vector4 (1, 1, 1, Mathf.Lerp (0.0f, 1.0f, saveTimePanel));
					butTextStartGameSunduchki.color = new Vector4 (1, 0.89f, 0.58f, Mathf.Lerp (0.0f, 1.0f, saveTimePanel));
					splitLine.color = new Vector4 (1, 1, 1, Mathf.Lerp (0.0f, 1.0f, saveTimePanel));
				}
			}
		}
		
	}
	/// <summary>
	/// Hides all sixteen-plus-one panels, then repeatedly draws random indices until three distinct
	/// allowed ones are found. Each drawn panel is set up and costed before the intro timers are
	/// reset.
	/// </summary>
	private void StartGameOptions() {
		butStartGameSunduchki.color = new Vector4 (1, 1, 1, 0.0f);
		butTextStartGameSunduchki.color = new Vector4 (1, 0.89f, 0.58f, 0.0f);
		splitLine.color = new Vector4 (1, 1, 1, 0.0f);
		// Deactivating every panel first means only the three drawn below are visible.
		for (int i = 0; i < coreRes.Length; i++) {
			coreRes [i].gameObject.SetActive (false);
		}

		// Marks the indices already taken, so the same resource cannot fill two slots.
		byte[] idMasRes = new byte[17];
		byte numSelect = 0;
		Debug.Log ("EVO = " + DATA.evolution);
		// Rejection sampling: a draw that is excluded by DATA.evolution or already taken adds
		// nothing, and the loop draws again.
		while (numSelect < 3) {
			byte numRandom = (byte)Random.Range (0, 17);

			switch (DATA.evolution) {
				case 1://--Только для тех, кто этого не делал
					// When DATA.evolution is 1, nine indices are excluded, leaving 0, 1, 4, 7, 8,
					// 9, 10 and 14 as the eight that can be drawn.
					if (numRandom != 2 && numRandom != 3 && numRandom != 5 && numRandom != 6 &&
						numRandom != 11 && numRandom != 12 && numRandom != 13 && numRandom != 15 && numRandom != 16
						&& idMasRes [numRandom] == 0) {

						coreResSelection [numSelect] = coreRes [numRandom];
						// IDres is one-based, 1..17, which matches the cases in SetCostResourse.
						coreResSelection [numSelect].IDres = (byte)(numRandom + 1);
						coreResSelection [numSelect].cost = SetCostResourse (coreResSelection [numSelect].IDres);
						coreResSelection [numSelect].gameObject.SetActive (true);
						coreResSelection [numSelect].ResOpenPanel ();
						idMasRes [numRandom] = 1;
						numSelect++;
					}
					break;
				case 2://--Только для тех, кто уже делал 1-й шаг
					// Excludes four indices, leaving thirteen.
					if (numRandom != 3 && numRandom != 5 && numRandom != 13 && numRandom != 16 && idMasRes [numRandom] == 0) {
						coreResSelection [numSelect] = coreRes [numRandom];
						coreResSelection [numSelect].IDres = (byte)(numRandom + 1);
						coreResSelection [numSelect].cost = SetCostResourse (coreResSelection [numSelect].IDres);
						coreResSelection [numSelect].gameObject.SetActive (true);
						coreResSelection [numSelect].ResOpenPanel ();
						idMasRes [numRandom] = 1;
						numSelect++;
					}
					break;
				case 3://--Только для тех, кто уже делал 2-й шаг
					// Excludes two indices, leaving fifteen.
					if (numRandom != 5 && numRandom != 16 && idMasRes [numRandom] == 0) {
						coreResSelection [numSelect] = coreRes [numRandom];
						coreResSelection [numSelect].IDres = (byte)(numRandom + 1);
						coreResSelection [numSelect].cost = SetCostResourse (coreResSelection [numSelect].IDres);
						coreResSelection [numSelect].gameObject.SetActive (true);
						coreResSelection [numSelect].ResOpenPanel ();
						idMasRes [numRandom] = 1;
						numSelect++;
					}
					break;
				// Any other DATA.evolution value allows all seventeen indices.
				default:
					if (idMasRes [numRandom] == 0) {
						coreResSelection [numSelect] = coreRes [numRandom];
						coreResSelection [numSelect].IDres = (byte)(numRandom + 1);
						coreResSelection [numSelect].cost = SetCostResourse (coreResSelection [numSelect].IDres);
						coreResSelection [numSelect].gameObject.SetActive (true);
						coreResSelection [numSelect].ResOpenPanel ();
						idMasRes [numRandom] = 1;
						numSelect++;
					}
					break;
			}
		}
		// Shows each panel's cost, which is fixed at draw time.
		coreResSelection [0].counter.text = "" + coreResSelection [0].cost;
		coreResSelection [1].counter.text = "" + coreResSelection [1].cost;
		coreResSelection [2].counter.text = "" + coreResSelection [2].cost;

		// These match the start values of the first step's lerps in Update, so the first frame
		// does not jump.
		coreResSelection [0].transform.localPosition = new Vector3 (0, -0.24f, 0);
		coreResSelection [1].transform.localPosition = new Vector3 (-1.15f, -2.25f, 0);
		coreResSelection [2].transform.localPosition = new Vector3 (1.15f, -2.25f, 0);

		// Runs last, after the panels are chosen, so the one-second delay and the intro start from
		// zero with the new panels.
		ClearGame ();
	}
	/// <summary>
	/// Puts the three objects back on the lowered pivot, 120° apart and invisible. The first intro
	/// step fades them back in.
	/// </summary>
	private void ResetSundukPosition() {
		pivotSundukov.localPosition = new Vector3 (0, 2.8f, 0);
		for (int i = 0; i < 3; i++) {
			// Angles 0, 120 and 240 for i = 0, 1 and 2.
			sundukCRotation [i].localRotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, i * 360.0f / 3));
			sundukCRotation [i].localPosition = new Vector3 (0, 0, 0);
			sundukCPosition [i].rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, 0.0f));
			sundukObject [i].color = new Vector4 (1, 1, 1, 0.0f);
			sundukObject [i].transform.localPosition = new Vector3 (-0.11f, 0.01f, 0);
		}
	}
	/// <summary>
	/// Returns a random cost for a one-based resource ID, scaled by the level in DATA.build_kazino.
	/// </summary>
	private int SetCostResourse(byte IDres) {
		int costRes = 0;
		float scaleRes = 1.0f;
		// Levels 0 and 1 give a factor of 1, level 2 gives 1.5, and levels 3 and 4 give 2. Any
		// other value keeps the default 1.
		switch (DATA.build_kazino) {
			case 0: case 1:
				scaleRes = 1.0f;
				break;
			case 2:
				scaleRes = 1.5f;
				break;
			case 3: case 4:
				scaleRes = 2.0f;
				break;
		}
		// Random.Range excludes its maximum, and the cast truncates toward zero. Example: ID 1 at
		// level 2 with a roll of 45 gives (int)(45 × 1.5) = 67.
		switch (IDres) {
			case 1://Сталь
				costRes = (int)((float)Random.Range (30, 46) * scaleRes);
				break;
			case 2://Алюминий
				costRes = (int)((float)Random.Range (35, 56) * scaleRes);
				break;
			case 3://Титан
				costRes = (int)((float)Random.Range (14, 22) * scaleRes);
				break;
			case 4://Кобальт
				costRes = (int)((float)Random.Range (10, 16) * scaleRes);
				break;
			case 5://Карбон
				costRes = (int)((float)Random.Range (60, 91) * scaleRes);
				break;
			case 6:
				costRes = (int)((float)Random.Range (2, 4) * scaleRes);
				break;
			case 7://Вольфрам
				costRes = (int)((float)Random.Range (20, 31) * scaleRes);
				break;
			case 8://Тристаний
				// This case is a fixed value that ignores scaleRes.
				costRes = 250;
				break;
			case 9://Микросхема
				costRes = (int)((float)Random.Range (255, 391) * scaleRes);
				break;
			case 10://Детали
				costRes = (int)((float)Random.Range (290, 451) * scaleRes);
				break;
			case 11://Платы
				costRes = (int)((float)Random.Range (195, 301) * scaleRes);
				break;
			case 12://платиновый провод
				costRes = (int)((float)Random.Range (117, 181) * scaleRes);
				break;
			case 13://керамика маленькая
				costRes = (int)((float)Random.Range (60, 91) * scaleRes);
				break;
			case 14://карбон маленький
				costRes = (int)((float)Random.Range (40, 61) * scaleRes);
				break;
			case 15://Шестеренки
				costRes = (int)((float)Random.Range (235, 361) * scaleRes);
				break;
			case 16://Аккумуляторы
				costRes = (int)((float)Random.Range (195, 301) * scaleRes);
				break;
			case 17://кремний
				costRes = (int)((float)Random.Range (10, 16) * scaleRes);
				break;
		}
		// An ID outside 1..17 matches no case and returns 0.
		return costRes;
	}
}
