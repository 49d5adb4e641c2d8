/*
 * Flies the menu camera along a straight glide between two poses chosen from the player's building
 * progress, with a tinted veil sprite covering each change of pose. Update drives all of it, and
 * only while renderTarget's renderer is visible: timerCam carries the glide from 0 to 1, and at
 * 0.85 the veil fades in on a timer it shares with HideVuale. When the veil is full, ShowVuale
 * restarts timerCam, ChangePoint picks a new pair and the veil fades out.
 */
using UnityEngine; 

public class CameraMove : MonoBehaviour
{
    private Vector3 point1;
    private Vector3 point2;
    private Vector3 rotatePoint1;
    private Vector3 rotatePoint2;

    private float timerCam;
    [Range(0f, 15f)]
    public float slowMotion = 10;

    /// <summary>
    /// Index of the pose pair in ChangePoint's switch, 0 to 8; prewMode keeps the last one so that
    /// the next draw differs.
    /// </summary>
    public byte modeMove = 1;
    private byte prewMode;

    public SpriteRenderer vuale;
    private bool vualeShow;
    private bool vualeHide;
    private bool animateCam;
    /// <summary>
    /// Veil progress from 0 to 1, counted up by ShowVuale and down by HideVuale.
    /// </summary>
    private float timer;
    public AnimationCurve vualeShowCurve;

    public GameObject renderTarget;
    // Use this for initialization
    void Start ()
    {

        // Only when build_zamok is exactly 1 does the first glide use this fixed pair, the same as
        // mode 7.
        if (DATAMenu.build_zamok == 1)
        {
            point1 = new Vector3(-0.65f, 0.3f, -1f);
            rotatePoint1 = new Vector3(0f, 376f, 0f);
            point2 = new Vector3(0.55f, 0.35f, -1.25f);
            rotatePoint2 = new Vector3(-2f, 351, 0f);
        }
        else
        {
            ChangePoint();
        }

        vualeHide = true;
        animateCam = true;
    }
	
	// Update is called once per frame
	void Update () 
    { 
        if (renderTarget.GetComponent<Renderer>().isVisible)
        {
            if (vualeShow)
            {
                ShowVuale();
            }

            if (vualeHide)
            {
                HideVuale();
            }

            if (animateCam)
            {
                // Dividing by slowMotion makes a glide last slowMotion seconds. At 10, timerCam
                // needs 1.5 s to go from 0.85 to 1 while the veil needs 1 s to fill, so ShowVuale
                // restarts timerCam before animateCam is cleared and the next glide follows.
                timerCam += Time.deltaTime / slowMotion;
                if (timerCam >= 0.85f)
                {
                    vualeShow = true;
                }

                if (timerCam >= 1)
                {
                    timerCam = 1;
                    animateCam = false;
                }

                Vector3 point = Vector3.Lerp(point1, point2, timerCam);
                // ControlMenu.addPosCam is re-added every frame, so changing it shifts the whole
                // path vertically.
                gameObject.transform.position = new Vector3(point.x, point.y + ControlMenu.addPosCam, point.z);
                // Euler angles are interpolated as plain numbers, so mode 7's yaw of 376 to 351
                // turns 25 degrees, where 16 to 351 would sweep 335.
                gameObject.transform.rotation = Quaternion.Euler(Vector3.Lerp(rotatePoint1, rotatePoint2, timerCam));
            }
        }

        
    }

