/*
 * Tracks a levelled tool's repair and upgrade timers and the per-level numbers behind them. Awake
 * fills five 30-entry tables that are indexed by DATAPole.itemKosa minus one. Start and Init
 * rebuild any running timer from saved DATAPole state. Update advances timeNow, keeps
 * coinSpeedFactor at the coin price of skipping the rest, and calls CompleteRepair or
 * CompleteUpdate when the duration is reached; both reset strength, save and report quest
 * progress. GetResourseForUpgrade and CalculateNeedBuild let a menu check upgrade costs and the
 * required build_kuznica level.
 */
using UnityEngine;

public class ItemCoreKosa_P : MonoBehaviour
{
		/// <summary>
		/// Coin price of finishing a repair instantly at zero progress, per level: 14 × (level +
		/// 2), so level 1 costs 42 and level 30 costs 448.
		/// </summary>
		[HideInInspector]
		public int[] coinSpeedGet;

		/// <summary>
		/// Strength given to the tool after a repair or an upgrade, per level: 550 + 75 × level, so
		/// level 1 gives 625 and level 30 gives 2800.
		/// </summary>
		[HideInInspector]
		public int[] numberClick;
	
		/// <summary>
		/// Repair duration in seconds, compared with timeNow, which is summed from Time.deltaTime:
		/// 120 + 60 × level, so level 1 takes 180 seconds.
		/// </summary>
		[HideInInspector]
		public int[] workTime;
		/// <summary>
		/// Upgrade duration in seconds, 300 × level.
		/// </summary>
		[HideInInspector]
		public int[] updatingTime;

		/// <summary>
		/// Coin price of finishing an upgrade instantly at zero progress, 70 × level.
		/// </summary>
		[HideInInspector]
		public int[] coinSpeedUpdate;

		/// <summary>
		/// False only at level 30, the last table entry; set in Start and after each upgrade.
		/// </summary>
		[HideInInspector]
		public bool accessUpdate = false;	
		/// <summary>
		/// Static request flag: when it is set, the next Update re-runs Init to resync with
		/// DATAPole and then clears the flag.
		/// </summary>
		public static bool calculateItemGet = false;
	
		[HideInInspector]
		public bool startProduction = false;
		[HideInInspector]
		public bool startUpgrading = false;
		/// <summary>
		/// Seconds elapsed in the current repair or upgrade; reset to 0 when it completes.
		/// </summary>
		public float timeNow = 0f;
		/// <summary>
		/// Coins still needed to skip the running timer, recalculated every frame by
		/// GetSpeedUpFactor.
		/// </summary>
		public int coinSpeedFactor = 1;
	
		/// <summary>
		/// Cleared by both completions; nothing in this class sets it to true.
		/// </summary>
		public bool needRepear = false;
	
		/// <summary>
		/// Result of the last CalculateNeedBuild call: false when build_kuznica is too low for the
		/// next upgrade.
		/// </summary>
		public bool accessUpgrade = false;
	
		/// <summary>
		/// Used only to reach questionsMenu and report quest progress when a timer completes.
		/// </summary>
		public ControlUI_P controlUI;
        public FontMainMap fontMainMap;
		
		void Awake ()
		{
				// All five tables have 30 entries, so DATAPole.itemKosa must stay between 1 and 30
				// wherever it is used as itemKosa - 1.
				coinSpeedGet 	= new int[30]{42, 56, 70, 84, 98, 112, 126, 140, 154, 168, 182, 196, 210, 224, 238, 252, 266, 280, 294, 308, 322, 336, 350, 364, 378, 392, 406, 420, 434, 448};
				numberClick 	= new int[30]{625, 700, 775, 850, 925, 1000, 1075, 1150, 1225, 1300, 1375, 1450, 1525, 1600, 1675, 1750, 1825, 1900, 1975, 2050, 2125, 2200, 2275, 2350, 2425, 2500, 2575, 2650, 2725, 2800};	
				workTime		= new int[30]{180, 240, 300, 360, 420, 480, 540, 600, 660, 720, 780, 840, 900, 960, 1020, 1080, 1140, 1200, 1260, 1320, 1380, 1440, 1500, 1560, 1620, 1680, 1740, 1800, 1860, 1920};
				updatingTime	= new int[30]{300, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 3300, 3600, 3900, 4200, 4500, 4800, 5100, 5400, 5700, 6000, 6300, 6600, 6900, 7200, 7500, 7800, 8100, 8400, 8700, 9000};
				coinSpeedUpdate	= new int[30]{70, 140, 210, 280, 350, 420, 490, 560, 630, 700, 770, 840, 910, 980, 1050, 1120, 1190, 1260, 1330, 1400, 1470, 1540, 1610, 1680, 1750, 1820, 1890, 1960, 2030, 2100};	
		}
	
