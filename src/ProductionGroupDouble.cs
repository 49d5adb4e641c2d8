/*
 * Sets the icons of a two-input production panel. Each production method fills the output slots
 * (prodGot, prodComplete) and both input slots, the need icons and the second-row subtract icons,
 * for one combination: coal and metal ore with metal, coal and gold ore with gold, or gold and
 * diamond with ring. The prodSubstract methods set only the prodSubstract1 icon, so a caller
 * chooses that icon separately from the combination.
 */
using UnityEngine;

public class ProductionGroupDouble : MonoBehaviour {
	
	
	public GameObject resYes;
	public GameObject resNo1;
	public GameObject resNo2;
	public GameObject resComp;
	public TextMesh numResProdGot;
	public TextMesh numResProdNeed1;
	public TextMesh numResProdNeed2;
	public TextMesh numResProdSubstract1;
	public TextMesh numResProdSubstract12;
	public TextMesh numResProdSubstract22;
	public TextMesh numResProdComplete;


	public SpriteRenderer prodGot;
	public SpriteRenderer prodNeed1;
	public SpriteRenderer prodNeed2;
	public SpriteRenderer prodSubstract1;
	public SpriteRenderer prodSubstract12;
	public SpriteRenderer prodSubstract22;
	public SpriteRenderer prodComplete;

	public Sprite coal;
	public Sprite metalOre;
	public Sprite goldOre;
	public Sprite metal;
	public Sprite gold;
	public Sprite diamond;
	public Sprite ring;

	/// <summary>
	/// Leaves prodSubstract1 and every TextMesh label unchanged.
	/// </summary>
	public void productionMetal(){
		prodGot.sprite = metal;
		prodNeed1.sprite = coal;
		prodNeed2.sprite = metalOre;
		prodSubstract12.sprite = coal;
		prodSubstract22.sprite = metalOre;
		prodComplete.sprite = metal;
	}

	public void productionGold(){
		prodGot.sprite = gold;
		prodNeed1.sprite = coal;
		prodNeed2.sprite = goldOre;
		prodSubstract12.sprite = coal;
		prodSubstract22.sprite = goldOre;
		prodComplete.sprite = gold;
	}

	public void productionRing(){
		prodGot.sprite = ring;
		prodNeed1.sprite = gold;
		prodNeed2.sprite = diamond;
		prodSubstract12.sprite = gold;
		prodSubstract22.sprite = diamond;
		prodComplete.sprite = ring;
	}

	/// <summary>
	/// Only prodSubstract1 changes here; none of the three production methods sets it.
	/// </summary>
	public void prodSubstractCoal(){
		prodSubstract1.sprite = coal;
	}
	
	public void prodSubstractMetalOre(){
		prodSubstract1.sprite = metalOre;
	}
	
	public void prodSubstractGoldOre(){
		prodSubstract1.sprite = goldOre;
	}
	
	public void prodSubstractGold(){
		prodSubstract1.sprite = gold;
	}
	
	public void prodSubstractDiamond(){
		prodSubstract1.sprite = diamond;
	}
}
