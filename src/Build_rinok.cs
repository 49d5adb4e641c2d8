/*
 * Drives the upgrade and fire repair of the building whose level is stored in DATA.build_rinok. It
 * holds per-level tables for upgrade time, speed-up coin cost, experience, upgrade resources and
 * repair resources, and checks resources, castle level and other buildings' levels before an
 * upgrade is allowed. Update advances the static timeNow while an upgrade runs, then calls
 * CompleteUpdate or CompleteRepear depending on the fire state in DragonSystem.build_burn_rinok.
 * Init rebuilds the timer and effects from saved DATA values. The static flags calculateGet and
 * createRepearBuild are acted on once in the next Update and then cleared.
 */
using UnityEngine;

public class Build_rinok : MonoBehaviour {

	[HideInInspector]
	public int[] upgradingTime;
	[HideInInspector]
	public int[] coinSpeedUpgrade;
	[HideInInspector]
	public bool accessUpgrade = false;
	[HideInInspector]
	public bool accessUpgradeMaxLevel = false;
	/// <summary>
	/// Set by CompleteUpdate once the timer finishes; cleared by Reset and by BuildFireAttack.
	/// </summary>
	public static bool compliteUpgrading = false;
	[HideInInspector]
	public int[] expBuildingGet;
	/// <summary>
	/// When true, the next Update reruns Init once and clears it.
	/// </summary>
	public static bool calculateGet;
	public int coinSpeedFactor;
	/// <summary>
	/// Elapsed upgrade time in seconds. It is static, so every instance shares one timer.
	/// </summary>
	public static float timeNow;
	public ParticleEmitter constructionDust1;
	public ParticleEmitter constructionDust2;
	public BuildUpgradeProduction buildUpgradeProduction;
	public static bool createRepearBuild = false;
	/// <summary>
	/// Seconds taken off timeNow when fire hits, which is also how long the repair lasts.
	/// </summary>
	public float repearTime = 20f;
	/// <summary>
	/// Reallocated on each CalculateNeedBuild call, one slot per prerequisite check; a slot stays 0
	/// when that prerequisite is met.
	/// </summary>
	public byte[] IDNeedBuild;
	public FontMainMap fontMainMap;
	public PointForUI pointForUI;
	/// <summary>
	/// Written only when the castle level is too low, so after a passing check it still holds the
	/// last failing value.
	/// </summary>
	public string needLevel;

	void Awake ()
	{
		// All three tables have ten entries, one for each level 0 to 9.
		upgradingTime = new int[] {3600, 7200, 14400, 21600, 28800, 36000, 43200, 57600, 72000, 86400};
		
		coinSpeedUpgrade = new int[] {840, 1700, 3400, 5000, 6700, 8400, 10000, 13400, 16800, 20200};
		
		expBuildingGet = new int[] {750, 850, 950, 1100, 1250, 1400, 1550, 1700, 1900, 2100};
	}

	/// <summary>
	/// Returns twelve amounts in the order CalculateAccess checks them: log, lumber, stone, block,
	/// clay, clayware, metal, gold, diamond, ring, food, coins. For example, level 2 needs 2500
	/// log, 300 lumber, 1500 stone, 250 block, 150 clay and 80 metal. Any level outside 0 to 9 gets
	/// the all-zero array from the first line.
	/// </summary>
	public int[] GetResourseForUpgrade ()
	{
		int[] upBuildingResourceRead = new int[12];
		
		switch (DATA.build_rinok)
		{
		case 0:
			upBuildingResourceRead = new int[] {1000, 200, 800, 150, 0, 0, 0, 0, 0, 0, 0, 0};
			break;
		case 1:
			upBuildingResourceRead = new int[] {2000, 250, 1000, 200, 0, 0, 40, 0, 0, 0, 0, 0};
			break;
		case 2:
			upBuildingResourceRead = new int[] {2500, 300, 1500, 250, 150, 0, 80, 0, 0, 0, 0, 0};
			break;
		case 3:
			upBuildingResourceRead = new int[] {3000, 350, 2000, 300, 250, 100, 100, 50, 0, 0, 0, 0};
			break;
		case 4:
			upBuildingResourceRead = new int[] {4000, 500, 3000, 400, 300, 100, 100, 50, 0, 0, 0, 0};
			break;
		case 5:
			upBuildingResourceRead = new int[] {4000, 500, 3000, 450, 0, 235, 150, 100, 100, 0, 0, 0};
			break;
		case 6:
			upBuildingResourceRead = new int[] {4500, 650, 4000, 550, 0, 0, 220, 125, 130, 20, 0, 0};
			break;
		case 7:
			upBuildingResourceRead = new int[] {4500, 700, 4000, 600, 0, 200, 300, 250, 150, 0, 0, 0};
			break;
		case 8:
			upBuildingResourceRead = new int[] {4000, 750, 5000, 600, 0, 0, 400, 320, 150, 50, 0, 0};
			break;
		case 9:
			upBuildingResourceRead = new int[] {4000, 850, 4500, 650, 0, 0, 500, 400, 200, 100, 0, 0};
			break;
		}
		
		return upBuildingResourceRead;
	}
	
