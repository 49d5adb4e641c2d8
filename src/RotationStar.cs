/*
 * Spins this object about Z by speed degrees per second of game time.
 */
using UnityEngine;

public class RotationStar : MonoBehaviour {

	public float speed = 1f;
	
	void Update () {
		this.gameObject.transform.localRotation = Quaternion.Euler (new Vector3(0,0,Time.time * speed));
	}
}
