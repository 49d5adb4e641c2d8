/*
 * Scans a 6 by 6 board held in cellLine for straight runs of three to six cells with equal IDs
 * from 0 to 3, and clears the first run it finds. Update walks a saved cursor over the board and
 * calls FindSameCell, which checks a row run to the right of the cursor and then a column run
 * downward from it. A found run is marked in StringSAVE or LineSAVE and destroyed cell by cell
 * through DestroyFunction. The run then feeds bonus counters, quest progress, particles and
 * resource totals. End resets the cursor and sets the shared pause flag, and Update does nothing
 * while that flag is set.
 */
using UnityEngine;

public class Match3Logic_F : MonoBehaviour {
	public ControlUI_F controlUI;
	public BonusControl_F bonusControl;

	/// <summary>
	/// Shared with other scripts: false while the startTime countdown runs, true once scanning may
	/// proceed.
	/// </summary>
	public static bool calculateMatch3 = false;
	/// <summary>
	/// Seconds left before scanning resumes: 5 at scene start, 0.15 after a match, 10 after a full
	/// sweep finds nothing.
	/// </summary>
	public static float startTime = 5;

	public CellSystem_F[] cellLine;
	public ParticleEmitter particle_splash_wood, particle_splash_grass, particle_splash_leaf, particle_splash_sparks;
	public ParticleEmitter particle_match_star, particle_match_glow, particle_match_speed, particle_match_additive;
	public LightEffectMatch3 lightEffectMatch3;
	/// <summary>
	/// ID of the last cell destroyed by DestroyFunction; it picks the bonus, quest and
	/// collected-resource branch for the whole run.
	/// </summary>
	byte IDblock;

	/// <summary>
	/// Marks for the current run: slot k holds k+1 when cell k is in the run, 0 otherwise. LineSAVE
	/// indexes rows of one column, StringSAVE columns of one row.
	/// </summary>
	int[] LineSAVE = new int[6];
	int[] StringSAVE = new int[6];

	/// <summary>
	/// Run lengths so far, starting at 1 for the cursor cell alone; a run counts once it reaches 3.
	/// </summary>
	public byte match3complectL = 1;
	public int match3complectH = 1;

	/// <summary>
	/// Working positions, 1-based, copied from the saved cursor before each FindSameCell call;
	/// saveStepString runs 1 to 6 and saveStepLine 6 down to 1.
	/// </summary>
	public int stepLine = 6;
	public int saveStepLine = 6;
	public int stepString = 1;
	public int saveStepString = 1;

	public CollectedMatch3Res_F collectedMatch3Res;
	public Transform parentCollect;

	// для эффекта разрушения
	Vector3[] calculatePoint = new Vector3[2];
	/// <summary>
	/// Slot 0 holds the first destroyed cell of a run and slot 1 the last, so their midpoint
	/// centres the effects.
	/// </summary>
	Vector3[] calculatePointLight = new Vector3[2];
    /// <summary>
    /// True until DestroyFunction records a run's first cell.
    /// </summary>
    bool calculateGate = true;

	void Start () {
		calculateMatch3 = false;
		startTime = 5;
	}

	/// <summary>
	/// Lets other code restart the short 0.15 second wait before the next scan.
	/// </summary>
	public static void DelayCalculateMatch3 () {
		calculateMatch3 = false;
		startTime = 0.15f;
	}

