/*
 * Syncs player progress with Google Play saved games. In the main menu, Start subscribes to
 * connection and snapshot events and connects. A connection triggers LoadSavedGames and the first
 * listed snapshot is loaded; a snapshot with the expected title becomes jsonCloud, which
 * CheckCloudSave compares with local progress to decide whether to offer the cloud copy.
 * GetCloudSave writes that copy into prefs and reloads the menu scene, while CreateNewSnapshot or
 * a save request from the platform uploads a screenshot with the serialized state.
 * ControlMenu.PanelNow is updated along each path, and tabGoogle is touched only when MainMenu is
 * true.
 */
using UnityEngine;
using System;
using System.Collections;
using SA.Android.Utilities;
using UnityEngine.SceneManagement;

public class SavedGamesGPG : MonoBehaviour
{
    public PlayerState playerState;
    public TabPlayGamesCloud tabGoogle;
    public PlayerInfo playerInfo;
    public string json;
    public PlayerInfo playerInfoCloud;
    public string jsonCloud;
    /// <summary>
    /// When false, Start subscribes nothing and every tabGoogle call is skipped.
    /// </summary>
    public bool MainMenu = true;

    private void Start()
    {
       
        if (MainMenu)
        {
            GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;
            GooglePlayConnection.ActionConnectionResultReceived += OnConnectionResult;


            GooglePlaySavedGamesManager.ActionNewGameSaveRequest += ActionNewGameSaveRequest;
            GooglePlaySavedGamesManager.ActionGameSaveLoaded += ActionGameSaveLoaded;
            GooglePlaySavedGamesManager.ActionConflict += ActionConflict;

            GooglePlayConnection.Instance.Connect();

            //If player is already connected, we should call OnPlayerConnected manually
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
            {
                OnPlayerConnected();
            }
        }
    }

    /// <summary>
    /// The events are static, so handlers left attached would outlive this object. Removing
    /// handlers that were never added, as when MainMenu is false, does nothing.
    /// </summary>
    private void OnDestroy()
    {
        //just clear static events on destroy
        GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
        GooglePlayConnection.ActionPlayerDisconnected -= OnPlayerDisconnected;
        GooglePlayConnection.ActionConnectionResultReceived -= OnConnectionResult;


        GooglePlaySavedGamesManager.ActionNewGameSaveRequest -= ActionNewGameSaveRequest;
        GooglePlaySavedGamesManager.ActionGameSaveLoaded -= ActionGameSaveLoaded;
        GooglePlaySavedGamesManager.ActionConflict -= ActionConflict;
    }


    /// <summary>
    /// Expects jsonCloud to hold the downloaded snapshot. It rebuilds the local PlayerInfo from
    /// current prefs so both sides are compared in the same form.
    /// </summary>
    public void CheckCloudSave()
    {
        ControlMenu.PanelNow = ControlMenu.Window.MenuMode;

        playerState.PrefsToVariable();
        json = playerState.SaveToString();
        playerInfo = PlayerInfo.CreateFromJSON(json);
        playerInfoCloud = PlayerInfo.CreateFromJSON(jsonCloud);

        // Progress is scored as the sum of the colon-separated buildAccess values. Convert.ToByte
        // throws on a field that is not a number from 0 to 255.
        int thisBuildAccess = 0;
        string[] access = playerInfo.buildAccess.Split(':');
        for (int i=0;i< access.Length;i++)
        {
            thisBuildAccess += Convert.ToByte(access[i]);
        }
        int cloudBuildAccess = 0;
        string[] cloudaccess = playerInfoCloud.buildAccess.Split(':');
        for (int i=0;i<cloudaccess.Length;i++)
        {
            cloudBuildAccess += Convert.ToByte(cloudaccess[i]);
        }

        // For example, local 1:0:2 scores 3 and cloud 1:1:2:0 scores 4, so the cloud wins; 3
        // fields are non-zero, giving OpenWindow(3, 1). An equal or lower cloud score only closes
        // the load icon.
        if (thisBuildAccess<cloudBuildAccess)
        {
            string[] cloudaccess2 = playerInfoCloud.buildAccess.Split(':');
            int resCloud = 0;
            for (int i = 0; i < cloudaccess2.Length; i++)
            {
                if (Convert.ToByte(cloudaccess[i]) > 0)
                {
                    resCloud++;
                }
            }
            if (MainMenu)
            {
                tabGoogle.OpenWindow(resCloud, (cloudBuildAccess - resCloud));
                tabGoogle.SetResText(playerInfoCloud.resourseAAccess, playerInfoCloud.resoursePAccess, playerInfoCloud.NumSundukKey);
            }

        }
        else
        {
            if (MainMenu)
            {
                tabGoogle.CloseLoadIcon();
            }
        }

    }


