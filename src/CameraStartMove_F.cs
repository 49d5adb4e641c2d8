/*
 * Plays an opening camera move: the camera starts at local height 7.5 and eases down to the height
 * it was placed at, while a black cover and a loading picture fade out. Start must run before
 * Update, and gate stops all work once the move ends.
 */
using UnityEngine;

public class CameraStartMove_F : MonoBehaviour
{
    Vector3 camEndPos;
    Vector3 camStartPos;

    bool gate = true;

    public AnimationCurve softMove;

    public SpriteRenderer vualeWindow;
    public SpriteRenderer picLoading;

    public float timer;
    public float softMoveT;

    void Start()
    {
        camStartPos = new Vector3(0, 7.5f, transform.localPosition.z);
        // The end point keeps the height the camera was placed at in the scene, so it has to be
        // read before the next lines overwrite the position.
        camEndPos = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
        transform.localPosition = camStartPos;
        vualeWindow.color = new Color(0, 0, 0, 1);
        picLoading.color = new Color(1, 1, 1, 1);
    }

    float timer0;

    void Update()
    {
        if (gate == true)
        {
            timer0 = timer0 + Time.deltaTime;

            // Alpha falls from 1 to 0 over half a second; at timer0 = 1.5 it is 1 - 0.25 * 2 =
            // 0.5.
            if (timer0 >= 1.25f && timer0 < 1.75f)
            {
                vualeWindow.color = new Color(0, 0, 0, 1 - (timer0 - 1.25f) * 2);
                picLoading.color = new Color(1, 1, 1, 1 - (timer0 - 1.25f) * 2);
            }

            if (timer0 >= 1.25f && timer < 2)
            {
                timer = timer + Time.deltaTime;
                if (timer >= 2)
                {
                    timer = 2;
                }
            }

            // timer runs from 0 to 2, so timer / 2 maps it onto the curve's 0 to 1 input range.
            softMoveT = softMove.Evaluate(timer / 2f);
                transform.localPosition = Vector3.Lerp(camStartPos, camEndPos, softMoveT);

            if (timer >= 2)
            {
                // Full transparency is forced here because a long frame can jump past 1.75 before
                // the fade above reaches zero.
                vualeWindow.color = new Color(0, 0, 0, 0);
                picLoading.color = new Color(1, 1, 1, 0);

                gate = false;
            }
        }
    }
}
