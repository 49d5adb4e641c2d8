/*
 * Holds a text mesh, two sprite renderers and two numeric public fields.
 */
using UnityEngine;

public class CoreSundukDaily : MonoBehaviour {

	public TextMesh resTx;
	public SpriteRenderer res1;
	public SpriteRenderer plane;
	public byte IDres 	= 0;
	public int cost 	= 0;

	public void ResOpenPanel () {

	}
	
}
