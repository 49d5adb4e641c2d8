/*
 * Plays a two-step sequence at anchor. Through completeResUpgr, it first creates an upgrade popup
 * for IDBuild and then, 0.75 seconds later, an experience popup for costExp. After the second step
 * has also run 0.75 seconds, it destroys its own game object.
 */
using UnityEngine;

public class CompleteResourceLevel : MonoBehaviour {
    [HideInInspector]
    public Transform anchor;
    [HideInInspector]
    public float timerLvlExp;
    [HideInInspector]
    public byte stepTimerLvlExp;
    [HideInInspector]
    public bool collectedLvlExp = true;
    [HideInInspector]
    public byte IDBuild;
    [HideInInspector]
    public int costExp;

    public CompleteResourceUpgrade completeResUpgr;

	void Update () {
        if (collectedLvlExp == true)
        {
            // This check runs before deltaTime is added, so it is true only on the first frame and
            // right after each reset. That way each step calls its creator once: step 0 at 0 s,
            // step 1 at 0.75 s.
            if (timerLvlExp <= 0)
            {
                switch (stepTimerLvlExp)
                {
                    case 0:
                        completeResUpgr.CreateCollectionUpgr(anchor, IDBuild);
                        break;
                    case 1:
                        completeResUpgr.CreateCollectionExp(anchor, costExp);
                        break;
                }
            }
            timerLvlExp += Time.deltaTime;

            if (timerLvlExp >= 0.75f)
            {
                timerLvlExp = 0;
                stepTimerLvlExp++;
                // Step 2 means both steps are done, at about 1.5 s. The flag and step are cleared
                // before Destroy, which takes effect at the end of the frame.
                if (stepTimerLvlExp == 2)
                {
                    collectedLvlExp = false;
                    stepTimerLvlExp = 0;
                    Destroy(this.gameObject);
                }
            }
        }
	}
}
