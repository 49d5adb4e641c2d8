/*
 * Scans a 6-by-6 board of cells for three or more equal neighbours in a row or column, removes
 * them with particle and light effects, and credits resources, quest progress and bonus counters.
 * Update counts down a static delay, then walks a saved cursor across the 36 positions, calling
 * FindSameCell for each until one reports a match. FindSameCell records the matched positions in
 * StringSAVE or LineSAVE and passes them to DestroyStringCell or DestroyLineCell; End then rewinds
 * the cursor and sets the shared pause flag. DestroyFunction removes each cell and stores the
 * effect points and the last cell ID, which EffectDestriyParticle and the bonus helpers read
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class Match3Logic_M : MonoBehaviour {
    /*--------- Control UI ----------*/
    public ControlUI_M controlUI;

    /*-------- Bonus Control ---------*/
    public BonusControl_M bonusControl;

    /*--------- Calculate Match3 ---------*/
    public static bool calculateMatch3 = false;
    /// <summary>
    /// Seconds left before the next scan starts; Update counts it down while calculateMatch3 is
    /// false. The initial 5 seconds is reapplied in Start, and a found match sets it to 0.15.
    /// </summary>
    public static float startTime = 5.0f;
    /// <summary>
    /// Run length of the current horizontal match, counting the first cell, so it starts at 1 and a
    /// value of 3 means three equal cells. Reset and End set it back to 1.
    /// </summary>
    public byte match3complectL = 1; //горизонталь
    public int match3complectH = 1; //вертикаль
    /// <summary>
    /// stepLine and stepString are working pointers that FindSameCell advances. Update reloads them
    /// from the saved pair before every call. Both are 1-based, and cell arrays are indexed with
    /// value minus 1.
    /// </summary>
    public int stepLine = 6;
	/// <summary>
	/// saveStepLine and saveStepString form the scan cursor, which persists across frames. The
	/// string index runs 1 to 6 inside a line, and lines run from 6 down to 1.
	/// </summary>
	public int saveStepLine = 6;
	public int stepString = 1;
	public int saveStepString = 1;
	/// <summary>
	/// Indexed by string (the horizontal position, which drives the x coordinate). Each entry's
	/// cellSaveMassive is indexed by line.
	/// </summary>
	public CellSystem_M[] cellLine; // ряд ячеек
	/// <summary>
	/// Holds the 1-based line numbers of cells in a vertical match, stored at index line-1; 0 marks
	/// an unused slot. StringSAVE does the same for string numbers in a horizontal match.
	/// </summary>
	private int[] LineSAVE = new int[6]; // Line
	private int[] StringSAVE = new int[6]; // String
    /// <summary>
    /// Slot 0 holds the effect position of the first cell removed in a match, and slot 1 holds that
    /// of the last. The y offset is 3.6 + 0.99 per line, and z is 0.
    /// </summary>
    private Vector3[] calculatePoint = new Vector3[2];
    /// <summary>
    /// World positions of the same first and last removed cells. EffectDestriyParticle averages
    /// them to place the light.
    /// </summary>
    private Vector3[] calculatePointLight = new Vector3[2];
    public ParticleEmitter particle_splash_sand;
    public ParticleEmitter particle_splash_sparks;
    public ParticleEmitter particle_splash_clay;
    public ParticleEmitter particle_splash_coal;
    public ParticleEmitter particle_match_star;
    public ParticleEmitter particle_match_glow;
    public ParticleEmitter particle_match_speed;
    public ParticleEmitter particle_match_additive;
    public LightEffectMatch3 lightEffectMatch3;
    /// <summary>
    /// While true, the next removed cell writes slot 0 of the point arrays. DestroyFunction clears
    /// it after the first cell, and the destroy methods set it again once a match is finished.
    /// </summary>
    private bool calculateGate = true;
    /// <summary>
    /// ID of the most recently removed cell. The destroy methods read it after their loop to choose
    /// the bonus resource, the quest and the collected resource.
    /// </summary>
    private int IDblock;

    /*----------- Collected Res ------------*/
    public CollectedMatch3Res_M collectedMatch3Res;
    /// <summary>
    /// Parent transform for the floating resource counter created in EffectDestriyParticle.
    /// </summary>
    public Transform parentCollect;

    /// <summary>
    /// Static fields keep their values across scene loads. Resetting them here makes each new scene
    /// wait the full 5 seconds before its first scan.
    /// </summary>
    void Start() {
        calculateMatch3 = false;
        startTime = 5.0f;
    }

    /*------------ Delay Calculate Match3 ------------*/
    public static void DelayCalculateMatch3() {
        // Any caller can use this to stop the current scan and restart it after a short 0.15
        // second countdown.
        calculateMatch3 = false;
        startTime = 0.15f;
    }

    /// <summary>
    /// Does nothing while CalculatePauseGame_M.calculateTime is true. End sets that flag after
    /// every match, so scanning stays stopped until other code clears it.
    /// </summary>
    void Update() {
        //Пауза игры
        if (!CalculatePauseGame_M.calculateTime) {
            //Start valcalculate Match3
            if (DiscriptionMine.accessMatch3) {
                // Phase one counts the delay down. Once it reaches zero, the following frames run
                // the scan branch.
                if (!calculateMatch3) {
                    startTime -= Time.deltaTime; //задержка
                    if (startTime <= 0) {
                        calculateMatch3 = true;
                    }
                }
                //Calculate Match3
                else
                {
                    // Checks at most 36 cursor positions, one per board cell, in a single frame.
                    // The cursor is kept between frames, so a pass can start mid-board and wrap
                    // around.
                    for (byte i = 0; i < 36; i++) {
                        // Restores the working pointers, because the previous FindSameCell call
                        // moved them along the row and column.
                        stepString = saveStepString;
                        stepLine = saveStepLine;
                        bool match3 = false;
                        // FindSameCell checks the row to the right of the cursor and the column
                        // below it. When it finds a match, it has already removed the cells and
                        // rewound the cursor.
                        match3 = FindSameCell();
                        if (match3) {
                            calculateMatch3 = false;
                            // Repeats what End already set, so the next scan runs 0.15 seconds
                            // after a match.
                            startTime = 0.15f;
                            break;
                        } else {
                            saveStepString += 1;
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
        }
    }

	/// <summary>
	/// Returns true after removing a match that starts at the cursor. The horizontal pass runs
	/// first; the vertical pass runs only if the horizontal one neither matched nor returned.
	/// Matched cells are destroyed before End runs, because End clears StringSAVE, LineSAVE and the
	/// cursor that the destroy methods read.
	/// </summary>
	private bool FindSameCell() {
        bool lineMatch3 = false;

        /*STRING-CELLS LEFT OR RIGHT*/
        while (stepString < 6) { //горизонталь
            // Compares the cell at stepString with its right-hand neighbour on the cursor's line.
            // While this loop runs, stepLine still equals saveStepLine.
            if ((cellLine[stepString - 1].cellSaveMassive[stepLine - 1].IDcell == cellLine[stepString].cellSaveMassive[stepLine - 1].IDcell)) {
                if (cellLine[stepString - 1].cellSaveMassive[stepLine - 1].IDcell > 7) { // Не дерево и не лист, т.к. на них не действует Match3
                    // IDs above 7 end the horizontal pass without calling Reset. The counters keep
                    // their values, and the vertical pass starts next.
                    break;
                }
                // Both cells of the equal pair are recorded at their 1-based positions. Writing
                // the shared cell twice is harmless. For example, strings 1=2 and 2=3 fill
                // StringSAVE as {1,2,3,0,0,0} with match3complectL at 3.
                StringSAVE[stepString - 1] = stepString;
                StringSAVE[stepString] = stepString + 1;
                match3complectL += 1; //prirost

                /* *
				 * Полное заполнение ряда
				 * */
                if (match3complectL == 6) {
                    // A complete row of six equal cells is removed at once, without waiting for a
                    // mismatch.
                    lineMatch3 = true;
                    DestroyStringCell();
                    End();
                    return lineMatch3;
                } else if (stepString == 5) { //*конец ряда или создание сбивающей комбинации
					if (match3complectL >= 3) {
                        lineMatch3 = true;
                        DestroyStringCell();
                        End();
                        return lineMatch3;
                    } else {
                        Reset();
                        break;
                    }
                }
            } else {
                // A mismatch ends the run. For example, with strings 1 to 3 equal and string 4
                // different, the count is 3 and those three cells are removed. A shorter run is
                // discarded through Reset.
                if (match3complectL >= 3) {
                    lineMatch3 = true;
                    DestroyStringCell();
                    End();
                    return lineMatch3;
                } else {
                    Reset();
                    break;
                }
            }
            // Moves one cell to the right. The loop stops before stepString reaches 6, which has
            // no right neighbour.
            stepString += 1;
        } //end string

        /* *
		 * LINE-CELLS TOP OR DOWN
		 * *
		 * Если при 2-й проверке хоть раз нету комбинации, то она сразу закрывается
		 * остаётся вариант только горизонтальной проверки
		 * */
        while (stepLine > 1) { //вертикаль
            // Uses saveStepString rather than stepString, because the horizontal pass has already
            // moved stepString. Compares the cell at stepLine with the one on the line below it.
            if ((cellLine[saveStepString - 1].cellSaveMassive[stepLine - 1].IDcell == cellLine[saveStepString - 1].cellSaveMassive[stepLine - 2].IDcell)) {
                if (cellLine[saveStepString - 1].cellSaveMassive[stepLine - 1].IDcell > 7) { // Не дерево и не лист, т.к. на них не действует Match3
                    break;
                }
                LineSAVE[stepLine - 1] = stepLine;
                LineSAVE[stepLine - 2] = stepLine - 1;
                match3complectH += 1; //приращение
                /* *
				 * Полное заполнение колонны
				 * */
                if (match3complectH == 6) {
                    lineMatch3 = true;
                    DestroyLineCell();
                    End();
                    return lineMatch3;
                } else if (stepLine == 2) { //*конец колонны или создание сбивающей комбинации
					if (match3complectH >= 3) {
                        lineMatch3 = true;
                        DestroyLineCell();
                        End();
                        return lineMatch3;
                    } else {
                        Reset();
                        break;
                    }
                }
            } else {
                if (match3complectH >= 3) {
                    lineMatch3 = true;
                    DestroyLineCell();
                    End();
                    return lineMatch3;
                } else {
                    Reset();
                    break;
                }
            }
            stepLine -= 1;
        } //end line
        if ((saveStepString == 6) && (saveStepLine == 1)) {
            startTime = 10.0f;
            calculateMatch3 = false;
        }
        return lineMatch3;
    }
    /* *
	 * Перезагрузка
	 * */
    void Reset() {
        // Clears the run counters and recorded positions but leaves the cursor alone, so Update's
        // step to the next position still applies.
        match3complectL = 1;
        match3complectH = 1;
        for (int i = 0; i < 6; i++) {
            LineSAVE[i] = 0;
        }
        for (int i = 0; i < 6; i++) {
            StringSAVE[i] = 0;
        }
    }
    /* *
	 * В случае создания полной комбинации Reset + конец перебора ячеек
	 * */
    void End() {
        saveStepLine = 6;
        saveStepString = 1;

        match3complectL = 1;
        match3complectH = 1;
        for (int i = 0; i < 6; i++) {
            LineSAVE[i] = 0;
        }
        for (int i = 0; i < 6; i++) {
            StringSAVE[i] = 0;
        }
        // Stops scanning and arms the short 0.15 second delay for the next scan.
        calculateMatch3 = false;
        startTime = 0.15f;
        // Pauses Update's scanning, and every other check of this flag, until other code clears
        // it.
        CalculatePauseGame_M.calculateTime = true;
    }
    /* *
	 * Уничтожение комбинации ячеек 
	 * */
    private void DestroyStringCell() {
        // num counts every recorded position, including cells that DestroyFunction skips because
        // they are already tagged for destruction.
        int num = 0;
        for (int i = 0; i < 6; i++) {
            // Each nonzero entry is a 1-based string number on the cursor's line. saveStepLine is
            // still valid here because End has not run yet.
            if (StringSAVE[i] != 0) {
                DestroyFunction(StringSAVE[i] - 1, saveStepLine - 1);
                num += 1;
            }
        }
        // The active bonus decides what the match feeds. IDblock holds the ID of the last cell
        // removed, and since a match has equal IDs, that ID stands for the whole match.
        switch (bonusControl.CurrentBonus)
        {
            case BonusControl_M.Flag.Cell:
                BonusFunctionCell(bonusControl.bonusLogicCell.resCellNumOst, num);
                break;
            case BonusControl_M.Flag.Res:
                // ID 1 has no resource bonus case, so matches of ID 1 leave the resource bonus
                // unchanged.
                switch (IDblock)
                {
                    case 0:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Sand, bonusControl.bonusLogicRes.resSandNumOst, num);
                        break;
                    case 2:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Stone, bonusControl.bonusLogicRes.resStoneNumOst, num);
                        break;
                    case 3:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, num);
                        break;
                    case 4:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Coal, bonusControl.bonusLogicRes.resCoalNumOst, num);
                        break;
                    case 5:
                        BonusFunctionRes(BonusLogicRes_M.Flag.MetalOre, bonusControl.bonusLogicRes.resMetalOreNumOst, num);
                        break;
                    case 6:
                        BonusFunctionRes(BonusLogicRes_M.Flag.GoldOre, bonusControl.bonusLogicRes.resGoldOreNumOst, num);
                        break;
                    case 7:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Diamond, bonusControl.bonusLogicRes.resDiamondNumOst, num);
                        break;
                }
                break;
            // These two bonuses only raise static flags; their own logic consumes the flags
            // elsewhere.
            case BonusControl_M.Flag.AllRes:
                BonusLogicAllRes_M.coolDownCalculateArea = true;
                break;
            case BonusControl_M.Flag.Line:
                BonusLogicLine_M.substractLine = true;
                break;
        }

        // Re-arms slot selection so that the first cell of the next match writes slot 0 of the
        // point arrays.
        calculateGate = true;
        EffectDestriyParticle(num, true);
        // Maps cell IDs to quest numbers; IDs 0 and 1 add no per-resource progress. Quest 17 then
        // receives the cell count, and quest 18 advances by one for every match.
        switch (IDblock)
        {
            case 2:
                controlUI.questionsMenu.AddProgressQuest(2, num);
                break;
            case 3:
                controlUI.questionsMenu.AddProgressQuest(3, num);
                break;
            case 4:
                controlUI.questionsMenu.AddProgressQuest(5, num);
                break;
            case 5:
                controlUI.questionsMenu.AddProgressQuest(4, num);
                break;
            case 6:
                controlUI.questionsMenu.AddProgressQuest(6, num);
                break;
            case 7:
                controlUI.questionsMenu.AddProgressQuest(14, num);
                break;
        }
        controlUI.questionsMenu.AddProgressQuest(17, num);
        controlUI.questionsMenu.AddProgressQuest(18, 1);
    }

    /// <summary>
    /// Mirror of DestroyStringCell for a column. It walks the recorded line numbers on the cursor's
    /// string and passes false so the effects are turned for a vertical match.
    /// </summary>
    private void DestroyLineCell() {
        int num = 0;
        for (int i = 0; i < 6; i++) {
            if (LineSAVE[i] != 0) {
                // Slots are scanned from index 0 upward, so the lowest line is removed first and
                // fills slot 0 of the point arrays.
                DestroyFunction(saveStepString - 1, LineSAVE[i] - 1);
                num += 1;
            }
        }
        switch (bonusControl.CurrentBonus)
        {
            case BonusControl_M.Flag.Cell:
                BonusFunctionCell(bonusControl.bonusLogicCell.resCellNumOst, num);
                break;
            case BonusControl_M.Flag.Res:
                switch (IDblock)
                {
                    case 0:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Sand, bonusControl.bonusLogicRes.resSandNumOst, num);
                        break;
                    case 2:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Stone, bonusControl.bonusLogicRes.resStoneNumOst, num);
                        break;
                    case 3:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, num);
                        break;
                    case 4:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Coal, bonusControl.bonusLogicRes.resCoalNumOst, num);
                        break;
                    case 5:
                        BonusFunctionRes(BonusLogicRes_M.Flag.MetalOre, bonusControl.bonusLogicRes.resMetalOreNumOst, num);
                        break;
                    case 6:
                        BonusFunctionRes(BonusLogicRes_M.Flag.GoldOre, bonusControl.bonusLogicRes.resGoldOreNumOst, num);
                        break;
                    case 7:
                        BonusFunctionRes(BonusLogicRes_M.Flag.Diamond, bonusControl.bonusLogicRes.resDiamondNumOst, num);
                        break;
                }
                break;
            case BonusControl_M.Flag.AllRes:
                BonusLogicAllRes_M.coolDownCalculateArea = true;
                break;
            case BonusControl_M.Flag.Line:
                BonusLogicLine_M.substractLine = true;
                break;
        }

        // Re-arms slot selection for the next match, as the string version does.
        calculateGate = true;
        EffectDestriyParticle(num, false);
        switch (IDblock) {
            case 2:
			    controlUI.questionsMenu.AddProgressQuest(2, num);
                break;
			case 3:
                controlUI.questionsMenu.AddProgressQuest(3, num);
                break;
			case 4:
                controlUI.questionsMenu.AddProgressQuest(5, num);
                break;
			case 5:
                controlUI.questionsMenu.AddProgressQuest(4, num);
                break;
			case 6:
                controlUI.questionsMenu.AddProgressQuest(6, num);
                break;
            case 7:
                controlUI.questionsMenu.AddProgressQuest(14, num);
                break;
        }
        controlUI.questionsMenu.AddProgressQuest(17, num);
        controlUI.questionsMenu.AddProgressQuest(18, 1);
    }

    /// <summary>
    /// Takes 0-based string and line indexes. It spawns a splash effect for the cell's ID, records
    /// effect points, clears the board slot and destroys the cell object after a short delay.
    /// </summary>
    private void DestroyFunction(int _string, int _line) {
        CellCreature_M anotherCell = cellLine[_string].cellSaveMassive[_line];
        // The tag marks a cell that has already been removed. A cell that is already tagged
        // produces no effects, points or IDblock update.
        if (anotherCell.GetComponent<Collider>().tag != "Cell_Destroy") {//если ячейка выбрана для другого Match3, значит второй Match3 не работает, иначе всё к чёрту
            /*Destroy Area*/
            int num = 0;
            num = cellLine[_string].cellSaveMassive[_line].IDcell;
            Vector3 vector3;
            // The string index sets x in steps of 0.96 from -2.4, so index 0 gives -2.4 and index
            // 5 gives 2.4. The line index raises both y and z by 0.99 per line.
            vector3.x = -2.4f + 0.96f * _string;
            vector3.y = _line * 0.99f;
            vector3.z = -3.0f + 0.99f * _line;
            // IDs above 7 never reach here, because the scan stops on them. IDs 0 and 1 both use
            // the sand splash.
            switch (num) {
                case 0:
                    ParticleEmitter particle = Instantiate(particle_splash_sand, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
				    particle.Emit(40);
                    Destroy(particle.gameObject, 0.75f);
                    // Every case stores the removed ID, so after a match IDblock holds the ID of
                    // the last cell removed.
                    IDblock = 0;
                    break;
                case 1:
                    particle = Instantiate(particle_splash_sand, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    particle.Emit(40);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 1;
                    break;
                case 2:
                    particle = Instantiate(particle_splash_sparks, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
				    particle.Emit(50);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 2;
                    break;
                case 3:
                    particle = Instantiate(particle_splash_clay, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
				    particle.Emit(7);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 3;
                    break;
                case 4:
                    particle = Instantiate(particle_splash_coal, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    particle.Emit(50);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 4;
                    break;
                case 5:
                    particle = Instantiate(particle_splash_sparks, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
				    particle.Emit(50);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 5;
                    break;
                case 6:
                    particle = Instantiate(particle_splash_sparks, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    particle.Emit(50);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 6;
                    break;
                case 7:
                    particle = Instantiate(particle_splash_sparks, vector3, Quaternion.Euler(new Vector3(0f, 0f, 0f)));
                    particle.Emit(50);
                    Destroy(particle.gameObject, 0.75f);
                    IDblock = 7;
                    break;
            }
            //Calc light and particle point
            if (calculateGate) {
                // The first cell of a match goes to slot 0, and every later cell overwrites slot
                // 1, which ends up holding the last cell.
                calculatePoint[0] = new Vector3(vector3.x, 3.6f + _line * 0.99f, 0);
                calculatePointLight[0] = vector3;
                calculateGate = false;
            } else {
                calculatePoint[1] = new Vector3(vector3.x, 3.6f + _line * 0.99f, 0);
                calculatePointLight[1] = vector3;
            }

            /*Destroy Cell*/
            cellLine[_string].cellSaveMassive[_line] = null;
            // The slot is emptied before the object is destroyed, and the column is flagged so it
            // can refill the gap.
            cellLine[_string].recalculateDelay = true;
            anotherCell.animationUpdateStart = true;
            anotherCell.shakeOrDestroy = false;
            // The tag is set at once, even though the object lives another 0.075 seconds, so a
            // second match in the same pass skips this cell.
            anotherCell.GetComponent<Collider>().tag = "Cell_Destroy";
            Destroy(anotherCell.gameObject, 0.075f);
        }
    }

    private void EffectDestriyParticle(int numCell, bool _string) {
        // Only x and y are averaged; the effect layer is kept at z 0.
        Vector3 vector3 = new Vector3((calculatePoint[0].x + calculatePoint[1].x) / 2, (calculatePoint[0].y + calculatePoint[1].y) / 2, 0);
        particle_match_star.transform.localPosition = vector3;
        particle_match_glow.transform.localPosition = vector3;
        particle_match_additive.transform.localPosition = vector3;
        // A horizontal match keeps the effects unrotated and starts the speed trail 3 units left
        // of the first cell. A vertical match turns them 90 degrees about z and starts the trail 3
        // units below the lowest cell.
        if (_string) {
            particle_match_star.transform.localRotation = Quaternion.Euler(0, 0, 0);
            particle_match_glow.transform.localRotation = Quaternion.Euler(0, 0, 0);
            particle_match_speed.transform.localPosition = new Vector3(calculatePoint[0].x - 3, (calculatePoint[0].y + calculatePoint[1].y) / 2, 0);
            particle_match_speed.transform.localRotation = Quaternion.Euler(0, 0, 0);
        } else {
            particle_match_star.transform.localRotation = Quaternion.Euler(0, 0, 90);
            particle_match_glow.transform.localRotation = Quaternion.Euler(0, 0, 90);
            particle_match_speed.transform.localPosition = new Vector3((calculatePoint[0].x + calculatePoint[1].x) / 2, calculatePoint[0].y - 3, 0);
            particle_match_speed.transform.localRotation = Quaternion.Euler(0, 0, 90);
        }
        particle_match_star.Emit(30);
        particle_match_glow.Emit(10);
        particle_match_speed.Emit(6);
        particle_match_additive.Emit(1);
        // Averages the world points, then shifts the light 0.5 up and 0.5 toward negative z.
        Vector3 lightPosition = new Vector3((calculatePointLight[0].x + calculatePointLight[1].x) / 2, ((calculatePointLight[0].y + calculatePointLight[1].y) / 2) + 0.5f, ((calculatePointLight[0].z + calculatePointLight[1].z)/2) - 0.5f);
        LightEffectMatch3 light = Instantiate(lightEffectMatch3, lightPosition, Quaternion.Euler(new Vector3(0, 0, 0)));
        light.gameObject.SetActive(true);
        // IDs 0 and 1 get the visual and sound effects only; no collected counter and no resource
        // gain.
        if (IDblock >= 2 && IDblock <= 7)
        {
            int resMatch = numCell;
            CollectedMatch3Res_M res = Instantiate(collectedMatch3Res, Vector3.zero, Quaternion.identity);
            res.transform.parent = parentCollect;
            res.transform.localPosition = vector3;
            res.positionRes = new Vector2(vector3.x, vector3.y);
            // controlUI.IDres does not equal IDblock: IDs 2 to 7 map to 2, 1, 3, 4, 5 and 6.
            switch (IDblock)
            {
                case 2:
                    res.icon.sprite = res.stone;
                    DATAMine.resStone += resMatch;
                    controlUI.IDres = 2;
                    // Stone matches also add to the quest's stone count while a quest is active.
                    // The count is cast to byte before it is added.
                    if (DiscriptionMine.quest)
                    {
                        DiscriptionMine.NeedStone += (byte)resMatch;
                        controlUI.discription.CalculateQuest();
                    }
                    break;
                case 3:
                    res.icon.sprite = res.clay;
                    DATAMine.resClay += resMatch;
                    controlUI.IDres = 1;
                    break;
                case 4:
                    res.icon.sprite = res.ugol;
                    DATAMine.resCoal += resMatch;
                    controlUI.IDres = 3;
                    break;
                case 5:
                    res.icon.sprite = res.metalOre;
                    DATAMine.resMetalOre += resMatch;
                    controlUI.IDres = 4;
                    break;
                case 6:
                    res.icon.sprite = res.goldOre;
                    DATAMine.resGoldOre += resMatch;
                    controlUI.IDres = 5;
                    break;
                case 7:
                    res.icon.sprite = res.diamond;
                    DATAMine.resDiamond += resMatch;
                    controlUI.IDres = 6;
                    break;
            }
            // Refreshes the resource display after the stored count has changed, then adds the
            // amount to the game statistics and shows it as "+n" on the floating counter.
            controlUI.CalculateRes(true);
            controlUI.animationUpdateStart = true;
            StatisticGame.AddSobRes(resMatch);
            res.number.text = "+" + resMatch;
            res.gameObject.SetActive(true);
        }
        // The match sound plays for every match, including IDs 0 and 1.
        SoundSystem_Mine.mainMatch3Source.Play();
    }

    /// <summary>
    /// ostRes is the remaining count passed in by the caller. The shared counters resCellNumOst and
    /// resTotal are both lowered by num and clamped at 0. For example, with ostRes 2, num 3 and
    /// resTotal 3, both reach 0 and CompleteBonus runs.
    /// </summary>
    void BonusFunctionCell(int ostRes, int num) {
        if (BonusControl_M.BonusGame)
        {
            // A level that is already used up ignores further matches.
            if (ostRes > 0)
            {
                bonusControl.bonusLogicCell.resCellNumOst -= num;
                if (bonusControl.bonusLogicCell.resCellNumOst < 0)
                {
                    bonusControl.bonusLogicCell.resCellNumOst = 0;
                }
                // Only the local copy can go negative. It decides whether this match finished the
                // level, while the stored counter stays clamped at 0.
                ostRes -= num;

                bonusControl.bonusLogicCell.resTotal -= num;
                if (bonusControl.bonusLogicCell.resTotal < 0)
                {
                    bonusControl.bonusLogicCell.resTotal = 0;
                }

                //Update bar and text res
                bonusControl.bonusLogicCell.CounterCalculate();
                bonusControl.bonusLogicCell.animationUpdateStart = true;

                // If the level ran out but resTotal still remains, NextLevelRes advances the
                // bonus; otherwise the bonus is complete.
                if (ostRes <= 0)
                {
                    if (bonusControl.bonusLogicCell.resTotal == 0)
                    {
                        //Complete bonus
                        bonusControl.bonusLogicCell.CompleteBonus();
                    }
                    else
                    {
                        //Next level Cell
                        bonusControl.bonusLogicCell.NextLevelRes();
                    }
                }
            }

        }
    }
    /// <summary>
    /// Same flow as BonusFunctionCell, but it only counts matches of the resource the bonus
    /// currently asks for, and it lowers that resource's own remaining counter.
    /// </summary>
    void BonusFunctionRes(BonusLogicRes_M.Flag resourse, int ostRes, int num)    {
        if (BonusControl_M.BonusGame)
        {
            // Matches of any other resource leave all bonus counters untouched.
            if (bonusControl.bonusLogicRes.NeedRes == resourse)
            {
                if (ostRes > 0)
                {
                    //Decrement particle
                    switch (resourse)
                    {
                        // Each case lowers the counter for its resource and clamps it at 0; the
                        // seven cases differ only in which field they change.
                        case BonusLogicRes_M.Flag.Sand:
                            bonusControl.bonusLogicRes.resSandNumOst -= num;
                            if (bonusControl.bonusLogicRes.resSandNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resSandNumOst = 0;
                            }
                            break;
                        case BonusLogicRes_M.Flag.Stone:
                            bonusControl.bonusLogicRes.resStoneNumOst -= num;
                            if (bonusControl.bonusLogicRes.resStoneNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resStoneNumOst = 0;
                            }
                            break;
                        case BonusLogicRes_M.Flag.Clay:
                            bonusControl.bonusLogicRes.resClayNumOst -= num;
                            if (bonusControl.bonusLogicRes.resClayNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resClayNumOst = 0;
                            }
                            break;
                        case BonusLogicRes_M.Flag.Coal:
                            bonusControl.bonusLogicRes.resCoalNumOst -= num;
                            if (bonusControl.bonusLogicRes.resCoalNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resCoalNumOst = 0;
                            }
                            break;
                        case BonusLogicRes_M.Flag.MetalOre:
                            bonusControl.bonusLogicRes.resMetalOreNumOst -= num;
                            if (bonusControl.bonusLogicRes.resMetalOreNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resMetalOreNumOst = 0;
                            }
                            break;
                        case BonusLogicRes_M.Flag.GoldOre:
                            bonusControl.bonusLogicRes.resGoldOreNumOst -= num;
                            if (bonusControl.bonusLogicRes.resGoldOreNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resGoldOreNumOst = 0;
                            }
                            break;
                        case BonusLogicRes_M.Flag.Diamond:
                            bonusControl.bonusLogicRes.resDiamondNumOst -= num;
                            if (bonusControl.bonusLogicRes.resDiamondNumOst < 0)
                            {
                                bonusControl.bonusLogicRes.resDiamondNumOst = 0;
                            }
                            break;
                    }
                    // The caller's copy of the remaining count decides whether the level ended.
                    // The field itself was clamped just above.
                    ostRes -= num;

                    bonusControl.bonusLogicRes.resTotal -= num;
                    if (bonusControl.bonusLogicRes.resTotal < 0)
                    {
                        bonusControl.bonusLogicRes.resTotal = 0;
                    }

                    //Update bar and text res
                    bonusControl.bonusLogicRes.CounterCalculate();
                    bonusControl.bonusLogicRes.animationUpdateStart = true;

                    // When the requested resource runs out, the bonus either completes or moves to
                    // its next level, depending on whether resTotal has reached 0.
                    if (ostRes <= 0)
                    {
                        if (bonusControl.bonusLogicRes.resTotal == 0)
                        {
                            //Complete bonus
                            bonusControl.bonusLogicRes.CompleteBonus();
                        }
                        else
                        {
                            //Next level Res
                            bonusControl.bonusLogicRes.NextLevelRes();
                        }
                    }
                }

            }
        }
    }
}
