/*
 * Works out, for 11 required resource amounts, how much of each the player's stock in DATAForest
 * cannot cover, and shows only those shortfalls as icons with numbers. For every slot it also
 * records in newResourse the stock that would remain after spending what is available, clamped at
 * zero. The shortfalls are summed into costCoins, which holds that total once CompouseNoRes
 * returns. The shown icons are then laid out in up to two rows, the top row taking the extra one
 * when the count is odd.
 */
using UnityEngine;

public class ResourseUpgradeNoRes_F : MonoBehaviour {

	/// <summary>
	/// Icons per slot, in the order 0 log, 1 lumber, 2 stone, 3 block, 4 metal ore, 5 gold ore, 6
	/// coal, 7 metal, 8 gold, 9 food, 10 coins, matching the DATAForest field each slot is compared
	/// with.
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
	/// Number labels for the same slots; a shown icon's label gets that slot's shortfall, while
	/// labels of hidden icons keep their old text.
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
	/// Total shortfall across all slots after CompouseNoRes returns; inside the loop it briefly
	/// holds one slot's shortfall before being reset to the running sum.
	/// </summary>
	public int costCoins;

	/// <summary>
	/// Per-slot stock after the request: the full stock when nothing is needed, stock minus need
	/// when it is covered, and 0 when it is short; all 11 entries are rewritten on every call.
	/// </summary>
	public int[] newResourse = new int[11];
	