		//получить ресурсы, необходимые для перехода на следующий уровень
		public int[] GetResourseForUpgrade ()
		{
				// The default is eight zeros, returned for any level outside 1 to 29, including
				// the top level 30, so callers must handle both 8-entry and 11-entry arrays.
				int[] NeedRes = new int[8];
		
				// The case is the current level, so each case lists the cost of moving from that
				// level to the next. Slots 0 to 8 follow the item comments; slots 9 and 10 are set
				// for each level without a label.
				switch (DATAPole.itemKosa) {
				//случай не обрабатывается, только до 29

						//1 lvl
				case 1:     //1-2
						NeedRes = new int[11];
						NeedRes [0] = 350;     //чиир
						NeedRes [1] = 30;      //доска
						NeedRes [2] = 310;     //гайка
						NeedRes [3] = 25;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 400;
						NeedRes [10] = 0;
						break;
	
				case 2:     //2-3
						NeedRes = new int[11];
						NeedRes [0] = 400;     //чиир
						NeedRes [1] = 40;      //доска
						NeedRes [2] = 280;     //гайка
						NeedRes [3] = 40;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 440;
						NeedRes [10] = 0;
						break;

				case 3: //3-4
						NeedRes = new int[11];
						NeedRes [0] = 500;     //чиир
						NeedRes [1] = 50;      //доска
						NeedRes [2] = 350;     //гайка
						NeedRes [3] = 40;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 390;
						NeedRes [10] = 0;
						break;

				case 4: //4-5
						NeedRes = new int[11];
						NeedRes [0] = 500;     //чиир
						NeedRes [1] = 60;      //доска
						NeedRes [2] = 400;     //гайка
						NeedRes [3] = 50;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 420;
						NeedRes [10] = 0;
						break;

				case 5: //5-6
						NeedRes = new int[11];
						NeedRes [0] = 600;     //чиир
						NeedRes [1] = 70;      //доска
						NeedRes [2] = 500;     //гайка
						NeedRes [3] = 60;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 300;
						NeedRes [10] = 0;
						break;
	
				case 6: //6-7
						NeedRes = new int[11];
						NeedRes [0] = 750;     //чиир
						NeedRes [1] = 75;      //доска
						NeedRes [2] = 550;     //гайка
						NeedRes [3] = 60;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 250;
						NeedRes [10] = 0;
						break;
	
				case 7: //7-8
						NeedRes = new int[11];
						NeedRes [0] = 600;     //чиир
						NeedRes [1] = 100;      //доска
						NeedRes [2] = 600;     //гайка
						NeedRes [3] = 80;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 330;
						NeedRes [10] = 0;
						break;
	
				case 8: //8-9
						NeedRes = new int[11];
						NeedRes [0] = 750;     //чиир
						NeedRes [1] = 100;      //доска
						NeedRes [2] = 700;     //гайка
						NeedRes [3] = 80;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 230;
						NeedRes [10] = 0;
						break;
	
				case 9: //9-10
						NeedRes = new int[11];
						NeedRes [0] = 1000;     //чиир
						NeedRes [1] = 100;      //доска
						NeedRes [2] = 500;     //гайка
						NeedRes [3] = 60;      //проволока
						NeedRes [4] = 0;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 410;
						NeedRes [10] = 0;
						break;
	
				// From this level slot 4 is required for the first time; from level 13 slots 6 and
				// 7 are added as well.
				case 10: //10-11
						NeedRes = new int[11];
						NeedRes [0] = 800;     //чиир
						NeedRes [1] = 120;      //доска
						NeedRes [2] = 600;     //гайка
						NeedRes [3] = 70;      //проволока
						NeedRes [4] = 50;       //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 410;
						NeedRes [10] = 0;
						break;
	
				case 11: //11-12
						NeedRes = new int[11];
						NeedRes [0] = 800;     //чиир
						NeedRes [1] = 130;      //доска
						NeedRes [2] = 500;     //гайка
						NeedRes [3] = 85;      //проволока
						NeedRes [4] = 100;      //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 410;
						NeedRes [10] = 0;
						break;
	
				case 12: //12-13
						NeedRes = new int[11];
						NeedRes [0] = 700;     //чиир
						NeedRes [1] = 140;      //доска
						NeedRes [2] = 500;     //гайка
						NeedRes [3] = 90;      //проволока
						NeedRes [4] = 150;      //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 0;       //сталь
						NeedRes [7] = 0;       //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 470;
						NeedRes [10] = 0;
						break;
	
				case 13: //13-14
						NeedRes = new int[11];
						NeedRes [0] = 600;     //чиир
						NeedRes [1] = 150;      //доска
						NeedRes [2] = 500;     //гайка
						NeedRes [3] = 100;      //проволока
						NeedRes [4] = 150;      //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 25;      //сталь
						NeedRes [7] = 10;      //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 500;
						NeedRes [10] = 0;
						break;

				case 14: //14-15
						NeedRes = new int[11];
						NeedRes [0] = 500;     //чиир
						NeedRes [1] = 150;      //доска
						NeedRes [2] = 500;     //гайка
						NeedRes [3] = 120;      //проволока
						NeedRes [4] = 200;      //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 60;      //сталь
						NeedRes [7] = 25;      //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 250;
						NeedRes [10] = 0;
						break;

				case 15: //15-16
						NeedRes = new int[11];
						NeedRes [0] = 400;     //чиир
						NeedRes [1] = 160;      //доска
						NeedRes [2] = 400;     //гайка
						NeedRes [3] = 130;      //проволока
						NeedRes [4] = 220;      //пластмасса
						NeedRes [5] = 0;       //железка
						NeedRes [6] = 100;      //сталь
						NeedRes [7] = 40;      //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 210;
						NeedRes [10] = 0;
						break;

				// From this level slot 0 is no longer required and slot 5 appears for the first
				// time; from level 17 slot 9 is also zero.
				case 16: //16-17
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 200;      //доска
						NeedRes [2] = 300;     //гайка
						NeedRes [3] = 150;      //проволока
						NeedRes [4] = 250;      //пластмасса
						NeedRes [5] = 30;      //железка
						NeedRes [6] = 130;      //сталь
						NeedRes [7] = 60;      //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 120;
						NeedRes [10] = 0;
						break;
						
				case 17: //17-18
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 215;      //доска
						NeedRes [2] = 200;     //гайка
						NeedRes [3] = 175;      //проволока
						NeedRes [4] = 250;      //пластмасса
						NeedRes [5] = 70;      //железка
						NeedRes [6] = 150;      //сталь
						NeedRes [7] = 60;      //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;

				case 18: //18-19
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 230;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 200;      //проволока
						NeedRes [4] = 250;      //пластмасса
						NeedRes [5] = 90;      //железка
						NeedRes [6] = 150;      //сталь
						NeedRes [7] = 70;      //титан
						NeedRes [8] = 0;       //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;

				// Slot 8 is required for the first time here, and from level 24 slots 1 to 3 all
				// drop to zero.
				case 19: //19-20
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 230;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 200;      //проволока
						NeedRes [4] = 250;      //пластмасса
						NeedRes [5] = 100;      //железка
						NeedRes [6] = 150;      //сталь
						NeedRes [7] = 70;      //титан
						NeedRes [8] = 10;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;

				case 20: //20-21
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 160;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 150;      //проволока
						NeedRes [4] = 260;      //пластмасса
						NeedRes [5] = 120;      //железка
						NeedRes [6] = 180;      //сталь
						NeedRes [7] = 70;      //титан
						NeedRes [8] = 30;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;
		
				case 21: //21-22
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 130;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 100;      //проволока
						NeedRes [4] = 280;      //пластмасса
						NeedRes [5] = 130;      //железка
						NeedRes [6] = 180;      //сталь
						NeedRes [7] = 70;      //титан
						NeedRes [8] = 50;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;
		
				case 22: //22-23
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 80;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 50;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 150;      //железка
						NeedRes [6] = 200;      //сталь
						NeedRes [7] = 80;      //титан
						NeedRes [8] = 65;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;
		
				case 23: //23-24
						NeedRes = new int[11];
						NeedRes [0] = 0;     //чиир
						NeedRes [1] = 40;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 20;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 170;      //железка
						NeedRes [6] = 250;      //сталь
						NeedRes [7] = 80;      //титан
						NeedRes [8] = 75;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
						break;

				case 24:     //24-25
						NeedRes = new int[11];
						NeedRes [0] = 0;  //чиир
						NeedRes [1] = 0;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 0;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 200;      //железка
						NeedRes [6] = 250;      //сталь
						NeedRes [7] = 100;      //титан
						NeedRes [8] = 75;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;

						break;
		
				case 25:     //25-26
						NeedRes = new int[11];
						NeedRes [0] = 0;  //чиир
						NeedRes [1] = 0;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 0;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 200;      //железка
						NeedRes [6] = 250;      //сталь
						NeedRes [7] = 100;      //титан
						NeedRes [8] = 85;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;
			
						break;
		
				case 26:     //26-27
						NeedRes = new int[11];
						NeedRes [0] = 0;  //чиир
						NeedRes [1] = 0;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 0;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 220;      //железка
						NeedRes [6] = 300;      //сталь
						NeedRes [7] = 100;      //титан
						NeedRes [8] = 85;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;

						break;
		
				case 27:     //27-28
						NeedRes = new int[11];
						NeedRes [0] = 0;  //чиир
						NeedRes [1] = 0;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 0;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 240;      //железка
						NeedRes [6] = 300;      //сталь
						NeedRes [7] = 100;      //титан
						NeedRes [8] = 85;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;

						break;
		
				case 28:     //28-29
						NeedRes = new int[11];
						NeedRes [0] = 0;  //чиир
						NeedRes [1] = 0;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 0;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 260;      //железка
						NeedRes [6] = 300;      //сталь
						NeedRes [7] = 100;      //титан
						NeedRes [8] = 90;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;

						break;
		
				case 29:     //29-30
						NeedRes = new int[11];
						NeedRes [0] = 0;  //чиир
						NeedRes [1] = 0;      //доска
						NeedRes [2] = 0;     //гайка
						NeedRes [3] = 0;      //проволока
						NeedRes [4] = 300;      //пластмасса
						NeedRes [5] = 280;      //железка
						NeedRes [6] = 300;      //сталь
						NeedRes [7] = 100;      //титан
						NeedRes [8] = 100;      //кирпич
						NeedRes [9] = 0;
						NeedRes [10] = 0;

						break;
				}
		
				// A new array is built on every call, so a caller can change the result without
				// affecting later calls.
				return NeedRes;
		}
	

