/*
 * Fills a completed-production panel from a Build_koster or a Build_fontan component.
 * ChoosePictureResourseKoster maps each of the koster's three resource enum values to one of seven
 * sprites and writes the three resGet amounts into the labels. ChoosePictureResourseFontan writes
 * only the fontan's single resGet amount into the first label and sets no sprite. Both read the
 * building reference at call time, so the matching field must be assigned before either method
 * runs.
 */
using UnityEngine;

public class ProductionGroupAddRes : MonoBehaviour {
	
	public GameObject resComp;
	public TextMesh numResProdComplete1;
	public TextMesh numResProdComplete2;
	public TextMesh numResProdComplete3;
	public SpriteRenderer prodComplete1;
	public SpriteRenderer prodComplete2;
	public SpriteRenderer prodComplete3;

	public Sprite log;
	public Sprite lumber;
	public Sprite stone;
	public Sprite block;
	public Sprite coal;
	public Sprite metalOre;
	public Sprite goldOre;

	public Build_koster build_koster;
	public Build_fontan build_fontan;
	// Возможные варианты в костре
	public void ChoosePictureResourseKoster(){

		// The loop index only selects which of the three slots the switch fills, so each slot is
		// set once per call, in the order 1, 2, 3.
		for (int i = 0; i < 3; i++) {
			switch (i) {
			case 0:
				// An enum value with no matching case leaves the slot's previous sprite in place.
				switch (build_koster.resourse1) {
				case Build_koster.VariousResourse.Log:
					prodComplete1.sprite = log;
					break;
				case Build_koster.VariousResourse.Lumber:
					prodComplete1.sprite = lumber;
					break;
				case Build_koster.VariousResourse.Stone:
					prodComplete1.sprite = stone;
					break;
				case Build_koster.VariousResourse.Block:
					prodComplete1.sprite = block;
					break;
				case Build_koster.VariousResourse.Coal:
					prodComplete1.sprite = coal;
					break;
				case Build_koster.VariousResourse.MetalOre:
					prodComplete1.sprite = metalOre;
					break;
				case Build_koster.VariousResourse.GoldOre:
					prodComplete1.sprite = goldOre;
					break;
				}
				break;
			case 1:
				switch (build_koster.resourse2) {
				case Build_koster.VariousResourse.Log:
					prodComplete2.sprite = log;
					break;
				case Build_koster.VariousResourse.Lumber:
					prodComplete2.sprite = lumber;
					break;
				case Build_koster.VariousResourse.Stone:
					prodComplete2.sprite = stone;
					break;
				case Build_koster.VariousResourse.Block:
					prodComplete2.sprite = block;
					break;
				case Build_koster.VariousResourse.Coal:
					prodComplete2.sprite = coal;
					break;
				case Build_koster.VariousResourse.MetalOre:
					prodComplete2.sprite = metalOre;
					break;
				case Build_koster.VariousResourse.GoldOre:
					prodComplete2.sprite = goldOre;
					break;
				}
				break;
			case 2:
				switch (build_koster.resourse3) {
				case Build_koster.VariousResourse.Log:
					prodComplete3.sprite = log;
					break;
				case Build_koster.VariousResourse.Lumber:
					prodComplete3.sprite = lumber;
					break;
				case Build_koster.VariousResourse.Stone:
					prodComplete3.sprite = stone;
					break;
				case Build_koster.VariousResourse.Block:
					prodComplete3.sprite = block;
					break;
				case Build_koster.VariousResourse.Coal:
					prodComplete3.sprite = coal;
					break;
				case Build_koster.VariousResourse.MetalOre:
					prodComplete3.sprite = metalOre;
					break;
				case Build_koster.VariousResourse.GoldOre:
					prodComplete3.sprite = goldOre;
					break;
				}
				break;
			}
		}

		// Concatenating with an empty string turns each amount into label text; for example,
		// resGet1 = 4 shows "4".
		numResProdComplete1.text = "" + build_koster.resGet1;
		numResProdComplete2.text = "" + build_koster.resGet2;
		numResProdComplete3.text = "" + build_koster.resGet3;
	}

	public void ChoosePictureResourseFontan(){
		// Only the first label changes here; labels 2 and 3 and all three sprites keep whatever
		// they showed before.
		numResProdComplete1.text = "" + build_fontan.resGet;
	}
	
}
