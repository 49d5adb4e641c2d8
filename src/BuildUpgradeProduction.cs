/*
 * Drives the per-building popup windows: the selected building kind in currentBuild decides which
 * mini menu, panel and resource group objects are switched on, and which building ID is passed on
 * to BuildCore, ProductionCore, RepearCore and BuildMiniMenu. currentBuild is set from outside
 * this class; here it is only cleared to None. A Show method activates one panel plus the group
 * for the current building, mostly through ActivePanel, and a matching UpdateInfo method asks the
 * right core to fill that panel in. ActivePanel and the Show methods only switch objects on, so
 * CloseWindow is where everything is hidden again. The byte value of currentBuild is the shared
 * building ID, and zero means nothing is selected.
 */
using UnityEngine;

/// <summary>
/// Every method dereferences these Inspector-wired fields without null checks, so any reference a
/// call touches must be assigned, or that call throws when it runs.
/// </summary>
public class BuildUpgradeProduction : MonoBehaviour {

	/// <summary>
	/// Values are cast to byte and sent as building IDs, so their order is part of the contract
	/// with the other components: None is 0, lesopilka 1, and zamok 26. fontan sits between rinok
	/// and kolodec and is 16. Inserting or reordering members shifts every ID after that point.
	/// </summary>
	public enum BuildChoose {
		None,
		lesopilka,
		kamenolomnya,
		kuznica,
		ribak,
		kladoiskatel,
		geolog,
		lodka,
		remeslennaya,
		liteiniy,
		koster,
		altar,
		kazino,
		observatory,
		most,
		rinok,
		fontan,
		kolodec,
		melnica,
		pole,
		pekarnya,
		ferma,
		uvelirnaya,
		monetniyDvor,
		dom1,
		dom2,
		zamok
	}

	/// <summary>
	/// Selects the building every switch in this class works on. None (0) makes all the switches
	/// fall through without doing anything.
	/// </summary>
	public BuildUpgradeProduction.BuildChoose currentBuild;
	public CompleteResourceUpgrade completeResourceUpgrade;
	public QuestionsMenu questionsMenu;
	public BuildCore buildCore;
	public ProductionCore productionCore;
	public RepearCore repearCore;
	public BuildMiniMenu buildMiniMenu;

	/// <summary>
	/// The trailing numbers are the idBuildProd values that ActivePanel maps to these panels. The
	/// six build panels take 0 to 5.
	/// </summary>
	public GameObject buildBuildMessage;					// 0
	public GameObject buildBuildInfo;						// 1
	public GameObject buildBuildUpgrade;					// 2
	public GameObject buildNoRes;							// 3
	public GameObject buildProgress;						// 4
	public GameObject buildComplete;						// 5
	
	/// <summary>
	/// Production panels take 6 to 11. The info methods for the two AddRes panels (10 and 11) only
	/// handle koster and fontan.
	/// </summary>
	public GameObject prodStart;							// 6
	public GameObject prodNoRes;							// 7
	public GameObject prodProcess;							// 8
	public GameObject prodComplete;							// 9
	public GameObject prodProcessAddRes;					// 10
	public GameObject prodCompleteAddRes;					// 11

	/// <summary>
	/// The repair panels have no ActivePanel index. ShowBuildRepear* turns them on directly, so no
	/// building or production group is activated with them.
	/// </summary>
	public GameObject repearStart;
	public GameObject repearNoRes;
	public GameObject repearProcess;

	public KuznicaProduction kuznicaProduction;
	public AltarProduction altarProduction;

	/// <summary>
	/// Single-input production groups. ActivePanel toggles their resYes, resNo and resComp
	/// children.
	/// </summary>
	public ProductionGroup lesopilkaGroupProd;
	public ProductionGroup kamenolomnyaGroupProd;
	public ProductionGroup ribakGroupProd;
	public ProductionGroup remeslennayaGroupProd;
	public ProductionGroup melnicaGroupProd;
	public ProductionGroup pekarnyaGroupProd;
	public ProductionGroup fermaGroupProd;
	public ProductionGroup monetniyDvorGroupProd;

	/// <summary>
	/// One build group per building kind, except most, which has two. ActivePanel picks between
	/// those two from DATA.build_most.
	/// </summary>
	public GameObject lesopilkaGroupBuild;
	public GameObject kamenolomnyaGroupBuild;
	public GameObject kuznicaGroupBuild;
	public GameObject ribakGroupBuild;
	public GameObject kladoiskGroupBuild;
	public GameObject geologGroupBuild;
	public GameObject lodkaGroupBuild;
	public GameObject remeslennayaGroupBuild;
	public GameObject liteinayaGroupBuild;
	public GameObject kosterGroupBuild;
	public GameObject altarGroupBuild;
	public GameObject kazinoGroupBuild;
	public GameObject observatoryGroupBuild;
	public GameObject mostOldGroupBuild;
	public GameObject mostNewGroupBuild;
	public GameObject rinokGroupBuild;
	public GameObject kolodecGroupBuild;
	public GameObject poleGroupBuild;
	public GameObject house1GroupBuild;
	public GameObject house2GroupBuild;
	public GameObject melnicaGroupBuild;
	public GameObject pekarnyaGroupBuild;
	public GameObject fermaGroupBuild;
	public GameObject uvelirnayaGroupBuild;
	public GameObject monetniyDvorGroupBuild;
	public GameObject fontanGroupBuild;
	public GameObject zamokGroupBuild;

	/// <summary>
	/// Two-input groups with separate resNo1 and resNo2 children. They are passed in the second
	/// slot of the ProductionCore calls, with the first slot null.
	/// </summary>
	public ProductionGroupDouble liteinayaGroupProd;
	public ProductionGroupDouble uvelirnayaGroupProd;

	/// <summary>
	/// These groups only have their resComp child toggled in ActivePanel, and only
	/// UpdateInfoWindowsProdCompleteAddRes receives them.
	/// </summary>
	public ProductionGroupAddRes kosterGroupProd;
	public ProductionGroupAddRes fontanGroupProd;

	public byte IDBuild;
	public byte IDneedBuild;

	public FontMainMap fontMainMap;
	public Control control;