		/// <summary>
		/// Every third level from 3 to 27 needs build_kuznica to be at least level / 3 + 1, so
		/// level 9 needs 4. accessUpgrade is set true at the start of each call and set false when
		/// the check fails. The message is then forMenuBuildingTXT[2], the required number and
		/// forMenuBuildingTXT[26]; all other levels return an empty string.
		/// </summary>
		public string CalculateNeedBuild ()
		{
				accessUpgrade = true;
				string needBuild = string.Empty;
			
				switch (DATAPole.itemKosa) {
				case 3:
						if (DATAPole.build_kuznica < 2) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 2" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 6:
						if (DATAPole.build_kuznica < 3) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 3" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 9:
						if (DATAPole.build_kuznica < 4) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 4" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 12:
						if (DATAPole.build_kuznica < 5) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 5" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 15:
						if (DATAPole.build_kuznica < 6) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 6" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 18:
						if (DATAPole.build_kuznica < 7) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 7" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 21:
						if (DATAPole.build_kuznica < 8) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 8" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 24:
						if (DATAPole.build_kuznica < 9) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 9" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				case 27:
						if (DATAPole.build_kuznica < 10) {
								accessUpgrade = false;
								needBuild = fontMainMap.forMenuBuildingTXT [2] + " 10" + fontMainMap.forMenuBuildingTXT [26];
						}
						
						break; 
				}
			
				return needBuild;
		}

