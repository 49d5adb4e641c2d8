/*
 * Rebuilds the village view from saved building levels (DATA) and the static upgrade and
 * production flags on each Build_ class, and animates progress bars while work runs. Awake raises
 * calculateSystemBuild, so the first Update runs CalculateArea. CalculateArea hides every building
 * and resets the landscape, then reveals buildings in unlock order and marks the landscape slots
 * under built ones. It finishes with CalculateBuildingMesh, which switches progress bars on or off
 * and sets processUpgrading. That flag gates the per-frame bar animation in Update. Any caller can
 * set the two public static flags to ask for a recalculation on the next frame, and Update clears
 * each flag after one run.
 */
using UnityEngine;

public class SystemBuild : MonoBehaviour {

	/// <summary>
	/// When true, the next Update runs CalculateArea once and then clears it. Because it is public
	/// static, a full relayout can be requested from anywhere without a reference to this
	/// component.
	/// </summary>
	public static bool calculateSystemBuild;
	/// <summary>
	/// Lighter request than calculateSystemBuild: the next Update reruns only
	/// CalculateBuildingMesh, which refreshes progress-bar visibility and processUpgrading without
	/// touching meshes or landscape.
	/// </summary>
	public static bool calculateProcessUpgrading;

	/// <summary>
	/// Scene handles for each building's visuals. CalculateArea and SetBuild switch them with
	/// ShowHideMeshes and ShowHideZnak, and the Update bar code moves their mesh child.
	/// </summary>
	public ObjectCore lesopilka;
	public ObjectCore kamenolomnya;
	public ObjectCore kuznica;
	public ObjectCore ribak;
	public ObjectCore lodka;
	public ObjectCore observatoria;
	public ObjectCore kazino;
	public ObjectCore remeslennaya;
	public ObjectCore kladoiskatel;
	public ObjectCore geolog;
	public ObjectCore liteyniy;
	public ObjectCore koster;
	public ObjectCore altar;
	public ObjectCore most;
	public ObjectCore pekarnya;
	public ObjectCore rinok;
	public ObjectCore fontan;
	public ObjectCore pole;
	public ObjectCore melnica;
	public ObjectCore ferma;
	public ObjectCore kolodec;
	public ObjectCore monetniyDvor;
	public ObjectCore uvelirnaja;
	public ObjectCore house1;
	public ObjectCore house2;
	public ObjectCore zamok;

	/// <summary>
	/// Per-building components. They supply the upgradingTime and timeWork arrays indexed by level,
	/// plus the CalculateAccess result used for the sign state. Their static startUpgrading,
	/// startProduction, compliteUpgrading and timeNow members drive everything here.
	/// </summary>
	public Build_lesopilka build_lesopilka;
	public Build_kirpZavod build_kamenolomnya;
	public Build_kuznica build_Kuznica;
	public Build_ribak build_ribak;
	public Build_geolog build_geolog;
	public Build_kladoiskatel build_kladoiskatel;
	public Build_lodka build_lodka;
	public Build_remeslenaya build_remeslenaya;
	public Build_liteiniy build_liteiniy;
	public Build_koster build_koster;
	public Build_altar build_altar;
	public Build_kazino build_kazino;
	public Build_observatory build_observatory;
	public Build_most build_most;
	public Build_rinok build_rinok;
	public Build_kolodec build_kolodec;
	public Build_pole build_pole;
	public Build_house1 build_house1;
	public Build_house2 build_house2;
	public Build_melnica build_melnica;
	public Build_pekarnya build_pekarnya;
	public Build_ferma build_ferma;
	public Build_uvelirnaya build_uvelirnaya;
	public Build_monetniyDvor build_monetniyDvor;
	public Build_fontan build_fontan;
	public Build_zamok build_zamok;

	public DragonSystem dragonSystem;
	public UpgradeBuildLine upgradeBuildLine;
	/// <summary>
	/// Set only by ShortCBM during CalculateBuildingMesh. It is true when at least one bar is
	/// active, and Update skips all bar maths while it is false.
	/// </summary>
	bool processUpgrading;
	/// <summary>
	/// While true, CalculateArea skips the whole SetBuild block, so no building past kuznica is
	/// laid out. Awake resets it to false.
	/// </summary>
	public static bool startGameFireBuild;

	[Header("Landscape")]
	public GameObject landscape;
	public Material earthNoVillage;
	public Material earthVillage;
	/// <summary>
	/// One flag per landscape material slot, and 1 means that slot gets earthVillage. CalculateArea
	/// allocates a fresh array each run, so flags from the previous layout never carry over.
	/// </summary>
	byte[] massiveForLandscape;

	/// <summary>
	/// Static fields keep their values when a scene reloads, so they are reset here. This
	/// guarantees a full layout on the first frame and no stale bar-only request.
	/// </summary>
	void Awake () {
		calculateSystemBuild = true;
		calculateProcessUpgrading = false;
		startGameFireBuild = false;
	}