	void Update () {
		if(!CalculatePauseGame_F.calculateTime) {
			if(!DiscriptionForest.accessMatch3) return;

			if(!calculateMatch3) {
				startTime -= Time.deltaTime;
				if(startTime <= 0) {
					calculateMatch3 = true;
				} 
			} else {
				// Tries up to 36 cursor positions, one per board cell, per frame; a match ends the
				// frame and schedules the next scan after 0.15 seconds.
				for(byte i = 0; i < 36; i++) {
					stepString = saveStepString;
					stepLine = saveStepLine;

					bool go = false;
					go = FindSameCell ();
					if(go) {
						calculateMatch3 = false;
						startTime = 0.15f;
						return;
					}

					// Advance across the row, then to the row below, wrapping from row 1 back to
					// row 6.
					saveStepString++;
					if(saveStepString > 6) {
						saveStepString = 1;
						saveStepLine--;
						if(saveStepLine < 1) {
							saveStepLine = 6;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true only when a run was destroyed; a true result has already reset all counters and
	/// the cursor through End.
	/// </summary>
	bool FindSameCell () {
		bool found = false;

		// Row scan from the cursor to the right. Example: IDs 2,2,2,0 from column 1 mark columns 1
		// to 3, count reaches 3, and the mismatch at 2 versus 0 destroys them.
		while(stepString < 6) {
			if(cellLine[stepString-1].cellSaveMassive[stepLine-1].IDcell == cellLine[stepString].cellSaveMassive[stepLine-1].IDcell) {
				// IDs above 3 end the row scan.
				if(cellLine[stepString-1].cellSaveMassive[stepLine-1].IDcell > 3) break;

				StringSAVE[stepString-1] = stepString;
				StringSAVE[stepString] = stepString+1;
				match3complectL++;

				if(match3complectL == 6) {
					found = true;
					DestroyStringCell ();
					End ();
					return found;
				} else 
				if(stepString == 5) {
					if(match3complectL >= 3) {
						found = true;
						DestroyStringCell ();
						End ();
						return found;
					} else {
						Reset ();
						break;
					}
				}
			} else {
				if(match3complectL >= 3) {
					found = true;
					DestroyStringCell ();
					End ();
					return found;
				} else {
					Reset ();
					break;
				}
			}

			stepString++;
		}

		// Column scan downward in the cursor's column; stepLine still equals the saved row because
		// the row scan moved only stepString.
		while(stepLine > 1) {
			if(cellLine[saveStepString-1].cellSaveMassive[stepLine-1].IDcell == cellLine[saveStepString-1].cellSaveMassive[stepLine-2].IDcell) {
				if(cellLine[saveStepString-1].cellSaveMassive[stepLine-1].IDcell > 3) break;

				LineSAVE[stepLine-1] = stepLine;
				LineSAVE[stepLine-2] = stepLine-1;
				match3complectH++;

				if(match3complectH == 6) {
					found = true;
					DestroyLineCell ();
					End ();
					return found;
				} else 
				if(stepLine == 2) {
					if(match3complectH >= 3) {
						found = true;
						DestroyLineCell ();
						End ();
						return found;
					} else {
						Reset ();
						break;
					}
				}
			} else {
				if(match3complectH >= 3) {
					found = true;
					DestroyLineCell ();
					End ();
					return found;
				} else {
					Reset ();
					break;
				}
			}

			stepLine--;
		}

		// Last cursor position with nothing found: wait 10 seconds before the next sweep.
		if(saveStepString == 6 && saveStepLine == 1) {
			startTime = 10;
			calculateMatch3 = false;
		}

		return found;
	}

	void Reset () {
		match3complectL = 1;
		match3complectH = 1;

		for(int i = 0; i < 6; i++) LineSAVE[i] = 0;
		for(int i = 0; i < 6; i++) StringSAVE[i] = 0;
	}

	void End () {
		// The cursor goes back to the top-left so the next scan starts from row 6, column 1.
		saveStepLine = 6;
		saveStepString = 1;

		match3complectL = 1;
		match3complectH = 1;

		for(int i = 0; i < 6; i++) LineSAVE[i] = 0;
		for(int i = 0; i < 6; i++) StringSAVE[i] = 0;

		calculateMatch3 = false;
		startTime = 0.15f;
		// Update does nothing while this flag is set.
		CalculatePauseGame_F.calculateTime = true;
	}

	void DestroyStringCell () {
		byte destroyCell = 0;

		for(int i = 0; i < 6; i++) {
			if(StringSAVE[i] > 0) {
				// Column comes from the mark, row from the saved cursor.
				DestroyFunction (StringSAVE[i]-1, saveStepLine-1);
				// Counted per mark, including cells DestroyFunction skips because they are already
				// tagged Cell_Destroy.
				destroyCell++;
			}
		}

		int ostRes = 0;
		switch(bonusControl.CurrentBonus) {
		case BonusControl_F.Flag.Cell: 
			ostRes = bonusControl.bonusLogicCell.resCellNumOst;
			BonusFunctionCell (ostRes, destroyCell);
			break;

		case BonusControl_F.Flag.Res: 
			// IDblock equals the run's shared ID; ID 2 has no resource bonus case.
			switch(IDblock) {
			case 0: 
				ostRes = bonusControl.bonusLogicRes.resGrassNumOst;
				BonusFunctionRes (BonusLogicRes_F.Flag.Grass, ostRes, destroyCell);
				break;
			case 1: 
				ostRes = bonusControl.bonusLogicRes.resLogNumOst;
				BonusFunctionRes (BonusLogicRes_F.Flag.Log, ostRes, destroyCell);
				break;
			case 3: 
				ostRes = bonusControl.bonusLogicRes.resEatNumOst;
				BonusFunctionRes (BonusLogicRes_F.Flag.Eat, ostRes, destroyCell);
				break;
			}
			break;

        case BonusControl_F.Flag.AllRes:
                BonusLogicAllRes_F.coolDownCalculateArea = true;
            break;
		case BonusControl_F.Flag.Line: BonusLogicLine_F.substractLine = true; break;
		}
		// Set after all DestroyFunction calls so the next run records its own first cell.
		calculateGate = true;
		EffectDestriyParticle (destroyCell, true);


		switch(IDblock) {
		case 1: controlUI.questionsMenu.AddProgressQuest (1, destroyCell); break;
		case 3: controlUI.questionsMenu.AddProgressQuest (16, destroyCell); break;
		}
		// Quest 17 gets the cell count, quest 18 one per match.
		controlUI.questionsMenu.AddProgressQuest (17, destroyCell); 
		controlUI.questionsMenu.AddProgressQuest (18, 1); 
	}

	void DestroyLineCell () {
		byte destroyCell = 0;

		for(int i = 0; i < 6; i++) {
			if(LineSAVE[i] > 0) {
				// Same as the row version, but the column is fixed at the cursor and the row comes
				// from each mark.
				DestroyFunction (saveStepString-1, LineSAVE[i]-1);
				destroyCell++;
			}
		}

		int ostRes = 0;
		switch(bonusControl.CurrentBonus) {
		case BonusControl_F.Flag.Cell: 
			ostRes = bonusControl.bonusLogicCell.resCellNumOst;
			BonusFunctionCell (ostRes, destroyCell);
			break;

		case BonusControl_F.Flag.Res: 
			switch(IDblock) {
			case 0: 
				ostRes = bonusControl.bonusLogicRes.resGrassNumOst;
				BonusFunctionRes (BonusLogicRes_F.Flag.Grass, ostRes, destroyCell);
				break;
			case 1: 
				ostRes = bonusControl.bonusLogicRes.resLogNumOst;
				BonusFunctionRes (BonusLogicRes_F.Flag.Log, ostRes, destroyCell);
				break;
			case 3: 
				ostRes = bonusControl.bonusLogicRes.resEatNumOst;
				BonusFunctionRes (BonusLogicRes_F.Flag.Eat, ostRes, destroyCell);
				break;
			}
			break;

        case BonusControl_F.Flag.AllRes:
                BonusLogicAllRes_F.coolDownCalculateArea = true;
            break;
		case BonusControl_F.Flag.Line: BonusLogicLine_F.substractLine = true; break;
		}
		calculateGate = true;
		EffectDestriyParticle (destroyCell, false);

		switch(IDblock) {
		case 1: controlUI.questionsMenu.AddProgressQuest (1, destroyCell); break;
		case 3: controlUI.questionsMenu.AddProgressQuest (16, destroyCell); break;
		}
		controlUI.questionsMenu.AddProgressQuest (17, destroyCell); 
		controlUI.questionsMenu.AddProgressQuest (18, 1); 
	}

	void DestroyFunction (int _string, int _line) {
		CellCreature_F cell = cellLine[_string].cellSaveMassive[_line];
		// A cell already tagged is skipped, so a cell is never destroyed or counted for effects
		// twice.
		if(cell.GetComponent<Collider>().tag != "Cell_Destroy") {
			int ID_cell = 0;
			ID_cell = cellLine[_string].cellSaveMassive[_line].IDcell;

			// World position from grid indices, e.g. column 0, row 0 gives (-2.4, 0, -3) and
			// column 5, row 5 gives (2.4, 4.95, 1.95).
			Vector3 positionCell = new Vector3(-2.4f+0.96f*_string, _line*0.99f, -3+0.99f*_line);

			ParticleEmitter particle;
			switch(ID_cell) {
			case 0: 
				particle = Instantiate (particle_splash_grass, positionCell, Quaternion.Euler(new Vector3(0, 0, 0))) as ParticleEmitter;
				particle.Emit (50);
				Destroy (particle.gameObject, 0.75f);
				IDblock = 0;
				break;
			case 1: 
				particle = Instantiate (particle_splash_wood, positionCell, Quaternion.Euler(new Vector3(0, 0, 0))) as ParticleEmitter;
				particle.Emit (50);
				Destroy (particle.gameObject, 0.75f);
				IDblock = 1;
				break;
			case 2: 
				particle = Instantiate (particle_splash_sparks, positionCell, Quaternion.Euler(new Vector3(0, 0, 0))) as ParticleEmitter;
				// Sparks use 10 particles; the other IDs use 50.
				particle.Emit (10);
				Destroy (particle.gameObject, 0.75f);
				IDblock = 2;
				break;
			case 3: 
				particle = Instantiate (particle_splash_leaf, positionCell, Quaternion.Euler(new Vector3(0, 0, 0))) as ParticleEmitter;
				particle.Emit (50);
				Destroy (particle.gameObject, 0.75f);
				IDblock = 3;
				break;
			}

			// The first cell fills slot 0; every later cell overwrites slot 1, which ends as the
			// last cell.
			if(calculateGate) {
				calculatePoint[0] = new Vector3(positionCell.x, 3.6f+_line*0.99f, 0);
				calculatePointLight[0] = positionCell;
				calculateGate = false;
			} else {
				calculatePoint[1] = new Vector3(positionCell.x, 3.6f+_line*0.99f, 0);
				calculatePointLight[1] = positionCell;
			}

			// Empties the slot and flags the column; the object itself goes 0.075 seconds later.
			cellLine[_string].cellSaveMassive[_line] = null;
			cellLine[_string].recalculateDelay = true;

			cell.animationUpdateStart = true;
			cell.shakeOrDestroy = false;
			cell.GetComponent<Collider>().tag = "Cell_Destroy";
			Destroy (cell.gameObject, 0.075f);
		}
	}

	void EffectDestriyParticle (int numCell, bool _string) {
		// Midpoint of the first and last cells, i.e. the middle of the run.
		Vector3 center = new Vector3((calculatePoint[0].x+calculatePoint[1].x)/2f, (calculatePoint[0].y+calculatePoint[1].y)/2f, 0);
		particle_match_star.transform.localPosition = center;
		particle_match_glow.transform.localPosition = center;
		particle_match_additive.transform.localPosition = center;

		if(_string) {
			particle_match_star.transform.localRotation = Quaternion.Euler(0, 0, 0);
			particle_match_glow.transform.localRotation = Quaternion.Euler(0, 0, 0);

			// Marks are destroyed in ascending order, so slot 0 is the leftmost cell and the speed
			// particles start 3 units left of it.
			particle_match_speed.transform.localPosition = new Vector3(calculatePoint[0].x-3, (calculatePoint[0].y+calculatePoint[1].y)/2f, 0);
			particle_match_speed.transform.localRotation = Quaternion.Euler(0, 0, 0);
		} else {
			particle_match_star.transform.localRotation = Quaternion.Euler(0, 0, 90);
			particle_match_glow.transform.localRotation = Quaternion.Euler(0, 0, 90);

			// Slot 0 is the lowest row here, so the speed particles start 3 units below the run.
			particle_match_speed.transform.localPosition = new Vector3((calculatePoint[0].x+calculatePoint[1].x)/2f, calculatePoint[0].y-3, 0);
			particle_match_speed.transform.localRotation = Quaternion.Euler(0, 0, 90);
		}

		particle_match_star.Emit(30);
		particle_match_glow.Emit(10);
		particle_match_speed.Emit(6);
		particle_match_additive.Emit(1);

		// The light sits at the run's middle, raised 0.5 and moved 0.5 toward negative z.
		Vector3 center2 = new Vector3((calculatePointLight[0].x+calculatePointLight[1].x)/2f, (calculatePointLight[0].y+calculatePointLight[1].y)/2f + 0.5f, (calculatePointLight[0].z+calculatePointLight[1].z)/2f - 0.5f);
		LightEffectMatch3 light = Instantiate (lightEffectMatch3, center2, Quaternion.Euler(new Vector3(0, 0, 0))) as LightEffectMatch3;
		light.gameObject.SetActive(true);

		// WOOD or FOOD
		if(IDblock == 1 || IDblock == 3) {
			// The resource gain equals the cell count, e.g. a 4-cell wood run adds 4 to resLog.
			int res = numCell;

			CollectedMatch3Res_F collectedMatch = Instantiate (collectedMatch3Res, Vector3.zero, Quaternion.identity) as CollectedMatch3Res_F;

			collectedMatch.transform.parent = parentCollect;
			collectedMatch.transform.localPosition = center;
			collectedMatch.positionRes = new Vector2(center.x, center.y);
			switch(IDblock) {
			case 1: 
				collectedMatch.icon.sprite = collectedMatch.wood; 
				DATAForest.resLog += res; 
				controlUI.IDres = 1;

				if(DiscriptionForest.quest) {
					// The count is cast to byte before adding to NeedWood.
					DiscriptionForest.NeedWood += (byte)res;
					controlUI.discription.CalculateQuest ();
				}
				break;
			case 3: 
				collectedMatch.icon.sprite = collectedMatch.eat;
				DATAForest.resFood += res; 
				controlUI.IDres = 2;
				break;
			}
			controlUI.CalculateRes (true);
			controlUI.animationUpdateStart = true;
			controlUI.woodOrEat = true;

			StatisticGame.AddSobRes (res);

			collectedMatch.number.text = "+" + res;
			collectedMatch.gameObject.SetActive(true);
		}

		SoundSystem_Forest.mainMatch13Source.Play();
	}

	Vector3 GetPositionCell (byte IDcell, byte IDlevel) {
		Vector3 _pos = Vector3.zero;

		switch(IDlevel) {
		case 2: 
			switch(IDcell) {
			case 0: break;
			case 1: break;
			case 2: break;
			case 3: break;
			}
			break;
		case 3: break;
		case 4: break;
		}
		return _pos;
	}

	void BonusFunctionCell (int ostRes, int num) {
		// Works only during a bonus game with a remaining count above 0. Example: remaining 2,
		// total 5, three cells give remaining 0 (clamped), local -1 and total 2, so NextLevelRes
		// runs.
		if(BonusControl_F.BonusGame && ostRes > 0) {
			bonusControl.bonusLogicCell.resCellNumOst -= num;
			if(bonusControl.bonusLogicCell.resCellNumOst < 0) bonusControl.bonusLogicCell.resCellNumOst = 0;
			// The local copy is not clamped, so overshooting still reaches the completion check.
			ostRes -= num;

			bonusControl.bonusLogicCell.resTotal -= num;
			if(bonusControl.bonusLogicCell.resTotal < 0) bonusControl.bonusLogicCell.resTotal = 0;

			bonusControl.bonusLogicCell.CounterCalculate ();
			bonusControl.bonusLogicCell.animationUpdateStart = true;

			if(ostRes <= 0) {
				if(bonusControl.bonusLogicCell.resTotal == 0) {
					bonusControl.bonusLogicCell.CompleteBonus ();
				} else {
					bonusControl.bonusLogicCell.NextLevelRes ();
				}
			}
		}
	}

	void BonusFunctionRes (BonusLogicRes_F.Flag resourse, int ostRes, int num) {
		// Also requires the run's resource to match the one the bonus needs.
		if(BonusControl_F.BonusGame && bonusControl.bonusLogicRes.NeedRes == resourse && ostRes > 0) {
			switch(resourse) {
			case BonusLogicRes_F.Flag.Grass: 
				bonusControl.bonusLogicRes.resGrassNumOst -= num;
				if(bonusControl.bonusLogicRes.resGrassNumOst < 0) bonusControl.bonusLogicRes.resGrassNumOst = 0;
				break;
			case BonusLogicRes_F.Flag.Log: 
				bonusControl.bonusLogicRes.resLogNumOst -= num;
				if(bonusControl.bonusLogicRes.resLogNumOst < 0) bonusControl.bonusLogicRes.resLogNumOst = 0;
				break;
			case BonusLogicRes_F.Flag.Eat: 
				bonusControl.bonusLogicRes.resEatNumOst -= num;
				if(bonusControl.bonusLogicRes.resEatNumOst < 0) bonusControl.bonusLogicRes.resEatNumOst = 0;
				break;
			}
			ostRes -= num;

			bonusControl.bonusLogicRes.resTotal -= num;
			if(bonusControl.bonusLogicRes.resTotal < 0) bonusControl.bonusLogicRes.resTotal = 0;

			bonusControl.bonusLogicRes.CounterCalculate ();
			bonusControl.bonusLogicRes.animationUpdateStart = true;

			// Completes the bonus when the total is used up; otherwise moves to the next resource
			// level.
			if(ostRes <= 0) {
				if(bonusControl.bonusLogicRes.resTotal == 0) {
					bonusControl.bonusLogicRes.CompleteBonus ();
				} else {
					bonusControl.bonusLogicRes.NextLevelRes ();
				}
			}
		}
	}
}
