/*
 * Holds public references to a panel's text meshes, material, sprite renderers and objects; it has
 * no methods, so all behaviour comes from whatever code reads these fields.
 */
using UnityEngine;

public class ItemKuznica_P : MonoBehaviour 
{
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
