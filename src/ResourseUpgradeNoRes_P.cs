/*
 * Works out how far current stock falls short of an upgrade's eleven resource requirements. For
 * each requirement it compares against the matching DATAPole counter, shows an icon with the
 * missing count only for resources that fall short, and records the stock that would remain. After
 * CompouseNoRes runs, costCoins holds the summed shortfall and newResourse holds the per-resource
 * remainder. The visible icons are then arranged in a two-row grid chosen by how many there are.
 * Input order, icon fields and DATAPole counters must line up index by index.
 */
using UnityEngine;

public class ResourseUpgradeNoRes_P : MonoBehaviour {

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
	/// Used twice: inside the loop it holds the current resource's shortfall, and after each
	/// iteration it is overwritten with the running total, so once the method returns it equals the
	/// sum of all shortfalls.
	/// </summary>
	public int costCoins;

	/// <summary>
	/// Stock left per resource: stock minus requirement when stock suffices, zero when it falls
	/// short, and the untouched stock when nothing is required; every entry is rewritten on each
	/// call.
	/// </summary>
	public int[] newResourse = new int[11];

	/// <summary>
	/// massiveRes needs at least eleven entries in the same order as the switch cases; a shorter
	/// array throws at the first missing index.
	/// </summary>
	public void CompouseNoRes (int[] massiveRes) {

		// Float running total of shortfalls, each missing unit weighted by one; it is cast back
		// into costCoins after every resource.
		float costNeedCoins = 0f;
		// Collects the icons that stay visible, packed from index 0 in resource order, for the
		// layout step after the loop.
		GameObject [] showRes = new GameObject[11];
		byte cnt = 0;

		for (int i=0; i<11; i++) {
			switch (i) {
			// Each case follows the same pattern for one resource. Example: requiring 10 logs with
			// DATAPole.resLog at 4 shows the wood icon with text 6, adds 6 to the total and sets
			// newResourse[0] to 0; requiring 3 logs with 5 in stock hides the icon and sets
			// newResourse[0] to 2.
			case 0:
				if (massiveRes [0] == 0) {
					objWood.SetActive (false);
					// Nothing required: the icon is hidden and the full stock carries over.
					newResourse [0] = 0 + DATAPole.resLog;
				} else {
					objWood.SetActive (true);
					// Strictly greater means short, so an exact match counts as affordable and
					// leaves zero remaining.
					if (massiveRes [0] > DATAPole.resLog) {
						costCoins = massiveRes [0] - DATAPole.resLog;
						newResourse [0] = 0;
					} else {
						// Stock covers the requirement, so the icon activated just above is hidden
						// again and the break leaves the switch early, skipping the text, the
						// total and the grid registration below.
						objWood.SetActive (false);
						newResourse [0] = 0 + DATAPole.resLog - massiveRes [0];
						break;
					}
					// Shows the missing amount, not the full requirement.
					resWood.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objWood;
					cnt++;
				}
				break;
			case 1:
				if (massiveRes [1] == 0) {
					objDosk.SetActive (false);
					newResourse [1] = 0 + DATAPole.resLumber;
				} else {
					objDosk.SetActive (true);
					if (massiveRes [1] > DATAPole.resLumber) {
						costCoins = massiveRes [1] - DATAPole.resLumber;
						newResourse [1] = 0;
					} else {
						objDosk.SetActive (false);
						newResourse [1] = 0 + DATAPole.resLumber - massiveRes [1];
						break;
					}
					resDosk.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objDosk;
					cnt++;
				}
				break;
			case 2:
				if (massiveRes [2] == 0) {
					objSton.SetActive (false);
					newResourse [2] = 0 + DATAPole.resStone;
				} else {
					objSton.SetActive (true);
					if (massiveRes [2] > DATAPole.resStone) {
						costCoins = massiveRes [2] - DATAPole.resStone;
						newResourse [2] = 0;
					} else {
						objSton.SetActive (false);
						newResourse [2] = 0 + DATAPole.resStone - massiveRes [2];
						break;
					}
					resSton.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objSton;
					cnt++;
				}
				break;
			case 3:
				if (massiveRes [3] == 0) {
					objBloc.SetActive (false);
					newResourse [3] = 0 + DATAPole.resBlock;
				} else {
					objBloc.SetActive (true);
					if (massiveRes [3] > DATAPole.resBlock) {
						costCoins = massiveRes [3] - DATAPole.resBlock;
						newResourse [3] = 0;
					} else {
						objBloc.SetActive (false);
						newResourse [3] = 0 + DATAPole.resBlock - massiveRes [3];
						break;
					}
					resBloc.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objBloc;
					cnt++;
				}
				break;
			case 4:
				if (massiveRes [4] == 0) {
					objRudaIron.SetActive (false);
					newResourse [4] = 0 + DATAPole.resMetalOre;
				} else {
					objRudaIron.SetActive (true);
					if (massiveRes [4] > DATAPole.resMetalOre) {
						costCoins = massiveRes [4] - DATAPole.resMetalOre;
						newResourse [4] = 0;
					} else {
						objRudaIron.SetActive (false);
						newResourse [4] = 0 + DATAPole.resMetalOre - massiveRes [4];
						break;
					}
					resRudaIron.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objRudaIron;
					cnt++;
				}
				break;
			case 5:
				if (massiveRes [5] == 0) {
					objRudaGold.SetActive (false);
					newResourse [5] = 0 + DATAPole.resGoldOre;
				} else {
					objRudaGold.SetActive (true);
					if (massiveRes [5] > DATAPole.resGoldOre) {
						costCoins = massiveRes [5] - DATAPole.resGoldOre;
						newResourse [5] = 0;
					} else {
						objRudaGold.SetActive (false);
						newResourse [5] = 0 + DATAPole.resGoldOre - massiveRes [5];
						break;
					}
					resRudaGold.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objRudaGold;
					cnt++;
				}
				break;
			case 6:
				if (massiveRes [6] == 0) {
					objUgol.SetActive (false);
					newResourse [6] = 0 + DATAPole.resCoal;
				} else {
					objUgol.SetActive (true);
					if (massiveRes [6] > DATAPole.resCoal) {
						costCoins = massiveRes [6] - DATAPole.resCoal;
						newResourse [6] = 0;
					} else {
						objUgol.SetActive (false);
						newResourse [6] = 0 + DATAPole.resCoal - massiveRes [6];
						break;
					}
					resUgol.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objUgol;
					cnt++;
				}
				break;
			case 7:
				if (massiveRes [7] == 0) {
					objIron.SetActive (false);
					newResourse [7] = 0 + DATAPole.resMetal;
				} else {
					objIron.SetActive (true);
					if (massiveRes [7] > DATAPole.resMetal) {
						costCoins = massiveRes [7] - DATAPole.resMetal;
						newResourse [7] = 0;
					} else {
						objIron.SetActive (false);
						newResourse [7] = 0 + DATAPole.resMetal - massiveRes [7];
						break;
					}
					resIron.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objIron;
					cnt++;
				}
				break;
			case 8:
				if (massiveRes [8] == 0) {
					objGold.SetActive (false);
					newResourse [8] = 0 + DATAPole.resGold;
				} else {
					objGold.SetActive (true);
					if (massiveRes [8] > DATAPole.resGold) {
						costCoins = massiveRes [8] - DATAPole.resGold;
						newResourse [8] = 0;
					} else {
						objGold.SetActive (false);
						newResourse [8] = 0 + DATAPole.resGold - massiveRes [8];
						break;
					}
					resGold.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objGold;
					cnt++;
				}
				break;
			case 9:
				if (massiveRes [9] == 0) {
					objEda.SetActive (false);
					newResourse [9] = 0 + DATAPole.resFood;
				} else {
					objEda.SetActive (true);
					if (massiveRes [9] > DATAPole.resFood) {
						costCoins = massiveRes [9] - DATAPole.resFood;
						newResourse [9] = 0;
					} else {
						objEda.SetActive (false);
						newResourse [9] = 0 + DATAPole.resFood - massiveRes [9];
						break;
					}
					resEda.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objEda;
					cnt++;
				}
				break;
			// Coins are handled like any other resource here: a coin shortfall is added to the
			// same total as the material shortfalls.
			case 10:
				if (massiveRes [10] == 0) {
					objCoin.SetActive (false);
					newResourse [10] = 0 + DATAPole.resCoins;
				} else {
					objCoin.SetActive (true);
					if (massiveRes [10] > DATAPole.resCoins) {
						costCoins = massiveRes [10] - DATAPole.resCoins;
						newResourse [10] = 0;
					} else {
						objCoin.SetActive (false);
						newResourse [10] = 0 + DATAPole.resCoins - massiveRes [10];
						break;
					}
					resCoin.text = "" + costCoins;
					costNeedCoins += costCoins * (1f);
					showRes [cnt] = objCoin;
					cnt++;
				}
				break;
			}
			// Runs after every case, including the early breaks, so costCoins carries the running
			// total between resources until the next short resource overwrites it with its own
			// shortfall.
			costCoins = (int)costNeedCoins;
		}

		// Places the visible icons on two rows at y 0 and -0.63 with columns 1.4 apart; an odd
		// count puts the extra icon on the top row and shifts the bottom row by half a column.
		// Zero or nine and more match no case, leaving icons at their previous positions.
		switch (cnt) {
		// A single icon sits at y -0.315, halfway between the two row heights.
		case 1:
			showRes [0].transform.localPosition = new Vector3 (-0.34f, -0.315f, 0f);
			break;
		case 2:
			showRes [0].transform.localPosition = new Vector3 (-0.34f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			break;
		case 3:
			showRes [0].transform.localPosition = new Vector3 (-1.04f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (0.36f, 0f, 0f);
			showRes [2].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			break;
		case 4:
			showRes [0].transform.localPosition = new Vector3 (-1.04f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (0.36f, 0f, 0f);
			showRes [2].transform.localPosition = new Vector3 (-1.04f, -0.63f, 0f);
			showRes [3].transform.localPosition = new Vector3 (0.36f, -0.63f, 0f);
			break;
		// Five icons: three on top at -1.74, -0.34 and 1.06, two below at -1.04 and 0.36, each
		// bottom one centred between two above.
		case 5:
			showRes [0].transform.localPosition = new Vector3 (-1.74f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (-0.34f, 0f, 0f);
			showRes [2].transform.localPosition = new Vector3 (1.06f, 0f, 0f);
			showRes [3].transform.localPosition = new Vector3 (-1.04f, -0.63f, 0f);
			showRes [4].transform.localPosition = new Vector3 (0.36f, -0.63f, 0f);
			break;
		case 6:
			showRes [0].transform.localPosition = new Vector3 (-1.74f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (-0.34f, 0f, 0f);
			showRes [2].transform.localPosition = new Vector3 (1.06f, 0f, 0f);
			showRes [3].transform.localPosition = new Vector3 (-1.74f, -0.63f, 0f);
			showRes [4].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			showRes [5].transform.localPosition = new Vector3 (1.06f, -0.63f, 0f);
			break;
		case 7:
			showRes [0].transform.localPosition = new Vector3 (-2.44f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (-1.04f, 0f, 0f);
			showRes [2].transform.localPosition = new Vector3 (0.36f, 0f, 0f);
			showRes [3].transform.localPosition = new Vector3 (1.76f, 0f, 0f);
			showRes [4].transform.localPosition = new Vector3 (-1.74f, -0.63f, 0f);
			showRes [5].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			showRes [6].transform.localPosition = new Vector3 (1.06f, -0.63f, 0f);
			break;
		case 8:
			showRes [0].transform.localPosition = new Vector3 (-2.44f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (-1.04f, 0f, 0f);
			showRes [2].transform.localPosition = new Vector3 (0.36f, 0f, 0f);
			showRes [3].transform.localPosition = new Vector3 (1.76f, 0f, 0f);
			showRes [4].transform.localPosition = new Vector3 (-2.44f, -0.63f, 0f);
			showRes [5].transform.localPosition = new Vector3 (-1.04f, -0.63f, 0f);
			showRes [6].transform.localPosition = new Vector3 (0.36f, -0.63f, 0f);
			showRes [7].transform.localPosition = new Vector3 (1.76f, -0.63f, 0f);
			break;
		}
	}
}
