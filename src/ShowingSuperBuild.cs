/*
 * Fills and shows two info windows for special buildings, using strings from
 * fontMainMap.forSuperBuildTXT. The main window handles IDs 1 to 6 and the add window handles IDs
 * 1 and 2. Each open call hides every picture in its window, reveals the one matching the ID, and
 * writes the name, description and required-level text. The level numbers are fixed in the code.
 * IDs 2 and 6 of the main window also switch on a guide arrow, which stays on until CloseWindow
 * hides both windows and both arrows.
 */
using UnityEngine;


public class ShowingSuperBuild : MonoBehaviour 
{
	[Header( "Parameter For - Grand Menu" )]
	public GameObject window;	
	public GameObject picture1;
	public GameObject picture2;
	public GameObject picture3;
	public GameObject picture4;
	public GameObject picture5;
	public GameObject picture6;
	public TextMesh nameWindow;
	public TextMesh descr;
	public TextMesh textNeedLvl;
	public TextMesh buttonText;
	public SpriteRenderer buttonOk;

	[Header( "Parameter For - Add Menu" )]
	public GameObject windowAdd;
	public GameObject pictureAdd1;
	public GameObject pictureAdd2; 
	public TextMesh nameWindowAdd;
	public TextMesh descrAdd;
	public TextMesh textNeedLvlAdd;
	public TextMesh buttonTextAdd;
	public SpriteRenderer buttonOkAdd;

	[Header( "Add" )]
	public GameObject arrowUIFort;
	public GameObject arrowUIPole;

	public FontMainMap fontMainMap;

	public void OpenWindow( int IDSuperBuild )
	{ 
		window.SetActive (true);

		picture1.SetActive (false);
		picture2.SetActive (false);
		picture3.SetActive (false);
		picture4.SetActive (false);
		picture5.SetActive (false);
		picture6.SetActive (false);

		// An ID outside 1 to 6 matches no case, so the window opens with no picture and keeps the
		// name, description and level text from its last use.
		switch (IDSuperBuild) 
		{
		case 1:
			picture1.SetActive (true);
			nameWindow.text = fontMainMap.forSuperBuildTXT [0];
			descr.text = fontMainMap.forSuperBuildTXT [5];
			// The level line joins entry 10, the number, a space and entry 11. ID 1 inserts 25;
			// IDs 2 to 6 insert 28, 30, 20, 10 and 15.
			textNeedLvl.text = fontMainMap.forSuperBuildTXT [10] + 25 + " " + fontMainMap.forSuperBuildTXT [11];
			break;
		case 2:
			picture2.SetActive (true);
			nameWindow.text = fontMainMap.forSuperBuildTXT [1];
			descr.text = fontMainMap.forSuperBuildTXT [6];
			textNeedLvl.text = fontMainMap.forSuperBuildTXT [10] + 28 + " " + fontMainMap.forSuperBuildTXT [11];
			arrowUIFort.SetActive (true);
			break;
		case 3:
			picture3.SetActive (true);
			nameWindow.text = fontMainMap.forSuperBuildTXT [2];
			descr.text = fontMainMap.forSuperBuildTXT [7];
			textNeedLvl.text = fontMainMap.forSuperBuildTXT [10] + 30 + " " + fontMainMap.forSuperBuildTXT [11];
			break;
		case 4:
			picture4.SetActive (true);
			nameWindow.text = fontMainMap.forSuperBuildTXT [3]; 
			descr.text = fontMainMap.forSuperBuildTXT [8];
			textNeedLvl.text = fontMainMap.forSuperBuildTXT [10] + 20 + " " + fontMainMap.forSuperBuildTXT [11];
			break;
		case 5:
			picture5.SetActive (true);
			nameWindow.text = fontMainMap.forSuperBuildTXT [4];
			descr.text = fontMainMap.forSuperBuildTXT [9]; 
			textNeedLvl.text = fontMainMap.forSuperBuildTXT [10] + 10 + " " + fontMainMap.forSuperBuildTXT [11];
			break;
		case 6:
			picture6.SetActive (true);
			// ID 6 takes its name and description from entries 17 and 18, not from the 0–4 and 5–9
			// ranges used by IDs 1 to 5.
			nameWindow.text = fontMainMap.forSuperBuildTXT [17];
			descr.text = fontMainMap.forSuperBuildTXT [18];
			textNeedLvl.text = fontMainMap.forSuperBuildTXT [10] + 15 + " " + fontMainMap.forSuperBuildTXT [11];
			arrowUIPole.SetActive (true);
			break;
		}				

		// Every ID gets the same button caption, entry 12, which the add window also uses.
		buttonText.text = fontMainMap.forSuperBuildTXT [12];
	}

	public void OpenWindowAdd( int IDSuperBuild )
	{ 
		windowAdd.SetActive (true);

		pictureAdd1.SetActive (false);
		pictureAdd2.SetActive (false);

		// An ID other than 1 or 2 leaves the add window with no picture and with its previous
		// texts.
		switch (IDSuperBuild) 
		{
		case 1:
			pictureAdd1.SetActive (true);
			nameWindowAdd.text = fontMainMap.forSuperBuildTXT [13];
			descrAdd.text = fontMainMap.forSuperBuildTXT [14];
			// The add window uses entries 13 to 16 for its names and descriptions, and levels 10
			// and 25.
			textNeedLvlAdd.text = fontMainMap.forSuperBuildTXT [10] + 10 + " " + fontMainMap.forSuperBuildTXT [11];
			break;
		case 2:
			pictureAdd2.SetActive (true);
			nameWindowAdd.text = fontMainMap.forSuperBuildTXT [15];
			descrAdd.text = fontMainMap.forSuperBuildTXT [16];
			textNeedLvlAdd.text = fontMainMap.forSuperBuildTXT [10] + 25 + " " + fontMainMap.forSuperBuildTXT [11];
			break;
		}				

		buttonTextAdd.text = fontMainMap.forSuperBuildTXT [12];
	}

	/// <summary>
	/// Pictures are left as they are here; the next open call resets them before showing one.
	/// </summary>
	public void CloseWindow()
	{
		window.SetActive (false);
		windowAdd.SetActive (false);
		arrowUIFort.SetActive (false);
		arrowUIPole.SetActive (false);
	}
}
