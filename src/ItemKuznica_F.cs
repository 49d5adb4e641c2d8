/*
 * Holds Inspector-assigned references to text meshes, sprite renderers, a material and two game
 * objects; it declares no methods and only groups these references.
 */
using UnityEngine;

public class ItemKuznica_F : MonoBehaviour {
	public TextMesh persent;
	public TextMesh upgradeText;
	public TextMesh discr;
	public TextMesh repear;
	public TextMesh upgrade;
	public TextMesh speed;
	public TextMesh timeRepair;
	public Material persentMat;
	public SpriteRenderer butRepear;
	public SpriteRenderer butUpgrade;
	public SpriteRenderer butSpeed;
	public SpriteRenderer coinPicture;
	public SpriteRenderer barLine;
	public SpriteRenderer barLineLight;

	public GameObject bases;
	public GameObject progress;
}
