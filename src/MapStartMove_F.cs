/*
 * Each frame while the camera timer is positive, eases this object from a lowered, pitched-down
 * pose to a level one by the camera's softMoveT, stopping after the frame its timer equals 2.
 */
using UnityEngine;

public class MapStartMove_F : MonoBehaviour {

	
	public CameraStartMove_F camMoveForest;
	private bool move = true;

	
	// Update is called once per frame
	void Update () {
		
		if (move) {
			if (camMoveForest.timer > 0){
				if(camMoveForest.timer == 2){
					move = false;
				}
				
				transform.localPosition = Vector3.Lerp(new Vector3(0, -1.5f, -3.2f), new Vector3(0.0f, 0.13f, -3.2f),camMoveForest.softMoveT);
				transform.localRotation = Quaternion.Euler(Vector3.Lerp(new Vector3(-15f, 0, 0), new Vector3(0.0f, 0f, 0f),camMoveForest.softMoveT));
			}
		}
	}
}
