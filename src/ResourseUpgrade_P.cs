/*
 * Checks whether current stock covers an upgrade's eleven resource requirements and builds the
 * matching cost panel. Compouse shows an icon with the required amount for every nonzero
 * requirement, picks one of two text materials by whether DATAPole holds enough, and sets
 * accessUpgrade false if any resource falls short. For affordable resources it stores the stock
 * left after payment in newResourse. The visible icons are then laid out in the same two-row grid
 * used by the shortfall panel.
 */
using UnityEngine;

public class ResourseUpgrade_P : MonoBehaviour {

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
	/// Assigned to a resource's text renderer when stock covers that requirement.
	/// </summary>
	public Material textColorEllow;
	/// <summary>
	/// Assigned when stock falls short of that requirement.
	/// </summary>
	public Material textColorRed;

	/// <summary>
	/// Result of the last Compouse call: true only when every nonzero requirement is within stock.
	/// </summary>
	public bool accessUpgrade;
	
	/// <summary>
	/// Stock remaining per resource after payment. Entries are written for zero requirements (full
	/// stock) and affordable ones (stock minus requirement), but a short resource leaves its entry
	/// as it was before the call, initially 0.
	/// </summary>
	public int[] newResourse = new int[11];

	/// <summary>
	/// massiveRes must have at least eleven entries in the switch's resource order. Example:
	/// requiring 10 logs with DATAPole.resLog at 4 shows 10 in the red material and clears
	/// accessUpgrade, while requiring 3 with 5 in stock shows 3 in the other material and sets
	/// newResourse[0] to 2.
	/// </summary>
	public void Compouse (int[] massiveRes) {

		GameObject [] showRes = new GameObject[11];
		byte cnt = 0;
		// Reset on every call so an earlier shortfall does not carry over; any short resource
		// below clears it and nothing sets it back within the call.
		accessUpgrade = true;

		for (int i=0; i<11; i++) {
			switch (i) {
			case 0:
				// A zero requirement hides the icon, keeps it out of the layout and carries the
				// full stock over.
				if (massiveRes [0] == 0) {
					objWood.SetActive (false);
					newResourse [0] = 0 + DATAPole.resLog;
				} else {
					objWood.SetActive (true);
					// Shows the full requirement regardless of stock; only the material signals
					// whether it can be paid.
					resWood.text = "" + massiveRes [0];
					// Strictly greater means short, so an exact match is affordable and leaves
					// zero.
					if (massiveRes [0] > DATAPole.resLog) {
						// The material is set on every call, so the text recolours to match
						// current stock each time Compouse runs.
						resWood.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resWood.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [0] = 0 + DATAPole.resLog - massiveRes [0];
					}
					// Unlike the shortfall panel, the icon stays visible and joins the layout
					// whether or not the resource is affordable.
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
					resDosk.text = "" + massiveRes [1];
					if (massiveRes [1] > DATAPole.resLumber) {
						resDosk.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resDosk.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [1] = 0 + DATAPole.resLumber - massiveRes [1];
					}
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
					resSton.text = "" + massiveRes [2];
					if (massiveRes [2] > DATAPole.resStone) {
						resSton.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resSton.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [2] = 0 + DATAPole.resStone - massiveRes [2];
					}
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
					resBloc.text = "" + massiveRes [3];
					if (massiveRes [3] > DATAPole.resBlock) {
						resBloc.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resBloc.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [3] = 0 + DATAPole.resBlock - massiveRes [3];
					}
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
					resRudaIron.text = "" + massiveRes [4];
					if (massiveRes [4] > DATAPole.resMetalOre) {
						resRudaIron.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resRudaIron.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [4] = 0 + DATAPole.resMetalOre - massiveRes [4];
					}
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
					resRudaGold.text = "" + massiveRes [5];
					if (massiveRes [5] > DATAPole.resGoldOre) {
						resRudaGold.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resRudaGold.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [5] = 0 + DATAPole.resGoldOre - massiveRes [5];
					}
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
					resUgol.text = "" + massiveRes [6];
					if (massiveRes [6] > DATAPole.resCoal) {
						resUgol.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resUgol.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [6] = 0 + DATAPole.resCoal - massiveRes [6];
					}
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
					resIron.text = "" + massiveRes [7];
					if (massiveRes [7] > DATAPole.resMetal) {
						resIron.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resIron.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [7] = 0 + DATAPole.resMetal - massiveRes [7];
					}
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
					resGold.text = "" + massiveRes [8];
					if (massiveRes [8] > DATAPole.resGold) {
						resGold.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resGold.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [8] = 0 + DATAPole.resGold - massiveRes [8];
					}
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
					resEda.text = "" + massiveRes [9];
					if (massiveRes [9] > DATAPole.resFood) {
						resEda.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resEda.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [9] = 0 + DATAPole.resFood - massiveRes [9];
					}
					showRes [cnt] = objEda;
					cnt++;
				}
				break;
			case 10:
				if (massiveRes [10] == 0) {
					objCoin.SetActive (false);
					newResourse [10] = 0 + DATAPole.resCoins;
				} else {
					objCoin.SetActive (true);
					// Coins are checked against DATAPole.resCoins like any material requirement.
					resCoin.text = "" + massiveRes [10];
					if (massiveRes [10] > DATAPole.resCoins) {
						resCoin.GetComponent<MeshRenderer> ().material = textColorRed;
						accessUpgrade = false;
					} else {
						resCoin.GetComponent<MeshRenderer> ().material = textColorEllow;
						newResourse [10] = 0 + DATAPole.resCoins - massiveRes [10];
					}
					showRes [cnt] = objCoin;
					cnt++;
				}
				break;
			}
		}

		// Same grid as the shortfall panel: rows at y 0 and -0.63, columns 1.4 apart, the extra
		// icon of an odd count on the top row. Counts above eight match no case, leaving those
		// icons at their prior positions; eleven nonzero requirements would give eleven.
		switch (cnt) {
		case 1:
			// One icon is centred vertically between the two rows at y -0.315.
			showRes [0].transform.localPosition = new Vector3 (-0.34f, -0.315f, 0f);
			break;
		case 2:
			showRes [0].transform.localPosition = new Vector3 (-0.34f, 0f, 0f);
			showRes [1].transform.localPosition = new Vector3 (-0.34f, -0.63f, 0f);
			break;
		case 3:
			// Three icons: two on top at -1.04 and 0.36, one below at -0.34, midway between them.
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
		// Eight icons: two full rows of four at x -2.44, -1.04, 0.36 and 1.76.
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
