/*
 * Plays a two-step sequence at anchor. Through completeResUpgr, it first shows a resource popup
 * for IDMaterialRes and costRes, then an experience popup for costExp 0.75 seconds later. It then
 * destroys its own game object once the second step has run 0.75 seconds.
 */
using UnityEngine;

public class CompleteResourceRes : MonoBehaviour
{
    [HideInInspector]
    public Transform anchor;
    [HideInInspector]
    public float timerResExp;
    [HideInInspector]
    public byte stepTimerResExp;
    [HideInInspector]
    public bool collectedResExp = true;
    [HideInInspector]
    public byte IDMaterialRes;
    [HideInInspector]
    public int costRes;
    [HideInInspector]
    public int costExp;

    public CompleteResourceUpgrade completeResUpgr;

    void Update()
    {
        if (collectedResExp == true)
        {
            // The timer is tested before deltaTime is added, so this is true only on the first
            // frame and after each reset. As a result, each step creates its popup exactly once.
            if (timerResExp <= 0)
            {
                switch (stepTimerResExp)
                {
                    case 0:
                        completeResUpgr.CreateCollectionRes(anchor, IDMaterialRes, costRes);
                        break;
                    case 1:
                        completeResUpgr.CreateCollectionExp(anchor, costExp);
                        break;
                }
            }
            timerResExp += Time.deltaTime;

            if (timerResExp >= 0.75f)
            {
                timerResExp = 0;
                stepTimerResExp++;
                // Two 0.75-second steps end the sequence at about 1.5 s. State is reset before
                // Destroy, which removes the object at the end of the frame.
                if (stepTimerResExp == 2)
                {
                   collectedResExp = false;
                   stepTimerResExp = 0;
                   Destroy(this.gameObject);
                }
            }
        }
    }
}
