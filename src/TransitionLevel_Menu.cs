/*
 * Saves the friend count through DATAMenu when the app pauses, and on resume reloads it only if a
 * pause was saved first.
 */
using UnityEngine;

public class TransitionLevel_Menu : MonoBehaviour
{
    bool minimazeInit;

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            SaveTime();
            minimazeInit = true;
        }
        else 
        {
            if (minimazeInit) LoadTime();
        }
    }

    public void SaveTime()
    {
        DATAMenu.SaveFriendCount();
    }

    void LoadTime()
    {
        DATAMenu.SplitFriendCount();
    }

}
