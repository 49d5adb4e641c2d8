/*
 * Checks whether the player can pay an 11-slot resource cost and builds the cost display for it.
 * Compouse walks the slots in a fixed order (log, lumber, stone, block, metal ore, gold ore, coal,
 * metal, gold, food, coins) and compares each against the matching DATA stock. A zero slot hides
 * its icon. A nonzero slot shows the required amount, in red when the stock is short and in pale
 * gold otherwise. Shortages clear accessUpgrade, and affordable slots store the post-payment
 * balance in newResourse. The visible icons are then collected in slot order and arranged in one
 * or two rows depending on how many there are.
 */
using UnityEngine;

public class ResourseUpgrade : MonoBehaviour
{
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
    /// Reset to true at the start of each Compouse and cleared by any slot whose cost exceeds its
    /// stock; once false it stays false for the rest of that call.
    /// </summary>
    public bool accessUpgrade;
    /// <summary>
    /// Balance the player would keep after paying, in the same slot order as the cost array. A
    /// short slot is not written, so it keeps the value from an earlier call, and the array is only
    /// complete when accessUpgrade ends true.
    /// </summary>
    public int[] newResourse = new int[11];

    /// <summary>
    /// massiveRes must hold at least 11 entries in slot order. DATA stocks are only read here and
    /// nothing is deducted; the caller decides what to do with accessUpgrade and newResourse.
    /// </summary>
    public void Compouse(int[] massiveRes)
    {
        // Collects the visible icons in slot order, so the layout step can place them by their
        // position in this list rather than by resource type.
        GameObject[] obj = new GameObject[11];
        byte count = 0;

        accessUpgrade = true;


        for (int i = 0; i < 11; i++)
        {
            switch (i)
            {
                case 0:
                    // A zero cost hides the icon, takes no layout place and leaves the whole log
                    // stock as the balance.
                    if (massiveRes[0] == 0) { objWood.SetActive(false); newResourse[0] = DATA.resLog; }
                    else
                    {
                        objWood.SetActive(true);
                        resWood.text = "" + massiveRes[0];

                        // Strictly greater, so a cost equal to the stock is affordable and leaves
                        // a balance of 0.
                        if (massiveRes[0] > DATA.resLog)
                        {
                            // Red marks a shortfall; the text still shows the required amount, not
                            // the missing part.
                            resWood.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            // Example: with 120 logs and a cost of 80, the text is pale gold and
                            // the balance is 40.
                            resWood.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[0] = DATA.resLog - massiveRes[0];
                        }

                        // Only nonzero costs take a layout place, whether they are affordable or
                        // not.
                        obj[count] = objWood;
                        count++;
                    }



                    break;
                case 1:
                    // Slot 1 is checked against DATA.resLumber with the same rules as slot 0: hide
                    // on zero, red and no balance when short, pale gold and stock minus cost
                    // otherwise.
                    if (massiveRes[1] == 0) { objDosk.SetActive(false); newResourse[1] = DATA.resLumber; }
                    else
                    {
                        objDosk.SetActive(true);
                        resDosk.text = "" + massiveRes[1];

                        if (massiveRes[1] > DATA.resLumber)
                        {
                            resDosk.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resDosk.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[1] = DATA.resLumber - massiveRes[1];
                        }

                        obj[count] = objDosk;
                        count++;
                    }


                    break;


                case 2:
                    // Slot 2 uses DATA.resStone; a zero cost keeps the full stone stock as the
                    // balance.
                    if (massiveRes[2] == 0) { objSton.SetActive(false); newResourse[2] = DATA.resStone; }
                    else
                    {
                        objSton.SetActive(true);
                        resSton.text = "" + massiveRes[2];

                        if (massiveRes[2] > DATA.resStone)
                        {
                            resSton.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resSton.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[2] = DATA.resStone - massiveRes[2];
                        }

                        obj[count] = objSton;
                        count++;
                    }


                    break;
                case 3:
                    // Slot 3 uses DATA.resBlock with the same shortage test and colours.
                    if (massiveRes[3] == 0) { objBloc.SetActive(false); newResourse[3] = DATA.resBlock; }
                    else
                    {
                        objBloc.SetActive(true);
                        resBloc.text = "" + massiveRes[3];

                        if (massiveRes[3] > DATA.resBlock)
                        {
                            resBloc.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resBloc.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[3] = DATA.resBlock - massiveRes[3];
                        }

                        obj[count] = objBloc;
                        count++;
                    }


                    break;
                case 4:
                    // Slot 4 uses DATA.resMetalOre; a cost larger than the ore stock clears
                    // accessUpgrade.
                    if (massiveRes[4] == 0) { objRudaIron.SetActive(false); newResourse[4] = DATA.resMetalOre; }
                    else
                    {
                        objRudaIron.SetActive(true);
                        resRudaIron.text = "" + massiveRes[4];

                        if (massiveRes[4] > DATA.resMetalOre)
                        {
                            resRudaIron.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resRudaIron.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[4] = DATA.resMetalOre - massiveRes[4];
                        }

                        obj[count] = objRudaIron;
                        count++;
                    }


                    break;
                case 5:
                    // Slot 5 uses DATA.resGoldOre; an affordable cost stores gold ore stock minus
                    // cost.
                    if (massiveRes[5] == 0) { objRudaGold.SetActive(false); newResourse[5] = DATA.resGoldOre; }
                    else
                    {
                        objRudaGold.SetActive(true);
                        resRudaGold.text = "" + massiveRes[5];

                        if (massiveRes[5] > DATA.resGoldOre)
                        {
                            resRudaGold.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resRudaGold.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[5] = DATA.resGoldOre - massiveRes[5];
                        }

                        obj[count] = objRudaGold;
                        count++;
                    }


                    break;
                case 6:
                    // Slot 6 uses DATA.resCoal with the same rules.
                    if (massiveRes[6] == 0) { objUgol.SetActive(false); newResourse[6] = DATA.resCoal; }
                    else
                    {
                        objUgol.SetActive(true);
                        resUgol.text = "" + massiveRes[6];

                        if (massiveRes[6] > DATA.resCoal)
                        {
                            resUgol.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resUgol.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[6] = DATA.resCoal - massiveRes[6];
                        }

                        obj[count] = objUgol;
                        count++;
                    }


                    break;
                case 7:
                    // Slot 7 uses DATA.resMetal; this is the refined metal, separate from the ore
                    // in slot 4.
                    if (massiveRes[7] == 0) { objIron.SetActive(false); newResourse[7] = DATA.resMetal; }
                    else
                    {
                        objIron.SetActive(true);
                        resIron.text = "" + massiveRes[7];

                        if (massiveRes[7] > DATA.resMetal)
                        {
                            resIron.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resIron.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[7] = DATA.resMetal - massiveRes[7];
                        }

                        obj[count] = objIron;
                        count++;
                    }


                    break;
                case 8:
                    // Slot 8 uses DATA.resGold, separate from the gold ore in slot 5.
                    if (massiveRes[8] == 0) { objGold.SetActive(false); newResourse[8] = DATA.resGold; }
                    else
                    {
                        objGold.SetActive(true);
                        resGold.text = "" + massiveRes[8];

                        if (massiveRes[8] > DATA.resGold)
                        {
                            resGold.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resGold.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[8] = DATA.resGold - massiveRes[8];
                        }

                        obj[count] = objGold;
                        count++;
                    }

                    break;
                case 9:
                    // Slot 9 uses DATA.resFood with the same rules.
                    if (massiveRes[9] == 0) { objEda.SetActive(false); newResourse[9] = DATA.resFood; }
                    else
                    {
                        objEda.SetActive(true);
                        resEda.text = "" + massiveRes[9];

                        if (massiveRes[9] > DATA.resFood)
                        {
                            resEda.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resEda.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[9] = DATA.resFood - massiveRes[9];
                        }

                        obj[count] = objEda;
                        count++;
                    }

                    break;
                case 10:
                    // Slot 10 compares against DATA.resCoins, so coins in the cost go through the
                    // same shortage check and balance as the materials.
                    if (massiveRes[10] == 0) { objCoin.SetActive(false); newResourse[10] = DATA.resCoins; }
                    else
                    {
                        objCoin.SetActive(true);
                        resCoin.text = "" + massiveRes[10];

                        if (massiveRes[10] > DATA.resCoins)
                        {
                            resCoin.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);

                            accessUpgrade = false;
                        }
                        else
                        {
                            resCoin.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
                            newResourse[10] = DATA.resCoins - massiveRes[10];
                        }

                        obj[count] = objCoin;
                        count++;
                    }

                    break;
            }
        }