	void Update () {
		// The full layout runs first. CalculateArea ends by calling CalculateBuildingMesh itself,
		// so a frame with both flags set simply refreshes the bars twice.
		if(calculateSystemBuild){
			CalculateArea ();
			calculateSystemBuild = false;
		}
		if(calculateProcessUpgrading){
			CalculateBuildingMesh();
			calculateProcessUpgrading = false;
		}

		// Each building's block follows the same pattern: upgrading takes priority over
		// production. Upgrading reads upgradingTime at the current level, the time to reach the
		// next level. Production reads timeWork at level minus 1, so it assumes the building is at
		// least level 1.
		if(processUpgrading){
			if (Build_lesopilka.startUpgrading){
				// Example: timeNow 30 of upgradingTime 60 gives t 0.5. The bar moves to x -0.56
				// with x-scale 0.375, and at level 0 the sawmill mesh sits at z -0.055, halfway up
				// from -0.11.
				LineProgressWorldUpgrading(Build_lesopilka.timeNow, build_lesopilka.upgradingTime[DATA.build_lesopilka], lesopilka, -0.11f, upgradeBuildLine.lesopilka.line.transform, DATA.build_lesopilka);
			}else if(Build_lesopilka.startProduction){
				LineProgressWorldProduction(Build_lesopilka.timeNow, build_lesopilka.timeWork[DATA.build_lesopilka - 1], lesopilka, upgradeBuildLine.lesopilka.line.transform);
			}
			if(Build_kirpZavod.startUpgrading){
				LineProgressWorldUpgrading(Build_kirpZavod.timeNow, build_kamenolomnya.upgradingTime[DATA.build_kirpZavod], kamenolomnya, -0.1f, upgradeBuildLine.kamenolomnya.line.transform, DATA.build_kirpZavod);
			}else if(Build_kirpZavod.startProduction){
				LineProgressWorldProduction(Build_kirpZavod.timeNow, build_kamenolomnya.timeWork[DATA.build_kirpZavod - 1], kamenolomnya, upgradeBuildLine.kamenolomnya.line.transform);
			}
			// Buildings with only an upgrading branch, such as this one, never show a production
			// bar even if their startProduction flag exists.
			if(Build_kuznica.startUpgrading){
				LineProgressWorldUpgrading(Build_kuznica.timeNow, build_Kuznica.upgradingTime[DATA.build_kuznica], kuznica, -0.13f, upgradeBuildLine.kuznica.line.transform, DATA.build_kuznica);
			}
			// While DragonSystem.build_burn_ribak is 0, the ribak bar follows Build_ribak.timeNow
			// as usual. Otherwise it is driven by DATA.time_burn_ribak, and only while that value
			// is positive. Once it reaches 0, the ribak bar is not updated at all.
			if(DragonSystem.build_burn_ribak == 0){
				if(Build_ribak.startUpgrading){
					LineProgressWorldUpgrading(Build_ribak.timeNow, build_ribak.upgradingTime[DATA.build_ribak], ribak, -0.11f, upgradeBuildLine.ribak.line.transform, DATA.build_ribak);
				}else if(Build_ribak.startProduction){
					LineProgressWorldProduction(Build_ribak.timeNow, build_ribak.timeWork[DATA.build_ribak - 1], ribak, upgradeBuildLine.ribak.line.transform);
				}
			}else if(DATA.time_burn_ribak > 0){
				if(Build_ribak.startUpgrading){
					// Same upgrade and production split as the normal branch, but with
					// DATA.time_burn_ribak as the elapsed time fed into the interpolation.
					LineProgressWorldUpgrading(DATA.time_burn_ribak, build_ribak.upgradingTime[DATA.build_ribak], ribak, -0.11f, upgradeBuildLine.ribak.line.transform, DATA.build_ribak);
				}else if(Build_ribak.startProduction){
					LineProgressWorldProduction(DATA.time_burn_ribak, build_ribak.timeWork[DATA.build_ribak - 1], ribak, upgradeBuildLine.ribak.line.transform);
				}
			}
			if(Build_kladoiskatel.startUpgrading){
				LineProgressWorldUpgrading(Build_kladoiskatel.timeNow, build_kladoiskatel.upgradingTime[DATA.build_kladoiskatel], kladoiskatel, -0.14f, upgradeBuildLine.kladoiskatel.line.transform, DATA.build_kladoiskatel);
			}
			if(Build_geolog.startUpgrading){
				LineProgressWorldUpgrading(Build_geolog.timeNow, build_geolog.upgradingTime[DATA.build_geolog], geolog, -0.13f, upgradeBuildLine.geolog.line.transform, DATA.build_geolog);
			}
			if(Build_lodka.startUpgrading){
				LineProgressWorldUpgrading(Build_lodka.timeNow, build_lodka.upgradingTime[DATA.build_lodka], lodka, -0.14f, upgradeBuildLine.lodka.line.transform, DATA.build_lodka);
			}
			if(Build_remeslenaya.startUpgrading){
				LineProgressWorldUpgrading(Build_remeslenaya.timeNow, build_remeslenaya.upgradingTime[DATA.build_remeslennaya], remeslennaya, -0.16f, upgradeBuildLine.remeslennaya.line.transform, DATA.build_remeslennaya);
			}else if(Build_remeslenaya.startProduction){
				LineProgressWorldProduction(Build_remeslenaya.timeNow, build_remeslenaya.timeWork[DATA.build_remeslennaya - 1], remeslennaya, upgradeBuildLine.remeslennaya.line.transform);
			}
			if(Build_liteiniy.startUpgrading){
				// The liteyniy building is paired with the plavilnya line in UpgradeBuildLine, and
				// CalculateBuildingMesh uses the same pairing.
				LineProgressWorldUpgrading(Build_liteiniy.timeNow, build_liteiniy.upgradingTime[DATA.build_liteiniy], liteyniy, -0.16f, upgradeBuildLine.plavilnya.line.transform, DATA.build_liteiniy);
			}else if(Build_liteiniy.startProduction){
				LineProgressWorldProduction(Build_liteiniy.timeNow, build_liteiniy.timeWork[DATA.build_liteiniy - 1], liteyniy, upgradeBuildLine.plavilnya.line.transform);
			}
			if(Build_koster.startUpgrading){
				// Each building passes its own starting depth. The koster's small offset of -0.025
				// gives it only a short rise during first construction.
				LineProgressWorldUpgrading(Build_koster.timeNow, build_koster.upgradingTime[DATA.build_koster], koster, -0.025f, upgradeBuildLine.koster.line.transform, DATA.build_koster);
			}
			if(Build_altar.startUpgrading){
				LineProgressWorldUpgrading(Build_altar.timeNow, build_altar.upgradingTime[DATA.build_altar], altar, -0.07f, upgradeBuildLine.altar.line.transform, DATA.build_altar);
			}
			if(Build_kazino.startUpgrading){
				LineProgressWorldUpgrading(Build_kazino.timeNow, build_kazino.upgradingTime[DATA.build_kazino], kazino, -0.15f, upgradeBuildLine.kazino.line.transform, DATA.build_kazino);
			}
			if(Build_observatory.startUpgrading){
				LineProgressWorldUpgrading(Build_observatory.timeNow, build_observatory.upgradingTime[DATA.build_observatory], observatoria, -0.23f, upgradeBuildLine.observatoria.line.transform, DATA.build_observatory);
			}
			if(Build_most.startUpgrading){
				LineProgressWorldUpgrading(Build_most.timeNow, build_most.upgradingTime[DATA.build_most], most, -0.12f, upgradeBuildLine.most.line.transform, DATA.build_most);
			}
			if(Build_rinok.startUpgrading){
				LineProgressWorldUpgrading(Build_rinok.timeNow, build_rinok.upgradingTime[DATA.build_rinok], rinok, -0.15f, upgradeBuildLine.rinok.line.transform, DATA.build_rinok);
			}
			if(Build_kolodec.startUpgrading){
				LineProgressWorldUpgrading(Build_kolodec.timeNow, build_kolodec.upgradingTime[DATA.build_kolodec], kolodec, -0.09f, upgradeBuildLine.kolodec.line.transform, DATA.build_kolodec);
			}
			if(Build_pole.startUpgrading){
				LineProgressWorldUpgrading(Build_pole.timeNow, build_pole.upgradingTime[DATA.build_pole], pole, -0.1f, upgradeBuildLine.pole.line.transform, DATA.build_pole);
			}
			if(Build_house1.startUpgrading){
				LineProgressWorldUpgrading(Build_house1.timeNow, build_house1.upgradingTime[DATA.build_dom1], house1, -0.22f, upgradeBuildLine.house1.line.transform, DATA.build_dom1);
			}
			if(Build_house2.startUpgrading){
				LineProgressWorldUpgrading(Build_house2.timeNow, build_house2.upgradingTime[DATA.build_dom2], house2, -0.23f, upgradeBuildLine.house2.line.transform, DATA.build_dom2);
			}
			if(Build_melnica.startUpgrading){
				LineProgressWorldUpgrading(Build_melnica.timeNow, build_melnica.upgradingTime[DATA.build_melnica], melnica, -0.28f, upgradeBuildLine.melnica.line.transform, DATA.build_melnica);
			}else if(Build_melnica.startProduction){
				LineProgressWorldProduction(Build_melnica.timeNow, build_melnica.timeWork[DATA.build_melnica - 1], melnica, upgradeBuildLine.melnica.line.transform);
			}
			if(Build_pekarnya.startUpgrading){
				LineProgressWorldUpgrading(Build_pekarnya.timeNow, build_pekarnya.upgradingTime[DATA.build_pekarnya], pekarnya, -0.15f, upgradeBuildLine.pekarnya.line.transform, DATA.build_pekarnya);
			}else if(Build_pekarnya.startProduction){
				LineProgressWorldProduction(Build_pekarnya.timeNow, build_pekarnya.timeWork[DATA.build_pekarnya - 1], pekarnya, upgradeBuildLine.pekarnya.line.transform);
			}
			if(Build_ferma.startUpgrading){
				LineProgressWorldUpgrading(Build_ferma.timeNow, build_ferma.upgradingTime[DATA.build_ferma], ferma, -0.14f, upgradeBuildLine.ferma.line.transform, DATA.build_ferma);
			}else if(Build_ferma.startProduction){
				LineProgressWorldProduction(Build_ferma.timeNow, build_ferma.timeWork[DATA.build_ferma - 1], ferma, upgradeBuildLine.ferma.line.transform);
			}
			if(Build_uvelirnaya.startUpgrading){
				LineProgressWorldUpgrading(Build_uvelirnaya.timeNow, build_uvelirnaya.upgradingTime[DATA.build_uvelirnaya], uvelirnaja, -0.23f, upgradeBuildLine.uvelirnaja.line.transform, DATA.build_uvelirnaya);
			}else if(Build_uvelirnaya.startProduction){
				LineProgressWorldProduction(Build_uvelirnaya.timeNow, build_uvelirnaya.timeWork[DATA.build_uvelirnaya - 1], uvelirnaja, upgradeBuildLine.uvelirnaja.line.transform);
			}
			if(Build_monetniyDvor.startUpgrading){
				LineProgressWorldUpgrading(Build_monetniyDvor.timeNow, build_monetniyDvor.upgradingTime[DATA.build_monetniyDvor], monetniyDvor, -0.17f, upgradeBuildLine.monetniyDvor.line.transform, DATA.build_monetniyDvor);
			}else if(Build_monetniyDvor.startProduction){
				LineProgressWorldProduction(Build_monetniyDvor.timeNow, build_monetniyDvor.timeWork[DATA.build_monetniyDvor - 1], monetniyDvor, upgradeBuildLine.monetniyDvor.line.transform);
			}
			if(Build_fontan.startUpgrading){
				LineProgressWorldUpgrading(Build_fontan.timeNow, build_fontan.upgradingTime[DATA.build_fontan], fontan, -0.05f, upgradeBuildLine.fontan.line.transform, DATA.build_fontan);
			}
			if(Build_zamok.startUpgrading){
				// The zamok uses the deepest start offset here, -0.7. It is animated like the
				// others, although CalculateArea never sets its meshes visible.
				LineProgressWorldUpgrading(Build_zamok.timeNow, build_zamok.upgradingTime[DATA.build_zamok], zamok, -0.7f, upgradeBuildLine.zamok.line.transform, DATA.build_zamok);
			}
		}
	} //VOID UPDATE

