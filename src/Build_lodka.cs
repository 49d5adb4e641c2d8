/*
 * Runs one building's upgrade and repair cycle on top of the shared DATA save fields, indexed
 * everywhere by the current level DATA.build_lodka (0-9, with 10 as the maximum). Static flags let
 * other code trigger work that Update consumes on the next frame: calculateGet reruns Init, and
 * createRepearBuild runs BuildFireAttack. Init rebuilds the static timer timeNow from saved
 * values. Update then advances it and ends either an upgrade (CompleteUpdate) or a fire repair
 * (CompleteRepear), depending on DragonSystem.build_burn_lodka. The Get/Calculate methods supply
 * costs and prerequisites for the upgrade UI, while LevelUp does the actual level increment and
 * save.
 */
using Project.Script.Analytics;
using UnityEngine;

public class Build_lodka : MonoBehaviour
{
	/// <summary>
	/// Its emit flag is switched on while an upgrade runs and off while the building is burning or
	/// finished.
	/// </summary>
	public ParticleEmitter constructionDust;

	[HideInInspector]
	public int[] upgradingTime;

	/// <summary>
	/// Static, so it is shared by every instance; Reset clears it together with compliteUpgrading
	/// and timeNow.
	/// </summary>
	public static bool startUpgrading = false;

	[HideInInspector]
	public int[] coinSpeedUpgrade;

	[HideInInspector]
	public bool accessUpgrade;

	[HideInInspector]
	public bool accessUpgradeMaxLevel;

	public static bool compliteUpgrading;

	[HideInInspector]
	public int[] expBuildingGet;

	public static bool calculateGet;

	public int coinSpeedFactor;

	public static float timeNow;

	public BuildUpgradeProduction buildUpgradeProduction;

	public static bool createRepearBuild;

	public byte[] IDNeedBuild;

	public FontMainMap fontMainMap;

	public float repearTime = 60f;

	public PointForUI pointForUI;

	public string needLevel;

	private void Awake()
	{
		// Each table is indexed by the current level, so each needs ten entries for levels 0-9.
		// Times are in seconds, because timeNow grows by Time.deltaTime.
		upgradingTime = new int[]{ 1800, 2700, 4800, 7200, 10800, 14400, 21600, 28800, 36000, 43200 };
		coinSpeedUpgrade = new int[]{ 420, 630, 1100, 1700, 2500, 3400, 5000, 6700, 8400, 10000 };
		expBuildingGet = new int[]{ 500, 600, 700, 800, 900, 1050, 1200, 1350, 1500, 1700 };
	}

	/// <summary>
	/// The twelve slots follow the order that CalculateAccess checks: log, lumber, stone, block,
	/// clay, clayware, metal, gold, diamond, ring, food, coins. Any level outside 0-9 returns all
	/// zeros.
	/// </summary>
	public int[] GetResourseForUpgrade()
	{
		int[] source = new int[12];
		switch (DATA.build_lodka)
		{
		case 0:
			source = new int[]{ 500, 0, 0, 0, 0, 0, 0, 0, 0, 0, 50, 0 };
			break;
		case 1:
			source = new int[]{ 750, 100, 0, 0, 0, 0, 0, 0, 0, 0, 150, 0 };
			break;
		case 2:
			source = new int[]{ 1000, 300, 0, 0, 0, 0, 0, 0, 0, 0, 550, 0 };
			break;
		case 3:
			source = new int[]{ 800, 400, 0, 0, 500, 0, 0, 0, 0, 0, 800, 0 };
			break;
		case 4:
			source = new int[]{ 700, 600, 0, 0, 600, 50, 0, 0, 0, 0, 2200, 0 };
			break;
		case 5:
			source = new int[]{ 1000, 1000, 0, 0, 500, 100, 0, 0, 0, 0, 2200, 0 };
			break;
		case 6:
			source = new int[]{ 3000, 800, 0, 0, 400, 150, 0, 0, 0, 0, 3000, 0 };
			break;
		case 7:
			source = new int[]{ 4000, 1000, 0, 0, 0, 0, 0, 0, 0, 0, 4000, 0 };
			break;
		case 8:
			source = new int[]{ 5000, 1500, 0, 0, 0, 0, 0, 0, 0, 0, 3500, 0 };
			break;
		case 9:
			source = new int[]{ 10000, 1100, 0, 0, 0, 0, 0, 0, 0, 0, 3000, 0 };
			break;
		}
		return source;
	}

