/*
 * Works out how much of an 11-slot resource cost the player cannot cover and what they would keep.
 * It uses the same slot order, icons and layout as the affordable-cost display. For each nonzero
 * slot that exceeds the matching DATA stock, CompouseNoRes shows the missing amount, adds it to a
 * running total and plans that stock down to zero. Slots the stock covers are hidden and keep
 * their ordinary balance. The total is left in costCoins at one coin per missing unit, and only
 * the short slots are laid out in rows.
 */
using UnityEngine;

public class ResourseUpgradeNoRes : MonoBehaviour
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
    /// Used as scratch for each slot's shortfall inside the loop, then overwritten with the running
    /// total after every slot, so after the call it holds the sum of all shortfalls.
    /// </summary>
    public int costCoins;

    /// <summary>
    /// Balance per slot after covering the cost: 0 where the stock falls short, stock minus cost
    /// where it suffices, and the full stock where the cost is zero. Every slot is written on each
    /// call.
    /// </summary>
    public int[] newResourse = new int[11];

    /// <summary>
    /// Example: a cost of 100 logs with 60 in stock and 50 stone with 20 in stock gives shortfalls
    /// of 40 and 30, both balances 0, and costCoins 70. DATA is not changed here. massiveRes must
    /// hold at least 11 entries.
    /// </summary>
    public void CompouseNoRes(int[] massiveRes)
    {
        // Accumulates the shortfalls across slots; each missing unit adds exactly 1.
        float cost = 0.0f;

        // Holds only the icons of short slots, in slot order, for the layout step.
        GameObject[] obj = new GameObject[11];
        byte count = 0;

        for (int i = 0; i < 11; i++)
        {
            switch (i)
            {
                case 0:
                    if (massiveRes[0] == 0) { objWood.SetActive(false); newResourse[0] = DATA.resLog; }
                    else
                    {
                        // Shown first, then hidden again below if the stock turns out to be
                        // enough.
                        objWood.SetActive(true);
                        // Strictly greater, so a cost equal to the stock counts as covered and
                        // leaves a balance of 0 with no coin charge.
                        if (massiveRes[0] > DATA.resLog)
                        {
                            // The text shows this missing part, not the full cost. For example, a
                            // cost of 100 against 60 logs shows 40.
                            costCoins = massiveRes[0] - DATA.resLog;
                            newResourse[0] = 0;
                        }
                        else { objWood.SetActive(false); newResourse[0] = DATA.resLog - massiveRes[0]; break; }
                        // Reached only for a shortfall. The covered branch above ends with break,
                        // which leaves the switch but not the for loop, so that icon is neither
                        // shown nor counted, and the total update after the switch still runs.
                        resWood.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objWood;
                        count++;
                    }

                    break;
                case 1:
                    // Slot 1 checks DATA.resLumber the same way: the shortfall is shown and
                    // charged, and a covered cost is hidden with its balance kept.
                    if (massiveRes[1] == 0) { objDosk.SetActive(false); newResourse[1] = DATA.resLumber; }
                    else
                    {
                        objDosk.SetActive(true);
                        if (massiveRes[1] > DATA.resLumber) 
                        { 
                            costCoins = massiveRes[1] - DATA.resLumber;
                            newResourse[1] = 0;
                        }
                        else { objDosk.SetActive(false); newResourse[1] = DATA.resLumber - massiveRes[1]; break; }
                        resDosk.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objDosk;
                        count++;
                    }


                    break;
                case 2:
                    // Slot 2 checks DATA.resStone; a stock short by 30 adds 30 to the total.
                    if (massiveRes[2] == 0) { objSton.SetActive(false); newResourse[2] = DATA.resStone; }
                    else
                    {
                        objSton.SetActive(true);
                        if (massiveRes[2] > DATA.resStone)
                        {
                            costCoins = massiveRes[2] - DATA.resStone;
                            newResourse[2] = 0;
                        }
                        else { objSton.SetActive(false); newResourse[2] = DATA.resStone - massiveRes[2]; break; }
                        resSton.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objSton;
                        count++;
                    }
                    

                    break;
                case 3:
                    // Slot 3 checks DATA.resBlock with the same shortfall rules.
                    if (massiveRes[3] == 0) { objBloc.SetActive(false); newResourse[3] = DATA.resBlock; }
                    else
                    {
                        objBloc.SetActive(true);
                        if (massiveRes[3] > DATA.resBlock) 
                        {
                            costCoins = massiveRes[3] - DATA.resBlock;
                            newResourse[3] = 0;
                        }
                        else { objBloc.SetActive(false); newResourse[3] = DATA.resBlock - massiveRes[3]; break; }
                        resBloc.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objBloc;
                        count++;
                    }
                    

                    break;
                case 4:
                    // Slot 4 checks DATA.resMetalOre; a short slot sets its balance to 0.
                    if (massiveRes[4] == 0) { objRudaIron.SetActive(false); newResourse[4] = DATA.resMetalOre; }
                    else
                    {
                        objRudaIron.SetActive(true);
                        if (massiveRes[4] > DATA.resMetalOre)
                        {
                            costCoins = massiveRes[4] - DATA.resMetalOre;
                            newResourse[4] = 0;
                        }
                        else { objRudaIron.SetActive(false); newResourse[4] = DATA.resMetalOre - massiveRes[4]; break; }
                        resRudaIron.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objRudaIron;
                        count++;
                    }
                    

                    break;
                case 5:
                    // Slot 5 checks DATA.resGoldOre with the same rules.
                    if (massiveRes[5] == 0) { objRudaGold.SetActive(false); newResourse[5] = DATA.resGoldOre; }
                    else
                    {
                        objRudaGold.SetActive(true);
                        if (massiveRes[5] > DATA.resGoldOre)
                        {
                            costCoins = massiveRes[5] - DATA.resGoldOre;
                            newResourse[5] = 0;
                        }
                        else { objRudaGold.SetActive(false); newResourse[5] = DATA.resGoldOre - massiveRes[5]; break; }
                        resRudaGold.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objRudaGold;
                        count++;
                    }
                    

                    break;
                case 6:
                    // Slot 6 checks DATA.resCoal with the same rules.
                    if (massiveRes[6] == 0) { objUgol.SetActive(false); newResourse[6] = DATA.resCoal; }
                    else
                    {
                        objUgol.SetActive(true);
                        if (massiveRes[6] > DATA.resCoal)
                        {
                            costCoins = massiveRes[6] - DATA.resCoal;
                            newResourse[6] = 0;
                        }
                        else { objUgol.SetActive(false); newResourse[6] = DATA.resCoal - massiveRes[6]; break; }
                        resUgol.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objUgol;
                        count++;
                    }
                    

                    break;
                case 7:
                    // Slot 7 checks DATA.resMetal, separate from the ore in slot 4.
                    if (massiveRes[7] == 0) { objIron.SetActive(false); newResourse[7] = DATA.resMetal; }
                    else
                    {
                        objIron.SetActive(true);
                        if (massiveRes[7] > DATA.resMetal)
                        {
                            costCoins = massiveRes[7] - DATA.resMetal;
                            newResourse[7] = 0;
                        }
                        else { objIron.SetActive(false); newResourse[7] = DATA.resMetal - massiveRes[7]; break; }
                        resIron.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objIron;
                        count++;
                    }
                    

                    break;
                case 8:
                    // Slot 8 checks DATA.resGold, separate from the gold ore in slot 5.
                    if (massiveRes[8] == 0) { objGold.SetActive(false); newResourse[8] = DATA.resGold; }
                    else
                    {
                        objGold.SetActive(true);
                        if (massiveRes[8] > DATA.resGold)
                        {
                            costCoins = massiveRes[8] - DATA.resGold;
                            newResourse[8] = 0;
                        }
                        else { objGold.SetActive(false); newResourse[8] = DATA.resGold - massiveRes[8]; break; }
                        resGold.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objGold;
                        count++;
                    }
                    

                    break;
                case 9:
                    // Slot 9 checks DATA.resFood with the same rules.
                    if (massiveRes[9] == 0) { objEda.SetActive(false); newResourse[9] = DATA.resFood; }
                    else
                    {
                        objEda.SetActive(true);
                        if (massiveRes[9] > DATA.resFood)
                        {
                            costCoins = massiveRes[9] - DATA.resFood;
                            newResourse[9] = 0;
                        }
                        else { objEda.SetActive(false); newResourse[9] = DATA.resFood - massiveRes[9]; break; }
                        resEda.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objEda;
                        count++;
                    }
                    

                    break;
                case 10:
                    // Slot 10 checks DATA.resCoins, so missing coins in the cost are added to the
                    // coin total one for one like any material.
                    if (massiveRes[10] == 0) { objCoin.SetActive(false); newResourse[10] = DATA.resCoins; }
                    else
                    {
                        objCoin.SetActive(true);
                        if (massiveRes[10] > DATA.resCoins)
                        {
                            costCoins = massiveRes[10] - DATA.resCoins;
                            newResourse[10] = 0;
                        }
                        else { objCoin.SetActive(false); newResourse[10] = DATA.resCoins - massiveRes[10]; break; }
                        resCoin.text = "" + costCoins;
                        cost = cost + costCoins * 1;

                        obj[count] = objCoin;
                        count++;
                    }
                    

                    

                    break;
            }

            // Runs after every slot, including those left early by break. So costCoins always ends
            // each slot holding the total so far, and a later short slot replaces it only until
            // this line runs again.
            costCoins = (int)cost;
        }

        

        // Uses the same grid as the affordable-cost display, but count here is the number of short
        // slots. A cost the stock fully covers leaves count at 0 and moves nothing, and counts
        // above 8 also match no case.
        switch (count)
        {
            case 1:
                // A single short icon is centred vertically at y -0.315, halfway between the two
                // rows.
                obj[0].transform.localPosition = new Vector3(-0.34f, -0.315f, 0.0f);
                break;
            case 2:
                // Two short icons stack in the centre column.
                obj[0].transform.localPosition = new Vector3(-0.34f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                break;
            case 3:
                obj[0].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                // The lone bottom icon sits at -0.34, half a column from each top icon, so it is
                // centred under them.
                obj[2].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                break;
            case 4:
                // Four icons form a 2 by 2 block.
                obj[0].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(-1.04f, -0.63f, 0.0f);
                obj[3].transform.localPosition = new Vector3(0.36f, -0.63f, 0.0f);
                break;
            case 5:
                obj[0].transform.localPosition = new Vector3(-1.74f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-0.34f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(1.06f, 0.0f, 0.0f);

                // The bottom pair is offset by 0.7 so it sits centred under the top three.
                obj[3].transform.localPosition = new Vector3(-1.04f, -0.63f, 0.0f);
                obj[4].transform.localPosition = new Vector3(0.36f, -0.63f, 0.0f);
                break;
            case 6:
                // Six icons form two aligned rows of three.
                obj[0].transform.localPosition = new Vector3(-1.74f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-0.34f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(1.06f, 0.0f, 0.0f);

                obj[3].transform.localPosition = new Vector3(-1.74f, -0.63f, 0.0f);
                obj[4].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                obj[5].transform.localPosition = new Vector3(1.06f, -0.63f, 0.0f);
                break;
            case 7:
                // Seven icons: four on top, and three below at the three-column positions.
                obj[0].transform.localPosition = new Vector3(-2.44f, 0.0f, 0.0f);
                obj[1].transform.localPosition = new Vector3(-1.04f, 0.0f, 0.0f);
                obj[2].transform.localPosition = new Vector3(0.36f, 0.0f, 0.0f);
                obj[3].transform.localPosition = new Vector3(1.76f, 0.0f, 0.0f);

                obj[4].transform.localPosition = new Vector3(-1.74f, -0.63f, 0.0f);
                obj[5].transform.localPosition = new Vector3(-0.34f, -0.63f, 0.0f);
                obj[6].transform.localPosition = new Vector3(1.06f, -0.63f, 0.0f);
                break;
            case 8:
                // Eight icons fill two aligned rows of four.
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