    void ChangePoint()
    {
        byte Point1 = 0;
        byte Point2 = 0;
        byte Point3 = 0;
        byte Point4 = 0;

        // Each stage gives four candidate modes; with build_kuznica at 0 they are 0, 1, 2, 2, so
        // mode 2 is drawn twice as often as the others.
        if (DATAMenu.build_kuznica == 0)
        {
            Point1 = 0;
            Point2 = 1;
            Point3 = 2;
            Point4 = 2;
        }
        else if (DATAMenu.build_kuznica >= 1 && DATAMenu.build_rinok == 0)
        {
            Point1 = 0;
            Point2 = 2;
            Point3 = 3;
            Point4 = 4;
        }
        else if (DATAMenu.build_rinok >= 1 && DATAMenu.build_zamok == 0)
        {
            Point1 = 3;
            Point2 = 4;
            Point3 = 5;
            Point4 = 6;
        }
        else if (DATAMenu.build_zamok >= 1)
        {
            Point1 = 5;
            Point2 = 6;
            Point3 = 7;
            Point4 = 8;
        }
		else
		{
            Point1 = 0;
            Point2 = 3;
            Point3 = 5;
            Point4 = 2;
        }

        // Random.Range over ints excludes 4, so default is never reached. prewMode starts at 0, so
        // the first call rejects mode 0; draws repeat until the mode differs from the last one.
        while (true) 
        {
          
            switch (Random.Range(0,4))
            {
                case 0:
                    modeMove = Point1;
                    break;

                case 1:
                    modeMove = Point2;
                    break;

                case 2:
                    modeMove = Point3;
                    break;

                case 3:
                    modeMove = Point4;
                    break;

                default:
                    modeMove = Point1;
                    break;
            }

            // Проверка на предыдущее, чтобы не было такое же значение
            if(prewMode != modeMove) break;
        }

        prewMode = modeMove;
        
        #region Swith Point
        switch (modeMove)
        {
            case 0:
                point1 = new Vector3(0.92f, 0.35f, -2.68f);
                rotatePoint1 = new Vector3(4, 326, 0);
                point2 = new Vector3(0.47f, 0.55f, -2.7f);
                rotatePoint2 = new Vector3(14, 326, 0f);
                break;
            case 1:
                point1 = new Vector3(0.62f, 0.45f, -1.6f);
                rotatePoint1 = new Vector3(15, 315, 0);
                point2 = new Vector3(0.12f, 0.45f, -2.6f);
                rotatePoint2 = new Vector3(14, 341, 0f);
                break;
            case 2:
                point1 = new Vector3(0.2f, 0.8f, -2f);
                rotatePoint1 = new Vector3(27, 330, -3.5f);
                point2 = new Vector3(0.55f, 0.4f, -2.65f);
                rotatePoint2 = new Vector3(13, 323, -3.5f);
                break;
            case 3:
                point1 = new Vector3(0.01f, 0.4f, -2.22f);
                rotatePoint1 = new Vector3(13, 352, 0);
                point2 = new Vector3(0.73f, 0.4f, -2.38f);
                rotatePoint2 = new Vector3(13, 331, 0.0f);
                break;
             case 4:
                point1 = new Vector3(0.76f, 0.4f, -2.61f);
                rotatePoint1 = new Vector3(13, 351, 0);
                point2 = new Vector3(-0.2f, 0.3f, -2.68f);
                rotatePoint2 = new Vector3(5.5f, 364, 0.0f);
                break;
            case 5:
                point1 = new Vector3(-0.3f, 0.6f, -1.9f);
                rotatePoint1 = new Vector3(18, 369, -1.9f);
                point2 = new Vector3(0.66f, 0.4f, -2f);
                rotatePoint2 = new Vector3(9.8f, 355, -2f);
                break;
             case 6:
                point1 = new Vector3(1.26f, 0.3f, -1.2f);
                rotatePoint1 = new Vector3(6.6f, 332, 0);
                point2 = new Vector3(-0.01f, 0.5f, -1.3f);
                rotatePoint2 = new Vector3(14, 356, 0.0f);
                break;
             case 7:
                point1 = new Vector3(-0.65f, 0.3f, -1f);
                rotatePoint1 = new Vector3(0f, 376f, 0f);
                point2 = new Vector3(0.55f, 0.35f, -1.25f);
                rotatePoint2 = new Vector3(-2f, 351, 0f);
                break;
             case 8:
                point1 = new Vector3(0.14f, 0.5f, -0.2f);
                rotatePoint1 = new Vector3(1, 359.5f, 0);
                point2 = new Vector3(0.14f, 0.35f, -2.68f);
                rotatePoint2 = new Vector3(-2.6f, 359.5f, 0.0f);
                break;
        }

        #endregion
    }

    void ShowVuale()
    {
        timer += Time.deltaTime;

        // The clamp makes timer exactly 1, which the equality test below needs in order to fire.
        if (timer >= 1)
        {
            timer = 1;
        } 

        vuale.color = new Color(0.823f, 0.902f, 0.94f, timer);

        // While fading in, the veil slides from y 10 to 0 and scales by vualeShowCurve times 20.
        float moveY = Mathf.Lerp(10, 0, timer);

        vuale.transform.localPosition = new Vector3(0, moveY, 0.1f);
        vuale.transform.localScale = new Vector3(vualeShowCurve.Evaluate(timer) * 20, vualeShowCurve.Evaluate(timer) * 20, 1);

        // The pose is swapped while the veil is fully opaque, hiding the jump to the new start
        // point.
        if (timer == 1)
        {
            vualeShow = false;
            vualeHide = true;
            timerCam = 0;
            ChangePoint();
        }
    }

    void HideVuale()
    {
        timer -= Time.deltaTime;

        if (timer <= 0)
        {
            timer = 0;
        }

        vuale.color = new Color(0.823f, 0.902f, 0.94f, timer);

        // As timer falls to 0, the veil slides from y 0 down to -20 while fading out.
        float moveY = Mathf.Lerp(-20, 0, timer);

        vuale.transform.localPosition = new Vector3(0, moveY, 0.1f);
        vuale.transform.localScale = new Vector3(vualeShowCurve.Evaluate(timer) * 20, vualeShowCurve.Evaluate(timer) * 20, 1);

        if (timer == 0)
        {
            vualeHide = false;
        }
    }
}