	/// <summary>
	/// Hides all fifteen panels, all twelve production groups and all twenty-seven build groups.
	/// Nothing else here hides them, so a panel shown earlier stays visible until this runs. With
	/// switchingWindowOff false, the selection is kept, so a caller can switch to another panel for
	/// the same building.
	/// </summary>
	public void CloseWindow(bool switchingWindowOff){

		buildBuildMessage.SetActive (false);
		buildBuildInfo.SetActive (false);
		buildBuildUpgrade.SetActive (false);
		buildNoRes.SetActive (false);
		buildProgress.SetActive (false);
		buildComplete.SetActive (false);

		prodStart.SetActive (false);
		prodNoRes.SetActive (false);
		prodProcess.SetActive (false);
		prodComplete.SetActive (false);

		prodProcessAddRes.SetActive (false);
		prodCompleteAddRes.SetActive (false);

		repearStart.SetActive (false);
		repearNoRes.SetActive (false);
		repearProcess.SetActive (false);

		// Resets productionCore's transform to local (0, 0, 2) on every close, whether or not the
		// selection is cleared.
		productionCore.transform.localPosition = new Vector3 (0, 0, 2);

		if (switchingWindowOff) {

			// Clearing the selection also zeroes both cores' IDbuild, which matches None's byte
			// value of 0.
			currentBuild = BuildUpgradeProduction.BuildChoose.None;
			buildCore.IDbuild = 0;
			productionCore.IDbuild = 0;

		}

		// Group objects are hidden regardless of switchingWindowOff, because ActivePanel activates
		// them but never deactivates the ones belonging to other buildings.
		lesopilkaGroupProd.gameObject.SetActive (false);
		kamenolomnyaGroupProd.gameObject.SetActive (false);
		ribakGroupProd.gameObject.SetActive (false);
		remeslennayaGroupProd.gameObject.SetActive (false);
		liteinayaGroupProd.gameObject.SetActive (false);
		kosterGroupProd.gameObject.SetActive (false);
		melnicaGroupProd.gameObject.SetActive (false);
		pekarnyaGroupProd.gameObject.SetActive (false);
		fermaGroupProd.gameObject.SetActive (false);
		uvelirnayaGroupProd.gameObject.SetActive (false);
		monetniyDvorGroupProd.gameObject.SetActive (false);
		fontanGroupProd.gameObject.SetActive (false);

		// Both most groups are hidden here, since ActivePanel turns on only one of them depending
		// on DATA.build_most.
		lesopilkaGroupBuild.gameObject.SetActive (false);
		kamenolomnyaGroupBuild.gameObject.SetActive (false);
		kuznicaGroupBuild.gameObject.SetActive (false);
		ribakGroupBuild.gameObject.SetActive (false);
		kladoiskGroupBuild.gameObject.SetActive (false);
		geologGroupBuild.gameObject.SetActive (false);
		lodkaGroupBuild.gameObject.SetActive (false);
		remeslennayaGroupBuild.gameObject.SetActive (false);
		liteinayaGroupBuild.gameObject.SetActive (false);
		kosterGroupBuild.gameObject.SetActive (false);
		altarGroupBuild.gameObject.SetActive (false);
		kazinoGroupBuild.gameObject.SetActive (false);
		observatoryGroupBuild.gameObject.SetActive (false);
		mostOldGroupBuild.gameObject.SetActive (false);
		mostNewGroupBuild.gameObject.SetActive (false);
		rinokGroupBuild.gameObject.SetActive (false);
		kolodecGroupBuild.gameObject.SetActive (false);
		poleGroupBuild.gameObject.SetActive (false);
		house1GroupBuild.gameObject.SetActive (false);
		house2GroupBuild.gameObject.SetActive (false);
		melnicaGroupBuild.gameObject.SetActive (false);
		pekarnyaGroupBuild.gameObject.SetActive (false);
		fermaGroupBuild.gameObject.SetActive (false);
		uvelirnayaGroupBuild.gameObject.SetActive (false);
		monetniyDvorGroupBuild.gameObject.SetActive (false);
		fontanGroupBuild.gameObject.SetActive (false);
		zamokGroupBuild.gameObject.SetActive (false);


	}

	/// <summary>
	/// Does the same selection reset as CloseWindow(true) but leaves every panel and group as it
	/// is.
	/// </summary>
	public void ResetCurrentBuild(){

		currentBuild = BuildUpgradeProduction.BuildChoose.None;
		buildCore.IDbuild = 0;
		productionCore.IDbuild = 0;

	}