	/// <summary>
	/// Repair costs in the same twelve-slot layout as GetResourseForUpgrade; every level's row
	/// includes food.
	/// </summary>
	public int[] GetResourseForRepear ()
	{
		int[] upBuildingResourceRead = new int[12];
		
		switch (DATA.build_rinok)
		{
		case 0:
			upBuildingResourceRead = new int[] {150, 30, 120, 25, 0, 0, 0, 0, 0, 0, 10, 0};
			break;
		case 1:
			upBuildingResourceRead = new int[] {300, 40, 150, 30, 0, 0, 0, 0, 0, 0, 25, 0};
			break;
		case 2:
			upBuildingResourceRead = new int[] {375, 45, 225, 40, 0, 0, 0, 0, 0, 0, 80, 0};
			break;
		case 3:
			upBuildingResourceRead = new int[] {450, 55, 300, 45, 0, 0, 0, 0, 0, 0, 120, 0};
			break;
		case 4:
			upBuildingResourceRead = new int[] {600, 75, 450, 60, 0, 0, 0, 0, 0, 0, 330, 0};
			break;
		case 5:
			upBuildingResourceRead = new int[] {600, 75, 450, 70, 0, 0, 0, 0, 15, 0, 330, 0};
			break;
		case 6:
			upBuildingResourceRead = new int[] {675, 100, 600, 85, 0, 0, 0, 0, 20, 0, 450, 0};
			break;
		case 7:
			upBuildingResourceRead = new int[] {675, 105, 600, 90, 0, 0, 0, 0, 25, 0, 600, 0};
			break;
		case 8:
			upBuildingResourceRead = new int[] {600, 115, 750, 90, 0, 0, 0, 0, 25, 0, 525, 0};
			break;
		case 9:
			upBuildingResourceRead = new int[] {600, 130, 675, 100, 0, 0, 0, 0, 30, 0, 450, 0};
			break;
		}
		
		return upBuildingResourceRead;
	}

