/*
 * On pause, records scene id 7 and writes both item timers to PlayerPrefs. On a resume after such
 * a pause, reloads DATAPole time data and flags both item cores to recalculate.
 */
using UnityEngine;

public class TransitionLevel_P : MonoBehaviour 
{
	bool minimazeInit;
	public ItemCoreLopata_P itemCoreLopata;
	public ItemCoreKosa_P itemCoreKosa;

	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus) {
			PlayerPrefs.SetInt("CurrentSceneID", 7);
			DATAPole.CurrentSceneID=7;
			SaveTime();
			// Set only after a save, so a resume with no earlier pause skips LoadTime.
			minimazeInit=true;
		} else if (minimazeInit) {
			LoadTime();
		}
	}
	public void SaveTime()//save time
	{
		DATAPole.SaveDate();
		string str="";
		//lopata
		str+=(int)DATAPole.timeItemKirka+":"+DATAPole.prodUpgrKirka+":";
		// The string holds eight colon-separated ints, four per item: time, upgrade value, timeNow
		// in tenths (3.47 becomes 34) and state (1 production, 2 upgrading, 0 idle). Production
		// wins when both flags are set.
		str+=(int)(itemCoreLopata.timeNow*10)+":";
		if (itemCoreLopata.startProduction) str+="1:";
		else { if (itemCoreLopata.startUpgrading) str+="2:"; else str+="0:";}
		//kosa
		str+=(int)DATAPole.timeItemTopor+":"+DATAPole.prodUpgrTopor+":";
		str+=(int)(itemCoreKosa.timeNow*10)+":";
		if (itemCoreKosa.startProduction) str+="1";
		else { if (itemCoreKosa.startUpgrading) str+="2"; else str+="0";}
		PlayerPrefs.SetString("itemTime",str);
	}
	private void LoadTime()//load time
	{
		DATAPole.GetWorkSeconds();
		DATAPole.SplitTimeItem();
		ItemCoreLopata_P.calculateItemGet = true;
		ItemCoreKosa_P.calculateItemGet = true;
	}
}
