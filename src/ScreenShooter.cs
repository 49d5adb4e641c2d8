/*
 * While Left Control is held, every frame saves a PNG scaled by SuperScreenMultiplier and named
 * from the clock's minute and second only. Captures within the same second therefore reuse a name.
 */
using UnityEngine;

public class ScreenShooter : MonoBehaviour
{
    [Range(0, 10)]
    public int SuperScreenMultiplier;

    [Header("read only")]
    public Vector2 screenshotResolution;

    private void Update()
    {

        if (Input.GetKey(KeyCode.LeftControl))
        {
            // Shows the output size; for example, a 1920x1080 view with multiplier 2 gives
            // 3840x2160.
            screenshotResolution = new Vector2(Camera.main.pixelRect.width * SuperScreenMultiplier, Camera.main.pixelRect.height * SuperScreenMultiplier);

            System.DateTime m_now = System.DateTime.Now;

            string screenName = "_" + m_now.Minute + "_" + m_now.Second + ".png";

            Debug.Log("Screenshot captured! " + screenName);
            ScreenCapture.CaptureScreenshot(screenName, SuperScreenMultiplier);
        }

    }

}

//  поставить на камеру, переключение по L-CTRL
