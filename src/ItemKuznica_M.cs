/*
 * Holds public references to seven text meshes, six sprite renderers, one material and two game
 * objects; it has no methods, so any behaviour comes from other scripts reading or setting these
 * fields.
 */
using UnityEngine;

public class ItemKuznica_M : MonoBehaviour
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
