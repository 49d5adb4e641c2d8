/*
 * Checks whether a resource requirement can be paid and shows every nonzero requirement. Compouse
 * walks the eleven required amounts and shows an icon labelled with each nonzero amount. A label
 * turns textColorRed when the matching DATAMine amount is too small and textColorEllow otherwise,
 * and any shortfall clears accessUpgrade. newResourse gets the remaining amount for every
 * unrequired or covered slot. The shown icons are laid out on the same two-row grid as
 * CompouseNoRes, keyed by their count. Nothing is written back to DATAMine; the results stay in
 * accessUpgrade and newResourse.
 */
using UnityEngine;

public class ResourseUpgrade_M : MonoBehaviour
{
    /// <summary>
    /// Icon objects, one per slot in massiveRes order, from the slot checked against
    /// DATAMine.resLog (0) to the one checked against DATAMine.resCoins (10). Every slot with a
    /// nonzero requirement is shown, whether or not it is covered.
    /// </summary>
    public GameObject objWood;
    public GameObject objDosk;
    public GameObject objSton;
    public GameObject objBloc;
    public GameObject objRudaIron;
    public GameObject objRudaGold;
    public GameObject objUgol;
    public GameObject objIron;
    public GameObject objGold;
    public GameObject objEda;
    public GameObject objCoin;
    /// <summary>
    /// Labels for the icons. Each label shows the full required amount rather than a shortfall.
    /// </summary>
    public TextMesh resWood;
    public TextMesh resDosk;
    public TextMesh resSton;
    public TextMesh resBloc;
    public TextMesh resRudaIron;
    public TextMesh resRudaGold;
    public TextMesh resUgol;
    public TextMesh resIron;
    public TextMesh resGold;
    public TextMesh resEda;
    public TextMesh resCoin;
    /// <summary>
    /// Label materials: textColorEllow marks a covered requirement and textColorRed a short one.
    /// The chosen material is assigned to the label's MeshRenderer on every call.
    /// </summary>
    public Material textColorEllow;
    public Material textColorRed;
    /// <summary>
    /// After Compouse, this is true only if every nonzero requirement is covered by its DATAMine
    /// amount.
    /// </summary>
    public bool accessUpgrade;                       //---------- разрешение к улучшению
    /// <summary>
    /// Amount left per slot after paying. It is written for zero and covered slots but not for a
    /// short slot, so all eleven entries come from the current call only when accessUpgrade ends
    /// true.
    /// </summary>
    public int[] newResourse = new int[11];
    /// <summary>
    /// massiveRes needs at least 11 elements, in the slot order of the cases, or the indexing
    /// throws IndexOutOfRangeException. Example: 50 logs required against 30 held shows 50 in
    /// textColorRed and sets accessUpgrade false. In the same call, 10 stone against 40 shows 10 in
    /// textColorEllow and sets newResourse[2] to 30.
    /// </summary>
    public void Compouse(int[] massiveRes)
    {
        GameObject[] obgMassive = new GameObject[11];
        byte compouse = 0;
        // The flag starts permissive on each call. Any single short slot below turns it off, and
        // nothing turns it back on within the call.
        accessUpgrade = true;
        // The switch runs one slot block per pass, from 0 to 10, so the icons are collected in
        // slot order.
        for (int r = 0; r < 11; r++)
        {
            switch (r)
            {
                case 0:     //------ 1 Ячейка
                    {
                        // A zero requirement hides the icon and passes the whole amount through to
                        // newResourse.
                        if (massiveRes[0] == 0)
                        {
                            objWood.SetActive(false);
                            newResourse[0] = DATAMine.resLog;
                        }
                        else
                        {
                            // Unlike CompouseNoRes, the icon stays visible and shows the full
                            // requirement whether or not it is covered.
                            objWood.SetActive(true);
                            resWood.text = "" + massiveRes[0];
                            // Short, for example 50 required against 30 held: the label turns red
                            // and the upgrade is blocked, and newResourse[0] is not written.
                            if (massiveRes[0] > DATAMine.resLog)
                            {
                                resWood.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                // Covered: the label uses textColorEllow and the remainder is
                                // stored, for example 30 - 10 = 20.
                                resWood.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[0] = DATAMine.resLog - massiveRes[0];
                            }
                            // Every nonzero slot joins the layout, so the count here can reach 11.
                            obgMassive[compouse] = objWood;
                            compouse += 1;
                        }
                        break;
                    }
                case 1:
                    {
                        // Lumber slot, checked against DATAMine.resLumber: shown with its
                        // requirement, red and blocking when short.
                        if (massiveRes[1] == 0)
                        {
                            objDosk.SetActive(false);
                            newResourse[1] = DATAMine.resLumber;
                        }
                        else
                        {
                            objDosk.SetActive(true);
                            resDosk.text = "" + massiveRes[1];
                            if (massiveRes[1] > DATAMine.resLumber)
                            {
                                resDosk.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resDosk.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[1] = DATAMine.resLumber - massiveRes[1];
                            }
                            obgMassive[compouse] = objDosk;
                            compouse += 1;
                        }
                        break;
                    }
                case 2:
                    {
                        // Stone slot, checked against DATAMine.resStone, following the same
                        // pattern as slot 0.
                        if (massiveRes[2] == 0)
                        {
                            objSton.SetActive(false);
                            newResourse[2] = DATAMine.resStone;
                        }
                        else
                        {
                            objSton.SetActive(true);
                            resSton.text = "" + massiveRes[2];
                            if (massiveRes[2] > DATAMine.resStone)
                            {
                                resSton.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resSton.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[2] = DATAMine.resStone - massiveRes[2];
                            }
                            obgMassive[compouse] = objSton;
                            compouse += 1;
                        }
                        break;
                    }
                case 3:
                    {
                        // Block slot, checked against DATAMine.resBlock, following the same
                        // pattern as slot 0.
                        if (massiveRes[3] == 0)
                        {
                            objBloc.SetActive(false);
                            newResourse[3] = DATAMine.resBlock;
                        }
                        else
                        {
                            objBloc.SetActive(true);
                            resBloc.text = "" + massiveRes[3];
                            if (massiveRes[3] > DATAMine.resBlock)
                            {
                                resBloc.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resBloc.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[3] = DATAMine.resBlock - massiveRes[3];
                            }
                            obgMassive[compouse] = objBloc;
                            compouse += 1;
                        }
                        break;
                    }
                case 4:
                    {
                        // Slot 4, checked against DATAMine.resMetalOre, following the same pattern
                        // as slot 0.
                        if (massiveRes[4] == 0)
                        {
                            objRudaIron.SetActive(false);
                            newResourse[4] = DATAMine.resMetalOre;
                        }
                        else
                        {
                            objRudaIron.SetActive(true);
                            resRudaIron.text = "" + massiveRes[4];
                            if (massiveRes[4] > DATAMine.resMetalOre)
                            {
                                resRudaIron.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resRudaIron.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[4] = DATAMine.resMetalOre - massiveRes[4];
                            }
                            obgMassive[compouse] = objRudaIron;
                            compouse += 1;
                        }
                        break;
                    }
                case 5:
                    {
                        // Slot 5, checked against DATAMine.resGoldOre, following the same pattern
                        // as slot 0.
                        if (massiveRes[5] == 0)
                        {
                            objRudaGold.SetActive(false);
                            newResourse[5] = DATAMine.resGoldOre;
                        }
                        else
                        {
                            objRudaGold.SetActive(true);
                            resRudaGold.text = "" + massiveRes[5];
                            if (massiveRes[5] > DATAMine.resGoldOre)
                            {
                                resRudaGold.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resRudaGold.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[5] = DATAMine.resGoldOre - massiveRes[5];
                            }
                            obgMassive[compouse] = objRudaGold;
                            compouse += 1;
                        }
                        break;
                    }
                case 6:
                    {
                        // Coal slot, checked against DATAMine.resCoal, following the same pattern
                        // as slot 0.
                        if (massiveRes[6] == 0)
                        {
                            objUgol.SetActive(false);
                            newResourse[6] = DATAMine.resCoal;
                        }
                        else
                        {
                            objUgol.SetActive(true);
                            resUgol.text = "" + massiveRes[6];
                            if (massiveRes[6] > DATAMine.resCoal)
                            {
                                resUgol.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resUgol.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[6] = DATAMine.resCoal - massiveRes[6];
                            }
                            obgMassive[compouse] = objUgol;
                            compouse += 1;
                        }
                        break;
                    }
                case 7:
                    {
                        // Slot 7, checked against DATAMine.resMetal, following the same pattern as
                        // slot 0.
                        if (massiveRes[7] == 0)
                        {
                            objIron.SetActive(false);
                            newResourse[7] = DATAMine.resMetal;
                        }
                        else
                        {
                            objIron.SetActive(true);
                            resIron.text = "" + massiveRes[7];
                            if (massiveRes[7] > DATAMine.resMetal)
                            {
                                resIron.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resIron.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[7] = DATAMine.resMetal - massiveRes[7];
                            }
                            obgMassive[compouse] = objIron;
                            compouse += 1;
                        }
                        break;
                    }
                case 8:
                    {
                        // Slot 8, checked against DATAMine.resGold, following the same pattern as
                        // slot 0.
                        if (massiveRes[8] == 0)
                        {
                            objGold.SetActive(false);
                            newResourse[8] = DATAMine.resGold;
                        }
                        else
                        {
                            objGold.SetActive(true);
                            resGold.text = "" + massiveRes[8];
                            if (massiveRes[8] > DATAMine.resGold)
                            {
                                resGold.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resGold.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[8] = DATAMine.resGold - massiveRes[8];
                            }
                            obgMassive[compouse] = objGold;
                            compouse += 1;
                        }
                        break;
                    }
                case 9:
                    {
                        // Food slot, checked against DATAMine.resFood, following the same pattern
                        // as slot 0.
                        if (massiveRes[9] == 0)
                        {
                            objEda.SetActive(false);
                            newResourse[9] = DATAMine.resFood;
                        }
                        else
                        {
                            objEda.SetActive(true);
                            resEda.text = "" + massiveRes[9];
                            if (massiveRes[9] > DATAMine.resFood)
                            {
                                resEda.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resEda.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[9] = DATAMine.resFood - massiveRes[9];
                            }
                            obgMassive[compouse] = objEda;
                            compouse += 1;
                        }
                        break;
                    }
                case 10:
                    {
                        // Coins slot, checked against DATAMine.resCoins. A coin requirement is
                        // compared like any other resource, so too few coins also blocks the
                        // upgrade.
                        if (massiveRes[10] == 0)
                        {
                            objCoin.SetActive(false);
                            newResourse[10] = DATAMine.resCoins;
                        }
                        else
                        {
                            objCoin.SetActive(true);
                            resCoin.text = "" + massiveRes[10];
                            if (massiveRes[10] > DATAMine.resCoins)
                            {
                                resCoin.GetComponent<MeshRenderer>().material = textColorRed;
                                accessUpgrade = false;  //запрет перехода к улучшению
                            }
                            else
                            {
                                resCoin.GetComponent<MeshRenderer>().material = textColorEllow;
                                newResourse[10] = DATAMine.resCoins - massiveRes[10];
                            }
                            obgMassive[compouse] = objCoin;
                            compouse += 1;
                        }
                        break;
                    }
            }
        }
        // Uses the same two-row grid as CompouseNoRes, with rows at y 0 and y -0.63, columns 1.4
        // apart, centred on x -0.34, and the extra icon on top. Because covered slots are counted
        // here too, a count of 9 to 11 can occur; it matches no case and leaves the icons where
        // they were.
        switch (compouse)
        {
            // A single icon sits at the centre, halfway between the two rows at y -0.315.
            case 1:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-0.34f, -0.315f, 0);
                    break;
                }
            // Two icons stack in the centre column, one per row.
            case 2:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-0.34f, 00f, 0);
                    obgMassive[1].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                    break;
                }
            // Three icons: two on top at -1.04 and 0.36, and one below at their midpoint -0.34.
            case 3:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-1.04f, 00f, 0);
                    obgMassive[1].transform.localPosition = new Vector3(0.36f, 00f, 0);
                    obgMassive[2].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                    break;
                }
            // Four icons form a 2 by 2 grid, filled row by row in slot order.
            case 4:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-1.04f, 0, 0);
                    obgMassive[1].transform.localPosition = new Vector3(0.36f, 0, 0);
                    obgMassive[2].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                    obgMassive[3].transform.localPosition = new Vector3(0.36f, -0.63f, 0);
                    break;
                }
            // Five icons: three on top, and two below shifted half a column (0.7) so they sit
            // between the top icons.
            case 5:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-1.74f, 00f, 0);
                    obgMassive[1].transform.localPosition = new Vector3(-0.34f, 00f, 0);
                    obgMassive[2].transform.localPosition = new Vector3(1.06f, 00f, 0);
                    obgMassive[3].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                    obgMassive[4].transform.localPosition = new Vector3(0.36f, -0.63f, 0);
                    break;
                }
            // Six icons form a 3 by 2 grid, with the top row filled first.
            case 6:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-1.74f, 0, 0);
                    obgMassive[1].transform.localPosition = new Vector3(-0.34f, 0, 0);
                    obgMassive[2].transform.localPosition = new Vector3(1.06f, 0, 0);
                    obgMassive[3].transform.localPosition = new Vector3(-1.74f, -0.63f, 0);
                    obgMassive[4].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                    obgMassive[5].transform.localPosition = new Vector3(1.06f, -0.63f, 0);
                    break;
                }
            // Seven icons: four on top from -2.44 to 1.76, and three below offset by half a
            // column.
            case 7:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-2.44f, 0, 0);
                    obgMassive[1].transform.localPosition = new Vector3(-1.04f, 0, 0);
                    obgMassive[2].transform.localPosition = new Vector3(0.36f, 0, 0);
                    obgMassive[3].transform.localPosition = new Vector3(1.76f, 0, 0);
                    obgMassive[4].transform.localPosition = new Vector3(-1.74f, -0.63f, 0);
                    obgMassive[5].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                    obgMassive[6].transform.localPosition = new Vector3(1.06f, -0.63f, 0);
                    break;
                }
            // Eight icons form a 4 by 2 grid, the widest layout handled.
            case 8:
                {
                    obgMassive[0].transform.localPosition = new Vector3(-2.44f, 0, 0);
                    obgMassive[1].transform.localPosition = new Vector3(-1.04f, 0, 0);
                    obgMassive[2].transform.localPosition = new Vector3(0.36f, 0, 0);
                    obgMassive[3].transform.localPosition = new Vector3(1.76f, 0, 0);
                    obgMassive[4].transform.localPosition = new Vector3(-2.44f, -0.63f, 0);
                    obgMassive[5].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                    obgMassive[6].transform.localPosition = new Vector3(0.36f, -0.63f, 0);
                    obgMassive[7].transform.localPosition = new Vector3(1.76f, -0.63f, 0);
                    break;
                }
        }
    }
}
