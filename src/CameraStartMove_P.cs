/*
 * Lowers the camera from local y 7.5 to the y it had in the scene and fades a black overlay and a
 * loading image out, both starting after a 1.25 second wait. Once the eased move ends, gate closes
 * and Update does nothing more.
 */
using UnityEngine;

public class CameraStartMove_P : MonoBehaviour {
    private Vector3 camEndPos;
    private Vector3 camStartPos;
    public AnimationCurve softMove;
    public SpriteRenderer vualeWindow;
    public SpriteRenderer picLoading;
    private float timer0;
    public float timer;
    public float softMoveT;
    private bool gate=true;
	void Start () {
        camStartPos = new Vector3(0, 7.5f, transform.localPosition.z);
        // The end height is the y the camera had in the scene, captured before the next line
        // overwrites it.
        camEndPos =new Vector3(0, transform.localPosition.y, transform.localPosition.z);
        transform.localPosition = camStartPos;
        vualeWindow.color = new Color(0, 0, 0, 1);
        picLoading.color = new Color(1, 1, 1, 1);
	}
	
	void Update () {
        if (gate){
        timer0 += Time.deltaTime;
        if (timer0 >= 1.25f && timer0 < 1.75f)
        {
            // Alpha falls from 1 to 0 over half a second, e.g. timer0 1.5 gives 0.5. A long frame
            // can jump past this window, which is why the end branch sets both alphas to zero.
            vualeWindow.color = new Color(0, 0, 0, 1 - (timer0 - 1.25f) * 2);
            picLoading.color = new Color(1, 1, 1, 1 - (timer0 - 1.25f) * 2);
        }
        if (timer0 >= 1.25f && timer < 2)
        {
            timer += Time.deltaTime;
            if (timer >= 2)
            {
                timer = 2;
            }
        }
        // The curve is sampled on 0 to 1, since timer runs 0 to 2 and is clamped at 2.
        softMoveT = softMove.Evaluate(timer / 2);
        transform.localPosition = Vector3.Lerp(camStartPos, camEndPos, softMoveT);
        if (timer >= 2)
        {
            gate = false;
            vualeWindow.color = new Color(0, 0, 0, 0);
            picLoading.color = new Color(1, 1, 1, 0);
        }
        }
	}
}
