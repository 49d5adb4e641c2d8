/*
 * Drives the castle level panel. It shows progress toward the next level, and it promotes the
 * player when stored experience reaches the threshold from the level table. On promotion it opens
 * a window for the new level. Closing either window sets a flag that the next Update consumes to
 * rerun the promotion check, so surplus experience can promote again, one level per window close.
 * A promotion subtracts the threshold from DATA.exp, increments DATA.levelCastle, saves both to
 * PlayerPrefs, shows the new level's prize, refreshes resources and sends an analytics event.
 */
using UnityEngine;
using Project.Script.Analytics;

public class LevelCastlePanel : MonoBehaviour
{
    [Header("For Window - Cur Lvl")]
    public GameObject window;
    public TextMesh nameCountLvl;
    public TextMesh countLvl;
    public TextMesh descr;
    
    public SpriteRenderer butExit;
    public TextMesh progressText;
    public GameObject progressLine;

    [Header("For Window - New Lvl")]
    public ParticleEmitter PE;
    public GameObject windowNL;
    public TextMesh nameCountLvlNL;
    public TextMesh countLvlNL;
    public TextMesh descrNL;
    public SpriteRenderer butExitNL;

    /// <summary>
    /// Set by CloseWindow and cleared by the next Update, which then calls ComprasionExp once.
    /// </summary>
    private bool newLvl;

    [Header("Add Parameter")]
    public UpPanelOptions upPanelOptions;

    public LevelCastlePrise levelCastlePrise;
    
    public FontMainMap fontMainMap;

    void Update()
    {
        if (newLvl) { newLvl = false; ComprasionExp(); }        
    }

    /// <summary>
    /// Promotes by at most one level per call. For example, at level 1 with 620 exp the threshold
    /// is 500, so exp becomes 120 and the level becomes 2; another promotion waits for the next
    /// window close.
    /// </summary>
    public void ComprasionExp()
    {
        int exp = DATA.exp;
        
        // For levels with no table entry the threshold is 0, which means there is no further level
        // to promote to.
        if (GetNextLevelEXP(DATA.levelCastle) > 0 && DATA.exp >= GetNextLevelEXP(DATA.levelCastle))
        {
            DATA.exp = exp - GetNextLevelEXP(DATA.levelCastle);

            // Incremented before OpenWindowNewLvl so that the window text, the saved string, the
            // prize and the analytics event all use the level just reached.
            DATA.levelCastle = DATA.levelCastle + 1;
            OpenWindowNewLvl();
            Control.PanelNow = Control.Window.LevelPanelMode;

            upPanelOptions.SetLevelCount();
        }        
    }

    public void OpenWindowCurLvl()
    {
        window.SetActive(true);
        nameCountLvl.text = fontMainMap.forBuildTXT[43];
        countLvl.text = "" + DATA.levelCastle;
        descr.text = fontMainMap.forSuperBuildTXT[20] + (DATA.levelCastle + 1) + fontMainMap.forSuperBuildTXT[21];


        int exp = DATA.exp;
        int nextLevelExp = GetNextLevelEXP(DATA.levelCastle);
        progressText.text = "EXP: " + exp + " / " + nextLevelExp;
        // Worked example: 250 of 500 gives ratio 0.5, so the bar sits at x -0.65 with x scale 0.5.
        // Mathf.Lerp clamps its t to 0..1, so exp at or above the threshold draws a full bar at x
        // 0.
        float ratio = exp * 1f / (nextLevelExp * 1f);
        float linePosX = Mathf.Lerp(-1.3f, 0f, ratio);
        progressLine.transform.localPosition = new Vector3(linePosX, 0f, 0f);
        progressLine.transform.localScale = new Vector3(Mathf.Lerp(0f, 1f, ratio), 1f, 1f);

        levelCastlePrise.gameObject.SetActive(true);
        levelCastlePrise.transform.localPosition = new Vector3(0f, -0.1f, 0f);
        // The current-level window previews the prize of the next level, while OpenWindowNewLvl
        // shows the prize of the level just reached.
        levelCastlePrise.SetLevelPrise(DATA.levelCastle + 1, false);
    }