    /// <summary>
    /// Applies the cloud state to prefs, then reloads the Menu scene so everything reads the
    /// restored values.
    /// </summary>
    public void GetCloudSave()
    {
        if (MainMenu)
        {
            tabGoogle.CloseWindow();
        }
        playerInfoCloud.VariableToPrefs();
        ControlMenu.PanelNow = ControlMenu.Window.MenuMode;

        if (MainMenu)
        {
            tabGoogle.WaitWindows();
        }
        SceneManager.LoadScene("Menu");
    }
    public void NoCloudSave()
    {
        if (MainMenu)
        {
            tabGoogle.CloseWindow();
        }
    }


    //Saved games
    public void CreateNewSnapshot()
    {
        StartCoroutine(MakeScreenshotAndSaveGameData());
    }
    public void ShowSavedGamesUI()
    {
        int maxNumberOfSavedGamesToShow = 5;
        GooglePlaySavedGamesManager.Instance.ShowSavedGamesUI("See My Saves", maxNumberOfSavedGamesToShow, true, true);

    }
    /// <summary>
    /// The handler is added per request and removes itself on the first result.
    /// </summary>
    public void LoadSavedGames()
    {
        GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded += ActionAvailableGameSavesLoaded;
        GooglePlaySavedGamesManager.Instance.LoadAvailableSavedGames();
    }
    //if google saved data was loaded here
    private void ActionAvailableGameSavesLoaded(GooglePlayResult res)
    {
        Debug.Log("Loading Game");
        GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded -= ActionAvailableGameSavesLoaded;
        if (res.IsSucceeded)
        {
            foreach (GP_SnapshotMeta meta in GooglePlaySavedGamesManager.Instance.AvailableGameSaves)
            {
                Debug.Log("Meta.Title: " + meta.Title);
                Debug.Log("Meta.Description: " + meta.Description);
                Debug.Log("Meta.CoverImageUrl): " + meta.CoverImageUrl);
                Debug.Log("Meta.LastModifiedTimestamp: " + meta.LastModifiedTimestamp);
                Debug.Log("Meta.TotalPlayedTime" + meta.TotalPlayedTime);
            }

            // Only the first listed snapshot is loaded. Its outcome arrives through
            // ActionGameSaveLoaded, and LoadingMode holds the panel until then.
            if (GooglePlaySavedGamesManager.Instance.AvailableGameSaves.Count > 0)
            {
                GP_SnapshotMeta meta = GooglePlaySavedGamesManager.Instance.AvailableGameSaves[0];
                GooglePlaySavedGamesManager.Instance.LoadSpanshotByName(meta.Title);
                ControlMenu.PanelNow = ControlMenu.Window.LoadingMode;
            }
            else
            {
                // An empty listing and a failed request both return the panel to the menu with its
                // buttons restored.
                ControlMenu.PanelNow = ControlMenu.Window.MenuMode;
                if (MainMenu)
                {
                    tabGoogle.CloseLoadIcon();
                }
            }
        }
        else
        {
            ControlMenu.PanelNow = ControlMenu.Window.MenuMode;
            if (MainMenu)
            {
                tabGoogle.CloseLoadIcon();
            }
        }

    }

    /// <summary>
    /// Loads the first listed snapshot when the dialog answer is YES; any other answer does
    /// nothing.
    /// </summary>
    private void OnSpanshotLoadDialogComplete(AndroidDialogResult res)
    {
        if (res == AndroidDialogResult.YES)
        {
            GP_SnapshotMeta meta = GooglePlaySavedGamesManager.Instance.AvailableGameSaves[0];
            GooglePlaySavedGamesManager.Instance.LoadSpanshotByName(meta.Title);
        }
    }



    private void ActionNewGameSaveRequest()
    {
        SA_StatusBar.text = "New  Game Save Requested, Creating new save..";
        Debug.Log("New  Game Save Requested, Creating new save..");
        // The platform asks for a new save, which is handled the same way as CreateNewSnapshot.
        StartCoroutine(MakeScreenshotAndSaveGameData());
    }

