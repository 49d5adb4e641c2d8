/*
 * Eases the camera rig toward a chosen anchor over one second. Animate stores the anchor and
 * raises the flag. On the first animated frame, Update records the start position and zoom, and
 * computes a clamped target. It then moves the parent position and the camera's local z along
 * softMove, and passes the final values to swipeControl.
 */
using UnityEngine;

public class CameraZoomTarget : MonoBehaviour
{
    public Camera cam;
    public GameObject camParent;
    public AnimationCurve softMove;
    public bool animate;
    private float timer;
    private float zoom;
    public SwipeControl swipeControl;

    private Vector3 pointA;
    private Vector3 pointB;
    private Transform anchor;

    public void Animate(Transform _anchor)
    {
        print("Animate");
        anchor = _anchor;
        animate = true;
    }

    void Update()
    {
        if (animate)
        {
            // timer is 0 only on the first frame of a run because the finishing branch resets it,
            // so the start point and zoom are captured once per Animate call.
            if (timer == 0) {
                Control.PanelNow = Control.Window.None;
                pointA = camParent.transform.position;
                pointB = new Vector3(anchor.position.x + 0.024f, 4.75f, anchor.position.z - 8.215f);

                zoom = cam.transform.localPosition.z;

                // With U=0, V=3 and uv=2, LerpABCD returns the point two thirds of the way from A
                // to B. For example, -0.45 and -0.72 give -0.63, so the four bounds come out near
                // -0.63, 0.43, -9.02 and -6.37.
                float b = LerpABCD(-0.45f, -0.72f, 0f, 3f, 2f);
                float B = LerpABCD(0.25f, 0.52f, 0f, 3f, 2f);
                float X = LerpABCD(-8.45f, -9.3f, 0f, 3f, 2f);
                float x = LerpABCD(-6.8f, -6.15f, 0f, 3f, 2f);
                // The target's x and z are clamped into those bounds, and the height is fixed at
                // 4.75.
                float newX = Mathf.Clamp(pointB.x, b, B);
                float newY = Mathf.Clamp(pointB.z, X, x);
                pointB = new Vector3(newX, 4.75f, newY);
            }

            timer += Time.deltaTime;
            // Capping at exactly 1 lands the last frame on the curve's end and lets the timer == 1
            // check below fire once.
            if (timer >= 1)
            {
                timer = 1;
                animate = false;
            }

            float curveTime = softMove.Evaluate(timer);
            float z = Mathf.Lerp(zoom, 2, curveTime);
            Vector3 c = Vector3.Lerp(pointA, pointB, curveTime);

            cam.transform.localPosition = new Vector3(0,0,z);
            camParent.transform.localPosition = new Vector3(c.x, c.y, c.z);

            // Resetting timer to 0 readies the next Animate call, and swipeControl receives the
            // final zoom and position.
            if(timer == 1) {
                timer = 0;
                swipeControl.zoom = 2;
                swipeControl.pitch = c.x;
                swipeControl.yaw = c.z;
                Control.PanelNow = Control.Window.GameMode;
            }
        }
    }

    private float LerpABCD(float A, float B, float U, float V, float uv)
    {
        return A - -(U - uv) * ((A - B) / (V - U));
    }
}
