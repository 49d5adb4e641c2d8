using UnityEngine;
using System;

/// <summary>
/// Keeps a column of six cells, built fresh or restored from the saved string, and refills it from
/// the top after cells are used.
/// </summary>
public class CellSystem_M : MonoBehaviour {

	public GlobalCellSystem_M globalCell;


	/// <summary>
	/// Slot order is the column order from bottom to top; every slot must be non-null whenever
	/// SaveIDCell runs, because it reads each slot's IDcell.
	/// </summary>
	public CellCreature_M[] cellSaveMassive = new CellCreature_M[6];  //массив из активных ячеек, уровня  помнит какие ячейки содержит
	public bool recalculateCell = true, recalculateDelay; //переменная для рассчета состояния на новый кадр после активации ячейки. один раз его активируем после выбора. 
	private bool calculateCellStart = true; //рассчет ячеек при запуске

	/// <summary>
	/// Index of this column in the shared save string; its six IDs sit at IDline*6 through
	/// IDline*6+5, so IDline 2 reads entries 12 to 17.
	/// </summary>
	public byte IDline; // 0- поэтому IDline*6 каждый раз как сейв


	#region
	/// <summary>
	/// Runs once from the first Update; it builds new cells only when the saved key holds exactly
	/// "0", and otherwise parses that string.
	/// </summary>
	void CalculateStart(){ 


		// Any other value, including a key that has never been set, goes to LoadIDCell and must
		// parse as colon-separated IDs.
		if (PlayerPrefs.GetString ("SceneMassiveCellMine") == "0") {  //первый раз заходим, 0 установлено при старте игры 
			
			//стартовая позиция при ее расположении на уровне
			Vector3 startPos = gameObject.transform.localPosition;

			for (int i = 0; i < 6; i++) {       //создать 6 ячеек при старте игры

				CellCreature_M newCell = CreateCellLevel (startPos);
			
				cellSaveMassive [i] = newCell;

				newCell.transform.parent = this.transform; 

				// Cells are stacked one unit apart in local y, so slot i sits i units above the
				// column's start position.
				startPos.y += 1f; //позиция ячейки выше

				newCell.index = i; //маркер id ячейки в имассиве 
			}

			//после расчета, не запускаем его же
			recalculateCell = false;

		} else {  //иначе загружаем игру

			LoadIDCell ();
		}
	}//CalculateStart
	#endregion
	
