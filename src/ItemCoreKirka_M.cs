/*
 * Tracks the pickaxe item's timed repair and upgrade processes and supplies its per-level tables.
 * Awake fills five 30-entry tables indexed by DATAMine.itemKirka minus one. Start and Update call
 * Init, which reads DATAMine.prodUpgrKirka to choose idle, repair or upgrade and restores the
 * elapsed timer. Each frame the active mode advances timeNow and recomputes coinSpeedFactor as the
 * unfinished share of that level's coin cost. On reaching the level's duration it calls
 * CompleteRepair or CompleteUpdate, which reset the timer, set strength from numberClick and save
 * through DATAMine.SaveItem. GetResourseForUpgrade and CalculateNeedBuild report the next
 * upgrade's cost and whether build_kuznica allows it.
 */
using UnityEngine;

public class ItemCoreKirka_M : MonoBehaviour {

	/// Таблица со скоростью улучшения предмета при покупке
	[HideInInspector]
	public int[]	coinSpeedGet;
	
	/// Таблица количество кликов
	[HideInInspector]
	public int[]	numberClick;
	
	/// Таблица время ремонта кирки
	[HideInInspector]
	public int[]	workTime;
	
	/// Таблица время обновления кирки
	[HideInInspector]
	public int[]	updatingTime;
	
	/// Таблица со скоростью улучшения предмета при покупке
	[HideInInspector]
	public int[]	coinSpeedUpdate;
	
	/// Доступ обновлять
	[HideInInspector]
	public bool	accessUpdate;
	
	/// Обсчитать и установить значения предмета при любом изменении
	public	static	bool	calculateItemGet;
	

	/// Внутренний показатель запуска процесcа
	[HideInInspector]
	public	bool	startProduction;
	
	/// Внутренний показатель процесса обновления
	[HideInInspector]
	public	bool	startUpgrading;

	/// Таймер для процесса
	public	float	timeNow;
	
	/// Коэфициент на сколько надо ускорить игре, включая таймер времени
	public	int	coinSpeedFactor;
	
	/// Символ, что кирку нужно снова ремонтировать
	public bool	needRepear;
	
	/// Доступ покупать
	public	bool	accessUpgrade;
	
	/// ССЫЛКИ НА КЛАССЫ
	public	ControlUI_M	controlUI;
	public	FontMainMap	fontMainMap;

	/// ACTIONS ///

	private void	Awake()
	{
		// Entry i is 42 + 14*i, from 42 at level 1 to 448 at level 30. It is the full repair coin
		// cost that GetSpeedUpFactor scales down as the repair progresses.
		coinSpeedGet	= new int[30] 
		{
			42,	56,		70,		84,		98,
			112,	126,		140,		154,		168,
			182,	196,		210,		224,		238,
			252,	266,		280,		294,		308,
			322,	336,		350,		364,		378,
			392,	406,		420,		434,		448
		};
		
		// Entry i is 625 + 75*i, the strength written to DATAMine.itemKirkaStrenght when a repair
		// or upgrade finishes at that level.
		numberClick	= new int[30] 
		{
			625,	700,		775,		850,		925,
			1000,	1075,		1150,	1225,	1300,
			1375,	1450,		1525,	1600,	1675,
			1750,	1825,		1900,	1975,	2050,
			2125,	2200,		2275,	2350,	2425,
			2500,	2575,		2650,	2725,	2800
		};
		
		// Repair duration compared against timeNow, which grows by Time.deltaTime, so these are
		// seconds. Entry i is 180 + 60*i.
		workTime	= new int[30]
		{
			180,	240,		300,		360,		420,
			480,	540,		600,		660,		720,
			780,	840,		900,		960,		1020,
			1080,	1140,	1200,	1260,	1320,
			1380,	1440,	1500,	1560,	1620,
			1680,	1740,	1800,	1860,	1920
		};
		
		// Upgrade duration in seconds, 300*(i+1), from 300 at level 1 to 9000 at level 30.
		updatingTime	= new int[30]
		{
			300,	600,		900,		1200,	1500,
			1800,	2100,	2400,	2700,	3000,
			3300,	3600,	3900,	4200,	4500,
			4800,	5100,	5400,	5700,	6000,
			6300,	6600,	6900,	7200,	7500,
			7800,	8100,	8400,	8700,	9000,
		};
		
		// Entry i is 70*(i+1), the full upgrade coin cost scaled by GetSpeedUpFactor.
		coinSpeedUpdate	= new int[30] 
		{
			70,	140,	210,	280,	350,
			420,	490,	560,	630,	700,
			770,	840,	910,	980,	1050,
			1120,1190,	1260,1330,1400,
			1470,1540,1610,1680,1750,
			1820,1890,1960,2030,2100,
		};
	}
	
