/*
 * Runs a building with a single upgrade step, from level 0 to 1: the resource and prerequisite
 * checks, a timed build, and completion. Init reloads saved state from Start or when the static
 * calculateGet flag is raised. Elapsed seconds build up in the static timeNow until CompleteUpdate
 * stops the timer. LevelUp, called separately, raises DATA.build_kolodec. There is no fire or
 * repair handling here.
 */
using UnityEngine;

public class Build_kolodec : MonoBehaviour
{
	[HideInInspector]
	public int[] upgradingTime;

	[HideInInspector]
	public int[] coinSpeedUpgrade;

	[HideInInspector]
	public bool accessUpgrade;

	[HideInInspector]
	public bool accessUpgradeMaxLevel;

	public static bool startUpgrading;

	public static bool compliteUpgrading;

	[HideInInspector]
	public int[] expBuildingGet;

	public static bool calculateGet;

	public int coinSpeedFactor;

	public static float timeNow;

	public ParticleEmitter constructionDust;

	public BuildUpgradeProduction buildUpgradeProduction;

	public byte[] IDNeedBuild;

	public FontMainMap fontMainMap;

	public PointForUI pointForUI;

	public string needLevel;

	/// <summary>
	/// One entry per table, indexed by DATA.build_kolodec, covering only the level-0 upgrade: 7200
	/// seconds, a 1700-coin instant finish and 1000 experience.
	/// </summary>
	private void Awake()
	{
		upgradingTime = new int[]
		{
			7200
		};
		coinSpeedUpgrade = new int[]
		{
			1700
		};
		expBuildingGet = new int[]
		{
			1000
		};
	}

	/// <summary>
	/// Returns a cost only at level 0, in the 12-slot layout CalculateAccess checks; any other
	/// level gets the all-zero array.
	/// </summary>
	public int[] GetResourseForUpgrade()
	{
		int[] array = new int[12];
		if (DATA.build_kolodec == 0)
		{
			array = new int[]
			{
				1000,
				125,
				1250,
				250,
				0,
				0,
				75,
				0,
				0,
				0,
				500,
				0
			};
		}
		return array;
	}

	/// <summary>
	/// Zero slots are skipped and all 12 slots are checked; the result overwrites accessUpgrade.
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
	/// The only upgrade needs castle level 12; level 1 is the maximum and blocks further upgrades.
	/// </summary>
	public void CalculateNeedBuildLevel()
	{
		accessUpgrade = true;
		switch (DATA.build_kolodec)
		{
		case 0:
			if (DATA.levelCastle < 12)
			{
				accessUpgrade = false;
				needLevel = "12";
			}
			break;
		case 1:
			accessUpgrade = false;
			accessUpgradeMaxLevel = true;
			break;
		}
	}

	/// <summary>
	/// Requires DATA.build_most of at least 1; IDNeedBuild is replaced only at level 0, and a met
	/// requirement returns an empty string.
	/// </summary>
	public string CalculateNeedBuild()
	{
		accessUpgrade = true;
		string result = string.Empty;
		if (DATA.build_kolodec == 0)
		{
			IDNeedBuild = new byte[1];
			if (DATA.build_most < 1)
			{
				accessUpgrade = false;
				result = fontMainMap.forMenuBuildingTXT[13] + " 1" + fontMainMap.forMenuBuildingTXT[26];
				IDNeedBuild[0] = 14;
			}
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
		if (calculateGet)
		{
			Init();
			calculateGet = false;
		}
		// With no burn state, the timer just advances and the instant-finish price is recomputed
		// every frame.
		if (startUpgrading)
		{
			timeNow += Time.deltaTime;
			coinSpeedFactor = GetSpeedUpFactor(timeNow / (float)upgradingTime[(int)DATA.build_kolodec], coinSpeedUpgrade[(int)DATA.build_kolodec]);
			if (timeNow >= (float)upgradingTime[(int)DATA.build_kolodec])
			{
				CompleteUpdate();
			}
		}
	}

	/// <summary>
	/// State 0 is idle. State 2 restores elapsed time as DATA.secondWork plus DATA.time_kolodec and
	/// finishes at once if that already reaches 7200.
	/// </summary>
	private void Init()
	{
		switch (DATA.prodUpgrKolodec)
		{
		case 0:
			startUpgrading = false;
			break;
		case 2:
			startUpgrading = true;
			timeNow = DATA.secondWork + DATA.time_kolodec;
			constructionDust.emit = true;
			if (timeNow >= (float)upgradingTime[(int)DATA.build_kolodec])
			{
				CompleteUpdate();
			}
			break;
		}
	}

	/// <summary>
	/// Clamps timeNow, stops the timer and refreshes the window if this building is selected; only
	/// LevelUp raises the level.
	/// </summary>
	public void CompleteUpdate()
	{
		startUpgrading = false;
		compliteUpgrading = true;
		timeNow = (float)upgradingTime[(int)DATA.build_kolodec];
		SystemBuild.calculateProcessUpgrading = true;
		constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.kolodec)
		{
			buildUpgradeProduction.CloseWindow(false);
			buildUpgradeProduction.ShowBuildComplete();
			buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(17);
	}

	/// <summary>
	/// Increments before saving, so the quest and analytics see level 1, and reaching level 1
	/// counts as a new build.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_kolodec += 1;
		DATA.SaveBuild();
		buildUpgradeProduction.questionsMenu.AddProgressQuest(37, (int)DATA.build_kolodec);
		Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Kolodec:", DATA.build_kolodec.ToString());
		if (DATA.build_kolodec == 1)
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
	/// At 50% done: ceil(0.5 × 1700) = 850. Any result below 5 rounds to 0 and becomes 1.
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
}