	/// <summary>
	/// Each case first calls CalculateNeedBuildLevel and then reads accessUpgradeMaxLevel,
	/// accessUpgrade and needLevel from the same building object. Keep that order, or the menu gets
	/// values from the previous calculation. Every kind except None has a case, so with None no
	/// menu appears.
	/// </summary>
	public void ShowBuildMiniMenu(Transform anchor){

		switch (currentBuild) {



		case BuildUpgradeProduction.BuildChoose.lesopilka:

			buildCore.systemBuild.build_lesopilka.CalculateNeedBuildLevel ();
			// The label is needLevel, a space, then forBuildTXT[44]. For example, needLevel 3
			// gives "3 " followed by that text.
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_lesopilka.accessUpgradeMaxLevel, buildCore.systemBuild.build_lesopilka.accessUpgrade, buildCore.systemBuild.build_lesopilka.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.kamenolomnya:

			buildCore.systemBuild.build_kamenolomnya.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_kamenolomnya.accessUpgradeMaxLevel, buildCore.systemBuild.build_kamenolomnya.accessUpgrade, buildCore.systemBuild.build_kamenolomnya.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.kuznica:

			// The kuznica case reads build_Kuznica, with a capital K, on systemBuild.
			buildCore.systemBuild.build_Kuznica.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_Kuznica.accessUpgradeMaxLevel, buildCore.systemBuild.build_Kuznica.accessUpgrade, buildCore.systemBuild.build_Kuznica.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.ribak:

			buildCore.systemBuild.build_ribak.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_ribak.accessUpgradeMaxLevel, buildCore.systemBuild.build_ribak.accessUpgrade, buildCore.systemBuild.build_ribak.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.kladoiskatel:

			buildCore.systemBuild.build_kladoiskatel.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_kladoiskatel.accessUpgradeMaxLevel, buildCore.systemBuild.build_kladoiskatel.accessUpgrade, buildCore.systemBuild.build_kladoiskatel.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.geolog:

			buildCore.systemBuild.build_geolog.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_geolog.accessUpgradeMaxLevel, buildCore.systemBuild.build_geolog.accessUpgrade, buildCore.systemBuild.build_geolog.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.lodka:

			buildCore.systemBuild.build_lodka.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_lodka.accessUpgradeMaxLevel, buildCore.systemBuild.build_lodka.accessUpgrade, buildCore.systemBuild.build_lodka.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.remeslennaya:

			// remeslennaya maps to build_remeslenaya, which is spelled with a single n.
			buildCore.systemBuild.build_remeslenaya.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_remeslenaya.accessUpgradeMaxLevel, buildCore.systemBuild.build_remeslenaya.accessUpgrade, buildCore.systemBuild.build_remeslenaya.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.liteiniy:

			buildCore.systemBuild.build_liteiniy.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_liteiniy.accessUpgradeMaxLevel, buildCore.systemBuild.build_liteiniy.accessUpgrade, buildCore.systemBuild.build_liteiniy.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.koster:

			buildCore.systemBuild.build_koster.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_koster.accessUpgradeMaxLevel, buildCore.systemBuild.build_koster.accessUpgrade, buildCore.systemBuild.build_koster.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.altar:

			buildCore.systemBuild.build_altar.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_altar.accessUpgradeMaxLevel, buildCore.systemBuild.build_altar.accessUpgrade, buildCore.systemBuild.build_altar.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.kazino:

			buildCore.systemBuild.build_kazino.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_kazino.accessUpgradeMaxLevel, buildCore.systemBuild.build_kazino.accessUpgrade, buildCore.systemBuild.build_kazino.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.observatory:

			buildCore.systemBuild.build_observatory.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_observatory.accessUpgradeMaxLevel, buildCore.systemBuild.build_observatory.accessUpgrade, buildCore.systemBuild.build_observatory.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.most:

			buildCore.systemBuild.build_most.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_most.accessUpgradeMaxLevel, buildCore.systemBuild.build_most.accessUpgrade, buildCore.systemBuild.build_most.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.rinok:

			buildCore.systemBuild.build_rinok.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_rinok.accessUpgradeMaxLevel, buildCore.systemBuild.build_rinok.accessUpgrade, buildCore.systemBuild.build_rinok.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.kolodec:

			buildCore.systemBuild.build_kolodec.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_kolodec.accessUpgradeMaxLevel, buildCore.systemBuild.build_kolodec.accessUpgrade, buildCore.systemBuild.build_kolodec.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.pole:

			buildCore.systemBuild.build_pole.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_pole.accessUpgradeMaxLevel, buildCore.systemBuild.build_pole.accessUpgrade, buildCore.systemBuild.build_pole.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		// dom1 and dom2 read build_house1 and build_house2; the enum names and field names differ.
		case BuildUpgradeProduction.BuildChoose.dom1:

			buildCore.systemBuild.build_house1.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_house1.accessUpgradeMaxLevel, buildCore.systemBuild.build_house1.accessUpgrade, buildCore.systemBuild.build_house1.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.dom2:

			buildCore.systemBuild.build_house2.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_house2.accessUpgradeMaxLevel, buildCore.systemBuild.build_house2.accessUpgrade, buildCore.systemBuild.build_house2.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.melnica:

			buildCore.systemBuild.build_melnica.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_melnica.accessUpgradeMaxLevel, buildCore.systemBuild.build_melnica.accessUpgrade, buildCore.systemBuild.build_melnica.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.pekarnya:

			buildCore.systemBuild.build_pekarnya.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_pekarnya.accessUpgradeMaxLevel, buildCore.systemBuild.build_pekarnya.accessUpgrade, buildCore.systemBuild.build_pekarnya.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.ferma:

			buildCore.systemBuild.build_ferma.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_ferma.accessUpgradeMaxLevel, buildCore.systemBuild.build_ferma.accessUpgrade, buildCore.systemBuild.build_ferma.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.uvelirnaya:

			buildCore.systemBuild.build_uvelirnaya.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_uvelirnaya.accessUpgradeMaxLevel, buildCore.systemBuild.build_uvelirnaya.accessUpgrade, buildCore.systemBuild.build_uvelirnaya.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.monetniyDvor:

			buildCore.systemBuild.build_monetniyDvor.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_monetniyDvor.accessUpgradeMaxLevel, buildCore.systemBuild.build_monetniyDvor.accessUpgrade, buildCore.systemBuild.build_monetniyDvor.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.fontan:

			buildCore.systemBuild.build_fontan.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_fontan.accessUpgradeMaxLevel, buildCore.systemBuild.build_fontan.accessUpgrade, buildCore.systemBuild.build_fontan.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		case BuildUpgradeProduction.BuildChoose.zamok:

			buildCore.systemBuild.build_zamok.CalculateNeedBuildLevel ();
			buildMiniMenu.ShowMiniMenu(((byte)currentBuild), buildCore.systemBuild.build_zamok.accessUpgradeMaxLevel, buildCore.systemBuild.build_zamok.accessUpgrade, buildCore.systemBuild.build_zamok.needLevel + " "+fontMainMap.forBuildTXT[44], anchor);

			break;


		}

	}