	/// <summary>
	/// Compares each of the twelve required amounts with the matching DATA balance. A zero entry is
	/// skipped, so a resource that isn't needed never blocks. The loop does not stop at the first
	/// shortfall, and the array must have at least twelve elements. Example: massiveRes[0] = 1000
	/// with DATA.resLog = 900 gives false.
	/// </summary>
	public bool CalculateAccess (int[] massiveRes)
	{
		accessUpgrade = true;
		for (int i = 0; i < 12; i ++)
		{
			switch (i)
			{
			case 0:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resLog)
					accessUpgrade = false;
				break; 
			case 1:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resLumber)
					accessUpgrade = false;
				break;
			case 2:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resStone)
					accessUpgrade = false;
				break;
			case 3:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resBlock)
					accessUpgrade = false;
				break;
			case 4:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resClay)
					accessUpgrade = false;
				break;
			case 5:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resClayware)
					accessUpgrade = false;
				break;
			case 6:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resMetal)
					accessUpgrade = false;
				break;
			case 7:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resGold)
					accessUpgrade = false;
				break;
			case 8:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resDiamond)
					accessUpgrade = false;
				break;
			case 9:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resRing)
					accessUpgrade = false;
				break;
			case 10:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resFood)
					accessUpgrade = false;
				break;
			case 11:
				if (massiveRes[i] == 0)
					break;
				
				if (massiveRes[i] > DATA.resCoins)
					accessUpgrade = false;
				break;
			}
		}
		return accessUpgrade;
	}

	/// <summary>
	/// The required castle level is 10 for level 0 and 11 for level 1, then rises by 2 per level up
	/// to 27. Example: level 3 with castle level 14 fails and sets needLevel to "15". Level 10
	/// blocks the upgrade and marks the maximum level; any other value leaves accessUpgrade true.
	/// </summary>
	public void CalculateNeedBuildLevel ()
	{
		accessUpgrade = true;
		switch (DATA.build_rinok)
		{
		case 0:
			if (DATA.levelCastle < 10)
			{
				accessUpgrade = false;
				needLevel = "10";
			}
			break;
		case 1:
			if (DATA.levelCastle < 11)
			{
				accessUpgrade = false;
				needLevel = "11";
			}
			break;
		case 2:
			if (DATA.levelCastle < 13)
			{
				accessUpgrade = false;
				needLevel = "13";
			}
			break;
		case 3:
			if (DATA.levelCastle < 15)
			{
				accessUpgrade = false;
				needLevel = "15";
			}
			break;
		case 4:
			if (DATA.levelCastle < 17)
			{
				accessUpgrade = false;
				needLevel = "17";
			}
			break;
		case 5:
			if (DATA.levelCastle < 19)
			{
				accessUpgrade = false;
				needLevel = "19";
			}
			break;
		case 6:
			if (DATA.levelCastle < 21)
			{
				accessUpgrade = false;
				needLevel = "21";
			}
			break;
		case 7:
			if (DATA.levelCastle < 23)
			{
				accessUpgrade = false;
				needLevel = "23";
			}
			break;
		case 8:
			if (DATA.levelCastle < 25)
			{
				accessUpgrade = false;
				needLevel = "25";
			}
			break;
		case 9:
			if (DATA.levelCastle < 27)
			{
				accessUpgrade = false;
				needLevel = "27";
			}
			break;
		case 10:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}

	/// <summary>
	/// Builds a message listing each unmet prerequisite as its name from forMenuBuildingTXT, the
	/// required level, then forMenuBuildingTXT[26]. The string is empty when all are met, and also
	/// for level 10 and above, where IDNeedBuild is not reallocated.
	/// </summary>
	public string CalculateNeedBuild ()
	{
		accessUpgrade = true;
		string textMore = string.Empty;
		// dot marks that an entry has been written, so the next entry needs ", " first.
		byte dot = 0;
		// stroka counts entries written so far; when it is 2, a line break is added before the
		// next one.
		byte stroka = 0;
		switch (DATA.build_rinok)
		{
		case 0:
			IDNeedBuild = new byte[1];
			if (DATA.build_most < 1)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[13] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 14;
			}
			break;
		case 1:
			IDNeedBuild = new byte[2];
			if (DATA.build_ribak < 3)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[3] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				IDNeedBuild[0] = 4;
			}
			if (DATA.build_geolog < 3)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[6] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 6;
			}
			break;
		case 2:
			// With two checks, a failing first check starts the text with "=" and a failing second
			// check appends to it, so either order yields a well-formed list.
			IDNeedBuild = new byte[2];
			if (DATA.build_remeslennaya < 3)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[10] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				IDNeedBuild[0] = 8;
			}
			if (DATA.build_geolog < 4)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[6] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 6;
			}
			break;
		case 3:
			IDNeedBuild = new byte[2];
			if (DATA.build_ribak < 4)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[3] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				IDNeedBuild[0] = 4;
			}
			if (DATA.build_liteiniy < 3)
			{
				if (dot == 1)
					textMore += ", ";
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[7] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 9;
			}
			break;
		case 4:
			IDNeedBuild = new byte[2];
			if (DATA.build_pekarnya < 3)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				IDNeedBuild[0] = 20;
			}
			if (DATA.build_geolog < 6)
			{
				if (dot == 1)
					textMore += ", ";
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[6] + " 6" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 6;
			}
			break;
		case 5:
			IDNeedBuild = new byte[3];
			if (DATA.build_ribak < 5)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[3] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[0] = 4;
			}
			if (DATA.build_lodka < 5)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[4] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[1] = 7;
			}
			// If both earlier checks failed, stroka is 2 and this entry's text is ", " then a line
			// break then the entry, which puts the third item on a new line.
			if (DATA.build_remeslennaya < 4)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[10] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 8;
			}
			break;
		case 6:
			IDNeedBuild = new byte[3];
			if (DATA.build_uvelirnaya < 1)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[21] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[0] = 22;
			}
			if (DATA.build_kirpZavod < 4)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[1] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[1] = 2;
			}
			if (DATA.build_lesopilka < 4)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[0] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 1;
			}
			break;
		case 7:
			IDNeedBuild = new byte[4];
			if (DATA.build_dom2 < 3)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[23] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[0] = 25;
			}
			if (DATA.build_uvelirnaya < 2)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[21] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[1] = 22;
			}
			if (DATA.build_dom1 < 2)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[24] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[2] = 24;
			}
			// In four-check cases, the line break goes before whichever entry comes third. If the
			// first three all failed, stroka is already 3 and the fourth entry stays on the second
			// line.
			if (DATA.build_most < 2)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[13] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[3] = 14;
			}
			break;
		case 8:
			IDNeedBuild = new byte[4];
			if (DATA.build_ribak < 6)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[3] + " 6" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[0] = 4;
			}
			if (DATA.build_lodka < 6)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[4] + " 6" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[1] = 7;
			}
			if (DATA.build_altar < 4)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[2] = 11;
			}
			if (DATA.build_remeslennaya < 5)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[10] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[3] = 8;
			}
			break;
		case 9:
			IDNeedBuild = new byte[4];
			if (DATA.build_lesopilka < 7)
			{
				accessUpgrade = false;
				textMore = fontMainMap.forMenuBuildingTXT[0] + " 7" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[0] = 1;
			}
			if (DATA.build_kirpZavod < 7)
			{
				if (dot == 1)
					textMore += ", " ;
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[1] + " 7" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[1] = 2;
			}
			if (DATA.build_geolog < 7)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[6] + " 7" + fontMainMap.forMenuBuildingTXT[26];
				dot = 1;
				stroka ++;
				IDNeedBuild[2] = 6;
			}
			if (DATA.build_remeslennaya < 7)
			{
				if (dot == 1)
				{
					textMore += ", " ;
				}
				if (stroka == 2)
				{
					textMore += "\n" ;
				}
				accessUpgrade = false;
				textMore = textMore + fontMainMap.forMenuBuildingTXT[10] + " 7" + fontMainMap.forMenuBuildingTXT[26];
            	IDNeedBuild[3] = 8;
			}
			break;
		}
		return textMore;
	}

	void Start ()
	{
		// Dust starts off so that only Init decides whether it runs.
		constructionDust1.emit = false;
		constructionDust2.emit = false;
		Init ();
	}
	
	/// <summary>
	/// True while the upgrade timer is running. Update and CompleteRepear depend on it.
	/// </summary>
	public static bool startUpgrading = false;
	
	void Update ()
	{
		// The order matters: the state is reloaded first, then a pending fire hit is applied, then
		// the timer advances.
		if (calculateGet)
		{
			Init ();
			calculateGet = false;
		}
		if (createRepearBuild)
		{
			BuildFireAttack ();
			createRepearBuild = false;
		}
		if (startUpgrading == true)
		{
			// State 2 freezes the timer completely. timeNow is not advanced.
			if (DragonSystem.build_burn_rinok == 2)
				return;
			timeNow += Time.deltaTime;
			if (DragonSystem.build_burn_rinok == 1) // строится и горит
			{
				// A burn time of 0 means the fire is already out. timeNow >= 0 then passes at
				// once, so the repair completes, the timer stops and the window is reset.
				if (DATA.time_burn_rinok == 0)
				{
					if (timeNow >= DATA.time_burn_rinok)
					{
						buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, false, false, false);
						timeNow = 0f;
						startUpgrading = false;
						CompleteRepear (true, false);
					}
				}
				else
				{
					// BuildFireAttack stores the burn moment and rewinds timeNow by repearTime, so
					// the repair ends after that many seconds. Example: a hit at 500 s stores 500
					// and sets timeNow to 480, so 20 s later the repair completes. CompleteRepear
					// sets the state to 0, so the next frame takes the plain upgrade branch.
					if (timeNow >= DATA.time_burn_rinok)
					{
						buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, false, true, false);
						CompleteRepear (false, true);
					}
					// Both checks can pass in the same frame, so the repair and the upgrade can
					// complete together.
					if (timeNow >= upgradingTime[DATA.build_rinok])
					{
						CompleteUpdate ();
					}
				}
			}
			else // только строится
			{
				// Recomputed every frame from the elapsed fraction. Example: level 0 at 1800 of
				// 3600 s gives 0.5 × 840 = 420 coins.
				coinSpeedFactor = GetSpeedUpFactor ((timeNow / upgradingTime[DATA.build_rinok]), coinSpeedUpgrade[DATA.build_rinok]);
				if (timeNow >= upgradingTime[DATA.build_rinok])
				{
					CompleteUpdate ();
				}
			}
		}	
	}
	
	private void Init ()
	{
		// Only saved states 0 (idle) and 2 (upgrading) are handled; any other value leaves the
		// state unchanged.
		switch (DATA.prodUpgrRinok)
		{
		case 0:
			startUpgrading = false;
			if (DragonSystem.build_burn_rinok == 2) // горит
			{
				// An idle building that is burning restores its timer from DATA.time_rinok and
				// shows the fire icon without dust.
				timeNow = DATA.time_rinok;
				constructionDust1.emit = false;
				constructionDust2.emit = false;
				buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, true, false, true);
			}
			break;
		case 2:
			startUpgrading = true;
			constructionDust1.emit = true;
			constructionDust2.emit = true;
			
			if (DragonSystem.build_burn_rinok == 2) // горит
			{
				buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, true, true, true); // включаем
				constructionDust1.emit = false;
				constructionDust2.emit = false;
				// This puts timeNow repearTime seconds before the recorded burn moment, the same
				// gap BuildFireAttack creates.
				timeNow = DATA.time_burn_rinok - repearTime;
			}
			else if (DragonSystem.build_burn_rinok == 1) // строится и горит
			{
				if (DATA.time_burn_rinok == 0) // 0 уже потушена
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, true, false, true); // включаем
					// Elapsed time is rebuilt as DATA.secondWork plus DATA.time_rinok, then
					// checked right away so an upgrade or repair that ended while the game was
					// closed completes during loading.
					timeNow = DATA.secondWork + DATA.time_rinok;
					if (timeNow >= DATA.time_burn_rinok)
					{
						timeNow = 0f;
						startUpgrading = false;
						CompleteRepear (true, false);
					}
				}
				else
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, true, true, true); // включаем
					timeNow = DATA.secondWork + DATA.time_rinok;
					if (timeNow >= DATA.time_burn_rinok)
					{
						CompleteRepear (false, true);
					}
					if (timeNow >= upgradingTime[DATA.build_rinok])
					{
						CompleteUpdate ();
					}
				}
			}
			else // просто строится
			{
				timeNow = DATA.secondWork + DATA.time_rinok;
				if (timeNow >= upgradingTime[DATA.build_rinok])
				{
					CompleteUpdate ();
				}
			}
			break;
		}
	}

	/// <summary>
	/// timeNow is set to the full duration so that progress reads as finished. Windows are
	/// refreshed only if this building is the one currently selected in buildUpgradeProduction. The
	/// level itself is not changed here.
	/// </summary>
	public void CompleteUpdate ()
	{
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[DATA.build_rinok];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust1.emit = false;
		constructionDust2.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.rinok)
		{
			buildUpgradeProduction.CloseWindow (false);
			buildUpgradeProduction.ShowBuildComplete ();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete ();
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade (15);
	}

	/// <summary>
	/// powerReset closes the window and returns to game mode. Otherwise the window switches to
	/// upgrade progress. activeDust turns the dust back on when an upgrade continues after the
	/// repair. The fire state is set to 0 before the visual update and the save, so both see the
	/// repaired state.
	/// </summary>
	public void CompleteRepear (bool powerReset, bool activeDust)
	{
		constructionDust1.emit = activeDust;
		constructionDust2.emit = activeDust;
		buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, false, false, false);
		DragonSystem.build_burn_rinok = 0;
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding ();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave ();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead ();
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.rinok)
		{
			if (powerReset == false)
			{
				buildUpgradeProduction.CloseWindow (false);
				buildUpgradeProduction.ShowBuildProgress ();
				buildUpgradeProduction.UpdateInfoWindowBuildUpgrading ();
			}
			else
			{
				buildUpgradeProduction.CloseWindow (true);
				Control.PanelNow = Control.Window.GameMode;
			}
		}
		StatisticGame.AddRepBuild ();
	}

	/// <summary>
	/// Increments and saves the level before reporting the quest progress and analytics event.
	/// Reaching level 1 counts as a new building; any later level counts as an upgrade.
	/// </summary>
	public void LevelUp ()
	{
		DATA.build_rinok ++;
		DATA.SaveBuild ();
		buildUpgradeProduction.questionsMenu.AddProgressQuest (35, DATA.build_rinok);
		Project.Script.Analytics.AnalyticsManager.SendEvent ("Build:Rinok:", DATA.build_rinok.ToString ());
		if (DATA.build_rinok == 1) // первый раз
		{
			StatisticGame.AddBuild ();
		}
		else
		{
			StatisticGame.AddUpBuild ();
		}
	}
	
	/// <summary>
	/// Clears the shared static timer state. Fields like this are not reset on their own when a new
	/// instance loads.
	/// </summary>
	public static void Reset ()
	{
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0f;
	}
	
	/// <summary>
	/// Takes the remaining fraction of the cost, rounds it up, then rounds down to a multiple of 5,
	/// with a minimum of 1. Example: persent 0.1 and cost 840 give ceil(756) = 756, then 755. Near
	/// the end, 0.999 gives 1, then 0, which is raised to 1.
	/// </summary>
	private int GetSpeedUpFactor (float persent, int cost)
	{
		int factor = Mathf.CeilToInt ((1f - persent) * cost);
		factor /= 5;
		factor *= 5;
		if (factor == 0)
		{
			factor = 1;
		}
		return factor;
	}
	
	/// <summary>
	/// A hit during an upgrade, or after it finished, records timeNow as the burn moment, rewinds
	/// it by repearTime and restarts the timer. Clearing compliteUpgrading means a finished upgrade
	/// must also wait out the repair. A hit on an idle building stores 0 as the burn moment but
	/// still rewinds timeNow. Both paths save the burn time.
	/// </summary>
	public void BuildFireAttack ()
	{
		if (startUpgrading || compliteUpgrading)
		{
			buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, true, true, true); // включаем
			SystemBuild.calculateProcessUpgrading = true;
			constructionDust1.emit = false;
			constructionDust2.emit = false;
			startUpgrading = true;
			compliteUpgrading = false;
			DATA.time_burn_rinok = timeNow;
			timeNow -= repearTime;
		}
		else
		{
			DATA.time_burn_rinok = 0;
			timeNow -= repearTime;
			buildUpgradeProduction.completeResourceUpgrade.IconPicture (15, true, false, true);
		}
		DATA.SaveTimeBuildBurn ();
	}
}