	/// Получаем ресурсы для улучшения
	public	int[]	GetResourseForUpgrade()
	{
		// Levels 1 to 29 replace this with an 11-element array. Any other level, including 30,
		// returns this 8-element all-zero array, so callers get a length that depends on the
		// level.
		int[] _itemRes	= new int[8];
		

		switch (DATAMine.itemKirka)
		{
			// Each row is the requirement for moving from that level to the next; column 10 is
			// zero in every row.
			case 1: 	_itemRes	= new int[11]	{350, 030, 310, 025, 000, 000, 000, 000, 000, 400,	00};	break;
			case 2: 	_itemRes	= new int[11]	{400, 040, 280, 040, 000, 000, 000, 000, 000, 440,	00};	break;
			case 3: 	_itemRes	= new int[11]	{500, 050, 350, 040, 000, 000, 000, 000, 000, 390,	00};	break;
			case 4: 	_itemRes	= new int[11]	{500, 060, 400, 050, 000, 000, 000, 000, 000, 420,	00};	break;
			case 5:	 	_itemRes	= new int[11]	{600, 070, 500, 060, 000, 000, 000, 000, 000, 300,	00};	break;
			case 6: 	_itemRes	= new int[11]	{750, 075, 550, 060, 000, 000, 000, 000, 000, 250,	00};	break;
			case 7: 	_itemRes	= new int[11]	{600, 100, 600, 080, 000, 000, 000, 000, 000, 330,	00};	break;
			case 8: 	_itemRes	= new int[11]	{750, 100, 700, 080, 000, 000, 000, 000, 000, 230,	00};	break;
			case 9: 	_itemRes	= new int[11]	{1000,100, 500, 060, 000, 000, 000, 000, 000, 410,	00};	break;
			case 10: 	_itemRes	= new int[11]	{800, 120, 600, 070, 050, 000, 000, 000, 000, 410,	00};	break;
			case 11: 	_itemRes	= new int[11]	{800, 130, 500, 085, 100, 000, 000, 000, 000, 410,	00};	break;
			case 12: 	_itemRes	= new int[11]	{700, 140, 500, 090, 150, 000, 000, 000, 000, 470,	00};	break;
			case 13: 	_itemRes	= new int[11]	{600, 150, 500, 100, 150, 000, 025, 010, 000, 500,	00};	break;
			case 14: 	_itemRes	= new int[11]	{500, 150, 500, 120, 200, 000, 060, 025, 000, 250,	00};	break;
			case 15: 	_itemRes	= new int[11]	{400, 160, 400, 130, 220, 000, 100, 040, 000, 210,	00};	break;
			case 16: 	_itemRes	= new int[11]	{000, 200, 300, 150, 250, 030, 130, 060, 000, 120,	00};	break;
			case 17: 	_itemRes	= new int[11]	{000, 215, 200, 175, 250, 070, 150, 060, 000, 00,	00};	break;
			case 18: 	_itemRes	= new int[11]	{000, 230, 000, 200, 250, 090, 150, 070, 000, 00,	00};	break;
			case 19: 	_itemRes	= new int[11]	{000, 230, 000, 200, 250, 100, 150, 070, 010, 00,	00};	break;
			case 20: 	_itemRes	= new int[11]	{000, 160, 000, 150, 260, 120, 180, 070, 030, 00,	00};	break;
			case 21: 	_itemRes	= new int[11]	{000, 130, 000, 100, 280, 130, 180, 070, 050, 00,	00};	break;
			case 22: 	_itemRes	= new int[11]	{000, 080, 000, 050, 300, 150, 200, 080, 065, 00,	00};	break;
			case 23: 	_itemRes	= new int[11]	{000, 040, 000, 020, 300, 170, 250, 080, 075, 00,	00};	break;
			case 24: 	_itemRes	= new int[11]	{000, 000, 000, 000, 300, 200, 250, 100, 075, 00,	00};	break;
			case 25: 	_itemRes	= new int[11]	{000, 000, 000, 000, 300, 200, 250, 100, 085, 00,	00};	break;
			case 26: 	_itemRes	= new int[11]	{000, 000, 000, 000, 300, 220, 300, 100, 085, 00,	00};	break;
			case 27: 	_itemRes	= new int[11]	{000, 000, 000, 000, 300, 240, 300, 100, 085, 00,	00};	break;
			case 28: 	_itemRes	= new int[11]	{000, 000, 000, 000, 300, 260, 300, 100, 090, 00,	00};	break;
			case 29: 	_itemRes	= new int[11]	{000, 000, 000, 000, 300, 280, 300, 100, 100, 00,	00};	break;
		}

		return _itemRes;
	}
	/// Если не достаточно х2 х3 х4 х5 х6 для улучшения, то выводит информацию, какой надо иметь
	public	string	CalculateNeedBuild()
	{
		// Reset on every call, so only the gated levels below can turn it off. Any other level
		// returns an empty string with access granted.
		accessUpgrade	= true;
		
		string _tempStr	= string.Empty;
		switch	(DATAMine.itemKirka)
		{
			// Every third level is gated, and the required build_kuznica is level/3 + 1. For
			// example, level 3 needs 2 and level 27 needs 10.
			case 3:
				if (DATAMine.build_kuznica <	2)
				{
					accessUpgrade	= false;
					// The message puts the required number, with a leading space, between two
					// table strings. The same pattern repeats in each case.
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 2" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			case 6:
				if (DATAMine.build_kuznica <	3)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 3" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			case 9:
				if (DATAMine.build_kuznica <	4)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 4" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			case 12:
				if (DATAMine.build_kuznica <	5)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 5" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			case 15:
				if (DATAMine.build_kuznica <	6)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 6" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			case 18:
				if (DATAMine.build_kuznica <	7)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 7" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
				
			case 21:
				if (DATAMine.build_kuznica <	8)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 8" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			case 24:
				if (DATAMine.build_kuznica <	9)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 9" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
			
			
			case 27:
				if (DATAMine.build_kuznica <	10)
				{
					accessUpgrade	= false;
					_tempStr	= fontMainMap.forMenuBuildingTXT	[2] + " 10" + fontMainMap.forMenuBuildingTXT [26];
				}
				break;
		}
		return _tempStr;
	}
	
	// Use this for initialization
	void Start ()
	{
		Init ();
		// Level 30 is the top, so no further update is offered.
		if (DATAMine.itemKirka == 30)	accessUpdate	= false;
		else							accessUpdate	= true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Static flag that other code raises to ask for a re-read of the saved state. It is
		// cleared right after Init so the re-read runs once.
		if (calculateItemGet )
		{
			Init ();
			calculateItemGet	= false;
		}

		
		if (startProduction)
		{
			timeNow += Time.deltaTime;
			// float divided by int gives the elapsed fraction. For example, at level 1 with
			// timeNow 90, 90/180 = 0.5 and ceil(0.5*42) = 21.
			coinSpeedFactor	= GetSpeedUpFactor(timeNow / workTime[DATAMine.itemKirka - 1], coinSpeedGet[DATAMine.itemKirka - 1]);
			
			if ( timeNow >=	workTime[DATAMine.itemKirka - 1])	CompleteRepair ();

		}
		
		if (startUpgrading)
		{
			// timeNow is shared by both modes. Init sets the two flags exclusively, so only one
			// block advances it per frame.
			timeNow += Time.deltaTime;
			
			coinSpeedFactor	= GetSpeedUpFactor(timeNow / updatingTime[DATAMine.itemKirka - 1], coinSpeedUpdate[DATAMine.itemKirka - 1]);
			
			if ( timeNow >=	updatingTime[DATAMine.itemKirka - 1]) CompleteUpdate ();
			
		}
	}
	
	
	private	void	Init()
	{
		// Values other than 0, 1 and 2 leave both flags and timeNow as they were.
		switch (DATAMine.prodUpgrKirka)
		{
			
			/// Предмет простаивает
			case 0:
				startProduction	= false;
				startUpgrading	= false;
				
				break;
						
			/// Ремонтируем кирку
			case	1:
				startProduction	= true;
				startUpgrading	= false;
				
				// In scene 5, DATAMine.secondWork_M is added to the stored time. If the sum
				// already covers the duration, the repair finishes immediately instead of waiting
				// a frame.
				if (DATAMine.CurrentSceneID ==	5)	timeNow = DATAMine.secondWork_M	+ DATAMine.timeItemKirka;
				else 								timeNow	= DATAMine.timeItemKirka;
				if ( timeNow >=	workTime[DATAMine.itemKirka - 1])	CompleteRepair ();

			break;
			
			
			/// Обновляем кирку
			case	2:
				startProduction	= false;
				startUpgrading	= true;
				
				if (DATAMine.CurrentSceneID ==	5)	timeNow = DATAMine.secondWork_M + DATAMine.timeItemKirka;
				else 								timeNow	= DATAMine.timeItemKirka;
				if ( timeNow >=	updatingTime[DATAMine.itemKirka - 1])	CompleteUpdate ();
				
			break;
		}
		
	}
	
	/// <summary>
	/// Clears both flags and the timer so Update stops advancing, then restores strength for the
	/// current level without changing it.
	/// </summary>
	private void CompleteRepair()
	{
		/// Ремонт окончен работа не продолжается
		needRepear				= false;
		startProduction			= false;
		startUpgrading			= false;
		timeNow					= 0f;
		
		// Indexed by itemKirka - 1, matching the tables' zero-based layout.
		DATAMine.itemKirkaStrenght	= numberClick[DATAMine.itemKirka - 1];
		ControlUI_M.upgradePersent = true;
		
		/// Сохраняем изменения со сбросом времени
		DATAMine.SaveItem ();
	}
	
	/// <summary>
	/// Must raise DATAMine.itemKirka before reading numberClick. For example, level 1 becomes 2 and
	/// strength becomes numberClick[1] = 700, the new level's value.
	/// </summary>
	private void CompleteUpdate()
	{
		/// Обновление окончено работа не продолжается
		needRepear				= false;
		startProduction			= false;
		startUpgrading			= false;
		timeNow					= 0f;
		
		/// Новый уровень кирки
		DATAMine.itemKirka++;
		
		/// Новое количество кликов
		DATAMine.itemKirkaStrenght	= numberClick[DATAMine.itemKirka - 1];
		ControlUI_M.upgradePersent = true;

		/// Активация кнопки покупки
		///  30 - максимальная отметка предмета
		if (DATAMine.itemKirka == 30)	accessUpdate	= false;
		else							accessUpdate	= true;
		
		/// Сохраняем изменения со сбросом времени
		DATAMine.SaveItem ();
	}
	
	/// <summary>
	/// Returns ceil((1 - persent) * cost), which falls toward zero as persent nears 1. For example,
	/// 0.25 and 42 gives ceil(31.5) = 32.
	/// </summary>
	private int	GetSpeedUpFactor	(float persent, int	cost)
	{
		int temp	= Mathf.CeilToInt((1f - persent) * cost);
		
		return	temp;
	}

}