		void Start ()
		{			
				// Init runs first, so a timer saved earlier resumes and may finish an upgrade
				// before accessUpdate is set from the resulting level.
				Init ();
			
				if (DATAPole.itemKosa == 30) {
						accessUpdate = false;
				} else {
						accessUpdate = true;
				}
		}
	
		void Update ()
		{
				// A resync request is handled before the timers advance, so this frame's progress
				// starts from the saved time.
				if (calculateItemGet) {
						Init ();
						calculateItemGet = false;
				}
		
				// Each frame adds the frame time, updates the skip price from the fraction done,
				// and completes the repair once the level's workTime is reached. For example,
				// level 1 at 90 of 180 seconds prices the skip at 21 coins.
				if (startProduction == true) {
						timeNow += Time.deltaTime;

						coinSpeedFactor = GetSpeedUpFactor (timeNow / (float)workTime [DATAPole.itemKosa - 1], coinSpeedGet [DATAPole.itemKosa - 1]);
			
						if (timeNow >= workTime [DATAPole.itemKosa - 1]) {			
								CompleteRepair ();
						}
				}
		
				// An upgrade works the same way against updatingTime and coinSpeedUpdate: level 2
				// at 150 of 600 seconds costs ceil(0.75 × 140) = 105 coins.
				if (startUpgrading == true) {
						timeNow += Time.deltaTime;

						coinSpeedFactor = GetSpeedUpFactor (timeNow / (float)updatingTime [DATAPole.itemKosa - 1], coinSpeedUpdate [DATAPole.itemKosa - 1]);
			
						if (timeNow >= updatingTime [DATAPole.itemKosa - 1]) {			
								CompleteUpdate ();
						}
				}
		}
	
