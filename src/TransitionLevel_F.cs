/*
 * When the app pauses, records scene 3, saves the date and writes the item timers to "itemTime".
 * On resuming after such a pause, it asks DATAForest to recompute the elapsed time and flags both
 * item cores to recalculate.
 */
using UnityEngine;

public class TransitionLevel_F : MonoBehaviour
{
	private bool minimazeInit;
	public ItemCoreLopata_F itemCoreLopata;
	public ItemCoreTopor_F itemCoreTopor;

	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			PlayerPrefs.SetInt("CurrentSceneID", 3);
			DATAForest.CurrentSceneID = 3;
			SaveTime();
			minimazeInit = true;
        }
		else
		{
			if (minimazeInit)
			{
				LoadTime();
			}
        }
    }

	public void SaveTime()
	{
		DATAForest.SaveDate();
		string pref = string.Empty;
		pref = pref + (int)DATAForest.timeItemKirka + ":";
		pref = pref + DATAForest.prodUpgrKirka + ":";

		// Timers are stored as tenths in an int. State 1 means production, 2 means upgrading and 0
		// means neither; production wins if both flags are set.
		pref = pref + (int)(itemCoreLopata.timeNow * 10) + ":";
		if (itemCoreLopata.startProduction)
		{
			pref = pref + "1:";
		}
		else
		{
			if (itemCoreLopata.startUpgrading)
				pref = pref + "2:";
			else
				pref = pref + "0:";
		}
		print(itemCoreLopata.timeNow);

		pref = pref + (int)(itemCoreTopor.timeNow * 10) + ":";
		if (itemCoreTopor.startProduction)
		{
			pref = pref + "1:";
		}
		else
		{
			if (itemCoreTopor.startUpgrading)
				pref = pref + "2:";
			else
				pref = pref + "0:";
		}
		pref = pref + (int)DATAForest.timeItemKosa + ":";
		pref = pref + DATAForest.prodUpgrKosa;

		PlayerPrefs.SetString("itemTime", pref);
	}

    void LoadTime()
	{
		DATAForest.GetWorkSeconds();
		DATAForest.SplitTimeItem();

		ItemCoreLopata_F.calculateItemGet = true;
		ItemCoreTopor_F.calculateItemGet = true;
	}

}
