/*
 * Slides three UI panels from their starting spots to their play positions over one eased second,
 * beginning 2.5 seconds after load. Once the slide ends it sets BonusControl_P.setBonus and picks
 * the next ControlUI_P window, unless a description window is already open. The start coordinates
 * in Start must match the Lerp starting points in Update, or the panels jump on the first animated
 * frame.
 */
using UnityEngine;

public class CameraUIStartMove_P : MonoBehaviour {
    public GameObject collectedResPanel;
    public GameObject itemsPanel;
    public GameObject bonusPanel;
    public AnimationCurve softMove;
    private float timer0;
    private float timer;
    private bool gate = true;
    void Start()
    {
        collectedResPanel.transform.localPosition = new Vector3(0, 1.4f, 5);
        itemsPanel.transform.localPosition = new Vector3(0, -0.8f, 5);
        bonusPanel.transform.localPosition = new Vector3(0, -1f, 5);
        // The window stays None until the slide finishes and Update picks a mode.
        ControlUI_P.WindowsNow = ControlUI_P.Window.None;
    }
	void Update () {
        if (gate)
        {
        timer0 += Time.deltaTime;
        if (timer0 >= 2.5f)
        {
            if (timer < 1)
            {
                timer += Time.deltaTime;
                if (timer >= 1)
                {
                    timer = 1;
                }
            }
            // Dividing by 1 keeps the curve input equal to timer, which is clamped to 0..1.
            float PropP = softMove.Evaluate(timer / 1);
            collectedResPanel.transform.localPosition = Vector3.Lerp(new Vector3(0, 1.4f, 5), new Vector3(0, -0.6f, 5), PropP);
            itemsPanel.transform.localPosition = Vector3.Lerp(new Vector3(0, -0.8f, 5), new Vector3(0, 2.3f, 5), PropP);
            bonusPanel.transform.localPosition = Vector3.Lerp(new Vector3(0, -1f, 5), new Vector3(0, 3.2f, 5), PropP);
        }
        // Exact equality is reliable because the clamp above assigns exactly 1. This block runs
        // once, since it closes the gate.
        if (timer == 1)
        {
            gate = false;

            BonusControl_P.setBonus = true;
            if (ControlUI_P.WindowsNow != ControlUI_P.Window.DiscriptionMode)
            {
                if (HelperDiscriptions_P.startFadeTime)
                {
                    ControlUI_P.WindowsNow = ControlUI_P.Window.QuestionsMode;
                }
                else
                {
                    ControlUI_P.WindowsNow = ControlUI_P.Window.GameMode;
                }
            }
        }
        }
	}
}
