/*
 * Spins this object about Z at a steady -17 degrees per second of game time.
 */
using UnityEngine;

public class RotationBuildStar : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		this.gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, -17 * Time.time));
	}
}
