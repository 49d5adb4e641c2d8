/*
 * When the app pauses, saves the timers and states of buildings, items and the dragon to
 * PlayerPrefs; when it resumes, marks them for recalculation. SaveTime packs each group into one
 * colon-separated string with fixed positions, and it also stores the scene id as 1 in both
 * PlayerPrefs and DATA. LoadTime runs the DATA loading calls, then sets each building's
 * calculateGet from the loaded DATA values. The dragon and the four item types are flagged on
 * every call. The two methods are linked only through minimazeInit, so a resume loads only after a
 * pause in this object's lifetime.
 */
using UnityEngine;

public class TransitionLevel : MonoBehaviour {

	void OnApplicationPause(bool pauseStatus)
	{
		// Pausing, such as the app going to the background, is the save point; resuming is the
		// load point.
		if (pauseStatus) {
			PlayerPrefs.SetInt("CurrentSceneID", 1);
			DATA.CurrentSceneID = 1;				
			SaveTime();
			// Records that a save has happened, so the resume branch has data from this run to
			// load.
			minimazeInit = true;
		} else {
			// A resume with no earlier pause in this object's life skips LoadTime.
			if (minimazeInit) {
				LoadTime();
			}
		}
	}

	public void SaveTime () 
	{
		//Сохраняем время для всех построек, которые строят или обновляют
		DATA.SaveDate();
		string productionUpgradeSTR = string.Empty;
		// Each timer is multiplied by 10 and cut to an int, keeping tenths: a timeNow of 12.37 is
		// stored as 123. There are 30 fields. Most buildings add one, while Build_kazino,
		// Build_koster, Build_altar and Build_fontan each add a second timer right after the
		// first.
		productionUpgradeSTR += (int)(Build_lesopilka.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_kirpZavod.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_kuznica.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_ribak.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_lodka.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_remeslenaya.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_kladoiskatel.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_kazino.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_kazino.timeGame * 10f) + ":";
		productionUpgradeSTR += (int)(Build_geolog.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_liteiniy.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_koster.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_koster.timeRes * 10f) + ":";
		productionUpgradeSTR += (int)(Build_observatory.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_most.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_altar.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_altar.timeShield * 10f) + ":";
		productionUpgradeSTR += (int)(Build_rinok.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_fontan.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_fontan.timeRes * 10f) + ":";
		productionUpgradeSTR += (int)(Build_kolodec.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_melnica.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_pole.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_pekarnya.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_ferma.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_uvelirnaya.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_monetniyDvor.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_house1.timeNow * 10f) + ":";
		productionUpgradeSTR += (int)(Build_house2.timeNow * 10f) + ":";
		// The last field has no trailing colon, so splitting on ':' gives exactly 30 parts.
		productionUpgradeSTR += (int)(Build_zamok.timeNow * 10f);
		//Запоминаем, что строение добывает,улучшается
		string build = string.Empty;
		// One state code per building in a fixed order, 26 in all. Each is followed by a colon, so
		// this string ends with ':'. Code 1 means production started or completed, 2 means
		// upgrading started or completed, and 0 means neither. Production is checked first, so it
		// wins when both are set.
		if (Build_lesopilka.startProduction || Build_lesopilka.compliteProduction)
			build += 1 + ":";
		else if (Build_lesopilka.startUpgrading || Build_lesopilka.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_kirpZavod.startProduction || Build_kirpZavod.compliteProduction)
			build += 1 + ":";
		else if (Build_kirpZavod.startUpgrading || Build_kirpZavod.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		// Buildings that are checked only for upgrading, such as Build_kuznica, can only store 0
		// or 2.
		if (Build_kuznica.startUpgrading || Build_kuznica.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_ribak.startProduction || Build_ribak.compliteProduction)
			build += 1 + ":";
		else if (Build_ribak.startUpgrading || Build_ribak.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_lodka.startUpgrading || Build_lodka.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_remeslenaya.startProduction || Build_remeslenaya.compliteProduction)
			build += 1 + ":";
		else if (Build_remeslenaya.startUpgrading || Build_remeslenaya.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_kladoiskatel.startUpgrading || Build_kladoiskatel.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		// Build_kazino combines two flags: 3 for upgrading with accessNoGame, 2 for upgrading
		// alone, 1 for accessNoGame alone and 0 for neither.
		if (Build_kazino.startUpgrading && Build_kazino.accessNoGame || Build_kazino.compliteUpgrading && Build_kazino.accessNoGame)
			build += 3 + ":";
		else if (Build_kazino.startUpgrading || Build_kazino.compliteUpgrading)
			build += 2 + ":";
		else if (Build_kazino.accessNoGame)
			build += 1 + ":";
		else
			build += 0 + ":";
		if (Build_geolog.startUpgrading || Build_geolog.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_liteiniy.startProduction || Build_liteiniy.compliteProduction)
			build += 1 + ":";
		else if (Build_liteiniy.startUpgrading || Build_liteiniy.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_koster.startUpgrading || Build_koster.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_observatory.startUpgrading || Build_observatory.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_most.startUpgrading || Build_most.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		// Build_altar uses the same four codes, with shieldActive in place of accessNoGame.
		if (Build_altar.startUpgrading && Build_altar.shieldActive || Build_altar.compliteUpgrading && Build_altar.shieldActive)
			build += 3 + ":";
		else if (Build_altar.startUpgrading || Build_altar.compliteUpgrading)
			build += 2 + ":";
		else if (Build_altar.shieldActive)
			build += 1 + ":";
		else
			build += 0 + ":";
		if (Build_rinok.startUpgrading || Build_rinok.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_fontan.startUpgrading || Build_fontan.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_kolodec.startUpgrading || Build_kolodec.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_melnica.startProduction || Build_melnica.compliteProduction)
			build += 1 + ":";
		else if (Build_melnica.startUpgrading || Build_melnica.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_pole.startUpgrading || Build_pole.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_pekarnya.startProduction || Build_pekarnya.compliteProduction)
			build += 1 + ":";
		else if (Build_pekarnya.startUpgrading || Build_pekarnya.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_ferma.startProduction || Build_ferma.compliteProduction)
			build += 1 + ":";
		else if (Build_ferma.startUpgrading || Build_ferma.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_uvelirnaya.startProduction || Build_uvelirnaya.compliteProduction)
			build += 1 + ":";
		else if (Build_uvelirnaya.startUpgrading || Build_uvelirnaya.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_monetniyDvor.startProduction || Build_monetniyDvor.compliteProduction)
			build += 1 + ":";
		else if (Build_monetniyDvor.startUpgrading || Build_monetniyDvor.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_house1.startUpgrading || Build_house1.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_house2.startUpgrading || Build_house2.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		if (Build_zamok.startUpgrading || Build_zamok.compliteUpgrading)
			build += 2 + ":";
		else
			build += 0 + ":";
		// Ten DATA values are written as they are, with no scaling and no trailing colon.
		string eatSTR = string.Empty;
		eatSTR += DATA.eat_lesopilka + ":";
		eatSTR += DATA.eat_kirpZavod + ":";
		eatSTR += DATA.eat_ribak + ":";
		eatSTR += DATA.eat_remeslennaya + ":";
		eatSTR += DATA.eat_liteiniy + ":";
		eatSTR += DATA.eat_melnica + ":";
		eatSTR += DATA.eat_pekarnya + ":";
		eatSTR += DATA.eat_ferma + ":";
		eatSTR += DATA.eat_uvelirnaya + ":";
		eatSTR += DATA.eat_monetniyDvor;
		// Four pairs, each a timer × 10 and a state code, for ItemCoreKirka, ItemCoreLopata,
		// ItemCoreTopor and ItemCoreKosa. Unlike the buildings, only the start flags decide
		// between 1 and 2. That makes eight fields, and the last code has no trailing colon.
		string itemTime = string.Empty;
		itemTime += (int)(ItemCoreKirka.timeNow * 10f) + ":";
		if (ItemCoreKirka.startProduction)
			itemTime += 1 + ":";
		else if (ItemCoreKirka.startUpgrading)
			itemTime += 2 + ":";
		else
			itemTime += 0 + ":";
		itemTime += (int)(ItemCoreLopata.timeNow * 10f) + ":";
		if (ItemCoreLopata.startProduction)
			itemTime += 1 + ":";
		else if (ItemCoreLopata.startUpgrading)
			itemTime += 2 + ":";
		else
			itemTime += 0 + ":";
		itemTime += (int)(ItemCoreTopor.timeNow * 10f) + ":";
		if (ItemCoreTopor.startProduction)
			itemTime += 1 + ":";
		else if (ItemCoreTopor.startUpgrading)
			itemTime += 2 + ":";
		else
			itemTime += 0 + ":";
		itemTime += (int)(ItemCoreKosa.timeNow * 10f) + ":";
		if (ItemCoreKosa.startProduction)
			itemTime += 1;
		else if (ItemCoreKosa.startUpgrading)
			itemTime += 2;
		else
			itemTime += 0;
		// numberRes is stored inverted: 0 when Build_liteiniy.firstRes is true and 1 when it is
		// false.
		if (Build_liteiniy.firstRes) {
			PlayerPrefs.SetInt("numberRes", 0);
		} else {
			PlayerPrefs.SetInt("numberRes", 1);
		}
		// Four fields: attackOpen as string concatenation formats it, two dragon timers × 10 as
		// ints, and IDbarabane.
		PlayerPrefs.SetString("DragonShow", DragonSystem.attackOpen + ":" + (int)(DragonSystem.timeIntegrity * 10f) + ":" + (int)(DragonSystem.timeForAttack * 10f) + ":" + DragonSystem.IDbarabane);
		PlayerPrefs.SetString("buildTime", productionUpgradeSTR);
		PlayerPrefs.SetString("buildProdUpgr", build);
		PlayerPrefs.SetString("buildEat", eatSTR);
		PlayerPrefs.SetString("itemTime", itemTime);
	}

	/// <summary>
	/// False until the first pause saves data. It is never reset, so every later resume loads.
	/// </summary>
	private bool minimazeInit;

	void LoadTime () 
	{
		//Подгружаем время для всех построек, которые строят или обновляют
		DATA.GetWorkSeconds();
		DATA.SplitTimeBuild();
		DATA.SplitTimeItem();
		DATA.SplitEat();
		// A building is recalculated when either value is nonzero. For example, build 0 with
		// prodUpgr 2 still sets calculateGet to true; only both being zero turns it off.
		if (DATA.build_lesopilka == 0 && DATA.prodUpgrLesopilka == 0)
		{Build_lesopilka.calculateGet = false;}
		else {Build_lesopilka.calculateGet = true;}
		if (DATA.build_kirpZavod == 0 && DATA.prodUpgrKirpZavod == 0)
		{Build_kirpZavod.calculateGet = false;}
		else {Build_kirpZavod.calculateGet = true;}
		if (DATA.build_kuznica == 0 && DATA.prodUpgrKuznica == 0)
		{Build_kuznica.calculateGet = false;}
		else {Build_kuznica.calculateGet = true;}
		if (DATA.build_ribak == 0 && DATA.prodUpgrRibak == 0)
		{Build_ribak.calculateGet = false;}
		else {Build_ribak.calculateGet = true;}
		if (DATA.build_kladoiskatel == 0 && DATA.prodUpgrKladoiskatel == 0)
		{Build_kladoiskatel.calculateGet = false;}
		else {Build_kladoiskatel.calculateGet = true;}
		if (DATA.build_geolog == 0 && DATA.prodUpgrGeolog == 0)
		{Build_geolog.calculateGet = false;}
		else {Build_geolog.calculateGet = true;}
		// The order here differs from SaveTime, and some DATA names differ, such as build_dom1 for
		// Build_house1. Each check stands alone, so their order has no effect.
		if (DATA.build_lodka == 0 && DATA.prodUpgrLodka == 0)
		{Build_lodka.calculateGet = false;}
		else {Build_lodka.calculateGet = true;}
		if (DATA.build_remeslennaya == 0 && DATA.prodUpgrRemeslennaya == 0)
		{Build_remeslenaya.calculateGet = false;}
		else {Build_remeslenaya.calculateGet = true;}
		if (DATA.build_liteiniy == 0 && DATA.prodUpgrLiteiniy == 0)
		{Build_liteiniy.calculateGet = false;}
		else {Build_liteiniy.calculateGet = true;}
		if (DATA.build_koster == 0 && DATA.prodUpgrKoster == 0)
		{Build_koster.calculateGet = false;}
		else {Build_koster.calculateGet = true;}
		if (DATA.build_altar == 0 && DATA.prodUpgrAltar == 0)
		{Build_altar.calculateGet = false;}
		else {Build_altar.calculateGet = true;}
		if (DATA.build_kazino == 0 && DATA.prodUpgrKazino == 0)
		{Build_kazino.calculateGet = false;}
		else {Build_kazino.calculateGet = true;}
		if (DATA.build_observatory == 0 && DATA.prodUpgrObservatory == 0)
		{Build_observatory.calculateGet = false;}
		else {Build_observatory.calculateGet = true;}
		if (DATA.build_most == 0 && DATA.prodUpgrMost == 0)
		{Build_most.calculateGet = false;}
		else {Build_most.calculateGet = true;}
		if (DATA.build_rinok == 0 && DATA.prodUpgrRinok == 0)
		{Build_rinok.calculateGet = false;}
		else {Build_rinok.calculateGet = true;}
		if (DATA.build_kolodec == 0 && DATA.prodUpgrKolodec == 0)
		{Build_kolodec.calculateGet = false;}
		else {Build_kolodec.calculateGet = true;}
		if (DATA.build_pole == 0 && DATA.prodUpgrPole == 0)
		{Build_pole.calculateGet = false;}
		else {Build_pole.calculateGet = true;}
		if (DATA.build_dom1 == 0 && DATA.prodUpgrDom1 == 0)
		{Build_house1.calculateGet = false;}
		else {Build_house1.calculateGet = true;}
		if (DATA.build_dom2 == 0 && DATA.prodUpgrDom2 == 0)
		{Build_house2.calculateGet = false;}
		else {Build_house2.calculateGet = true;}
		if (DATA.build_melnica == 0 && DATA.prodUpgrMelnica == 0)
		{Build_melnica.calculateGet = false;}
		else {Build_melnica.calculateGet = true;}
		if (DATA.build_pekarnya == 0 && DATA.prodUpgrPekarnya == 0)
		{Build_pekarnya.calculateGet = false;}
		else {Build_pekarnya.calculateGet = true;}
		if (DATA.build_ferma == 0 && DATA.prodUpgrFerma == 0)
		{Build_ferma.calculateGet = false;}
		else {Build_ferma.calculateGet = true;}
		if (DATA.build_uvelirnaya == 0 && DATA.prodUpgrUvelirnaya == 0)
		{Build_uvelirnaya.calculateGet = false;}
		else {Build_uvelirnaya.calculateGet = true;}
		if (DATA.build_monetniyDvor == 0 && DATA.prodUpgrMonetniyDvor == 0)
		{Build_monetniyDvor.calculateGet = false;}
		else {Build_monetniyDvor.calculateGet = true;}
		if (DATA.build_fontan == 0 && DATA.prodUpgrFontan == 0)
		{Build_fontan.calculateGet = false;}
		else {Build_fontan.calculateGet = true;}
		if (DATA.build_zamok == 0 && DATA.prodUpgrZamok == 0)
		{Build_zamok.calculateGet = false;}
		else {Build_zamok.calculateGet = true;}
		// These have no condition: after a resume, the dragon and the four item types are always
		// set to recalculate.
		DragonSystem.calculateGet = true;
		ItemCoreKirka.calculateItemGet = true;
		ItemCoreLopata.calculateItemGet = true;
		ItemCoreTopor.calculateItemGet = true;
		ItemCoreKosa.calculateItemGet = true;
	}
}
