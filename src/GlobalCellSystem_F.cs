/*
 * Holds inspector references to the CellCreature_F cells of each kind, the chest logic and four
 * animation curves, and sets four per-kind byte values when the component starts.
 */
using UnityEngine;
public class GlobalCellSystem_F : MonoBehaviour
{
	public CellCreature_F cell_grass_1;
	public CellCreature_F cell_grass_2;
	public CellCreature_F cell_grass_3;
	public CellCreature_F cell_grass_4;
	public CellCreature_F cell_tree_1;
	public CellCreature_F cell_tree_2;
	public CellCreature_F cell_tree_3;
	public CellCreature_F cell_tree_4;
	public CellCreature_F cell_trash_1;
	public CellCreature_F cell_trash_2;
	public CellCreature_F cell_trash_3;
	public CellCreature_F cell_berry_1;
	public CellCreature_F cell_berry_2;
	public CellCreature_F cell_berry_3;
	public CellCreature_F cell_key_1;
	public CellCreature_F cell_key_2;
	public CellCreature_F cell_key_3;
	public CellCreature_F cell_sunduk_1;
	public CellCreature_F cell_sunduk_2;
	public CellCreature_F cell_sunduk_3;
	public SundukLogic_F sundukLogic;
	[HideInInspector]
	public byte perGrass;
	[HideInInspector]
	public byte perTree;
	[HideInInspector]
	public byte perTrash;
	[HideInInspector]
	public byte perBerry;
	public AnimationCurve birthAnim;
	public AnimationCurve shakeAnim1;
	public AnimationCurve shakeAnim2;
	public AnimationCurve destroyAnim;
	private void Start()
	{
		// Start overwrites these hidden fields every time it runs. The values add up to
		// 40+35+10+15 = 100, so changing one changes that sum unless another is adjusted.
		this.perGrass = 40;
		this.perTree = 35;
		this.perTrash = 10;
		this.perBerry = 15;
	}
}