    public void OpenWindowNewLvl()
    {
        windowNL.SetActive(true);
        PE.Emit(50);
        SoundSystem_Map.mainBuildBonus.Play();

        SystemBuild.calculateSystemBuild = true;

        nameCountLvlNL.text = fontMainMap.forSuperBuildTXT[23];
        countLvlNL.text = "" + DATA.levelCastle;
        descrNL.text = fontMainMap.forSuperBuildTXT[22];


        // Stored as level and remaining exp joined by a colon, for example "3:120" after reaching
        // level 3 with 120 exp left over.
        PlayerPrefs.SetString("levelCastle", "" + DATA.levelCastle + ":" + DATA.exp);


        levelCastlePrise.gameObject.SetActive(true);
        levelCastlePrise.transform.localPosition = new Vector3(0f, 0.27f, 0f);
        levelCastlePrise.SetLevelPrise(DATA.levelCastle, true);

        upPanelOptions.UpdateResourse();
        
        // At level 3 this sends "Level:LevelNow:3" with "_LVL_3".
        AnalyticsManager.SendEvent("Level:LevelNow:" + DATA.levelCastle, "_LVL_" + DATA.levelCastle);
    }

    public void CloseWindow()
    {
        window.SetActive(false);
        windowNL.SetActive(false);
        levelCastlePrise.gameObject.SetActive(false);
        // Arms the promotion recheck for the next frame, so closing a window while enough leftover
        // exp remains opens the new-level window again.
        newLvl = true;
    }
    
    /// <summary>
    /// Returns the experience needed to leave currentLevel. Levels 1 to 31 have entries rising from
    /// 500 to 500000, with 30 and 31 sharing 500000. Any other level, including 0 and negatives,
    /// returns 0.
    /// </summary>
    public int GetNextLevelEXP(int currentLevel)
    {
        int nextEXP = 0;

        switch (currentLevel)
        {
            case 1:
                nextEXP = 500;
                break;
            case 2:
                nextEXP = 750;
                break;
            case 3:
                nextEXP = 1000;
                break;
            case 4:
                nextEXP = 1500;
                break;
            case 5:
                nextEXP = 2500;
                break;
            case 6:
                nextEXP = 3500;
                break;
            case 7:
                nextEXP = 5000;
                break;
            case 8:
                nextEXP = 6500;
                break;
            case 9:
                nextEXP = 8750;
                break;
            case 10:
                nextEXP = 12000;
                break;
            case 11:
                nextEXP = 15000;
                break;
            case 12:
                nextEXP = 18000;
                break;
            case 13:
                nextEXP = 21000;
                break;
            case 14:
                nextEXP = 24500;
                break;
            case 15:
                nextEXP = 30000;
                break;
            case 16:
                nextEXP = 36000;
                break;
            case 17:
                nextEXP = 42000;
                break;
            case 18:
                nextEXP = 48000;
                break;
            case 19:
                nextEXP = 54000;
                break;
            case 20:
                nextEXP = 60000;
                break;
            case 21:
                nextEXP = 68000;
                break;
            case 22:
                nextEXP = 76000;
                break;
            case 23:
                nextEXP = 84000;
                break;
            case 24:
                nextEXP = 92000;
                break;
            case 25:
                nextEXP = 100000;
                break;
            case 26:
                nextEXP = 125000;
                break;
            case 27:
                nextEXP = 175000;
                break;
            case 28:
                nextEXP = 225000;
                break;
            case 29:
                nextEXP = 350000;
                break;
            case 30:
                nextEXP = 500000;
                break;
            case 31:
                nextEXP = 500000;
                break;
        }

        return nextEXP;
    }

    void ShowPrise()
    {
    }
}
