/*
 * Drives a building's production popup by filling TextMesh labels and setting sprite colors and
 * positions for six screens: start, resource shortage, progress, completion, and progress and
 * completion of an extra-resource production. Each public UpdateInfo method switches on a building
 * id, reads that building's level from DATA and its per-level tables from systemBuild, and passes
 * the values to a private Short helper that writes one screen. ShortUIPP and ShortUIPPAR set
 * calculateTime or calculateTimePA along with the shared IDbuild field. From then on, Update
 * redraws the progress bar and countdown every frame from the building's static timers. The
 * shortage screen takes a snapshot of eleven resource stocks with the coin price already deducted,
 * and SubstractResourseForGold later writes that snapshot back into DATA and saves it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;
/// <summary>
/// Stock, levels and timers are read from DATA, systemBuild and static fields of the Build_
/// classes, so each screen shows their values at the moment its UpdateInfo method runs; the fields
/// below hold only screen references, flags, the price and the purchase snapshot.
/// </summary>
public class ProductionCore : MonoBehaviour {

	//--------------------------------------------------------------------------------------
	public SystemBuild systemBuild;														//ссылка на класс SystemBuild
	//--------------------------------------------------------------------------------------
	public TextMesh namesS;																//имя постройки-запуск
	public TextMesh eatNumberS;															//кол-во потребления


	public TextMesh discrS;																//название материалов потребления


	public SpriteRenderer butProdS;
	public SpriteRenderer butCancelS;
	public TextMesh butTextProdS;														//текст кнопки старта производства
	public TextMesh butTextCancelS;														//текст кнопки отмены производства
	/// <summary>
	/// In this class it is written only by ShortUIPS. It is true on the no-input path or when every
	/// required input is in stock, and false otherwise. The value stays as last set while other
	/// screens are shown.
	/// </summary>
	[HideInInspector] public bool accessProduction = false;						//разрешение на запуск производства

	public Material textRedEN;															//материал текста красный EN версия
	public Material textYellowEN;														//материал текста желтый EN версия

	public Material textRedRU;															//материал текста красный RU версия
	public Material textYellowRU;														//материал текста желтый RU версия
	//--------------------------------------------------------------------------------------
	public TextMesh namesNR;															//имя постройки-недостаточно ресурсов
	public TextMesh discrNR;															//текст-описание




	public SpriteRenderer butProdNR;
	public SpriteRenderer butExitNR;
	public SpriteRenderer coinPicNR;												//картинка монетки при дополнении производства
	public TextMesh butTextProdNR;													//текст на кнопке дополнения
	/// <summary>
	/// Set by ShortUIPNR as missing units times a per-unit factor, truncated to int. The same
	/// number is shown on the buy button and subtracted from the coin slot of massiveNoRes.
	/// </summary>
	public int costCoins;														//стоимость ресурсов
	/// <summary>
	/// Eleven slots in the fixed order log, stone, clay, metal ore, coal, gold ore, gold, diamond,
	/// grain, flour, coins. SubstractResourseForGold relies on this order when it copies the slots
	/// back into DATA.
	/// </summary>
	int[] massiveNoRes;															//массив ресурсов для покупки за монеты
	//--------------------------------------------------------------------------------------
	public TextMesh namesP;															//имя постройки-прогресс производства
	public TextMesh eatNumberP;														//потребление
	public TextMesh discrP;															//сообщение при отсутствии еды
	/// <summary>
	/// ProcessingLine sets the scale and position of this bar and its light, and ShortUIPP sets
	/// their color.
	/// </summary>
	public SpriteRenderer lineBar;													//линия производства
	public SpriteRenderer lineBarLight;												//линия производства-свет
	/// <summary>
	/// Gates the per-frame bar update in Update for regular production. ShortUIPP turns it on, and
	/// the start, shortage and completion dispatchers turn it off, so the bar stops moving when
	/// another screen is shown.
	/// </summary>
	public bool calculateTime;														//возможность счета времени производства
	/// <summary>
	/// Read by both switches in Update and overwritten by ShortUIPP and ShortUIPPAR, so the screen
	/// opened last decides which building's timer drives a bar.
	/// </summary>
	[HideInInspector] public byte IDbuild;								//для передачи постройки построек со временем производства
	/// <summary>
	/// Refreshed every frame by ProcessingLine with the speed-up price that is on the button at
	/// that moment.
	/// </summary>
	[HideInInspector] public int coinSpeedFact;									//фактор скорости за монеты


	public SpriteRenderer butSpeedP;
	public SpriteRenderer butCancelP;
	public SpriteRenderer coinPicP;													//картинка монеты для фактора ускорения
	public TextMesh butTextSpeedP;													//текст кнопки ускорения
	public TextMesh butTextCancelP;													//текст кнопки отмены производства
	//--------------------------------------------------------------------------------------
	//макросы времени
	public SpriteRenderer timeClick;
	/// <summary>
	/// Receives the mm:ss remaining time from ProcessingLine.
	/// </summary>
	public TextMesh counterClick;													//длительность производства		

	//--------------------------------------------------------------------------------------
	//экран вопроса
	public ProductionHelp prodHelp;
	//--------------------------------------------------------------------------------------
	
	//завершения производства
	public TextMesh namesC;															//имя постройки
	public SpriteRenderer butCompleteC;
	public TextMesh butTextCompleteC;												//текст кнопки получения ресурса
	//--------------------------------------------------------------------------------------
	//производство доп ресурсов
	public TextMesh namesPA;														//имя постройки-прогресс производства


	public TextMesh discrPA1;														//описание 1 строка


	public TextMesh discrPA2;														//описание 2 строка



	/// <summary>
	/// Only ProcessingLineAddRes moves and scales these two sprites.
	/// </summary>
	public SpriteRenderer lineBarPA;												//линия производства
	public SpriteRenderer lineBarLightPA;											//линия производства-свет
	//макросы времени
	public TextMesh time;															//длительность производства
	/// <summary>
	/// ShortUIPPAR sets it and UpdateInfoProdCompleteAddRes clears it. While it is true, Update
	/// redraws the extra-resource bar for IDbuild 10 or 16.
	/// </summary>
	public bool calculateTimePA;									//возможность подсчета времени производства
	public SpriteRenderer butCancelPA;
	public TextMesh butTextCancelPA;												//текст кнопки отмены производства
	//--------------------------------------------------------------------------------------
	//получения дополниетльного ресурса
	public TextMesh namesPC;														//имя постройки

	public TextMesh discrPC1;														//описание 1, 2 строки


	public TextMesh discrPC2;														//описание 2 строка



	public SpriteRenderer butCompleteCA;
	public TextMesh butTextCompleteCA;												//текст кнопки получения ресурса


	public FontMainMap fontMainMap;

	/// <summary>
	/// Runs once per frame. Each case redraws only while that building's static startProduction
	/// flag is true, using its elapsed timer and the work time for its current level. Levels start
	/// at 1, so tables are indexed with level minus one. Ids not listed, and id 19, leave the bar
	/// untouched. Both blocks may run in the same frame, but they share IDbuild, so a given id
	/// matches a case in only one of them.
	/// </summary>
	void Update(){
		if(calculateTime == true){
			switch(IDbuild){
			case 19:
				break;
			case 1:
				if(Build_lesopilka.startProduction == true)ProcessingLine(Build_lesopilka.timeNow , systemBuild.build_lesopilka.timeWork[DATA.build_lesopilka - 1], systemBuild.build_lesopilka.coinSpeedFactor);
				break;
			case 2:
				// Id 2 pairs the level and timer of Build_kirpZavod with the tables of
				// build_kamenolomnya, the same pairing every dispatcher below uses for this id.
				if(Build_kirpZavod.startProduction == true)ProcessingLine(Build_kirpZavod.timeNow , systemBuild.build_kamenolomnya.timeWork[DATA.build_kirpZavod - 1], systemBuild.build_kamenolomnya.coinSpeedFactor);
				break;
			case 4:
				if(Build_ribak.startProduction == true)ProcessingLine(Build_ribak.timeNow , systemBuild.build_ribak.timeWork[DATA.build_ribak - 1], systemBuild.build_ribak.coinSpeedFactor);
				break;
			case 8:
				if(Build_remeslenaya.startProduction == true)ProcessingLine(Build_remeslenaya.timeNow , systemBuild.build_remeslenaya.timeWork[DATA.build_remeslennaya - 1], systemBuild.build_remeslenaya.coinSpeedFactor);
				break;
			case 9:
				if(Build_liteiniy.startProduction == true)ProcessingLine(Build_liteiniy.timeNow , systemBuild.build_liteiniy.timeWork[DATA.build_liteiniy - 1], systemBuild.build_liteiniy.coinSpeedFactor);
				break;
			case 18:
				if(Build_melnica.startProduction == true)ProcessingLine(Build_melnica.timeNow , systemBuild.build_melnica.timeWork[DATA.build_melnica - 1], systemBuild.build_melnica.coinSpeedFactor);
				break;
			case 20:
				if(Build_pekarnya.startProduction == true)ProcessingLine(Build_pekarnya.timeNow , systemBuild.build_pekarnya.timeWork[DATA.build_pekarnya - 1], systemBuild.build_pekarnya.coinSpeedFactor);
				break;
			case 21:
				if(Build_ferma.startProduction == true)ProcessingLine(Build_ferma.timeNow , systemBuild.build_ferma.timeWork[DATA.build_ferma - 1], systemBuild.build_ferma.coinSpeedFactor);
				break;
			case 22:
				if(Build_uvelirnaya.startProduction == true)ProcessingLine(Build_uvelirnaya.timeNow , systemBuild.build_uvelirnaya.timeWork[DATA.build_uvelirnaya - 1], systemBuild.build_uvelirnaya.coinSpeedFactor);
				break;
			case 23:
				if(Build_monetniyDvor.startProduction == true)ProcessingLine(Build_monetniyDvor.timeNow , systemBuild.build_monetniyDvor.timeWork[DATA.build_monetniyDvor - 1], systemBuild.build_monetniyDvor.coinSpeedFactor);
				break;
			}
		
		}
		if(calculateTimePA == true){
			switch(IDbuild){
			case 10:
				// Extra-resource buildings pass their timeRes timer and a single timeWork value
				// instead of a per-level table, and they have no coin speed-up factor.
				if(Build_koster.startProduction == true)ProcessingLineAddRes(Build_koster.timeRes , systemBuild.build_koster.timeWork);
				break;
			case 16:
				if(Build_fontan.startProduction == true)ProcessingLineAddRes(Build_fontan.timeRes, systemBuild.build_fontan.timeWork);
				break;
			}
		}
	}
	//подсчет процесса производства
	void ProcessingLine(float _timeNow, int _workTime, int _coinSpeedFactor){
		float _coinDown = (float)_timeNow / (float)_workTime;
		float _lerp = Mathf.Lerp(-1.28f, 0.0f, _coinDown);
		//линия процесса гринд
		lineBar.transform.localScale = new Vector3(_coinDown, 1.0f, 1.0f);
		//линия процесса позиция
		lineBar.transform.localPosition = new Vector3(_lerp, 0.0f, 0.0f);
		//линия подсвечивания гринд
		lineBarLight.transform.localScale = new Vector3(_coinDown * 3.5f, 1, 1);
		//линия подсвечивания позиция
		lineBarLight.transform.localPosition = new Vector3(_lerp, 0.0f, 0.0f);





		//комментарии по макросам
		float	_time1 = (float)_workTime - (float)_timeNow;




		// Remaining seconds are clamped at 0, so a timer that runs past workTime shows 00:00
		// instead of a negative count.
		if(_time1 < 0)_time1 = 0; 

		

		string _tempChange = string.Empty;
		// Whole minutes, padded to two digits. There is no hour field, so 125 minutes prints as
		// 125. Example: 225 seconds left gives 3 minutes, written 03.
		int _rez1 = (int)_time1/60;

		if(_rez1 < 10){
			_tempChange = "0" + _rez1;
		}else{
			_tempChange = string.Empty + _rez1;
		}

	
	
		// Seconds left after the whole minutes, truncated. For 225 seconds this gives 45, so the
		// label reads 03:45.
		int _rez2 = (int)(_time1 - _rez1*60);
		if(_rez2 < 10){
			_tempChange += ":0" + _rez2;
		}else{
			_tempChange += ":" + _rez2;
		}
		counterClick.text = _tempChange;

		// The button text is a text-table entry followed by the factor.
		butTextSpeedP.text = fontMainMap.forMenuBuildingTXT[66] + _coinSpeedFactor;
		coinSpeedFact = _coinSpeedFactor;

		//смещение картинки монет для фактора ускорения
		float _checkNum = 0;
		// Counts the decimal digits of the factor and shifts the coin icon right by 0.06 per
		// digit, so it stays beside the number. Example: 250 becomes 25, then 2.5, then 0.25 in
		// three passes, so the icon sits at 0.70 + 0.18 = 0.88.
		byte _posit = 0;
		_checkNum = _coinSpeedFactor;
		while(_checkNum >= 1){
			_checkNum = _checkNum/10f;
			_posit ++;
		}
		// For a factor of 0 the loop never runs and _checkNum stays exactly 0, which gets the
		// fixed position 0.76. A negative factor also skips the loop but lands at 0.70.
		if(_checkNum == 0){
			coinPicP.transform.localPosition = new Vector3(0.76f, 0, 0);
		}else{
			coinPicP.transform.localPosition = new Vector3(0.70f + _posit * 0.06f, 0, 0);
		}
		
	}

	//подсчет производства дополнительных ресурсов
	void ProcessingLineAddRes(float _timeNow, int _workTime){
		float _coinDown = (float)_timeNow / (float)_workTime;
		float _lerp = Mathf.Lerp(-1.28f, 0.0f, _coinDown);
		//линия процесса гринд
		lineBarPA.transform.localScale = new Vector3(_coinDown, 1.0f, 1.0f);
		//линия процесса позиция
		lineBarPA.transform.localPosition = new Vector3(_lerp, 0.0f, 0.0f);
		//линия подсвечивания гринд
		lineBarLightPA.transform.localScale = new Vector3(_coinDown * 3.5f, 1, 1);
		//линия подсвечивания позиция
		lineBarLightPA.transform.localPosition = new Vector3(_lerp, 0.0f, 0.0f);
		




		//комментарии по макросам
		float _time1 = (float)_workTime - (float)_timeNow;
		
		string _resI2 = string.Empty;
		// Whole hours, not padded; below one hour the field is 0. Example: 3725 seconds gives 1
		// hour and leaves 125.
		int _int1 = (int)(_time1/3600);
		if(_int1 >= 1){
			_time1 -= _int1*3600;
			_resI2 = string.Empty + _int1 + ":";
		}else{
			_resI2 = "0:";
		}
		
		
		// Whole minutes of what is left, padded to two digits. Continuing the example, 125 gives
		// 2, written 02, and leaves 5.
		int _int2 = (int)(_time1/60);
		if(_int2 >= 1){
			_time1 -= _int2*60;
			if(_int2 < 10){
				_resI2 += "0" + _int2 + ":";
			}else{
				_resI2 += string.Empty + _int2 + ":";
			}
		}else{
			_resI2 += "00:";
		}
		
		// Remaining seconds padded to two digits: 5 becomes 05, so the label reads 1:02:05.
		int _int3 = (int)_time1;
		if(_int3 < 10){
			_resI2 += "0" + _int3;
		}else{
			_resI2 += string.Empty + _int3;
		}
		time.text = _resI2;


	}

	//меняем информацию при начале производства
	public void UpdateInfoProdStart(byte idBuild, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble){
		// This screen has no progress bar, so the per-frame bar update is stopped. An unknown id
		// changes nothing else.
		calculateTime  = false;
		switch(idBuild)
		{
		case 1:	
			ShortUIPS(DATA.build_lesopilka, fontMainMap.forMenuBuildingTXT[0] + " " + + DATA.build_lesopilka + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_lesopilka.resurseNeed[DATA.build_lesopilka - 1], 0, 
			          systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1],
			          DATA.resLog, 0,
			          systemBuild.build_lesopilka.foodGet[DATA.build_lesopilka - 1], 1);
			break;
		case 2:	
			ShortUIPS(DATA.build_kirpZavod, fontMainMap.forMenuBuildingTXT[1] + " " + + DATA.build_kirpZavod + fontMainMap.forMenuBuildingTXT[26], 
			          productionGroup, null, 
			          systemBuild.build_kamenolomnya.resurseNeed[DATA.build_kirpZavod - 1], 0, 
			          systemBuild.build_kamenolomnya.resurseGet[DATA.build_kirpZavod - 1], 
			          DATA.resStone, 0,
			          systemBuild.build_kamenolomnya.foodGet[DATA.build_kirpZavod - 1], 1);
			break;

		case 4:
			// Id 4 has no input. Its output is the level's base amount passed through
			// systemBuild.build_lodka.CalculeteAddResourseForRibak, and method 0 allows production
			// without checking stock.
			ShortUIPS(DATA.build_ribak, fontMainMap.forMenuBuildingTXT[3] + " " + + DATA.build_ribak + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null, 
			          0, 0,
			          systemBuild.build_lodka.CalculeteAddResourseForRibak(systemBuild.build_ribak.resurseGet[DATA.build_ribak - 1]),
			          DATA.resFood, 0,
			          systemBuild.build_ribak.foodGet[DATA.build_ribak - 1], 0);
			break;
		case 8:	
			ShortUIPS(DATA.build_remeslennaya, fontMainMap.forMenuBuildingTXT[10] + " " + + DATA.build_remeslennaya + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_remeslenaya.resurseNeed[DATA.build_remeslennaya - 1], 0,
			          systemBuild.build_remeslenaya.resurseGet[DATA.build_remeslennaya - 1],
			          DATA.resClay, 0,
			          systemBuild.build_remeslenaya.foodGet[DATA.build_remeslennaya - 1], 1);
			break;
		case 9:
			// Coal is always the foundry's first input. The second is metal ore when
			// Build_liteiniy.firstRes is true and gold ore otherwise.
			if(Build_liteiniy.firstRes == true){
				ShortUIPS(DATA.build_liteiniy, fontMainMap.forMenuBuildingTXT[7] + " " + + DATA.build_liteiniy + fontMainMap.forMenuBuildingTXT[26],
				          null, productionGroupDouble,
				          systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1], 
				          systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1],
				          systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1],
				          DATA.resCoal, 
				          DATA.resMetalOre,
				          systemBuild.build_liteiniy.foodGet[DATA.build_liteiniy - 1], 2);
			}else{
				ShortUIPS(DATA.build_liteiniy, fontMainMap.forMenuBuildingTXT[7] + " " + + DATA.build_liteiniy + fontMainMap.forMenuBuildingTXT[26],
				          null, productionGroupDouble,
				          systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1], 
				          systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1],
				          systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1],
				          DATA.resCoal, 
				          DATA.resGoldOre,
				          systemBuild.build_liteiniy.foodGet[DATA.build_liteiniy - 1], 2);

			}
			break;


		case 18:	
			ShortUIPS(DATA.build_melnica, fontMainMap.forMenuBuildingTXT[18] + " " + + DATA.build_melnica + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_melnica.resurseNeed[DATA.build_melnica - 1], 0,
			          systemBuild.build_melnica.resurseGet[DATA.build_melnica - 1],
			          DATA.resGrain, 0,
			          systemBuild.build_melnica.foodGet[DATA.build_melnica - 1], 1);
			break;

		case 20:
			ShortUIPS(DATA.build_pekarnya, fontMainMap.forMenuBuildingTXT[19] + " " + + DATA.build_pekarnya + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_pekarnya.resurseNeed[DATA.build_pekarnya - 1], 0,
			          systemBuild.build_pekarnya.resurseGet[DATA.build_pekarnya - 1],
			          DATA.resFlour, 0,
			          systemBuild.build_pekarnya.foodGet[DATA.build_pekarnya - 1], 1);
			break;
		case 21:
			ShortUIPS(DATA.build_ferma, fontMainMap.forMenuBuildingTXT[20] + " " + + DATA.build_ferma + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_ferma.resurseNeed[DATA.build_ferma - 1], 0,
			          systemBuild.build_ferma.resurseGet[DATA.build_ferma - 1],
			          DATA.resGrain, 0,
			          systemBuild.build_ferma.foodGet[DATA.build_ferma - 1], 1);
			break;
		case 22:
			// Id 22 also uses method 2, so it writes the same build_liteiniy flags as the foundry.
			ShortUIPS(DATA.build_uvelirnaya, fontMainMap.forMenuBuildingTXT[21] + " " + + DATA.build_uvelirnaya + fontMainMap.forMenuBuildingTXT[26],
			          null, productionGroupDouble,
			          systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya - 1], 
			          systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya - 1],
			          systemBuild.build_uvelirnaya.resurseGet[DATA.build_uvelirnaya - 1],
			          DATA.resGold, 
			          DATA.resDiamond,
			          systemBuild.build_uvelirnaya.foodGet[DATA.build_uvelirnaya - 1], 2);
			break;
		case 23:
			ShortUIPS(DATA.build_monetniyDvor, fontMainMap.forMenuBuildingTXT[22] + " " + + DATA.build_monetniyDvor + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_monetniyDvor.resurseNeed[DATA.build_monetniyDvor - 1], 0,
			          systemBuild.build_monetniyDvor.resurseGet[DATA.build_monetniyDvor - 1],
			          DATA.resGold, 0,
			          systemBuild.build_monetniyDvor.foodGet[DATA.build_monetniyDvor - 1], 1);
			break;
		}
	}

	//меняем информацию при недостатке ресурсов
	public void UpdateInfoProdNoRes(byte idBuild, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble){
		calculateTime  = false;	
		switch(idBuild)
		{
		case 1:	
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[0] + " " + + DATA.build_lesopilka + fontMainMap.forMenuBuildingTXT[26],
			           systemBuild.build_lesopilka.resurseNeed[DATA.build_lesopilka - 1], 0,
			           DATA.resLog, 0,
			           productionGroup, null,
			           new int[]{0, DATA.resStone, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
				DATA.resGrain, DATA.resFlour, DATA.resCoins}, 1, 0.70f, 0);
			break;
		case 2:	
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[1] + " " + + DATA.build_kirpZavod + fontMainMap.forMenuBuildingTXT[26],
			           systemBuild.build_kamenolomnya.resurseNeed[DATA.build_kirpZavod - 1], 0, 
			           DATA.resStone, 0,
			           productionGroup, null,
			           new int[]{DATA.resLog, 0, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
				DATA.resGrain, DATA.resFlour, 
				DATA.resCoins}, 1, 0.70f, 0);
			break;
		case 8:	
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[10] + " " + + DATA.build_remeslennaya + fontMainMap.forMenuBuildingTXT[26], 
			           systemBuild.build_remeslenaya.resurseNeed[DATA.build_remeslennaya - 1], 0,
			           DATA.resClay, 0,
			           productionGroup, null,
			           new int[]{DATA.resLog, DATA.resStone, 0, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
				DATA.resGrain, DATA.resFlour, DATA.resCoins}, 1, 0.70f, 0);
			break;
		case 9:
			// These are the array slots for coal and for the selected ore. Each holds the amount
			// left after the need when resDouble1 or resDouble2 says that input is sufficient.
			// Otherwise it is 0, because the whole stock is used and the shortfall is bought.
			int _resLiteiniyY1 = 0;
			int _resLiteiniyY2 = 0;
			// Per-unit coin price for the missing ore. It is replaced by the price of the
			// selected ore.
			float _fact2 = 9;
			if(systemBuild.build_liteiniy.resDouble1 == true){
				_resLiteiniyY1 = DATA.resCoal - systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1];
			}else{
				_resLiteiniyY1 = 0;
			}
			if(Build_liteiniy.firstRes == true){
				_fact2 = 6.3f;
				if(systemBuild.build_liteiniy.resDouble2 == true){
					_resLiteiniyY2 = DATA.resMetalOre - systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1];
				}else{
					_resLiteiniyY2 = 0;
				}
			}else{
				_fact2 = 17.5f;
				if(systemBuild.build_liteiniy.resDouble2 == true){
					_resLiteiniyY2 = DATA.resGoldOre - systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1];
				}else{
					_resLiteiniyY2 = 0;
				}
			}
			// The two calls differ only in which ore slot receives the computed value; the other
			// ore keeps its full stock. Coal costs 2.8 coins per missing unit.
			if(Build_liteiniy.firstRes == true){
				ShortUIPNR(
					fontMainMap.forMenuBuildingTXT[7] + " " + + DATA.build_liteiniy + fontMainMap.forMenuBuildingTXT[26],
					systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1], 
					systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1],
					DATA.resCoal, DATA.resMetalOre,
					null, productionGroupDouble,
					new int[]{DATA.resLog, DATA.resStone, DATA.resClay, _resLiteiniyY2, _resLiteiniyY1, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
						DATA.resGrain, DATA.resFlour, DATA.resCoins}, 2, 2.8f, _fact2);
			}else{
				ShortUIPNR(
					fontMainMap.forMenuBuildingTXT[7] + " " + + DATA.build_liteiniy + fontMainMap.forMenuBuildingTXT[26],
					systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1], 
					systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1],
					DATA.resCoal, DATA.resGoldOre,
					null, productionGroupDouble,
					new int[]{DATA.resLog, DATA.resStone, DATA.resClay, DATA.resMetalOre, _resLiteiniyY1, _resLiteiniyY2, DATA.resGold, DATA.resDiamond,
						DATA.resGrain, DATA.resFlour, DATA.resCoins}, 2, 2.8f, _fact2);
			}
			break;
		case 18:	
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[18] + " " + + DATA.build_melnica + fontMainMap.forMenuBuildingTXT[26],
			           systemBuild.build_melnica.resurseNeed[DATA.build_melnica - 1], 0,
			           DATA.resGrain, 0,
			           productionGroup, null,
			           new int[]{DATA.resLog, DATA.resStone, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
				0, DATA.resFlour, DATA.resCoins}, 1, 0.70f, 0);
			break;
		case 20:
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[19] + " " + + DATA.build_pekarnya+ fontMainMap.forMenuBuildingTXT[26],
			           systemBuild.build_pekarnya.resurseNeed[DATA.build_pekarnya - 1], 0,
			           DATA.resFlour, 0,
			           productionGroup, null,
			           new int[]{DATA.resLog, DATA.resStone, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
				DATA.resGrain, 0, DATA.resCoins}, 1, 25.2f, 0);
			break;
		case 21:
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[20] + " " + + DATA.build_ferma + fontMainMap.forMenuBuildingTXT[26],
			           systemBuild.build_ferma.resurseNeed[DATA.build_ferma - 1], 0,
			           DATA.resGrain, 0,
			           productionGroup, null,
			           new int[]{DATA.resLog, DATA.resStone, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, DATA.resGold, DATA.resDiamond,
				0, DATA.resFlour, DATA.resCoins}, 1, 1.5f, 0);
			break;
		case 22:
			int _resUvelirnaya1 = 0;
			int _resUvelirnaya2 = 0;
			// The jeweler reads the build_liteiniy sufficiency flags, which ShortUIPS set for
			// whichever method-2 building was last shown on the start screen.
			if(systemBuild.build_liteiniy.resDouble1 == true){
				_resUvelirnaya1 = DATA.resGold - systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya - 1];
			}else{
				_resUvelirnaya1 = 0;
			}
			if(systemBuild.build_liteiniy.resDouble2 == true){
				_resUvelirnaya2 = DATA.resDiamond - systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya - 1];
			}else{
				_resUvelirnaya2 = 0;
			}
			// Gold costs 157.5 and diamonds 70 coins per missing unit.
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[21] + " " + + DATA.build_uvelirnaya + fontMainMap.forMenuBuildingTXT[26], 
			           systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya - 1], 
			           systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya - 1],
			           DATA.resGold, DATA.resDiamond,
			           null, productionGroupDouble,
			           new int[] {DATA.resLog, DATA.resStone, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, 
				_resUvelirnaya1, _resUvelirnaya2, DATA.resGrain, DATA.resFlour, DATA.resCoins}, 2, 157.5f, 70f);
			break;
		case 23:
			ShortUIPNR(fontMainMap.forMenuBuildingTXT[22] + " " + + DATA.build_monetniyDvor + fontMainMap.forMenuBuildingTXT[26],
			           systemBuild.build_monetniyDvor.resurseNeed[DATA.build_monetniyDvor - 1], 0,
			           DATA.resGold, 0,
			           productionGroup, null,
			           new int[]{DATA.resLog, DATA.resStone, DATA.resClay, DATA.resMetalOre, DATA.resCoal, DATA.resGoldOre, 0, DATA.resDiamond,
				DATA.resGrain, DATA.resFlour, DATA.resCoins}, 1, 157.5f, 0);
			break;
		}
	}

	//меняем информацию при прогрессе производства
	public void UpdateInfoProdProgress(byte idBuild, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble) {
		transform.localPosition = new Vector3(0, 0.3f, 2);
		switch(idBuild)
		{
		case 1:	
			ShortUIPP(fontMainMap.forMenuBuildingTXT[0] + " " + + DATA.build_lesopilka + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup,null,
			          systemBuild.build_lesopilka.resurseNeed[DATA.build_lesopilka - 1], 0,
			          systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1], 
			          systemBuild.build_lesopilka.productionEat, systemBuild.build_lesopilka.productionNoEat, idBuild, 1);
			break;
		case 2:	
			ShortUIPP(fontMainMap.forMenuBuildingTXT[1] + " " + + DATA.build_kirpZavod + fontMainMap.forMenuBuildingTXT[26], 
			          productionGroup,null, 
			          systemBuild.build_kamenolomnya.resurseNeed[DATA.build_kirpZavod - 1], 0, 
			          systemBuild.build_kamenolomnya.resurseGet[DATA.build_kirpZavod - 1],
			          systemBuild.build_kamenolomnya.productionEat, systemBuild.build_kamenolomnya.productionNoEat, idBuild, 1);
			break;

		case 4:
			ShortUIPP(fontMainMap.forMenuBuildingTXT[3] + " " + + DATA.build_ribak + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null, 
			          0, 0,
			          systemBuild.build_lodka.CalculeteAddResourseForRibak(systemBuild.build_ribak.resurseGet[DATA.build_ribak - 1]),
			          systemBuild.build_ribak.productionEat, systemBuild.build_ribak.productionNoEat, idBuild, 0);
			break;
		case 8:	
			ShortUIPP(fontMainMap.forMenuBuildingTXT[10] + " " + + DATA.build_remeslennaya + fontMainMap.forMenuBuildingTXT[26], 
			          productionGroup,null, 
			          systemBuild.build_remeslenaya.resurseNeed[DATA.build_remeslennaya - 1], 0,
			          systemBuild.build_remeslenaya.resurseGet[DATA.build_remeslennaya - 1], 
			          systemBuild.build_remeslenaya.productionEat, systemBuild.build_remeslenaya.productionNoEat, idBuild, 1);
			break;
		case 9:
			ShortUIPP(fontMainMap.forMenuBuildingTXT[7] + " " + + DATA.build_liteiniy + fontMainMap.forMenuBuildingTXT[26],
			          null, productionGroupDouble, 
			          systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy - 1],
			          systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy - 1],
			          systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1],
			          systemBuild.build_liteiniy.productionEat, systemBuild.build_liteiniy.productionNoEat, idBuild, 2);

			break;


		case 18:	
			ShortUIPP(fontMainMap.forMenuBuildingTXT[18] + " " + + DATA.build_melnica + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_melnica.resurseNeed[DATA.build_melnica - 1], 0, 
			          systemBuild.build_melnica.resurseGet[DATA.build_melnica - 1],
			          systemBuild.build_melnica.productionEat, systemBuild.build_melnica.productionNoEat, idBuild, 1);
			break;

		case 20:
			ShortUIPP(fontMainMap.forMenuBuildingTXT[19] + " " + + DATA.build_pekarnya + fontMainMap.forMenuBuildingTXT[26], 
			          productionGroup, null,
			          systemBuild.build_pekarnya.resurseNeed[DATA.build_pekarnya - 1], 0, 
			          systemBuild.build_pekarnya.resurseGet[DATA.build_pekarnya - 1],
			          systemBuild.build_pekarnya.productionEat, systemBuild.build_pekarnya.productionNoEat, idBuild, 1);
			break;
		case 21:
			ShortUIPP(fontMainMap.forMenuBuildingTXT[20] + " " + + DATA.build_ferma + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup,null,
			          systemBuild.build_ferma.resurseNeed[DATA.build_ferma - 1], 0,
			          systemBuild.build_ferma.resurseGet[DATA.build_ferma - 1],
			          systemBuild.build_ferma.productionEat, systemBuild.build_ferma.productionNoEat, idBuild, 1);
			break;
		case 22:
			ShortUIPP(fontMainMap.forMenuBuildingTXT[21] + " " + + DATA.build_uvelirnaya + fontMainMap.forMenuBuildingTXT[26],
			          null, productionGroupDouble, 
			          systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya - 1],
			          systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya - 1],
			          systemBuild.build_uvelirnaya.resurseGet[DATA.build_uvelirnaya - 1],
			          systemBuild.build_uvelirnaya.productionEat, systemBuild.build_uvelirnaya.productionNoEat, idBuild, 2);
			break;
		case 23:
			ShortUIPP(fontMainMap.forMenuBuildingTXT[22] + " " + + DATA.build_monetniyDvor + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup,null,
			          systemBuild.build_monetniyDvor.resurseNeed[DATA.build_monetniyDvor - 1], 0,
			          systemBuild.build_monetniyDvor.resurseGet[DATA.build_monetniyDvor - 1],
			          systemBuild.build_monetniyDvor.productionEat, systemBuild.build_monetniyDvor.productionNoEat, idBuild, 1);
			break;
		}
	}

	//меняем информацию при завершении производства
	public void UpdateInfoProdComplete(byte idBuild, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble){
		calculateTime  = false;
	
		switch(idBuild)
		{
		case 1:	
			ShortUIPC(fontMainMap.forMenuBuildingTXT[0] + " " + + DATA.build_lesopilka + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1], 1);
			break;
		case 2:	
			ShortUIPC(fontMainMap.forMenuBuildingTXT[1] + " " + + DATA.build_kirpZavod + fontMainMap.forMenuBuildingTXT[26], 
			          productionGroup, null, 
			          systemBuild.build_kamenolomnya.resurseGet[DATA.build_kirpZavod - 1], 1);
			break;

		case 4:
			ShortUIPC(fontMainMap.forMenuBuildingTXT[3] + " " + + DATA.build_ribak + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,  
			          systemBuild.build_ribak.resurseGet[DATA.build_ribak - 1], 1);
			break;
		case 8:	
			ShortUIPC(fontMainMap.forMenuBuildingTXT[10] + " " + + DATA.build_remeslennaya + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup,null, 
			          systemBuild.build_remeslenaya.resurseGet[DATA.build_remeslennaya - 1], 1);
			break;
		case 9:
			ShortUIPC(fontMainMap.forMenuBuildingTXT[7] + " " + + DATA.build_liteiniy + fontMainMap.forMenuBuildingTXT[26],
			          null, productionGroupDouble,
			          systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1], 2);
			break;


		case 18:	
			ShortUIPC(fontMainMap.forMenuBuildingTXT[18] + " " + + DATA.build_melnica + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_melnica.resurseGet[DATA.build_melnica - 1], 1);					
			break;

		case 20:
			ShortUIPC(fontMainMap.forMenuBuildingTXT[19] + " " + + DATA.build_pekarnya + fontMainMap.forMenuBuildingTXT[26], 
			          productionGroup, null, 
			          systemBuild.build_pekarnya.resurseGet[DATA.build_pekarnya - 1], 1);			
			break;
		case 21:
			ShortUIPC(fontMainMap.forMenuBuildingTXT[20] + " " + + DATA.build_ferma + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null,
			          systemBuild.build_ferma.resurseGet[DATA.build_ferma - 1], 1);
			break;
		case 22:
			ShortUIPC(fontMainMap.forMenuBuildingTXT[21] + " " + + DATA.build_uvelirnaya + fontMainMap.forMenuBuildingTXT[26],
			          null, productionGroupDouble, 
			          systemBuild.build_uvelirnaya.resurseGet[DATA.build_uvelirnaya - 1], 2);
			break;
		case 23:
			ShortUIPC(fontMainMap.forMenuBuildingTXT[22] + " " + + DATA.build_monetniyDvor + fontMainMap.forMenuBuildingTXT[26],
			          productionGroup, null, 
			          systemBuild.build_monetniyDvor.resurseGet[DATA.build_monetniyDvor - 1], 1);
			break;
		}
	}


	//меняем информацию при дополнительном производстве
	public void UpdateInfoProdProgressAddRes(byte idBuild) {
		switch(idBuild)
		{
		case 10:
			ShortUIPPAR(fontMainMap.forMenuBuildingTXT[8] + " " + + DATA.build_koster + fontMainMap.forMenuBuildingTXT[26], idBuild, true);
			break;
		case 16:	
			ShortUIPPAR(fontMainMap.forMenuBuildingTXT[15] + " " + + DATA.build_fontan + fontMainMap.forMenuBuildingTXT[26], idBuild, false);
			break;
		}
	}

	//меняем информацию при завершении дополнительного производства
	public void UpdateInfoProdCompleteAddRes(byte idBuild, ProductionGroupAddRes productionGroupAddRes){
		// Stops the extra-resource bar before the completion screen is drawn. The bool passed
		// below chooses which picture ProductionGroupAddRes shows.
		calculateTimePA  = false;




		switch(idBuild)
		{
		case 10:	
			ShortUIPCAR(fontMainMap.forMenuBuildingTXT[8] + " " + + DATA.build_koster + fontMainMap.forMenuBuildingTXT[26],
			            productionGroupAddRes, true);
			break;
		case 16:	
			ShortUIPCAR(fontMainMap.forMenuBuildingTXT[15] + " " + + DATA.build_fontan + fontMainMap.forMenuBuildingTXT[26],
			            productionGroupAddRes, false);
			break;
		}
	}


	//запуск производства
	void ShortUIPS(byte buildLevel, string names, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble, int resNeed1, int resNeed2, int resGet, int resNeedStor1, int resNeedStor2, int resNeedFood, byte methodProd){
		namesS.text = names;
		switch(methodProd){
		// With no input to check, only the output is shown and production is always allowed.
		case 0:	//для охотничьей хижины





			productionGroup.numResProdComplete.text = string.Empty + resGet;
			//разрешение на производство
			accessProduction = true;
			break;
		case 1: //для производства, которое требует 1 ресурс
			productionGroup.numResProdNeed.text = string.Empty + resNeed1;
			productionGroup.numResProdGot.text = string.Empty + resGet;				
			// Enough stock turns the need figure yellow and allows production; a shortfall turns
			// it red and blocks production. Example: need 50 and stock 30 give red and false.
			if(resNeedStor1 >= resNeed1){
				productionGroup.numResProdNeed.GetComponent<Renderer>().material = textYellowEN;
				//разрешение на производство
				accessProduction = true;
			}else{
				productionGroup.numResProdNeed.GetComponent<Renderer>().material = textRedEN;
				//запрещение на производство
				accessProduction = false;
			}
			break;
		case 2:	//для обработки металла и золота
			productionGroupDouble.numResProdNeed1.text = string.Empty + resNeed1;
			productionGroupDouble.numResProdNeed2.text = string.Empty + resNeed2;
			productionGroupDouble.numResProdGot.text = string.Empty + resGet;
			// Each input is checked separately, and the result is stored on build_liteiniy, where
			// ShortUIPNR and UpdateInfoProdNoRes read it later.
			if(resNeedStor1 >= resNeed1){
				productionGroupDouble.numResProdNeed1.GetComponent<Renderer>().material = textYellowEN;
				systemBuild.build_liteiniy.resDouble1 = true;
			}else{
				productionGroupDouble.numResProdNeed1.GetComponent<Renderer>().material = textRedEN;
				systemBuild.build_liteiniy.resDouble1 = false;
			}
			if(resNeedStor2 >= resNeed2){
				productionGroupDouble.numResProdNeed2.GetComponent<Renderer>().material = textYellowEN;
				systemBuild.build_liteiniy.resDouble2 = true;
			}else{
				productionGroupDouble.numResProdNeed2.GetComponent<Renderer>().material = textRedEN;
				systemBuild.build_liteiniy.resDouble2 = false;
			}

			// Production needs both inputs. resOne records whether exactly one input is short,
			// which selects the one-line or two-line shortage layout. When both inputs are
			// sufficient, resOne keeps its previous value.
			if(systemBuild.build_liteiniy.resDouble1 == true && systemBuild.build_liteiniy.resDouble2 == true){
				accessProduction = true;
			}else if(systemBuild.build_liteiniy.resDouble1 == false && systemBuild.build_liteiniy.resDouble2 == false){
				systemBuild.build_liteiniy.resOne = false;
				accessProduction = false;
			}else{
				systemBuild.build_liteiniy.resOne = true;
				accessProduction = false;
			}
			break;

		}


	





		// These labels are written for every method code, including codes the switch does not
		// handle. The food amount is followed by text-table entry 73.
		eatNumberS.text = string.Empty + resNeedFood + fontMainMap.forMenuBuildingCoreTXT[73];
		discrS.text = fontMainMap.forMenuBuildingCoreTXT[74];
		butTextProdS.text = fontMainMap.forMenuBuildingCoreTXT[75];
		butTextCancelS.text = fontMainMap.forMenuBuildingTXT[31];
	}

	//недостаток ресурсов
	void ShortUIPNR(string names, int resNeed1, int resNeed2, int resNeedStor1, int resNeedStor2, 
	                ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble,
	                int[] massiveRes, byte methodProd, float factorRes1, float factorRes2){
		namesNR.text = names;
		int _res1 = 0;
		int _res2 = 0;
		switch(methodProd){
		case 1: //для производства, которое требует 1 ресурс
			_res1 = resNeed1 - resNeedStor1;
			productionGroup.numResProdSubstract.text = string.Empty +  _res1;
			costCoins = (int)(_res1 * factorRes1);
			break;

		case 2:	//для обработки металла и золота
			// Exactly one input is short. Whichever it is, its shortfall goes in the single-line
			// field numResProdSubstract1.
			if(systemBuild.build_liteiniy.resOne == true){	//куча и один ресурса


				if(systemBuild.build_liteiniy.resDouble1 == false){
					_res1 = resNeed1 - resNeedStor1;
					productionGroupDouble.numResProdSubstract1.text = string.Empty + _res1;
				}else if(systemBuild.build_liteiniy.resDouble2 == false){
					_res2 =	resNeed2 - resNeedStor2;
					productionGroupDouble.numResProdSubstract1.text = string.Empty + _res2;
				}	


			}else{	//два ресурса
				if(systemBuild.build_liteiniy.resDouble1 == false){
					_res1 = resNeed1 - resNeedStor1;
					productionGroupDouble.numResProdSubstract12.text = string.Empty + _res1;
				}
				if(systemBuild.build_liteiniy.resDouble2 == false){
					_res2 = resNeed2 - resNeedStor2;
					productionGroupDouble.numResProdSubstract22.text = string.Empty + _res2;
				}
			}

			// The int cast truncates the combined price instead of rounding it, so 53.2 becomes
			// 53.
			costCoins = (int)(_res1 * factorRes1 + _res2 * factorRes2);
			break;
		}
		

		// Stores the caller's array itself, not a copy, and charges the price to the coin slot at
		// index 10. The result takes effect only when SubstractResourseForGold runs.
		massiveNoRes = massiveRes;
		massiveNoRes[10] -= costCoins;

		discrNR.text = fontMainMap.forMenuBuildingTXT[32];
		butTextProdNR.text = fontMainMap.forMenuBuildingTXT[33] + costCoins;
		// Places the coin icon after the digits of the price.
		OffsetPictureCoin(costCoins, coinPicNR.transform);
	}

	/// <summary>
	/// Writes the progress screen and starts Update for idBuild. The need figures are set yellow
	/// without comparing stock.
	/// </summary>
	void ShortUIPP(string names, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble, int resNeed1, int resNeed2, int resGet, bool prodEat, bool prodNoEat, byte idBuild, byte methodProd){
		namesP.text = names;
		switch(methodProd){
		case 0:	//для охотничьей хижины
			productionGroup.numResProdComplete.text = string.Empty + resGet;
			break;

		case 1: //для производства, которое требует 1 ресурс
			productionGroup.numResProdNeed.text = string.Empty + resNeed1;
			productionGroup.numResProdGot.text = string.Empty + resGet;
			productionGroup.numResProdNeed.GetComponent<Renderer>().material = textYellowEN;
			break;
		case 2:	//для обработки металла и золота

			productionGroupDouble.numResProdNeed1.text = string.Empty + resNeed1;
			productionGroupDouble.numResProdNeed2.text = string.Empty + resNeed2;
			productionGroupDouble.numResProdGot.text = string.Empty + resGet;
			productionGroupDouble.numResProdNeed1.GetComponent<Renderer>().material = textYellowEN;
			productionGroupDouble.numResProdNeed2.GetComponent<Renderer>().material = textYellowEN;
			break;

		}
		// When prodEat is set, the label gets the normal text in light yellow and both bars turn
		// white. Otherwise, when prodNoEat is set, the label and bars turn red and the warning in
		// discrP is shown. When both are false, the colors, label and warning keep whatever the
		// previous call set.
		if(prodEat == true){
			eatNumberP.text = fontMainMap.forMenuBuildingCoreTXT[77];
			eatNumberP.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
			lineBar.color = new Color(1.0f, 1f, 1f, 1.0f);
			lineBarLight.color = new Color(1.0f, 1f, 1f, 1.0f);
		}else if(prodNoEat == true){
			eatNumberP.text = fontMainMap.forMenuBuildingCoreTXT[78];
			eatNumberP.color = new Color(1.0f, 0.06f, 0.06f, 1.0f);
			lineBar.color = new Color(1.0f, 0.04f, 0.04f, 1.0f);
			lineBarLight.color = new Color(1.0f, 0.04f, 0.04f, 1.0f);
		}
		discrP.text = fontMainMap.forMenuBuildingCoreTXT[76];
		if(prodEat == true){
			discrP.gameObject.SetActive(false);
		}else if(prodNoEat == true){
			discrP.gameObject.SetActive(true);
		}
		// These last two assignments start the per-frame countdown in Update for this building.
		calculateTime  = true;
		IDbuild = idBuild;
		butTextCancelP.text = fontMainMap.forMenuBuildingTXT[31];
	}
	/// <summary>
	/// Puts the output amount in the single or double group according to methodProd, then labels
	/// the button.
	/// </summary>
	void ShortUIPC(string names, ProductionGroup productionGroup, ProductionGroupDouble productionGroupDouble, int resGet, byte methodProd){
		namesC.text = names;
		switch(methodProd){
		case 1: //для производства, которое требует 1 ресурс
			productionGroup.numResProdComplete.text = string.Empty + resGet;
			break;

		case 2:	//для обработки металла и золота
			productionGroupDouble.numResProdComplete.text = string.Empty + resGet;
			break;

		}
		butTextCompleteC.text = fontMainMap.forMenuBuildingCoreTXT[83];
	}

	//меняем информацию при дополнительном производстве
	void ShortUIPPAR(string names, byte idBuild, bool kosterVSfontan) {

	

		namesPA.text = names;
		if(kosterVSfontan == true){
			discrPA1.text = fontMainMap.forMenuBuildingCoreTXT[79];
			discrPA2.text = fontMainMap.forMenuBuildingCoreTXT[80];
			discrPA1.transform.localPosition = new Vector3(0f, 5.45f, 0f);
			discrPA2.transform.localPosition = new Vector3(0f, 4.5f, 0f);
			discrPA1.gameObject.SetActive(true);
			discrPA2.gameObject.SetActive(true);
		}else{
			discrPA1.text = fontMainMap.forMenuBuildingCoreTXT[81];
			discrPA1.transform.localPosition = new Vector3(0f, 5f, 0f);
			discrPA1.gameObject.SetActive(true);
			discrPA2.gameObject.SetActive(false);
		}
		calculateTimePA = true;
		IDbuild = idBuild;
		butTextCancelPA.text = fontMainMap.forMenuBuildingTXT[31];
	}

	//меняем информацию при завершении дополнительного производства
	void ShortUIPCAR(string names, ProductionGroupAddRes productionGroupAddRes, bool kosterVSfontan){

	


		namesPC.text = names;
		if(kosterVSfontan == true){
			productionGroupAddRes.ChoosePictureResourseKoster();
			discrPC1.text = fontMainMap.forMenuBuildingCoreTXT[79];
			discrPC2.text = fontMainMap.forMenuBuildingCoreTXT[80];
			discrPC1.transform.localPosition = new Vector3(0f, 5.45f, 0);
			discrPC2.transform.localPosition = new Vector3(0f, 4.5f, 0);
			discrPC1.gameObject.SetActive(true);
			discrPC2.gameObject.SetActive(true);
		}else{
			productionGroupAddRes.ChoosePictureResourseFontan();
			discrPC1.text = fontMainMap.forMenuBuildingCoreTXT[81];
			discrPC1.transform.localPosition = new Vector3(0f, 5, 0);
			discrPC1.gameObject.SetActive(true);
			discrPC2.gameObject.SetActive(false);
		}
		butTextCompleteC.text = fontMainMap.forMenuBuildingCoreTXT[82];

	

	}

	/// <summary>
	/// Moves obj right by 0.06 per decimal digit of cost, starting from x 0.59 with z -0.3.
	/// Example: 53 has two digits, so x is 0.71. A cost of 0 or less has no counted digits and
	/// stays at 0.59.
	/// </summary>
	void OffsetPictureCoin(int cost, Transform obj){
		byte _posit = 0;
		while(cost > 0){
			cost = cost / 10;
			_posit++;
		}
		obj.localPosition = new Vector3(0.59f + _posit * 0.06f, 0f, -0.3f);
	}

	//вычитаем ресурсы при покупке за монеты
	public void SubstractResourseForGold(){
		DATA.resLog = massiveNoRes[0];
		DATA.resStone = massiveNoRes[1];
		DATA.resClay = massiveNoRes[2];
		DATA.resMetalOre = massiveNoRes[3];
		DATA.resCoal = massiveNoRes[4];
		DATA.resGoldOre = massiveNoRes[5];
		DATA.resGold = massiveNoRes[6];
		DATA.resDiamond = massiveNoRes[7];
		DATA.resGrain = massiveNoRes[8];
		DATA.resFlour = massiveNoRes[9];
		DATA.resCoins = massiveNoRes[10];
		DATA.SaveResources();
	}
	//показать экран подтверждения для ускорения производства
	public void ShowMinusTime(){
		ProductionHelp _prodHelpNew = ((ProductionHelp)Instantiate(prodHelp, Vector3.zero, Quaternion.identity));
		_prodHelpNew.transform.parent = gameObject.transform;
		_prodHelpNew.transform.localScale = new Vector3(1.43f,1.43f,1);
		_prodHelpNew.gameObject.SetActive(true);
	}
}
