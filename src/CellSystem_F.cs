/*
 * Keeps one column of six cells: it fills the column on its first frame, either with random cells
 * or with types read back from PlayerPrefs, and later compacts it after cells go missing, dropping
 * new ones in from the top. Slot order in cellSaveMassive runs bottom to top, and each cell's
 * index mirrors its slot, which CellCreature_F uses as its resting height index * 1.4. Prefabs,
 * spawn weights and the chest and key flags all come from globalCell, so CreateCell both reads and
 * clears that shared state. SaveIDCell and LoadIDCell share one colon-separated text format of
 * type IDs.
 */
using UnityEngine;

public class CellSystem_F : MonoBehaviour
{
    /// <summary>
    /// Source of every prefab, of the perGrass, perTree and perTrash weights, and of sundukLogic,
    /// whose flags CreateCell consumes.
    /// </summary>
    public GlobalCellSystem_F globalCell;

    /// <summary>
    /// After each fill or compaction all six slots hold a cell, which SaveIDCell relies on.
    /// </summary>
    public CellCreature_F[] cellSaveMassive = new CellCreature_F[6];

    /// <summary>
    /// Setting this postpones compaction by one frame, because Update turns it into recalculateCell
    /// only after that frame's compaction check.
    /// </summary>
    public bool recalculateDelay;
    /// <summary>
    /// Selects which block of six IDs LoadIDCell reads from the stored string.
    /// </summary>
    public byte IDline;


    /// <summary>
    /// Starts true, but CalculateStart clears it on the first frame before the compaction check
    /// runs, so no compaction happens at startup.
    /// </summary>
    public bool recalculateCell = true;
    bool calculateCellStart = true;

    /// <summary>
    /// A stored value of exactly "0" gives a fresh random layout; any other stored text is parsed
    /// by LoadIDCell.
    /// </summary>
    void CalculateStart()
    {
        if (PlayerPrefs.GetString("SceneMassiveCellForest") == "0")
        {
            Vector3 tempPos = Vector3.zero;
            tempPos = new Vector3(tempPos.x, tempPos.y, 0);

            // Cells are stacked at y = 0, 1.4, ... 7.0 with index equal to slot, so they start at
            // rest and do not fall.
            for (int i = 0; i < 6; i++)
            {
                // The spawn position does not decide placement here: after reparenting, the local
                // position set next is what places the cell.
                CellCreature_F tempCell = CreateCell(Vector3.zero);
                cellSaveMassive[i] = tempCell;
                tempCell.transform.parent = transform;
                tempCell.transform.localPosition = tempPos;
                tempPos.y = tempPos.y + 1.4f;
                tempCell.index = i;
            }
            recalculateCell = false;
        }
        else
        {
            LoadIDCell();
        }
    }

