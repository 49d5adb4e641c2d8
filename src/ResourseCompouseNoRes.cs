/*
 * Works out how many coins cover the resources whose required amounts exceed the player's stock,
 * and lays out icons for those resources. CompouseNoRes reads twelve required amounts by index,
 * matched in order to the DATA fields resLog, resLumber, resStone, resBlock, resClay, resClayware,
 * resMetal, resGold, resDiamond, resRing, resFood and resCoins. It fills newResourse with the
 * stock left after spending. For each resource that runs short, it shows the icon, writes the
 * shortfall into the label and adds the shortfall times a per-index rate to a coin total, which
 * ends up in costCoins. The icons it shows are collected in index order and placed on a two-row
 * grid chosen by how many there are.
 */
using UnityEngine;

/// <summary>
/// Each icon GameObject pairs with the TextMesh of the same suffix and the DATA field checked at
/// the same index; costCoins and newResourse are the results left on the component after
/// CompouseNoRes returns.
/// </summary>
public class ResourseCompouseNoRes : MonoBehaviour {

    /// <summary>
    /// Icons for indexes 0 to 11; CompouseNoRes switches each one on or off, and the layout step at
    /// the end moves the ones that are shown.
    /// </summary>
    public GameObject objWood;
    public GameObject objDosk;
    public GameObject objSton;
    public GameObject objBloc;
    public GameObject objGlin;
    public GameObject objPosu;
    public GameObject objMeta;
    public GameObject objGold;
    public GameObject objDiam;
    public GameObject objRing;
    public GameObject objEat;
    public GameObject objCoin;

    /// <summary>
    /// Labels for the same indexes; one is written only when its resource runs short, so a label
    /// whose icon is hidden keeps its old text.
    /// </summary>
    public TextMesh resWood;
    public TextMesh resDosk;
    public TextMesh resSton;
    public TextMesh resBloc;
    public TextMesh resGlin;
    public TextMesh resPosu;
    public TextMesh resMeta;
    public TextMesh resGold;
    public TextMesh resDiam;
    public TextMesh resRing;
    public TextMesh resEat;
    public TextMesh resCoin;

    /// <summary>
    /// Used two ways inside CompouseNoRes: first as scratch for one resource's shortfall, then
    /// overwritten after every loop pass with the truncated running total, so after the call it
    /// holds the total coin cost, not a single shortfall.
    /// </summary>
    public int costCoins;
    /// <summary>
    /// Stock left per index: the full DATA value when nothing is required, zero when the
    /// requirement exceeds it, the difference otherwise. The method writes all twelve slots on
    /// every call.
    /// </summary>
    public int[] newResourse = new int[12];