	/// <summary>
	/// Uses the same twelve-slot layout as GetResourseForUpgrade; each entry is about 15% of that
	/// level's upgrade cost (500 becomes 75).
	/// </summary>
	public int[] GetResourseForRepear()
	{
		int[] source = new int[12];
		switch (DATA.build_lodka)
		{
		case 0:
			source = new int[]{ 75, 0, 0, 0, 0, 0, 0, 0, 0, 0, 10, 0 };
			break;
		case 1:
			source = new int[]{ 115, 15, 0, 0, 0, 0, 0, 0, 0, 0, 25, 0 };
			break;
		case 2:
			source = new int[]{ 150, 45, 0, 0, 0, 0, 0, 0, 0, 0, 80, 0 };
			break;
		case 3:
			source = new int[]{ 120, 60, 0, 0, 75, 0, 0, 0, 0, 0, 120, 0 };
			break;
		case 4:
			source = new int[]{ 105, 90, 0, 0, 90, 0, 0, 0, 0, 0, 330, 0 };
			break;
		case 5:
			source = new int[]{ 150, 150, 0, 0, 75, 0, 0, 0, 0, 0, 330, 0 };
			break;
		case 6:
			source = new int[]{ 450, 120, 0, 0, 60, 0, 0, 0, 0, 0, 450, 0 };
			break;
		case 7:
			source = new int[]{ 600, 150, 0, 0, 0, 0, 0, 0, 0, 0, 600, 0 };
			break;
		case 8:
			source = new int[]{ 750, 225, 0, 0, 0, 0, 0, 0, 0, 0, 525, 0 };
			break;
		case 9:
			source = new int[]{ 1500, 165, 0, 0, 0, 0, 0, 0, 0, 0, 450, 0 };
			break;
		}
		return source;
	}

