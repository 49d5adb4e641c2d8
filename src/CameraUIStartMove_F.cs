/*
 * Slides three UI panels from fixed start points to fixed end points after a 2.5 second wait, then
 * hands control to the game through ControlUI_F.WindowsNow. Start places the panels at the same
 * start points the lerps in Update use and clears the window state. Update runs until the move
 * ends, then raises BonusControl_F.setBonus once and stops.
 */
using UnityEngine;

public class CameraUIStartMove_F : MonoBehaviour
{
    public GameObject collectedResPanel;
    public GameObject itemsPanel;
    public GameObject bonusPanel;
    public AnimationCurve softMove;
    
    float timer0;
    float timer;

    bool gate = true;

    void Start()
    {
        collectedResPanel.transform.localPosition = new Vector3(0f, 1.4f, 5f);
        itemsPanel.transform.localPosition = new Vector3(0f, -0.8f, 5f);
        bonusPanel.transform.localPosition = new Vector3(0f, -1.0f, 5f);
        ControlUI_F.WindowsNow = ControlUI_F.Window.None;
    }

    void Update()
    {
        if (gate == true)
        {
            timer0 = timer0 + Time.deltaTime;

            // Nothing moves for the first 2.5 seconds; after that timer climbs from 0 to 1 over
            // one second and drives all three panels through the same curve value.
            if (timer0 >= 2.5f)
            {
                if (timer < 1)
                {
                    timer = timer + Time.deltaTime;
                    if (timer >= 1)
                    {
                        timer = 1;
                    }
                }

                float softMoveT = softMove.Evaluate(timer / 1f);

                //collectedResPanel
                collectedResPanel.transform.localPosition = Vector3.Lerp(new Vector3(0f, 1.4f, 5f), new Vector3(0f, -0.6f, 5f), softMoveT);
                //itemsPanel
                itemsPanel.transform.localPosition = Vector3.Lerp(new Vector3(0f, -0.8f, 5f), new Vector3(0f, 2.3f, 5f), softMoveT);
                //bonusPanel
                bonusPanel.transform.localPosition = Vector3.Lerp(new Vector3(0f, -1.0f, 5f), new Vector3(0f, 3.2f, 5f), softMoveT);
            }
            
            // The exact comparison works because the clamp above sets timer to exactly 1; before
            // the wait ends timer is still 0, so this stays false.
            if (timer == 1)
            {
                gate = false;

                BonusControl_F.setBonus = true;

                // A description window opened in the meantime is left in place; otherwise the mode
                // depends on HelperDiscriptions_F.startFadeTime.
                if (ControlUI_F.WindowsNow != ControlUI_F.Window.DiscriptionMode)
                {
                    if (HelperDiscriptions_F.startFadeTime == true)
                    {
                        ControlUI_F.WindowsNow = ControlUI_F.Window.QuestionsMode;
                    }
                    else
                    {
                        ControlUI_F.WindowsNow = ControlUI_F.Window.GameMode;
                    }
                }
            }
        }
    }
}
