/*
 * Runs one building's two timed processes, resource production and level upgrading, on a single
 * static timer, plus a repair countdown after a fire attack. Awake fills ten-entry per-level
 * tables. Level-based switches return upgrade and repair cost arrays and check castle level and
 * other buildings' levels, leaving the verdict in accessUpgrade. Init restores the running process
 * from DATA.prodUpgrLiteiniy at Start, or when calculateGet is raised, and adds the saved elapsed
 * seconds. Update then advances timeNow each frame until CompleteProduction, CompleteUpdate or
 * CompleteRepear hands control to the BuildUpgradeProduction windows. Static flags set and read by
 * other scripts carry the shared state, and DragonSystem.build_burn_liteiniy value 2 freezes both
 * timers.
 */
using System.Linq;
using UnityEngine;

public class Build_liteiniy : MonoBehaviour
{
	private void Awake()
	{
		// Each table has ten entries, one per level. Update reads timeWork with
		// DATA.build_liteiniy - 1, so level 1 uses the first entry (600 s) and level 0 cannot run
		// production.
		this.timeWork = new int[]
		{
			600,
			1400,
			2600,
			4060,
			5700,
			7900,
			10640,
			12850,
			17500,
			21600
		};
		this.resurseNeedUgol = new int[]
		{
			25,
			65,
			130,
			230,
			375,
			570,
			820,
			1130,
			1550,
			2100
		};
		this.resurseNeedOre = new int[]
		{
			15,
			40,
			80,
			140,
			225,
			340,
			490,
			680,
			930,
			1250
		};
		this.resurseGet = new int[]
		{
			5,
			12,
			22,
			35,
			50,
			70,
			95,
			125,
			160,
			200
		};
		this.foodGet = new int[]
		{
			50,
			120,
			230,
			380,
			570,
			820,
			1120,
			1470,
			1920,
			2480
		};
		this.coinSpeedGet = new int[]
		{
			140,
			325,
			600,
			950,
			1330,
			1840,
			2480,
			3000,
			4080,
			5050
		};
		// upgradingTime and coinSpeedUpgrade are indexed by DATA.build_liteiniy itself. Index 0
		// (600 s) is the upgrade from level 0 to 1, and index 9 leads to level 10.
		this.upgradingTime = new int[]
		{
			600,
			5400,
			9000,
			14400,
			21600,
			28800,
			36000,
			43200,
			54000,
			64800
		};
		this.coinSpeedUpgrade = new int[]
		{
			140,
			1260,
			2100,
			3400,
			5000,
			6700,
			8400,
			10000,
			12600,
			15100
		};
		this.expMaterialMetalGet = new int[]
		{
			8,
			11,
			14,
			17,
			20,
			25,
			30,
			35,
			40,
			50
		};
		this.expMaterialGoldGet = new int[]
		{
			10,
			13,
			16,
			20,
			25,
			30,
			35,
			40,
			50,
			60
		};
		this.expBuildingGet = new int[]
		{
			500,
			600,
			700,
			800,
			900,
			1050,
			1200,
			1350,
			1500,
			1700
		};
	}