	#region//создание любой новой ячейки
	/// <summary>
	/// A pending chest takes priority over a pending key, and each flag is cleared after one use,
	/// so one creation call yields at most one chest or one key.
	/// </summary>
	CellCreature_M CreateCellLevel(Vector3 thisPosition){

		CellCreature_M thisCell = null;


		//если нашли сундук(при ломании  1 ухода вниз по выходу в новую локацию) то если будет найдена, выдавать не дальше и создаем только его 
		if (globalCell.sundukLogic.createNowSunduk) {  //если выдали сундук то дальше не дается ничего
			
			// Random.Range with int arguments excludes the upper bound, so 0..2 covers the three
			// chest variants; default only makes the compiler see thisCell as assigned.
			switch (UnityEngine.Random.Range (0, 3)) {

			case 0:default:{

					thisCell = Instantiate (globalCell.cell_sunduk_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 8;

					break;}
			case 1:{
					
					thisCell = Instantiate (globalCell.cell_sunduk_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 8;

					break;}
			case 2:{
					
					thisCell = Instantiate (globalCell.cell_sunduk_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 8;
					
					break;}
			}//switch - type sunduk

			globalCell.sundukLogic.createNowSunduk = false;

		} else if (globalCell.sundukLogic.createNowKey) {  //если выдали ключ то дальше не создается ничего
			
			// All three branches use cell_key_1, so the key always has the same look whatever is
			// rolled.
			switch (UnityEngine.Random.Range (0, 3)) {
				
			case 0:default:{
					
					thisCell = Instantiate (globalCell.cell_key_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 9;
					
					break;}
			case 1:{
					
					thisCell = Instantiate (globalCell.cell_key_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 9;
					
					break;}
			case 2:{
					
					thisCell = Instantiate (globalCell.cell_key_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 9;
					
					break;}
			}//switch - type

			globalCell.sundukLogic.createNowKey = false;

		} else { //иначе 1 ухода вниз по выходу в локацию то выдется материал


			//выдача материалов  
			int rand=UnityEngine.Random.Range(1,101);  //заготовка


			//заготавливаем процент появления бонусов
			int CorenCheck=globalCell.perRoot;
			// Running sums turn the weights into thresholds; with root 30 and sand 20, a roll of
			// 1-30 gives root and 31-50 gives sand.
			int SandCheck= CorenCheck+globalCell.perSand;
			int StoneCheck=SandCheck+globalCell.perStone;
			int ClayCheck=StoneCheck+globalCell.perClay;
			int UgolCheck=ClayCheck+globalCell.perUgol;
			int IronCheck=UgolCheck+globalCell.perIron;
			// Diamond has no threshold of its own: every roll above GoldCheck lands there, so its
			// chance is whatever remains below 100; if the weights add up to 100 or more, diamond
			// never appears.
			int GoldCheck=IronCheck+globalCell.perGold;

			//выбор уровня при создании ячейки

			if(rand<=CorenCheck){            //если процент корня

				switch (UnityEngine.Random.Range (0, 3)) {

				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_root_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 0;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_root_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 0;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_root_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 0;
						
						break;}
				}//switch - type

			}else if(rand<=SandCheck){    //если процент песка

				// Sand has four variants, so the range is 0..3, unlike the three-variant types.
				switch (UnityEngine.Random.Range (0, 4)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_sand_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 1;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_sand_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 1;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_sand_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 1;
						
						break;}
				case 3:{
						
						thisCell = Instantiate (globalCell.cell_sand_4, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 1;
						
						break;}
				}//switch - type

			}else if(rand<=StoneCheck){  //если процент камня

				switch (UnityEngine.Random.Range (0, 3)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_stone_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 2;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_stone_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 2;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_stone_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 2;
						
						break;}
				}//switch - type

			}else if(rand<=ClayCheck){  //если процент глины

				switch (UnityEngine.Random.Range (0, 3)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_clay_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 3;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_clay_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 3;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_clay_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 3;
						
						break;}
				}//switch - type

			}else if(rand<=UgolCheck){  //если процент угля

				switch (UnityEngine.Random.Range (0, 3)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_ugol_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 4;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_ugol_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 4;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_ugol_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 4;
						
						break;}
				}//switch - type

			}else if(rand<=IronCheck){  //если процент железа

				switch (UnityEngine.Random.Range (0, 3)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_iron_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 5;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_iron_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 5;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_iron_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 5;
						
						break;}
				}//switch - type

			}else if(rand<=GoldCheck){  //если процент золота

				switch (UnityEngine.Random.Range (0, 3)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_gold_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 6;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_gold_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 6;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_gold_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 6;
						
						break;}
				}//switch - type

			}else{ //если алмаз

				switch (UnityEngine.Random.Range (0, 3)) {
					
				case 0:default:{
						
						thisCell = Instantiate (globalCell.cell_diamond_1, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 7;
						
						break;}
				case 1:{
						
						thisCell = Instantiate (globalCell.cell_diamond_2, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 7;
						
						break;}
				case 2:{
						
						thisCell = Instantiate (globalCell.cell_diamond_3, thisPosition, Quaternion.identity) as CellCreature_M;	thisCell.IDcell = 7;
						
						break;}
				}//switch - type

			}//if - разыгрывание типа ячейки

		}//если найден сундук или ключ  - else - выдача материала для ломания

		//если построено здание (запоминаем количество созданных ячеек для создания сундука и ключа)
		if (DATAMine.build_kladoiskatel > 0) {
			
			// These counters climb for every cell made, chest and key cells included, but only
			// after the building has been built.
			SundukLogic_M.numCellCreateSunduk++;
			SundukLogic_M.numCellCreateKey++;

			// The chance is recalculated after creation, so any flag it sets applies to the next
			// cell, not this one.
			globalCell.sundukLogic.CalculateChanceCreate();

		}//if - build_kladoiskatel



		return thisCell;
	}
	#endregion
	
	#region//при загрузке игры и восстановления ячейки
	/// <summary>
	/// Rebuilds a cell from a saved ID; only the type is restored, and the visual variant is rolled
	/// again, so a cell can look different after reloading.
	/// </summary>
	CellCreature_M CreateCellLoad(Vector3 thisPosition, byte IDmat){
		
		CellCreature_M thisCell=null;
		
		
		switch(IDmat){
		// Any unknown ID falls to root through default.
		case 0:default:{ //Корень
				
				// Root has three variants, so a roll of 3 also reaches default and cell_root_1
				// comes up twice as often here as the others.
				switch(UnityEngine.Random.Range(0,4)){
					
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_root_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=0;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_root_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=0;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_root_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=0;
						
						break;}
				}//switch - type
				
				break;}
		case 1:{ //Песок
				
				switch(UnityEngine.Random.Range(0,4)){
					
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_sand_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=1;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_sand_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=1;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_sand_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=1;
						
						break;}
				case 3:{
						
						thisCell=Instantiate(globalCell.cell_sand_4,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=1;
						
						break;}	
					
				}//switch - type
				
				break;}
		case 2:{ //Камень
				
				switch(UnityEngine.Random.Range(0,3)){
					
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_stone_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=2;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_stone_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=2;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_stone_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=2;
						
						break;}
				}//switch - type
				
				break;}
		case 3:{ //Глина
				
				switch(UnityEngine.Random.Range(0,3)){
					
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_clay_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=3;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_clay_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=3;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_clay_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=3;
						
						break;}
				}//switch - type
				
				break;}
		case 4:{ //Уголь
				
				switch(UnityEngine.Random.Range(0,3)){
					
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_ugol_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=4;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_ugol_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=4;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_ugol_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=4;
						
						break;}
				}//switch - type
				
				break;}
		case 5:{ //Железо
				
				switch(UnityEngine.Random.Range(0,3)){
					
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_iron_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=5;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_iron_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=5;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_iron_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=5;
						
						break;}
				}//switch - type
				
