/*
 * Keeps a column of six cells in cellSaveMassive, with slot i at local y i×1.4, and keeps it full.
 * On the first Update it either builds six random cells or, when the saved PlayerPrefs string is
 * anything but "0", rebuilds this column's six entries from that string. Other code drives it
 * through the public flags. recalculateCell compacts the surviving cells downward and spawns new
 * ones on top. recalculateDelay does the same one frame later. reconstructCell rebinds the slots
 * from child objects. New cells come from GlobalCellSystem_P prefabs, chosen by one-shot sunduk
 * and key flags or by weighted chance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class CellSystem_P : MonoBehaviour {
    public GlobalCellSystem_P globalCell;
    /// <summary>
    /// Update turns this into recalculateCell at the end of the frame, so the refill happens on the
    /// next frame.
    /// </summary>
    public bool recalculateDelay;
    /// <summary>
    /// Starts true, but the first-frame build clears it before the refill check in the same Update,
    /// so no extra cells spawn.
    /// </summary>
    public bool recalculateCell= true;
    public bool reconstructCell;
    /// <summary>
    /// Selects which six-entry block of the saved string belongs to this column: entries IDline×6
    /// through IDline×6+5.
    /// </summary>
    public byte IDline;
    /// <summary>
    /// Slots ordered bottom to top. The refill treats null entries as emptied slots.
    /// </summary>
    public CellCreature_P[] cellSaveMassive=new CellCreature_P[6];
    private bool calculateCellStart = true;
    /// <summary>
    /// Only the literal saved value "0" means there is no saved layout. Any other value is parsed
    /// as saved cell IDs.
    /// </summary>
    private void CalculateStart(){
        if (PlayerPrefs.GetString("SceneMassiveCellPole") == "0")
        {
            Vector3 pos = Vector3.zero;
            pos = new Vector3(pos.x, pos.y, 0);
            for (int i = 0; i < 6; i++)
            {
                // CreateCell can use up a pending sunduk or key request even during the initial
                // build.
                CellCreature_P cell = CreateCell(Vector3.zero);
                cellSaveMassive[i] = cell;
                cell.transform.parent = transform;
                cell.transform.localPosition = pos;
                // Cells start directly in their slots, 1.4 apart, so nothing falls on the first
                // frame.
                pos.y += 1.4f;
                cell.index = i;
            }
            recalculateCell = false;
        }else{
            LoadIDCell();
        }
    }
    /// <summary>
    /// Picks the next cell. A pending sunduk request wins, then a pending key request, and each is
    /// cleared after one use. Otherwise a weighted roll decides. Every returned cell is rotated 45°
    /// about x, has no parent and sits at thisPosition. Callers set parent, position and index.
    /// </summary>
    private CellCreature_P CreateCell(Vector3 thisPosition){
        CellCreature_P cell;
        if (globalCell.sundukLogic.createNowSunduk)
        {
            // There are three sunduk looks, each chosen with equal chance, and all share code 4.
            switch (UnityEngine.Random.Range(0,3)){
            case 0:
                cell = Instantiate(globalCell.cell_sunduk_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                // IDcell is the code that SaveIDCell writes and CreateCellLoad reads back: 0 dirt,
                // 1 corn, 2 trash, 3 clay, 4 sunduk, 5 key.
                cell.IDcell = 4;
                break;
            case 1:
                cell = Instantiate(globalCell.cell_sunduk_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                cell.IDcell = 4;
                break;
            default:
                cell = Instantiate(globalCell.cell_sunduk_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                cell.IDcell = 4;
                break;
            }
            // Clearing the flag makes one request yield exactly one sunduk cell.
            globalCell.sundukLogic.createNowSunduk = false;
        }else if(globalCell.sundukLogic.createNowKey){
            switch (UnityEngine.Random.Range(0, 3)){
            case 0:
                cell = Instantiate(globalCell.cell_key_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                cell.IDcell = 5;
                break;
            case 1:
                cell = Instantiate(globalCell.cell_key_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                cell.IDcell = 5;
                break;
            default:
                cell = Instantiate(globalCell.cell_key_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                cell.IDcell = 5;
                break;
            }
            globalCell.sundukLogic.createNowKey = false;
        }else{
        // The integer Range excludes its top value, so rolls run from 1 to 100. The thresholds are
        // cumulative. With perDirt 40, perCorn 30 and perTrash 20 the bounds are 40, 70 and 90.
        // That gives dirt on 1–40, corn on 41–70, trash on 71–90 and clay on 91–100, so clay gets
        // whatever the three percentages leave.
        int perRandom = UnityEngine.Random.Range(1, 101);
        int perDirt = globalCell.perDirt;
        int perCorn = perDirt + globalCell.perCorn;
        int perTrash = perCorn + globalCell.perTrash;
        if (perRandom <= perDirt)
        {
            switch (UnityEngine.Random.Range(0, 4))
            {
                case 0:
                    cell = Instantiate(globalCell.cell_dirt_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 0;
                    break;
                case 1:
                    cell = Instantiate(globalCell.cell_dirt_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 0;
                    break;
                case 2:
                    cell = Instantiate(globalCell.cell_dirt_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 0;
                    break;
                case 3:
                    cell = Instantiate(globalCell.cell_dirt_4, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 0;
                    break;
                default:
                    cell = Instantiate(globalCell.cell_dirt_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 0;
                    break;
            }
        }
        else if (perRandom <= perCorn)
        {
            switch (UnityEngine.Random.Range(0, 4))
            {
                case 0:
                    cell = Instantiate(globalCell.cell_corn_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 1;
                    break;
                case 1:
                    cell = Instantiate(globalCell.cell_corn_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 1;
                    break;
                case 2:
                    cell = Instantiate(globalCell.cell_corn_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 1;
                    break;
                case 3:
                    cell = Instantiate(globalCell.cell_corn_4, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 1;
                    break;
                default:
                    cell = Instantiate(globalCell.cell_corn_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 1;
                    break;
            }
        }
        else if (perRandom <= perTrash)
        {
            switch (UnityEngine.Random.Range(0, 3)){
                case 0:
                    cell = Instantiate(globalCell.cell_trash_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 2;
                    break;
                case 1:
                    cell = Instantiate(globalCell.cell_trash_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 2;
                    break;
                case 2:
                    cell = Instantiate(globalCell.cell_trash_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 2;
                    break;
                default:
                    cell = Instantiate(globalCell.cell_trash_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 2;
                    break;
            }
        }
        else
        {
            switch (UnityEngine.Random.Range(0, 3))
            {
                case 0:
                    cell = Instantiate(globalCell.cell_clay_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 3;
                    break;
                case 1:
                    cell = Instantiate(globalCell.cell_clay_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 3;
                    break;
                case 2:
                    cell = Instantiate(globalCell.cell_clay_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 3;
                    break;
                default:
                    cell = Instantiate(globalCell.cell_clay_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 3;
                    break;
            }
        }
        }

        // The counters are static on SundukLogic_P, so spawns from every column add to the same
        // totals before CalculateChanceCreate runs. Nothing here happens when build_kladoiskatel
        // is 0 or less.
        if (DATAPole.build_kladoiskatel > 0)
        {
            SundukLogic_P.numCellCreateSunduk++;
            SundukLogic_P.numCellCreateKey++;

            globalCell.sundukLogic.CalculateChanceCreate();
        }
        return (cell);
    }
    /// <summary>
    /// Rebuilds a cell from a saved IDcell code, picking a random look within that kind. Unknown
    /// codes fall into the dirt branch. Unlike CreateCell, it leaves the sunduk and key flags and
    /// the static counters untouched, so loading does not advance them.
    /// </summary>
    private CellCreature_P CreateCellLoad(Vector3 thisPosition, byte IDmat){
        CellCreature_P cell;
        switch (IDmat)
        {
            case 0:
            default:
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        cell = Instantiate(globalCell.cell_dirt_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 0;
                        break;
                    case 1:
                        cell = Instantiate(globalCell.cell_dirt_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 0;
                        break;
                    case 2:
                        cell = Instantiate(globalCell.cell_dirt_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 0;
                        break;
                    case 3:
                        cell = Instantiate(globalCell.cell_dirt_4, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 0;
                        break;
                    default:
                        cell = Instantiate(globalCell.cell_dirt_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 0;
                        break;
                }
                break;
            case 1:
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        cell = Instantiate(globalCell.cell_corn_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 1;
                        break;
                    case 1:
                        cell = Instantiate(globalCell.cell_corn_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 1;
                        break;
                    case 2:
                        cell = Instantiate(globalCell.cell_corn_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 1;
                        break;
                    case 3:
                        cell = Instantiate(globalCell.cell_corn_4, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 1;
                        break;
                    default:
                        cell = Instantiate(globalCell.cell_corn_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 1;
                        break;
                }
                break;
            case 2:
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        cell = Instantiate(globalCell.cell_trash_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 2;
                        break;
                    case 1:
                        cell = Instantiate(globalCell.cell_trash_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 2;
                        break;
                    case 2:
                        cell = Instantiate(globalCell.cell_trash_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 2;
                        break;
                    default:
                        cell = Instantiate(globalCell.cell_trash_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 2;
                        break;
                }
                break;
            case 3:
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        cell = Instantiate(globalCell.cell_clay_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 3;
                        break;
                    case 1:
                        cell = Instantiate(globalCell.cell_clay_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 3;
                        break;
                    case 2:
                        cell = Instantiate(globalCell.cell_clay_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 3;
                        break;
                    default:
                        cell = Instantiate(globalCell.cell_clay_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 3;
                        break;
                }
                break;
            case 4:
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        cell = Instantiate(globalCell.cell_sunduk_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 4;
                        break;
                    case 1:
                        cell = Instantiate(globalCell.cell_sunduk_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 4;
                        break;
                    default:
                        cell = Instantiate(globalCell.cell_sunduk_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 4;
                        break;
                }
                break;
            case 5:
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                    cell = Instantiate(globalCell.cell_key_1, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                    cell.IDcell = 5;
                    break;
                    case 1:
                        cell = Instantiate(globalCell.cell_key_2, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 5;
                        break;
                    default:
                        cell = Instantiate(globalCell.cell_key_3, thisPosition, Quaternion.Euler(new Vector3(45, 0, 0))) as CellCreature_P;
                        cell.IDcell = 5;
                        break;
                }
                break;
        }
        return (cell);
    }
	/// <summary>
	/// The steps run in a fixed order each frame: rebind from children, first-frame build, refill,
	/// then promote a delayed refill to the next frame.
	/// </summary>
	void Update () {
        if (reconstructCell)
        {
            ReconstructCell();
            reconstructCell = false;
        }
        // Runs the initial build once, on the first frame.
        if (calculateCellStart)
        {
            CalculateStart();
            calculateCellStart = false;
        }
		if (recalculateCell){
            // Compaction keeps the surviving cells in bottom-to-top order and moves the nulls to
            // the end. Example: [A, null, B, null, C, D] becomes [A, B, C, D, null, null] with
            // numNull 2. A–D get indices 0–3 and fall to those heights, and slots 4 and 5 get new
            // cells.
            List<CellCreature_P> listA = new List<CellCreature_P>();
            foreach (CellCreature_P cell in cellSaveMassive){if (cell != null) listA.Add(cell);}
            int numNull = cellSaveMassive.Length - listA.Count;
            listA.AddRange(new CellCreature_P[numNull]);
            cellSaveMassive = listA.ToArray();
            for (int i = 0; i < 6; i++)
            {
                // The slots already hold their final order, so rewriting index is what sends each
                // cell to its new height.
                if (cellSaveMassive[i] != null) cellSaveMassive[i].index = i;
            }
            // The empty slots are exactly the top numNull positions after compaction, e.g. 4 and 5
            // when two are null.
            for (int i = 6-numNull; i < 6; i++)
            {
                CellCreature_P cell = CreateCell(Vector3.zero);
                cellSaveMassive[i] = cell;
                cell.transform.parent = transform;
                // New cells appear at 1.4×6 = 8.4, one slot above the top. With newBorn set,
                // CellCreature_P drops them to 7 while they grow, then on down to their slot.
                cell.transform.localPosition = new Vector3(0, 1.4f*6, 0);
                cell.index = i;
                cell.newBorn = true;
            }
            recalculateCell = false;
        }
        if (recalculateDelay)
        {
            recalculateDelay = false;
            recalculateCell = true;
        }
	}
    /// <summary>
    /// Writes each slot's IDcell followed by a colon, e.g. "0:1:3:2:0:4:", so the string ends with
    /// a colon. Every slot must hold a cell for this loop to read its IDcell.
    /// </summary>
    public string SaveIDCell()
    {
        string str = string.Empty;
        for (int i = 0; i < 6; i++)
        {
            str += cellSaveMassive[i].IDcell + ":";
        }
        return (str);
    }
    private void LoadIDCell(){
        // Splits on ':' and reads six entries starting at IDline×6. With IDline 2 that is entries
        // 12 to 17. The saved string must hold at least that many entries, each a number
        // Convert.ToByte accepts.
        string[] strArray= PlayerPrefs.GetString("SceneMassiveCellPole").Split(':');
        byte[] numLoad = new byte[6];
        numLoad[0] = Convert.ToByte(strArray[IDline * 6]);
        numLoad[1] = Convert.ToByte(strArray[1 + IDline * 6]);
        numLoad[2] = Convert.ToByte(strArray[2 + IDline * 6]);
        numLoad[3] = Convert.ToByte(strArray[3 + IDline * 6]);
        numLoad[4] = Convert.ToByte(strArray[4 + IDline * 6]);
        numLoad[5] = Convert.ToByte(strArray[5 + IDline * 6]);
        //Create
        Vector3 pos = Vector3.zero;
        pos = new Vector3(pos.x, pos.y, 0);
        for (int i = 0; i < 6; i++)
        {
            // Loaded cells are placed straight into their slots, as in the fresh build, so none
            // fall on load.
            CellCreature_P cell = CreateCellLoad(Vector3.zero, numLoad[i]);
            cellSaveMassive[i] = cell;
            cell.transform.parent = transform;
            cell.transform.localPosition = pos;
            pos.y += 1.4f;
            cell.index = i;
        }
        recalculateCell = false;
    }
    /// <summary>
    /// Reassigns the slots to this object's first six children in sibling order, without changing
    /// their index values. The object needs at least six children. A child without CellCreature_P
    /// leaves its slot null.
    /// </summary>
    private void ReconstructCell()
    {
        for (int i = 0; i < 6; i++){
            cellSaveMassive[i] = null;
            cellSaveMassive[i] = transform.GetChild(i).GetComponent<CellCreature_P>();
        }
    }
}
