/*
 * Holds scene references for one item panel: label text meshes, button, coin and bar sprites, and
 * two child objects, with no behaviour of its own.
 */
using UnityEngine;

public class ItemKuznica : MonoBehaviour {
	public TextMesh persent;
	public TextMesh upgradeText;
	
	//iten panel
	public TextMesh discr;
	public TextMesh repear;
	public TextMesh upgrade;
	public TextMesh speed;
	public TextMesh timeRepair;
	public SpriteRenderer butRepear;
	public SpriteRenderer butUpgrade;
	public SpriteRenderer butSpeed;
	public SpriteRenderer coinPicture;
	
	public SpriteRenderer barLine;
	public SpriteRenderer barLineLight;

	public GameObject bases;
	public GameObject progress;
}
