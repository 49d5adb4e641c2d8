/*
 * Checks 11 required resource amounts against the player's stock in DATAForest and shows every
 * non-zero requirement as an icon with its number, coloured red when the stock is short and yellow
 * when it covers the need. accessUpgrade ends true only if no slot is short. For covered and zero
 * slots it writes the stock that would remain into newResourse. The shown icons are then arranged
 * in up to two rows with the same position table the shortfall display uses.
 */
using UnityEngine;

public class ResourseUpgrade_F : MonoBehaviour {

	/// <summary>
	/// Icons per slot, in the order 0 log, 1 lumber, 2 stone, 3 block, 4 metal ore, 5 gold ore, 6
	/// coal, 7 metal, 8 gold, 9 food, 10 coins, matching the DATAForest field each is checked
	/// against.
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
	/// Labels show the required amount, not the shortfall, and their MeshRenderer material is
	/// swapped to signal whether the stock suffices.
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
	/// Assigned to each shown label on every call, so a slot that was red turns yellow again once
	/// its stock is enough.
	/// </summary>
	public Material textColorEllow;
	public Material textColorRed;

	/// <summary>
	/// Result of the last Compouse call: true when every required amount is within stock, including
	/// when nothing is required at all.
	/// </summary>
	public bool accessUpgrade;

	/// <summary>
	/// Remaining stock per slot after paying; a short slot is not written here, so the array is
	/// fully current only when accessUpgrade ends true.
	/// </summary>
	public int[] newResourse = new int[11];

