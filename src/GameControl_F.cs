/*
 * Turns taps on the forest grid into game actions. Each frame, Update calls ControlSmartphones,
 * which casts a ray from the main camera for each new touch and acts on the tag of the first
 * collider hit: it spends tool durability, damages or removes the cell, credits resources, quests,
 * bonus counters and combo, and plays particles and sounds. ControlPC does the same for a left
 * mouse click, but subtracts force from health instead of 1. Removal goes through DestroyFunction,
 * which frees the cell's slot in its parent CellSystem_F and sets
 * CalculatePauseGame_F.calculateTime; input handling here is skipped while that flag stays true. A
 * chest tap pauses the game and opens a window, and the saved hit is removed on a later frame once
 * destroySunduk is raised.
 */
using System;
using UnityEngine;
public class GameControl_F : MonoBehaviour
{
	public ControlUI_F controlUI;
	public BonusControl_F bonusControl;
	public ComboLogic comboLogic;
	public SundukControl_F sundukControl;
	public ParticleEmitter particle_splash_wood;
	public ParticleEmitter particle_splash_grass;
	public ParticleEmitter particle_splash_leaf;
	public ParticleEmitter particle_splash_sparks;
	public ParticleEmitter particle_splash_star;
	public DiscriptionForest discriptionForest;
	public Camera cam;
	/// <summary>
	/// Chest hit kept from the tap until destroySunduk is raised. Update passes it to
	/// DestroyFunction, which reads its collider, so the flag must not be raised before a chest tap
	/// has filled this field.
	/// </summary>
	private RaycastHit hitInfoSave;
	/// <summary>
	/// Static, so code outside this instance can request removal of the chest. Update clears it
	/// after handling, so each raise removes the chest once.
	/// </summary>
	public static bool destroySunduk;
	/// <summary>
	/// Amount subtracted from health per click in ControlPC; the touch path subtracts a fixed 1.
	/// </summary>
	public int force = 1;
	/// <summary>
	/// One slot per touch index. The size of 10 matches the touch-count check in
	/// ControlSmartphones, which skips frames with 11 or more touches, so i stays within 0..9.
	/// </summary>
	private Ray[] ray = new Ray[10];
	private RaycastHit[] hitInfoS = new RaycastHit[10];
	private void Start()
	{
	}
	private void Update()
	{
		this.ControlSmartphones();
		// Runs after input handling. It emits star particles (ID 4) at the saved point, removes
		// the saved cell, plays the collect sound, then clears the flag so this block runs once
		// per raise.
		if (GameControl_F.destroySunduk)
		{
			this.ParticleFunction(this.hitInfoSave.point, 4);
			this.DestroyFunction(this.hitInfoSave);
			SoundSystem_Forest.mainCollectSource.Play();
			GameControl_F.destroySunduk = false;
		}
	}
	/// <summary>
	/// Input is ignored while calculateTime is set, while GLOBAL_PAUSE is set, or when the UI is
	/// not in GameMode. For each touch, the tags are checked in the order grass, tree, trash,
	/// berry, key, chest, and only the first match runs.
	/// </summary>
	private void ControlSmartphones()
	{
		// Requiring 1 to 10 touches keeps i within the 10-slot ray and hitInfoS arrays. With 11 or
		// more touches, nothing is processed that frame.
		if (!CalculatePauseGame_F.calculateTime && Input.touches.Length > 0 && Input.touches.Length < 11)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began && !DATAForest.GLOBAL_PAUSE && ControlUI_F.WindowsNow == ControlUI_F.Window.GameMode)
				{
					this.ray[i] = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					this.hitInfoS[i] = default(RaycastHit);
					// Grass is removed on the first tap, with no health check. It needs
					// shovelEquip set and itemLopataStrenght above 0.
					if (Physics.Raycast(this.ray[i], out this.hitInfoS[i], 500f) && this.hitInfoS[i].collider.gameObject.tag == "Cell_Grass")
					{
						this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
						// With no durability left or no tool equipped, the UI animates the item
						// slot. The return then ends the whole method, so later touches in the
						// same frame are not processed.
						if (DATAForest.itemLopataStrenght <= 0 || !ControlUI_F.shovelEquip)
						{
							this.controlUI.animationUpdateStartItem = true;
							this.controlUI.AxeOrShovel = false;
							SoundSystem_Forest.mainBrokenToolSource.Play();
							return;
						}
						DATAForest.itemLopataStrenght--;
						this.controlUI.ItemStability();
						this.controlUI.questionsMenu.AddProgressQuest(65, 1);
						// The progress value is 1000 minus the remaining durability, taken as
						// thousandths of numberClick for the current itemLopata level; itemLopata
						// must be at least 1 to index the array. Example: strength 30 of
						// numberClick 120 gives 30/120*1000 = 250, so 750 is passed.
						this.controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((float)DATAForest.itemLopataStrenght * 1f / (float)this.controlUI.forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata - 1] * 1000f));
						// Grass credits the active bonus before the cell is destroyed. The cell
						// bonus counts levelCombo, the resource bonus counts it only if it needs
						// Grass, and the all-resource bonus marks its area for recalculation and
						// counts one grass cell.
						BonusControl_F.Flag currentBonus = this.bonusControl.CurrentBonus;
						if (currentBonus != BonusControl_F.Flag.None)
						{
							switch (currentBonus)
							{
							case BonusControl_F.Flag.Cell:
								this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
								break;
							case BonusControl_F.Flag.Res:
								this.BonusFunctionRes(BonusLogicRes_F.Flag.Grass, this.bonusControl.bonusLogicRes.resGrassNumOst, this.comboLogic.levelCombo);
								break;
							case BonusControl_F.Flag.AllRes:
								BonusLogicAllRes_F.coolDownCalculateArea = true;
								this.bonusControl.bonusLogicAllRes.cellNumGrass++;
								break;
							}
						}
						this.ParticleFunction(this.hitInfoS[i].point, 0);
						this.DestroyFunction(this.hitInfoS[i]);
						// Random.Range with int bounds excludes the upper bound, so 0, 1 and 2
						// each pick one of three sounds with equal chance.
						switch (UnityEngine.Random.Range(0, 3))
						{
						case 0:
							SoundSystem_Forest.mainGrass1Source.Play();
							break;
						case 1:
							SoundSystem_Forest.mainGrass2Source.Play();
							break;
						case 2:
							SoundSystem_Forest.mainGrass3Source.Play();
							break;
						}
						// The combo advances after every tool hit, including hits that only shake
						// a cell; key and chest taps do not advance it.
						this.comboLogic.AddProgress();
					}
					else if (Physics.Raycast(this.ray[i], out this.hitInfoS[i], 500f) && this.hitInfoS[i].collider.gameObject.tag == "Cell_Tree")
					{
						this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
						if (DATAForest.itemToporStrenght <= 0 || !ControlUI_F.axeEquip)
						{
							this.controlUI.animationUpdateStartItem = true;
							this.controlUI.AxeOrShovel = true;
							SoundSystem_Forest.mainBrokenToolSource.Play();
							return;
						}
						DATAForest.itemToporStrenght--;
						this.controlUI.ItemStability();
						// Same progress formula as for itemLopata, using the numberClick entry for
						// itemTopor; itemTopor must be at least 1.
						this.controlUI.questionsMenu.AddProgressQuest(50, 1000 - (int)((float)DATAForest.itemToporStrenght * 1f / (float)this.controlUI.forestKuznica.itemCoreTopor.numberClick[DATAForest.itemTopor - 1] * 1000f));
						this.ParticleFunction(this.hitInfoS[i].point, 1);
						// Each tap removes one health point. The cell is collected when health
						// reaches 0 or below, so a cell with health 3 shakes on two taps and is
						// collected on the third.
						this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>().health -= 1;
						if (this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>().health <= 0)
						{
							// Gain scales with levelCombo: at levelCombo 3, resLog, the statistics
							// and quest progress each rise by 3.
							DATAForest.resLog += this.comboLogic.levelCombo;
							StatisticGame.AddSobRes(this.comboLogic.levelCombo);
							this.controlUI.IDres = 1;
							this.controlUI.CalculateRes(true);
							this.controlUI.animationUpdateStart = true;
							this.controlUI.woodOrEat = true;
							this.controlUI.questionsMenu.AddProgressQuest(1, this.comboLogic.levelCombo);
							if (DiscriptionForest.quest)
							{
								// The cast to byte keeps only the low 8 bits of levelCombo.
								DiscriptionForest.NeedWood += (byte)this.comboLogic.levelCombo;
								this.discriptionForest.CalculateQuest();
							}
							// For trees, bonus credit is given only when the cell is removed, not
							// on hits that only shake it.
							BonusControl_F.Flag currentBonus = this.bonusControl.CurrentBonus;
							if (currentBonus != BonusControl_F.Flag.None)
							{
								switch (currentBonus)
								{
								case BonusControl_F.Flag.Cell:
									this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
									break;
								case BonusControl_F.Flag.Res:
									this.BonusFunctionRes(BonusLogicRes_F.Flag.Log, this.bonusControl.bonusLogicRes.resLogNumOst, this.comboLogic.levelCombo);
									break;
								case BonusControl_F.Flag.AllRes:
									BonusLogicAllRes_F.coolDownCalculateArea = true;
									this.bonusControl.bonusLogicAllRes.cellNumLog++;
									break;
								}
							}
							this.DestroyFunction(this.hitInfoS[i]);
							SoundSystem_Forest.mainCollectSource.Play();
						}
						else
						{
							// A surviving cell plays its shake animation. shakeOrDestroy true
							// selects shaking; trees and trash use numShakeAnim 0 and berries use
							// 1.
							CellCreature_F component = this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>();
							component.animationUpdateStart = true;
							component.shakeOrDestroy = true;
							component.numShakeAnim = 0;
							switch (UnityEngine.Random.Range(0, 3))
							{
							case 0:
								SoundSystem_Forest.mainAxe1Source.Play();
								break;
							case 1:
								SoundSystem_Forest.mainAxe2Source.Play();
								break;
							case 2:
								SoundSystem_Forest.mainAxe3Source.Play();
								break;
							}
						}
						this.comboLogic.AddProgress();
					}
					else if (Physics.Raycast(this.ray[i], out this.hitInfoS[i], 500f) && this.hitInfoS[i].collider.gameObject.tag == "Cell_Trash")
					{
						this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
						if (DATAForest.itemLopataStrenght <= 0 || !ControlUI_F.shovelEquip)
						{
							this.controlUI.animationUpdateStartItem = true;
							this.controlUI.AxeOrShovel = false;
							SoundSystem_Forest.mainBrokenToolSource.Play();
							return;
						}
						DATAForest.itemLopataStrenght--;
						this.controlUI.ItemStability();
						// Trash spends itemLopataStrenght like grass but reports only the
						// durability progress, not the per-tap grass quest.
						this.controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((float)DATAForest.itemLopataStrenght * 1f / (float)this.controlUI.forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata - 1] * 1000f));
						this.ParticleFunction(this.hitInfoS[i].point, 3);
						this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>().health -= 1;
						if (this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>().health <= 0)
						{
							// Removing trash adds no resource; it only reports quest progress
							// before the bonus check below.
							this.controlUI.questionsMenu.AddProgressQuest(66, 1);
							BonusControl_F.Flag currentBonus = this.bonusControl.CurrentBonus;
							// Trash credits only the cell bonus, when that bonus is active.
							if (currentBonus == BonusControl_F.Flag.Cell)
							{
								this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
							}
							this.DestroyFunction(this.hitInfoS[i]);
						}
						else
						{
							CellCreature_F component2 = this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>();
							component2.animationUpdateStart = true;
							component2.shakeOrDestroy = true;
							component2.numShakeAnim = 0;
							switch (UnityEngine.Random.Range(0, 3))
							{
							case 0:
								SoundSystem_Forest.mainTrash1Source.Play();
								break;
							case 1:
								SoundSystem_Forest.mainTrash2Source.Play();
								break;
							case 2:
								SoundSystem_Forest.mainTrash3Source.Play();
								break;
							}
						}
						this.comboLogic.AddProgress();
					}
					else if (Physics.Raycast(this.ray[i], out this.hitInfoS[i], 500f) && this.hitInfoS[i].collider.gameObject.tag == "Cell_Berry")
					{
						// Berries need no tool and spend no durability. They take damage like
						// trees and add levelCombo to resFood when removed.
						this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
						this.ParticleFunction(this.hitInfoS[i].point, 2);
						this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>().health -= 1;
						if (this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>().health <= 0)
						{
							DATAForest.resFood += this.comboLogic.levelCombo;
							StatisticGame.AddSobRes(this.comboLogic.levelCombo);
							this.controlUI.IDres = 2;
							this.controlUI.CalculateRes(true);
							this.controlUI.animationUpdateStart = true;
							this.controlUI.woodOrEat = false;
							this.controlUI.questionsMenu.AddProgressQuest(16, this.comboLogic.levelCombo);
							BonusControl_F.Flag currentBonus = this.bonusControl.CurrentBonus;
							if (currentBonus != BonusControl_F.Flag.None)
							{
								switch (currentBonus)
								{
								case BonusControl_F.Flag.Cell:
									this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
									break;
								case BonusControl_F.Flag.Res:
									this.BonusFunctionRes(BonusLogicRes_F.Flag.Eat, this.bonusControl.bonusLogicRes.resEatNumOst, this.comboLogic.levelCombo);
									break;
								case BonusControl_F.Flag.AllRes:
									BonusLogicAllRes_F.coolDownCalculateArea = true;
									this.bonusControl.bonusLogicAllRes.cellNumEat++;
									break;
								}
							}
							this.DestroyFunction(this.hitInfoS[i]);
							SoundSystem_Forest.mainCollectSource.Play();
						}
						else
						{
							CellCreature_F component3 = this.hitInfoS[i].collider.gameObject.GetComponent<CellCreature_F>();
							component3.animationUpdateStart = true;
							component3.shakeOrDestroy = true;
							component3.numShakeAnim = 1;
							switch (UnityEngine.Random.Range(0, 3))
							{
							case 0:
								SoundSystem_Forest.mainLeaves1Source.Play();
								break;
							case 1:
								SoundSystem_Forest.mainLeaves2Source.Play();
								break;
							case 2:
								SoundSystem_Forest.mainLeaves3Source.Play();
								break;
							}
						}
						this.comboLogic.AddProgress();
					}
					else if (Physics.Raycast(this.ray[i], out this.hitInfoS[i], 500f) && this.hitInfoS[i].collider.gameObject.tag == "Cell_Key")
					{
						// A key is collected in one tap with no tool or health check and adds one
						// to totalKey; the combo is not advanced.
						this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
						this.ParticleFunction(this.hitInfoS[i].point, 4);
						DATAForest.totalKey++;
						this.controlUI.questionsMenu.AddProgressQuest(67, 1);
						this.DestroyFunction(this.hitInfoS[i]);
						SoundSystem_Forest.mainCollectSource.Play();
					}
					else if (Physics.Raycast(this.ray[i], out this.hitInfoS[i], 500f) && this.hitInfoS[i].collider.gameObject.tag == "Cell_Sunduk")
					{
						this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
						// The hit is copied so that Update can remove this chest later. Setting
						// GLOBAL_PAUSE stops tap handling here until it is cleared, and the chest
						// stays in place until destroySunduk is raised.
						this.hitInfoSave = this.hitInfoS[i];
						DATAForest.GLOBAL_PAUSE = true;
						this.sundukControl.OpenWindows();
					}
				}
			}
		}
	}
	/// <summary>
	/// Mouse version of the touch handling, with one ray per click and damage taken from force. In
	/// its trash branch, progress for quest 66 is added on the unusable-tool path before returning.
	/// </summary>
	private void ControlPC()
	{
		// GetMouseButtonDown(0) is true only on the frame the left button goes down, so each click
		// is handled once.
		if (!CalculatePauseGame_F.calculateTime && Input.GetMouseButtonDown(0) && !DATAForest.GLOBAL_PAUSE && ControlUI_F.WindowsNow == ControlUI_F.Window.GameMode)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit, 500f) && raycastHit.collider.gameObject.tag == "Cell_Grass")
			{
				this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
				if (DATAForest.itemLopataStrenght <= 0 || !ControlUI_F.shovelEquip)
				{
					this.controlUI.animationUpdateStartItem = true;
					this.controlUI.AxeOrShovel = false;
					SoundSystem_Forest.mainBrokenToolSource.Play();
					return;
				}
				DATAForest.itemLopataStrenght--;
				this.controlUI.ItemStability();
				this.controlUI.questionsMenu.AddProgressQuest(65, 1);
				this.controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((float)DATAForest.itemLopataStrenght * 1f / (float)this.controlUI.forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata - 1] * 1000f));
				// No None case is needed: with no bonus active, the switch matches nothing.
				switch (this.bonusControl.CurrentBonus)
				{
				case BonusControl_F.Flag.Cell:
					this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
					break;
				case BonusControl_F.Flag.Res:
					this.BonusFunctionRes(BonusLogicRes_F.Flag.Grass, this.bonusControl.bonusLogicRes.resGrassNumOst, this.comboLogic.levelCombo);
					break;
				case BonusControl_F.Flag.AllRes:
					BonusLogicAllRes_F.coolDownCalculateArea = true;
					this.bonusControl.bonusLogicAllRes.cellNumGrass++;
					break;
				}
				this.ParticleFunction(raycastHit.point, 0);
				this.DestroyFunction(raycastHit);
				switch (UnityEngine.Random.Range(0, 3))
				{
				case 0:
					SoundSystem_Forest.mainGrass1Source.Play();
					break;
				case 1:
					SoundSystem_Forest.mainGrass2Source.Play();
					break;
				case 2:
					SoundSystem_Forest.mainGrass3Source.Play();
					break;
				}
				this.comboLogic.AddProgress();
			}
			else if (Physics.Raycast(ray, out raycastHit, 500f) && raycastHit.collider.gameObject.tag == "Cell_Tree")
			{
				this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
				if (DATAForest.itemToporStrenght <= 0 || !ControlUI_F.axeEquip)
				{
					this.controlUI.animationUpdateStartItem = true;
					this.controlUI.AxeOrShovel = true;
					SoundSystem_Forest.mainBrokenToolSource.Play();
					return;
				}
				DATAForest.itemToporStrenght--;
				this.controlUI.ItemStability();
				this.controlUI.questionsMenu.AddProgressQuest(50, 1000 - (int)((float)DATAForest.itemToporStrenght * 1f / (float)this.controlUI.forestKuznica.itemCoreTopor.numberClick[DATAForest.itemTopor - 1] * 1000f));
				this.ParticleFunction(raycastHit.point, 1);
				// Example: with force 2, a cell with health 3 drops to 1 on the first click and to
				// -1 on the second, so it is removed on the second.
				raycastHit.collider.gameObject.GetComponent<CellCreature_F>().health -= this.force;
				if (raycastHit.collider.gameObject.GetComponent<CellCreature_F>().health <= 0)
				{
					DATAForest.resLog += this.comboLogic.levelCombo;
					StatisticGame.AddSobRes(this.comboLogic.levelCombo);
					this.controlUI.IDres = 1;
					this.controlUI.CalculateRes(true);
					this.controlUI.animationUpdateStart = true;
					this.controlUI.woodOrEat = true;
					this.controlUI.questionsMenu.AddProgressQuest(1, this.comboLogic.levelCombo);
					if (DiscriptionForest.quest)
					{
						DiscriptionForest.NeedWood += (byte)this.comboLogic.levelCombo;
						this.discriptionForest.CalculateQuest();
					}
					switch (this.bonusControl.CurrentBonus)
					{
					case BonusControl_F.Flag.Cell:
						this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
						break;
					case BonusControl_F.Flag.Res:
						this.BonusFunctionRes(BonusLogicRes_F.Flag.Log, this.bonusControl.bonusLogicRes.resLogNumOst, this.comboLogic.levelCombo);
						break;
					case BonusControl_F.Flag.AllRes:
						BonusLogicAllRes_F.coolDownCalculateArea = true;
						this.bonusControl.bonusLogicAllRes.cellNumLog++;
						break;
					}
					this.DestroyFunction(raycastHit);
					SoundSystem_Forest.mainCollectSource.Play();
				}
				else
				{
					CellCreature_F component = raycastHit.collider.gameObject.GetComponent<CellCreature_F>();
					component.animationUpdateStart = true;
					component.shakeOrDestroy = true;
					component.numShakeAnim = 0;
					switch (UnityEngine.Random.Range(0, 3))
					{
					case 0:
						SoundSystem_Forest.mainAxe1Source.Play();
						break;
					case 1:
						SoundSystem_Forest.mainAxe2Source.Play();
						break;
					case 2:
						SoundSystem_Forest.mainAxe3Source.Play();
						break;
					}
				}
				this.comboLogic.AddProgress();
			}
			else if (Physics.Raycast(ray, out raycastHit, 500f) && raycastHit.collider.gameObject.tag == "Cell_Trash")
			{
				this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
				if (DATAForest.itemLopataStrenght <= 0 || !ControlUI_F.shovelEquip)
				{
					this.controlUI.questionsMenu.AddProgressQuest(66, 1);
					this.controlUI.animationUpdateStartItem = true;
					this.controlUI.AxeOrShovel = false;
					SoundSystem_Forest.mainBrokenToolSource.Play();
					return;
				}
				DATAForest.itemLopataStrenght--;
				this.controlUI.ItemStability();
				this.controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((float)DATAForest.itemLopataStrenght * 1f / (float)this.controlUI.forestKuznica.itemCoreLopata.numberClick[DATAForest.itemLopata - 1] * 1000f));
				this.ParticleFunction(raycastHit.point, 3);
				raycastHit.collider.gameObject.GetComponent<CellCreature_F>().health -= this.force;
				if (raycastHit.collider.gameObject.GetComponent<CellCreature_F>().health <= 0)
				{
					BonusControl_F.Flag currentBonus = this.bonusControl.CurrentBonus;
					if (currentBonus == BonusControl_F.Flag.Cell)
					{
						this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
					}
					this.DestroyFunction(raycastHit);
				}
				else
				{
					CellCreature_F component2 = raycastHit.collider.gameObject.GetComponent<CellCreature_F>();
					component2.animationUpdateStart = true;
					component2.shakeOrDestroy = true;
					component2.numShakeAnim = 0;
					switch (UnityEngine.Random.Range(0, 3))
					{
					case 0:
						SoundSystem_Forest.mainTrash1Source.Play();
						break;
					case 1:
						SoundSystem_Forest.mainTrash2Source.Play();
						break;
					case 2:
						SoundSystem_Forest.mainTrash3Source.Play();
						break;
					}
				}
				this.comboLogic.AddProgress();
			}
			else if (Physics.Raycast(ray, out raycastHit, 500f) && raycastHit.collider.gameObject.tag == "Cell_Berry")
			{
				this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
				this.ParticleFunction(raycastHit.point, 2);
				raycastHit.collider.gameObject.GetComponent<CellCreature_F>().health -= this.force;
				if (raycastHit.collider.gameObject.GetComponent<CellCreature_F>().health <= 0)
				{
					DATAForest.resFood += this.comboLogic.levelCombo;
					StatisticGame.AddSobRes(this.comboLogic.levelCombo);
					this.controlUI.IDres = 2;
					this.controlUI.CalculateRes(true);
					this.controlUI.animationUpdateStart = true;
					this.controlUI.woodOrEat = false;
					this.controlUI.questionsMenu.AddProgressQuest(16, this.comboLogic.levelCombo);
					switch (this.bonusControl.CurrentBonus)
					{
					case BonusControl_F.Flag.Cell:
						this.BonusFunctionCell(this.bonusControl.bonusLogicCell.resCellNumOst, this.comboLogic.levelCombo);
						break;
					case BonusControl_F.Flag.Res:
						this.BonusFunctionRes(BonusLogicRes_F.Flag.Eat, this.bonusControl.bonusLogicRes.resEatNumOst, this.comboLogic.levelCombo);
						break;
					case BonusControl_F.Flag.AllRes:
						BonusLogicAllRes_F.coolDownCalculateArea = true;
						this.bonusControl.bonusLogicAllRes.cellNumEat++;
						break;
					}
					this.DestroyFunction(raycastHit);
					SoundSystem_Forest.mainCollectSource.Play();
				}
				else
				{
					CellCreature_F component3 = raycastHit.collider.gameObject.GetComponent<CellCreature_F>();
					component3.animationUpdateStart = true;
					component3.shakeOrDestroy = true;
					component3.numShakeAnim = 1;
					switch (UnityEngine.Random.Range(0, 3))
					{
					case 0:
						SoundSystem_Forest.mainLeaves1Source.Play();
						break;
					case 1:
						SoundSystem_Forest.mainLeaves2Source.Play();
						break;
					case 2:
						SoundSystem_Forest.mainLeaves3Source.Play();
						break;
					}
				}
				this.comboLogic.AddProgress();
			}
			else if (Physics.Raycast(ray, out raycastHit, 500f) && raycastHit.collider.gameObject.tag == "Cell_Key")
			{
				this.controlUI.questionsMenu.ComparisonHelper(1016, -1);
				this.ParticleFunction(raycastHit.point, 4);
				DATAForest.totalKey++;
				this.controlUI.questionsMenu.AddProgressQuest(67, 1);
				this.DestroyFunction(raycastHit);
				SoundSystem_Forest.mainCollectSource.Play();
			}
			else if (Physics.Raycast(ray, out raycastHit, 500f) && raycastHit.collider.gameObject.tag == "Cell_Sunduk")
			{
				// Same as the touch chest path: store the hit, pause, open the window.
				this.hitInfoSave = raycastHit;
				DATAForest.GLOBAL_PAUSE = true;
				this.sundukControl.OpenWindows();
			}
		}
	}
	/// <summary>
	/// Spends num from the cell bonus's remaining count. ostRes is a copy of resCellNumOst: the
	/// field is clamped at 0 but the copy is not, and only the copy decides the outcome. Example:
	/// resCellNumOst 2, resTotal 5 and num 3 set the field to 0, the copy to -1 and resTotal to 2,
	/// so NextLevelRes runs; with resTotal 3 it would reach 0 and CompleteBonus would run.
	/// </summary>
	private void BonusFunctionCell(int ostRes, int num)
	{
		// Nothing changes when no bonus game is running or the remaining count is already 0 or
		// less.
		if (BonusControl_F.BonusGame && ostRes > 0)
		{
			this.bonusControl.bonusLogicCell.resCellNumOst -= num;
			if (this.bonusControl.bonusLogicCell.resCellNumOst < 0)
			{
				this.bonusControl.bonusLogicCell.resCellNumOst = 0;
			}
			ostRes -= num;
			this.bonusControl.bonusLogicCell.resTotal -= num;
			if (this.bonusControl.bonusLogicCell.resTotal < 0)
			{
				this.bonusControl.bonusLogicCell.resTotal = 0;
			}
			// The counter and animation refresh on every credit, before any level change.
			this.bonusControl.bonusLogicCell.CounterCalculate();
			this.bonusControl.bonusLogicCell.animationUpdateStart = true;
			if (ostRes <= 0)
			{
				if (this.bonusControl.bonusLogicCell.resTotal == 0)
				{
					this.bonusControl.bonusLogicCell.CompleteBonus();
				}
				else
				{
					this.bonusControl.bonusLogicCell.NextLevelRes();
				}
			}
		}
	}
	/// <summary>
	/// Same bookkeeping as BonusFunctionCell, for the resource bonus, but only when NeedRes equals
	/// the given resource; the switch picks which remaining field to lower. Example: NeedRes Log,
	/// resLogNumOst 4, resTotal 10 and num 1 leave 3 and 9, with no level change.
	/// </summary>
	private void BonusFunctionRes(BonusLogicRes_F.Flag resourse, int ostRes, int num)
	{
		if (BonusControl_F.BonusGame && this.bonusControl.bonusLogicRes.NeedRes == resourse && ostRes > 0)
		{
			switch (resourse)
			{
			case BonusLogicRes_F.Flag.Grass:
				this.bonusControl.bonusLogicRes.resGrassNumOst -= num;
				if (this.bonusControl.bonusLogicRes.resGrassNumOst < 0)
				{
					this.bonusControl.bonusLogicRes.resGrassNumOst = 0;
				}
				break;
			case BonusLogicRes_F.Flag.Log:
				this.bonusControl.bonusLogicRes.resLogNumOst -= num;
				if (this.bonusControl.bonusLogicRes.resLogNumOst < 0)
				{
					this.bonusControl.bonusLogicRes.resLogNumOst = 0;
				}
				break;
			case BonusLogicRes_F.Flag.Eat:
				this.bonusControl.bonusLogicRes.resEatNumOst -= num;
				if (this.bonusControl.bonusLogicRes.resEatNumOst < 0)
				{
					this.bonusControl.bonusLogicRes.resEatNumOst = 0;
				}
				break;
			}
			ostRes -= num;
			this.bonusControl.bonusLogicRes.resTotal -= num;
			if (this.bonusControl.bonusLogicRes.resTotal < 0)
			{
				this.bonusControl.bonusLogicRes.resTotal = 0;
			}
			this.bonusControl.bonusLogicRes.CounterCalculate();
			this.bonusControl.bonusLogicRes.animationUpdateStart = true;
			if (ostRes <= 0)
			{
				if (this.bonusControl.bonusLogicRes.resTotal == 0)
				{
					this.bonusControl.bonusLogicRes.CompleteBonus();
				}
				else
				{
					this.bonusControl.bonusLogicRes.NextLevelRes();
				}
			}
		}
	}
	/// <summary>
	/// Every call counts a click in StatisticGame, even for an ID with no case, which emits
	/// nothing. Each emitter is moved to the hit point before Emit so the burst appears there; IDs
	/// 0, 1, 3 and 4 emit 50 particles and ID 2 emits 10.
	/// </summary>
	private void ParticleFunction(Vector3 pos, byte ID)
	{
		StatisticGame.AddClick();
		switch (ID)
		{
		case 0:
			this.particle_splash_grass.transform.position = new Vector3(pos.x, pos.y, pos.z);
			this.particle_splash_grass.Emit(50);
			break;
		case 1:
			this.particle_splash_wood.transform.position = new Vector3(pos.x, pos.y, pos.z);
			this.particle_splash_wood.Emit(50);
			break;
		case 2:
			this.particle_splash_leaf.transform.position = new Vector3(pos.x, pos.y, pos.z);
			this.particle_splash_leaf.Emit(10);
			break;
		case 3:
			this.particle_splash_sparks.transform.position = new Vector3(pos.x, pos.y, pos.z);
			this.particle_splash_sparks.Emit(50);
			break;
		case 4:
			this.particle_splash_star.transform.position = new Vector3(pos.x, pos.y, pos.z);
			this.particle_splash_star.Emit(50);
			break;
		}
	}
	/// <summary>
	/// Frees the cell's slot in its parent CellSystem_F at the index stored on its CellCreature_F,
	/// so the collider's object must have a parent with CellSystem_F. The Cell_Destroy tag marks a
	/// cell already being removed: a second call for it does nothing, and the tag checks in the
	/// input code no longer match it.
	/// </summary>
	private void DestroyFunction(RaycastHit _hitInfo)
	{
		if (_hitInfo.collider.tag != "Cell_Destroy")
		{
			_hitInfo.collider.gameObject.transform.parent.GetComponent<CellSystem_F>().cellSaveMassive[(int)_hitInfo.collider.gameObject.transform.GetComponent<CellCreature_F>().index] = null;
			_hitInfo.collider.gameObject.transform.parent.GetComponent<CellSystem_F>().recalculateDelay = true;
			// shakeOrDestroy false selects the removal animation; the object is then kept for
			// 0.075 s before Destroy takes effect.
			_hitInfo.collider.gameObject.GetComponent<CellCreature_F>().animationUpdateStart = true;
			_hitInfo.collider.gameObject.GetComponent<CellCreature_F>().shakeOrDestroy = false;
			_hitInfo.collider.tag = "Cell_Destroy";
			UnityEngine.Object.Destroy(_hitInfo.collider.gameObject, 0.075f);
			// Requests a match-3 recalculation and sets calculateTime; input handling in this
			// class is skipped while that flag stays true.
			Match3Logic_F.DelayCalculateMatch3();
			CalculatePauseGame_F.calculateTime = true;
		}
	}
}
