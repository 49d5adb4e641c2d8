/*
 * Scans a 6×6 grid of cells for straight runs of three to six equal cells, removes each run it
 * finds and plays out the run's effects. Update moves a cursor (saveStepString for the column,
 * saveStepLine for the row) across the grid. FindSameCell first walks right along the cursor's
 * row, then down its column. DestroyStringCell or DestroyLineCell removes a run through
 * DestroyFunction per cell, feeds bonus counters and quest progress, and calls
 * EffectDestriyParticle. End then rewinds the cursor and sets CalculatePauseGame_P.calculateTime,
 * and Update scans nothing until that flag is cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class Match3Logic_P : MonoBehaviour
{
	/// <summary>
	/// 1-based row numbers of the vertical run being counted, each stored at its own 0-based index;
	/// 0 marks an empty slot.
	/// </summary>
	private int[] LineSAVE = new int[6];
	/// <summary>
	/// 1-based column numbers of the horizontal run being counted, laid out like LineSAVE.
	/// </summary>
	private int[] StringSAVE = new int[6];

	public ControlUI_P controlUI;
	public BonusControl_P bonusControl;
	/// <summary>
	/// False while startTime counts down; once true, Update scans the grid on every unpaused frame.
	/// </summary>
	public static bool calculateMatch3;
	/// <summary>
	/// Seconds before the next scan: 5 at Start, 0.15 after a match, 10 after the cursor reaches
	/// its final position.
	/// </summary>
	public static float startTime = 5f;

	/// <summary>
	/// Length of the horizontal run (L) and the vertical run (H) being counted; 1 means no
	/// neighbour has matched yet.
	/// </summary>
	public byte match3complectL = 1;
	public int match3complectH = 1;

	/// <summary>
	/// Working row, 1-based. Update copies saveStepLine, the cursor's row, into it before each
	/// FindSameCell call.
	/// </summary>
	public int stepLine = 6;
	public int saveStepLine = 6;

	public CellSystem_P[] cellLine;
	/// <summary>
	/// Working column, 1-based; cellLine is indexed with stepString - 1.
	/// </summary>
	public int stepString = 1;
	public int saveStepString = 1;

	// particle 
	public ParticleEmitter particle_splash_corn;
	public ParticleEmitter particle_splash_dirt;
	public ParticleEmitter particle_splash_clay;
	public ParticleEmitter particle_splash_sparks;
	public ParticleEmitter particle_match_star;
	public ParticleEmitter particle_match_glow;
	public ParticleEmitter particle_match_speed;
	public ParticleEmitter particle_match_additive;

	/// <summary>
	/// ID (0 to 3) of the last cell DestroyFunction removed. It selects the resource bonus, the
	/// quest progress and the collect popup for the whole run.
	/// </summary>
	private int IDblock;

	/// <summary>
	/// Positions of the first and last removed cell of a run, one per slot. EffectDestriyParticle
	/// uses the midpoint of these two.
	/// </summary>
	private Vector3[] calculatePoint = new Vector3[2];
	// light
	public LightEffectMatch3 lightEffectMatch3;

	private Vector3[] calculatePointLight = new Vector3[2];

	/// <summary>
	/// True until the first cell of a run is removed, so that cell fills slot 0 and every later
	/// cell overwrites slot 1.
	/// </summary>
	private bool calculateGate = true;

	public CollectedMatch3Res_P collectedMatch3Res;
	public Transform parentCollect;


	// Use this for initialization
	void Start ()
	{
		// Static values outlive this component, so they are reset here.
		calculateMatch3 = false;
		startTime = 5f;
	}

	/// <summary>
	/// Lets other code postpone the next scan by 0.15 seconds.
	/// </summary>
	public static void DelayCalculateMatch3()
	{
		calculateMatch3 = false;
		startTime = 0.15f;
	}
	// Update is called once per frame
	void Update ()
	{
		// Nothing runs while the pause flag is set, and End sets that flag after every match.
		if (!CalculatePauseGame_P.calculateTime) {
			if (!calculateMatch3) {
				startTime -= Time.deltaTime;
				if (startTime <= 0f) {
					calculateMatch3 = true;
				}
			} else {
				// Tries up to 36 start positions, one per cell, in a single frame. 36 advances
				// without a match bring the cursor back to where it began.
				for (byte i = 0; i < 36; i++) {
					stepString = saveStepString;
					stepLine = saveStepLine;
					bool complect = false;
					complect = FindSameCell ();
					if (complect) {
						calculateMatch3 = false;
						startTime = 0.15f;
						break;
					}

					// The cursor moves through columns 1 to 6 within a row, and through rows 6
					// down to 1, then wraps to row 6. Example: column 6, row 4 becomes column 1,
					// row 3.
					saveStepString++;
					if (saveStepString > 6) {
						saveStepString = 1;
						saveStepLine -= 1;
						if (saveStepLine < 1) {
							saveStepLine = 6;
						}
					}
				}
			}
		}
	}
			
	/// <summary>
	/// Returns true after removing a run that starts at the cursor. A pass succeeds when its count
	/// reaches 6, reaches the grid edge at 3 or more, or meets a different cell at 3 or more.
	/// Example: row IDs 2,2,2,0 from column 1 count 2, then 3, then column 3 differs from column 4,
	/// so columns 1 to 3 are removed.
	/// </summary>
	bool FindSameCell()
	{
		bool complect = false;

		// Skipped when the cursor is in column 6, which has no right neighbour.
		while (stepString < 6) {
			if (cellLine [stepString - 1].cellSaveMassive [stepLine - 1].IDcell == cellLine [stepString].cellSaveMassive [stepLine - 1].IDcell) {
				// Only IDs up to 3 form runs; the pass stops at equal cells with a higher ID.
				if (cellLine [stepString - 1].cellSaveMassive [stepLine - 1].IDcell > 3) {
					break;
				}
				StringSAVE [stepString - 1] = stepString;
				StringSAVE [stepString] = stepString + 1;
				match3complectL++;

				if (match3complectL == 6) {
					complect = true;
					DestroyStringCell ();
					End ();
					return complect;
				}

				// Step 5 compares columns 5 and 6, so the row has no more cells to extend the run.
				if (stepString == 5) {
					if (match3complectL >= 3) {
						complect = true;
						DestroyStringCell ();
						End ();
						return complect;
					} else {
						Reset ();
						break;
					}
				}
			} else {
				// A run shorter than 3 clears the counters and both save arrays here, before the
				// vertical pass starts.
				if (match3complectL >= 3) {
					complect = true;
					DestroyStringCell ();
					End ();
					return complect;
				} else {
					Reset ();
					break;
				}
			}
			stepString++;
		}

		while (stepLine>1) {
			// Uses saveStepString because the horizontal pass has already moved stepString.
			// stepLine still equals saveStepLine at this point.
			if (cellLine [saveStepString - 1].cellSaveMassive [stepLine - 1].IDcell == cellLine [saveStepString - 1].cellSaveMassive [stepLine - 2].IDcell) {
				if (cellLine [saveStepString - 1].cellSaveMassive [stepLine - 1].IDcell > 3) {
					break;
				}
				LineSAVE [stepLine - 1] = stepLine;
				LineSAVE [stepLine - 2] = stepLine - 1;
				match3complectH++;

				if (match3complectH == 6) {
					complect = true;
					DestroyLineCell ();
					End ();
					return complect;
				}

				if (stepLine == 2) {
					if (match3complectH >= 3) {
						complect = true;
						DestroyLineCell ();
						End ();
						return complect;
					} else {					
						Reset ();
						break;
					}
				}
			} else {
				if (match3complectH >= 3) {
					complect = true;
					DestroyLineCell ();
					End ();
					return complect;
				} else {					
					Reset ();
					break;
				}
			}
			stepLine--;
		}
		// After the final cursor position (column 6, row 1), the next scan waits 10 seconds.
		// Update's loop does not read this flag, so its remaining tries in this frame still run.
		if ((saveStepString == 6) && (saveStepLine == 1)) {
			startTime = 10f;
			calculateMatch3 = false;
		}

		return complect;
	}

	/// <summary>
	/// Clears the counters and save arrays but keeps the cursor where it is.
	/// </summary>
	void Reset ()
	{
		match3complectL = 1;
		match3complectH = 1;
		for (int i = 0; i < 6; i++) {
			LineSAVE [i] = 0;
		}
		for (int i = 0; i < 6; i++) {
			StringSAVE [i] = 0;
		}
	}

	/// <summary>
	/// Always called right after a destroy method, because DestroyStringCell and DestroyLineCell
	/// read saveStepLine or saveStepString before this rewinds the cursor to column 1, row 6.
	/// </summary>
	void End ()
	{
		saveStepLine = 6;
		saveStepString = 1;
		match3complectL = 1;
		match3complectH = 1;
		for (int i = 0; i < 6; i++) {
			LineSAVE [i] = 0;
		}
		for (int i = 0; i < 6; i++) {
			StringSAVE [i] = 0;
		}

		calculateMatch3 = false;
		startTime = 0.15f;
		// Update does nothing until this flag is cleared.
		CalculatePauseGame_P.calculateTime = true;

	}

	/// <summary>
	/// Removes the StringSAVE columns in the cursor's row. destroyNum counts every listed column,
	/// including any cell that DestroyFunction skips because it is already tagged.
	/// </summary>
	void DestroyStringCell()
	{
		int destroyNum = 0;
		for (int i = 0; i < 6; i++) {
			if (StringSAVE [i] > 0) {
				DestroyFunction (StringSAVE [i] - 1, saveStepLine - 1);
				destroyNum++;
			}
		}

		switch (bonusControl.CurrentBonus) {
		case BonusControl_P.Flag.Cell:
			BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, destroyNum);
			break;
		case BonusControl_P.Flag.Res:
			// For the Res bonus, IDblock 0, 1 and 3 map to Dirt, Corn and Clay; ID 2 changes no
			// counter.
			switch (IDblock) {
			case 0:
				BonusFunctionRes (BonusLogicRes_P.Flag.Dirt, bonusControl.bonusLogicRes.resDirtNumOst, destroyNum);
				break;
			case 1:
				BonusFunctionRes (BonusLogicRes_P.Flag.Corn, bonusControl.bonusLogicRes.resCornNumOst, destroyNum);
				break;
			case 3:
				BonusFunctionRes (BonusLogicRes_P.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, destroyNum);
				break;
			}
			break;
		case BonusControl_P.Flag.AllRes:
			BonusLogicAllRes_P.coolDownCalculateArea = true;
			break;
		case BonusControl_P.Flag.Line:
			BonusLogicLine_P.substractLine = true;
			break;
		default:
			break;
		}

		// Re-armed so the next run's first cell again fills slot 0.
		calculateGate = true;
		EffectDestriyParticle (destroyNum, true);

		switch (IDblock) {
		case 1:
			controlUI.questionsMenu.AddProgressQuest (7, destroyNum);
			break;
		case 3:
			controlUI.questionsMenu.AddProgressQuest (3, destroyNum);
			break;
		}

		// Every run adds its cell count to quest 17 and adds 1 to quest 18.
		controlUI.questionsMenu.AddProgressQuest (17, destroyNum);
		controlUI.questionsMenu.AddProgressQuest (18, 1);
	}

	/// <summary>
	/// Vertical counterpart of DestroyStringCell: removes the LineSAVE rows in the cursor's column
	/// and lays the effects out vertically.
	/// </summary>
	void DestroyLineCell()
	{
		int destroyNum = 0;
		for (int i = 0; i < 6; i++) {
			if (LineSAVE [i] > 0) {
				DestroyFunction (saveStepString - 1, LineSAVE [i] - 1);
				destroyNum++;
			}
		}

		switch (bonusControl.CurrentBonus) {
		case BonusControl_P.Flag.Cell:
			BonusFunctionCell (bonusControl.bonusLogicCell.resCellNumOst, destroyNum);
			break;
		case BonusControl_P.Flag.Res:
			switch (IDblock) {
			case 0:
				BonusFunctionRes (BonusLogicRes_P.Flag.Dirt, bonusControl.bonusLogicRes.resDirtNumOst, destroyNum);
				break;
			case 1:
				BonusFunctionRes (BonusLogicRes_P.Flag.Corn, bonusControl.bonusLogicRes.resCornNumOst, destroyNum);
				break;
			case 3:
				BonusFunctionRes (BonusLogicRes_P.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, destroyNum);
				break;
			}
			break;
		case BonusControl_P.Flag.AllRes:
			BonusLogicAllRes_P.coolDownCalculateArea = true;
			break;
		case BonusControl_P.Flag.Line:
			BonusLogicLine_P.substractLine = true;
			break;
		default:
			break;
		}
		calculateGate = true;
		EffectDestriyParticle (destroyNum, false);
		switch (IDblock) {
		case 1:
			controlUI.questionsMenu.AddProgressQuest (7, destroyNum);
			break;
		case 3:
			controlUI.questionsMenu.AddProgressQuest (3, destroyNum);
			break;
		}

		controlUI.questionsMenu.AddProgressQuest (17, destroyNum);
		controlUI.questionsMenu.AddProgressQuest (18, 1);
	}

	/// <summary>
	/// Removes one cell, given its 0-based column and row, and skips cells already tagged
	/// Cell_Destroy. Splash position example: column 2, row 1 gives (-0.48, 0.99, -2.01).
	/// </summary>
	void DestroyFunction(int _string, int _line)
	{
		CellCreature_P cell = cellLine [_string].cellSaveMassive [_line];
		if (cell.GetComponent<Collider> ().tag != "Cell_Destroy") {
			int IDcell = 0;
			IDcell = cellLine [_string].cellSaveMassive [_line].IDcell;
			Vector3 particlePosition = Vector3.zero;

			particlePosition.x = -2.4f + 0.96f * _string;
			particlePosition.y = _line * 0.99f;
			particlePosition.z = -3f + 0.99f * _line;

			// ID 2 emits 10 particles and the others 50; each clone is destroyed after 0.75
			// seconds. IDs above 3 get no splash and leave IDblock unchanged.
			switch (IDcell) {
			case 0:
				ParticleEmitter particleClone_0 = Instantiate (particle_splash_dirt, particlePosition, Quaternion.Euler (new Vector3 (0f, 0f, 0f))) as ParticleEmitter;
				particleClone_0.Emit (50);
				Destroy (particleClone_0.gameObject, 0.75f);
				IDblock = 0;
				break;

			case 1:
				ParticleEmitter particleClone_1 = Instantiate (particle_splash_corn, particlePosition, Quaternion.Euler (new Vector3 (0f, 0f, 0f))) as ParticleEmitter;
				particleClone_1.Emit (50);
				Destroy (particleClone_1.gameObject, 0.75f);
				IDblock = 1;
				break;

			case 2:
				ParticleEmitter particleClone_2 = Instantiate (particle_splash_sparks, particlePosition, Quaternion.Euler (new Vector3 (0f, 0f, 0f))) as ParticleEmitter;
				particleClone_2.Emit (10);
				Destroy (particleClone_2.gameObject, 0.75f);
				IDblock = 2;
				break;

			case 3:
				ParticleEmitter particleClone_3 = Instantiate (particle_splash_clay, particlePosition, Quaternion.Euler (new Vector3 (0f, 0f, 0f))) as ParticleEmitter;
				particleClone_3.Emit (50);
				Destroy (particleClone_3.gameObject, 0.75f);
				IDblock = 3;
				break;

			default:
				break;
			}

			if (calculateGate) {
				// The effect point sits 3.6 above the row height with z set to 0, apart from the
				// splash position.
				calculatePoint [0] = new Vector3 (particlePosition.x, 3.6f + (_line * 0.99f), 0f);
				calculatePointLight [0] = particlePosition;
				calculateGate = false;
			} else {
				calculatePoint [1] = new Vector3 (particlePosition.x, 3.6f + (_line * 0.99f), 0f);
				calculatePointLight [1] = particlePosition;
			}

			// The grid slot is cleared at once, while the object is destroyed 0.075 seconds later
			// through the local cell reference.
			cellLine [_string].cellSaveMassive [_line] = null;
			cellLine [_string].recalculateDelay = true;

			cell.animationUpdateStart = true;
			cell.shakeOrDestroy = false;
			// The tag stops this cell from being removed a second time.
			cell.GetComponent<Collider> ().tag = "Cell_Destroy";
			Destroy (cell.gameObject, 0.075f);
		}
	}

	/// <summary>
	/// Horizontal runs keep rotation 0 and place the speed emitter 3 units left of the first cell.
	/// Vertical runs rotate 90 degrees about z and place it 3 units below. Example: columns 0 to 2
	/// give x values -2.4 and -0.48, so the midpoint is -1.44 and the speed emitter sits at -5.4.
	/// </summary>
	void EffectDestriyParticle(int numCell, bool _string)
	{
		Vector3 calculateParticle = Vector3.zero;
		calculateParticle.x = (calculatePoint [0].x + calculatePoint [1].x) / 2;
		calculateParticle.y = (calculatePoint [0].y + calculatePoint [1].y) / 2;
		calculateParticle.z = 0f;

		particle_match_star.transform.localPosition = calculateParticle;
		particle_match_glow.transform.localPosition = calculateParticle;
		particle_match_additive.transform.localPosition = calculateParticle;
		if (_string) {
			particle_match_star.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
			particle_match_glow.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
			particle_match_speed.transform.localPosition = new Vector3 (calculatePoint [0].x - 3f, (calculatePoint [0].y + calculatePoint [1].y) / 2, 0f);
			particle_match_speed.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
		} else {
			particle_match_star.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));
			particle_match_glow.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));
			particle_match_speed.transform.localPosition = new Vector3 ((calculatePoint [0].x + calculatePoint [1].x) / 2, calculatePoint [0].y - 3f, 0f);
			particle_match_speed.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 90f));
		}

		particle_match_star.Emit (30);
		particle_match_glow.Emit (10);
		particle_match_speed.Emit (6);
		particle_match_additive.Emit (1);

		//light
		Vector3 positionLighEffect = Vector3.zero;
		positionLighEffect.x = (calculatePointLight [0].x + calculatePointLight [1].x) / 2;
		// The light goes 0.5 above and 0.5 lower in z than the midpoint of the splash positions.
		positionLighEffect.y = ((calculatePointLight [0].y + calculatePointLight [1].y) / 2) + 0.5f;
		positionLighEffect.z = ((calculatePointLight [0].z + calculatePointLight [1].z) / 2) - 0.5f;

		LightEffectMatch3 lightEffectClone = Instantiate (lightEffectMatch3, positionLighEffect, Quaternion.Euler (new Vector3 (0f, 0f, 0f))) as LightEffectMatch3;
		lightEffectClone.gameObject.SetActive (true);
		// Only IDblock 1 and 3 spawn a popup showing "+count" and add the count to
		// DATAPole.resCorn or resClay; controlUI.IDres becomes 1 or 2.
		if ((IDblock == 1) || (IDblock == 3)) {
			int numCollect = numCell;
			CollectedMatch3Res_P CollectedFantomClone = Instantiate (collectedMatch3Res, Vector3.zero, Quaternion.identity) as CollectedMatch3Res_P;
			CollectedFantomClone.transform.parent = parentCollect;
			CollectedFantomClone.transform.localPosition = calculateParticle;
			CollectedFantomClone.positionRes = new Vector2 (calculateParticle.x, calculateParticle.y);
			switch (IDblock) {
			case 1:
				CollectedFantomClone.icon.sprite = CollectedFantomClone.corn;
				DATAPole.resCorn += numCollect;
				controlUI.IDres = 1;
				break;
			case 3:
				CollectedFantomClone.icon.sprite = CollectedFantomClone.clay;
				DATAPole.resClay += numCollect;
				controlUI.IDres = 2;
				break;
			}

			controlUI.CalculateRes (true);
			controlUI.animationUpdateStart = true;
			controlUI.zernoOrGlina = true;

			StatisticGame.AddSobRes (numCollect);
			CollectedFantomClone.number.text = "+" + numCollect;
			CollectedFantomClone.gameObject.SetActive (true);
		}
		// Plays for every run, whatever its cell ID.
		SoundSystem_Pole.mainMatch1Source.Play ();
	}

	Vector3 GetPositionCell(byte IDcell, byte IDlevel)
	{
		Vector3 _returnPosition = Vector3.zero;

		switch (IDlevel) {
		case 2:
			switch (IDcell) {
			case 0:
				break;
			case 1:
				break;
			case 2:
				break;
			case 3:
				break;
			default:
				break;
			}
			break;
		case 3:
			break;
		default:
			break;
		}

		return _returnPosition;
	}
	//______________________________________________________________bonus_functions____________________________________________________________
	void BonusFunctionCell(int ostRes, int num)
	{
		// Runs only while BonusControl_P.BonusGame is set and ostRes is above 0. Both counters are
		// clamped at 0. ostRes is a local copy, so its value after subtracting decides the
		// outcome. Example: ostRes 2, num 3, resTotal 5 give ostRes -1 and resTotal 2, so
		// NextLevelRes runs; with resTotal 3 the total reaches 0 and CompleteBonus runs instead.
		if ((BonusControl_P.BonusGame) && (ostRes > 0)) {
			bonusControl.bonusLogicCell.resCellNumOst -= num;
			if (bonusControl.bonusLogicCell.resCellNumOst < 0) {
				bonusControl.bonusLogicCell.resCellNumOst = 0;
			}
			ostRes -= num;

			bonusControl.bonusLogicCell.resTotal -= num;
			if (bonusControl.bonusLogicCell.resTotal < 0) {
				bonusControl.bonusLogicCell.resTotal = 0;
			}

			bonusControl.bonusLogicCell.CounterCalculate ();
			bonusControl.bonusLogicCell.animationUpdateStart = true;

			if (ostRes <= 0) {
				//next lavel or ecspare bonus window
				if (bonusControl.bonusLogicCell.resTotal == 0) {
					bonusControl.bonusLogicCell.CompleteBonus ();
				} else {
					bonusControl.bonusLogicCell.NextLevelRes ();
				}
			}
		}
	}

	/// <summary>
	/// Same flow as BonusFunctionCell, but it also requires NeedRes to equal the run's resource and
	/// lowers only that resource's remaining counter.
	/// </summary>
	void BonusFunctionRes(BonusLogicRes_P.Flag resourse, int ostRes, int num)
	{
		if ((BonusControl_P.BonusGame) && (bonusControl.bonusLogicRes.NeedRes == resourse) && (ostRes > 0)) {
			switch (resourse) {
			case BonusLogicRes_P.Flag.Dirt:
				bonusControl.bonusLogicRes.resDirtNumOst -= num;
				if (bonusControl.bonusLogicRes.resDirtNumOst < 0) {
					bonusControl.bonusLogicRes.resDirtNumOst = 0;
				}
				break;
			case BonusLogicRes_P.Flag.Corn:
				bonusControl.bonusLogicRes.resCornNumOst -= num;
				if (bonusControl.bonusLogicRes.resCornNumOst < 0) {
					bonusControl.bonusLogicRes.resCornNumOst = 0;
				}
				break;
			case BonusLogicRes_P.Flag.Clay:
				bonusControl.bonusLogicRes.resClayNumOst -= num;
				if (bonusControl.bonusLogicRes.resClayNumOst < 0) {
					bonusControl.bonusLogicRes.resClayNumOst = 0;
				}
				break;

			}
				
			ostRes -= num;

			bonusControl.bonusLogicRes.resTotal -= num;
			if (bonusControl.bonusLogicRes.resTotal < 0) {
				bonusControl.bonusLogicRes.resTotal = 0;
			}

			bonusControl.bonusLogicRes.CounterCalculate ();
			bonusControl.bonusLogicRes.animationUpdateStart = true;

			if (ostRes <= 0) {
				//next lavel or ecspare bonus window
				if (bonusControl.bonusLogicRes.resTotal == 0) {
					bonusControl.bonusLogicRes.CompleteBonus ();
				} else {
					bonusControl.bonusLogicRes.NextLevelRes ();
				}
			}
		}
	}
}