	/// <summary>
	/// massiveRes needs at least 11 entries in slot order. Example: needs of 3 stone and 8 coal
	/// against stocks of 5 and 2 show 3 in yellow and 8 in red, set newResourse[2] to 2 and
	/// accessUpgrade to false.
	/// </summary>
	public void Compouse(int[] massiveRes){
		GameObject[] objsResTake = new GameObject[11];
		byte masTake = 0;

		// Starts true and is only ever cleared inside the loop, so any single short slot makes the
		// whole upgrade unavailable.
		accessUpgrade = true;

		for (int i = 0; i < 11; i++) {  
			switch(i) {
			case 0:
				// A zero requirement hides the icon, leaves its label text and material as they
				// were, and passes the full stock through.
				if(massiveRes[0] == 0){
					objWood.SetActive(false);
					newResourse[0] = DATAForest.resLog;
				}else{
					objWood.SetActive(true);
					// The label is written before the check so it shows the need whether or not it
					// is met.
					resWood.text = string.Empty + massiveRes[0];
					// Strictly greater: a need equal to the stock is allowed and leaves 0 of it.
					if(massiveRes[0] > DATAForest.resLog){
						resWood.GetComponent<MeshRenderer>().material = textColorRed;
						// No early exit here: the loop goes on so every short slot is marked red,
						// not just the first.
						accessUpgrade = false;
					}else{
						resWood.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[0] = DATAForest.resLog - massiveRes[0];
					}
					// Every non-zero requirement is queued for layout, met or not, unlike the
					// shortfall display which queues only short slots.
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
					resDosk.text = string.Empty + massiveRes[1];
					if(massiveRes[1] > DATAForest.resLumber){
						resDosk.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resDosk.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[1] = DATAForest.resLumber - massiveRes[1];
					}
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
					resSton.text = string.Empty + massiveRes[2];
					if(massiveRes[2] > DATAForest.resStone){
						resSton.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resSton.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[2] = DATAForest.resStone - massiveRes[2];
					}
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
					resBloc.text = string.Empty + massiveRes[3];
					if(massiveRes[3] > DATAForest.resBlock){
						resBloc.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resBloc.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[3] = DATAForest.resBlock - massiveRes[3];
					}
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
					resRudaIron.text = string.Empty + massiveRes[4];
					if(massiveRes[4] > DATAForest.resMetalOre){
						resRudaIron.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resRudaIron.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[4] = DATAForest.resMetalOre - massiveRes[4];
					}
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
					resRudaGold.text = string.Empty + massiveRes[5];
					if(massiveRes[5] > DATAForest.resGoldOre){
						resRudaGold.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resRudaGold.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[5] = DATAForest.resGoldOre - massiveRes[5];
					}	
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
					resUgol.text = string.Empty + massiveRes[6];
					if(massiveRes[6] > DATAForest.resCoal){
						resUgol.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resUgol.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[6] = DATAForest.resCoal - massiveRes[6];
					}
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
					resIron.text = string.Empty + massiveRes[7];
					if(massiveRes[7] > DATAForest.resMetal){
						resIron.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resIron.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[7] = DATAForest.resMetal - massiveRes[7];
					}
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
					resGold.text = string.Empty + massiveRes[8];
					if(massiveRes[8] > DATAForest.resGold){
						resGold.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resGold.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[8] = DATAForest.resGold - massiveRes[8];
					}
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
					resEda.text = string.Empty + massiveRes[9];
					if(massiveRes[9] > DATAForest.resFood){
						resEda.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resEda.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[9] = DATAForest.resFood - massiveRes[9];
					}	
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
					// Coins are checked like any other material, against DATAForest.resCoins.
					resCoin.text = string.Empty + massiveRes[10];
					if(massiveRes[10] > DATAForest.resCoins){
						resCoin.GetComponent<MeshRenderer>().material = textColorRed;
						accessUpgrade = false;
					}else{
						resCoin.GetComponent<MeshRenderer>().material = textColorEllow;
						newResourse[10] = DATAForest.resCoins - massiveRes[10];
					}	
					objsResTake[masTake] = objCoin;
					masTake++;
				}
				break;
			}
		}

		//MaterialResPostiton
		switch(masTake)
		{
			// Column spacing 1.4 and row spacing 0.63 around centre x = -0.34; one icon sits
			// midway between the rows at y -0.315.
			case 1:
				objsResTake[0].transform.localPosition = new Vector3(-0.34f,-0.315f,0f);
				break;
			// Two icons stack vertically in the centre column.
			case 2:
				objsResTake[0].transform.localPosition = new Vector3(-0.34f,0,0f);
				objsResTake[1].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
				break;
			// With odd counts the top row takes the extra icon, and the bottom row shifts half a
			// column to sit between them.
			case 3:
				objsResTake[0].transform.localPosition = new Vector3(-1.04f,0,0f);
				objsResTake[1].transform.localPosition = new Vector3(0.36f,0,0f);
				objsResTake[2].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
				break;
			// Four fill a two-by-two grid at x -1.04 and 0.36.
			case 4:
				objsResTake[0].transform.localPosition = new Vector3(-1.04f,0,0f);
				objsResTake[1].transform.localPosition = new Vector3(0.36f,0,0f);
				objsResTake[2].transform.localPosition = new Vector3(-1.04f,-0.63f,0f);
				objsResTake[3].transform.localPosition = new Vector3(0.36f,-0.63f,0f);
				break;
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
			// Seven: four across the top, three below offset by half a column.
			case 7:
				objsResTake[0].transform.localPosition = new Vector3(-2.44f,0,0f);
				objsResTake[1].transform.localPosition = new Vector3(-1.04f,0,0f);
				objsResTake[2].transform.localPosition = new Vector3(0.36f,0,0f);
				objsResTake[3].transform.localPosition = new Vector3(1.76f,0,0f);
				objsResTake[4].transform.localPosition = new Vector3(-1.74f,-0.63f,0f);
				objsResTake[5].transform.localPosition = new Vector3(-0.34f,-0.63f,0f);
				objsResTake[6].transform.localPosition = new Vector3(1.06f,-0.63f,0f);
				break;
			// Eight is the largest count laid out; with none or nine to eleven shown icons, no
			// icon is moved.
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