    /// <summary>
    /// massiveRes must hold at least 12 entries, read by index 0 to 11; a shorter array throws
    /// IndexOutOfRangeException. DATA fields are only read here.
    /// </summary>
    public void CompouseNoRes(int[] massiveRes) {
        // Float so fractional rates such as 0.7 add up before truncation; being local, it starts
        // from zero on each call.
        float value = 0;
        // Shown icons packed from slot 0 in index order; only the first countArray slots are
        // filled.
        GameObject[] objArray = new GameObject[12];
        // Number of short resources, at most 12; it is both the next free slot in objArray and the
        // selector for the layout.
        byte countArray = 0;
        // Each pass handles one index through the switch; a break inside a case leaves only the
        // switch, so the loop goes on and the total update after the switch still runs.
        for(int i = 0; i < 12; i++) {
            switch(i) {
                case 0:
                // A zero requirement hides the icon and leaves the full stock in newResourse.
                if(massiveRes[0] == 0) {
                    objWood.SetActive(false);
                      newResourse[0] = DATA.resLog;
                } else {
                        objWood.SetActive(true);
                        // Strictly greater: a requirement equal to the stock goes to the else
                        // branch, spends it all and leaves 0 with no cost.
                        if(massiveRes[0] > DATA.resLog)
                        {
                            //массовое действие(преобразуется колличество массово и останется 0)
                            costCoins = massiveRes[0] - DATA.resLog;
                            // The whole stock is used and the rest is paid in coins; for example a
                            // requirement of 25 against resLog 15 gives a shortfall of 10 and
                            // leaves 0.
                            newResourse[0] = 0;
                        } 
                        else 
                        {
                            // Enough stock: the icon shown just above is hidden again, and the
                            // break skips the label, the cost and the layout registration for this
                            // index.
                            objWood.SetActive(false);
                            newResourse[0] = DATA.resLog - massiveRes[0];
                            break;
                        }
                      
                        // Shows the missing count, not the requirement.
                        resWood.text = "" + costCoins;
                        // Continuing the example, a shortfall of 10 at 0.7 adds 7.0 to value.
                        value += costCoins * 0.7f;
                        // The icon's grid position comes from this order: its rank among short
                        // resources by index.
                        objArray[countArray] = objWood;
                        countArray++;
                }
                break;
                case 1:
                if(massiveRes[1] == 0) {
                    objDosk.SetActive(false);
                    newResourse[1] = DATA.resLumber;
                } else {
                        objDosk.SetActive(true);
                        if(massiveRes[1] > DATA.resLumber)
                        {
                            //массовое действие
                            costCoins = massiveRes[1] - DATA.resLumber;
                            newResourse[1] = 0;
                        } 
                        else 
                        {
                            objDosk.SetActive(false);
                            newResourse[1] = DATA.resLumber - massiveRes[1];
                            break;
                        }
                       
                        resDosk.text = "" + costCoins;
                        // Example: a shortfall of 2 at index 1 adds 12.6, so with the 7.0 above
                        // value becomes 19.6.
                        value += costCoins * 6.3f;
                        objArray[countArray] = objDosk;
                        countArray++;
                }
                break;
                case 2:
                if(massiveRes[2] == 0) {
                    objSton.SetActive(false);
                    newResourse[2] = DATA.resStone;
                } else {
                        objSton.SetActive(true);
                        if(massiveRes[2] > DATA.resStone)
                        {
                            //массовое действие
                            costCoins = massiveRes[2] - DATA.resStone;
                            newResourse[2] = 0;
                        } 
                        else 
                        {
                            objSton.SetActive(false);
                            newResourse[2] = DATA.resStone - massiveRes[2];
                            break;
                        }
                       
                        resSton.text = "" + costCoins;
                        value += costCoins * 0.7f;
                        objArray[countArray] = objSton;
                        countArray++;
                }
                break;
                case 3:
                if(massiveRes[3] == 0) {
                    objBloc.SetActive(false);
                    newResourse[3] = DATA.resBlock;
                } else {
                        objBloc.SetActive(true);
                        if(massiveRes[3] > DATA.resBlock)
                        {
                            //массовое действие
                            costCoins = massiveRes[3] - DATA.resBlock;
                            newResourse[3] = 0;
                        } 
                        else 
                        {
                            objBloc.SetActive(false);
                            newResourse[3] = DATA.resBlock - massiveRes[3];
                            break;
                        }
                       
                        resBloc.text = "" + costCoins;
                        // Each case multiplies by its own inline constant, so changing one rate
                        // means editing only that case.
                        value += costCoins * 11.2f;
                        objArray[countArray] = objBloc;
                        countArray++;
                }
                break;
                case 4:
                if(massiveRes[4] == 0) {
                    objGlin.SetActive(false);
                    newResourse[4] = DATA.resClay;
                } else {
                        objGlin.SetActive(true);
                        if(massiveRes[4] > DATA.resClay)
                        {
                            //массовое действие
                            costCoins = massiveRes[4] - DATA.resClay;
                            newResourse[4] = 0;
                        } 
                        else 
                        {
                            objGlin.SetActive(false);
                            newResourse[4] = DATA.resClay - massiveRes[4];
                            break;
                        }
                       
                        resGlin.text = "" + costCoins;
                        value += costCoins * 0.7f;
                        objArray[countArray] = objGlin;
                        countArray++;
                }
                break;
                case 5:
                if(massiveRes[5] == 0) {
                    objPosu.SetActive(false);
                    newResourse[5] = DATA.resClayware;
                } else {
                        objPosu.SetActive(true);
                        if(massiveRes[5] > DATA.resClayware)
                        {
                            //массовое действие
                            costCoins = massiveRes[5] - DATA.resClayware;
                            newResourse[5] = 0;
                        } 
                        else 
                        {
                            objPosu.SetActive(false);
                            newResourse[5] = DATA.resClayware - massiveRes[5];
                            break;
                        }
                       
                        resPosu.text = "" + costCoins;
                        value += costCoins * 25.2f;
                        objArray[countArray] = objPosu;
                        countArray++;
                }
                break;
                case 6:
                if(massiveRes[6] == 0) {
                    objMeta.SetActive(false);
                    newResourse[6] = DATA.resMetal;
                } else {
                        objMeta.SetActive(true);
                        if(massiveRes[6] > DATA.resMetal)
                        {
                            //массовое действие
                            costCoins = massiveRes[6] - DATA.resMetal;
                            newResourse[6] = 0;
                        } 
                        else 
                        {
                            objMeta.SetActive(false);
                            newResourse[6] = DATA.resMetal - massiveRes[6];
                            break;
                        }
                       
                        resMeta.text = "" + costCoins;
                        value += costCoins * 100.8f;
                        objArray[countArray] = objMeta;
                        countArray++;
                }
                break;
                case 7:
                if(massiveRes[7] == 0) {
                    objGold.SetActive(false);
                    newResourse[7] = DATA.resGold;
                } else {
                        objGold.SetActive(true);
                        if(massiveRes[7] > DATA.resGold)
                        {
                            //массовое действие
                            costCoins = massiveRes[7] - DATA.resGold;
                            newResourse[7] = 0;
                        } 
                        else 
                        {
                            objGold.SetActive(false);
                            newResourse[7] = DATA.resGold - massiveRes[7];
                            break;
                        }
                       
                        resGold.text = "" + costCoins;
                        value += costCoins * 157.5f;
                        objArray[countArray] = objGold;
                        countArray++;
                }
                break;
                case 8:
                if(massiveRes[8] == 0) {
                    objDiam.SetActive(false);
                    newResourse[8] = DATA.resDiamond;
                } else {
                        objDiam.SetActive(true);
                        if(massiveRes[8] > DATA.resDiamond)
                        {
                            //массовое действие
                            costCoins = massiveRes[8] - DATA.resDiamond;
                            newResourse[8] = 0;
                        } 
                        else 
                        {
                            objDiam.SetActive(false);
                            newResourse[8] = DATA.resDiamond - massiveRes[8];
                            break;
                        }
                       
                        resDiam.text = "" + costCoins;
                        value += costCoins * 70f;
                        objArray[countArray] = objDiam;
                        countArray++;
                }
                break;
                case 9:
                if(massiveRes[9] == 0) {
                    objRing.SetActive(false);
                    newResourse[9] = DATA.resRing;
                } else {
                        objRing.SetActive(true);
                        if(massiveRes[9] > DATA.resRing)
                        {
                            //массовое действие
                            costCoins = massiveRes[9] - DATA.resRing;
                            newResourse[9] = 0;
                        } 
                        else 
                        {
                            objRing.SetActive(false);
                            newResourse[9] = DATA.resRing - massiveRes[9];
                            break;
                        }
                       
                        resRing.text = "" + costCoins;
                        value += costCoins * 403.2f;
                        objArray[countArray] = objRing;
                        countArray++;
                }
                break;
                case 10:
                if(massiveRes[10] == 0) {
                    objEat.SetActive(false);
                    newResourse[10] = DATA.resFood;
                } else {
                        objEat.SetActive(true);
                        if(massiveRes[10] > DATA.resFood)
                        {
                            //массовое действие
                            costCoins = massiveRes[10] - DATA.resFood;
                            newResourse[10] = 0;
                        } 
                        else 
                        {
                            objEat.SetActive(false);
                            newResourse[10] = DATA.resFood - massiveRes[10];
                            break;
                        }
                       
                        resEat.text = "" + costCoins;
                        value += costCoins * 0.7f;
                        objArray[countArray] = objEat;
                        countArray++;
                }
                break;
                case 11:
                if(massiveRes[11] == 0) {
                    objCoin.SetActive(false);
                    newResourse[11] = DATA.resCoins;
                } else {
                        objCoin.SetActive(true);
                        if(massiveRes[11] > DATA.resCoins)
                        {
                            costCoins = massiveRes[11] - DATA.resCoins;
                            newResourse[11] = 0;
                        } 
                        else 
                        {
                            objCoin.SetActive(false);
                            newResourse[11] = DATA.resCoins - massiveRes[11];
                            break;
                        }
                       
                        resCoin.text = "" + costCoins;
                        // Coins use the same path at rate 1: a coin requirement above
                        // DATA.resCoins adds its shortfall directly to the total.
                        value += costCoins;
                        objArray[countArray] = objCoin;
                        countArray++;
                }
                break;
            }
            // Runs after every pass and truncates toward zero, replacing the scratch shortfall; in
            // the example 19.6 becomes 19. With no shortfall at all, costCoins ends as 0.
            costCoins = (int)value;

            
        }
        //тут устанавливается картинка
        switch (countArray) {
            // The grid uses columns 1.4 apart and rows at y 0 and -0.63, centred on x -0.34; a
            // single icon sits at y -0.315, halfway between the rows.
            case 1:
                objArray[0].transform.localPosition = new Vector3(-0.34f, -0.315f, 0);

                break;
            // Two icons stack in the centre column.
            case 2:
                objArray[0].transform.localPosition = new Vector3(-0.34f, 0, 0);
                objArray[1].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);

                break;
            // Odd counts put the extra icon in the top row: 3 gives two over one, 5 gives three
            // over two and 7 gives four over three, with the shorter row shifted half a column
            // (0.7) to stay centred.
            case 3:
                objArray[0].transform.localPosition = new Vector3(-1.04f, 0, 0);
                objArray[1].transform.localPosition = new Vector3(0.36f, 0, 0);
                objArray[2].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);

