/*
 * Loops a ten-second sway. A timer rising 0.1 per second samples three curves over 0..1, which set
 * the depth offset and the X and Y tilt.
 */
using UnityEngine;

public class Ship : MonoBehaviour
{
    public AnimationCurve YmoveShip;
    public AnimationCurve YrotateShip;
    public AnimationCurve XrotateShip;
    private float timer;

    void Update ()
    {
        timer = timer + Time.deltaTime * 0.1f;
        if(timer >= 1)
        {
            timer = 1;
        }

        transform.localPosition = new Vector3(-0.57f, -0.94f, (YmoveShip.Evaluate(timer) - 1) * 0.07f -0.07f);
        transform.localRotation = Quaternion.Euler(new Vector3((XrotateShip.Evaluate(timer) - 1) * 40, (YrotateShip.Evaluate(timer) - 1) * 40, 0));

        // Clamping first lets this frame sample each curve at exactly 1 before the timer wraps.
        if (timer >= 1)
        {
            timer = 0;
        }
	}
}