    /// <summary>
    /// Picks the next cell type: a pending chest wins over a pending key, and only with neither
    /// pending is the type rolled from the percentage weights. Every branch instantiates at
    /// thisPosition with a 45 degree tilt around x; callers then reparent the result and set its
    /// local position.
    /// </summary>
    CellCreature_F CreateCell(Vector3 thisPosition)
    {
        CellCreature_F output;

        // Consuming the flag here means one request yields one chest cell, even when several cells
        // are created in the same compaction pass.
        if (globalCell.sundukLogic.createNowSunduk == true)
        {
            // Random.Range with int arguments excludes the upper bound, so this picks 0, 1 or 2;
            // the default label shares case 0 so that output is assigned on every path.
            switch (Random.Range(0, 3))
            {
                default:
                case 0:
                    output = Instantiate(globalCell.cell_sunduk_1, 
                        new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                        Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                    // ID 4 marks a chest in the saved format and is what CreateCellLoad turns back
                    // into a chest prefab.
                    output.IDcell = 4;
                    break;
                    
                case 1:
                    output = Instantiate(globalCell.cell_sunduk_2, 
                        new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                        Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                    output.IDcell = 4;
                    break;
                    
                case 2:
                    output = Instantiate(globalCell.cell_sunduk_3, 
                        new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                        Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                    output.IDcell = 4;
                    break;
            }

            // Cleared after creation so the next call falls through to the key check or the random
            // roll.
            globalCell.sundukLogic.createNowSunduk = false;
        }
        else if (globalCell.sundukLogic.createNowKey == true)
        {
            // Same pattern as the chest branch: one of three key variants, ID 5, and the flag
            // cleared after use.
            switch (Random.Range(0, 3))
            {
                default:
                case 0:
                    output = Instantiate(globalCell.cell_key_1,
                        new Vector3(thisPosition.x, thisPosition.y, thisPosition.z),
                        Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                    output.IDcell = 5;
                    break;
                    
                case 1:
                    output = Instantiate(globalCell.cell_key_2,
                        new Vector3(thisPosition.x, thisPosition.y, thisPosition.z),
                        Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                    output.IDcell = 5;
                    break;
                    
                case 2:
                    output = Instantiate(globalCell.cell_key_3,
                        new Vector3(thisPosition.x, thisPosition.y, thisPosition.z),
                        Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                    output.IDcell = 5;
                    break;
            }

            globalCell.sundukLogic.createNowKey = false;
        }
        else
        {
            // Roll 1 to 100 against cumulative thresholds: with perGrass 40, perTree 30 and
            // perTrash 20, rolls 1 to 40 give grass, 41 to 70 tree, 71 to 90 trash and 91 to 100
            // berry. If the three weights add up to 100 or more, berries are never rolled.
            int randomNum = Random.Range(1, 101);
            int grass = globalCell.perGrass;
            int tree = grass + globalCell.perTree;
            int trash = tree + globalCell.perTrash;
            if (randomNum <= grass)
            {
                // Four grass variants chosen uniformly; the type ID stays 0 whatever the variant,
                // so a save keeps only the type and a load rolls the look again.
                switch (Random.Range(0, 4))
                {
                    default:
                    case 0:
                        output = Instantiate(globalCell.cell_grass_1, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 0;
                        break;
                        
                    case 1:
                        output = Instantiate(globalCell.cell_grass_2, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 0;
                        break;
                        
                    case 2:
                        output = Instantiate(globalCell.cell_grass_3, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 0;
                        break;
                        
                    case 3:
                        output = Instantiate(globalCell.cell_grass_4, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 0;
                        break;
                }
            }
            else if (randomNum <= tree)
            {
                // Tree cells, ID 1, four variants picked the same way.
                switch (Random.Range(0, 4))
                {
                    default:
                    case 0:
                        output = Instantiate(globalCell.cell_tree_1, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 1;
                        break;
                        
                    case 1:
                        output = Instantiate(globalCell.cell_tree_2, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 1;
                        break;
                        
                    case 2:
                        output = Instantiate(globalCell.cell_tree_3, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 1;
                        break;
                        
                    case 3:
                        output = Instantiate(globalCell.cell_tree_4, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 1;
                        break;
                }
            }
            else if (randomNum <= trash)
            {
                // Trash cells, ID 2, three variants.
                switch (Random.Range(0, 3))
                {
                    default:
                    case 0:
                        output = Instantiate(globalCell.cell_trash_1, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 2;
                        break;
                        
                    case 1:
                        output = Instantiate(globalCell.cell_trash_2, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 2;
                        break;
                        
                    case 2:
                        output = Instantiate(globalCell.cell_trash_3, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 2;
                        break;
                }
            }
            else
            {
                // Every roll above the trash threshold becomes a berry cell, ID 3, from three
                // variants.
                switch (Random.Range(0, 3))
                {
                    default:
                    case 0:
                        output = Instantiate(globalCell.cell_berry_1, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 3;
                        break;
                        
                    case 1:
                        output = Instantiate(globalCell.cell_berry_2, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 3;
                        break;
                        
                    case 2:
                        output = Instantiate(globalCell.cell_berry_3, 
                            new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                            Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                        output.IDcell = 3;
                        break;
                }
            }
        }

        // With build_kladoiskatel above zero, every created cell, chests and keys included,
        // advances both counters before sundukLogic recomputes its chances.
        if (DATAForest.build_kladoiskatel > 0)
        {
            SundukLogic_F.numCellCreateSunduk = SundukLogic_F.numCellCreateSunduk + 1;
            SundukLogic_F.numCellCreateKey = SundukLogic_F.numCellCreateKey + 1;
            globalCell.sundukLogic.CalculateChanceCreate();
        }

        return output;
    }

    /// <summary>
    /// Rebuilds a cell from a saved type ID: 0 grass, 1 tree, 2 trash, 3 berry, 4 chest, 5 key,
    /// with the visual variant rolled again. Unlike CreateCell it neither reads nor clears the
    /// chest and key flags and does not advance the counters. IDs above 5 reach the default label
    /// and come back as grass.
    /// </summary>
    CellCreature_F CreateCellLoad(Vector3 thisPosition, byte IDmat)
    {
        CellCreature_F output;

        switch (IDmat)
        {
            case 0:
            default:
                {
                    switch (Random.Range(0, 4))
                    {
                        default:
                        case 0:
                            output = Instantiate(globalCell.cell_grass_1,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 0;
                            break;
                            
                        case 1:
                            output = Instantiate(globalCell.cell_grass_2,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 0;
                            break;
                            
                        case 2:
                            output = Instantiate(globalCell.cell_grass_3,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 0;
                            break;
                            
                        case 3:
                            output = Instantiate(globalCell.cell_grass_4,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 0;
                            break;
                    }
                }
                break;
            case 1:
                {
                    switch (Random.Range(0, 4))
                    {
                        default:
                        case 0:
                            output = Instantiate(globalCell.cell_tree_1,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 1;
                            break;
                            
                        case 1:
                            output = Instantiate(globalCell.cell_tree_2,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 1;
                            break;
                            
                        case 2:
                            output = Instantiate(globalCell.cell_tree_3,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 1;
                            break;
                            
                        case 3:
                            output = Instantiate(globalCell.cell_tree_4,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 1;
                            break;
                    }
                }
                break;
            case 2:
                {
                    switch (Random.Range(0, 3))
                    {
                        default:
                        case 0:
                            output = Instantiate(globalCell.cell_trash_1,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 2;
                            break;
                            
                        case 1:
                            output = Instantiate(globalCell.cell_trash_2,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 2;
                            break;
                            
                        case 2:
                            output = Instantiate(globalCell.cell_trash_3,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 2;
                            break;
                    }
                }
                break;
            case 3:
                {
                    switch (Random.Range(0, 3))
                    {
                        default:
                        case 0:
                            output = Instantiate(globalCell.cell_berry_1,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 3;
                            break;
                            
                        case 1:
                            output = Instantiate(globalCell.cell_berry_2,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 3;
                            break;
                            
                        case 2:
                            output = Instantiate(globalCell.cell_berry_3,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 3;
                            break;
                    }
                }
                break;
            case 4:
                {
                    switch (Random.Range(0, 3))
                    {
                        default:
                        case 0:
                            output = Instantiate(globalCell.cell_sunduk_1,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 4;
                            break;
                            
                        case 1:
                            output = Instantiate(globalCell.cell_sunduk_2,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 4;
                            break;
                            
                        case 2:
                            output = Instantiate(globalCell.cell_sunduk_3,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z), 
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 4;
                            break;
                    }
                }
                break;
            case 5:
                {
                    switch (Random.Range(0, 3))
                    {
                        default:
                        case 0:
                            output = Instantiate(globalCell.cell_key_1,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z),
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 5;
                            break;

                        case 1:
                            output = Instantiate(globalCell.cell_key_2,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z),
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 5;
                            break;

                        case 2:
                            output = Instantiate(globalCell.cell_key_3,
                                new Vector3(thisPosition.x, thisPosition.y, thisPosition.z),
                                Quaternion.Euler(new Vector3(45f, 0f, 0f)));
                            output.IDcell = 5;
                            break;
                    }
                }
                break;
        }
        return output;
    }

    void Update()
    {
        // The initial fill runs once, on the first Update call.
        if (calculateCellStart == true)
        {
            CalculateStart();
            calculateCellStart = false;
        }

        if (recalculateCell)
        {
            // Compaction runs in three passes. Example with slots [A, -, B, -, C, D]: the first
            // pass gives A, B, C, D indexes 0 to 3, records the first gap at 1 and counts 2 gaps;
            // the second pass moves B, C, D down into slots 1 to 3; the third creates new cells in
            // slots 4 and 5.
            int j = 0;
            int trash = -1;
            int existDelete = 0;

            for (int i = 0; i < 6; i++)
            {
                if (cellSaveMassive[i] != null)
                {
                    // Survivors get their new index before they are moved in the array, so they
                    // start falling toward j * 1.4 on their next update.
                    cellSaveMassive[i].index = (byte)j;
                    j = j + 1;
                }
                else
                {
                    // Only the first empty slot is recorded; shifting starts there because every
                    // slot below it is already in place.
                    if (trash == -1)
                    {
                        trash = i;
                    }
                    existDelete = existDelete + 1;
                }
            }

            // k trails i and marks the next slot to fill; slots above the final k keep old
            // references until the next loop overwrites them.
            for (int i = trash, k = trash; i < 6; i++)
            {
                if (cellSaveMassive[i] != null)
                {
                    cellSaveMassive[k] = cellSaveMassive[i];
                    k = k + 1;
                }
            }
            // The number of surviving cells, which is also the first slot left for new cells.
            int countCreate = 6 - existDelete;

            for (int i = (countCreate); i < 6; i++)
            {
                CellCreature_F tempCell = CreateCell(Vector3.zero);
                cellSaveMassive[i] = tempCell;
                tempCell.transform.parent = transform;
                // New cells start at y = 8.4, one slot height above the top rest height of 7.
                // newBorn is set before the new cell's Start runs, so Start shrinks it to zero,
                // and it grows while falling to 7 before sinking to index * 1.4.
                tempCell.transform.localPosition = new Vector3(0f, 8.4f, 0f);
                tempCell.index = i;
                tempCell.newBorn = true;
            }

            recalculateCell = false;
        }

        // Checked after compaction, so a request raised during this frame is served on the next
        // one.
        if (recalculateDelay == true)
        {
            recalculateDelay = false;
            recalculateCell = true;
        }
    }

    /// <summary>
    /// Writes six type IDs, bottom slot first, each followed by a colon, for example
    /// "0:1:3:2:4:0:". Every slot must hold a cell when this is called.
    /// </summary>
    public string SaveIDCell()
    {
        string outputText = string.Empty;
        for (int i = 0; i < 6; i++)
        {
            outputText = outputText + cellSaveMassive[i].IDcell + ":";
        }
        return outputText;
    }

    /// <summary>
    /// Splits the whole stored string on colons and takes the six entries starting at IDline * 6;
    /// with IDline 2 those are entries 12 to 17. Joined SaveIDCell outputs fit this layout, since
    /// each adds six entries and ends with a colon. An entry that is not a number from 0 to 255
    /// makes Convert.ToByte throw, and a string too short for this IDline fails on the array index.
    /// </summary>
    void LoadIDCell()
    {
        string[] tempTextMassive = PlayerPrefs.GetString("SceneMassiveCellForest").Split(':');
        byte[] loadIdCellMassive = new byte[6];

        loadIdCellMassive[0] = System.Convert.ToByte(tempTextMassive[(IDline * 6) + 0]);
        loadIdCellMassive[1] = System.Convert.ToByte(tempTextMassive[(IDline * 6) + 1]);
        loadIdCellMassive[2] = System.Convert.ToByte(tempTextMassive[(IDline * 6) + 2]);
        loadIdCellMassive[3] = System.Convert.ToByte(tempTextMassive[(IDline * 6) + 3]);
        loadIdCellMassive[4] = System.Convert.ToByte(tempTextMassive[(IDline * 6) + 4]);
        loadIdCellMassive[5] = System.Convert.ToByte(tempTextMassive[(IDline * 6) + 5]);

        // Cells are placed at their rest heights as in the fresh layout, so a loaded column
        // appears without falling.
        Vector3 tempPos = Vector3.zero;
        tempPos = new Vector3(tempPos.x, tempPos.y, 0);

        for (int i = 0; i < 6; i++)
        {
            CellCreature_F tempCell = CreateCellLoad(Vector3.zero, loadIdCellMassive[i]);
            cellSaveMassive[i] = tempCell;
            tempCell.transform.parent = transform;
            tempCell.transform.localPosition = tempPos;
            tempPos.y = tempPos.y + 1.4f;
            tempCell.index = i;
        }
        recalculateCell = false;
    }
}