	/// <summary>
	/// Maps the elapsed share of a production cycle onto the bar: the left edge goes from x -1.045
	/// to -0.075 and the x-scale from 0 to 0.75. timeNow is a float, so the division is floating
	/// point. Vector3.Lerp clamps t to 0..1, so overrun keeps the bar full, and a timeWork of 0
	/// with positive timeNow gives infinity, which clamps to a full bar.
	/// </summary>
	void LineProgressWorldProduction(float timeNow, int timeWork, ObjectCore objBuild, Transform buildLine){
		float zlimit = timeNow / timeWork;
		buildLine.transform.localPosition = Vector3.Lerp(new Vector3(-1.045f, -0.003f, 0), new Vector3(-0.075f, -0.003f, 0), zlimit);
		buildLine.transform.localScale = Vector3.Lerp (new Vector3 (0, 2.3f, 1), new Vector3 (0.75f, 2.3f, 1), zlimit);
	}
	
	/// <summary>
	/// Uses the same bar mapping as production. In addition, at building level 0 (first
	/// construction) it raises the building mesh from local z minimalBuildPos up to 0 as t grows.
	/// Upgrades of existing buildings move only the bar.
	/// </summary>
	void LineProgressWorldUpgrading(float timeNow, int upgradingTime, ObjectCore objBuild, float minimalBuildPos, Transform buildLine, byte buildLevel){
		float zlimit = timeNow / upgradingTime;
		if(buildLevel == 0){
			// Example: minimalBuildPos -0.14 at t 0.25 puts the mesh at z -0.105.
			objBuild.mesh.transform.localPosition = Vector3.Lerp(new Vector3(0, 0, minimalBuildPos), new Vector3(0, 0, 0), zlimit);
		}
		buildLine.transform.localPosition = Vector3.Lerp(new Vector3(-1.045f, -0.003f, 0), new Vector3(-0.075f, -0.003f, 0), zlimit);
		buildLine.transform.localScale = Vector3.Lerp (new Vector3 (0, 2.3f, 1), new Vector3 (0.75f, 2.3f, 1), zlimit);
	}

