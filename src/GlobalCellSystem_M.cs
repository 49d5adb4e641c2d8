/*
 * Holds the prefab-like references to geology cells, tiered for each material, and on Start picks
 * one weight per material from DATAMine.build_geolog. Every one of the nine rows sums to 100, so
 * the weights read as shares out of 100. A row leaves a material unassigned when it does not
 * appear at that level; for example, perUgol stays untouched at levels 1 and 2. A field left this
 * way keeps its prior value, which is zero for a byte that nothing else sets.
 */
using UnityEngine;

public class GlobalCellSystem_M : MonoBehaviour {

	/// PODIZEMELE SHTUK
	public SundukLogic_M	sundukLogic;
		
	///   GEO
	/// ССЫЛКИ НА КЛЕТКИ ГЕОЛОГИИ

	public CellCreature_M cell_sand_1;
	public CellCreature_M cell_sand_2;
	public CellCreature_M cell_sand_3;
	public CellCreature_M cell_sand_4;

	public CellCreature_M cell_root_1;
	public CellCreature_M cell_root_2;
	public CellCreature_M cell_root_3;

	public CellCreature_M cell_stone_1;
	public CellCreature_M cell_stone_2;
	public CellCreature_M cell_stone_3;

	public CellCreature_M cell_clay_1;
	public CellCreature_M cell_clay_2;
	public CellCreature_M cell_clay_3;

	public CellCreature_M cell_ugol_1;
	public CellCreature_M cell_ugol_2;
	public CellCreature_M cell_ugol_3;
	
	public CellCreature_M cell_iron_1;
	public CellCreature_M cell_iron_2;
	public CellCreature_M cell_iron_3;
	
	public CellCreature_M cell_gold_1;
	public CellCreature_M cell_gold_2;
	public CellCreature_M cell_gold_3;
	
	public CellCreature_M cell_diamond_1;
	public CellCreature_M cell_diamond_2;
	public CellCreature_M cell_diamond_3;

	public CellCreature_M cell_key_1;
	public CellCreature_M cell_key_2;
	public CellCreature_M cell_key_3;
	
	public CellCreature_M cell_sunduk_1;
	public CellCreature_M cell_sunduk_2;
	public CellCreature_M cell_sunduk_3;
	

	/// Минералы в зависимости от типа геологии	
	[HideInInspector]
	public byte	perSand;	
	[HideInInspector]
	public byte	perRoot;	

	[HideInInspector]
	public byte	perStone;
	[HideInInspector]
	public byte	perClay;	
	[HideInInspector]
	public byte	perUgol;

	[HideInInspector]
	public byte	perIron;
	[HideInInspector]
	public byte	perGold;
	[HideInInspector]
	public byte	perDiamond;
	

	/// ANIMATIONS
	public AnimationCurve birthAnim;
	public AnimationCurve shakeAnim1;
	public AnimationCurve shakeAnim2;
	public AnimationCurve destroyAnim;

	void Start ()
	{
	//---------------------------------------------------
		/// ЗАДАЕМ ВЕРОЯТНОСТИ МАТЕРИАЛОВ
		switch (DATAMine.build_geolog)
		{
		/// Lvl 1
		case 0:
		// The default shares the level 1 row, so any build_geolog outside 0 to 8 falls back to
		// these weights and never leaves the fields unset. For example, a value of 9 or 255 gives
		// sand 40, root 20, stone 30 and clay 10.
		default:
			perSand = 40;	perRoot = 20;	perStone = 30;
			perClay = 10;
			break;
		
		/// Lvl 2
		case 1:
			perSand = 40;	perRoot = 10;	perStone = 35;
			perClay = 15;
			break;
		
		/// Lvl 3
		case 2:
			perSand = 30;	perRoot = 05;	perStone = 40;
			perClay = 15;	perUgol = 10;
			break;
		
		/// Lvl 4
		case 3:
			// From this level on, perRoot is written as an explicit 0 rather than skipped. That
			// way a weight left from an earlier Start call cannot remain; other fields are only
			// skipped when they were never set before.
			perSand = 25;	perRoot = 00;	perStone = 30;
			perClay = 20;	perUgol = 15;	perIron = 10;
			break;
		
		/// Lvl 5
		case 4:
			perSand = 20;	perRoot = 00;	perStone = 25;
			perClay = 20;	perUgol = 20;	perIron = 15;
			break;
		
		/// Lvl 6
		case 5:
			perSand = 15;	perRoot = 00;	perStone = 25;
			perClay = 20;	perUgol = 20;	perIron = 15;
			perGold = 05;
			break;
		
		/// Lvl 7
		case 6:
			perSand = 15;	perRoot = 00;	perStone = 25;
			perClay = 15;	perUgol = 20;	perIron = 15;
			perGold = 10;
			break;
		
		/// Lvl 8
		case 7:
			perSand = 12;	perRoot = 00;	perStone = 25;
			perClay = 15;	perUgol = 20;	perIron = 15;
			// Level 8 is the first row to assign perDiamond. Sand drops to 12 to keep the total at
			// 100: 12+25+15+20+15+10+3.
			perGold = 10;	perDiamond = 03;
			break;
		
		/// Lvl 9
		case 8:
			perSand = 10;	perRoot = 00;	perStone = 25;
			perClay = 10;	perUgol = 25;	perIron = 15;
			perGold = 10;	perDiamond = 05;
			break;
		}
	//---------------------------------------------------
	}
}
