/*
 * While move is set and camMoveMine.timer is positive, each frame eases the local position from y
 * -1.5 up to y 0.13 and the X tilt from -15 to 0 by camMoveMine.softMoveT, and stops after the
 * frame in which timer equals exactly 2.
 */
using UnityEngine;

public class MapStartMove_M : MonoBehaviour {
    public CameraStartMove_M camMoveMine;
    bool move = true;

    void Update()
    {
        if (move && camMoveMine.timer > 0)
        {
            if (camMoveMine.timer == 2f)
            {
                move = false;
            }
            transform.localPosition = Vector3.Lerp(new Vector3(0, -1.5f, -3.2f), new Vector3(0, .13f, -3.2f), camMoveMine.softMoveT);
            transform.localRotation = Quaternion.Euler(Vector3.Lerp(new Vector3(-15, 0, 0), new Vector3(0, 0, 0), camMoveMine.softMoveT));
        }
    }
}