	/// <summary>
	/// Snaps a building mesh to local zero, the end point of the level-0 rise in
	/// LineProgressWorldUpgrading, so a sped-up build looks finished at once. The ids run 1 to 26
	/// and follow their own order, distinct from the landscape slot indices. Any other id does
	/// nothing.
	/// </summary>
	public void SpeedUpgrade(byte idBuild){
		switch(idBuild){
			case 1:
				lesopilka.mesh.transform.localPosition = Vector3.zero;
				break;
			case 2:
				kamenolomnya.mesh.transform.localPosition = Vector3.zero;
				break;
			case 3:
				kuznica.mesh.transform.localPosition = Vector3.zero;
				break;
			case 4:
				ribak.mesh.transform.localPosition = Vector3.zero;
				break;
			case 5:
				kladoiskatel.mesh.transform.localPosition = Vector3.zero;
				break;
			case 6:
				geolog.mesh.transform.localPosition = Vector3.zero;
				break;
			case 7:
				lodka.mesh.transform.localPosition = Vector3.zero;
				break;
			case 8:
				remeslennaya.mesh.transform.localPosition = Vector3.zero;
				break;
			case 9:
				liteyniy.mesh.transform.localPosition = Vector3.zero;
				break;
			case 10:
				koster.mesh.transform.localPosition = Vector3.zero;
				break;
			case 11:
				altar.mesh.transform.localPosition = Vector3.zero;
				break;
			case 12:
				kazino.mesh.transform.localPosition = Vector3.zero;
				break;
			case 13:
				observatoria.mesh.transform.localPosition = Vector3.zero;
				break;
			case 14:
				most.mesh.transform.localPosition = Vector3.zero;
				break;
			case 15:
				rinok.mesh.transform.localPosition = Vector3.zero;
				break;
			case 16:
				fontan.mesh.transform.localPosition = Vector3.zero;
				break;
			case 17:
				kolodec.mesh.transform.localPosition = Vector3.zero;
				break;
			case 18:
				melnica.mesh.transform.localPosition = Vector3.zero;
				break;
			case 19:
				pole.mesh.transform.localPosition = Vector3.zero;
				break;
			case 20:
				pekarnya.mesh.transform.localPosition = Vector3.zero;
				break;
			case 21:
				ferma.mesh.transform.localPosition = Vector3.zero;
				break;
			case 22:
				uvelirnaja.mesh.transform.localPosition = Vector3.zero;
				break;
			case 23:
				monetniyDvor.mesh.transform.localPosition = Vector3.zero;
				break;
			case 24:
				house1.mesh.transform.localPosition = Vector3.zero;
				break;
			case 25:
				house2.mesh.transform.localPosition = Vector3.zero;
				break;
			case 26:
				zamok.mesh.transform.localPosition = Vector3.zero;
				break;
		}
	}