	/// <summary>
	/// Only fifteen kinds open this menu: kamenolomnya, ribak, kladoiskatel, geolog, lodka,
	/// remeslennaya, liteiniy, kazino, observatory, rinok, melnica, pekarnya, ferma, uvelirnaya and
	/// monetniyDvor. Any other kind, including None, does nothing and does not close a menu that is
	/// already open.
	/// </summary>
	public void ShowBuildMiniMenuBurn(Transform anchor){
		
		switch (currentBuild) {
			
			
			
		case BuildUpgradeProduction.BuildChoose.kamenolomnya:
			
			// Every case forwards only the ID and the anchor, so these cases differ only in which
			// kinds are let through.
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;
			

		case BuildUpgradeProduction.BuildChoose.ribak:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.kladoiskatel:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.geolog:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.lodka:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.remeslennaya:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.liteiniy:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.kazino:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.observatory:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.rinok:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.melnica:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.pekarnya:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.ferma:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;


		case BuildUpgradeProduction.BuildChoose.uvelirnaya:
			
			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);
			
			break;

		case BuildUpgradeProduction.BuildChoose.monetniyDvor:

			buildMiniMenu.ShowMiniMenuBurn(((byte)currentBuild), anchor);

			break;
			


		}
		
	}


	public void HideBuildMiniMenu(){
		
		// Closes whichever mini menu BuildMiniMenu has open, normal or Burn, without touching
		// currentBuild.
		buildMiniMenu.CloseMiniMenu ();

	}


	/// <summary>
	/// All six build panel wrappers pass prodVSbuild false and yesNo true, so the current
	/// building's build group is switched on together with the panel.
	/// </summary>
	public void ShowBuildMessage(){
		
		ActivePanel (0, false, true, false);
		
	}
	
	public void ShowBuildInfo(){
		
		ActivePanel (1, false, true, false);
		
	}
	
	public void ShowBuildUpgrade(){
		
		ActivePanel (2, false, true, false);
		
	}
	
	public void ShowBuildNoRes(){
		
		ActivePanel (3, false, true, false);
		
	}
	
	public void ShowBuildProgress(){
		
		ActivePanel (4, false, true, false);
		
	}
	
	public void ShowBuildComplete(){
		
		ActivePanel (5, false, true, false);
		
	}


	/// <summary>
	/// Unlike the other Show methods, these only activate the repair panel; no group for the
	/// building is shown.
	/// </summary>
	public void ShowBuildRepearStart(){
		
		repearStart.SetActive(true);
		
	}

	public void ShowBuildRepearNoRes(){
		
		repearNoRes.SetActive(true);
		
	}
	
	public void ShowBuildRepearProgress(){
		
		repearProcess.SetActive(true);
		
	}
	
	/// <summary>
	/// Production wrappers pass prodVSbuild true. Start and process pass yesNo true, which shows
	/// the resYes child of the group.
	/// </summary>
	public void ShowProdStart(){
		
		ActivePanel (6, true, true, false);
		
	}
	
	/// <summary>
	/// yesNo false makes ActivePanel show resNo instead of resYes. For the two-input groups, it
	/// also picks resNo1 or resNo2 and the subtract calls.
	/// </summary>
	public void ShowProdNoRes(){
		
		ActivePanel (7, true, false, false);
		
	}
	
	public void ShowProdProcess(){
		
		ActivePanel (8, true, true, false);
		
	}
	
	/// <summary>
	/// prodCompl true hides resYes and resNo and shows only resComp. yesNo is then ignored for the
	/// groups.
	/// </summary>
	public void ShowProdComplete(){
		
		ActivePanel (9, true, true, true);
		
	}

	public void ShowProdProcessAddRes(){
		
		ActivePanel (10, true, true, false);
		
	}
	
	public void ShowProdCompleteAddRes(){
		
		ActivePanel (11, true, true, true);
		
	}
	//idBuildProd
	//0 ShowBuildMessage
	//1 ShowBuildInfo
	//2 ShowBuildUpgrade
	//3 ShowBuildNoRes
	//4 ShowBuildProgress
	//5 ShowBuildComplete
	//6 ShowProdStart
	//7 ShowProdNoRes
	//8 ShowProdProcess
	//9 ShowProdComplete
	void ActivePanel(byte idBuildProd, bool prodVSbuild, bool yesNo, bool prodCompl){

		// Switches on the panel for idBuildProd. Values above 11 activate no panel but still run
		// the group logic below. Nothing is switched off here, so the caller has to clear earlier
		// panels with CloseWindow.
		switch (idBuildProd) {

		case 0:
			buildBuildMessage.SetActive (true);
			break;

		case 1:
			buildBuildInfo.SetActive (true);
			break;

		case 2:
			buildBuildUpgrade.SetActive (true);
			break;

		case 3:
			buildNoRes.SetActive (true);
			break;

		case 4:
			buildProgress.SetActive (true);
			break;

		case 5:
			buildComplete.SetActive (true);
			break;

		case 6:
			prodStart.SetActive (true);
			break;

		case 7:
			prodNoRes.SetActive (true);
			break;

		case 8:
			prodProcess.SetActive (true);
			break;
	
		case 9:
			prodComplete.SetActive (true);
			break;

		case 10:
			prodProcessAddRes.SetActive (true);
			break;
			
		case 11:
			prodCompleteAddRes.SetActive (true);
			break;
		}

		// prodVSbuild chooses between the production groups, which exist for twelve kinds, and the
		// build groups, which exist for every kind. A kind with no case in the chosen switch gets
		// its panel but no group.
		if (prodVSbuild) {
			switch (currentBuild) {

			case BuildUpgradeProduction.BuildChoose.lesopilka:

				lesopilkaGroupProd.gameObject.SetActive (true);

				// In progress, exactly one of resYes and resNo is on, according to yesNo. When
				// complete, both are off and resComp is on. The same pattern repeats for every
				// single-input group.
				if (!prodCompl) {

			
					lesopilkaGroupProd.resYes.SetActive (yesNo);
					lesopilkaGroupProd.resNo.SetActive (!yesNo);
					lesopilkaGroupProd.resComp.SetActive (false);
				} else {


					lesopilkaGroupProd.resYes.SetActive (false);
					lesopilkaGroupProd.resNo.SetActive (false);
					lesopilkaGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.kamenolomnya:

				kamenolomnyaGroupProd.gameObject.SetActive (true);

				if (!prodCompl) {

					kamenolomnyaGroupProd.resYes.SetActive (yesNo);
					kamenolomnyaGroupProd.resNo.SetActive (!yesNo);
					kamenolomnyaGroupProd.resComp.SetActive (false);
				} else {


					kamenolomnyaGroupProd.resYes.SetActive (false);
					kamenolomnyaGroupProd.resNo.SetActive (false);
					kamenolomnyaGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.ribak:

				ribakGroupProd.gameObject.SetActive (true);

				if (!prodCompl) {

					ribakGroupProd.resYes.SetActive (yesNo);
					ribakGroupProd.resNo.SetActive (!yesNo);
					ribakGroupProd.resComp.SetActive (false);
				} else {
					ribakGroupProd.resYes.SetActive (false);
					ribakGroupProd.resNo.SetActive (false);


					ribakGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.remeslennaya:

				remeslennayaGroupProd.gameObject.SetActive (true);

				if (!prodCompl) {

					
					remeslennayaGroupProd.resYes.SetActive (yesNo);
					remeslennayaGroupProd.resNo.SetActive (!yesNo);
					remeslennayaGroupProd.resComp.SetActive (false);
				} else {


					remeslennayaGroupProd.resYes.SetActive (false);
					remeslennayaGroupProd.resNo.SetActive (false);
					remeslennayaGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.liteiniy:

				liteinayaGroupProd.gameObject.SetActive (true);

				// resNo1 and resNo2 are cleared first, so at most one of them ends up visible.
				// When yesNo is true, neither is shown and no subtract call runs.
				if (!prodCompl) {

					liteinayaGroupProd.resYes.SetActive (yesNo);
					liteinayaGroupProd.resNo1.SetActive (false);
					liteinayaGroupProd.resNo2.SetActive (false);

					// The static flag Build_liteiniy.firstRes picks the product: productionMetal
					// when it is true, productionGold when it is false. That choice also decides
					// whether the ore subtract call is the metal or the gold one.
					if (Build_liteiniy.firstRes) {

						liteinayaGroupProd.productionMetal ();

						// When resOne is set, resNo1 is shown, and the else-if makes at most one
						// subtract call: coal when resDouble1 is false, otherwise ore when
						// resDouble2 is false. For example, with resDouble1 false and resDouble2
						// false, only the coal call runs.
						if (buildCore.systemBuild.build_liteiniy.resOne && !yesNo) {

							liteinayaGroupProd.resNo1.SetActive (true);
							liteinayaGroupProd.resNo2.SetActive (false);

							if (!buildCore.systemBuild.build_liteiniy.resDouble1) {
								
								liteinayaGroupProd.prodSubstractCoal ();
								
							} else if (!buildCore.systemBuild.build_liteiniy.resDouble2) {
								
								liteinayaGroupProd.prodSubstractMetalOre ();
								
							}


						} else if(!buildCore.systemBuild.build_liteiniy.resOne && !yesNo){

							// When resOne is clear, resNo2 is shown and the two checks below are
							// independent ifs. With resDouble1 and resDouble2 both false, both the
							// coal call and the ore call run.
							liteinayaGroupProd.resNo1.SetActive (false);
							liteinayaGroupProd.resNo2.SetActive (true);

							if (!buildCore.systemBuild.build_liteiniy.resDouble1) {

								liteinayaGroupProd.prodSubstractCoal ();

							} if (!buildCore.systemBuild.build_liteiniy.resDouble2) {

								liteinayaGroupProd.prodSubstractMetalOre ();

							}

						}


					} else {

						// The gold branch follows the metal branch step for step, calling
						// prodSubstractGoldOre in place of prodSubstractMetalOre.
						liteinayaGroupProd.productionGold ();

						if (buildCore.systemBuild.build_liteiniy.resOne && !yesNo) {
							
							liteinayaGroupProd.resNo1.SetActive (true);
							liteinayaGroupProd.resNo2.SetActive (false);

							if (!buildCore.systemBuild.build_liteiniy.resDouble1) {
								
								liteinayaGroupProd.prodSubstractCoal ();
								
							} else if (!buildCore.systemBuild.build_liteiniy.resDouble2) {
								
								liteinayaGroupProd.prodSubstractGoldOre ();
								
							}
							
							
						} else if(!buildCore.systemBuild.build_liteiniy.resOne && !yesNo){
							
							liteinayaGroupProd.resNo1.SetActive (false);
							liteinayaGroupProd.resNo2.SetActive (true);
							
							if (!buildCore.systemBuild.build_liteiniy.resDouble1) {
								
								liteinayaGroupProd.prodSubstractCoal ();
								
							} if (!buildCore.systemBuild.build_liteiniy.resDouble2) {
								
								liteinayaGroupProd.prodSubstractGoldOre ();
								
							}
							
						}

					}

					// resComp is switched off only after the resNo and subtract handling, and is
					// off in every path that is not complete.
					liteinayaGroupProd.resComp.SetActive (false);
				} else {


					liteinayaGroupProd.resYes.SetActive (false);
					liteinayaGroupProd.resNo1.SetActive (false);
					liteinayaGroupProd.resNo2.SetActive (false);

					liteinayaGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.koster:

				kosterGroupProd.gameObject.SetActive (true);

				// The AddRes groups have no resYes or resNo children here, so yesNo has no effect
				// on koster and fontan. Only completion is shown.
				if (!prodCompl) {
					
					kosterGroupProd.resComp.SetActive (false);
				} else {


					kosterGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.melnica:

				melnicaGroupProd.gameObject.SetActive (true);

				if (!prodCompl) {

					
					melnicaGroupProd.resYes.SetActive (yesNo);
					melnicaGroupProd.resNo.SetActive (!yesNo);
					melnicaGroupProd.resComp.SetActive (false);
				} else {


					melnicaGroupProd.resYes.SetActive (false);
					melnicaGroupProd.resNo.SetActive (false);
					melnicaGroupProd.resComp.SetActive (true);

				}


				break;


			case BuildUpgradeProduction.BuildChoose.pekarnya:

				pekarnyaGroupProd.gameObject.SetActive (true);
				
				if (!prodCompl) {
					
					
					pekarnyaGroupProd.resYes.SetActive (yesNo);
					pekarnyaGroupProd.resNo.SetActive (!yesNo);
					pekarnyaGroupProd.resComp.SetActive (false);
				} else {
					
					
					pekarnyaGroupProd.resYes.SetActive (false);
					pekarnyaGroupProd.resNo.SetActive (false);
					pekarnyaGroupProd.resComp.SetActive (true);
					
				}
				
				
				break;


			case BuildUpgradeProduction.BuildChoose.ferma:
				
				fermaGroupProd.gameObject.SetActive (true);
				
				if (!prodCompl) {
					
					fermaGroupProd.resYes.SetActive (yesNo);
					fermaGroupProd.resNo.SetActive (!yesNo);
					fermaGroupProd.resComp.SetActive (false);
				} else {
					
					
					fermaGroupProd.resYes.SetActive (false);
					fermaGroupProd.resNo.SetActive (false);
					fermaGroupProd.resComp.SetActive (true);
					
				}
				
				
				break;


			case BuildUpgradeProduction.BuildChoose.uvelirnaya:

				uvelirnayaGroupProd.gameObject.SetActive (true);

				if (!prodCompl) {
					
					uvelirnayaGroupProd.resYes.SetActive (yesNo);
					uvelirnayaGroupProd.resNo1.SetActive (false);
					uvelirnayaGroupProd.resNo2.SetActive (false);
					
					// productionRing runs on every call that is not complete, before the flags
					// below are checked.
					uvelirnayaGroupProd.productionRing ();
					
					// This case reads resOne, resDouble1 and resDouble2 from
					// buildCore.systemBuild.build_liteiniy, the same object the liteiniy case
					// uses. Its branching is the same: one subtract call at most with resOne set,
					// and possibly both the gold and the diamond calls with resOne clear.
					if (buildCore.systemBuild.build_liteiniy.resOne && !yesNo) {
						
						uvelirnayaGroupProd.resNo1.SetActive (true);
						uvelirnayaGroupProd.resNo2.SetActive (false);
						
						if (!buildCore.systemBuild.build_liteiniy.resDouble1) {
							
							uvelirnayaGroupProd.prodSubstractGold ();
							
						} else if (!buildCore.systemBuild.build_liteiniy.resDouble2) {
							
							uvelirnayaGroupProd.prodSubstractDiamond ();
							
						}
						
						
					} else if(!buildCore.systemBuild.build_liteiniy.resOne && !yesNo){
						
						uvelirnayaGroupProd.resNo1.SetActive (false);
						uvelirnayaGroupProd.resNo2.SetActive (true);

						if (!buildCore.systemBuild.build_liteiniy.resDouble1) {

							uvelirnayaGroupProd.prodSubstractGold ();
							
						} if (!buildCore.systemBuild.build_liteiniy.resDouble2) {
							
							uvelirnayaGroupProd.prodSubstractDiamond ();
							
						}

					}

					uvelirnayaGroupProd.resComp.SetActive (false);
				} else {
					
					
					uvelirnayaGroupProd.resYes.SetActive (false);
					uvelirnayaGroupProd.resNo1.SetActive (false);
					uvelirnayaGroupProd.resNo2.SetActive (false);
					
					uvelirnayaGroupProd.resComp.SetActive (true);
					
				}


				break;
			
			case BuildUpgradeProduction.BuildChoose.monetniyDvor:

				monetniyDvorGroupProd.gameObject.SetActive (true);

				if (!prodCompl) {
					
					monetniyDvorGroupProd.resYes.SetActive (yesNo);
					monetniyDvorGroupProd.resNo.SetActive (!yesNo);
					monetniyDvorGroupProd.resComp.SetActive (false);
				} else {
					
					
					monetniyDvorGroupProd.resYes.SetActive (false);
					monetniyDvorGroupProd.resNo.SetActive (false);
					monetniyDvorGroupProd.resComp.SetActive (true);
					
				}


				break;


			case BuildUpgradeProduction.BuildChoose.fontan:
				
				fontanGroupProd.gameObject.SetActive (true);
				
				if (!prodCompl) {
					
					fontanGroupProd.resComp.SetActive (false);
				} else {
					
					
					fontanGroupProd.resComp.SetActive (true);
					
				}
				
				
				break;
		

			}
		
		} else {
				
			// The build branch ties the group's visibility to yesNo. Every build panel wrapper
			// passes true, so the group for currentBuild is shown.
			switch (currentBuild) {
				
			case BuildUpgradeProduction.BuildChoose.lesopilka:

				lesopilkaGroupBuild.gameObject.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.kamenolomnya:

				kamenolomnyaGroupBuild.gameObject.SetActive (yesNo);

				break;
				
			case BuildUpgradeProduction.BuildChoose.kuznica:

				kuznicaGroupBuild.gameObject.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.ribak:

				ribakGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.kladoiskatel:

				kladoiskGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.geolog:

				geologGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.lodka:

				lodkaGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.remeslennaya:

				remeslennayaGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.liteiniy:

				liteinayaGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.koster:

				kosterGroupBuild.SetActive (yesNo);

				break;

			case BuildUpgradeProduction.BuildChoose.altar:

				altarGroupBuild.SetActive (yesNo);

				break;
		
			case BuildUpgradeProduction.BuildChoose.kazino:

				kazinoGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.observatory:

				observatoryGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.most:

				// most chooses between its two groups from both the panel index and
				// DATA.build_most.
				switch (idBuildProd) {

				case 0:
					// For the message panel and for panels 2 to 5, DATA.build_most 0 shows
					// mostOldGroupBuild and 1 shows mostNewGroupBuild.
					switch(DATA.build_most){
					case 0:
					
						mostOldGroupBuild.SetActive (yesNo);

						break;
			
					case 1:
				
						mostNewGroupBuild.SetActive (yesNo);

						break;
				
					}

					break;

				case 2:
				case 3:
				case 4:
				case 5:
					switch(DATA.build_most){
					case 0:
						
						mostOldGroupBuild.SetActive (yesNo);
						
						break;
						
					case 1:
						
						mostNewGroupBuild.SetActive (yesNo);
						
						break;
						
					}

					break;

				    // The info panel (1) lands here, and here the mapping is shifted by one:
				    // DATA.build_most 1 shows mostOldGroupBuild and 2 shows mostNewGroupBuild. For
				    // example, at build_most 1 the info panel shows the old group while the
				    // upgrade panel shows the new one. Any value without a case shows neither
				    // group.
				    default:
				switch(DATA.build_most){
				case 1:
					
					mostOldGroupBuild.SetActive (yesNo);
					
					break;
					
				case 2:
					
					mostNewGroupBuild.SetActive (yesNo);
					
					break;
					
				}
				break;

				}

				break;


			case BuildUpgradeProduction.BuildChoose.rinok:

				rinokGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.kolodec:
				
				kolodecGroupBuild.SetActive (yesNo);
				
				break;


			case BuildUpgradeProduction.BuildChoose.pole:

				poleGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.dom1:

				house1GroupBuild.SetActive (yesNo);
				
				break;


			case BuildUpgradeProduction.BuildChoose.dom2:

				house2GroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.melnica:

				melnicaGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.pekarnya:
				
				pekarnyaGroupBuild.SetActive (yesNo);
				
				break;


			case BuildUpgradeProduction.BuildChoose.ferma:

				fermaGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.uvelirnaya:

				uvelirnayaGroupBuild.SetActive (yesNo);

				break;


			case BuildUpgradeProduction.BuildChoose.monetniyDvor:

				monetniyDvorGroupBuild.SetActive (yesNo);

				break;
			case BuildUpgradeProduction.BuildChoose.fontan:

				fontanGroupBuild.SetActive (yesNo);

				break;
			case BuildUpgradeProduction.BuildChoose.zamok:

				zamokGroupBuild.SetActive (yesNo);

				break;

			}
		}
		
	}

	/// <summary>
	/// Hands both description strings to BuildCore together with the current ID. No text is built
	/// here.
	/// </summary>
	public void UpdateInfoWindowsBuildNeed(string _discr1, string _discr2){

		buildCore.UpdateInfoBuildMessage(((byte)currentBuild), _discr1, _discr2);

	}

	/// <summary>
	/// Only geolog, lodka, observatory, most, rinok, kolodec, dom1, dom2 and zamok reach
	/// UpdateInfoBuildInfo. For any other kind, the info panel is not filled by this method.
	/// </summary>
	public void UpdateInfoWindowsBuildInfo(){

		string _discription = string.Empty;

		switch (currentBuild) {
			
			
			
		case BuildUpgradeProduction.BuildChoose.geolog:
			
			// DATA.build_geolog 1 to 8 maps to forMenuBuildingCoreTXT[29 + level]; for example,
			// level 1 gives index 30 and level 8 gives 37. Any other level leaves the description
			// empty, yet UpdateInfoBuildInfo is still called with that empty string.
			switch (DATA.build_geolog) {
				
			case 1:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT[30];
				
				break;
				
				
			case 2:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [31];
				
				break;
				
			case 3:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [32];
				
				break;
				
				
			case 4:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [33] ;
				
				break;
				
				
			case 5:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [34];
				
				break;
				
			case 6:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [35];
				
				break;
				
				
			case 7:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [36];
				
				break;
				
				
			case 8:
				
				_discription = fontMainMap.forMenuBuildingCoreTXT [37];
				
				break;

			}

			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.lodka:
			
			// The percentage is 10 plus 5 per lodka level and is appended to text 38. For example,
			// level 3 gives 10 + 15 = 25, so the text ends in "25%".
			_discription = fontMainMap.forMenuBuildingCoreTXT [38] + (10 + (DATA.build_lodka * 5)) + "%";

			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;


		case BuildUpgradeProduction.BuildChoose.observatory:
			
			// observatory, most, rinok, kolodec, dom1, dom2 and zamok each use one fixed text
			// whatever their level.
			_discription = fontMainMap.forMenuBuildingCoreTXT [44];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;


		case BuildUpgradeProduction.BuildChoose.most:

			_discription = fontMainMap.forMenuBuildingCoreTXT [84];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;

		case BuildUpgradeProduction.BuildChoose.rinok:
			
			_discription = fontMainMap.forMenuBuildingCoreTXT [85];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;


		case BuildUpgradeProduction.BuildChoose.kolodec:
			
			_discription = fontMainMap.forMenuBuildingCoreTXT [86];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;


		case BuildUpgradeProduction.BuildChoose.dom1:

			_discription = fontMainMap.forMenuBuildingCoreTXT [87];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;


		case BuildUpgradeProduction.BuildChoose.dom2:
			
			_discription = fontMainMap.forMenuBuildingCoreTXT [88];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;


		case BuildUpgradeProduction.BuildChoose.zamok:
			
			_discription = fontMainMap.forMenuBuildingCoreTXT [89];
			
			buildCore.UpdateInfoBuildInfo(((byte)currentBuild), _discription);
			
			break;

		}

	}

	public void UpdateInfoWindowBuildStart(){
		
		// The four build UpdateInfo wrappers forward only the current ID. Which data BuildCore
		// reads for that ID is decided there.
		buildCore.UpdateInfoBuildUpdate (((byte)currentBuild));
		
	}
	
	public void UpdateInfoWindowBuildNoRes(){
		
		buildCore.UpdateInfoBuildNoRes (((byte)currentBuild));

	}
	
	public void UpdateInfoWindowBuildUpgrading(){
		
		buildCore.UpdateInfoBuildProgress (((byte)currentBuild));
		
	}
	
	public void UpdateInfoWindowsBuildComplete(){
		
		buildCore.UpdateInfoBuildComplete (((byte)currentBuild));

	}


	public void UpdateInfoWindowBuildRepearStart(){
		
		// The repair info methods use RepearCore rather than BuildCore. They are not limited to
		// particular kinds here, so any current ID, including 0, is forwarded.
		repearCore.UpdateInfoBuildRepear (((byte)currentBuild));
		
	}
	
	public void UpdateInfoWindowBuildRepearNoRes(){
		
		repearCore.UpdateInfoBuildRepearNoRes (((byte)currentBuild));
		
	}
	
	public void UpdateInfoWindowBuildRepearProgress(){
		
		repearCore.UpdateInfoBuildProgress (((byte)currentBuild));
		
	}

	/// <summary>
	/// Covers the ten producing kinds without AddRes groups. koster, fontan and the kinds that do
	/// not produce fall through, so ProductionCore is not called for them.
	/// </summary>
	public void UpdateInfoWindowProdStart(){
		
		switch (currentBuild) {
		
		case BuildUpgradeProduction.BuildChoose.lesopilka:

			// Single-input groups go in the second argument and the double slot is null. A caller
			// of ProductionCore can tell the group type from which argument is null.
			productionCore.UpdateInfoProdStart (((byte)currentBuild), lesopilkaGroupProd, null);

			break;

		case BuildUpgradeProduction.BuildChoose.kamenolomnya:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), kamenolomnyaGroupProd, null);

			break;


		case BuildUpgradeProduction.BuildChoose.ribak:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), ribakGroupProd, null);

			break;


		case BuildUpgradeProduction.BuildChoose.remeslennaya:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), remeslennayaGroupProd, null);

			break;


		case BuildUpgradeProduction.BuildChoose.liteiniy:

			// liteiniy and uvelirnaya swap the slots: the ProductionGroup argument is null and the
			// ProductionGroupDouble is passed.
			productionCore.UpdateInfoProdStart (((byte)currentBuild), null, liteinayaGroupProd);

			break;

		case BuildUpgradeProduction.BuildChoose.melnica:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), melnicaGroupProd, null);

			break;


		case BuildUpgradeProduction.BuildChoose.pekarnya:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), pekarnyaGroupProd, null);

			break;


		case BuildUpgradeProduction.BuildChoose.ferma:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), fermaGroupProd, null);
			
			break;


		case BuildUpgradeProduction.BuildChoose.uvelirnaya:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), null, uvelirnayaGroupProd);

			break;

		case BuildUpgradeProduction.BuildChoose.monetniyDvor:

			productionCore.UpdateInfoProdStart (((byte)currentBuild), monetniyDvorGroupProd, null);

			break;

			
		}
		
	}
	
	public void UpdateInfoWindowProdNoRes(){
		
		// Same building-to-group mapping as the start window, so a kind added to one of these four
		// methods needs the same case in the others.
		switch (currentBuild) {
			
		case BuildUpgradeProduction.BuildChoose.lesopilka:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), lesopilkaGroupProd, null);
			
			break;
			
		case BuildUpgradeProduction.BuildChoose.kamenolomnya:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), kamenolomnyaGroupProd, null);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.ribak:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), ribakGroupProd, null);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.remeslennaya:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), remeslennayaGroupProd, null);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.liteiniy:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), null, liteinayaGroupProd);
			
			break;
			
		case BuildUpgradeProduction.BuildChoose.melnica:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), melnicaGroupProd, null);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.pekarnya:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), pekarnyaGroupProd, null);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.ferma:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), fermaGroupProd, null);
			
			break;
			
			
		case BuildUpgradeProduction.BuildChoose.uvelirnaya:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), null, uvelirnayaGroupProd);
			
			break;
			
		case BuildUpgradeProduction.BuildChoose.monetniyDvor:
			
			productionCore.UpdateInfoProdNoRes (((byte)currentBuild), monetniyDvorGroupProd, null);
			
			break;

		}
		
	}
	
	public void UpdateInfoWindowProdProcess(){
		
		// Progress uses the same ten cases and the same null slot for each group type as start and
		// no-res.
		switch (currentBuild) {
			
		case BuildUpgradeProduction.BuildChoose.lesopilka:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), lesopilkaGroupProd, null);
			
			break;

		case BuildUpgradeProduction.BuildChoose.kamenolomnya:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), kamenolomnyaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.ribak:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), ribakGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.remeslennaya:

			productionCore.UpdateInfoProdProgress (((byte)currentBuild), remeslennayaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.liteiniy:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), null, liteinayaGroupProd);

			break;

		case BuildUpgradeProduction.BuildChoose.melnica:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), melnicaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.pekarnya:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), pekarnyaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.ferma:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), fermaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.uvelirnaya:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), null, uvelirnayaGroupProd);
			
			break;

		case BuildUpgradeProduction.BuildChoose.monetniyDvor:
			
			productionCore.UpdateInfoProdProgress (((byte)currentBuild), monetniyDvorGroupProd, null);
			
			break;
			
		}
		
	}
	
	public void UpdateInfoWindowProdComplete(){
		
		// Completion uses the same mapping. ActivePanel has already switched the group to its
		// resComp child for this panel.
		switch (currentBuild) {
			
		case BuildUpgradeProduction.BuildChoose.lesopilka:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), lesopilkaGroupProd, null);
			
			break;

		case BuildUpgradeProduction.BuildChoose.kamenolomnya:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), kamenolomnyaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.ribak:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), ribakGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.remeslennaya:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), remeslennayaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.liteiniy:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), null, liteinayaGroupProd);
			
			break;

		case BuildUpgradeProduction.BuildChoose.melnica:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), melnicaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.pekarnya:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), pekarnyaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.ferma:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), fermaGroupProd, null);
			
			break;

			
		case BuildUpgradeProduction.BuildChoose.uvelirnaya:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), null, uvelirnayaGroupProd);
			
			break;

		case BuildUpgradeProduction.BuildChoose.monetniyDvor:
			
			productionCore.UpdateInfoProdComplete (((byte)currentBuild), monetniyDvorGroupProd, null);
			
			break;

		}
		
	}

	/// <summary>
	/// Only koster and fontan reach ProductionCore here, and no group is passed for the in-progress
	/// AddRes window, unlike the completion call below.
	/// </summary>
	public void UpdateInfoWindowsProdProcessAddRes(){
		
		switch (currentBuild) {
			
		case BuildUpgradeProduction.BuildChoose.koster:
			
			productionCore.UpdateInfoProdProgressAddRes (((byte)currentBuild));
			
			break;

		case BuildUpgradeProduction.BuildChoose.fontan:
			
			productionCore.UpdateInfoProdProgressAddRes (((byte)currentBuild));
			
			break;
		}
		
	}
	
	public void UpdateInfoWindowsProdCompleteAddRes(){
		
		switch (currentBuild) {
			
		case BuildUpgradeProduction.BuildChoose.koster:
			
			// The completion window for the AddRes kinds receives its own group, kosterGroupProd
			// or fontanGroupProd, chosen by the current building.
			productionCore.UpdateInfoProdCompleteAddRes (((byte)currentBuild), kosterGroupProd);
			
			break;
			
		case BuildUpgradeProduction.BuildChoose.fontan:
			
			productionCore.UpdateInfoProdCompleteAddRes (((byte)currentBuild), fontanGroupProd);
			
			break;
		}
	
	}


}
