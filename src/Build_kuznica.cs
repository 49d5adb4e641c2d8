/*
 * Runs one building's upgrade, with its stage read from DATA.build_kuznica. The level-indexed
 * tables give each stage's duration, its early-finish coin price, its resource cost, the castle
 * level it needs and the other buildings it needs. Start and Update resume or advance a running
 * upgrade, adding elapsed seconds to the static timeNow and recomputing the early-finish price
 * every frame. CompleteUpdate runs once that time reaches the stage's duration, and LevelUp later
 * raises and saves the level. The static fields are shared by every instance and Reset clears
 * them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Project.Script.Analytics;

public class Build_kuznica : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it; Init sets it from DATA.prodUpgrKuznica, and
	/// CompleteUpdate and Reset clear it.
	/// </summary>
	public static bool startUpgrading = false;
	[HideInInspector]
	public int[] upgradingTime;
	[HideInInspector]
	public int[] coinSpeedUpgrade;
	[HideInInspector]
	public bool accessUpgrade;
	[HideInInspector]
	public bool accessUpgradeMaxLevel;
	public static bool compliteUpgrading;
	[HideInInspector]
	public int[] expBuildingGet;
	/// <summary>
	/// When this is true, the next Update reruns Init and then clears it.
	/// </summary>
	public static bool calculateGet;
	/// <summary>
	/// Rewritten every frame while an upgrade runs, from the fraction of time already spent.
	/// </summary>
	public int coinSpeedFactor;
	/// <summary>
	/// Elapsed seconds of the running upgrade; CompleteUpdate pins it to the stage's duration.
	/// </summary>
	public static float timeNow;
	public ParticleEmitter constructionDust;
	public BuildUpgradeProduction buildUpgradeProduction;
	/// <summary>
	/// Filled by CalculateNeedBuild with one slot per prerequisite; a slot left at 0 means that
	/// prerequisite is already met.
	/// </summary>
	public byte[] IDNeedBuild;
	public FontMainMap fontMainMap;
	public PointForUI pointForUI;
	/// <summary>
	/// Castle level text written by CalculateNeedBuildLevel only when the requirement is not met;
	/// otherwise it keeps its earlier value.
	/// </summary>
	public string needLevel;

	private void Awake () {
		// For example, at level 3 the upgrade lasts 7200 seconds and finishing it at once costs
		// 1700 before scaling.
		upgradingTime = new int[10]{20, 360, 1800, 7200, 14400, 21600, 32400 , 50400, 64800, 79200};
		coinSpeedUpgrade = new int[10]{2, 85, 420, 1700, 3350, 5050, 7550, 11750, 15100, 18450};
		expBuildingGet = new int[10]{250, 300, 400, 500, 600, 750, 900, 1050, 1200, 1350};
	}

	/// <summary>
	/// Returns the 12 resource amounts needed to leave the current level, in the order
	/// CalculateAccess checks them: log, lumber, stone, block, clay, clayware, metal, gold,
	/// diamond, ring, food, coins.
	/// </summary>
	public int[] GetResourseForUpgrade() {
		
		// A level outside 0 to 9 matches no case and returns this all-zero array, which
		// CalculateAccess then passes.
		int[] resourse = new int[12];

		// For example, level 2 needs 550 log, 60 lumber, 500 stone, 40 block, 200 clay and 400
		// food.
		switch (DATA.build_kuznica)
		{

		case 0:
			resourse = new int[12]{10, 0, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0};
			break;

		case 1:
			resourse = new int[12]{400, 0, 400, 0, 0, 0, 0, 0, 0, 0, 200, 0};
			break;

		case 2:
			resourse = new int[12]{550, 60, 500, 40, 200, 0, 0, 0, 0, 0, 400, 0};
			break;

		case 3:
			resourse = new int[12]{600, 100, 500, 60, 360, 0, 50, 0, 0, 0, 400, 0};
			break;

		case 4:
			resourse = new int[12]{700, 140, 600, 120, 400, 60, 50, 0, 0, 0, 450, 0};
			break;

		case 5:
			resourse = new int[12]{800, 170, 650, 150, 600, 100, 70, 0, 0, 0, 400, 0};
			break;

		case 6:
			resourse = new int[12]{900, 200, 700, 200, 500, 100, 120, 0, 0, 0, 460, 0};
			break;

		case 7:
			resourse = new int[12]{1000, 250, 800, 250, 250, 150, 150, 0, 0, 0, 500, 0};
			break;

		case 8:
			resourse = new int[12]{1000, 300, 800, 300, 200, 200, 250, 0, 0, 0, 1200, 0};
			break;

		case 9:
			resourse = new int[12]{1250, 300, 1250, 300, 0, 100, 350, 0, 0, 0, 1800, 0};
			break;

		}

		return resourse;
	}

	/// <summary>
	/// Compares each of the 12 required amounts with the matching DATA stock and writes the verdict
	/// into accessUpgrade as well as returning it; massiveRes needs at least 12 entries.
	/// </summary>
	public bool CalculateAccess(int[] massiveRes) {

		accessUpgrade = true;

		// The loop never stops early, so one shortfall is enough to make the result false, and
		// later entries cannot turn it back to true.
		for (int i = 0; i < 12; i++)
		{
			switch(i)
			{
			case 0:
				// A zero requirement is skipped, so a resource that is not needed never blocks the
				// upgrade.
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resLog)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 1:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resLumber)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 2:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resStone)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 3:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resBlock)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 4:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resClay)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 5:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resClayware)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 6:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resMetal)
					{
						accessUpgrade = false;
					}
				}
				break;
			case 7:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resGold)
					{
						accessUpgrade = false;
					}
				}
				break;
			case 8:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resDiamond)
					{
						accessUpgrade = false;
					}
				}
				break;
			case 9:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resRing)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			case 10:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resFood)
					{
						accessUpgrade = false;
					}
				}
				break;
			case 11:
				if(massiveRes[i] == 0)
				{
					break;
				}
				else
				{
					if(massiveRes[i] > DATA.resCoins)
					{
						accessUpgrade = false;
					}
				}
				break;
				
			}
		}
		return accessUpgrade;
	}

	/// <summary>
	/// For level n from 1 to 9, leaving that level needs a castle level of at least 2n+1; for
	/// example, level 4 needs castle level 9. Level 0 has no requirement, and level 10 always
	/// blocks the upgrade as the maximum.
	/// </summary>
	public void CalculateNeedBuildLevel() {
		accessUpgrade = true;
		
		switch (DATA.build_kuznica) 
		{
		
		case 1:
			if (DATA.levelCastle < 3)
			{
				accessUpgrade = false;
				needLevel = "3";
			}
			break;
			
		case 2:
			if (DATA.levelCastle < 5)
			{
				accessUpgrade = false;
				needLevel = "5";
			}
			break;
			
		case 3:
			if (DATA.levelCastle < 7)
			{
				accessUpgrade = false;
				needLevel = "7";
			}
			break;
			
		case 4:
			if (DATA.levelCastle < 9)
			{
				accessUpgrade = false;
				needLevel = "9";
			}
			break;
			
		case 5:
			if (DATA.levelCastle < 11)
			{
				accessUpgrade = false;
				needLevel = "11";
			}
			break;
			
		case 6:
			if (DATA.levelCastle < 13)
			{
				accessUpgrade = false;
				needLevel = "13";
			}
			break;
			
		case 7:
			if (DATA.levelCastle < 15)
			{
				accessUpgrade = false;
				needLevel = "15";
			}
			break;
			
		case 8:
			if (DATA.levelCastle < 17)
			{
				accessUpgrade = false;
				needLevel = "17";
			}
			break;
			
		case 9:
			if (DATA.levelCastle < 19)
			{
				accessUpgrade = false;
				needLevel = "19";
			}
			break;
			
			
		case 10: //max level

			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
			
		}
	}

	/// <summary>
	/// Builds the message listing the other buildings still below the level this stage needs and
	/// records their IDs in IDNeedBuild. It returns an empty string, with accessUpgrade true, when
	/// every prerequisite is met or the level has none.
	/// </summary>
	public string CalculateNeedBuild() {

		string textSend = String.Empty; //для мессаги
		
		accessUpgrade = true;
		
		byte conCatSmbl = 0; // куда передать запятую
		
		byte lineRoll = 0; // для того чтоб первая строка была короче
		
		// Each entry reads as a name from forMenuBuildingTXT, then the required level, then entry
		// 26. For example, at level 1 with both prerequisites short the text is name 0, " 2" and
		// entry 26, then ", ", then the same pattern with name 1.
		switch (DATA.build_kuznica) 
		{
		case 1:
			
			IDNeedBuild = new byte[2];
			
			if(DATA.build_lesopilka < 2)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[0] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				IDNeedBuild[0] = 1;
			}
			
			if(DATA.build_kirpZavod < 2)
			{
				// A comma is added only if the first prerequisite was also unmet, so a lone second
				// entry starts the text with no leading separator.
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[1] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 2;
			}
			
			break;
			
		case 2:
			
			IDNeedBuild = new byte[2];
			
			if(DATA.build_geolog < 2)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[6] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				IDNeedBuild[0] = 6;
			}
			
			if(DATA.build_liteiniy < 1)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[7] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 9;
			}
			break;
			
		case 3:
			
			IDNeedBuild = new byte[2];
			
			if(DATA.build_geolog < 3)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[6] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				IDNeedBuild[0] = 6;
			}
			
			if(DATA.build_liteiniy < 2)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[7] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 9;
			}
			break;
			
		case 4:
			
			IDNeedBuild = new byte[2];
			
			if(DATA.build_remeslennaya < 2)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[10] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				IDNeedBuild[0] = 8;
			}
			
			if(DATA.build_dom2 < 1)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[23] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 25;
			}
			break;
			
		case 5:
			
			IDNeedBuild = new byte[3];
			
			if(DATA.build_pekarnya < 1)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[19] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				// lineRoll counts unmet prerequisites among the first two of a three-item case.
				lineRoll++;
				IDNeedBuild[0] = 20;
			}
			
			if(DATA.build_lesopilka < 3)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[0] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				lineRoll++;
				IDNeedBuild[1] = 1;
			}
			
			if(DATA.build_kirpZavod < 3)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				// The line break goes in only when the first two prerequisites are both listed, so
				// the output becomes "A, B, " then a new line with C.
				if(lineRoll == 2)
				{
					textSend += "\n";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[1] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 2;
			}
			
			break;
			
		case 6:
			
			IDNeedBuild = new byte[2];
			
			if(DATA.build_kazino < 2)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[11] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				IDNeedBuild[0] = 12;
			}
			
			if(DATA.build_liteiniy < 4)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[7] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 9;
			}
			break;
			
		case 7:
			
			IDNeedBuild = new byte[2];
			
			if(DATA.build_geolog < 6)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[6] + " 6" + fontMainMap.forMenuBuildingTXT[26];
			    conCatSmbl = 1;
				IDNeedBuild[0] = 6;
			}			
			
			if(DATA.build_remeslennaya < 4)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[10] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 8;
			}			
			break;
			
		case 8:
			
			IDNeedBuild = new byte[3];
			
			if(DATA.build_uvelirnaya < 2)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[21] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				lineRoll++;
				IDNeedBuild[0] = 22;
			}
			
			if(DATA.build_geolog < 7)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[6] + " 7" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				lineRoll++;
				IDNeedBuild[1] = 6;
			}
			
			if(DATA.build_ribak < 5)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				if(lineRoll == 2)
				{
					textSend += "\n";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[3] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 4;
			}
			break;
			
		case 9:
			
			IDNeedBuild = new byte[3];
			
			if(DATA.build_dom1 < 3)
			{
				accessUpgrade = false;
				textSend = fontMainMap.forMenuBuildingTXT[24] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				lineRoll++;
				IDNeedBuild[0] = 24;
			}
			
			if(DATA.build_remeslennaya < 5)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[10] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				conCatSmbl = 1;
				lineRoll++;
				IDNeedBuild[1] = 8;
			}
			
			if(DATA.build_altar < 4)
			{
				if(conCatSmbl == 1)
				{
					textSend += ", ";
				}
				if(lineRoll == 2)
				{
					textSend += "\n";
				}
				accessUpgrade = false;
				textSend += fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 11;
			}
			
			
			break;
			
		}
		return textSend;
		
	}
	
	/// <summary>
	/// The dust effect is switched off before Init, so it stays on only if Init resumes an upgrade
	/// already in progress.
	/// </summary>
	void Start(){
		constructionDust.emit = false;
		Init ();
	}
	
	/// <summary>
	/// The Init request is handled before the timer advances, so a timeNow rebuilt from DATA is
	/// used in the same frame.
	/// </summary>
	void Update() {

		if (calculateGet == true)
		{
			Init ();
			calculateGet = false;
		}

		if (startUpgrading == true)
		{

			// For example, at level 1 (360 seconds, price 85), after 180 seconds the fraction is
			// 0.5 and the factor becomes 40.
			timeNow += Time.deltaTime;
			
			//speed up
			coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[DATA.build_kuznica], coinSpeedUpgrade[DATA.build_kuznica]);
			
			//complite
			if (timeNow >= upgradingTime[DATA.build_kuznica])
			{
				CompleteUpdate();
			}
		}
	}
	
	/// <summary>
	/// Only states 0 and 2 of DATA.prodUpgrKuznica are handled; any other value leaves
	/// startUpgrading and timeNow as they were.
	/// </summary>
	void Init(){
		switch (DATA.prodUpgrKuznica)
		{
		case 0:
			startUpgrading = false;
			break;

		case 2:

			startUpgrading = true;
			// The sum of DATA.secondWork and DATA.time_kuznica becomes the elapsed time, so an
			// upgrade whose duration has already passed completes right here.
			timeNow = DATA.secondWork + DATA.time_kuznica;
			constructionDust.emit = true;

			if (timeNow >= upgradingTime[DATA.build_kuznica])
			{
				CompleteUpdate();
			}
			break;
		}
	}
	
	/// <summary>
	/// Stops the timer, raises the completion flags for other systems and shows the completion
	/// window only if the production menu is showing this building.
	/// </summary>
	public void CompleteUpdate() {
		print ("CU");
		startUpgrading = false;
		compliteUpgrading = true;
		// Pinning timeNow to the stage's duration keeps the completion time exact and stops
		// further frames from adding to it.
		timeNow = (float)upgradingTime [DATA.build_kuznica];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		
		CompleteResourceUpgrade.showIcon = true;

		if(buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kuznica)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}

		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(3);
		
	}
	
	/// <summary>
	/// The level is raised only here, not in CompleteUpdate, so the tables stay indexed by the
	/// finished stage until LevelUp is called.
	/// </summary>
	public void LevelUp() {
		
		DATA.build_kuznica++;
		DATA.SaveBuild();

		buildUpgradeProduction.questionsMenu.AddProgressQuest(23, DATA.build_kuznica);

		AnalyticsManager.SendEvent ("Build:Kuznica:", DATA.build_kuznica.ToString ());

		// Reaching level 1 counts as a new building; every later level counts as an upgrade.
		if (DATA.build_kuznica == 1)
		{
			StatisticGame.AddBuild ();
		}
		else
		{
			StatisticGame.AddUpBuild ();
		}
		
	}
	
	/// <summary>
	/// Clears only the static state; instance fields such as coinSpeedFactor keep their values.
	/// </summary>
	public static void Reset() {
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0;
	}
	
	/// <summary>
	/// Returns the remaining share of cost, rounded up, then down to a multiple of 5, with a floor
	/// of 1. For example, a fraction of 0.25 with a cost of 420 gives 315, and 0.99 with a cost of
	/// 2 gives 0.02, which rounds up to 1, down to 0, and then becomes 1.
	/// </summary>
	private int GetSpeedUpFactor(float persent, int cost) {
		int costSpeed = Mathf.CeilToInt((1 - persent) * cost);
		costSpeed = (int)costSpeed / 5;
		costSpeed = costSpeed * 5;
		if (costSpeed == 0)
		{
			costSpeed = 1;
		}
		return costSpeed;
	}


}