        // Icons sit on a grid with columns 1.4 apart and rows 0.63 apart, the top row at y 0, and
        // each case centres its rows around x -0.34. Counts of 0 and above 8 match no case, so
        // visible icons keep their current positions.
        switch (count)
        {
            case 1:
                // A single icon goes at y -0.315, halfway between the two row heights, so it is
                // centred vertically as well as horizontally.
                obj[0].transform.localPosition = new Vector3(-0.34f, -0.315f, 0.0f);
                break;
            case 2:
                // Two icons stack in the centre column instead of sharing a row.
                obj[0].transform.localPosition = new Vector3(-0.34f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                break;
            case 3:
                obj[0].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                // With an odd count, the shorter bottom row is shifted half a column (0.7) so it
                // sits centred under the top row; here one icon at -0.34 sits under two at -1.04
                // and 0.36.
                obj[2].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                break;
            case 4:
                // Four icons form a 2 by 2 block at x -1.04 and 0.36 on both rows.
                obj[0].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(-1.04f, -0.63f, 0.0f);
                obj[3].transform.localPosition = new Vector3(0.36f, -0.63f, 0.0f);
                break;
            case 5:
                // Five icons: three on top centred on -0.34, and two below at -1.04 and 0.36,
                // offset by half a column.
                obj[0].transform.localPosition = new Vector3(-1.74f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-0.34f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(1.06f, 0.0f, 0.0f);

                obj[3].transform.localPosition = new Vector3(-1.04f, -0.63f, 0.0f);
                obj[4].transform.localPosition = new Vector3(0.36f, -0.63f, 0.0f);
                break;
            case 6:
                // Six icons form two aligned rows of three at x -1.74, -0.34 and 1.06.
                obj[0].transform.localPosition = new Vector3(-1.74f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-0.34f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(1.06f, 0.0f, 0.0f);

                obj[3].transform.localPosition = new Vector3(-1.74f, -0.63f, 0.0f);
                obj[4].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                obj[5].transform.localPosition = new Vector3(1.06f, -0.63f, 0.0f);
                break;
            case 7:
                // Seven icons: four on top from -2.44 to 1.76 in steps of 1.4, and three below on
                // the three-column positions, which fall halfway between the top ones.
                obj[0].transform.localPosition = new Vector3(-2.44f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                obj[3].transform.localPosition = new Vector3(1.76f, 0.0f, 0.0f);

                obj[4].transform.localPosition = new Vector3(-1.74f, -0.63f, 0.0f);
                obj[5].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                obj[6].transform.localPosition = new Vector3(1.06f, -0.63f, 0.0f);
                break;
            case 8:
                // Eight icons form two aligned rows of four, the widest layout handled.
                obj[0].transform.localPosition = new Vector3(-2.44f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                obj[3].transform.localPosition = new Vector3(1.76f, 0.0f, 0.0f);

                obj[4].transform.localPosition = new Vector3(-2.44f, -0.63f, 0.0f);
                obj[5].transform.localPosition = new Vector3(-1.04f, -0.63f, 0.0f);
                obj[6].transform.localPosition = new Vector3(0.36f, -0.63f, 0.0f);
                obj[7].transform.localPosition = new Vector3(1.76f, -0.63f, 0.0f);
                break;
        }


    }

}
