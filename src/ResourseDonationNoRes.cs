/*
 * Compares a 16-entry array of required resource amounts against the player's stock in DATA and
 * shows an icon with a count only for the resources whose stock falls short. For each resource it
 * also writes into newResourse what would remain in stock after paying the requirement, or zero
 * when there is a shortfall. The shortfalls are summed into costCoins. When one to eight icons
 * stay visible, they are then arranged in a one- or two-row grid. Each case touches the matching
 * GameObject and TextMesh field directly, so all of those fields have to be assigned.
 */
using UnityEngine;
public class ResourseDonationNoRes : MonoBehaviour
{

    /// <summary>
    /// Icon objects, one per resource slot in the index order used by CompouseNoRes, from 0 for
    /// wood to 15 for rings; each is left active only when that resource is short.
    /// </summary>
    public GameObject objWood;		        // древесина
    public GameObject objDosk;		        // доски
    public GameObject objSton;		        // камни
    public GameObject objBloc;		        // блоки
    public GameObject objFood;		        // еда
    public GameObject objGlin;		        // глина
    public GameObject objPosu;		        // посуда
    public GameObject objRudaIron;		// железная руда
    public GameObject objRudaGold;		// золотая руда
    public GameObject objUgol;		        // уголь
    public GameObject objIron;		        // железо
    public GameObject objGold;		        // золото
    public GameObject objZern;		        // зерно
    public GameObject objMuka;		        // мука
    public GameObject objDiam;		        // алмазы
    public GameObject objRing;                          // кольца

    /// <summary>
    /// Labels for the matching icons; each one receives its resource's shortfall as a plain number.
    /// </summary>
    public TextMesh resWood;				//древесина	
    public TextMesh resDosk;                              //доски
    public TextMesh resSton;                              //камень
    public TextMesh resBloc;                              //блоки
    public TextMesh resFood;                              //еда
    public TextMesh resGlin;                              //глина
    public TextMesh resPosu;                              //посуда	
    public TextMesh resRudaIron;                          //железная руда
    public TextMesh resRudaGold;                          //золотая руда	
    public TextMesh resUgol;                              //уголь
    public TextMesh resIron;                              //металл	
    public TextMesh resGold;                              //золото
    public TextMesh resZern;                              //зерно
    public TextMesh resMuka;                              //мука	
    public TextMesh resDiam;                              //алмаз
    public TextMesh resRing;                              //кольца
    /// <summary>
    /// Reused inside CompouseNoRes: within a case it holds one resource's shortfall, and after
    /// every loop pass it is overwritten with the running total, so once the method returns it
    /// holds the summed shortfall of all resources.
    /// </summary>
    public int costCoins;                             //стоимость монет
    /// <summary>
    /// Filled by CompouseNoRes for all 16 slots: the full stock when nothing is required, stock
    /// minus requirement when there is enough, and 0 when there is a shortfall.
    /// </summary>
    public int[] newResourse = new int[16];