	/// <summary>
	/// Returns the 12-slot cost of the next upgrade in the slot order CalculateAccess checks
	/// against DATA: log, lumber, stone, block, clay, clayware, metal, gold, diamond, ring, food,
	/// coins. Levels outside 0–9 match no case and get the zero-filled array created above.
	/// </summary>
	public int[] GetResourseForUpgrade()
	{
		int[] result = new int[12];
		switch (DATA.build_liteiniy)
		{
		case 0:
			result = new int[]
			{
				500,
				100,
				400,
				75,
				0,
				0,
				0,
				0,
				0,
				0,
				500,
				0
			};
			break;
		case 1:
			result = new int[]
			{
				1000,
				250,
				1000,
				200,
				200,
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
			result = new int[]
			{
				750,
				300,
				800,
				350,
				250,
				0,
				0,
				0,
				0,
				0,
				3000,
				0
			};
			break;
		case 3:
			result = new int[]
			{
				2000,
				350,
				1800,
				350,
				500,
				100,
				0,
				0,
				0,
				0,
				3000,
				0
			};
			break;
		case 4:
			result = new int[]
			{
				4000,
				600,
				3500,
				500,
				0,
				0,
				0,
				0,
				0,
				0,
				1500,
				0
			};
			break;
		case 5:
			result = new int[]
			{
				2500,
				1000,
				3000,
				1000,
				400,
				100,
				30,
				0,
				0,
				0,
				2500,
				0
			};
			break;
		case 6:
			result = new int[]
			{
				4000,
				1200,
				4000,
				1000,
				800,
				100,
				100,
				0,
				0,
				0,
				2500,
				0
			};
			break;
		case 7:
			result = new int[]
			{
				6000,
				1000,
				5500,
				800,
				250,
				0,
				300,
				0,
				0,
				0,
				2100,
				0
			};
			break;
		case 8:
			result = new int[]
			{
				5000,
				800,
				7000,
				1000,
				500,
				100,
				500,
				0,
				0,
				0,
				4500,
				0
			};
			break;
		case 9:
			result = new int[]
			{
				7500,
				1000,
				8500,
				1000,
				1000,
				250,
				750,
				0,
				0,
				0,
				0,
				0
			};
			break;
		}
		return result;
	}

	/// <summary>
	/// Repair cost for the current level, in the same 12-slot layout as the upgrade cost but
	/// smaller, e.g. 75 logs at level 0 against 500 for the upgrade.
	/// </summary>
	public int[] GetResourseForRepear()
	{
		int[] result = new int[12];
		switch (DATA.build_liteiniy)
		{
		case 0:
			result = new int[]
			{
				75,
				15,
				60,
				10,
				0,
				0,
				0,
				0,
				0,
				0,
				75,
				0
			};
			break;
		case 1:
			result = new int[]
			{
				150,
				40,
				150,
				30,
				30,
				0,
				0,
				0,
				0,
				0,
				75,
				0
			};
			break;
		case 2:
			result = new int[]
			{
				115,
				45,
				120,
				55,
				40,
				0,
				0,
				0,
				0,
				0,
				450,
				0
			};
			break;
		case 3:
			result = new int[]
			{
				300,
				55,
				270,
				55,
				75,
				0,
				0,
				0,
				0,
				0,
				450,
				0
			};
			break;
		case 4:
			result = new int[]
			{
				600,
				90,
				525,
				75,
				0,
				0,
				0,
				0,
				0,
				0,
				225,
				0
			};
			break;
		case 5:
			result = new int[]
			{
				375,
				150,
				450,
				150,
				60,
				0,
				0,
				0,
				0,
				0,
				375,
				0
			};
			break;
		case 6:
			result = new int[]
			{
				600,
				180,
				600,
				150,
				120,
				0,
				0,
				0,
				0,
				0,
				375,
				0
			};
			break;
		case 7:
			result = new int[]
			{
				900,
				150,
				825,
				120,
				40,
				0,
				0,
				0,
				5,
				0,
				315,
				0
			};
			break;
		case 8:
			result = new int[]
			{
				750,
				120,
				1050,
				150,
				75,
				0,
				0,
				0,
				10,
				0,
				675,
				0
			};
			break;
		case 9:
			result = new int[]
			{
				1125,
				150,
				1275,
				150,
				150,
				0,
				0,
				0,
				20,
				0,
				0,
				0
			};
			break;
		}
		return result;
	}

	/// <summary>
	/// Checks all 12 slots without stopping early. Zero slots are skipped, and any slot above the
	/// matching DATA stock clears accessUpgrade, which is both stored and returned. The array needs
	/// at least 12 elements. Example: a cost of 500 logs with DATA.resLog at 499 gives false even
	/// if every other slot is covered.
	/// </summary>
	public bool CalculateAccess(int[] massiveRes)
	{
		this.accessUpgrade = true;
		for (int i = 0; i < 12; i++)
		{
			switch (i)
			{
			case 0:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resLog)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 1:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resLumber)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 2:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resStone)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 3:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resBlock)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 4:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resClay)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 5:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resClayware)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 6:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resMetal)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 7:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resGold)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 8:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resDiamond)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 9:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resRing)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 10:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resFood)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			case 11:
				if (massiveRes[i] != 0)
				{
					if (massiveRes[i] > DATA.resCoins)
					{
						this.accessUpgrade = false;
					}
				}
				break;
			}
		}
		return this.accessUpgrade;
	}

	/// <summary>
	/// The castle level required is 5 + 2 × current level, e.g. 11 at level 3. needLevel is written
	/// only when the check fails, so it keeps its old text when the check passes. Level 10 can't be
	/// upgraded further and sets accessUpgradeMaxLevel.
	/// </summary>
	public void CalculateNeedBuildLevel()
	{
		this.accessUpgrade = true;
		switch (DATA.build_liteiniy)
		{
		case 0:
			if (DATA.levelCastle < 5)
			{
				this.accessUpgrade = false;
				this.needLevel = "5";
			}
			break;
		case 1:
			if (DATA.levelCastle < 7)
			{
				this.accessUpgrade = false;
				this.needLevel = "7";
			}
			break;
		case 2:
			if (DATA.levelCastle < 9)
			{
				this.accessUpgrade = false;
				this.needLevel = "9";
			}
			break;
		case 3:
			if (DATA.levelCastle < 11)
			{
				this.accessUpgrade = false;
				this.needLevel = "11";
			}
			break;
		case 4:
			if (DATA.levelCastle < 13)
			{
				this.accessUpgrade = false;
				this.needLevel = "13";
			}
			break;
		case 5:
			if (DATA.levelCastle < 15)
			{
				this.accessUpgrade = false;
				this.needLevel = "15";
			}
			break;
		case 6:
			if (DATA.levelCastle < 17)
			{
				this.accessUpgrade = false;
				this.needLevel = "17";
			}
			break;
		case 7:
			if (DATA.levelCastle < 19)
			{
				this.accessUpgrade = false;
				this.needLevel = "19";
			}
			break;
		case 8:
			if (DATA.levelCastle < 21)
			{
				this.accessUpgrade = false;
				this.needLevel = "21";
			}
			break;
		case 9:
			if (DATA.levelCastle < 23)
			{
				this.accessUpgrade = false;
				this.needLevel = "23";
			}
			break;
		case 10:
			this.accessUpgrade = false;
			this.accessUpgradeMaxLevel = true;
			break;
		}
	}

	/// <summary>
	/// Only levels 0, 2, 4, 6 and 8 have building prerequisites. At other levels the method returns
	/// an empty string with accessUpgrade true and leaves IDNeedBuild as it was. Each unmet
	/// requirement appends its label, a space, the required level and
	/// fontMainMap.forMenuBuildingTXT[26], and writes its id into IDNeedBuild; a met requirement
	/// leaves its slot at 0.
	/// </summary>
	public string CalculateNeedBuild()
	{
		this.accessUpgrade = true;
		string text = string.Empty;
		// b records that the first requirement was already written, so the second gets a ", "
		// separator. At level 6 with DATA.build_geolog 2 and DATA.build_kuznica 4, both
		// requirements appear, joined by the comma.
		byte b = 0;
		switch (DATA.build_liteiniy)
		{
		case 0:
			this.IDNeedBuild = new byte[1];
			if (DATA.build_geolog < 1)
			{
				this.accessUpgrade = false;
				text = string.Concat(new object[]
				{
					this.fontMainMap.forMenuBuildingTXT[6],
					" ",
					1,
					this.fontMainMap.forMenuBuildingTXT[26]
				});
				this.IDNeedBuild[0] = 6;
			}
			break;
		case 2:
			this.IDNeedBuild = new byte[1];
			if (DATA.build_geolog < 2)
			{
				this.accessUpgrade = false;
				text = string.Concat(new object[]
				{
					this.fontMainMap.forMenuBuildingTXT[6],
					" ",
					2,
					this.fontMainMap.forMenuBuildingTXT[26]
				});
				this.IDNeedBuild[0] = 6;
			}
			break;
		case 4:
			this.IDNeedBuild = new byte[2];
			if (DATA.build_geolog < 3)
			{
				this.accessUpgrade = false;
				text = string.Concat(new object[]
				{
					this.fontMainMap.forMenuBuildingTXT[6],
					" ",
					3,
					this.fontMainMap.forMenuBuildingTXT[26]
				});
				b = 1;
				this.IDNeedBuild[0] = 6;
			}
			if (DATA.build_kuznica < 3)
			{
				if (b == 1)
				{
					text += ", ";
				}
				this.accessUpgrade = false;
				text = text + this.fontMainMap.forMenuBuildingTXT[2] + " 3" + this.fontMainMap.forMenuBuildingTXT[26];
				this.IDNeedBuild[1] = 3;
			}
			break;
		case 6:
			this.IDNeedBuild = new byte[2];
			if (DATA.build_geolog < 4)
			{
				this.accessUpgrade = false;
				text = string.Concat(new object[]
				{
					this.fontMainMap.forMenuBuildingTXT[6],
					" ",
					4,
					this.fontMainMap.forMenuBuildingTXT[26]
				});
				b = 1;
				this.IDNeedBuild[0] = 6;
			}
			if (DATA.build_kuznica < 5)
			{
				if (b == 1)
				{
					text += ", ";
				}
				this.accessUpgrade = false;
				text = text + this.fontMainMap.forMenuBuildingTXT[2] + " 5" + this.fontMainMap.forMenuBuildingTXT[26];
				this.IDNeedBuild[1] = 3;
			}
			break;
		case 8:
			this.IDNeedBuild = new byte[2];
			if (DATA.build_geolog < 5)
			{
				this.accessUpgrade = false;
				text = string.Concat(new object[]
				{
					this.fontMainMap.forMenuBuildingTXT[6],
					" ",
					5,
					this.fontMainMap.forMenuBuildingTXT[26]
				});
				b = 1;
				this.IDNeedBuild[0] = 6;
			}
			if (DATA.build_kuznica < 7)
			{
				if (b == 1)
				{
					text += ", ";
				}
				this.accessUpgrade = false;
				text = text + this.fontMainMap.forMenuBuildingTXT[2] + " 7" + this.fontMainMap.forMenuBuildingTXT[26];
				this.IDNeedBuild[1] = 3;
			}
			break;
		}
		return text;
	}

	private void Start()
	{
		// The emitter starts off; Init turns it on when a saved upgrade is running or a production
		// repair is under way.
		this.constructionDust.emit = false;
		this.Init();
	}

	private void Update()
	{
		// calculateGet and createRepearBuild are one-shot requests from other scripts; each is
		// handled and cleared on the next frame.
		if (Build_liteiniy.calculateGet)
		{
			this.Init();
			Build_liteiniy.calculateGet = false;
		}
		if (Build_liteiniy.createRepearBuild)
		{
			this.BuildFireAttack();
			Build_liteiniy.createRepearBuild = false;
		}
		if (Build_liteiniy.startProduction)
		{
			// Burn state 2 returns from the whole Update, so the upgrade branch below is frozen as
			// well.
			if (DragonSystem.build_burn_liteiniy == 2)
			{
				return;
			}
			if (this.productionEat)
			{
				Build_liteiniy.timeNow += Time.deltaTime;
			}
			else if (this.productionNoEat)
			{
				// Without food, the building retries buying foodGet[level-1] every 3 seconds. On
				// success it switches to full speed, sets DATA.eat_liteiniy to 1 and saves
				// resources.
				this.timerReplay += Time.deltaTime;
				if (this.timerReplay >= 3f)
				{
					this.timerReplay = 0f;
					if (DATA.resFood >= this.foodGet[DATA.build_liteiniy - 1])
					{
						this.productionEat = true;
						this.productionNoEat = false;
						DATA.resFood -= this.foodGet[DATA.build_liteiniy - 1];
						DATA.eat_liteiniy = 1;
						UpPanelOptions.updateEat = true;
						UpPanelOptions.createFoodIcon = true;
						UpPanelOptions.IDBuild = 5;
						DATA.SaveResources();
					}
				}
				// While unfed, the timer runs at 10% speed, so a 600 s level 1 run takes 6000 s.
				// During a repair (burn state above 0) it runs at full speed so the repair isn't
				// slowed.
				if (DragonSystem.build_burn_liteiniy > 0)
				{
					Build_liteiniy.timeNow += Time.deltaTime;
				}
				else
				{
					Build_liteiniy.timeNow += Time.deltaTime * 0.1f;
				}
			}
			// In burn state 1, BuildFireAttack has moved timeNow back by repearTime, and the
			// repair ends when timeNow climbs back to DATA.time_burn_liteiniy.
			if (DragonSystem.build_burn_liteiniy == 1)
			{
				// A burn time of 0 marks an attack while nothing was running. Finishing that
				// repair also stops production, resets the timer and, with powerReset true, closes
				// the window.
				if (DATA.time_burn_liteiniy == 0f)
				{
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, false, false, false);
						Build_liteiniy.timeNow = 0f;
						Build_liteiniy.startProduction = false;
						this.CompleteRepear(true, true, false);
					}
				}
				else
				{
					// Repair and production share the timer here. CompleteRepear sets the burn
					// state to 0, and production then continues on to timeWork.
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, false, true, false);
						this.CompleteRepear(true, false, false);
					}
					if (Build_liteiniy.timeNow >= (float)this.timeWork[DATA.build_liteiniy - 1])
					{
						this.CompleteProduction();
					}
				}
			}
			else
			{
				// Refreshed every frame from the fraction done, e.g. level 2 at 700 of 1400 s with
				// cost 325 gives 160.
				this.coinSpeedFactor = this.GetSpeedUpFactor(Build_liteiniy.timeNow / (float)this.timeWork[DATA.build_liteiniy - 1], this.coinSpeedGet[DATA.build_liteiniy - 1]);
				if (Build_liteiniy.timeNow >= (float)this.timeWork[DATA.build_liteiniy - 1])
				{
					this.CompleteProduction();
				}
			}
		}
		if (Build_liteiniy.startUpgrading)
		{
			if (DragonSystem.build_burn_liteiniy == 2)
			{
				return;
			}
			// Upgrading always runs at full speed and has no food cost.
			Build_liteiniy.timeNow += Time.deltaTime;
			if (DragonSystem.build_burn_liteiniy == 1)
			{
				// Same repair handling as production, with prodVsUpgr false. activeDust true
				// restarts the construction dust when an interrupted upgrade resumes.
				if (DATA.time_burn_liteiniy == 0f)
				{
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, false, false, false);
						Build_liteiniy.timeNow = 0f;
						Build_liteiniy.startUpgrading = false;
						this.CompleteRepear(false, true, false);
					}
				}
				else
				{
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, false, true, false);
						this.CompleteRepear(false, false, true);
					}
					if (Build_liteiniy.timeNow >= (float)this.upgradingTime[(int)DATA.build_liteiniy])
					{
						this.CompleteUpdate();
					}
				}
			}
			else
			{
				this.coinSpeedFactor = this.GetSpeedUpFactor(Build_liteiniy.timeNow / (float)this.upgradingTime[(int)DATA.build_liteiniy], this.coinSpeedUpgrade[(int)DATA.build_liteiniy]);
				if (Build_liteiniy.timeNow >= (float)this.upgradingTime[(int)DATA.build_liteiniy])
				{
					this.CompleteUpdate();
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds runtime state from the saved mode DATA.prodUpgrLiteiniy: 0 runs nothing, 1 runs
	/// production, 2 runs upgrading. The restored timer is DATA.time_liteiniy plus DATA.secondWork,
	/// and if that already passes a finish point the matching Complete method runs at once.
	/// </summary>
	private void Init()
	{
		switch (DATA.prodUpgrLiteiniy)
		{
		case 0:
			Build_liteiniy.startProduction = false;
			Build_liteiniy.startUpgrading = false;
			if (DragonSystem.build_burn_liteiniy == 2)
			{
				Build_liteiniy.timeNow = DATA.time_liteiniy;
				this.constructionDust.emit = false;
				this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, false, true);
			}
			break;
		case 1:
			Build_liteiniy.startProduction = true;
			Build_liteiniy.startUpgrading = false;
			if (DATA.firstRes_liteiniy)
			{
				Build_liteiniy.firstRes = true;
			}
			else
			{
				Build_liteiniy.firstRes = false;
			}
			if (DragonSystem.build_burn_liteiniy == 2)
			{
				this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, true, true);
				// In burn state 2, the timer is placed at the stored attack point minus
				// repearTime, where BuildFireAttack left it, and no elapsed seconds are added.
				Build_liteiniy.timeNow = DATA.time_burn_liteiniy - this.repearTime;
				if (DATA.eat_liteiniy == 0)
				{
					this.productionEat = false;
					this.productionNoEat = true;
				}
				else
				{
					this.productionEat = true;
					this.productionNoEat = false;
				}
			}
			else if (DragonSystem.build_burn_liteiniy == 1)
			{
				this.constructionDust.emit = true;
				if (DATA.time_burn_liteiniy == 0f)
				{
					this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, false, true);
					Build_liteiniy.timeNow = (float)DATA.secondWork + DATA.time_liteiniy;
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						Build_liteiniy.startProduction = false;
						this.CompleteRepear(true, true, false);
					}
				}
				else
				{
					this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, true, true);
					if (DATA.eat_liteiniy == 0)
					{
						// Unfed production credits only 10% of DATA.secondWork: 1000 s elapsed on
						// 200 s saved gives timeNow 300.
						Build_liteiniy.timeNow = (float)DATA.secondWork * 0.1f + DATA.time_liteiniy;
						this.productionEat = false;
						this.productionNoEat = true;
					}
					else
					{
						Build_liteiniy.timeNow = (float)DATA.secondWork + DATA.time_liteiniy;
						this.productionEat = true;
						this.productionNoEat = false;
					}
					// Both checks run, so a long absence can finish the repair and the production
					// in the same call.
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						this.CompleteRepear(true, false, false);
					}
					if (Build_liteiniy.timeNow >= (float)this.timeWork[DATA.build_liteiniy - 1])
					{
						this.CompleteProduction();
					}
				}
			}
			else
			{
				if (DATA.eat_liteiniy == 0)
				{
					Build_liteiniy.timeNow = (float)DATA.secondWork * 0.1f + DATA.time_liteiniy;
					this.productionEat = false;
					this.productionNoEat = true;
				}
				else
				{
					Build_liteiniy.timeNow = (float)DATA.secondWork + DATA.time_liteiniy;
					this.productionEat = true;
					this.productionNoEat = false;
				}
				if (Build_liteiniy.timeNow >= (float)this.timeWork[DATA.build_liteiniy - 1])
				{
					this.CompleteProduction();
				}
			}
			break;
		case 2:
			Build_liteiniy.startProduction = false;
			Build_liteiniy.startUpgrading = true;
			// Dust is on for an upgrade and is turned off again just below in burn state 2.
			this.constructionDust.emit = true;
			if (DragonSystem.build_burn_liteiniy == 2)
			{
				this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, true, true);
				this.constructionDust.emit = false;
				Build_liteiniy.timeNow = DATA.time_burn_liteiniy - this.repearTime;
			}
			else if (DragonSystem.build_burn_liteiniy == 1)
			{
				if (DATA.time_burn_liteiniy == 0f)
				{
					this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, false, true);
					Build_liteiniy.timeNow = (float)DATA.secondWork + DATA.time_liteiniy;
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						Build_liteiniy.timeNow = 0f;
						Build_liteiniy.startUpgrading = false;
						this.CompleteRepear(false, true, false);
					}
				}
				else
				{
					this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, true, true);
					Build_liteiniy.timeNow = (float)DATA.secondWork + DATA.time_liteiniy;
					if (Build_liteiniy.timeNow >= DATA.time_burn_liteiniy)
					{
						this.CompleteRepear(false, false, true);
					}
					if (Build_liteiniy.timeNow >= (float)this.upgradingTime[(int)DATA.build_liteiniy])
					{
						this.CompleteUpdate();
					}
				}
			}
			else
			{
				// Upgrades credit elapsed seconds in full.
				Build_liteiniy.timeNow = (float)DATA.secondWork + DATA.time_liteiniy;
				if (Build_liteiniy.timeNow >= (float)this.upgradingTime[(int)DATA.build_liteiniy])
				{
					this.CompleteUpdate();
				}
			}
			break;
		}
	}

	/// <summary>
	/// Pins timeNow at the full duration and clears both food flags. If this building's window is
	/// open, it switches to the completion window. Quest progress is credited with resurseGet for
	/// the level, under one of two quest ids chosen by firstRes.
	/// </summary>
	public void CompleteProduction()
	{
		Build_liteiniy.startProduction = false;
		Build_liteiniy.compliteProduction = true;
		Build_liteiniy.timeNow = (float)this.timeWork[DATA.build_liteiniy - 1];
		this.productionEat = false;
		this.productionNoEat = false;
		SystemBuild.calculateProcessUpgrading = true;
		CompleteResourceUpgrade.showIcon = true;
		if (this.buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.liteiniy)
		{
			this.buildUpgradeProduction.CloseWindow(false);
			this.buildUpgradeProduction.ShowProdComplete();
			this.buildUpgradeProduction.UpdateInfoWindowProdComplete();
		}
		if (Build_liteiniy.firstRes)
		{
			this.buildUpgradeProduction.questionsMenu.AddProgressQuest(12, this.resurseGet[DATA.build_liteiniy - 1]);
		}
		else
		{
			this.buildUpgradeProduction.questionsMenu.AddProgressQuest(13, this.resurseGet[DATA.build_liteiniy - 1]);
		}
	}

	/// <summary>
	/// Pins the timer at upgradingTime[level] and stops the dust. The level is not raised here;
	/// LevelUp does that separately.
	/// </summary>
	public void CompleteUpdate()
	{
		Build_liteiniy.startUpgrading = false;
		Build_liteiniy.compliteUpgrading = true;
		Build_liteiniy.timeNow = (float)this.upgradingTime[(int)DATA.build_liteiniy];
		SystemBuild.calculateProcessUpgrading = true;
		this.constructionDust.emit = false;
		CompleteResourceUpgrade.showIcon = true;
		if (this.buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.liteiniy)
		{
			this.buildUpgradeProduction.CloseWindow(false);
			this.buildUpgradeProduction.ShowBuildComplete();
			this.buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
		}
		this.buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(9);
	}

	/// <summary>
	/// When this building's window is open, prodVsUpgr picks which progress window reopens, while
	/// powerReset instead closes it and returns Control.PanelNow to GameMode. activeDust sets the
	/// emitter. The burn state goes to 0, and DragonSystem saves and reads it back before
	/// StatisticGame counts the repair.
	/// </summary>
	public void CompleteRepear(bool prodVsUpgr, bool powerReset, bool activeDust)
	{
		this.constructionDust.emit = activeDust;
		this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, false, false, false);
		DragonSystem.build_burn_liteiniy = 0;
		this.buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
		this.buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
		this.buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
		if (this.buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.liteiniy)
		{
			if (powerReset)
			{
				this.buildUpgradeProduction.CloseWindow(true);
				Control.PanelNow = Control.Window.GameMode;
			}
			else
			{
				this.buildUpgradeProduction.CloseWindow(false);
				if (prodVsUpgr)
				{
					this.buildUpgradeProduction.ShowProdProcess();
					this.buildUpgradeProduction.UpdateInfoWindowProdProcess();
				}
				else
				{
					this.buildUpgradeProduction.ShowBuildProgress();
					this.buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
				}
			}
		}
		StatisticGame.AddRepBuild();
	}

	/// <summary>
	/// Raises the level by one and saves it. Quest progress receives the new level; reaching level
	/// 1 counts as a new build and higher levels count as upgrades.
	/// </summary>
	public void LevelUp()
	{
		DATA.build_liteiniy += 1;
		DATA.SaveBuild();
		this.buildUpgradeProduction.control.optionsUpPlane.messageSys.AddMessage(9);
		this.buildUpgradeProduction.questionsMenu.AddProgressQuest(29, (int)DATA.build_liteiniy);
		Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Plavilnya:", DATA.build_liteiniy.ToString());
		if (DATA.build_liteiniy == 1)
		{
			StatisticGame.AddBuild();
		}
		else
		{
			StatisticGame.AddUpBuild();
		}
	}

	/// <summary>
	/// Clears the shared timer, the process flags and the saved food flag; firstRes is not touched.
	/// </summary>
	public static void Reset()
	{
		Build_liteiniy.startProduction = false;
		Build_liteiniy.compliteProduction = false;
		Build_liteiniy.startUpgrading = false;
		Build_liteiniy.compliteUpgrading = false;
		Build_liteiniy.timeNow = 0f;
		DATA.eat_liteiniy = 0;
	}

	/// <summary>
	/// Coin cost of finishing now: remaining fraction × cost, rounded up, cut down to a multiple of
	/// 5, with a minimum of 1. Example: 0.5 of 325 gives ceil(162.5)=163, then 160; 0.99 of 140
	/// gives ceil(1.4)=2, then 0, then 1.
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
	/// Runs through createRepearBuild. A running or finished production is resumed, the attack
	/// point is stored in DATA.time_burn_liteiniy, and the timer moves back by repearTime: with 20
	/// s, a run at 500 s drops to 480 and the repair ends at 500. A finished production resumes
	/// fed. Upgrades do the same with the dust off. With neither running, a burn time of 0 marks an
	/// idle attack.
	/// </summary>
	public void BuildFireAttack()
	{
		if (Build_liteiniy.startProduction || Build_liteiniy.compliteProduction)
		{
			this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, true, true);
			SystemBuild.calculateProcessUpgrading = true;
			if (Build_liteiniy.compliteProduction)
			{
				this.productionEat = true;
			}
			Build_liteiniy.startProduction = true;
			Build_liteiniy.compliteProduction = false;
			DATA.time_burn_liteiniy = Build_liteiniy.timeNow;
			Build_liteiniy.timeNow -= this.repearTime;
		}
		else if (Build_liteiniy.startUpgrading || Build_liteiniy.compliteUpgrading)
		{
			this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, true, true);
			SystemBuild.calculateProcessUpgrading = true;
			this.constructionDust.emit = false;
			Build_liteiniy.startUpgrading = true;
			Build_liteiniy.compliteUpgrading = false;
			DATA.time_burn_liteiniy = Build_liteiniy.timeNow;
			Build_liteiniy.timeNow -= this.repearTime;
		}
		else
		{
			DATA.time_burn_liteiniy = 0f;
			Build_liteiniy.timeNow -= this.repearTime;
			this.buildUpgradeProduction.completeResourceUpgrade.IconPicture(9, true, false, true);
		}
		// Persists the burn point so Init can restore the repair after a restart.
		DATA.SaveTimeBuildBurn();
	}

	/// <summary>
	/// Production seconds per level, read at index level-1.
	/// </summary>
	[HideInInspector]
	public int[] timeWork;

	[HideInInspector]
	public int[] resurseNeedUgol;

	[HideInInspector]
	public int[] resurseNeedOre;

	/// <summary>
	/// Amount credited to quest progress when production completes, read at index level-1.
	/// </summary>
	[HideInInspector]
	public int[] resurseGet;

	/// <summary>
	/// Food paid to run production at full speed, read at index level-1.
	/// </summary>
	[HideInInspector]
	public int[] foodGet;

	/// <summary>
	/// Full coin cost to finish production, scaled by the remaining fraction in GetSpeedUpFactor.
	/// </summary>
	[HideInInspector]
	public int[] coinSpeedGet;

	public static bool startProduction;

	public static bool compliteProduction;

	/// <summary>
	/// Seconds the timer is moved back on an attack; the repair takes this long at full speed.
	/// </summary>
	public float repearTime = 20f;

	/// <summary>
	/// Time accumulated between food purchase attempts; it resets every 3 seconds.
	/// </summary>
	private float timerReplay;

	/// <summary>
	/// Fed production runs at full speed; this is set with productionNoEat cleared once food is
	/// paid.
	/// </summary>
	public bool productionEat;

	public bool productionNoEat;

	/// <summary>
	/// Upgrade seconds, read at index level.
	/// </summary>
	[HideInInspector]
	public int[] upgradingTime;

	[HideInInspector]
	public int[] coinSpeedUpgrade;

	/// <summary>
	/// Result of the last check method called. Each check first sets it to true, so a later call
	/// overwrites an earlier verdict.
	/// </summary>
	[HideInInspector]
	public bool accessUpgrade;

	[HideInInspector]
	public bool accessUpgradeMaxLevel;

	public static bool startUpgrading;

	public static bool compliteUpgrading;

	[HideInInspector]
	public int[] expMaterialMetalGet;

	[HideInInspector]
	public int[] expMaterialGoldGet;

	[HideInInspector]
	public int[] expBuildingGet;

	/// <summary>
	/// Set by other scripts to make Update rerun Init once.
	/// </summary>
	public static bool calculateGet;

	public int coinSpeedFactor;

	/// <summary>
	/// Single static timer shared by production, upgrading and repair; what it measures depends on
	/// which start flag is set.
	/// </summary>
	public static float timeNow;

	public ParticleEmitter constructionDust;

	public BuildUpgradeProduction buildUpgradeProduction;

	[HideInInspector]
	public bool resDouble1;

	[HideInInspector]
	public bool resDouble2;

	[HideInInspector]
	public bool resOne;

	/// <summary>
	/// Set by other scripts to make Update run BuildFireAttack once.
	/// </summary>
	public static bool createRepearBuild;

	/// <summary>
	/// Ids of unmet prerequisite buildings written by CalculateNeedBuild; a met requirement leaves
	/// its slot at 0.
	/// </summary>
	public byte[] IDNeedBuild;

	public FontMainMap fontMainMap;

	public PointForUI pointForUI;

	/// <summary>
	/// Castle level text from the last failed CalculateNeedBuildLevel check.
	/// </summary>
	public string needLevel;

	/// <summary>
	/// Copied from DATA.firstRes_liteiniy in Init; selects which quest id CompleteProduction
	/// credits.
	/// </summary>
	public static bool firstRes = true;
}
