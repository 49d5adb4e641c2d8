/*
 * Toggles a building's mesh, collider, sign object and completion visuals; while buildLock is set,
 * the sign uses its own collider (ObjColliderZnak) in place of ObjCollider until ShowHideZnak is
 * called with an effect.
 */
using UnityEngine;

public class ObjectCore : MonoBehaviour
{
	public GameObject mesh;
	public GameObject znak;
	public BoxCollider ObjCollider;
	public SpriteRenderer complete;
	public GameObject effect;
	public bool buildLock;

	public BoxCollider ObjColliderZnak;

	public void ShowHideMeshes (bool showMesh, bool showCollider, bool showZnak) {
		mesh.SetActive (showMesh);	
		ObjCollider.gameObject.SetActive (showCollider);
		znak.SetActive (showZnak);
		// This override runs after the plain toggles, so it replaces the showCollider value in the
		// locked case.
		if(showZnak && buildLock){
			ObjColliderZnak.gameObject.SetActive(true);
			ObjCollider.gameObject.SetActive(false);
		}
	}

	public void ShowHideZnak(bool _effect, bool pictureDraw){
		// With buildLock set, a call without the effect changes nothing.
		if(buildLock && !_effect)
			return;

		if(buildLock && _effect){
			effect.SetActive (_effect);
			ObjColliderZnak.gameObject.SetActive(false);
			ObjCollider.gameObject.SetActive(true);
			return;
		}
		effect.SetActive (_effect);
		complete.gameObject.SetActive (pictureDraw);
	}
}
