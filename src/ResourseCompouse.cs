/*
 * Shows the cost of an upgrade as a grid of resource icons and checks that cost against the stock
 * held in DATA. Compouse takes a 12-element cost array with one fixed index per resource kind and
 * shows only the nonzero entries with their amounts. An amount that exceeds its stock turns red
 * and clears accessUpgrade, and newResourse records the stock that would remain. The visible icons
 * are collected in index order, then laid out in one or two rows according to their count.
 */
using UnityEngine;

public class ResourseCompouse : MonoBehaviour {
	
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
	/// Result of the last Compouse call: true when every nonzero cost fits within the matching DATA
	/// stock.
	/// </summary>
	public bool accessUpgrade;
	
	/// <summary>
	/// Stock left after paying the cost, one slot per resource index: the DATA value minus the cost
	/// when it is affordable, or the full DATA value when the cost is 0. An entry whose cost
	/// exceeds its stock is not written by Compouse, so it keeps whatever it held before.
	/// </summary>
	public int[] newResourse = new int[12];
	
	/// <summary>
	/// massiveRes must have at least 12 elements, or indexing throws. The index order is log,
	/// lumber, stone, block, clay, clayware, metal, gold, diamond, ring, food and coins, matching
	/// the DATA fields each case compares against.
	/// </summary>
	public void Compouse(int[] massiveRes){
		
		// Packed list of the icons to show, filled front to back in index order. numbObjProper is
		// both the count and the next free slot; with twelve kinds it tops out at 12, so a byte
		// holds it.
		GameObject[] massiveObj = new GameObject[12];
		byte numbObjProper = 0;
		// Решаем, виден ли ресурс
		accessUpgrade = true;
		// The switch on i runs each of the twelve cases once, in order 0..11. Every case repeats
		// the same steps for its own object, label and DATA field, so a change to one branch
		// usually belongs in all twelve.
		for (int i = 0; i < 12; i++) {
			switch (i) {
			case 0:
				// A zero cost hides the icon and carries the whole stock into newResourse; any
				// nonzero cost shows the icon with its amount.
				if(massiveRes[0] != 0){
					objWood.SetActive (true);
					resWood.text = "" + massiveRes[0];
						
					// Only a strictly greater cost fails. A cost of 5 against DATA.resLog 5 is
					// affordable and gives newResourse[0] = 0, while a cost of 6 turns the label
					// red.
					if(massiveRes[0] > DATA.resLog){
						// Red marks a cost the current stock cannot cover.
						resWood.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
						}
					else{
						 // Normal label tint for an affordable cost.
						 resWood.color = new Color(1f, 0.89f, 0.58f, 1f);
						 newResourse[0] = DATA.resLog - massiveRes[0];
						}
					// Both affordable and unaffordable entries join the layout list, so red items
					// still take a place in the grid.
					massiveObj[numbObjProper] = objWood;
					numbObjProper++;
				}
				else{
					// A hidden icon is not added to massiveObj, so it takes no grid position.
					objWood.SetActive (false);
					newResourse[0] = DATA.resLog;
				}
				break;
			case 1:
				if(massiveRes[1] != 0){
					objDosk.SetActive (true);
					resDosk.text = "" + massiveRes[1];
					
					if(massiveRes[1] > DATA.resLumber){
						resDosk.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resDosk.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[1] = DATA.resLumber - massiveRes[1];
					}
					massiveObj[numbObjProper] = objDosk;
					numbObjProper++;
				}
				else{
					objDosk.SetActive (false);
					newResourse[1] = DATA.resLumber;
				}
				break;
			case 2:
				if(massiveRes[2] != 0){
					objSton.SetActive (true);
					resSton.text = "" + massiveRes[2];
					
					if(massiveRes[2] > DATA.resStone){
						resSton.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resSton.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[2] = DATA.resStone - massiveRes[2];
					}
					massiveObj[numbObjProper] = objSton;
					numbObjProper++;
				}
				else{
					objSton.SetActive (false);
					newResourse[2] = DATA.resStone;
				}
				break;
			case 3:
				if(massiveRes[3] != 0){
					objBloc.SetActive (true);
					resBloc.text = "" + massiveRes[3];
					
					if(massiveRes[3] > DATA.resBlock){
						resBloc.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resBloc.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[3] = DATA.resBlock - massiveRes[3];
					}
					massiveObj[numbObjProper] = objBloc;
					numbObjProper++;
				}
				else{
					objBloc.SetActive (false);
					newResourse[3] = DATA.resBlock;
				}
				break;
			case 4:
				if(massiveRes[4] != 0){
					objGlin.SetActive (true);
					resGlin.text = "" + massiveRes[4];
					
					if(massiveRes[4] > DATA.resClay){
						resGlin.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resGlin.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[4] = DATA.resClay - massiveRes[4];
					}
					massiveObj[numbObjProper] = objGlin;
					numbObjProper++;
				}
				else{
					objGlin.SetActive (false);
					newResourse[4] = DATA.resClay;
				}
				break;
			case 5:
				if(massiveRes[5] != 0){
					objPosu.SetActive (true);
					resPosu.text = "" + massiveRes[5];
					
					if(massiveRes[5] > DATA.resClayware){
						resPosu.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resPosu.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[5] = DATA.resClayware - massiveRes[5];
					}
					massiveObj[numbObjProper] = objPosu;
					numbObjProper++;
				}
				else{
					objPosu.SetActive (false);
					newResourse[5] = DATA.resClayware;
				}
				break;
			case 6:
				if(massiveRes[6] != 0){
					objMeta.SetActive (true);
					resMeta.text = "" + massiveRes[6];
					
					if(massiveRes[6] > DATA.resMetal){
						resMeta.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resMeta.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[6] = DATA.resMetal - massiveRes[6];
					}
					massiveObj[numbObjProper] = objMeta;
					numbObjProper++;
				}
				else{
					objMeta.SetActive (false);
					newResourse[6] = DATA.resMetal;
				}
				break;
			case 7:
				if(massiveRes[7] != 0){
					objGold.SetActive (true);
					resGold.text = "" + massiveRes[7];
						
					if(massiveRes[7] > DATA.resGold){
						resGold.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resGold.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[7] = DATA.resGold - massiveRes[7];
					}
					massiveObj[numbObjProper] = objGold;
					numbObjProper++;
				}
				else{
					objGold.SetActive (false);
					newResourse[7] = DATA.resGold;
				}
				break;
			case 8:
				if(massiveRes[8] != 0){
					objDiam.SetActive (true);
					resDiam.text = "" + massiveRes[8];
					
					if(massiveRes[8] > DATA.resDiamond){
						resDiam.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resDiam.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[8] = DATA.resDiamond - massiveRes[8];
					}
					massiveObj[numbObjProper] = objDiam;
					numbObjProper++;
				}
				else{
					objDiam.SetActive (false);
					newResourse[8] = DATA.resDiamond;
				}
				break;
			case 9:
				if(massiveRes[9] != 0){
					objRing.SetActive (true);
					resRing.text = "" + massiveRes[9];
					
					if(massiveRes[9] > DATA.resRing){
						resRing.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resRing.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[9] = DATA.resRing - massiveRes[9];
					}
					massiveObj[numbObjProper] = objRing;
					numbObjProper++;
				}
				else{
					objRing.SetActive (false);
					newResourse[9] = DATA.resRing;
				}
				break;
			case 10:
				if(massiveRes[10] != 0){
					objEat.SetActive (true);
					resEat.text = "" + massiveRes[10];
					
					// Food is checked like every other kind; a food shortfall alone is enough to
					// clear accessUpgrade.
					if(massiveRes[10] > DATA.resFood){
						resEat.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resEat.color = new Color(1f, 0.89f, 0.58f, 1f);
						newResourse[10] = DATA.resFood - massiveRes[10];
					}
					massiveObj[numbObjProper] = objEat;
					numbObjProper++;
				}
				else{
					objEat.SetActive (false);
					newResourse[10] = DATA.resFood;
				}
				break;
			case 11:
				if(massiveRes[11] != 0){
					objCoin.SetActive (true);
					resCoin.text = "" + massiveRes[11];
					
					if(massiveRes[11] > DATA.resCoins){
						resCoin.color = new Color(1f, 0.06f, 0.06f, 1f);
						accessUpgrade = false;
					}
					else{
						resCoin.color = new Color(1f, 0.89f, 0.58f, 1f);
						// Coins, the last index, are placed last in the grid whenever their cost
						// is nonzero.
						newResourse[11] = DATA.resCoins - massiveRes[11];
					}
					massiveObj[numbObjProper] = objCoin;
					numbObjProper++;
				}
				else{
					objCoin.SetActive (false);
					newResourse[11] = DATA.resCoins;
				}
				break;
			}
		}
		
		// Chooses positions by count as localPosition values in the parent's space. The rows sit
		// at y 0 and -0.63, the columns are 1.4 apart, and the top row holds the larger half. With
		// 5 icons, for example, three go on top at x -1.74, -0.34 and 1.06, and two go below at
		// -1.04 and 0.36, so both rows centre on x -0.34. A count of 0 or above 8 matches no case
		// and leaves the icons shown where they were.
		switch (numbObjProper) {
		case 1:
			// A single icon sits midway between the two row heights, at y -0.315 = -0.63 / 2, on
			// the centre column.
			massiveObj[0].transform.localPosition = new Vector3 (-0.34f, -0.315f, 0f);
			break;
		case 2:
			// Two icons stack in one column on the centre line.
			massiveObj[0].transform.localPosition = new Vector3 (-0.34f, 0f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			break;
		case 3:
			// Three: two on top at 0.7 either side of -0.34, and one below on the centre.
			massiveObj[0].transform.localPosition = new Vector3 (-1.04f, 0.00f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (0.36f, 0.00f, 0f);
			massiveObj[2].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			break;
		case 4:
			massiveObj[0].transform.localPosition = new Vector3 (-1.04f, 0.00f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (0.36f, 0.00f, 0f);
			massiveObj[2].transform.localPosition = new Vector3 (-1.04f, -0.63f, 0f);
			massiveObj[3].transform.localPosition = new Vector3 (0.36f, -0.63f, 0f);
			break;
		case 5:
			// Five: three on top on full columns, two below on half-column offsets.
			massiveObj[0].transform.localPosition = new Vector3 (-1.74f, 0.00f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (-0.34f, 0.00f, 0f);
			massiveObj[2].transform.localPosition = new Vector3 ( 1.06f, 0.00f, 0f);
			massiveObj[3].transform.localPosition = new Vector3 (-1.04f, -0.63f, 0f);
			massiveObj[4].transform.localPosition = new Vector3 (0.36f, -0.63f, 0f);
			break;
		case 6:
			massiveObj[0].transform.localPosition = new Vector3 (-1.74f, 0.00f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (-0.34f, 0.00f, 0f);
			massiveObj[2].transform.localPosition = new Vector3 ( 1.06f, 0.00f, 0f);
			massiveObj[3].transform.localPosition = new Vector3 (-1.74f, -0.63f, 0f);
			massiveObj[4].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			massiveObj[5].transform.localPosition = new Vector3 ( 1.06f, -0.63f, 0f);
			break;
		case 7:
			// Seven: four on top and three below, with the lower row shifted half a column (0.7)
			// so both rows centre on -0.34.
			massiveObj[0].transform.localPosition = new Vector3 (-2.44f, 0.00f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (-1.04f, 0.00f, 0f);
			massiveObj[2].transform.localPosition = new Vector3 (0.36f, 0.00f, 0f);
			massiveObj[3].transform.localPosition = new Vector3 (1.76f, 0.00f, 0f);
			massiveObj[4].transform.localPosition = new Vector3 (-1.74f, -0.63f, 0f);
			massiveObj[5].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			massiveObj[6].transform.localPosition = new Vector3 ( 1.06f, -0.63f, 0f);
			break;
		case 8:
			// Eight: two full rows of four in matching columns, the widest layout handled here.
			massiveObj[0].transform.localPosition = new Vector3 (-2.44f, 0f, 0f);
			massiveObj[1].transform.localPosition = new Vector3 (-1.04f, 0f, 0f);
			massiveObj[2].transform.localPosition = new Vector3 (0.36f, 0f, 0f);
			massiveObj[3].transform.localPosition = new Vector3 (1.76f, 0f, 0f);
			massiveObj[4].transform.localPosition = new Vector3 (-2.44f, -0.63f, 0f);
			massiveObj[5].transform.localPosition = new Vector3 (-1.04f, -0.63f, 0f);
			massiveObj[6].transform.localPosition = new Vector3 (0.36f, -0.63f, 0f);
			massiveObj[7].transform.localPosition = new Vector3 (1.76f, -0.63f, 0f);
			break;
		}
	}
}