	/// <summary>
	/// massiveRes must hold at least 11 entries in the slot order above; a shorter array throws at
	/// the first missing index.
	/// </summary>
	public void CompouseNoRes(int[] massiveRes){
		// Running sum of shortfalls, kept apart from costCoins because that field is reused for
		// the per-slot value inside each case.
		float costRes = 0;
		// Icons that end up shown, packed in slot order; masTake counts them and is the next free
		// index.
		GameObject[] objsResTake = new GameObject[11];
		byte masTake = 0;
		
		// Example: needs of 10 log and 5 stone against stocks of 4 and 2 give shortfalls 6 and 3,
		// newResourse[0] and [2] both 0, two icons shown, and costCoins 9.
		for (int i = 0; i < 11; i++) {  
			switch(i) {
			case 0:
				// Nothing required: the icon is hidden and the stock passes through unchanged.
				if(massiveRes[0] == 0){
					objWood.SetActive(false);
					newResourse[0] = DATAForest.resLog;
				}else{
					objWood.SetActive(true);
					// Short: the icon stays shown and all stock of this kind would be used up.
					if(massiveRes[0] > DATAForest.resLog){
						costCoins = massiveRes[0] - DATAForest.resLog;
						newResourse[0] = 0;
					}else{
						objWood.SetActive(false);
						newResourse[0] = DATAForest.resLog - massiveRes[0];
						break;
					}
					resWood.text = string.Empty + costCoins;
					// Each missing unit adds one to the total, the coin slot included.
					costRes += costCoins*1;
					objsResTake[masTake] = objWood;
					masTake++;
				}
				break;
			case 1:
				if(massiveRes[1] == 0){
					objDosk.SetActive(false);
					newResourse[1] = DATAForest.resLumber;
				}else{
					objDosk.SetActive(true);
					if(massiveRes[1] > DATAForest.resLumber){
						costCoins = massiveRes[1] - DATAForest.resLumber;
						newResourse[1] = 0;
					}else{
						objDosk.SetActive(false);
						newResourse[1] = DATAForest.resLumber - massiveRes[1];
						break;
					}					
					resDosk.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objDosk;
					masTake++;
				}
				break;
			case 2:
				if(massiveRes[2] == 0){
					objSton.SetActive(false);
					newResourse[2] = DATAForest.resStone;
				}else{
					objSton.SetActive(true);
					if(massiveRes[2] > DATAForest.resStone){
						costCoins = massiveRes[2] - DATAForest.resStone;
						newResourse[2] = 0;
					}else{
						objSton.SetActive(false);
						newResourse[2] = DATAForest.resStone - massiveRes[2];
						break;
					}
					resSton.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objSton;
					masTake++;
				}
				break;
			case 3:
				if(massiveRes[3] == 0){
					objBloc.SetActive(false);
					newResourse[3] = DATAForest.resBlock;
				}else{
					objBloc.SetActive(true);
					if(massiveRes[3] > DATAForest.resBlock){
						costCoins = massiveRes[3] - DATAForest.resBlock;
						newResourse[3] = 0;
					}else{
						objBloc.SetActive(false);
						newResourse[3] = DATAForest.resBlock - massiveRes[3];
						break;
					}
					resBloc.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objBloc;
					masTake++;
				}
				break;
			case 4:
				if(massiveRes[4] == 0){
					objRudaIron.SetActive(false);
					newResourse[4] = DATAForest.resMetalOre;
				}else{
					objRudaIron.SetActive(true);
					if(massiveRes[4] > DATAForest.resMetalOre){
						costCoins = massiveRes[4] - DATAForest.resMetalOre;
						newResourse[4] = 0;
					}else{
						objRudaIron.SetActive(false);
						newResourse[4] = DATAForest.resMetalOre - massiveRes[4];
						break;
					}
					resRudaIron.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objRudaIron;
					masTake++;
				}
				break;
			case 5:
				if(massiveRes[5] == 0){
					objRudaGold.SetActive(false);
					newResourse[5] = DATAForest.resGoldOre;
				}else{
					objRudaGold.SetActive(true);
					if(massiveRes[5] > DATAForest.resGoldOre){
						costCoins = massiveRes[5] - DATAForest.resGoldOre;
						newResourse[5] = 0;
					}else{
						objRudaGold.SetActive(false);
						newResourse[5] = DATAForest.resGoldOre - massiveRes[5];
						break;
					}	
					resRudaGold.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objRudaGold;
					masTake++;
				}
				break;
			case 6:
				if(massiveRes[6] == 0){
					objUgol.SetActive(false);
					newResourse[6] = DATAForest.resCoal;
				}else{
					objUgol.SetActive(true);
					if(massiveRes[6] > DATAForest.resCoal){
						costCoins = massiveRes[6] - DATAForest.resCoal;
						newResourse[6] = 0;
					}else{
						objUgol.SetActive(false);
						newResourse[6] = DATAForest.resCoal - massiveRes[6];
						break;
					}
					resUgol.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objUgol;
					masTake++;
				}
				break;
			case 7:
				if(massiveRes[7] == 0){
					objIron.SetActive(false);
					newResourse[7] = DATAForest.resMetal;
				}else{
					objIron.SetActive(true);
					if(massiveRes[7] > DATAForest.resMetal){
						costCoins = massiveRes[7] - DATAForest.resMetal;
						newResourse[7] = 0;
					}else{
						objIron.SetActive(false);
						newResourse[7] = DATAForest.resMetal - massiveRes[7];
						break;
					}					
					resIron.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objIron;
					masTake++;
				}
				break;
			case 8:
				if(massiveRes[8] == 0){
					objGold.SetActive(false);
					newResourse[8] = DATAForest.resGold;
				}else{
					objGold.SetActive(true);
					if(massiveRes[8] > DATAForest.resGold){
						costCoins = massiveRes[8] - DATAForest.resGold;
						newResourse[8] = 0;
					}else{
						objGold.SetActive(false);
						newResourse[8] = DATAForest.resGold - massiveRes[8];
						break;
					}
					resGold.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objGold;
					masTake++;
				}
				break;
			case 9:
				if(massiveRes[9] == 0){
					objEda.SetActive(false);
					newResourse[9] = DATAForest.resFood;
				}else{
					objEda.SetActive(true);
					if(massiveRes[9] > DATAForest.resFood){
						costCoins = massiveRes[9] - DATAForest.resFood;
						newResourse[9] = 0;
					}else{
						objEda.SetActive(false);
						newResourse[9] = DATAForest.resFood - massiveRes[9];
						break;
					}
					resEda.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objEda;
					masTake++;
				}
				break;
			case 10:
				if(massiveRes[10] == 0){
					objCoin.SetActive(false);
					newResourse[10] = DATAForest.resCoins;
				}else{
					objCoin.SetActive(true);
					if(massiveRes[10] > DATAForest.resCoins){
						costCoins = massiveRes[10] - DATAForest.resCoins;
						newResourse[10] = 0;
					}else{
						objCoin.SetActive(false);
						newResourse[10] = DATAForest.resCoins - massiveRes[10];
						break;
					}
					resCoin.text = string.Empty + costCoins;
					costRes += costCoins*1;
					objsResTake[masTake] = objCoin;
					masTake++;
				}
				break;
			}
			// Restores costCoins to the running total after each slot, undoing the per-slot value
			// written inside the case; without it the field would end as the last slot's
			// shortfall.
			costCoins = (int)costRes;
		}
		
		//MaterialResPostiton
		switch(masTake)
		{
		// Columns sit 1.4 apart and rows 0.63 apart, centred on x = -0.34; a single icon sits at y
		// -0.315, midway between the two rows.
		case 1:
			objsResTake[0].transform.localPosition = new Vector3(-0.34f,-0.315f,0f);
			break;
		// Two icons stack one above the other in the centre column rather than side by side.
		case 2:
			objsResTake[0].transform.localPosition = new Vector3(-0.34f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
			break;
		// Odd counts put the extra icon in the top row: three gives two on top at -1.04 and 0.36
		// and one centred below.
		case 3:
			objsResTake[0].transform.localPosition = new Vector3(-1.04f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(0.36f,0,0f);
			objsResTake[2].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
			break;
		case 4:
			objsResTake[0].transform.localPosition = new Vector3(-1.04f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(0.36f,0,0f);
			objsResTake[2].transform.localPosition = new Vector3(-1.04f,-0.63f,0f);
			objsResTake[3].transform.localPosition = new Vector3(0.36f,-0.63f,0f);
			break;
		// Five: three across the top at -1.74, -0.34 and 1.06, and two below shifted half a column
		// to sit between them.
		case 5:
			objsResTake[0].transform.localPosition = new Vector3(-1.74f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(-0.34f,0,0f);
			objsResTake[2].transform.localPosition = new Vector3(1.06f,0,0f);
			objsResTake[3].transform.localPosition = new Vector3(-1.04f,-0.63f,0f);
			objsResTake[4].transform.localPosition = new Vector3(0.36f,-0.63f,0f);
			break;
		case 6:
			objsResTake[0].transform.localPosition = new Vector3(-1.74f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(-0.34f,0,0f);
			objsResTake[2].transform.localPosition = new Vector3(1.06f,0,0f);
			objsResTake[3].transform.localPosition = new Vector3(-1.74f,-0.63f,0f);
			objsResTake[4].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
			objsResTake[5].transform.localPosition = new Vector3(1.06f,-0.63f,0f);
			break;
		case 7:
			objsResTake[0].transform.localPosition = new Vector3(-2.44f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(-1.04f,0,0f);
			objsResTake[2].transform.localPosition = new Vector3(0.36f,0,0f);
			objsResTake[3].transform.localPosition = new Vector3(1.76f,0,0f);
			objsResTake[4].transform.localPosition = new Vector3(-1.74f,-0.63f,0f);
			objsResTake[5].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
			objsResTake[6].transform.localPosition = new Vector3(1.06f,-0.63f,0f);
			break;
		// Eight is the largest count laid out; with none or more than eight icons shown, no icon
		// is moved and each keeps its previous position.
		case 8:
			objsResTake[0].transform.localPosition = new Vector3(-2.44f,0,0f);
			objsResTake[1].transform.localPosition = new Vector3(-1.04f,0,0f);
			objsResTake[2].transform.localPosition = new Vector3(0.36f,0,0f);
			objsResTake[3].transform.localPosition = new Vector3(1.76f,0,0f);
			objsResTake[4].transform.localPosition = new Vector3(-2.44f,-0.63f,0f);
			objsResTake[5].transform.localPosition = new Vector3(-1.04f,-0.63f,0f);
			objsResTake[6].transform.localPosition = new Vector3(0.36f,-0.63f,0f);
			objsResTake[7].transform.localPosition = new Vector3(1.76f,-0.63f,0f);
			break;
		}
	}
}
