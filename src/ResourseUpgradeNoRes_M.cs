/*
 * Works out how much of a resource requirement cannot be covered and sums that shortfall into a
 * coin cost. CompouseNoRes walks the eleven entries of a required-amount array and compares each
 * with the matching DATAMine amount. Only the entries that fall short keep a visible icon,
 * labelled with the missing quantity. newResourse receives what would remain of each amount after
 * paying, and costCoins ends with the summed shortfall. The visible icons are then placed on a
 * two-row grid chosen by how many there are. Nothing is written back to DATAMine; the results stay
 * in the two public fields.
 */
using UnityEngine;

public class ResourseUpgradeNoRes_M : MonoBehaviour
{
    /// <summary>
    /// Icon objects, one per slot in massiveRes order, from the slot checked against
    /// DATAMine.resLog (0) to the one checked against DATAMine.resCoins (10). CompouseNoRes hides
    /// or shows each one and repositions the shown ones.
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
    /// Labels for the icons. A label is rewritten only when its slot falls short, so hidden icons
    /// keep whatever text they had before.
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
    /// After CompouseNoRes returns, this holds the summed shortfall of all slots. Inside the loop
    /// it briefly holds the current slot's shortfall and is then reset to the running total.
    /// </summary>
    public int costCoins;       // Цена покупки
    /// <summary>
    /// Amount left per slot after paying massiveRes. It is the untouched DATAMine amount when
    /// nothing is required, the difference when the amount covers the requirement, and 0 when it
    /// falls short. Every slot is rewritten on each call.
    /// </summary>
    public int[] newResourse = new int[11];
    /// <summary>
    /// massiveRes must have at least 11 elements, one required amount per slot, or the indexing
    /// throws IndexOutOfRangeException. Example: 50 logs required against 30 held, 0 lumber against
    /// 7, and 10 stone against 40 gives newResourse starting {0, 7, 30}, one visible icon labelled
    /// 20, and costCoins 20 if no other slot falls short.
    /// </summary>
    public void CompouseNoRes(int[] massiveRes)
    {
        // Running total of the shortfalls, kept as a float. Each shortfall is added times 1f, and
        // the sum is truncated back into costCoins after every slot.
        float cost = 0;
        // Icons that stay visible, in slot order. Only the first compouse entries are filled, and
        // they drive the grid layout at the end.
        GameObject[] obgMassive = new GameObject[11];
        // Count of visible icons. It can reach at most 11, so a byte holds it.
        byte compouse = 0;
        // The switch runs exactly one slot block per pass, in order 0 to 10, so the icons land in
        // obgMassive in slot order.
        for (int r = 0; r < 11; r++)
        {
            switch (r)
            {
                case 0:     // 1 Ячейка
                    {
                        // A zero requirement hides the icon and passes the whole amount through to
                        // newResourse unchanged.
                        if (massiveRes[0] == 0)
                        {
                            objWood.SetActive(false);
                            newResourse[0] = DATAMine.resLog;
                        }
                        else
                        {
                            // The icon is shown first and hidden again in the covered branch
                            // below, so only slots that fall short stay visible.
                            objWood.SetActive(true);
                            if (massiveRes[0] > DATAMine.resLog)
                            {
                                // Shortfall, for example 50 required minus 30 held gives 20.
                                // Nothing of this slot would remain, so its newResourse entry is
                                // 0.
                                costCoins = massiveRes[0] - DATAMine.resLog;
                                newResourse[0] = 0;
                            }
                            else
                            {
                                // Covered: hide the icon and keep the remainder, for example 40 -
                                // 10 = 30. The break leaves the switch, so the label, the cost and
                                // the layout steps below are skipped for this slot.
                                objWood.SetActive(false);
                                newResourse[0] = DATAMine.resLog - massiveRes[0];
                                break;
                            }
                            // Reached only on a shortfall. The label shows the missing amount,
                            // that amount joins the total, and the icon takes the next layout
                            // position.
                            resWood.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objWood;
                            compouse += 1;
                        }
                        break;
                    }
                case 1:
                    {
                        // Lumber slot, checked against DATAMine.resLumber, with the same three
                        // outcomes as slot 0: zero passes through, covered is hidden, short is
                        // priced.
                        if (massiveRes[1] == 0)
                        {
                            objDosk.SetActive(false);
                            newResourse[1] = DATAMine.resLumber;
                        }
                        else
                        {
                            objDosk.SetActive(true);
                            if (massiveRes[1] > DATAMine.resLumber)
                            {
                                costCoins = massiveRes[1] - DATAMine.resLumber;
                                newResourse[1] = 0;
                            }
                            else
                            {
                                // Covered lumber: hidden, and the break skips the pricing steps.
                                objDosk.SetActive(false);
                                newResourse[1] = DATAMine.resLumber - massiveRes[1];
                                break;
                            }
                            resDosk.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objDosk;
                            compouse += 1;
                        }
                        break;
                    }
                case 2:
                    {
                        // Stone slot, checked against DATAMine.resStone, with the same three
                        // outcomes as slot 0.
                        if (massiveRes[2] == 0)
                        {
                            objSton.SetActive(false);
                            newResourse[2] = DATAMine.resStone;
                        }
                        else
                        {
                            objSton.SetActive(true);
                            if (massiveRes[2] > DATAMine.resStone)
                            {
                                costCoins = massiveRes[2] - DATAMine.resStone;
                                newResourse[2] = 0;
                            }
                            else
                            {
                                objSton.SetActive(false);
                                newResourse[2] = DATAMine.resStone - massiveRes[2];
                                break;
                            }
                            resSton.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objSton;
                            compouse += 1;
                        }
                        break;
                    }
                case 3:
                    {
                        // Block slot, checked against DATAMine.resBlock, with the same three
                        // outcomes as slot 0.
                        if (massiveRes[3] == 0)
                        {
                            objBloc.SetActive(false);
                            newResourse[3] = DATAMine.resBlock;
                        }
                        else
                        {
                            objBloc.SetActive(true);
                            if (massiveRes[3] > DATAMine.resBlock)
                            {
                                costCoins = massiveRes[3] - DATAMine.resBlock;
                                newResourse[3] = 0;
                            }
                            else
                            {
                                objBloc.SetActive(false);
                                newResourse[3] = DATAMine.resBlock - massiveRes[3];
                                break;
                            }
                            resBloc.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objBloc;
                            compouse += 1;
                        }
                        break;
                    }
                case 4:
                    {
                        // Slot 4, checked against DATAMine.resMetalOre, with the same three
                        // outcomes as slot 0.
                        if (massiveRes[4] == 0)
                        {
                            objRudaIron.SetActive(false);
                            newResourse[4] = DATAMine.resMetalOre;
                        }
                        else
                        {
                            objRudaIron.SetActive(true);
                            if (massiveRes[4] > DATAMine.resMetalOre)
                            {
                                costCoins = massiveRes[4] - DATAMine.resMetalOre;
                                newResourse[4] = 0;
                            }
                            else
                            {
                                objRudaIron.SetActive(false);
                                newResourse[4] = DATAMine.resMetalOre - massiveRes[4];
                                break;
                            }
                            resRudaIron.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objRudaIron;
                            compouse += 1;
                        }
                        break;
                    }
                case 5:
                    {
                        // Slot 5, checked against DATAMine.resGoldOre, with the same three
                        // outcomes as slot 0.
                        if (massiveRes[5] == 0)
                        {
                            objRudaGold.SetActive(false);
                            newResourse[5] = DATAMine.resGoldOre;
                        }
                        else
                        {
                            objRudaGold.SetActive(true);
                            if (massiveRes[5] > DATAMine.resGoldOre)
                            {
                                costCoins = massiveRes[5] - DATAMine.resGoldOre;
                                newResourse[5] = 0;
                            }
                            else
                            {
                                objRudaGold.SetActive(false);
                                newResourse[5] = DATAMine.resGoldOre - massiveRes[5];
                                break;
                            }
                            resRudaGold.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objRudaGold;
                            compouse += 1;
                        }
                        break;
                    }
                case 6:
                    {
                        // Coal slot, checked against DATAMine.resCoal, with the same three
                        // outcomes as slot 0.
                        if (massiveRes[6] == 0)
                        {
                            objUgol.SetActive(false);
                            newResourse[6] = DATAMine.resCoal;
                        }
                        else
                        {
                            objUgol.SetActive(true);
                            if (massiveRes[6] > DATAMine.resCoal)
                            {
                                costCoins = massiveRes[6] - DATAMine.resCoal;
                                newResourse[6] = 0;
                            }
                            else
                            {
                                objUgol.SetActive(false);
                                newResourse[6] = DATAMine.resCoal - massiveRes[6];
                                break;
                            }
                            resUgol.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objUgol;
                            compouse += 1;
                        }
                        break;
                    }
                case 7:
                    {
                        // Slot 7, checked against DATAMine.resMetal, with the same three outcomes
                        // as slot 0.
                        if (massiveRes[7] == 0)
                        {
                            objIron.SetActive(false);
                            newResourse[7] = DATAMine.resMetal;
                        }
                        else
                        {
                            objIron.SetActive(true);
                            if (massiveRes[7] > DATAMine.resMetal)
                            {
                                costCoins = massiveRes[7] - DATAMine.resMetal;
                                newResourse[7] = 0;
                            }
                            else
                            {
                                objIron.SetActive(false);
                                newResourse[7] = DATAMine.resMetal - massiveRes[7];
                                break;
                            }
                            resIron.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objIron;
                            compouse += 1;
                        }
                        break;
                    }
                case 8:
                    {
                        // Slot 8, checked against DATAMine.resGold, with the same three outcomes
                        // as slot 0.
                        if (massiveRes[8] == 0)
                        {
                            objGold.SetActive(false);
                            newResourse[8] = DATAMine.resGold;
                        }
                        else
                        {
                            objGold.SetActive(true);
                            if (massiveRes[8] > DATAMine.resGold)
                            {
                                costCoins = massiveRes[8] - DATAMine.resGold;
                                newResourse[8] = 0;
                            }
                            else
                            {
                                objGold.SetActive(false);
                                newResourse[8] = DATAMine.resGold - massiveRes[8];
                                break;
                            }
                            resGold.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objGold;
                            compouse += 1;
                        }
                        break;
                    }
                case 9:
                    {
                        // Food slot, checked against DATAMine.resFood, with the same three
                        // outcomes as slot 0.
                        if (massiveRes[9] == 0)
                        {
                            objEda.SetActive(false);
                            newResourse[9] = DATAMine.resFood;
                        }
                        else
                        {
                            objEda.SetActive(true);
                            if (massiveRes[9] > DATAMine.resFood)
                            {
                                costCoins = massiveRes[9] - DATAMine.resFood;
                                newResourse[9] = 0;
                            }
                            else
                            {
                                objEda.SetActive(false);
                                newResourse[9] = DATAMine.resFood - massiveRes[9];
                                break;
                            }
                            resEda.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objEda;
                            compouse += 1;
                        }
                        break;
                    }
                case 10:
                    {
                        // Coins slot, checked against DATAMine.resCoins. A coin shortfall is added
                        // to cost one for one, like any other slot, so costCoins includes the
                        // coins that are missing.
                        if (massiveRes[10] == 0)
                        {
                            objCoin.SetActive(false);
                            newResourse[10] = DATAMine.resCoins;
                        }
                        else
                        {
                            objCoin.SetActive(true);
                            if (massiveRes[10] > DATAMine.resCoins)
                            {
                                costCoins = massiveRes[10] - DATAMine.resCoins;
                                newResourse[10] = 0;
                            }
                            else
                            {
                                objCoin.SetActive(false);
                                newResourse[10] = DATAMine.resCoins - massiveRes[10];
                                break;
                            }
                            // The label shows only the coin shortfall, not the total cost.
                            resCoin.text = "" + costCoins;
                            cost += costCoins * 1f;
                            obgMassive[compouse] = objCoin;
                            compouse += 1;
                        }
                        break;
                    }
            }
            // This runs after every slot, including covered ones that left the switch early, so
            // costCoins is always reset from the running total. After slot 10 it holds the final
            // sum; for example, shortfalls of 20 and 5 give 25.
            costCoins = (int)cost;
        }
        // Places the visible icons on two rows at y 0 and y -0.63, with columns 1.4 apart and
        // centred on x -0.34. When the count is odd, the top row takes the extra icon. Counts of
        // 0, 9, 10 or 11 match no case and leave the positions as they were.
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