	/// <summary>
	/// The order matters. Everything is hidden and the landscape reset first, so each branch below
	/// only has to reveal. most, rinok, pole and ferma are first put in the same (false, true,
	/// true) state used for unbuilt buildings, and SetBuild may overwrite that later.
	/// </summary>
	public void CalculateArea(){
		CloseAllBuild ();
		ClearLandscape ();
		most.ShowHideMeshes (false, true, true);
		rinok.ShowHideMeshes (false, true, true);
		pole.ShowHideMeshes (false, true, true);
		ferma.ShowHideMeshes (false, true, true);
		// The 27-entry size must match CreateLandscape's loop. Indices 0 and 5 are set nowhere in
		// this class, so those slots always get earthNoVillage.
		massiveForLandscape = new byte[27];

		//Lesopilka
		if ((DATA.build_lesopilka == 0) && (!Build_lesopilka.startUpgrading && !Build_lesopilka.compliteUpgrading)) {
			lesopilka.ShowHideMeshes(false, true, true);
			lesopilka.ShowHideZnak(true, build_lesopilka.CalculateAccess(build_lesopilka.GetResourseForUpgrade()));
			
			kamenolomnya.ShowHideMeshes(false, true, true);
			kamenolomnya.ShowHideZnak(false, false);
		} else if ((DATA.build_lesopilka == 0) && (Build_lesopilka.startUpgrading) || (DATA.build_lesopilka == 0) && (Build_lesopilka.compliteUpgrading)) {
			lesopilka.ShowHideMeshes(true, true, false);
			massiveForLandscape[1] = 1;
			
			kamenolomnya.ShowHideMeshes(false, true, true);
			kamenolomnya.ShowHideZnak(false, false);
		} else if (DATA.build_lesopilka > 0) {
			lesopilka.ShowHideMeshes(true, true, false);
			massiveForLandscape[1] = 1;
		}//End Lesopilka
		
		//Kamenolomnya
		if ((DATA.build_kirpZavod == 0) && (!Build_kirpZavod.startUpgrading && !Build_kirpZavod.compliteUpgrading)) {
			kamenolomnya.ShowHideMeshes(false, true, true);
			kamenolomnya.ShowHideZnak(true, build_kamenolomnya.CalculateAccess(build_kamenolomnya.GetResourseForUpgrade()));
			
			kuznica.ShowHideMeshes(false, true, true);
			kuznica.ShowHideZnak(false, false);
		} else if ((DATA.build_kirpZavod == 0) && (Build_kirpZavod.startUpgrading) || (DATA.build_kirpZavod == 0) && (Build_kirpZavod.compliteUpgrading)) {
			kamenolomnya.ShowHideMeshes(true, true, false);
			massiveForLandscape[16] = 1;
			
			kuznica.ShowHideMeshes(false, true, true);
			kuznica.ShowHideZnak(false, false);
		} else if (DATA.build_kirpZavod > 0) {
			kamenolomnya.ShowHideMeshes(true, true, false);
			massiveForLandscape[16] = 1;
			
			// kuznica is the gate for the rest of the village. Only when it is built do the
			// SetBuild calls run, each checking castle level in turn.
			if (DATA.build_kuznica > 0){

				kuznica.ShowHideMeshes(true, true, false);
				massiveForLandscape[14] = 1;

				if(!startGameFireBuild){
					// SetBuild arguments: the castle level needed, the building, its landscape
					// slot, its level, its two flags and its affordability. Example for ribak with
					// needlevel 2: at castle level 0 it stays hidden, at 1 it shows locked with no
					// sign, and at 2 or more it shows the sign or is built into slot 7.
					SetBuild(2, ribak, 7, DATA.build_ribak, Build_ribak.startUpgrading, Build_ribak.compliteUpgrading, build_ribak.CalculateAccess(build_ribak.GetResourseForUpgrade()));
					// Writes the kazino level to the Unity console on every layout pass.
					print("Kaz = " + DATA.build_kazino);
					SetBuild(3, kazino, 17, DATA.build_kazino, Build_kazino.startUpgrading, Build_kazino.compliteUpgrading, build_kazino.CalculateAccess(build_kazino.GetResourseForUpgrade()));
					SetBuild(4, geolog, 23, DATA.build_geolog, Build_geolog.startUpgrading, Build_geolog.compliteUpgrading, build_geolog.CalculateAccess(build_geolog.GetResourseForUpgrade()));
					SetBuild(4, remeslennaya, 11, DATA.build_remeslennaya, Build_remeslenaya.startUpgrading, Build_remeslenaya.compliteUpgrading, build_remeslenaya.CalculateAccess(build_remeslenaya.GetResourseForUpgrade()));
					SetBuild(5, liteyniy, 13, DATA.build_liteiniy, Build_liteiniy.startUpgrading, Build_liteiniy.compliteUpgrading, build_liteiniy.CalculateAccess(build_liteiniy.GetResourseForUpgrade()));
					SetBuild(6, altar, 4, DATA.build_altar, Build_altar.startUpgrading, Build_altar.compliteUpgrading, build_altar.CalculateAccess(build_altar.GetResourseForUpgrade()));
					SetBuild(6, lodka, 12, DATA.build_lodka, Build_lodka.startUpgrading, Build_lodka.compliteUpgrading, build_lodka.CalculateAccess(build_lodka.GetResourseForUpgrade()));
					SetBuild(7, kladoiskatel, 22, DATA.build_kladoiskatel, Build_kladoiskatel.startUpgrading, Build_kladoiskatel.compliteUpgrading, build_kladoiskatel.CalculateAccess(build_kladoiskatel.GetResourseForUpgrade()));
					SetBuild(7, koster, 2, DATA.build_koster, Build_koster.startUpgrading, Build_koster.compliteUpgrading, build_koster.CalculateAccess(build_koster.GetResourseForUpgrade()));
					SetBuild(8, observatoria, 19, DATA.build_observatory, Build_observatory.startUpgrading, Build_observatory.compliteUpgrading, build_observatory.CalculateAccess(build_observatory.GetResourseForUpgrade()));
					SetBuild(10, most, 20, DATA.build_most, Build_most.startUpgrading, Build_most.compliteUpgrading, build_most.CalculateAccess(build_most.GetResourseForUpgrade()));
					SetBuild(10, rinok, 6, DATA.build_rinok, Build_rinok.startUpgrading, Build_rinok.compliteUpgrading, build_rinok.CalculateAccess(build_rinok.GetResourseForUpgrade()));
					SetBuild(11, fontan, 8, DATA.build_fontan, Build_fontan.startUpgrading, Build_fontan.compliteUpgrading, build_fontan.CalculateAccess(build_fontan.GetResourseForUpgrade()));
					SetBuild(12, house1, 15, DATA.build_dom1, Build_house1.startUpgrading, Build_house1.compliteUpgrading, build_house1.CalculateAccess(build_house1.GetResourseForUpgrade()));
					SetBuild(12, kolodec, 26, DATA.build_kolodec, Build_kolodec.startUpgrading, Build_kolodec.compliteUpgrading, build_kolodec.CalculateAccess(build_kolodec.GetResourseForUpgrade()));
					SetBuild(13, melnica, 25, DATA.build_melnica, Build_melnica.startUpgrading, Build_melnica.compliteUpgrading, build_melnica.CalculateAccess(build_melnica.GetResourseForUpgrade()));
					SetBuild(14, pekarnya, 18, DATA.build_pekarnya, Build_pekarnya.startUpgrading, Build_pekarnya.compliteUpgrading, build_pekarnya.CalculateAccess(build_pekarnya.GetResourseForUpgrade()));
					SetBuild(15, pole, 9, DATA.build_pole, Build_pole.startUpgrading, Build_pole.compliteUpgrading, build_pole.CalculateAccess(build_pole.GetResourseForUpgrade()));
					SetBuild(16, house2, 24, DATA.build_dom2, Build_house2.startUpgrading, Build_house2.compliteUpgrading, build_house2.CalculateAccess(build_house2.GetResourseForUpgrade()));
					SetBuild(17, uvelirnaja, 10, DATA.build_uvelirnaya, Build_uvelirnaya.startUpgrading, Build_uvelirnaya.compliteUpgrading, build_uvelirnaya.CalculateAccess(build_uvelirnaya.GetResourseForUpgrade()));
					SetBuild(18, monetniyDvor, 21, DATA.build_monetniyDvor, Build_monetniyDvor.startUpgrading, Build_monetniyDvor.compliteUpgrading, build_monetniyDvor.CalculateAccess(build_monetniyDvor.GetResourseForUpgrade()));
					SetBuild(20, ferma, 3, DATA.build_ferma, Build_ferma.startUpgrading, Build_ferma.compliteUpgrading, build_ferma.CalculateAccess(build_ferma.GetResourseForUpgrade()));
				}
			} else if (!Build_kuznica.startUpgrading && !Build_kuznica.compliteUpgrading) {
				kuznica.ShowHideMeshes(false, true, true);
				kuznica.ShowHideZnak(true, build_Kuznica.CalculateAccess(build_Kuznica.GetResourseForUpgrade()));
			} else {
				kuznica.ShowHideMeshes(true, true, false);
				massiveForLandscape[14] = 1;
			}
		}//Kuznica
		// The dragon attack state is evaluated after the building layout. FireBuildingReadAdd runs
		// only when DragonSystem.attackOpen is 1, and it runs before the landscape and bars are
		// applied.
		dragonSystem.ActivateAttackOpen ();
		if(DragonSystem.attackOpen == 1)
			dragonSystem.FireBuildingReadAdd ();
		// The landscape is applied only after every slot flag is set. The bars are refreshed last
		// so they match the flags as they now stand.
		CreateLandscape (massiveForLandscape);
		CalculateBuildingMesh ();
	}
	/// <summary>
	/// processUpgrading is cleared first so it ends true only if some ShortCBM call activates a
	/// bar. Buildings with no production branch in Update pass false for production here.
	/// </summary>
	void CalculateBuildingMesh(){
		processUpgrading = false;
		ShortCBM (Build_lesopilka.startUpgrading, Build_lesopilka.startProduction, upgradeBuildLine.lesopilka.gameObject, 0, 0);
		ShortCBM (Build_kirpZavod.startUpgrading, Build_kirpZavod.startProduction, upgradeBuildLine.kamenolomnya.gameObject, 0, 0);
		ShortCBM (Build_kuznica.startUpgrading, false, upgradeBuildLine.kuznica.gameObject, 0, 0);
		ShortCBM (Build_ribak.startUpgrading, Build_ribak.startProduction, upgradeBuildLine.ribak.gameObject, 0, 0);
		ShortCBM (Build_kladoiskatel.startUpgrading, false, upgradeBuildLine.kladoiskatel.gameObject, 0, 0);
		ShortCBM (Build_geolog.startUpgrading, false, upgradeBuildLine.geolog.gameObject, 0, 0);
		ShortCBM (Build_lodka.startUpgrading, false, upgradeBuildLine.lodka.gameObject, 0, 0);
		ShortCBM (Build_remeslenaya.startUpgrading, Build_remeslenaya.startProduction, upgradeBuildLine.remeslennaya.gameObject, 0, 0);
		ShortCBM (Build_liteiniy.startUpgrading, Build_liteiniy.startProduction, upgradeBuildLine.plavilnya.gameObject, 0, 0);
		ShortCBM (Build_koster.startUpgrading, false, upgradeBuildLine.koster.gameObject, 0, 0);
		ShortCBM (Build_altar.startUpgrading, false, upgradeBuildLine.altar.gameObject, 0, 0);
		ShortCBM (Build_kazino.startUpgrading, false, upgradeBuildLine.kazino.gameObject, 0, 0);
		ShortCBM (Build_observatory.startUpgrading, false, upgradeBuildLine.observatoria.gameObject, 0, 0);
		ShortCBM (Build_most.startUpgrading, false, upgradeBuildLine.most.gameObject, 0, 0);
		ShortCBM (Build_rinok.startUpgrading, false, upgradeBuildLine.rinok.gameObject, 0, 0);
		ShortCBM (Build_kolodec.startUpgrading, false, upgradeBuildLine.kolodec.gameObject, 0, 0);
		ShortCBM (Build_pole.startUpgrading, false, upgradeBuildLine.pole.gameObject, 0, 0);
		ShortCBM (Build_house1.startUpgrading, false, upgradeBuildLine.house1.gameObject, 0, 0);
		ShortCBM (Build_house2.startUpgrading, false, upgradeBuildLine.house2.gameObject, 0, 0);
		ShortCBM (Build_melnica.startUpgrading, Build_melnica.startProduction, upgradeBuildLine.melnica.gameObject, 0, 0);
		ShortCBM (Build_pekarnya.startUpgrading, Build_pekarnya.startProduction, upgradeBuildLine.pekarnya.gameObject, 0, 0);
		ShortCBM (Build_ferma.startUpgrading, Build_ferma.startProduction, upgradeBuildLine.ferma.gameObject, 0, 0);
		ShortCBM (Build_uvelirnaya.startUpgrading, Build_uvelirnaya.startProduction, upgradeBuildLine.uvelirnaja.gameObject, 0, 0);
		ShortCBM (Build_monetniyDvor.startUpgrading, Build_monetniyDvor.startProduction, upgradeBuildLine.monetniyDvor.gameObject, 0, 0);
		ShortCBM (Build_fontan.startUpgrading, false, upgradeBuildLine.fontan.gameObject, 0, 0);
		ShortCBM (Build_zamok.startUpgrading, false, upgradeBuildLine.zamok.gameObject, 0, 0);
	}

