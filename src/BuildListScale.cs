/*
 * On start, scales this object from a shared static factor.
 */
using UnityEngine;

public class BuildListScale : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// X and Y get the same factor; Z stays 1.
		transform.localScale = new Vector3 (ZoomCalcFromProp_MM.persentScaleDiscr, ZoomCalcFromProp_MM.persentScaleDiscr, 1f);
	}
}