	/// <summary>
	/// Visits all twelve slots without stopping early, so the array must hold at least 12 entries.
	/// A zero entry counts as no requirement. Returns false if any one resource is short, and
	/// stores the result in accessUpgrade.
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
	/// Level n needs castle level n+6; for example, level 3 needs castle 9. needLevel is written
	/// only when the check fails, so it keeps its old text otherwise. Level 10 always blocks and
	/// marks the max level.
	/// </summary>
	public void CalculateNeedBuildLevel()
	{
		accessUpgrade = true;
		switch (DATA.build_lodka)
		{
		case 0:
			if (DATA.levelCastle < 6)
			{
				accessUpgrade = false;
				needLevel = "6";
			}
			break;
		case 1:
			if (DATA.levelCastle < 7)
			{
				accessUpgrade = false;
				needLevel = "7";
			}
			break;
		case 2:
			if (DATA.levelCastle < 8)
			{
				accessUpgrade = false;
				needLevel = "8";
			}
			break;
		case 3:
			if (DATA.levelCastle < 9)
			{
				accessUpgrade = false;
				needLevel = "9";
			}
			break;
		case 4:
			if (DATA.levelCastle < 10)
			{
				accessUpgrade = false;
				needLevel = "10";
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
			if (DATA.levelCastle < 12)
			{
				accessUpgrade = false;
				needLevel = "12";
			}
			break;
		case 7:
			if (DATA.levelCastle < 13)
			{
				accessUpgrade = false;
				needLevel = "13";
			}
			break;
		case 8:
			if (DATA.levelCastle < 14)
			{
				accessUpgrade = false;
				needLevel = "14";
			}
			break;
		case 9:
			if (DATA.levelCastle < 15)
			{
				accessUpgrade = false;
				needLevel = "15";
			}
			break;
		case 10:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}

	/// <summary>
	/// Only levels 0, 2, 4, 6 and 8 require another building, whose level must reach level/2+1. At
	/// odd levels IDNeedBuild keeps its previous array and the result stays empty.
	/// </summary>
	public string CalculateNeedBuild()
	{
		accessUpgrade = true;
		string result = string.Empty;
		switch (DATA.build_lodka)
		{
		case 0:
			IDNeedBuild = new byte[1];
			if (DATA.build_ribak < 1)
			{
				accessUpgrade = false;
				// The message joins UI text 3, the required count and UI text 26.
				result = fontMainMap.forMenuBuildingTXT[3] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 4;
			}
			break;
		case 2:
			IDNeedBuild = new byte[1];
			if (DATA.build_ribak < 2)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[3] + " 2" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 4;
			}
			break;
		case 4:
			IDNeedBuild = new byte[1];
			if (DATA.build_ribak < 3)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[3] + " 3" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 4;
			}
			break;
		case 6:
			IDNeedBuild = new byte[1];
			if (DATA.build_ribak < 4)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[3] + " 4" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 4;
			}
			break;
		case 8:
			IDNeedBuild = new byte[1];
			if (DATA.build_ribak < 5)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[3] + " 5" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 4;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Adds a bonus of 10+5·level percent. At level 2 that is 20%, so resGet 100 gives 120; the
	/// cast to int truncates fractions. Level 0 returns the input unchanged.
	/// </summary>
	public int CalculeteAddResourseForRibak(int resGet)
	{
		int result = 0;
		if (DATA.build_lodka > 0)
		{
			float num = (float)(10 + DATA.build_lodka * 5) / 100f;
			result = (int)((float)resGet * num + (float)resGet);
		}
		else
		{
			result = resGet;
		}
		return result;
	}

	private void Start()
	{
		constructionDust.emit = false;
		Init();
	}

	private void Update()
	{
		// Clears each one-shot flag after handling it, so each request runs only once.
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
		// State 2 freezes the timer, so neither the upgrade nor the repair advances.
		if (DragonSystem.build_burn_lodka == 2)
		{
			return;
		}
		timeNow += Time.deltaTime;
		if (DragonSystem.build_burn_lodka == 1)
		{
			// A zero burn time means the fire struck while no upgrade was running. Once timeNow
			// climbs back past zero, the repair ends and the upgrade state is cleared.
			if (DATA.time_burn_lodka == 0f)
			{
				if (timeNow >= DATA.time_burn_lodka)
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, false, false, false);
					timeNow = 0f;
					startUpgrading = false;
					CompleteRepear(true, false);
				}
			}
			else
			{
				// During an upgrade, BuildFireAttack rewound timeNow by repearTime, so the repair
				// ends when the timer gets back to the moment of the fire. CompleteRepear sets the
				// burn state to 0, so this branch is taken once.
				if (timeNow >= DATA.time_burn_lodka)
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, false, true, false);
					CompleteRepear(false, true);
				}
				if (timeNow >= (float)upgradingTime[DATA.build_lodka])
				{
					CompleteUpdate();
				}
			}
		}
		else
		{
			// Recomputed every frame so the instant-finish price shrinks as progress grows.
			coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)upgradingTime[DATA.build_lodka], coinSpeedUpgrade[DATA.build_lodka]);
			if (timeNow >= (float)upgradingTime[DATA.build_lodka])
			{
				CompleteUpdate();
			}
		}
	}

	private void Init()
	{
		// 0 means idle and 2 means upgrading; other values leave the state untouched.
		switch (DATA.prodUpgrLodka)
		{
		case 0:
			startUpgrading = false;
			if (DragonSystem.build_burn_lodka == 2)
			{
				timeNow = DATA.time_lodka;
				constructionDust.emit = false;
				print("Tut = " + timeNow);
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, true, false, true);
			}
			break;
		case 2:
			startUpgrading = true;
			constructionDust.emit = true;
			if (DragonSystem.build_burn_lodka == 2)
			{
				buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, true, true, true);
				constructionDust.emit = false;
				// Restores the rewound timer that BuildFireAttack set: the burn moment minus the
				// repair time.
				timeNow = DATA.time_burn_lodka - repearTime;
			}
			else if (DragonSystem.build_burn_lodka == 1)
			{
				if (DATA.time_burn_lodka == 0f)
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, true, false, true);
					// Saved progress plus DATA.secondWork. An offline gap can finish the repair,
					// and in the upgrade branches the whole upgrade, before the first Update.
					timeNow = DATA.secondWork + DATA.time_lodka;
					if (timeNow >= DATA.time_burn_lodka)
					{
						timeNow = 0f;
						startUpgrading = false;
						CompleteRepear(true, false);
					}
				}
				else
				{
					buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, true, true, true);
					timeNow = DATA.secondWork + DATA.time_lodka;
					if (timeNow >= DATA.time_burn_lodka)
					{
						CompleteRepear(false, true);
					}
					if (timeNow >= (float)upgradingTime[DATA.build_lodka])
					{
						CompleteUpdate();
					}
				}
			}
			else
			{
				timeNow = DATA.secondWork + DATA.time_lodka;
				if (timeNow >= (float)upgradingTime[DATA.build_lodka])
				{
					CompleteUpdate();
				}
			}
			break;
		}
	}

	/// <summary>
	/// Does not raise the level; that happens in LevelUp. timeNow is clamped to the full duration
	/// so the progress reads as complete.
	/// </summary>
	public void CompleteUpdate()
	{
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = (float)upgradingTime[DATA.build_lodka];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		// The windows are refreshed only when this building's menu is the one open.
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.lodka)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(7);
	}

	/// <summary>
	/// powerReset true closes the window and returns to game mode; false reopens the progress view.
	/// The dust follows activeDust so that an interrupted upgrade looks active again.
	/// </summary>
	public void CompleteRepear(bool powerReset, bool activeDust)
	{
		constructionDust.emit = activeDust;
		buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, false, false, false);
		DragonSystem.build_burn_lodka = 0;
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
		// The fire state is saved and then read back, after the burn state has been set to 0.
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
		buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.lodka)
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

	public void LevelUp()
	{
		// The level is saved before the quest and analytics calls, so those see the new value.
		DATA.build_lodka++;
		DATA.SaveBuild();
		buildUpgradeProduction.questionsMenu.AddProgressQuest(27, DATA.build_lodka);
		AnalyticsManager.SendEvent("Build:Lodka:", DATA.build_lodka.ToString());
		// Going from level 0 to 1 counts as a new building; later levels count as upgrades.
		if (DATA.build_lodka == 1)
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
	/// Returns the price to finish now: the remaining fraction times the cost, rounded up and then
	/// down to a multiple of 5, and never below 1. With cost 420: at 0.5 done, 210 gives 210; at
	/// 0.99, ceil(4.2)=5 gives 5; at 0.999, ceil(0.42)=1 drops to 0 and becomes 1.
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

	public void BuildFireAttack()
	{
		// If an upgrade is running or just finished, it becomes running again and paused at the
		// fire moment, which is stored in DATA.time_burn_lodka. The timer is pulled back by
		// repearTime, so the repair must cover that gap first.
		if (startUpgrading || compliteUpgrading)
		{
			buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, true, true, true);
			SystemBuild.calculateProcessUpgrading = true;
			constructionDust.emit = false;
			startUpgrading = true;
			compliteUpgrading = false;
			DATA.time_burn_lodka = timeNow;
			timeNow -= repearTime;
		}
		else
		{
			// A zero burn time marks a fire outside an upgrade, which Update and Init treat as
			// repair only.
			DATA.time_burn_lodka = 0f;
			timeNow -= repearTime;
			buildUpgradeProduction.completeResourceUpgrade.IconPicture(7, true, false, true);
			print(timeNow);
		}
		// The new burn time is saved so that Init can rebuild the timer after a restart.
		DATA.SaveTimeBuildBurn();
	}
}
