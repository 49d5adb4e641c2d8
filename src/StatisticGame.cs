/*
 * Static helpers that add to the gameplay counters held in DATAMenu: methods taking an amount add
 * it, the others add one. These calls do not persist anything; SaveStatistic forwards to
 * DATAMenu.SaveStatistic for that.
 */
using UnityEngine;

public class StatisticGame : MonoBehaviour {
	
	public static void AddClick(){
		DATAMenu.stat_click++;
	}

	public static void AddSobRes(int addRes){
		DATAMenu.stat_sobRes+=addRes;
	}

	public static void AddProdRes(int prodRes){
		DATAMenu.stat_prodRes+=prodRes;
	}

	public static void AddBuild(){
		DATAMenu.stat_build++;
	}

	public static void AddUpBuild(){
		DATAMenu.stat_upBuild++;
	}

	public static void AddRepBuild(){
		DATAMenu.stat_repBuild++;
	}

	public static void AddQuest(){
		DATAMenu.stat_quest++;
	}

	public static void AddOpenSunduk(){
		DATAMenu.stat_sundukOpen++;
	}

	public static void AddPlayCasino(){
		DATAMenu.stat_playCasino++;
	}

	public static void AddMarketRes(int addRes){
		DATAMenu.stat_market+=addRes;
	}

	public static void SaveStatistic(){
		DATAMenu.SaveStatistic();
	}
}
