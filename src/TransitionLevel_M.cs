/*
 * Saves the item timers when the app is paused and triggers their recalculation on resume.
 * OnApplicationPause(true) records scene id 5 and writes the timers to the PlayerPrefs string
 * "itemTime"; on resume, LoadTime runs only if such a pause happened first.
 */
using UnityEngine;

public class TransitionLevel_M : MonoBehaviour
{
	private bool minimazeInit;

	public ItemCoreLopata_M itemCoreLopata;

	public ItemCoreKirka_M itemCoreKirka;

	private void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			PlayerPrefs.SetInt("CurrentSceneID", 5);
			DATAMine.CurrentSceneID = 5;
			SaveTime();
			minimazeInit = true;
		}
		else if (minimazeInit)
		{
			LoadTime();
		}
	}

	public void SaveTime()
	{
		DATAMine.SaveDate();
		// The format is kirka time, state, lopata time, state, topor time, prodUpgrTopor, kosa
		// time, prodUpgrKosa, joined by colons. State is 1 for production, 2 for upgrading and 0
		// otherwise. Times are stored as truncated tenths, so 12.34 becomes 123.
		string text = string.Empty;
		if (itemCoreKirka.startProduction)
		{
			text = text + (int)(itemCoreKirka.timeNow * 10f) + ":1:";
		}
		else if (itemCoreKirka.startUpgrading)
		{
			text = text + (int)(itemCoreKirka.timeNow * 10f) + ":2:";
		}
		else
		{
			text = text + (int)(itemCoreKirka.timeNow * 10f) + ":0:";
		}
		text = text + (int)(itemCoreLopata.timeNow * 10f) + ":";
		if (itemCoreLopata.startProduction)
		{
			text += "1:";
		}
		else if (itemCoreLopata.startUpgrading)
		{
			text += "2:";
		}
		else
		{
			text += "0:";
		}
		text = text + (int)DATAMine.timeItemTopor + ":" + DATAMine.prodUpgrTopor + ":";
		text = text + (int)DATAMine.timeItemKosa + ":" + DATAMine.prodUpgrKosa;
		PlayerPrefs.SetString("itemTime", text);
	}

	private void LoadTime()
	{
		DATAMine.GetWorkSeconds();
		DATAMine.SplitTimeItem();
		ItemCoreLopata_M.calculateItemGet = true;
		ItemCoreKirka_M.calculateItemGet = true;
	}
}