		/// <summary>
		/// Rebuilds the timer state from the saved state in DATAPole.prodUpgrKosa: 0 means idle, 1
		/// means repairing, 2 means upgrading.
		/// </summary>
		void Init ()
		{
				switch (DATAPole.prodUpgrKosa) {
				case 0:	
						startProduction = false;
						startUpgrading = false;

						break; 
				case 1: //идет ремонт топора
			
						startProduction = true;
						startUpgrading = false;
			
						// On scene 7, DATAPole.secondWork_P is added to the saved timeItemKosa
						// before the comparison; on any other scene only the saved time is used.
						if (DATAPole.CurrentSceneID == 7) {
								timeNow = DATAPole.secondWork_P + DATAPole.timeItemKosa;
						} else {
								timeNow = DATAPole.timeItemKosa;
						}

						// A timer already past its duration completes here straight away, not on
						// the next Update.
						if (timeNow >= workTime [DATAPole.itemKosa - 1]) {
								CompleteRepair ();
						}

						break; 
				case 2: //идет прокачка топора
			
						startProduction = false;
						startUpgrading = true;
			
						if (DATAPole.CurrentSceneID == 7) {
								timeNow = DATAPole.secondWork_P + DATAPole.timeItemKosa;
						} else {
								timeNow = DATAPole.timeItemKosa;
						}

						if (timeNow >= updatingTime [DATAPole.itemKosa - 1]) {
								CompleteUpdate ();
						}
            
						break;
				}
		}
	
	
		//починили топор
		void CompleteRepair ()
		{
				// Stops both timers and sets strength back to the current level's numberClick
				// value (625 at level 1) without changing the level. It then flags the UI, saves,
				// and reports quest 50 with 0.
				needRepear = false;
				startProduction = false;
				startUpgrading = false;

				timeNow = 0f;
	
				DATAPole.itemKosaStrenght = numberClick [DATAPole.itemKosa - 1];

				ControlUI_P.upgradePersent = true;

				//сохраняем топор
				DATAPole.SaveItem ();

				//квест
				controlUI.questionsMenu.AddProgressQuest (50, 0);
		}
	
		//усилили топор
		void CompleteUpdate ()
		{
				needRepear = false;
				startProduction = false;
				startUpgrading = false;
	
				timeNow = 0f;
	
				// The level rises before strength is read, so strength comes from the new level:
				// going from 4 to 5 sets it to numberClick[4] = 925.
				DATAPole.itemKosa++;
	
				DATAPole.itemKosaStrenght = numberClick [DATAPole.itemKosa - 1];		

				ControlUI_P.upgradePersent = true;
				// Reaching 30 turns off further upgrades, matching the table size.
				if (DATAPole.itemKosa == 30) {
						accessUpdate = false;
				} else {
						accessUpdate = true;
				}
	

				//сохраняем топор
				DATAPole.SaveItem ();
	
				//квест
				controlUI.questionsMenu.AddProgressQuest (54, DATAPole.itemKosa);
		}
	
		int GetSpeedUpFactor (float persent, int cost)
		{
				// persent is elapsed time over duration. The remaining fraction times cost is
				// rounded up, so any unfinished part costs at least one coin: persent 0.99 with
				// cost 42 gives ceil(0.42) = 1, and persent 1 gives 0.
				int spendedCoins = Mathf.CeilToInt ((1f - persent) * (float)cost);

				return spendedCoins;
		}
}