    //Во время улучшения предметов, эта функция показывает какие ресурсы ещё надо "набрать" к требуемому количеству ресурсов
    public void CompouseNoRes(int[] massiveRes)
    {
        // massiveRes is read at indices 0 to 15, so it needs at least 16 entries. countRec counts
        // the short, visible icons and doubles as the next free slot in res. sumEmpire collects
        // the shortfalls before they are copied back into costCoins.
        int countRec = 0;
        GameObject[] res = new GameObject[16];
        float sumEmpire = 0;
        // Each pass handles exactly one resource slot; the switch on i only chooses which icon,
        // label and DATA stock field belong to that slot.
        for (int i = 0; i < 16; i++)
        {
            switch (i)
            {
                //если ресурса требуется ноль штук - то не показывать его и взять самое большое значение ресурса 
                case 0: if (massiveRes[0] == 0) { objWood.SetActive(false); newResourse[0] = DATA.resLog; }
                else
                {
                    // The icon is shown first and hidden again just below if the stock already
                    // covers the requirement.
                    objWood.SetActive(true);
                    // Worked case: 10 wood required with 4 in stock gives costCoins 6 and stores 0
                    // in newResourse[0]; with 12 in stock the else branch hides the icon and
                    // stores 2.
                    if (massiveRes[0] > DATA.resLog) { costCoins = massiveRes[0] - DATA.resLog; newResourse[0] = 0; }
                    else { objWood.SetActive(false); newResourse[0] = DATA.resLog - massiveRes[0]; break; }
                    // Reached only on a shortfall, because the break in the else branch above
                    // leaves the switch first. The label shows this resource's shortfall, the same
                    // value is added to the total, and the icon takes the next slot in res for the
                    // layout below.
                    resWood.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objWood; countRec++; break;
                }; break;

                // Boards follow the same three-way rule against DATA.resLumber: nothing required
                // hides the icon and keeps the full stock, enough stock hides it and stores the
                // remainder, and a shortfall shows it with the missing amount.
                case 1: if (massiveRes[1] == 0) { objDosk.SetActive(false); newResourse[1] = DATA.resLumber; }
                else
                {
                    objDosk.SetActive(true);
                    if (massiveRes[1] > DATA.resLumber) { costCoins = massiveRes[1] - DATA.resLumber; newResourse[1] = 0; }
                    else { objDosk.SetActive(false); newResourse[1] = DATA.resLumber - massiveRes[1]; break; }
                    resDosk.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objDosk; countRec++; break;
                }; break;

                // Slot 2, stone, is measured against DATA.resStone.
                case 2: if (massiveRes[2] == 0) { objSton.SetActive(false); newResourse[2] = DATA.resStone; }
                else
                {
                    objSton.SetActive(true);
                    if (massiveRes[2] > DATA.resStone) { costCoins = massiveRes[2] - DATA.resStone; newResourse[2] = 0; }
                    else { objSton.SetActive(false); newResourse[2] = DATA.resStone - massiveRes[2]; break; }
                    resSton.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objSton; countRec++; break;
                }; break;

                // Slot 3, blocks, is measured against DATA.resBlock.
                case 3: if (massiveRes[3] == 0) { objBloc.SetActive(false); newResourse[3] = DATA.resBlock; }
                else
                {
                    objBloc.SetActive(true);
                    if (massiveRes[3] > DATA.resBlock) { costCoins = massiveRes[3] - DATA.resBlock; newResourse[3] = 0; }
                    else { objBloc.SetActive(false); newResourse[3] = DATA.resBlock - massiveRes[3]; break; }
                    resBloc.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objBloc; countRec++; break;
                }; break;

                // Slot 4, food, uses DATA.resFood. For example, 3 required with 3 in stock is not
                // a shortfall because the test is strictly greater, so the icon hides and
                // newResourse[4] becomes 0.
                case 4: if (massiveRes[4] == 0) { objFood.SetActive(false); newResourse[4] = DATA.resFood; }
                else
                {
                    objFood.SetActive(true);
                    if (massiveRes[4] > DATA.resFood) { costCoins = massiveRes[4] - DATA.resFood; newResourse[4] = 0; }
                    else { objFood.SetActive(false); newResourse[4] = DATA.resFood - massiveRes[4]; break; }
                    resFood.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objFood; countRec++; break;
                }; break;

                // Slot 5, clay, is measured against DATA.resClay.
                case 5: if (massiveRes[5] == 0) { objGlin.SetActive(false); newResourse[5] = DATA.resClay; }
                else
                {
                    objGlin.SetActive(true);
                    if (massiveRes[5] > DATA.resClay) { costCoins = massiveRes[5] - DATA.resClay; newResourse[5] = 0; }
                    else { objGlin.SetActive(false); newResourse[5] = DATA.resClay - massiveRes[5]; break; }
                    resGlin.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objGlin; countRec++; break;
                }; break;

                // Slot 6, clayware, is measured against DATA.resClayware.
                case 6: if (massiveRes[6] == 0) { objPosu.SetActive(false); newResourse[6] = DATA.resClayware; }
                else
                {
                    objPosu.SetActive(true);
                    if (massiveRes[6] > DATA.resClayware) { costCoins = massiveRes[6] - DATA.resClayware; newResourse[6] = 0; }
                    else { objPosu.SetActive(false); newResourse[6] = DATA.resClayware - massiveRes[6]; break; }
                    resPosu.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objPosu; countRec++; break;
                }; break;

                // Slot 7 is iron ore against DATA.resMetalOre, while slot 10 below is metal
                // against DATA.resMetal; the two are kept apart.
                case 7: if (massiveRes[7] == 0) { objRudaIron.SetActive(false); newResourse[7] = DATA.resMetalOre; }
                else
                {
                    objRudaIron.SetActive(true);
                    if (massiveRes[7] > DATA.resMetalOre) { costCoins = massiveRes[7] - DATA.resMetalOre; newResourse[7] = 0; }
                    else { objRudaIron.SetActive(false); newResourse[7] = DATA.resMetalOre - massiveRes[7]; break; }
                    resRudaIron.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objRudaIron; countRec++; break;
                }; break;

                // Slot 8, gold ore, is measured against DATA.resGoldOre, separately from gold bars
                // in slot 11.
                case 8: if (massiveRes[8] == 0) { objRudaGold.SetActive(false); newResourse[8] = DATA.resGoldOre; }
                else
                {
                    objRudaGold.SetActive(true);
                    if (massiveRes[8] > DATA.resGoldOre) { costCoins = massiveRes[8] - DATA.resGoldOre; newResourse[8] = 0; }
                    else { objRudaGold.SetActive(false); newResourse[8] = DATA.resGoldOre - massiveRes[8]; break; }
                    resRudaGold.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objRudaGold; countRec++; break;
                }; break;

                // Slot 9, coal, is measured against DATA.resCoal.
                case 9: if (massiveRes[9] == 0) { objUgol.SetActive(false); newResourse[9] = DATA.resCoal; }
                else
                {
                    objUgol.SetActive(true);
                    if (massiveRes[9] > DATA.resCoal) { costCoins = massiveRes[9] - DATA.resCoal; newResourse[9] = 0; }
                    else { objUgol.SetActive(false); newResourse[9] = DATA.resCoal - massiveRes[9]; break; }
                    resUgol.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objUgol; countRec++; break;
                }; break;

                case 10: if (massiveRes[10] == 0) { objIron.SetActive(false); newResourse[10] = DATA.resMetal; }
                else
                {
                    objIron.SetActive(true);
                    if (massiveRes[10] > DATA.resMetal) { costCoins = massiveRes[10] - DATA.resMetal; newResourse[10] = 0; }
                    else { objIron.SetActive(false); newResourse[10] = DATA.resMetal - massiveRes[10]; break; }
                    resIron.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objIron; countRec++; break;
                }; break;

                // Slot 11, gold, is measured against DATA.resGold.
                case 11: if (massiveRes[11] == 0) { objGold.SetActive(false); newResourse[11] = DATA.resGold; }
                else
                {
                    objGold.SetActive(true);
                    if (massiveRes[11] > DATA.resGold) { costCoins = massiveRes[11] - DATA.resGold; newResourse[11] = 0; }
                    else { objGold.SetActive(false); newResourse[11] = DATA.resGold - massiveRes[11]; break; }
                    resGold.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objGold; countRec++; break;
                }; break;

                // Slot 12, grain, is measured against DATA.resGrain.
                case 12: if (massiveRes[12] == 0) { objZern.SetActive(false); newResourse[12] = DATA.resGrain; }
                else
                {
                    objZern.SetActive(true);
                    if (massiveRes[12] > DATA.resGrain) { costCoins = massiveRes[12] - DATA.resGrain; newResourse[12] = 0; }
                    else { objZern.SetActive(false); newResourse[12] = DATA.resGrain - massiveRes[12]; break; }
                    resZern.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objZern; countRec++; break;
                }; break;

                // Slot 13, flour, is measured against DATA.resFlour.
                case 13: if (massiveRes[13] == 0) { objMuka.SetActive(false); newResourse[13] = DATA.resFlour; }
                else
                {
                    objMuka.SetActive(true);
                    if (massiveRes[13] > DATA.resFlour) { costCoins = massiveRes[13] - DATA.resFlour; newResourse[13] = 0; }
                    else { objMuka.SetActive(false); newResourse[13] = DATA.resFlour - massiveRes[13]; break; }
                    resMuka.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objMuka; countRec++; break;
                }; break;

                // Slot 14, diamonds, is measured against DATA.resDiamond.
                case 14: if (massiveRes[14] == 0) { objDiam.SetActive(false); newResourse[14] = DATA.resDiamond; }
                else
                {
                    objDiam.SetActive(true);
                    if (massiveRes[14] > DATA.resDiamond) { costCoins = massiveRes[14] - DATA.resDiamond; newResourse[14] = 0; }
                    else { objDiam.SetActive(false); newResourse[14] = DATA.resDiamond - massiveRes[14]; break; }
                    resDiam.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objDiam; countRec++; break;
                }; break;

                // Slot 15, rings, is the last slot and is measured against DATA.resRing; the loop
                // ends after it.
                case 15: if (massiveRes[15] == 0) { objRing.SetActive(false); newResourse[15] = DATA.resRing; }
                else
                {
                    objRing.SetActive(true);
                    if (massiveRes[15] > DATA.resRing) { costCoins = massiveRes[15] - DATA.resRing; newResourse[15] = 0; }
                    else { objRing.SetActive(false); newResourse[15] = DATA.resRing - massiveRes[15]; break; }
                    resRing.text = string.Empty + costCoins; sumEmpire = sumEmpire + (costCoins * 1f); res[countRec] = objRing; countRec++; break;
                }; break;
            }


            // This runs after every slot, so costCoins is overwritten with the running total. With
            // shortfalls of 6 wood and 2 stone, it ends as 8. The cast drops any fraction, which
            // changes nothing here because only whole numbers are added.
            costCoins = (int)sumEmpire;
        }

        // Lays out the visible icons in res in the order their slots were found. The rows sit at y
        // 0 and y -0.63, and the columns are 1.4 apart, centred around x -0.34. No case matches 0
        // or more than 8, so icons in those cases keep their current positions.
        switch (countRec)
        {
            // A single icon sits at y -0.315, halfway between the two row heights, so it is
            // centred vertically.
            case 1: res[0].transform.localPosition = new Vector3(-0.34f, -0.315f, 0); break;
            // Two icons are stacked in the centre column, one per row.
            case 2: res[0].transform.localPosition = new Vector3(-0.34f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(-0.34f, -0.63f, 0); break;
            // Three icons: two on top at x -1.04 and 0.36, which lie 0.7 either side of -0.34, and
            // the third alone underneath in the centre.
            case 3: res[0].transform.localPosition = new Vector3(-1.04f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(0.36f, 0.0f, 0);
                res[2].transform.localPosition = new Vector3(-0.34f, -0.63f, 0); break;
            // Four icons form a two-by-two block using the same two columns as the top row of the
            // three-icon case.
            case 4: res[0].transform.localPosition = new Vector3(-1.04f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(0.36f, 0.0f, 0);
                res[2].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                res[3].transform.localPosition = new Vector3(0.36f, -0.63f, 0); break;
            // Five icons split three over two; the top row is centred on -0.34 with 1.4 spacing,
            // and the lower row reuses the two-column offsets.
            case 5: res[0].transform.localPosition = new Vector3(-1.74f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(-0.34f, 0.0f, 0);
                res[2].transform.localPosition = new Vector3(1.06f, 0.0f, 0);
                res[3].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                res[4].transform.localPosition = new Vector3(0.36f, -0.63f, 0); break;
            // Six icons fill two rows of three at x -1.74, -0.34 and 1.06.
            case 6: res[0].transform.localPosition = new Vector3(-1.74f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(-0.34f, 0.0f, 0);
                res[2].transform.localPosition = new Vector3(1.06f, 0.0f, 0);
                res[3].transform.localPosition = new Vector3(-1.74f, -0.63f, 0);
                res[4].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                res[5].transform.localPosition = new Vector3(1.06f, -0.63f, 0); break;
            // Seven icons: four on top from -2.44 to 1.76, whose midpoint is -0.34, and three
            // below in the same columns as the six-icon rows.
            case 7: res[0].transform.localPosition = new Vector3(-2.44f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(-1.04f, 0.0f, 0);
                res[2].transform.localPosition = new Vector3(0.36f, 0.0f, 0);
                res[3].transform.localPosition = new Vector3(1.76f, 0.0f, 0);
                res[4].transform.localPosition = new Vector3(-1.74f, -0.63f, 0);
                res[5].transform.localPosition = new Vector3(-0.34f, -0.63f, 0);
                res[6].transform.localPosition = new Vector3(1.06f, -0.63f, 0); break;
            // Eight icons fill two full rows of four, the widest arrangement handled.
            case 8: res[0].transform.localPosition = new Vector3(-2.44f, 0.0f, 0);
                res[1].transform.localPosition = new Vector3(-1.04f, 0.0f, 0);
                res[2].transform.localPosition = new Vector3(0.36f, 0.0f, 0);
                res[3].transform.localPosition = new Vector3(1.76f, 0.0f, 0);
                res[4].transform.localPosition = new Vector3(-2.44f, -0.63f, 0);
                res[5].transform.localPosition = new Vector3(-1.04f, -0.63f, 0);
                res[6].transform.localPosition = new Vector3(0.36f, -0.63f, 0);
                res[7].transform.localPosition = new Vector3(1.76f, -0.63f, 0); break;
        }
    }
}
