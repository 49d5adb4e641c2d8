/*
 * Runs one building's level-ups: the 12-slot resource costs, the castle-level and other-building
 * requirements, a timed upgrade, and the repair after a fire. The timer lives in the static
 * timeNow, which Update advances by Time.deltaTime. Other code steers it through the static flags
 * calculateGet and createRepearBuild, which Update handles and clears. Init rebuilds state from
 * the saved DATA fields at Start and on request. CompleteUpdate stops the timer; LevelUp, called
 * separately, raises DATA.build_kladoiskatel. BuildFireAttack and CompleteRepear move the burn
 * state that Update reads from DragonSystem.build_burn_kladoiskatel.
 */
using System;
using UnityEngine;

public class Build_kladoiskatel : MonoBehaviour
{
	/// <summary>
	/// Seconds each upgrade takes, indexed by the current level DATA.build_kladoiskatel (0 to 9)
	/// and compared against timeNow; level 0 takes 7200 s.
	/// </summary>
	[HideInInspector]
	public int[] upgradingTime;

	/// <summary>
	/// Full coin price to finish an upgrade at once, per level; GetSpeedUpFactor scales it by the
	/// fraction of time left.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedUpgrade;

	/// <summary>
	/// Shared result of CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild; each
	/// resets it to true before checking, so it only reflects the most recent call.
	/// </summary>
	[HideInInspector]
	public bool accessUpgrade;

	[HideInInspector]
	public bool accessUpgradeMaxLevel;

	/// <summary>
	/// Static, so every instance shares it and other classes can set it; while it is false, Update
	/// does not advance the timer.
	/// </summary>
	public static bool startUpgrading;

	public static bool compliteUpgrading;

	[HideInInspector]
	public int[] expBuildingGet;

	/// <summary>
	/// Set elsewhere to make Update rerun Init on the next frame; Update clears it afterwards.
	/// </summary>
	public static bool calculateGet;

	public int coinSpeedFactor;

	/// <summary>
	/// Seconds elapsed on the current upgrade or repair; it can go negative after BuildFireAttack
	/// subtracts repearTime.
	/// </summary>
	public static float timeNow;

	public ParticleEmitter constructionDust;

	public BuildUpgradeProduction buildUpgradeProduction;

	/// <summary>
	/// Signal that Update answers by running BuildFireAttack once and then clearing it.
	/// </summary>
	public static bool createRepearBuild;

	/// <summary>
	/// Seconds a fire adds to the timer; a repair finishes once timeNow climbs back to the value
	/// saved in DATA.time_burn_kladoiskatel.
	/// </summary>
	public float repearTime = 20f;

	public byte[] IDNeedBuild;

	public FontMainMap fontMainMap;

	public PointForUI pointForUI;

	public string needLevel;

