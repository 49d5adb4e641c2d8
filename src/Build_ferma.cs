/*
 * Runs a farm building's timed production and upgrade jobs, plus fire damage and repair, against
 * the shared save state in DATA and the fire state in DragonSystem. Awake fills the per-level
 * tables. Start, and any later calculateGet request, calls Init to rebuild the running flags and
 * the clock from saved values. Update then advances the static timeNow each frame and calls
 * CompleteProduction, CompleteUpdate or CompleteRepear once the relevant threshold is passed.
 * BuildFireAttack rewinds timeNow by repearTime, so a fire delays the current job. The cost,
 * resource-check and requirement methods report their results through accessUpgrade, needLevel and
 * IDNeedBuild.
 */
using UnityEngine;

public class Build_ferma : MonoBehaviour
{

    //////////////
    //Параметры
    //////////////

    	//Производство
	[HideInInspector] public int[] timeWork;
	[HideInInspector] public int[] resurseNeed;
	[HideInInspector] public int[] resurseGet;
	[HideInInspector] public int[] foodGet;
	/// <summary>
	/// Full coin cost of a production cycle before GetSpeedUpFactor scales it down by the fraction
	/// of time already elapsed.
	/// </summary>
	[HideInInspector] public int[] coinSpeedGet;
	/// <summary>
	/// Static, so every instance shares it. CompleteProduction sets it, and Reset or
	/// BuildFireAttack clears it.
	/// </summary>
	public static bool compliteProduction;
	/// <summary>
	/// Seconds since the last food check while production runs unfed. Update zeroes it each time it
	/// reaches 3.
	/// </summary>
	private float timerReplay;
	/// <summary>
	/// productionEat and productionNoEat select the production clock rate: fed runs at full speed
	/// and unfed at one tenth. CompleteProduction clears both.
	/// </summary>
	public bool productionEat;
	public bool productionNoEat;
    	//Апгрейд
	[HideInInspector] public int[] expMaterialGet;
	[HideInInspector] public int[] expBuildingGet;
	/// <summary>
	/// Upgrade tables are read at index build_ferma, the current level, so entry 0 holds the values
	/// for going from level 0 to level 1. Values are seconds and are compared with timeNow
	/// directly.
	/// </summary>
	[HideInInspector] public int[] upgradingTime;
	[HideInInspector] public int[] coinSpeedUpgrade;
	/// <summary>
	/// Shared result field of CalculateAccess, CalculateNeedBuildLevel and CalculateNeedBuild. Each
	/// of them first resets it to true, so it holds the outcome of whichever ran last.
	/// </summary>
	[HideInInspector] public bool accessUpgrade;
	/// <summary>
	/// Set only by CalculateNeedBuildLevel when the level is 10; nothing in this class clears it.
	/// </summary>
	[HideInInspector] public bool accessUpgradeMaxLevel; //-1Максимальный уровень
    public static bool startUpgrading;
    public static bool compliteUpgrading;
    /// <summary>
    /// calculateGet and createRepearBuild are one-shot requests: Update handles each one once and
    /// then sets it back to false.
    /// </summary>
    public static bool calculateGet;
    /// <summary>
    /// Together with startUpgrading, this decides which branch of Update advances timeNow.
    /// </summary>
    public static bool startProduction = false;
	/// <summary>
	/// Current coin cost to finish the running job. Update recomputes it every frame while no fire
	/// repair is in progress.
	/// </summary>
	public int coinSpeedFactor;
	/// <summary>
	/// Elapsed seconds of the current job, static and shared by all instances. It can drop below
	/// zero after BuildFireAttack subtracts repearTime from a small value.
	/// </summary>
	public static float timeNow;
	public ParticleEmitter constructionDust;
    public BuildUpgradeProduction buildUpgradeProduction;
    public static bool createRepearBuild;
    /// <summary>
    /// Seconds a fire adds to the current job; BuildFireAttack and Init subtract it from timeNow.
    /// </summary>
    public float repearTime = 20;
    /// <summary>
    /// CalculateNeedBuild sizes this to the number of requirements for the target level. Slots
    /// whose requirement is already met stay 0.
    /// </summary>
    public byte[] IDNeedBuild;            //Id зданий которых нужно построить
    public FontMainMap fontMainMap;
    public PointForUI pointForUI;
    /// <summary>
    /// Castle level text written by CalculateNeedBuildLevel only when the castle is too low;
    /// otherwise it keeps the value from an earlier call.
    /// </summary>
    public string needLevel;
    //______________________________________________________________________//
    //Определение и Запуска
    //______________________________________________________________________//
    //______________________________________________________________________
	     