                break;
            // Even counts split into equal rows: two by two here, three by three for 6 and four by
            // four for 8.
            case 4:
                objArray[0].transform.localPosition = new Vector3(-1.04f, 0, 0);
                objArray[1].transform.localPosition = new Vector3(0.36f, 0, 0);
                objArray[2].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                objArray[3].transform.localPosition = new Vector3(0.36f, -0.63f, 0);

                break;
            case 5:
                objArray[0].transform.localPosition = new Vector3(-1.74f, 0f, 0);
                objArray[1].transform.localPosition = new Vector3(-0.34f, 0f, 0);
                objArray[2].transform.localPosition = new Vector3(1.06f, 0f, 0);
                objArray[3].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                objArray[4].transform.localPosition = new Vector3(0.36f, -0.63f, 0);

                break;
            case 6:
                objArray[0].transform.localPosition = new Vector3(-1.74f, 0f, 0);
                objArray[1].transform.localPosition = new Vector3(-0.34f, 0f, 0);
                objArray[2].transform.localPosition = new Vector3(1.06f, 0f, 0);
                objArray[3].transform.localPosition = new Vector3(-1.74f, -0.63f, 0);
                objArray[4].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                objArray[5].transform.localPosition = new Vector3(1.06f, -0.63f, 0);

                break;
            case 7:
                objArray[0].transform.localPosition = new Vector3(-2.44f, 0f, 0);
                objArray[1].transform.localPosition = new Vector3(-1.04f, 0f, 0);
                objArray[2].transform.localPosition = new Vector3(0.36f, 0f, 0);
                objArray[3].transform.localPosition = new Vector3(1.76f, 0f, 0);
                objArray[4].transform.localPosition = new Vector3(-1.74f, -0.63f, 0);
                objArray[5].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                objArray[6].transform.localPosition = new Vector3(1.06f, -0.63f, 0);

                break;
            case 8:
                objArray[0].transform.localPosition = new Vector3(-2.44f, 0f, 0);
                objArray[1].transform.localPosition = new Vector3(-1.04f, 0f, 0);
                objArray[2].transform.localPosition = new Vector3(0.36f, 0f, 0);
                objArray[3].transform.localPosition = new Vector3(1.76f, 0f, 0);
                objArray[4].transform.localPosition = new Vector3(-2.44f, -0.63f, 0);
                objArray[5].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                objArray[6].transform.localPosition = new Vector3(0.36f, -0.63f, 0);
                objArray[7].transform.localPosition = new Vector3(1.76f, -0.63f, 0);

                break;
            // A count of 0, or of 9 to 12, matches no case, so the icons keep whatever positions
            // they had before.
            default:
                break;
        }
	}
}
