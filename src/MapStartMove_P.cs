/*
 * While the camera mover's timer is positive, eases this object up and levels its -15° tilt by
 * that mover's softMoveT each frame, stopping after a frame where timer equals exactly 2.
 */
using UnityEngine;

public class MapStartMove_P : MonoBehaviour {

	public CameraStartMove_P camMovePole;
	bool move = true;
	
	void Update()
	{
		
		if (move && camMovePole.timer > 0f) {
			if(camMovePole.timer == 2f){
				move = false;
			}
			transform.localPosition = Vector3.Lerp (new Vector3 (0f, -1.5f, -3.2f), new Vector3 (0f, 0.13f, -3.2f), camMovePole.softMoveT);
			transform.localRotation = Quaternion.Euler (Vector3.Lerp (new Vector3 (-15f, 0f, 0f), new Vector3 (0f, 0f, 0f), camMovePole.softMoveT));
		}
		
	}
	
}