	void Awake()
	{
	    
		// Awake runs before Start, so these tables exist by the time Init and Update index them.
		// Assigning them here replaces any values serialized on the component.
		timeWork = new int[]{
							 90, //1
							 200, //2
							 500, //3
							 1000, //4
						     2100, //5
							 4200, //6
						     6750, //7
						     10200, //8
						     12300, //9
						     16200}; //10
		resurseNeed = new int[]{
							 60, //1
							 180, //2
							 360, //3
							 720, //4
						     1200, //5
							 1800, //6
						     2760, //7
						     3600, //8
						     4800, //9
						     6000}; //10
		resurseGet = new int[]{
				                 210, //1
							     450, //2
							     750, //3
							     1200, //4
							     1800, //5
							     2700, //6
							     3900, //7
							     5500, //8
							     7500, //9
							     10000}; //10
		
		foodGet = new int[]{
				             40, //1
							 75, //2
							110, //3
							150, //4
							200, //5
							290, //6
							400, //7
							550, //8
							750, //9
							950}; //10
		
		coinSpeedGet = new int[]{
							 20, //1
							 45, //2
							 120, //3
							 230, //4
						     490, //5
						     980, //6
						     1575, //7
						     2380, //8
						     2870, //9
						     3780}; //10

		upgradingTime = new int[]{
				             5400, //1 //90minute
			                 10800, //2 //3.0hours
						     16200, //3 //4.5hours
						     21600, //4 // 6hours
						     28800, //5 // 8hours
							 36000, //6 //10hours
							 43200, //7 //12hours
							 50400, //8 //14hours
							 57600, //9 //16hours
							 64800}; //10! //18hours
		
		coinSpeedUpgrade = new int[]{
							 1260, //1
							 2500, //2
							 3800, //3
							 5000, //4
						     6700, //5
						     8400, //6
						     10000, //7
						     11750, //8
						     13400, //9
						     15000}; //10

		expMaterialGet = new int[] {
						     14, //1
							 20, //2
							 26, //3
							 32, //4
						     40, //5
						     46, //6
							 52, //7
							 60, //8
							 68, //9
							 76}; //10

		expBuildingGet = new int[]{
						     2500, //1
							 2650, //2
							 2800, //3
							 2950, //4
						     3100, //5
							 3250, //6
						     3450, //7
						     3650, //8
						     3900, //9
						     4200}; //10
    }
    //______________________________________________________________________
	//ОПЕРАЦИИ НАД ВРЕМЕНЕМ
	//Ресурсы для Улучшения Постройки
    public int[] GetResourseForUpgrade()
    {
	    // Twelve resource slots, in the order CalculateAccess compares them with DATA.resLog
	    // through DATA.resCoins. For a level outside 0 to 9 no case matches and this zero-filled
	    // array is returned, which CalculateAccess then accepts.
	    int[] massiveUpgrading = new int[12];
        // Case n holds the cost of raising the farm from level n to level n + 1.
        switch (DATA.build_ferma)
        {

            case 0: //----- 1 -----
                {
                    massiveUpgrading = new int[] { 500, 100, 400, 150, 300, 0, 75, 0, 0, 0, 1000, 0 };
                    break;
                }
            case 1: //----- 2 -----
                {
                    massiveUpgrading = new int[] { 750, 150, 600, 200, 300, 0, 150, 0, 0, 0, 1300, 0 };
                    break;
                }
            case 2: //----- 3 -----
                {
                    massiveUpgrading = new int[] { 1000, 200, 800, 250, 600, 100, 200, 0, 0, 0, 2000, 0 };
                    break;
                }
            case 3: //----- 4 -----
                {
                    massiveUpgrading = new int[] { 1450, 380, 900, 280, 0, 150, 250, 100, 0, 0, 2000, 0 };
                    break;
                }
            case 4: //----- 5 -----
                {
                    massiveUpgrading = new int[] { 0, 500, 1000, 400, 1000, 200, 300, 100, 0, 0, 3600, 0 };
                    break;
                }
            case 5: //----- 6 -----
                {
                    massiveUpgrading = new int[] { 0, 750, 1200, 600, 1000, 250, 350, 200, 0, 0, 2500, 0 };
                    break;
                }
            case 6: //----- 7 -----
                {
                    massiveUpgrading = new int[] { 0, 850, 1500, 800, 600, 400, 400, 300, 0, 0, 1450, 0 };
                    break;
                }
            case 7: //----- 8 -----
                {
                    massiveUpgrading = new int[] { 0, 1200, 0, 1000, 900, 300, 400, 360, 130, 45, 0, 0 };
                    break;
                }
            case 8: //----- 9 -----
                {
                    massiveUpgrading = new int[] { 0, 1200, 0, 1125, 1000, 300, 400, 400, 150, 75, 0, 0 };
                    break;
                }
            case 9: //----- 10 -----
                {
                    massiveUpgrading = new int[] { 0, 1300, 0, 1200, 1000, 400, 500, 500, 150, 0, 0, 0 };
                    break;
                }
        }
		return massiveUpgrading;
    }
    //Ресурсы для Ремонта
    public int[] GetResourseForRepear()
    {
	    // Same twelve-slot layout and zero-filled fallback as GetResourseForUpgrade, indexed by
	    // the current level.
	    int[] massiveUpgrading = new int[12];
        switch (DATA.build_ferma)
        {

            case 0: //----- 1 -----
                {
                    massiveUpgrading = new int[] { 75, 15, 60, 25, 45, 0, 0, 0, 0, 0, 150, 0 };
                    break;
                }
            case 1: //----- 2 -----
                {
                    massiveUpgrading = new int[] { 115, 25, 90, 30, 45, 0, 0, 0, 0, 0, 195, 0 };
                    break;
                }
            case 2: //----- 3 -----
                {
                    massiveUpgrading = new int[] { 150, 30, 120, 40, 90, 0, 0, 0, 0, 0, 300, 0 };
                    break;
                }
            case 3: //----- 4 -----
                {
                    massiveUpgrading = new int[] { 220, 60, 135, 45, 0, 0, 0, 0, 0, 0, 300, 0 };
                    break;
                }
            case 4: //----- 5 -----
                {
                    massiveUpgrading = new int[] { 0, 75, 150, 60, 150, 0, 0, 0, 0, 0, 540, 0 };
                    break;
                }
            case 5: //----- 6 -----
                {
                    massiveUpgrading = new int[] { 0, 115, 180, 90, 150, 0, 0, 0, 0, 0, 375, 0 };
                    break;
                }
            case 6: //----- 7 -----
                {
                    massiveUpgrading = new int[] { 0, 130, 225, 120, 90, 0, 0, 0, 10, 0, 220, 0 };
                    break;
                }
            case 7: //----- 8 -----
                {
                    massiveUpgrading = new int[] { 0, 180, 0, 150, 135, 0, 0, 0, 50, 0, 0, 0 };
                    break;
                }
            case 8: //----- 9 -----
                {
                    massiveUpgrading = new int[] { 0, 180, 0, 170, 150, 0, 0, 0, 30,0,0,0 };
                    break;
                }
            case 9: //----- 10 -----
                {
                    massiveUpgrading = new int[] { 0, 195, 0, 180, 150, 0, 0, 0, 40,0,0,0 };
                    break;
                }
        }
        return massiveUpgrading;
    }
    //Ресурсы Доступны
    public bool CalculateAccess(int[] massiveRes)
    {
	    // Starts true and can only turn false, and the loop never exits early, so all twelve slots
	    // are compared even after one has failed.
	    accessUpgrade = true;
	
	    // massiveRes must hold at least 12 entries, or indexing past its end throws.
	    for(int i = 0; i<12; i++)
		{
			switch(i)
			{
				case 0:  
				{
					   // A zero entry means the resource is not required, so its stock is not
					   // compared.
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   // Example: the level-0 upgrade asks 500 in slot 0, so with DATA.resLog at
					   // 499 this sets accessUpgrade to false.
					   if(massiveRes[i] > DATA.resLog)
					   {accessUpgrade = false;}
					   break;
				}
				case 1:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resLumber)
					   {accessUpgrade = false;}
					   break;
				}
				case 2:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resStone)
					   {accessUpgrade = false;}
					   break;
				}
				case 3:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resBlock)
					   {accessUpgrade = false;}
					   break;
				}
				case 4:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resClay)
					   {accessUpgrade = false;}
					   break;
				}
				case 5:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resClayware)
					   {accessUpgrade = false;}
					   break;
				}
				case 6:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resMetal)
					   {accessUpgrade = false;}
						break;
				}
				case 7:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resGold)
					   {accessUpgrade = false;}
						break;
				}
				case 8:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resDiamond)
					   {accessUpgrade = false;}
						break;
				}
				case 9:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resRing)
					   {accessUpgrade = false;}
						break;
				}
				case 10:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resFood)
					   {accessUpgrade = false;}
						break;
				}
				case 11:  
				{
					   if(massiveRes[i] == 0)
					   {
					      break;
					   }
					   if(massiveRes[i] > DATA.resCoins)
					   {accessUpgrade = false;}
						break;
				}
			}
		}
		// Returns the field itself, so callers can also read the result later from accessUpgrade.
		return accessUpgrade;

    }
    //Требующий Уровень Замка
    public void CalculateNeedBuildLevel()
    {
	    // Reset to true first. Level 0 has no case, so building the first level never needs a
	    // castle level.
	    accessUpgrade = true;
	    Debug.LogError("Ferm - Not Avalable");
        // From farm level n (1 to 9), the castle must be at least 2n. For example, at level 3 a
        // castle below 6 blocks the upgrade and sets needLevel to "6".
        switch (DATA.build_ferma)
        {
            case 1: //Уровень 1
                {
                    if (DATA.levelCastle < 2)
                    {
                        accessUpgrade = false;
                        needLevel = "2";

                    }
                    break;
                }
            case 2: //Уровень 2
                {
                    if (DATA.levelCastle < 4)
                    {
                        accessUpgrade = false;
                        needLevel = "4";
                    }
                    break;
                }
            case 3: //Уровень 3
                {
                    if (DATA.levelCastle < 6)
                    {
                        accessUpgrade = false;
                        needLevel = "6";
                    }
                    break;
                }
            case 4: //Уровень 4
                {
                    if (DATA.levelCastle < 8)
                    {
                        accessUpgrade = false;
                        needLevel = "8";
                    }
                    break;
                }
            case 5: //Уровень 5
                {
                    if (DATA.levelCastle < 10)
                    {
                        accessUpgrade = false;
                        needLevel = "10";
                    }
                    break;
                }
            case 6: //Уровень 6
                {
                    if (DATA.levelCastle < 12)
                    {
                        accessUpgrade = false;
                        needLevel = "12";
                    }
                    break;
                }
            case 7: //Уровень 7
                {
                    if (DATA.levelCastle < 14)
                    {
                        accessUpgrade = false;
                        needLevel = "14";
                    }
                    break;
                }
            case 8: //Уровень 8
                {
                    if (DATA.levelCastle < 16)
                    {
                        accessUpgrade = false;
                        needLevel = "16";
                    }
                    break;
                }
            case 9: //Уровень 9
                {
                    if (DATA.levelCastle < 18)
                    {
                        accessUpgrade = false;
                        needLevel = "18";
                    }
                    break;
                }
            // Level 10 is treated as the top: the upgrade is refused whatever the castle level,
            // and accessUpgradeMaxLevel is raised.
            case 10:
                {
                    accessUpgrade = false;
                    accessUpgradeMaxLevel = true;
                    break;
                }
        }

    }
    //Требующий Постройки
    public string CalculateNeedBuild()
    {
        // Builds display text listing every building still below the level this farm upgrade
        // requires and records its ID in IDNeedBuild. accessUpgrade ends false if any requirement
        // is unmet, and the text stays empty when all are met.
        accessUpgrade = true;
        string text = string.Empty;
        // x records that text already holds an entry, so the next entry is preceded by ", ".
        byte x = 0; //переменная счета для перепрыга на след.строчку (маx 2)
        // t_x counts the entries written so far; when it is exactly 2, the next entry starts on a
        // new line.
        byte t_x = 0; //переменная Событий для +\n (max 2)
        // A level outside 0 to 9 matches no case: text stays empty, accessUpgrade stays true and
        // IDNeedBuild keeps its previous array.
        switch (DATA.build_ferma)
        {
            case 0: //Для 1 уровня-------------------------------------
                {
                    IDNeedBuild = new byte[1];
                    if (DATA.build_dom2 < 1)
                    {
                        accessUpgrade = false;
                        // Each entry is a name from forMenuBuildingTXT, a space and the required
                        // level, then entry 26 of the same table as a suffix.
                        text = fontMainMap.forMenuBuildingTXT[23] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[0] = 25;
                    }
                    break;
                }
            case 1: //Для 2 уровня----------------------------------
                {
                    IDNeedBuild = new byte[2];
                    if (DATA.build_lesopilka < 3)
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[0] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        IDNeedBuild[0] = 1;
                    }
                    if (DATA.build_kirpZavod < 3)
                    {
                        // The comma appears only if the first requirement was written. With both
                        // unmet, the text reads name, " 3", suffix, ", ", name, " 3", suffix; with
                        // only this one unmet, it has no leading separator.
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[1] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[1] = 2;
                    }
                    break;
                }
            case 2: //Для 3 уровня------------------------------
                {
                    IDNeedBuild = new byte[2];
                    if (DATA.build_rinok < 2) //Рынок
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[14] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        IDNeedBuild[0] = 15;
                    }
                    if (DATA.build_liteiniy < 2) //Литейный
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[7] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[1] = 9;
                    }
                    break;
                }
            case 3: //Для 4 уровня----------------------------------
                {
                    IDNeedBuild = new byte[2];
                    if (DATA.build_remeslennaya < 3) //Ремесленная 
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[10] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        IDNeedBuild[0] = 8;
                    }
                    if (DATA.build_kuznica < 5) //Кузница 
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[2] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[1] = 3;
                    }
                    break;
                }
            case 4: //Для 5 уровня----------------------------------
                {
                    IDNeedBuild = new byte[2];
                    if (DATA.build_dom2 < 2) //Дом
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[23] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        IDNeedBuild[0] = 25;
                    }
                    if (DATA.build_ribak < 4) //Рыбак
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[3] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[1] = 4;
                    }
                    break;
                }
            case 5: //Для 6 уровня---------------------------------
                {
                    IDNeedBuild = new byte[3];
                    if (DATA.build_lesopilka < 5) //Лесопилка
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[0] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[0] = 1;
                    }
                    if (DATA.build_kirpZavod < 5) //Кирпичный завод
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[1] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[1] = 2;
                    }
                    if (DATA.build_altar < 3) //Алтарь
                    {
                        if (x == 1) { text += ", "; }
                        // A line break is inserted only when both earlier entries were written. If
                        // only the altar is missing, no separator at all precedes it.
                        if (t_x == 2) { text += "\n"; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[5] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[2] = 11;
                    }
                    break;
                }
            case 6: //Для 7 уровня---------------------------------
                {
                    IDNeedBuild = new byte[3];
                    if (DATA.build_dom1 < 1) //6 дом
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[24] + " 1" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[0] = 24;
                    }
                    if (DATA.build_pekarnya < 3) //6 пекарня
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[19] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[1] = 20;
                    }
                    if (DATA.build_kazino < 2) //6 казино
                    {
                        if (x == 1) { text += ", "; }
                        if (t_x == 2) { text += "\n"; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[11] + " 2" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[2] = 12;
                    }
                    break;
                }
            case 7: //Для 8 уровня---------------------------------
                {
                    IDNeedBuild = new byte[2];
                    if (DATA.build_liteiniy < 4) //Литейный
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[7] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        IDNeedBuild[0] = 9;
                    }
                    if (DATA.build_ribak < 5) //Рыбак
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[3] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[1] = 4;
                    }
                    break;
                }
            case 8: //Для 9 уровня---------------------------------
                {
                    // Example with all four unmet: the first two entries are written, t_x becomes
                    // 2, the third entry gets ", " plus a newline and raises t_x to 3, and the
                    // fourth gets only ", ". That gives two lines with two entries each.
                    IDNeedBuild = new byte[4];
                    if (DATA.build_lesopilka < 6) //Лесопилка
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[0] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[0] = 1;
                    }
                    if (DATA.build_kirpZavod < 6) //Кирпичный завод
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[1] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[1] = 2;
                    }
                    if (DATA.build_altar < 4) //Алтарь
                    {
                        if (x == 1) { text += ", "; }
                        if (t_x == 2) { text += "\n"; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[5] + " 4" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[2] = 11;
                    }
                    if (DATA.build_pekarnya < 5) //Пекарня
                    {
                        if (x == 1) { text += ", "; }
                        if (t_x == 2) { text += "\n"; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[19] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[3] = 20;
                    }
                    break;
                }
            case 9: //Для 10 уровня---------------------------------
                {
                    // Same four-entry pattern as the previous level: at most one line break,
                    // placed before the third entry and only if the first two were written.
                    IDNeedBuild = new byte[4];
                    if (DATA.build_liteiniy < 6) //Литейный
                    {
                        accessUpgrade = false;
                        text = fontMainMap.forMenuBuildingTXT[7] + " 6" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[0] = 9;
                    }
                    if (DATA.build_uvelirnaya < 3) //Ювелирная
                    {
                        if (x == 1) { text += ", "; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[21] + " 3" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[1] = 22;
                    }
                    if (DATA.build_dom2 < 5) //Дом 2
                    {
                        if (x == 1) { text += ", "; }
                        if (t_x == 2) { text += "\n"; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[23] + " 5" + fontMainMap.forMenuBuildingTXT[26];
                        x = 1;
                        t_x++;
                        IDNeedBuild[2] = 25;
                    }
                    if (DATA.build_kuznica < 8) //Кузница
                    {
                        if (x == 1) { text += ", "; }
                        if (t_x == 2) { text += "\n"; }
                        accessUpgrade = false;
                        text = text + fontMainMap.forMenuBuildingTXT[2] + " 8" + fontMainMap.forMenuBuildingTXT[26];
                        IDNeedBuild[3] = 3;
                    }
                    break;
                }
        }
        // Returns the assembled text; the state it leaves in accessUpgrade and IDNeedBuild is read
        // separately from the fields.
        return text;
    }
    //______________________________________________________________________//
    //Начало
    //______________________________________________________________________//
    //______________________________________________________________________
    void Start() 
	{
		// Dust is turned off first; Init turns it back on when the saved job is an upgrade or a
		// production under fire repair.
		constructionDust.emit = false;   
		Init();
    }
    //______________________________________________________________________//
    //ЦИКЛ
    //______________________________________________________________________//
    //______________________________________________________________________
    void Update() 
	{
        //Рассчет 
        if (calculateGet) { Init(); calculateGet = false; }
        //Создание Атаки Огня
        if (createRepearBuild) { BuildFireAttack(); createRepearBuild = false; }
        //Производство
        if (startProduction)
        {
            // While build_burn_ferma is 2, this return leaves Update entirely, so neither
            // production nor the upgrade branch below advances timeNow.
            if (DragonSystem.build_burn_ferma == 2) { return; }
            // Fed production counts one second of job time per real second.
            if(productionEat) { timeNow += Time.deltaTime; }
            else if (productionNoEat)
            {
                timerReplay += Time.deltaTime;
                // Food is retried every 3 seconds rather than every frame.
                if (timerReplay >= 3)
                {
                    timerReplay = 0;
                    // Example: at level 1 this needs 40 food. The food is deducted, eat_ferma is
                    // set to 1, the resources are saved and production switches to full speed.
                    if (DATA.resFood >= foodGet[DATA.build_ferma - 1])
                    {
                        productionEat = true;
                        productionNoEat = false;
                        DATA.resFood -= foodGet[DATA.build_ferma - 1];
                        DATA.eat_ferma = 1;
                        UpPanelOptions.updateEat = true;
                        UpPanelOptions.createFoodIcon = true;
                        UpPanelOptions.IDBuild = 8;
                        DATA.SaveResources();
                    }
                }
                // During a fire repair (state 1), the clock runs at full speed even when unfed, so
                // the repearTime rewind is paid back in real seconds.
                if (DragonSystem.build_burn_ferma > 0) {
                    timeNow += Time.deltaTime;
                }
                else
                {
                    // Unfed and not burning, the clock runs at one tenth, so the 90-second level-1
                    // cycle takes 900 real seconds.
                    timeNow += Time.deltaTime * (1f / 10f);
                }
            }
        // A time_burn_ferma of 0 is what BuildFireAttack stores when the fire hit while no job was
        // running.
        if (DragonSystem.build_burn_ferma == 1)
        {
            if (DATA.time_burn_ferma == 0)
            {
                // timeNow was rewound below zero, so this succeeds once it climbs back to 0. The
                // repair then ends and production is stopped rather than resumed.
                if (timeNow >= DATA.time_burn_ferma)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, false, false,false);
                    timeNow = 0;
                    startProduction = false;
                    CompleteRepear(true, true,false);
                }
            }
            else
            {
                // The repair ends when timeNow climbs back to its value at the moment of the fire.
                // Example: a fire at 50 s rewinds to 30; 20 s later timeNow reaches 50,
                // CompleteRepear clears the fire state and production continues from 50.
                if (timeNow >= DATA.time_burn_ferma)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, false, true, false);
                    CompleteRepear(true, false, false);
                }
                // Both checks run in the same frame. A fire on a finished level-1 cycle rewinds
                // from 90 to 70, so when 90 is reached again, the repair and the production
                // complete together.
                if (timeNow >= timeWork[DATA.build_ferma - 1])
                {
                    CompleteProduction();
                }
            }
        }
            else
        {
        	// Example: level 1 with 45 of 90 seconds gone and a full cost of 20 gives
        	// GetSpeedUpFactor(0.5, 20) = 10.
        	coinSpeedFactor = GetSpeedUpFactor(timeNow / timeWork[DATA.build_ferma - 1], coinSpeedGet[DATA.build_ferma - 1]);
		    if(timeNow >= timeWork[DATA.build_ferma-1])
		    { CompleteProduction(); }
        }
        }
        //Улучшение
        if (startUpgrading)
        {
            // Same early exit as production while build_burn_ferma is 2.
            if (DragonSystem.build_burn_ferma == 2) { return; }
            // Upgrading always counts at full speed; food does not affect it.
            timeNow += Time.deltaTime;
            if (DragonSystem.build_burn_ferma == 1)
            {
                if (DATA.time_burn_ferma == 0) {
                    if (timeNow >= DATA.time_burn_ferma)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, false, false, false);
                        timeNow = 0;
                        startUpgrading = false;
                        CompleteRepear(false, true, false);
                    }
                }
                else
                {
                    if (timeNow >= DATA.time_burn_ferma)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, false, true, false);
                        CompleteRepear(false, false, true);
                    }
                    // Indexed by build_ferma, the current level, unlike production, which uses
                    // build_ferma - 1.
                    if (timeNow >= upgradingTime[(int)DATA.build_ferma])
                    {
                        CompleteUpdate();
                    }
                }
            }
            else
            {
                // Example: upgrading from level 0 with 2700 of 5400 seconds gone gives ceil(0.5 ×
                // 1260) = 630, which is already a multiple of 5.
                coinSpeedFactor = GetSpeedUpFactor(timeNow / upgradingTime[(int)DATA.build_ferma], coinSpeedUpgrade[(int)DATA.build_ferma]);
                if (timeNow >= upgradingTime[(int)DATA.build_ferma])
                {
                    CompleteUpdate();
                }
            }
        }
    }
    //______________________________________________________________________//
    //COMPONENTS
    //______________________________________________________________________//

    /// <summary>
    /// Инициализация (Установка Параметров из-за возможного сбоя)
    /// </summary>
    private void Init()
    {
        // prodUpgrFerma selects the saved job: 0 none, 1 production, 2 upgrade. Init rebuilds the
        // flags, timeNow and icons from it, and it finishes at once any job or repair whose time
        // has already passed.
        switch (DATA.prodUpgrFerma)
        {
            case 0:
                startProduction = false;
                startUpgrading = false;
                if (DragonSystem.build_burn_ferma == 2)
                {
                    // With no job but the fire state at 2, the clock is restored from the stored
                    // time_ferma.
                    timeNow = DATA.time_ferma;
                    constructionDust.emit = false;
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, false, true);
                }
                break;
            case 1:
                startProduction = true;
                startUpgrading = false;
                if (DragonSystem.build_burn_ferma == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, true, true);
                    // Re-applies the fire rewind from the stored fire time, so the repair must
                    // again run its full repearTime.
                    timeNow = DATA.time_burn_ferma - repearTime;
                    if (DATA.eat_ferma == 0)
                    {
                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        productionEat = true;
                        productionNoEat = false;
                    }
                }
                else if (DragonSystem.build_burn_ferma == 1)
                {
                    constructionDust.emit = true;
                    if (DATA.time_burn_ferma == 0)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, false, true);
                        // Saved time plus secondWork. If that already reaches 0, the repair of a
                        // fire that hit an idle farm is finished immediately.
                        timeNow = DATA.secondWork + DATA.time_ferma;
                        if (timeNow >= DATA.time_burn_ferma)
                        {
                            timeNow = 0;
                            startProduction = false;
                            CompleteRepear(true, true,false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, true, true);
                        if (DATA.eat_ferma == 0)
                        {
                            // Unfed, only a tenth of secondWork counts, matching the one-tenth
                            // rate in Update. For example, secondWork 600 with time_ferma 30 gives
                            // 90, which completes a level-1 cycle below.
                            timeNow = DATA.secondWork * (1f / 10f) + DATA.time_ferma;
                            productionEat = false;
                            productionNoEat = true;
                        }
                        else
                        {
                            timeNow = DATA.secondWork + DATA.time_ferma;
                            productionEat = true;
                            productionNoEat = false;
                        }
                        // Either check, or both, can fire here, just as in Update.
                        if (timeNow >= DATA.time_burn_ferma)
                        {
                            CompleteRepear(true, false, false);
                        }
                        if (timeNow >= timeWork[DATA.build_ferma - 1])
                        {
                            CompleteProduction();
                        }
                    }
                }
                else
                {
                    if (DATA.eat_ferma == 0)
                    {
                        timeNow = DATA.secondWork * (1f / 10f) + DATA.time_ferma;
                        productionEat = false;
                        productionNoEat = true;
                    }
                    else
                    {
                        timeNow = DATA.secondWork + DATA.time_ferma;
                        productionEat = true;
                        productionNoEat = false;
                    }
                    // Once the restored time reaches the cycle length, production completes during
                    // initialisation instead of waiting for Update.
                    if (timeNow >= timeWork[DATA.build_ferma - 1])
                    {
                        CompleteProduction();
                    }
                }
                break;
            case 2:
                startProduction = false;
                startUpgrading = true;
                // Dust is on for an upgrade; the state-2 branch turns it off again while the fire
                // is unrepaired.
                constructionDust.emit = true;
                if (DragonSystem.build_burn_ferma == 2)
                {
                    buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, true, true);
                    constructionDust.emit = false;
                    timeNow = DATA.time_burn_ferma - repearTime;
                }
                else if (DragonSystem.build_burn_ferma == 1)
                {
                    if (DATA.time_burn_ferma == 0)
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, false, true);
                        // Upgrades count all of secondWork whether or not the farm was fed.
                        timeNow = DATA.secondWork + DATA.time_ferma;
                        if (timeNow >= DATA.time_burn_ferma)
                        {
                            timeNow = 0f;
                            startUpgrading = false;
                            CompleteRepear(false, true,false);
                        }
                    }
                    else
                    {
                        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, true, true);
                        timeNow = DATA.secondWork + DATA.time_ferma;
                        if (timeNow >= DATA.time_burn_ferma)
                        {
                            CompleteRepear(false, false, true);
                        }
                        if (timeNow >= upgradingTime[(int)DATA.build_ferma])
                        {
                            CompleteUpdate();
                        }
                    }
                }
                else
                {
                    timeNow = DATA.secondWork + DATA.time_ferma;
                    // Completes an upgrade whose full time has already passed in the restored
                    // clock.
                    if (timeNow >= upgradingTime[(int)DATA.build_ferma])
                    {
                        CompleteUpdate();
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Выполнение Производства
    /// </summary>
    public void CompleteProduction()
    {
		// Clears the running flag first so that Update stops advancing the clock.
		startProduction = false;
		compliteProduction = true;
		// Pins timeNow at the full cycle length so progress reads complete and any overrun is
		// dropped.
		timeNow = timeWork[DATA.build_ferma-1];
        productionEat = false;
        productionNoEat = false;
        SystemBuild.calculateProcessUpgrading = true;

        CompleteResourceUpgrade.showIcon = true;
        // The farm's window is swapped for the completion view only when the farm is the currently
        // shown building.
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.ferma)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowProdComplete();
            buildUpgradeProduction.UpdateInfoWindowProdComplete();
        }

        // Adds the resurseGet amount of the current level as progress to quest 16.
        buildUpgradeProduction.questionsMenu.AddProgressQuest(16, resurseGet[DATA.build_ferma - 1]);
    }
    /// <summary>
    /// Выполнение Улучшения
    /// </summary>
    public void CompleteUpdate()
    {
		startUpgrading = false;
		compliteUpgrading = true;
		// Pins timeNow at the full upgrade time for the current level, as CompleteProduction does
		// for cycles.
		timeNow = upgradingTime[(int)DATA.build_ferma];
        SystemBuild.calculateProcessUpgrading = true;
        constructionDust.emit = false;

        CompleteResourceUpgrade.showIcon = true;
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.ferma)
        {
            buildUpgradeProduction.CloseWindow(false);
            buildUpgradeProduction.ShowBuildComplete();
            buildUpgradeProduction.UpdateInfoWindowsBuildComplete();
        }


        // The level itself is not raised here; LevelUp performs the increment.
        buildUpgradeProduction.buildCore.systemBuild.SpeedUpgrade(21);
    }
    public void CompleteRepear(bool prodVsUpgr,bool powerReset,bool activeDust)
    {
        // Dust comes back only when the caller passes true, which Update and Init do when an
        // upgrade resumes after repair.
        constructionDust.emit = activeDust;
        buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, false, false, false);
        // The fire state is zeroed before the DragonSystem visual, save and read calls, so they
        // all see the repaired state.
        DragonSystem.build_burn_ferma = 0;
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.VisualFireBuilding();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingSave();
        buildUpgradeProduction.buildCore.systemBuild.dragonSystem.FireBuildingRead();
        if (buildUpgradeProduction.currentBuild == BuildUpgradeProduction.BuildChoose.ferma)
        {
            // When powerReset is false, the job continues and the matching process view reopens:
            // production if prodVsUpgr is true, otherwise the upgrade view. When it is true, the
            // window closes and the game returns to GameMode.
            if (!powerReset)
            {
                buildUpgradeProduction.CloseWindow(false);
                if (prodVsUpgr)
                {
                    buildUpgradeProduction.ShowProdProcess();
                    buildUpgradeProduction.UpdateInfoWindowProdProcess();
                }
                else
                {
                    buildUpgradeProduction.ShowBuildProgress();
                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
                }
            }
            else
            {
                buildUpgradeProduction.CloseWindow(true);
                Control.PanelNow = Control.Window.GameMode; 
            }
        }
        // Counts one repair in the game statistics on every call.
        StatisticGame.AddRepBuild();
    }
    /// <summary>
    /// Повышение Уровня
    /// </summary>
    public void LevelUp()
    {
        // The new level is saved right after the increment, before the quest and analytics calls.
        DATA.build_ferma++;
        DATA.SaveBuild();
        buildUpgradeProduction.questionsMenu.AddProgressQuest(41, DATA.build_ferma);
        Project.Script.Analytics.AnalyticsManager.SendEvent("Build:Ferma:", DATA.build_ferma.ToString());
        // Reaching level 1 counts as a new building; every later level counts as an upgrade.
        if (DATA.build_ferma == 1) { StatisticGame.AddBuild(); }
        else { StatisticGame.AddUpBuild(); }
    }
    /// <summary>
    /// Сброс
    /// </summary>
    public static void Reset()
    {
		// These fields are static, so this clears state shared by all instances. eat_ferma 0 makes
		// Init start the next production unfed.
		startProduction = false;
		compliteProduction = false;
		startUpgrading = false;
		compliteUpgrading = false;
		timeNow = 0;
        DATA.eat_ferma = 0;
    }
    /// <summary>
    /// Возвращает Стоимость Ускорения
    /// </summary>
    private int GetSpeedUpFactor(float persent, int cost)
	{
		// persent is the elapsed fraction. The remaining cost is rounded up, then down to a
		// multiple of 5 by integer division, with 1 as the floor. Examples: 0.75 of 20 gives 5;
		// 0.8 of 20 gives 4, then 0, then 1; persent 1 gives 0, then 1.
		int f = Mathf.CeilToInt((1 - persent) * cost);
		f /= 5;
		f *= 5;
		if (f == 0 )
		{
			f = 1;
		}
		return f;
	}
    //______________________________________________________________________//
	//Ремонт и Поджег
	//______________________________________________________________________//
    /// <summary>
    /// Атака Огня
    /// </summary>
    public void BuildFireAttack()
    {
        // A fire during production, or after a cycle finished, puts production back into the
        // running state. A finished cycle resumes as fed.
        if (startProduction || compliteProduction)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, true, true);
            SystemBuild.calculateProcessUpgrading = true; if (compliteProduction) { productionEat = true; }
            startProduction = true; compliteProduction = false;
            // Records the clock at the fire; Update and Init end the repair when timeNow climbs
            // back to this value.
            DATA.time_burn_ferma = timeNow;
            // Example: a fire at 50 of 90 seconds stores 50 and sets timeNow to 30.
            timeNow -= repearTime;
        }
        else if (startUpgrading || compliteUpgrading)
        {
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, true, true);
            SystemBuild.calculateProcessUpgrading = true;
            // Dust stops while burning; CompleteRepear turns it back on when it is called with
            // activeDust true.
            constructionDust.emit = false;
            startUpgrading = true; compliteUpgrading = false;
            DATA.time_burn_ferma = timeNow;
            timeNow -= repearTime;
        }
        else
        {
            // With no job running, 0 is stored, which Update and Init treat as the fire case for
            // an idle farm.
            DATA.time_burn_ferma = 0;
            timeNow -= repearTime;
            buildUpgradeProduction.completeResourceUpgrade.IconPicture(21, true, false, true);
        }
        // Persists the fire time so that Init can restore the repair after a reload.
        DATA.SaveTimeBuildBurn();
    }
}