				break;}
		case 6:{ //Gold
				
				switch(UnityEngine.Random.Range(0,3)){
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_gold_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=6;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_gold_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=6;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_gold_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=6;
						
						break;}
				}//switch - type
				
				break;}
		case 7:{ //Diamond
				
				switch(UnityEngine.Random.Range(0,3)){
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_diamond_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=7;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_diamond_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=7;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_diamond_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=7;
						
						break;}
				}//switch - type
				
				break;}
		case 8:{ //Sunduk
				
				switch(UnityEngine.Random.Range(0,3)){
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_sunduk_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=8;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_sunduk_2,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=8;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_sunduk_3,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=8;
						
						break;}
				}//switch - type
				
				break;}
		case 9:{ //Klyuch
				
				switch(UnityEngine.Random.Range(0,3)){
				case 0: default:{
						
						thisCell=Instantiate(globalCell.cell_key_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=9;
						
						break;}
				case 1:{
						
						thisCell=Instantiate(globalCell.cell_key_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=9;
						
						break;}
				case 2:{
						
						thisCell=Instantiate(globalCell.cell_key_1,thisPosition,Quaternion.identity) as CellCreature_M;	thisCell.IDcell=9;
						
						break;}
				}//switch - type
				
				break;}
			
		}//switch IDmat
		
		
		
		return thisCell;
		
	}//CreateCellLoad
	#endregion
	


	// Update is called once per frame
	void Update () {

		#region//первый рассчет при запуске сцены 
		if (calculateCellStart) {  //первый рассчет при запуске
			
			CalculateStart(); //рассчитываем  первоначальная расстановка или заготовка
			
			calculateCellStart=false;  
		}//if CalculateCellStart


		//рассчет  если вдруг что то пошло не так  (должен быть выключен при запуске) 
		if(recalculateCell){
			
			// numOn re-indexes the surviving cells from 0 so their index matches the slot they
			// will move into.
			int numOn=0;  //первый
			// When no slot is empty, findPosition stays -1, and the shift loop's first pass copies
			// slot -1+0, which throws.
			int findPosition=-1;   //на какую позицию вытаскивать
			int delNum = 0; //сколько было выполнено
			
			
			//Чистим от выполненных
			for (int num=0; num<6; num++) {
				
				if(cellSaveMassive[num]!=null){ //если не пусто, присваиваем индекс

					cellSaveMassive[num].index=numOn;
					
					numOn++;
					
				}else{ //если нашли пустой массив ячейки
					
					//сколько нашли
					if(findPosition==-1){
						
						findPosition=num; //первый в массиве
					}
					delNum++; //сколько нашли
					
				
				}//if 
				
			}//for clear
			
			
			//выравниваем массив ячеек, тот который выполнился, сдвигаем остальные правые
			for (int num=findPosition; num<5; num++) { //находим позицию выполненного
				
				// Shifts the survivors down by delNum; this only closes the gap correctly when all
				// used slots form one contiguous run starting at findPosition.
				if(num+delNum<6){  //вычитаем с общего количество элементов в массиве
					
					cellSaveMassive[num]=cellSaveMassive[num+delNum]; 
					
				}
				
			}//for delete ready cell
			
			
			//создаем новые ячейки, отталкиваясь от количества  num - index после выполнения, только до 6
			int checkNull=6-delNum;
			for (int num=checkNull; num<6; num++) { //before 6
				
				// New cells fill the top delNum slots; with two cells used, slots 4 and 5 are
				// created.
				CellCreature_M newCell=CreateCellLevel(Vector3.zero);

				cellSaveMassive[num]=newCell;

				newCell.transform.parent=this.transform; 

				// Placed at y 6, just above the topmost slot (5), which is outside the visible
				// column.
				newCell.transform.localPosition=new Vector3(0f,6f,0f);  //при создании сразу за карту
		
				newCell.index=num;   

				// newBorn is set after the position, so the cell starts from above the column.
				newCell.newBorn=true;
			
			}//for
			

			recalculateCell=false;
			
		}//if recalculateCell
		#endregion
		
		
		//если активировалась ячейка то вызывается у нее recalculateDelay (6 эл массива полностью заполнены) 
		//ожидает ячейки пока не заполнен массив (иначе пришлось бы отслеживать клик и бегать по ячейкам это хуже)
		if(recalculateDelay){
			
			// A cell raises recalculateDelay, and it becomes recalculateCell here after this
			// frame's check has already run, so the refill happens on the next frame.
			recalculateDelay=false;
			
			recalculateCell=true;
			
		}//if ready recalculate 
		
	}//Update




	/// <summary>
	/// Produces six IDs, each followed by a colon, such as "0:3:1:8:2:7:"; the trailing colon
	/// leaves an empty last element when split.
	/// </summary>
	public string SaveIDCell(){

		string listString=string.Empty; 

		for(int num=0; num<6; num++){
			
			listString+=cellSaveMassive[num].IDcell+":";
		}

		return listString;
	}//SaveIDCell()


	void LoadIDCell(){

		//0:0:0:0:0:0:
		string[] loadPeopleNumString = (PlayerPrefs.GetString ("SceneMassiveCellMine")).Split (':'); //  0:0:0:0:0:0:   
		
		//временно получаем значение IDcell выигрывшия ячейки в активном массиве
		byte[] indxWin=new byte[6]; 
		// The string must hold at least IDline*6+6 entries, or indexing throws; ToByte throws on
		// anything that is not a number from 0 to 255.
		indxWin[0]=System.Convert.ToByte( loadPeopleNumString[IDline*6] );
		indxWin[1]=System.Convert.ToByte( loadPeopleNumString[1+IDline*6] );	
		indxWin[2]=System.Convert.ToByte( loadPeopleNumString[2+IDline*6] );	
		indxWin[3]=System.Convert.ToByte( loadPeopleNumString[3+IDline*6] );	
		indxWin[4]=System.Convert.ToByte( loadPeopleNumString[4+IDline*6] );	
		indxWin[5]=System.Convert.ToByte( loadPeopleNumString[5+IDline*6] );	


		//стартовая позиция при ее расположении на уровне
		Vector3 startPos = Vector3.zero;
		startPos=new Vector3(startPos.x,startPos.y,0f);
		
		for (int i = 0; i < 6; i++) {       //создать 6 ячеек при загрузке игры
			// Position is set after parenting, so it is local to the column, unlike CalculateStart
			// which passes the position into Instantiate.
			CellCreature_M newCell=CreateCellLoad(Vector3.zero, indxWin[i]);
			
			cellSaveMassive[i] = newCell;
			
			newCell.transform.parent = this.transform; 

			newCell.transform.localPosition=startPos;

			startPos.y += 1f; //позиция ячейки выше

			newCell.index = i; 

		}

		//после расчета, не запускаем его же
		recalculateCell = false;

	}//LoadIDCell()







}//CellSystem_M
