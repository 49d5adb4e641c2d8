/*
 * Manages one altar building: its per-level upgrade costs and prerequisites, a timed upgrade, a
 * timed shield, and a randomly rolled set of resource amounts kept in PlayerPrefs. Static flags
 * carry the state between frames and other scripts. When calculateGet is set, the next Update runs
 * Init, which rebuilds the timers from DATA.prodUpgrAltar and the saved times and may finish the
 * upgrade or the shield at once. While startUpgrading is set, Update advances timeNow and the coin
 * speed-up price until CompleteUpdate runs; while only the shield is up, timeShield counts down to
 * CompleteShield, which rolls new resources. Each access check resets accessUpgrade to true before
 * clearing it, so the field holds the result of the most recent check only.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Project.Script.Analytics;

public class Build_altar : MonoBehaviour
{
	/// <summary>
	/// Upgrade durations in seconds, indexed by the current DATA.build_altar. Update compares
	/// timeNow, which it builds from Time.deltaTime, against these values.
	/// </summary>
	[HideInInspector]
	public int[] upgradingTime;

	/// <summary>
	/// Coin price to speed up each level's upgrade from its start. GetSpeedUpFactor scales it down
	/// as progress rises.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedUpgrade;

	/// <summary>
	/// Shared result of CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild. Each of
	/// them sets it to true first, so a caller must read it straight after the check it wants.
	/// </summary>
	[HideInInspector]
	public bool accessUpgrade;
	
	/// <summary>
	/// Set by CalculateNeedBuildLevel once the altar is at level 10. Nothing in this class clears
	/// it again.
	/// </summary>
	[HideInInspector]
	public bool accessUpgradeMaxLevel;

	/// <summary>
	/// Raised by CompleteUpdate and lowered by Reset. LevelUp does not read it.
	/// </summary>
	public static bool compliteUpgrading;
	public static bool shieldActive;

	/// <summary>
	/// Seconds of shield left. It drops only while no upgrade is running, because Update skips the
	/// countdown when startUpgrading is true.
	/// </summary>
	public static float timeShield;

	[HideInInspector]
	public int[] shieldTimeMax;

	/// <summary>
	/// Rolled resource amounts, one slot per resource id 0 to 15. Donation fills it and Start
	/// reloads it from the "AltarResourse" PlayerPrefs string.
	/// </summary>
	public int[] resourseMassive;

	[HideInInspector]
	public int[] expBuildingGet;

	/// <summary>
	/// One-shot request flag: Update calls Init and then clears it, so Init runs once per request.
	/// </summary>
	public static bool calculateGet;

	/// <summary>
	/// Current coin price to finish the running upgrade, refreshed every frame while upgrading.
	/// </summary>
	public int coinSpeedFactor;

	/// <summary>
	/// Seconds the current upgrade has run. Init seeds it from saved data, and CompleteUpdate pins
	/// it to the full duration.
	/// </summary>
	public static float timeNow;

	public ParticleEmitter constructionDust;

	public ParticleEmitter flashEffect;

	public BuildUpgradeProduction buildUpgradeProduction;

	public GameObject infoNoShield;

	/// <summary>
	/// Set by Init to a non-positive number: the negated DATA.secondWork, or the negative amount by
	/// which the shield ran past zero.
	/// </summary>
	public float residueTime;

	/// <summary>
	/// Mirrors timeShield each frame.
	/// </summary>
	public float aaa;

	/// <summary>
	/// Holds the building ids of unmet prerequisites found by CalculateNeedBuild. A slot stays 0
	/// when its requirement is met.
	/// </summary>
	public byte[] IDNeedBuild;

	public FontMainMap fontMainMap;

	public PointForUI pointForUI;

	/// <summary>
	/// Castle level text shown when CalculateNeedBuildLevel fails. It keeps its old value when the
	/// check passes.
	/// </summary>
	public string needLevel;

	/// <summary>
	/// While true, Update advances timeNow and the shield countdown pauses.
	/// </summary>
	public static bool startUpgrading = false;

	private void Awake()
	{
		upgradingTime = new int[10]
		{
			600,
			1800,
			3600,
			5400,
			9000,
			14400,
			21600,
			28800,
			36000,
			43200
		};
		coinSpeedUpgrade = new int[10]
		{
			140,
			420,
			840,
			1300,
			2100,
			3400,
			5000,
			6700,
			8400,
			10000
		};
		shieldTimeMax = new int[10]
		{
			32400,
			43200,
			54000,
			64800,
			75600,
			86400,
			97200,
			108000,
			118800,
			129600
		};
		expBuildingGet = new int[10]
		{
			600,
			700,
			800,
			900,
			1000,
			1150,
			1300,
			1450,
			1600,
			1800
		};
	}

	/// <summary>
	/// Returns the 12 costs for the next level, in the slot order that CalculateAccess checks. For
	/// any level outside 0 to 9 the switch matches nothing, so an all-zero array comes back.
	/// Example: at level 0 it returns 800 for slot 0 and 350 for slot 10.
	/// </summary>
	public int[] GetResourseForUpgrade()
	{
		int[] array = new int[12];
		switch (DATA.build_altar)
		{
		case 0:
			array = new int[12]
			{
				800,
				70,
				600,
				50,
				350,
				0,
				0,
				0,
				0,
				0,
				350,
				0
			};
			break;
		case 1:
			array = new int[12]
			{
				1200,
				150,
				1000,
				120,
				170,
				0,
				0,
				0,
				0,
				0,
				500,
				0
			};
			break;
		case 2:
			array = new int[12]
			{
				1200,
				200,
				1000,
				160,
				200,
				0,
				35,
				0,
				0,
				0,
				500,
				0
			};
			break;
		case 3:
			array = new int[12]
			{
				1500,
				200,
				1000,
				200,
				300,
				100,
				60,
				0,
				0,
				0,
				500,
				0
			};
			break;
		case 4:
			array = new int[12]
			{
				1500,
				300,
				1200,
				250,
				150,
				150,
				100,
				0,
				0,
				0,
				1150,
				0
			};
			break;
		case 5:
			array = new int[12]
			{
				2000,
				400,
				1500,
				300,
				350,
				200,
				150,
				50,
				0,
				0,
				0,
				0
			};
			break;
		case 6:
			array = new int[12]
			{
				2000,
				500,
				1500,
				400,
				0,
				0,
				150,
				150,
				50,
				0,
				850,
				0
			};
			break;
		case 7:
			array = new int[12]
			{
				2200,
				600,
				1500,
				500,
				0,
				0,
				200,
				200,
				75,
				15,
				0,
				0
			};
			break;
		case 8:
			array = new int[12]
			{
				2300,
				700,
				1700,
				600,
				0,
				0,
				250,
				200,
				100,
				30,
				0,
				0
			};
			break;
		case 9:
			array = new int[12]
			{
				2750,
				800,
				2250,
				700,
				0,
				0,
				300,
				250,
				150,
				50,
				0,
				0
			};
			break;
		}
		return array;
	}

	/// <summary>
	/// Checks every slot of massiveRes against the matching DATA resource: slot 0 against resLog,
	/// and so on through slot 11 against resCoins. A zero cost is skipped, so it never blocks.
	/// Example: a cost of 800 in slot 0 with resLog at 799 returns false. The loop keeps running
	/// after a failure, but the result does not change. The array must have at least 12 entries.
	/// </summary>
	public bool CalculateAccess(int[] massiveRes)
	{
		accessUpgrade = true;
		for (int i = 0; i < 12; i++)
		{
			switch (i)
			{
			case 0:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resLog)
				{
					accessUpgrade = false;
				}
				break;
			case 1:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resLumber)
				{
					accessUpgrade = false;
				}
				break;
			case 2:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resStone)
				{
					accessUpgrade = false;
				}
				break;
			case 3:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resBlock)
				{
					accessUpgrade = false;
				}
				break;
			case 4:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resClay)
				{
					accessUpgrade = false;
				}
				break;
			case 5:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resClayware)
				{
					accessUpgrade = false;
				}
				break;
			case 6:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resMetal)
				{
					accessUpgrade = false;
				}
				break;
			case 7:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resGold)
				{
					accessUpgrade = false;
				}
				break;
			case 8:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resDiamond)
				{
					accessUpgrade = false;
				}
				break;
			case 9:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resRing)
				{
					accessUpgrade = false;
				}
				break;
			case 10:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resFood)
				{
					accessUpgrade = false;
				}
				break;
			case 11:
				if (massiveRes[i] != 0 && massiveRes[i] > DATA.resCoins)
				{
					accessUpgrade = false;
				}
				break;
			}
		}
		return accessUpgrade;
	}

	/// <summary>
	/// The required castle level is 6 plus twice the current altar level. Example: level 3 needs
	/// castle 12, so a castle at 11 fails and needLevel becomes "12".
	/// </summary>
	public void CalculateNeedBuildLevel()
	{
		accessUpgrade = true;
		switch (DATA.build_altar)
		{
		case 0:
			if (DATA.levelCastle < 6)
			{
				accessUpgrade = false;
				needLevel = "6";
			}
			break;
		case 1:
			if (DATA.levelCastle < 8)
			{
				accessUpgrade = false;
				needLevel = "8";
			}
			break;
		case 2:
			if (DATA.levelCastle < 10)
			{
				accessUpgrade = false;
				needLevel = "10";
			}
			break;
		case 3:
			if (DATA.levelCastle < 12)
			{
				accessUpgrade = false;
				needLevel = "12";
			}
			break;
		case 4:
			if (DATA.levelCastle < 14)
			{
				accessUpgrade = false;
				needLevel = "14";
			}
			break;
		case 5:
			if (DATA.levelCastle < 16)
			{
				accessUpgrade = false;
				needLevel = "16";
			}
			break;
		case 6:
			if (DATA.levelCastle < 18)
			{
				accessUpgrade = false;
				needLevel = "18";
			}
			break;
		case 7:
			if (DATA.levelCastle < 20)
			{
				accessUpgrade = false;
				needLevel = "20";
			}
			break;
		case 8:
			if (DATA.levelCastle < 22)
			{
				accessUpgrade = false;
				needLevel = "22";
			}
			break;
		case 9:
			if (DATA.levelCastle < 24)
			{
				accessUpgrade = false;
				needLevel = "24";
			}
			break;
		// Level 10 is the top level, so the upgrade is refused whatever the castle level is.
		case 10:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}

	/// <summary>
	/// Builds a readable list of the buildings still missing for the next level, and returns an
	/// empty string when nothing is missing. Levels 1, 2 and anything above 9 have no prerequisites
	/// here, so IDNeedBuild is not reallocated for them and keeps its previous contents.
	/// </summary>
	public string CalculateNeedBuild()
	{
		accessUpgrade = true;
		string result = string.Empty;
		// b marks that an entry has already been written, so the next entry is prefixed with ", ".
		// b2 counts the entries written, so a third entry starts on a new line when both earlier
		// ones were written.
		byte b = 0;
		byte b2 = 0;
		switch (DATA.build_altar)
		{
		case 0:
			IDNeedBuild = new byte[1];
			if (DATA.build_liteiniy < 1)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[7] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 9;
			}
			break;
		case 3:
			IDNeedBuild = new byte[1];
			if (DATA.build_geolog < 2)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 6;
			}
			break;
		case 4:
			IDNeedBuild = new byte[1];
			if (DATA.build_geolog < 3)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 6;
			}
			break;
		case 5:
			IDNeedBuild = new byte[2];
			if (DATA.build_geolog < 4)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				IDNeedBuild[0] = 6;
			}
			if (DATA.build_liteiniy < 1)
			{
				if (b == 1)
				{
					result += ", ";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[7] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 9;
			}
			break;
		case 6:
			IDNeedBuild = new byte[2];
			if (DATA.build_geolog < 5)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				IDNeedBuild[0] = 6;
			}
			if (DATA.build_liteiniy < 2)
			{
				if (b == 1)
				{
					result += ", ";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[7] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[1] = 9;
			}
			break;
		case 7:
			IDNeedBuild = new byte[3];
			if (DATA.build_geolog < 6)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 6" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				b2++;
				IDNeedBuild[0] = 6;
			}
			if (DATA.build_liteiniy < 3)
			{
				if (b == 1)
				{
					result += ", ";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[7] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				b2++;
				IDNeedBuild[1] = 9;
			}
			if (DATA.build_uvelirnaya < 1)
			{
				if (b == 1)
				{
					result += ", ";
				}
				if (b2 == 2)
				{
					result += "\n";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[21] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 22;
			}
			break;
		case 8:
			IDNeedBuild = new byte[3];
			if (DATA.build_geolog < 7)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 7" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				b2++;
				IDNeedBuild[0] = 6;
			}
			if (DATA.build_liteiniy < 4)
			{
				if (b == 1)
				{
					result += ", ";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[7] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				b2++;
				IDNeedBuild[1] = 9;
			}
			if (DATA.build_uvelirnaya < 2)
			{
				if (b == 1)
				{
					result += ", ";
				}
				if (b2 == 2)
				{
					result += "\n";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[21] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 22;
			}
			break;
		case 9:
			IDNeedBuild = new byte[3];
			if (DATA.build_geolog < 8)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 8" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				b2++;
				IDNeedBuild[0] = 6;
			}
			if (DATA.build_liteiniy < 5)
			{
				if (b == 1)
				{
					result += ", ";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[7] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				b = 1;
				b2++;
				IDNeedBuild[1] = 9;
			}
			if (DATA.build_uvelirnaya < 3)
			{
				if (b == 1)
				{
					result += ", ";
				}
				if (b2 == 2)
				{
					result += "\n";
				}
				accessUpgrade = false;
				result = result + fontMainMap.forMenuBuildingTXT[21] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[2] = 22;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Every path in this class that rerolls the altar resources goes through this wrapper.
	/// </summary>
	private void CreateDonationResourse()
	{
		Donation();
	}

	/// <summary>
	/// Picks between 4 and 6 distinct resource ids, or between 4 and 8 once DATA.sumBuild is at
	/// least 10 (Random.Range excludes its upper bound for ints). It then saves them with a leading
	/// flag of 1, so Start will not reroll them.
	/// </summary>
	private void Donation()
	{
		int num = 6;
		num = ((DATA.sumBuild >= 10) ? UnityEngine.Random.Range(4, 9) : UnityEngine.Random.Range(4, 7));
		resourseMassive = new int[16];
		print(num);
		int num2 = 0;
		// Redraws until enough distinct ids with a nonzero amount are found. Ids whose amount is 0
		// at the current tier, or ids already chosen, are retried and not counted. At tier 0 only
		// ids 0 to 5 are nonzero, which is exactly enough for the largest count of 6 drawn there.
		while (num2 < num)
		{
			int num3 = UnityEngine.Random.Range(0, 16);
			int num4 = QuantityResourse(num3);
			if (num4 != 0 && resourseMassive[num3] == 0)
			{
				num2++;
				resourseMassive[num3] = num4;
			}
		}
		// Serializes the rolls as "1:" followed by 16 colon-separated numbers. Start splits this
		// string back into the flag and the values.
		string empty = string.Empty;
		empty = "1:";
		for (int i = 0; i < 16; i++)
		{
			empty += resourseMassive[i];
			if (i < 15)
			{
				empty += ":";
			}
		}
		PlayerPrefs.SetString("AltarResourse", empty);
	}

	/// <summary>
	/// Returns the amount for resource idRes at a tier of DATA.sumBuild divided by 10, rounded down
	/// and capped at 9. Example: sumBuild 37 gives tier 3, so id 0 gives 115. An id outside 0 to 15
	/// returns 0, and Donation treats 0 as unusable.
	/// </summary>
	private int QuantityResourse(int idRes)
	{
		int num = (int)((float)DATA.sumBuild / 10f);
		if (num > 9)
		{
			num = 9;
		}
		int result = 0;
		switch (idRes)
		{
		case 0:
			switch (num)
			{
			case 0:
				result = 60;
				break;
			case 1:
				result = 80;
				break;
			case 2:
				result = 100;
				break;
			case 3:
				result = 115;
				break;
			case 4:
				result = 130;
				break;
			case 5:
				result = 150;
				break;
			case 6:
				result = 180;
				break;
			case 7:
				result = 200;
				break;
			case 8:
				result = 235;
				break;
			case 9:
				result = 350;
				break;
			}
			break;
		case 1:
			switch (num)
			{
			case 0:
				result = 10;
				break;
			case 1:
				result = 15;
				break;
			case 2:
				result = 20;
				break;
			case 3:
				result = 25;
				break;
			case 4:
				result = 35;
				break;
			case 5:
				result = 45;
				break;
			case 6:
				result = 50;
				break;
			case 7:
				result = 60;
				break;
			case 8:
				result = 70;
				break;
			case 9:
				result = 75;
				break;
			}
			break;
		case 2:
			switch (num)
			{
			case 0:
				result = 40;
				break;
			case 1:
				result = 70;
				break;
			case 2:
				result = 80;
				break;
			case 3:
				result = 90;
				break;
			case 4:
				result = 110;
				break;
			case 5:
				result = 120;
				break;
			case 6:
				result = 150;
				break;
			case 7:
				result = 180;
				break;
			case 8:
				result = 220;
				break;
			case 9:
				result = 250;
				break;
			}
			break;
		case 3:
			switch (num)
			{
			case 0:
				result = 10;
				break;
			case 1:
				result = 15;
				break;
			case 2:
				result = 20;
				break;
			case 3:
				result = 25;
				break;
			case 4:
				result = 35;
				break;
			case 5:
				result = 40;
				break;
			case 6:
				result = 45;
				break;
			case 7:
				result = 55;
				break;
			case 8:
				result = 60;
				break;
			case 9:
				result = 70;
				break;
			}
			break;
		case 4:
			switch (num)
			{
			case 0:
				result = 30;
				break;
			case 1:
				result = 50;
				break;
			case 2:
				result = 70;
				break;
			case 3:
				result = 100;
				break;
			case 4:
				result = 130;
				break;
			case 5:
				result = 175;
				break;
			case 6:
				result = 175;
				break;
			case 7:
				result = 200;
				break;
			case 8:
				result = 240;
				break;
			case 9:
				result = 260;
				break;
			}
			break;
		case 5:
			switch (num)
			{
			case 0:
				result = 25;
				break;
			case 1:
				result = 30;
				break;
			case 2:
				result = 35;
				break;
			case 3:
				result = 35;
				break;
			case 4:
				result = 45;
				break;
			case 5:
				result = 45;
				break;
			case 6:
				result = 45;
				break;
			case 7:
				result = 65;
				break;
			case 8:
				result = 80;
				break;
			case 9:
				result = 85;
				break;
			}
			break;
		case 6:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 10;
				break;
			case 2:
				result = 15;
				break;
			case 3:
				result = 20;
				break;
			case 4:
				result = 30;
				break;
			case 5:
				result = 35;
				break;
			case 6:
				result = 40;
				break;
			case 7:
				result = 50;
				break;
			case 8:
				result = 60;
				break;
			case 9:
				result = 70;
				break;
			}
			break;
		case 7:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 10;
				break;
			case 2:
				result = 15;
				break;
			case 3:
				result = 20;
				break;
			case 4:
				result = 25;
				break;
			case 5:
				result = 30;
				break;
			case 6:
				result = 35;
				break;
			case 7:
				result = 40;
				break;
			case 8:
				result = 50;
				break;
			case 9:
				result = 60;
				break;
			}
			break;
		case 8:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 0;
				break;
			case 2:
				result = 5;
				break;
			case 3:
				result = 10;
				break;
			case 4:
				result = 15;
				break;
			case 5:
				result = 20;
				break;
			case 6:
				result = 25;
				break;
			case 7:
				result = 30;
				break;
			case 8:
				result = 35;
				break;
			case 9:
				result = 40;
				break;
			}
			break;
		case 9:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 10;
				break;
			case 2:
				result = 15;
				break;
			case 3:
				result = 20;
				break;
			case 4:
				result = 25;
				break;
			case 5:
				result = 30;
				break;
			case 6:
				result = 35;
				break;
			case 7:
				result = 40;
				break;
			case 8:
				result = 50;
				break;
			case 9:
				result = 60;
				break;
			}
			break;
		case 10:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 5;
				break;
			case 2:
				result = 7;
				break;
			case 3:
				result = 10;
				break;
			case 4:
				result = 15;
				break;
			case 5:
				result = 15;
				break;
			case 6:
				result = 20;
				break;
			case 7:
				result = 20;
				break;
			case 8:
				result = 25;
				break;
			case 9:
				result = 30;
				break;
			}
			break;
		case 11:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 0;
				break;
			case 2:
				result = 5;
				break;
			case 3:
				result = 7;
				break;
			case 4:
				result = 10;
				break;
			case 5:
				result = 15;
				break;
			case 6:
				result = 15;
				break;
			case 7:
				result = 20;
				break;
			case 8:
				result = 20;
				break;
			case 9:
				result = 25;
				break;
			}
			break;
		case 12:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 0;
				break;
			case 2:
				result = 60;
				break;
			case 3:
				result = 80;
				break;
			case 4:
				result = 100;
				break;
			case 5:
				result = 115;
				break;
			case 6:
				result = 130;
				break;
			case 7:
				result = 150;
				break;
			case 8:
				result = 180;
				break;
			case 9:
				result = 200;
				break;
			}
			break;
		case 13:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 0;
				break;
			case 2:
				result = 10;
				break;
			case 3:
				result = 15;
				break;
			case 4:
				result = 20;
				break;
			case 5:
				result = 25;
				break;
			case 6:
				result = 35;
				break;
			case 7:
				result = 45;
				break;
			case 8:
				result = 50;
				break;
			case 9:
				result = 60;
				break;
			}
			break;
		case 14:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 0;
				break;
			case 2:
				result = 0;
				break;
			case 3:
				result = 5;
				break;
			case 4:
				result = 7;
				break;
			case 5:
				result = 8;
				break;
			case 6:
				result = 10;
				break;
			case 7:
				result = 12;
				break;
			case 8:
				result = 15;
				break;
			case 9:
				result = 15;
				break;
			}
			break;
		case 15:
			switch (num)
			{
			case 0:
				result = 0;
				break;
			case 1:
				result = 0;
				break;
			case 2:
				result = 0;
				break;
			case 3:
				result = 2;
				break;
			case 4:
				result = 3;
				break;
			case 5:
				result = 4;
				break;
			case 6:
				result = 5;
				break;
			case 7:
				result = 7;
				break;
			case 8:
				result = 8;
				break;
			case 9:
				result = 10;
				break;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Sets the shield effects to match shieldActive, but only once the altar has been built. It
	/// then restores the rolled resources from PlayerPrefs.
	/// </summary>
	private void Start()
	{
		constructionDust.emit = false;
		if (DATA.build_altar > 0)
		{
			if (shieldActive)
			{
				flashEffect.emit = true;
				infoNoShield.SetActive(false);
			}
			else
			{
				flashEffect.emit = false;
				infoNoShield.SetActive(true);
			}
		}
		resourseMassive = new int[17];
		// Expects the flag followed by 16 values, which is the format Donation writes, and fills
		// indices 0 to 15. A flag of 0 means the saved values should be rerolled.
		string[] array = PlayerPrefs.GetString("AltarResourse").Split(':');
		byte b = Convert.ToByte(array[0]);
		resourseMassive[0] = Convert.ToInt32(array[1]);
		resourseMassive[1] = Convert.ToInt32(array[2]);
		resourseMassive[2] = Convert.ToInt32(array[3]);
		resourseMassive[3] = Convert.ToInt32(array[4]);
		resourseMassive[4] = Convert.ToInt32(array[5]);
		resourseMassive[5] = Convert.ToInt32(array[6]);
		resourseMassive[6] = Convert.ToInt32(array[7]);
		resourseMassive[7] = Convert.ToInt32(array[8]);
		resourseMassive[8] = Convert.ToInt32(array[9]);
		resourseMassive[9] = Convert.ToInt32(array[10]);
		resourseMassive[10] = Convert.ToInt32(array[11]);
		resourseMassive[11] = Convert.ToInt32(array[12]);
		resourseMassive[12] = Convert.ToInt32(array[13]);
		resourseMassive[13] = Convert.ToInt32(array[14]);
		resourseMassive[14] = Convert.ToInt32(array[15]);
		resourseMassive[15] = Convert.ToInt32(array[16]);
		if (b == 0)
		{
			CreateDonationResourse();
		}
	}

	private void Update()
	{
		aaa = timeShield;
		if (calculateGet)
		{
			Init();
			calculateGet = false;
		}
		// The speed-up price falls as timeNow approaches the level's duration. DATA.build_altar
		// must still be 0 to 9 here, because the tables hold 10 entries.
		if (startUpgrading)
		{
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)upgradingTime[(int)DATA.build_altar], coinSpeedUpgrade[(int)DATA.build_altar]);
			if (timeNow >= (float)upgradingTime[(int)DATA.build_altar])
			{
				CompleteUpdate();
			}
		}
		// Shield time is consumed only while no upgrade is in progress.
		if (shieldActive && !startUpgrading)
		{
			timeShield -= Time.deltaTime;
			if (timeShield <= 0f)
			{
				CompleteShield();
			}
		}
	}

	/// <summary>
	/// Rebuilds the runtime state from the saved production state. 0 means idle, 1 means shield
	/// only, 2 means upgrade only, and 3 means upgrade with a shield. DATA.secondWork is applied as
	/// seconds elapsed on top of the saved timers.
	/// </summary>
	public void Init()
	{
		residueTime = 0f;
		switch (DATA.prodUpgrAltar)
		{
		case 0:
			startUpgrading = false;
			shieldActive = false;
			residueTime = (float)DATA.secondWork * -1f;
			break;
		case 1:
			shieldActive = true;
			startUpgrading = false;
			// Saved shield time minus elapsed time. Example: 1000 saved and 1200 elapsed gives
			// -200, so the shield ends at once and residueTime is -200.
			timeShield = (float)DATA.time_altarShield - (float)DATA.secondWork;
			flashEffect.emit = true;
			infoNoShield.SetActive(false);
			if (timeShield <= 0f)
			{
				residueTime = timeShield;
				CompleteShield();
			}
			break;
		case 2:
			startUpgrading = true;
			shieldActive = false;
			// Saved upgrade progress plus elapsed seconds. If that already reaches the level's
			// duration, the upgrade completes during Init.
			timeNow = (float)DATA.secondWork + (float)DATA.time_altar;
			residueTime = (float)DATA.secondWork * -1f;
			constructionDust.emit = true;
			if (timeNow >= (float)upgradingTime[(int)DATA.build_altar])
			{
				CompleteUpdate();
			}
			break;
		case 3:
		{
			startUpgrading = true;
			shieldActive = true;
			timeNow = (float)DATA.secondWork + (float)DATA.time_altar;
			constructionDust.emit = true;
			// num is the upgrade time left. When it is negative, the upgrade finished while the
			// shield was paused, so only the overrun eats into the shield. Example: duration 600,
			// saved 500, elapsed 300 gives timeNow 800 and num -200, so the shield becomes
			// time_altarShield minus 200.
			float num = (float)upgradingTime[(int)DATA.build_altar] - timeNow;
			// This runs before timeShield is recomputed, while shieldActive is already true, so
			// CompleteUpdate turns the flash effect on.
			if (timeNow >= (float)upgradingTime[(int)DATA.build_altar])
			{
				CompleteUpdate();
			}
			if (num < 0f)
			{
				timeShield = (float)DATA.time_altarShield + num;
				flashEffect.emit = true;
				infoNoShield.SetActive(false);
				if (timeShield <= 0f)
				{
					residueTime = timeShield;
					CompleteShield();
				}
			}
			else
			{
				timeShield = DATA.time_altarShield;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Ends the shield, shows the no-shield notice and rerolls the resources.
	/// </summary>
	public void CompleteShield()
	{
		flashEffect.emit = false;
		infoNoShield.SetActive(true);
		shieldActive = false;
		timeShield = 0f;
		CreateDonationResourse();
	}

	/// <summary>
	/// Stops the upgrade and pins timeNow to the full duration so that progress reads as complete.
	/// The upgrade window is refreshed only when it is showing the altar. The building level is not
	/// raised here, because LevelUp does that.
	/// </summary>
	public void CompleteUpdate()
	{
		// The notice is shown first and then hidden again if a shield is still up.
		infoNoShield.SetActive(true);
		if (shieldActive)
		{
			flashEffect.emit = true;
			infoNoShield.SetActive(false);
		}
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = upgradingTime[(int)DATA.build_altar];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.altar)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(11);
	}

	/// <summary>
	/// Raises the level, rerolls the resources, saves, and reports progress. Level 1 counts as a
	/// new building; any higher level counts as an upgrade.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_altar++;
		CreateDonationResourse();
		DATA.SaveBuild();
		buildUpgradeProduction.questionsMenu.AddProgressQuest(31, DATA.build_altar);
		AnalyticsManager.SendEvent("Build:Altar:", DATA.build_altar.ToString());
		if (DATA.build_altar == 1)
		{
			StatisticGame.AddBuild();
		}
		else
		{
			StatisticGame.AddUpBuild();
		}
	}

	/// <summary>
	/// Clears only the upgrade state. The shield fields are left as they are.
	/// </summary>
	public static void Reset(bool resetStartProgress)
	{
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0f;
	}

	/// <summary>
	/// Coin price for the remaining fraction of the upgrade, rounded down to a multiple of 5 and
	/// never 0. Example: persent 0.1 with cost 140 gives about 126, then 25 times 5, which is 125.
	/// If the result reaches 0 it becomes 1.
	/// </summary>
	private int GetSpeedUpFactor(float persent, int cost)
	{
		int num = Mathf.CeilToInt((1f - persent) * (float) cost);
		num /= 5;
		num *= 5;
		if (num == 0)
		{
			num = 1;
		}
		return num;
	}
}