	private void Awake()
	{
		upgradingTime = new int[]
		{
			7200,
			10800,
			14400,
			21600,
			32400,
			43200,
			54000,
			64800,
			75600,
			86400
		};
		coinSpeedUpgrade = new int[]
		{
			1700,
			2500,
			3400,
			5000,
			7500,
			10000,
			12600,
			15000,
			17600,
			20200
		};
		expBuildingGet = new int[]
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
	/// Returns the cost of upgrading from the current level in the slot order CalculateAccess
	/// checks: log, lumber, stone, block, clay, clayware, metal, gold, diamond, ring, food, coins.
	/// Any level outside 0–9 gets the all-zero array.
	/// </summary>
	public int[] GetResourseForUpgrade()
	{
		int[] array = new int[12];
		switch (DATA.build_kladoiskatel)
		{
		case 0:
			array = new int[]
			{
				1000,
				0,
				800,
				0,
				500,
				0,
				0,
				0,
				0,
				0,
				700,
				0
			};
			break;
		case 1:
			array = new int[]
			{
				1500,
				150,
				1350,
				120,
				0,
				0,
				0,
				0,
				0,
				0,
				2200,
				0
			};
			break;
		case 2:
			array = new int[]
			{
				2000,
				300,
				1700,
				250,
				500,
				200,
				0,
				0,
				0,
				0,
				1700,
				0
			};
			break;
		case 3:
			array = new int[]
			{
				2500,
				500,
				2000,
				400,
				700,
				200,
				0,
				0,
				0,
				0,
				2500,
				0
			};
			break;
		case 4:
			array = new int[]
			{
				2000,
				500,
				2000,
				500,
				500,
				500,
				150,
				0,
				0,
				0,
				2200,
				0
			};
			break;
		case 5:
			array = new int[]
			{
				4000,
				600,
				4000,
				700,
				0,
				0,
				300,
				100,
				0,
				0,
				2300,
				0
			};
			break;
		case 6:
			array = new int[]
			{
				5000,
				500,
				5000,
				500,
				0,
				0,
				450,
				150,
				100,
				0,
				2900,
				0
			};
			break;
		case 7:
			array = new int[]
			{
				4000,
				1000,
				1000,
				1200,
				0,
				0,
				500,
				250,
				150,
				0,
				6000,
				0
			};
			break;
		case 8:
			array = new int[]
			{
				0,
				1500,
				3500,
				1250,
				1250,
				0,
				600,
				400,
				0,
				100,
				5200,
				0
			};
			break;
		case 9:
			array = new int[]
			{
				0,
				1300,
				4000,
				0,
				0,
				1000,
				650,
				500,
				250,
				120,
				5500,
				0
			};
			break;
		}
		return array;
	}

	/// <summary>
	/// Repair cost for the current level, in the same 12-slot layout and with the same all-zero
	/// result for other levels.
	/// </summary>
	public int[] GetResourseForRepear()
	{
		int[] array = new int[12];
		switch (DATA.build_kladoiskatel)
		{
		case 0:
			array = new int[]
			{
				150,
				0,
				120,
				0,
				75,
				0,
				0,
				0,
				0,
				0,
				100,
				0
			};
			break;
		case 1:
			array = new int[]
			{
				225,
				25,
				200,
				20,
				0,
				0,
				0,
				0,
				0,
				0,
				330,
				0
			};
			break;
		case 2:
			array = new int[]
			{
				300,
				45,
				255,
				40,
				75,
				0,
				0,
				0,
				0,
				0,
				250,
				0
			};
			break;
		case 3:
			array = new int[]
			{
				375,
				75,
				300,
				60,
				100,
				0,
				0,
				0,
				0,
				0,
				375,
				0
			};
			break;
		case 4:
			array = new int[]
			{
				300,
				75,
				300,
				75,
				75,
				0,
				0,
				0,
				0,
				0,
				330,
				0
			};
			break;
		case 5:
			array = new int[]
			{
				600,
				90,
				600,
				100,
				0,
				0,
				0,
				0,
				0,
				0,
				350,
				0
			};
			break;
		case 6:
			array = new int[]
			{
				750,
				75,
				750,
				75,
				0,
				0,
				0,
				0,
				10,
				0,
				440,
				0
			};
			break;
		case 7:
			array = new int[]
			{
				600,
				150,
				150,
				180,
				0,
				0,
				0,
				0,
				20,
				0,
				900,
				0
			};
			break;
		case 8:
			array = new int[]
			{
				5,
				225,
				525,
				200,
				200,
				0,
				0,
				0,
				0,
				0,
				780,
				0
			};
			break;
		case 9:
			array = new int[]
			{
				5,
				195,
				600,
				0,
				0,
				0,
				0,
				0,
				40,
				0,
				825,
				0
			};
			break;
		}
		return array;
	}

	/// <summary>
	/// Checks all 12 slots without stopping early and skips zero requirements. A slot passes when
	/// stock is at least the requirement: needing 800 stone while holding 799 fails. massiveRes
	/// needs at least 12 entries.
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
	/// Level n needs castle level n + 7, so level 0 needs 7 and level 9 needs 16. needLevel is
	/// written only when the check fails and otherwise keeps its old text. Level 10 blocks further
	/// upgrades and raises accessUpgradeMaxLevel.
	/// </summary>
	public void CalculateNeedBuildLevel()
	{
		accessUpgrade = true;
		switch (DATA.build_kladoiskatel)
		{
		case 0:
			if (DATA.levelCastle < 7)
			{
				accessUpgrade = false;
				needLevel = "7";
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
			if (DATA.levelCastle < 9)
			{
				accessUpgrade = false;
				needLevel = "9";
			}
			break;
		case 3:
			if (DATA.levelCastle < 10)
			{
				accessUpgrade = false;
				needLevel = "10";
			}
			break;
		case 4:
			if (DATA.levelCastle < 11)
			{
				accessUpgrade = false;
				needLevel = "11";
			}
			break;
		case 5:
			if (DATA.levelCastle < 12)
			{
				accessUpgrade = false;
				needLevel = "12";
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
			if (DATA.levelCastle < 14)
			{
				accessUpgrade = false;
				needLevel = "14";
			}
			break;
		case 8:
			if (DATA.levelCastle < 15)
			{
				accessUpgrade = false;
				needLevel = "15";
			}
			break;
		case 9:
			if (DATA.levelCastle < 16)
			{
				accessUpgrade = false;
				needLevel = "16";
			}
			break;
		case 10:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}

	/// <summary>
	/// Only the upgrades from levels 4 and 7 depend on another building, needing DATA.build_geolog
	/// of at least 4 and 6. IDNeedBuild is replaced only at those two levels. Every other level
	/// returns an empty string.
	/// </summary>
	public string CalculateNeedBuild()
	{
		accessUpgrade = true;
		string result = string.Empty;
		switch (DATA.build_kladoiskatel)
		{
		case 4:
			IDNeedBuild = new byte[1];
			if (DATA.build_geolog < 4)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 6;
			}
			break;
		case 7:
			IDNeedBuild = new byte[1];
			if (DATA.build_geolog < 6)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[6] + " 6" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 6;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Dust starts off, so only Init's upgrading branch can switch it on.
	/// </summary>
	private void Start()
	{
		constructionDust.emit = false;
		Init();
	}

	/// <summary>
	/// Handles the two signal flags first, then advances the timer only while startUpgrading is set
	/// and the burn state is not 2; in state 2 the timer stays frozen.
	/// </summary>
	private void Update()
	{
		if (calculateGet)
		{
			Init();
			calculateGet = false;
		}
		if (createRepearBuild)
		{
			BuildFireAttack();
			createRepearBuild = false;
		}
		if (!startUpgrading)
		{
			return;
		}
		if (DragonSystem.build_burn_kladoiskatel == 2)
		{
			return;
		}
		timeNow += Time.deltaTime;
		// In burn state 1 the instant-finish price is not recalculated; the branch depends on
		// whether the fire saved a nonzero time.
		if (DragonSystem.build_burn_kladoiskatel == 1)
		{
			// A zero saved time means the fire struck with no upgrade running. From timeNow 0 the
			// fire set it to -20, so the repair ends 20 seconds later when it reaches 0, and the
			// timer is then stopped.
			if (DATA.time_burn_kladoiskatel == 0f)
			{
				if (timeNow >= DATA.time_burn_kladoiskatel)
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, false, false, false);
					timeNow = 0f;
					startUpgrading = false;
					CompleteRepear(true, false);
				}
			}
			else
			{
				// A fire during an upgrade: saved 1000 and rewound to 980, the repair ends 20
				// seconds later and CompleteRepear(false, true) restarts the dust. The upgrade
				// check below still runs in the same frame.
				if (timeNow >= DATA.time_burn_kladoiskatel)
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, false, true, false);
					CompleteRepear(false, true);
				}
				if (timeNow >= (float)upgradingTime[(int)DATA.build_kladoiskatel])
				{
					CompleteUpdate();
				}
			}
		}
		else
		{
			// Normal upgrade: the price is recomputed from the fraction done, and the upgrade
			// finishes once the level's duration is reached.
			coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)upgradingTime[(int)DATA.build_kladoiskatel], coinSpeedUpgrade[(int)DATA.build_kladoiskatel]);
			if (timeNow >= (float)upgradingTime[(int)DATA.build_kladoiskatel])
			{
				CompleteUpdate();
			}
		}
	}

	/// <summary>
	/// Rebuilds runtime state from saved data: DATA.prodUpgrKladoiskatel 0 is idle, 2 is upgrading,
	/// and any other value changes nothing. Elapsed time is restored as DATA.secondWork plus
	/// DATA.time_kladoiskatel and checked at once. If it already covers the duration or the repair,
	/// completion happens inside Init rather than on a later Update.
	/// </summary>
	private void Init()
	{
		switch (DATA.prodUpgrKladoiskatel)
		{
		case 0:
			startUpgrading = false;
			if (DragonSystem.build_burn_kladoiskatel == 2)
			{
				timeNow = DATA.time_kladoiskatel;
				constructionDust.emit = false;
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, true, false, true);
			}
			break;
		case 2:
			startUpgrading = true;
			constructionDust.emit = true;
			if (DragonSystem.build_burn_kladoiskatel == 2)
			{
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, true, true, true);
				constructionDust.emit = false;
				// Puts the timer repearTime short of the saved fire time, the same rewind
				// BuildFireAttack applies.
				timeNow = DATA.time_burn_kladoiskatel - repearTime;
			}
			else if (DragonSystem.build_burn_kladoiskatel == 1)
			{
				if (DATA.time_burn_kladoiskatel == 0f)
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, true, false, true);
					timeNow = DATA.secondWork + DATA.time_kladoiskatel;
					if (timeNow >= DATA.time_burn_kladoiskatel)
					{
						timeNow = 0f;
						startUpgrading = false;
						CompleteRepear(true, false);
					}
				}
				else
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, true, true, true);
					timeNow = DATA.secondWork + DATA.time_kladoiskatel;
					if (timeNow >= DATA.time_burn_kladoiskatel)
					{
						CompleteRepear(false, true);
					}
					if (timeNow >= (float)upgradingTime[(int)DATA.build_kladoiskatel])
					{
						CompleteUpdate();
					}
				}
			}
			else
			{
				timeNow = DATA.secondWork + DATA.time_kladoiskatel;
				if (timeNow >= (float)upgradingTime[(int)DATA.build_kladoiskatel])
				{
					CompleteUpdate();
				}
			}
			break;
		}
	}

	/// <summary>
	/// Clamps timeNow to the level's duration and stops the timer. It raises compliteUpgrading,
	/// which BuildFireAttack reads later. The window is refreshed only if this building is the one
	/// selected. The level itself is raised only by LevelUp.
	/// </summary>
	public void CompleteUpdate()
	{
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = (float)upgradingTime[(int)DATA.build_kladoiskatel];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kladoiskatel)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(5);
	}

	/// <summary>
	/// Sets the burn state to 0, then saves and rereads it through dragonSystem. If this building's
	/// window is open, powerReset closes it and returns to game mode; otherwise the window switches
	/// to the upgrade-progress view.
	/// </summary>
	public void CompleteRepear(bool powerReset, bool activeDust)
	{
		constructionDust.emit = activeDust;
		buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, false, false, false);
		DragonSystem.build_burn_kladoiskatel = 0;
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kladoiskatel)
		{
			if (!powerReset)
			{
				buildUpgradeProduction.CloseWindow(false);
				buildUpgradeProduction.ShowBuildProgress();
				buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
			}
			else
			{
				buildUpgradeProduction.CloseWindow(true);
				Control.PanelNow = Control.Window.GameMode;
			}
		}
		StatisticGame.AddRepBuild();
	}

	/// <summary>
	/// The level is incremented before saving, so the quest, analytics event and statistics all see
	/// the new level. Reaching level 1 counts as a new build, and higher levels count as upgrades.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_kladoiskatel += 1;
		if (DATA.build_kladoiskatel == 1)
		{
			// On the first level-up only, three PlayerPrefs entries are written before
			// DATA.SaveBuild runs.
			CreateNumForSundukKey("SundukKeyF");
			CreateNumForSundukKey("SundukKeyM");
			CreateNumForSundukKey("SundukKeyP");
		}
		DATA.SaveBuild();
		buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(11);
		buildUpgradeProduction.questionsMenu.AddProgressQuest(25, (int)DATA.build_kladoiskatel);
		Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Kladoiskatel:", DATA.build_kladoiskatel.ToString());
		if (DATA.build_kladoiskatel == 1)
		{
			StatisticGame.AddBuild();
		}
		else
		{
			StatisticGame.AddUpBuild();
		}
	}

	public static void Reset()
	{
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0f;
	}

	/// <summary>
	/// Prices the remaining fraction, rounds up, then down to a multiple of 5, with a minimum of 1.
	/// At 25% done of 1700: ceil(0.75 × 1700) = 1275. At 99.9% done: ceil(1.7) = 2, which rounds to
	/// 0 and becomes 1.
	/// </summary>
	private int GetSpeedUpFactor(float persent, int cost)
	{
		int num = Mathf.CeilToInt((1f - persent) * (float)cost);
		num /= 5;
		num *= 5;
		if (num == 0)
		{
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Stores eight colon-separated numbers: two groups of three distinct values from ranges 1–9000
	/// and 1–10350, each group followed by 0.
	/// </summary>
	private void CreateNumForSundukKey(string nameSave)
	{
		Vector3 vector = RandomPoryadok(9000);
		Vector3 vector2 = RandomPoryadok(10350);
		string text = string.Empty;
		// Reading z, y, x turns the descending vector into ascending text; values 5, 42, 300 give
		// "5:42:300:0" for the first half.
		text = text + (int)vector.z + ":";
		text = text + (int)vector.y + ":";
		text = text + (int)vector.x + ":";
		text = text + 0 + ":";
		text = text + (int)vector2.z + ":";
		text = text + (int)vector2.y + ":";
		text = text + (int)vector2.x + ":";
		text += 0;
		PlayerPrefs.SetString(nameSave, text);
	}

	/// <summary>
	/// Draws three distinct integers in 1..max, redrawing on any collision; Random.Range's int
	/// upper bound is exclusive, hence max + 1. It then orders them so x &gt; y &gt; z: draws 42,
	/// 300, 5 return (300, 42, 5). The redraw loops only end if max is at least 3.
	/// </summary>
	private Vector3 RandomPoryadok(int max)
	{
		bool flag = true;
		int num = UnityEngine.Random.Range(1, max + 1);
		int num2 = 0;
		int num3 = 0;
		while (flag)
		{
			num2 = UnityEngine.Random.Range(1, max + 1);
			if (num2 != num)
			{
				flag = false;
			}
		}
		flag = true;
		while (flag)
		{
			num3 = UnityEngine.Random.Range(1, max + 1);
			if (num3 != num2 && num3 != num)
			{
				flag = false;
			}
		}
		Vector3 result;
		if (num > num2)
		{
			if (num3 > num2)
			{
				if (num3 > num)
				{
					result = new Vector3((float)num3, (float)num, (float)num2);
				}
				else
				{
					result = new Vector3((float)num, (float)num3, (float)num2);
				}
			}
			else
			{
				result = new Vector3((float)num, (float)num2, (float)num3);
			}
		}
		else if (num3 > num)
		{
			if (num3 > num2)
			{
				result = new Vector3((float)num3, (float)num2, (float)num);
			}
			else
			{
				result = new Vector3((float)num2, (float)num3, (float)num);
			}
		}
		else
		{
			result = new Vector3((float)num2, (float)num, (float)num3);
		}
		return result;
	}

	/// <summary>
	/// If an upgrade is running or done, saves timeNow as the fire time, rewinds timeNow by
	/// repearTime and restarts the timer with compliteUpgrading cleared. Update's repair branch
	/// then counts back up to the saved time. Otherwise 0 is saved, which Update and Init read as a
	/// repair with no upgrade. Either way the time is persisted.
	/// </summary>
	public void BuildFireAttack()
	{
		if (startUpgrading || compliteUpgrading)
		{
			buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, true, true, true);
			SystemBuild.calculateProcessUpgrading = true;
			constructionDust.emit = false;
			startUpgrading = true;
			compliteUpgrading = false;
			DATA.time_burn_kladoiskatel = timeNow;
			timeNow -= repearTime;
		}
		else
		{
			DATA.time_burn_kladoiskatel = 0f;
			timeNow -= repearTime;
			buildUpgradeProduction.completeResourceUpgrade.IconPicture(5, true, false, true);
		}
		DATA.SaveTimeBuildBurn();
	}
}