	/// <summary>
	/// Shows the bar object when an upgrade or production is running, hides it otherwise, and
	/// latches processUpgrading to true. Every call in this class passes 0 for both burnTime and
	/// burnBuild, so only the first branch runs. The second branch would also require a nonzero
	/// burnTime.
	/// </summary>
	void ShortCBM(bool startUpgr, bool startProd, GameObject objBuild, int burnTime, byte burnBuild){
		if (burnBuild == 0) {
			if (startUpgr || startProd) {
				processUpgrading = true;
				objBuild.SetActive (true);
			} else {
				objBuild.SetActive (false);
			}
		} else {
			if((startUpgr && burnTime != 0) || (startProd && burnTime != 0)) {
				processUpgrading = true;
				objBuild.SetActive (true);
			} else {
				objBuild.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Builds one material per slot from the flags: for example, massiveElement[16] == 1 gives slot
	/// 16 earthVillage. The array must hold at least 27 entries. Assigning Renderer.materials
	/// replaces the whole material set on the landscape renderer at once.
	/// </summary>
	void CreateLandscape(byte[] massiveElement){
		Material[] landMat = new Material[27];
		for(int i = 0; i < 27; i++){
			if(massiveElement[i] == 1){
				landMat[i] = earthVillage;
			} else {
				landMat[i] = earthNoVillage;
			}
		}
		landscape.GetComponent<Renderer> ().materials = landMat;
	}

	/// <summary>
	/// Puts every building, including zamok, into the all-false mesh state. CalculateArea and
	/// SetBuild then reveal only what the current levels allow, and anything they skip stays
	/// hidden.
	/// </summary>
	void CloseAllBuild(){
		lesopilka.ShowHideMeshes (false, false, false);
		kamenolomnya.ShowHideMeshes (false, false, false);
		kuznica.ShowHideMeshes (false, false, false);
		ribak.ShowHideMeshes (false, false, false);
		kladoiskatel.ShowHideMeshes (false, false, false);
		geolog.ShowHideMeshes (false, false, false);
		lodka.ShowHideMeshes (false, false, false);
		remeslennaya.ShowHideMeshes (false, false, false);
		liteyniy.ShowHideMeshes (false, false, false);
		koster.ShowHideMeshes (false, false, false);
		altar.ShowHideMeshes (false, false, false);
		kazino.ShowHideMeshes (false, false, false);
		observatoria.ShowHideMeshes (false, false, false);
		most.ShowHideMeshes (false, false, false);
		rinok.ShowHideMeshes (false, false, false);
		kolodec.ShowHideMeshes (false, false, false);
		pole.ShowHideMeshes (false, false, false);
		house1.ShowHideMeshes (false, false, false);
		house2.ShowHideMeshes (false, false, false);
		melnica.ShowHideMeshes (false, false, false);
		pekarnya.ShowHideMeshes (false, false, false);
		ferma.ShowHideMeshes (false, false, false);
		uvelirnaja.ShowHideMeshes (false, false, false);
		monetniyDvor.ShowHideMeshes (false, false, false);
		fontan.ShowHideMeshes (false, false, false);
		zamok.ShowHideMeshes (false, false, false);
	}

	/// <summary>
	/// Resets all 27 slots to earthNoVillage, using the same slot count and assignment method as
	/// CreateLandscape.
	/// </summary>
	void ClearLandscape(){
		Material[] landMat = new Material[27];
		for(int i = 0; i < 27; i++){
			landMat[i] = earthNoVillage;
		}
		landscape.GetComponent<Renderer> ().materials = landMat;
	}

	/// <summary>
	/// Decides a building's state from castle level. Below needlevel - 1, it leaves the hidden
	/// state from CloseAllBuild. At exactly needlevel - 1, it shows the placeholder with no sign,
	/// as a preview. At needlevel or above, it shows the sign when the building is unbuilt and
	/// idle, and otherwise shows it built and marks its landscape slot.
	/// </summary>
	void SetBuild(byte needlevel, ObjectCore obj, byte IDMatLand, byte buildLevel, bool startUp, bool complUp, bool calculate){
		// needlevel - 1 is computed as int, so it cannot wrap below zero. The calls in this class
		// use needlevel 2 to 20.
		if (DATA.levelCastle >= (needlevel - 1)) {
			if (DATA.levelCastle == (needlevel - 1)) {
				obj.ShowHideMeshes (false, true, true);
				obj.ShowHideZnak (false, false);
			} else if ((buildLevel == 0) && (!startUp && !complUp)) {
				obj.ShowHideMeshes (false, true, true);
				// calculate is computed by the caller before the call, even when this branch is
				// not reached.
				obj.ShowHideZnak (true, calculate);
			} else {
				obj.ShowHideMeshes (true, true, false);
				massiveForLandscape [IDMatLand] = 1;
			}
		}
	}
}