    private void ActionGameSaveLoaded(GP_SpanshotLoadResult result)
    {
        Debug.Log("ActionGameSaveLoaded: " + result.Message);
        if (result.IsSucceeded)
        {
            Debug.Log("Snapshot.Title: " + result.Snapshot.meta.Title);
            Debug.Log("Snapshot.Description: " + result.Snapshot.meta.Description);
            Debug.Log("Snapshot.CoverImageUrl): " + result.Snapshot.meta.CoverImageUrl);
            Debug.Log("Snapshot.LastModifiedTimestamp: " + result.Snapshot.meta.LastModifiedTimestamp);

            Debug.Log("Snapshot.stringData: " + result.Snapshot.stringData);
            Debug.Log("Snapshot.bytes.Length: " + result.Snapshot.bytes.Length);

            // Only a snapshot carrying the title that MakeScreenshotAndSaveGameData writes is
            // treated as this game's progress. Any other title, or a failed load, falls through to
            // the menu reset below.
            if (result.Snapshot.meta.Title == "Kingroute_Save")
            {
                jsonCloud = result.Snapshot.stringData;
                CheckCloudSave();
                return;
            }
        }
        ControlMenu.PanelNow = ControlMenu.Window.MenuMode;
        if (MainMenu)
        {
            tabGoogle.CloseLoadIcon();
        }
    }

    /// <summary>
    /// Each save subscribes this handler and it removes itself on the first result; it only reports
    /// the outcome in the status bar.
    /// </summary>
    private void ActionGameSaveResult(GP_SpanshotLoadResult result)
    {
        GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;
        Debug.Log("ActionGameSaveResult: " + result.Message);
        if (result.IsSucceeded)
        {
            SA_StatusBar.text = "Games Saved: " + result.Snapshot.meta.Title;
        }
        else
        {
            SA_StatusBar.text = "Games Save Failed";
        }
    }

    private void ActionConflict(GP_SnapshotConflict result)
    {

        Debug.Log("Conflict Detected: ");



        // Resolve between conflicts by selecting the newest of the conflicting snapshots.
        GP_Snapshot mSnapshot = result.Snapshot;
        GP_Snapshot mConflictSnapshot = result.ConflictingSnapshot;

        // Since we are using auto save, using "Newest" as the conflict resolution strategy is the easiest way to handle 
        // this conflict.
        GP_Snapshot resolvedSnapshot = mSnapshot;

        // Ties keep result.Snapshot; only a strictly newer conflicting snapshot replaces it.
        if (mSnapshot.meta.LastModifiedTimestamp < mConflictSnapshot.meta.LastModifiedTimestamp)
        {
            resolvedSnapshot = mConflictSnapshot;
        }

        result.Resolve(resolvedSnapshot);

    }

    private void OnPlayerDisconnected() 
    {
        SA_StatusBar.text = "Player Disconnected";
    }

    private void OnPlayerConnected()
    {
        LoadSavedGames();
    }
    private void OnConnectionResult(GooglePlayConnectionResult result)
    {
        Debug.Log("OnConnectionResult : " + result.code.ToString());
        // Only SUCCESS updates the UI; other result codes are logged and ignored.
        switch (result.code)
        {
            case GP_ConnectionResultCode.SUCCESS:
                if (MainMenu)
                {
                    ControlMenu.PanelNow = ControlMenu.Window.MenuMode;

                    print("NOW");
                    tabGoogle.CloseLoadIcon();
                }
                break;

            default:
                break;
        }
    }

    private IEnumerator MakeScreenshotAndSaveGameData()
    {

        // ReadPixels must run after rendering finishes, which is why the coroutine waits for the
        // end of the frame.
        yield return new WaitForEndOfFrame();
        Debug.Log("Game Start Save");
        int width = (int)(Screen.width / 10);
        int height = (int)(Screen.height / 10);

        Texture2D Screenshot = new Texture2D(width, height, TextureFormat.RGB24, false);

        // This reads the lower-left corner at one tenth of each screen dimension, not a scaled
        // copy: a 1920x1080 screen yields the 192x108 pixels from the origin.
        Screenshot.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        Screenshot.Apply();

        //We set Total Played time to 20 sec just for example
        long TotalPlayedTime = 20000;
        string currentSaveName = "Kingroute_Save";
        string description = "Modified data at: " + DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");

        // The uploaded string is serialized from current prefs, the same source CheckCloudSave
        // uses, so later comparisons stay consistent.
        playerState.PrefsToVariable();
        json = playerState.SaveToString();


        GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;
        GooglePlaySavedGamesManager.Instance.CreateNewSnapshot(currentSaveName, description, Screenshot, json,
        TotalPlayedTime);
        Destroy(Screenshot);
    }


}
