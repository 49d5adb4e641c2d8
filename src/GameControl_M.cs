/*
 * Turns each new touch into a raycast against the mine grid and reacts by the tag of the cell it
 * hits; ControlPC does the same for a left mouse click. Sand is removed in one tap, harder cells
 * lose one health per tap and pay out resources at zero, keys are collected and chests open a
 * window. Each working hit wears down the shovel or pickaxe kept in DATAMine, reports quest
 * progress, feeds the active bonus mode and the combo, and ends in DestroyFunction, which clears
 * the cell from its parent grid and starts a match-3 pass. DestroyFunction sets
 * CalculatePauseGame_M.calculateTime, and input is ignored while that flag is true. A chest tap
 * pauses the game and stores the hit, and Update removes the chest later, once the static
 * destroySunduk flag is raised.
 */
using UnityEngine;

/// <summary>
/// Runs input handling once per frame and holds the scene references that the tap handlers write
/// into: UI, bonus modes, combo, chest window and particle emitters.
/// </summary>
public class GameControl_M : MonoBehaviour
{
    #region
    /// <summary>
    /// Gets the item wear display, the broken-tool animation flags, resource counters and the quest
    /// menu that every tap handler reports to.
    /// </summary>
    public ControlUI_M controlUI;
    /// <summary>
    /// Its CurrentBonus chooses which of the three bonus paths a destroyed cell feeds: Cell, Res or
    /// AllRes.
    /// </summary>
    public BonusControl_M bonusControl;
    /// <summary>
    /// Its levelCombo is the amount added per destroyed cell to resources, quests and bonus
    /// counters, and AddProgress is called after each handled tap.
    /// </summary>
    public ComboLogic comboLogic;
    /// <summary>
    /// Opened when a chest cell is tapped, while the game is held under DATAMine.GLOBAL_PAUSE.
    /// </summary>
    public SundukControl_M sundukControl;

    /// <summary>
    /// Emitters are chosen by the byte ID given to ParticleFunction: 0 uses sand, 1, 4 and 5 use
    /// sparks, 2 clay, 3 coal and 8 star.
    /// </summary>
    public ParticleEmitter particle_splash_sand;
    public ParticleEmitter particle_splash_sparks;
    public ParticleEmitter particle_splash_clay;
    public ParticleEmitter particle_splash_coal;
    public ParticleEmitter particle_splash_star;

    /// <summary>
    /// Its CalculateQuest is called when a stone cell is destroyed while DiscriptionMine.quest is
    /// on.
    /// </summary>
    public DiscriptionMine discriptionMine;
    #endregion

    public Camera cam;

    public int force = 1;

    /// <summary>
    /// One slot per touch index; ControlSmartphones handles at most 10 touches, so index i always
    /// fits these arrays.
    /// </summary>
    private Ray[] ray = new Ray[10];
    /// <summary>
    /// Kept as a field, not a local, because CalculateTouch receives only the touch index and reads
    /// the hit stored here for that index in the same frame.
    /// </summary>
    private RaycastHit[] hitInfoS = new RaycastHit[10];

    /// <summary>
    /// Holds the chest hit from the tap that opened the chest window, so Update can destroy that
    /// cell later, after the window has closed the loop.
    /// </summary>
    private RaycastHit hitInfoSave;

    /// <summary>
    /// Static so other code can ask for the saved chest to be removed; Update consumes it and
    /// clears it back to false.
    /// </summary>
    public static bool destroySunduk = false;

    private void Start()
    {

    }

    /// <summary>
    /// Input is read before the chest check, so a chest flagged this frame is removed after any
    /// taps of the same frame.
    /// </summary>
    void Update()
    {
        ControlSmartphones ();

        if (destroySunduk)
        {
            // ID 8 gives the star burst at the saved chest point; ParticleFunction also counts
            // this as a click in StatisticGame.
            ParticleFunction(hitInfoSave.point, 8);
            DestroyFunction(hitInfoSave);
            SoundSystem_Mine.mainCollectSource.Play();
            // Clearing the flag makes each request remove the chest only once; DestroyFunction
            // also skips a collider already tagged Cell_Destroy.
            destroySunduk = false;
        }
    }

    //Контроль телефонов
    private void ControlSmartphones()
    {
        // Nothing is handled while calculateTime is true, which DestroyFunction sets; with more
        // than 10 touches the whole frame is skipped, because the ray and hit arrays have 10
        // slots.
        if (CalculatePauseGame_M.calculateTime == false && Input.touches.Length > 0 && Input.touches.Length <= 10)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                // Only touches that began this frame count, so holding or dragging a finger does
                // not dig again; the pause flag and the window check are tested per touch.
                if (Input.GetTouch(i).phase == TouchPhase.Began && !DATAMine.GLOBAL_PAUSE && ControlUI_M.WindowsNow == ControlUI_M.Window.GameMode)
                {
                    // Camera.main is used here, not the cam field.
                    ray[i] = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);

                    hitInfoS[i] = new RaycastHit();

                    // The ray reaches 30 world units; a touch that hits nothing does nothing at
                    // all.
                    if (Physics.Raycast(ray[i], out hitInfoS[i], 30))
                    {
                        // Sand is handled inline rather than through CalculateTouch: it has no
                        // health check and is destroyed on the first working shovel hit.
                        if (hitInfoS[i].collider.gameObject.tag == "Cell_Sand")
                        {
                            // Called on every sand tap, before the tool is checked, so it runs
                            // even when the shovel is broken or not equipped.
                            controlUI.questionsMenu.ComparisonHelper(1016);

                            // Needs both remaining shovel strength and the shovel being equipped;
                            // otherwise the broken-tool branch below runs.
                            if (DATAMine.itemLopataStrenght > 0 && ControlUI_M.shovelEquip)
                            {
                                DATAMine.itemLopataStrenght--;

                                controlUI.ItemStability();

                                controlUI.questionsMenu.AddProgressQuest(65, 1);
                                // Reports shovel wear in thousandths. Example: strength 30 after
                                // the decrement and numberClick 100 for the current shovel gives
                                // 1000 - (int)(0.3 * 1000) = 700. numberClick is indexed with
                                // itemLopata - 1, so shovel levels start at 1.
                                controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAMine.itemLopataStrenght * 1f / controlUI.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1]) * 1000));

                                // Sand counts toward a Cell bonus and toward a Res bonus that asks
                                // for sand; under AllRes it raises the sand count and asks for the
                                // area to be recalculated.
                                switch (bonusControl.CurrentBonus)
                                {
                                    case BonusControl_M.Flag.Cell:
                                        BonusFunctionCell(bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
                                        break;

                                    case BonusControl_M.Flag.Res:
                                        BonusFunctionRes(BonusLogicRes_M.Flag.Sand, bonusControl.bonusLogicRes.resSandNumOst, comboLogic.levelCombo);
                                        break;

                                    case BonusControl_M.Flag.AllRes:
                                        BonusLogicAllRes_M.coolDownCalculateArea = true;
                                        bonusControl.bonusLogicAllRes.cellNumSand++;
                                        break;
                                }

                                // Particles come before DestroyFunction, which tags the collider
                                // Cell_Destroy and queues the object's destruction.
                                ParticleFunction(hitInfoS[i].point, 0);
                                DestroyFunction(hitInfoS[i]);

                                // Random.Range with int bounds excludes the upper one, so 0, 1 or
                                // 2 picks one of the three ground sounds evenly.
                                switch (Random.Range(0, 3))
                                {
                                    case 0:
                                        SoundSystem_Mine.mainGround1Source.Play();
                                        break;

                                    case 1:
                                        SoundSystem_Mine.mainGround2Source.Play();
                                        break;

                                    case 2:
                                        SoundSystem_Mine.mainGround3Source.Play();
                                        break;
                                }

                                comboLogic.AddProgress();
                            }
                            else
                            {
                                // Starts the broken-tool animation; false here selects the shovel,
                                // matching how CalculateTouch uses false for shovel and true for
                                // pickaxe.
                                controlUI.animationUpdateStartItem = true;
                                controlUI.kirkaOrShovel = false;

                                SoundSystem_Mine.mainBrokenToolSource.Play();
                                // Leaves ControlSmartphones, so touches with a higher index in the
                                // same frame are not processed.
                                return;
                            }
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Root")
                        {
                            // Root uses the shovel and cell ID 0, which has no resource case in
                            // CalculateTouch, so a destroyed root adds no resource and skips
                            // CalculateRes but still feeds a Cell bonus.
                            CalculateTouch((byte)i, 1000, DATAMine.itemLopataStrenght, ControlUI_M.shovelEquip, false, 0, SoundSystem_Mine.mainGround1Source, SoundSystem_Mine.mainGround2Source, SoundSystem_Mine.mainGround3Source);
                            // AddProgress follows every CalculateTouch call, whether or not the
                            // tool had strength left.
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Stone")
                        {
                            // Stone and the ores below pass true to use the pickaxe and its
                            // strength; the ID picks the particles, the resource and the bonus
                            // counter.
                            CalculateTouch((byte)i, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 1, SoundSystem_Mine.mainStone1Source, SoundSystem_Mine.mainStone2Source, SoundSystem_Mine.mainStone3Source);
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Clay")
                        {
                            // Clay is the other shovel cell, ID 2, with its own three sounds.
                            CalculateTouch((byte)i, 1000, DATAMine.itemLopataStrenght, ControlUI_M.shovelEquip, false, 2, SoundSystem_Mine.mainGlina1Source, SoundSystem_Mine.mainGlina2Source, SoundSystem_Mine.mainGlina3Source);
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Ugol")
                        {
                            CalculateTouch((byte)i, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 3, SoundSystem_Mine.mainUgol1Source, SoundSystem_Mine.mainUgol2Source, SoundSystem_Mine.mainUgol3Source);
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Iron")
                        {
                            CalculateTouch((byte)i, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 4, SoundSystem_Mine.mainMetal1Source, SoundSystem_Mine.mainMetal2Source, SoundSystem_Mine.mainMetal3Source);
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Gold")
                        {
                            // Gold and diamond share the metal sounds with iron; ID 6 has no
                            // particle case, so diamond hits emit none.
                            CalculateTouch((byte)i, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 5, SoundSystem_Mine.mainMetal1Source, SoundSystem_Mine.mainMetal2Source, SoundSystem_Mine.mainMetal3Source);
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Diamond")
                        {
                            CalculateTouch((byte)i, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 6, SoundSystem_Mine.mainMetal1Source, SoundSystem_Mine.mainMetal2Source, SoundSystem_Mine.mainMetal3Source);
                            comboLogic.AddProgress();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Key")
                        {
                            // A key needs no tool and no durability; it is collected on the first
                            // tap.
                            controlUI.questionsMenu.ComparisonHelper(1016);

                            // ID 4 emits sparks at the key.
                            ParticleFunction(hitInfoS[i].point, 4);

                            // One key per tap, independent of the combo level.
                            DATAMine.totalKey++;

                            controlUI.questionsMenu.AddProgressQuest(67, 1);

                            DestroyFunction(hitInfoS[i]);


                            SoundSystem_Mine.mainCollectSource.Play();
                        }
                        else if (hitInfoS[i].collider.gameObject.tag == "Cell_Sunduk")
                        {
                            controlUI.questionsMenu.ComparisonHelper(1016);

                            hitInfoSave = hitInfoS[i];

                            // Raising GLOBAL_PAUSE makes the touch check skip all later taps until
                            // it is cleared again.
                            DATAMine.GLOBAL_PAUSE = true;

                            sundukControl.OpenWindows();
                        }
                    }
                }
            }
        }
    }

    //Контроль компов (для теста снова нужен)
    private void ControlPC()
    {
        // Same gates as the touch path, with a left-button press this frame standing in for a
        // touch that began.
        if (CalculatePauseGame_M.calculateTime == false && Input.GetMouseButtonDown(0) && !DATAMine.GLOBAL_PAUSE && ControlUI_M.WindowsNow == ControlUI_M.Window.GameMode)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hitInfo = new RaycastHit();

            if (Physics.Raycast(ray, out hitInfo, 30))
            {
                if (hitInfo.collider.gameObject.tag == "Cell_Sand")
                {
                    controlUI.questionsMenu.ComparisonHelper(1016);

                    if (DATAMine.itemLopataStrenght > 0 && ControlUI_M.shovelEquip)
                    {
                        DATAMine.itemLopataStrenght--;

                        controlUI.ItemStability();
                      
                        // Sand wear here reports quest 69, where the touch path reports 65.
                        controlUI.questionsMenu.AddProgressQuest(69, 1);
                        // Same wear formula as the touch path: 1000 minus remaining shovel
                        // strength per thousand of numberClick for the current shovel level.
                        controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAMine.itemLopataStrenght * 1f / controlUI.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1]) * 1000));

                        switch (bonusControl.CurrentBonus)
                        {
                            case BonusControl_M.Flag.Cell:
                                BonusFunctionCell(bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
                                break;

                            case BonusControl_M.Flag.Res:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Sand, bonusControl.bonusLogicRes.resSandNumOst, comboLogic.levelCombo);
                                break;

                            case BonusControl_M.Flag.AllRes:
                                BonusLogicAllRes_M.coolDownCalculateArea = true;
                                bonusControl.bonusLogicAllRes.cellNumSand++;
                                break;
                        }

                        ParticleFunction(hitInfo.point, 0);
                        DestroyFunction(hitInfo);

                        switch (Random.Range(0, 3))
                        {
                            case 0:
                                SoundSystem_Mine.mainGround1Source.Play();
                                break;

                            case 1:
                                SoundSystem_Mine.mainGround2Source.Play();
                                break;

                            case 2:
                                SoundSystem_Mine.mainGround3Source.Play();
                                break;
                        }

                        comboLogic.AddProgress();
                    }
                    else
                    {
                        controlUI.animationUpdateStartItem = true;
                        controlUI.kirkaOrShovel = false;

                        SoundSystem_Mine.mainBrokenToolSource.Play();
                    }
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Root")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemLopataStrenght, ControlUI_M.shovelEquip, false, 0, SoundSystem_Mine.mainGround1Source, SoundSystem_Mine.mainGround2Source, SoundSystem_Mine.mainGround3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Stone")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 1, SoundSystem_Mine.mainStone1Source, SoundSystem_Mine.mainStone2Source, SoundSystem_Mine.mainStone3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Clay")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemLopataStrenght, ControlUI_M.shovelEquip, false, 2, SoundSystem_Mine.mainGlina1Source, SoundSystem_Mine.mainGlina2Source, SoundSystem_Mine.mainGlina3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Ugol")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 3, SoundSystem_Mine.mainUgol1Source, SoundSystem_Mine.mainUgol2Source, SoundSystem_Mine.mainUgol3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Iron")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 4, SoundSystem_Mine.mainMetal1Source, SoundSystem_Mine.mainMetal2Source, SoundSystem_Mine.mainMetal3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Gold")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 5, SoundSystem_Mine.mainMetal1Source, SoundSystem_Mine.mainMetal2Source, SoundSystem_Mine.mainMetal3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Diamond")
                {
                    CalculateTouchPC(hitInfo, 1000, DATAMine.itemKirkaStrenght, ControlUI_M.kirkaEquip, true, 6, SoundSystem_Mine.mainMetal1Source, SoundSystem_Mine.mainMetal2Source, SoundSystem_Mine.mainMetal3Source);
                    comboLogic.AddProgress();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Key")
                {
                    controlUI.questionsMenu.ComparisonHelper(1016);

                    // The mouse path uses the star burst, ID 8, for a key, where the touch path
                    // uses ID 4.
                    ParticleFunction(hitInfo.point, 8);

                    DATAMine.totalKey++;

                    controlUI.questionsMenu.AddProgressQuest(67, 1);

                    DestroyFunction(hitInfo);

                    SoundSystem_Mine.mainCollectSource.Play();
                }
                else if (hitInfo.collider.gameObject.tag == "Cell_Sunduk")
                {
                    controlUI.questionsMenu.ComparisonHelper(1016);

                    // Same chest flow as the touch path: save the hit, pause, open the window;
                    // Update finishes the removal.
                    hitInfoSave = hitInfo;

                    DATAMine.GLOBAL_PAUSE = true;

                    sundukControl.OpenWindows();
                }
            }
        }
    }

    /// <summary>
    /// ostRes is a copy of the remaining count for the current bonus level, and num is the combo
    /// level removed per destroyed cell. Example: ostRes 3, num 5 sets the field to 0 by clamping
    /// and the local to -2. That ends the level, and the bonus completes if resTotal is also 0;
    /// otherwise NextLevelRes moves on.
    /// </summary>
    private void BonusFunctionCell(int ostRes, int num)
    {
        // Nothing changes unless a bonus game is running, even if CurrentBonus is Cell.
        if (BonusControl_M.BonusGame)
        {
            // A level already at zero takes no more, so resTotal and the counters stay as they
            // are.
            if (ostRes > 0)
            {
                bonusControl.bonusLogicCell.resCellNumOst -= num;
                if (bonusControl.bonusLogicCell.resCellNumOst < 0) bonusControl.bonusLogicCell.resCellNumOst = 0;
                // The local copy is not clamped, so an overshoot still counts as reaching zero in
                // the check below.
                ostRes -= num;

                bonusControl.bonusLogicCell.resTotal -= num;
                if (bonusControl.bonusLogicCell.resTotal < 0) bonusControl.bonusLogicCell.resTotal = 0;

                // Counters and the animation are refreshed before the level is judged, so the
                // display shows the reduced numbers even when the bonus then completes.
                bonusControl.bonusLogicCell.CounterCalculate();
                bonusControl.bonusLogicCell.animationUpdateStart = true;

                // Completion depends on the total, not on the level count: a finished level with
                // more in the total moves to the next level.
                if (ostRes <= 0)
                {
                    if (bonusControl.bonusLogicCell.resTotal == 0)
                    {
                        bonusControl.bonusLogicCell.CompleteBonus();
                    }
                    else
                    {
                        bonusControl.bonusLogicCell.NextLevelRes();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same bookkeeping as BonusFunctionCell, but only for the resource the Res bonus currently
    /// asks for. The caller passes the remaining count matching resourse, and the switch lowers
    /// that same field, clamped at zero.
    /// </summary>
    private void BonusFunctionRes(BonusLogicRes_M.Flag resourse, int ostRes, int num)
    {
        if (BonusControl_M.BonusGame)
        {
            // A destroyed cell of any other resource leaves the Res bonus untouched.
            if (bonusControl.bonusLogicRes.NeedRes == resourse)
            {
                if (ostRes > 0)
                {
                    // Each case clamps its own field at zero; the local ostRes below keeps the raw
                    // difference, so overshooting still ends the level.
                    switch (resourse)
                    {
                        case BonusLogicRes_M.Flag.Sand:
                            bonusControl.bonusLogicRes.resSandNumOst -= num;
                            if (bonusControl.bonusLogicRes.resSandNumOst < 0) bonusControl.bonusLogicRes.resSandNumOst = 0;
                            break;
                        case BonusLogicRes_M.Flag.Clay:
                            bonusControl.bonusLogicRes.resClayNumOst -= num;
                            if (bonusControl.bonusLogicRes.resClayNumOst < 0) bonusControl.bonusLogicRes.resClayNumOst = 0;
                            break;
                        case BonusLogicRes_M.Flag.Stone:
                            bonusControl.bonusLogicRes.resStoneNumOst -= num;
                            if (bonusControl.bonusLogicRes.resStoneNumOst < 0) bonusControl.bonusLogicRes.resStoneNumOst = 0;
                            break;
                        case BonusLogicRes_M.Flag.Coal:
                            bonusControl.bonusLogicRes.resCoalNumOst -= num;
                            if (bonusControl.bonusLogicRes.resCoalNumOst < 0) bonusControl.bonusLogicRes.resCoalNumOst = 0;
                            break;
                        case BonusLogicRes_M.Flag.MetalOre:
                            bonusControl.bonusLogicRes.resMetalOreNumOst -= num;
                            if (bonusControl.bonusLogicRes.resMetalOreNumOst < 0) bonusControl.bonusLogicRes.resMetalOreNumOst = 0;
                            break;
                        case BonusLogicRes_M.Flag.GoldOre:
                            bonusControl.bonusLogicRes.resGoldOreNumOst -= num;
                            if (bonusControl.bonusLogicRes.resGoldOreNumOst < 0) bonusControl.bonusLogicRes.resGoldOreNumOst = 0;
                            break;
                        case BonusLogicRes_M.Flag.Diamond:
                            bonusControl.bonusLogicRes.resDiamondNumOst -= num;
                            if (bonusControl.bonusLogicRes.resDiamondNumOst < 0) bonusControl.bonusLogicRes.resDiamondNumOst = 0;
                            break;
                    }

                    ostRes -= num;

                    // resTotal falls by the same combo amount as the per-resource count and is
                    // clamped at zero too.
                    bonusControl.bonusLogicRes.resTotal -= num;
                    if (bonusControl.bonusLogicRes.resTotal < 0) bonusControl.bonusLogicRes.resTotal = 0;

                    bonusControl.bonusLogicRes.CounterCalculate();
                    bonusControl.bonusLogicRes.animationUpdateStart = true;

                    // Level done: complete the bonus if the total reached zero, otherwise advance
                    // to the next resource level.
                    if (ostRes <= 0)
                    {
                        if (bonusControl.bonusLogicRes.resTotal == 0)
                        {
                            bonusControl.bonusLogicRes.CompleteBonus();
                        }
                        else
                        {
                            bonusControl.bonusLogicRes.NextLevelRes();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Every call counts a click in StatisticGame before the ID is read, so IDs with no case, such
    /// as 6, count a click but emit no particles.
    /// </summary>
    private void ParticleFunction(Vector3 pos, byte ID)
    {
        StatisticGame.AddClick();

        switch (ID)
        {
            case 0:
                // The emitter is moved to the hit point and then emits a fixed burst, so each
                // burst starts where the latest hit landed.
                particle_splash_sand.transform.position = new Vector3(pos.x, pos.y, pos.z);
                particle_splash_sand.Emit(40);
                break;

            case 1:
            // Stone, iron and gold share the sparks emitter and burst size.
            case 4:
            case 5:
                //07.07.2016 - было (40), ставлю такой же как для кирки (50), чтобы частицы были одинаковы
                particle_splash_sparks.transform.position = new Vector3(pos.x, pos.y, pos.z);
                particle_splash_sparks.Emit(50);
                break;
            case 2:
                // Clay keeps x and y from the hit but a fixed z of -0.3.
                particle_splash_clay.transform.position = new Vector3(pos.x, pos.y, 0f - 0.3f);
                particle_splash_clay.Emit(7);
                break;
            case 3:
                //07.07.2016 - было (20), ставлю (7), учитывая по честному, что она и так нормальная
                particle_splash_coal.transform.position = new Vector3(pos.x, pos.y, pos.z);
                particle_splash_coal.Emit(7);
                break;
            case 8:
                // The star burst, used for chests and keys, keeps a fixed z of -0.2.
                particle_splash_star.transform.position = new Vector3(pos.x, pos.y, 0f - 0.2f);
                particle_splash_star.Emit(50);
                break;
        }
    }

    /// <summary>
    /// Removes a hit cell from its grid and from the scene. The parent must carry CellSystem_M and
    /// the cell CellCreature_M, whose index selects the slot in cellSaveMassive.
    /// </summary>
    private void DestroyFunction(RaycastHit _hitInfo)
    {
        // The Cell_Destroy tag marks a cell already being removed, so a second hit on it within
        // the 0.075 s delay changes nothing.
        if (_hitInfo.collider.tag != "Cell_Destroy")
        {
            // Nulls the cell's slot in the parent grid before the object is gone, so the grid
            // treats it as empty at once.
            _hitInfo.collider.gameObject.transform.parent.GetComponent<CellSystem_M>().cellSaveMassive[(int)_hitInfo.collider.gameObject.transform.GetComponent<CellCreature_M>().index] = null;
            // Asks the parent grid to recalculate.
            _hitInfo.collider.gameObject.transform.parent.GetComponent<CellSystem_M>().recalculateDelay = true;

            _hitInfo.collider.gameObject.GetComponent<CellCreature_M>().animationUpdateStart = true;
            // false selects the destroy animation; CalculateTouch sets true for the shake shown on
            // a hit that does not break the cell.
            _hitInfo.collider.gameObject.GetComponent<CellCreature_M>().shakeOrDestroy = false;
            // Retagging here makes both the guard above and the tag tests in the input handlers
            // ignore this collider from now on.
            _hitInfo.collider.tag = "Cell_Destroy";

            // The short delay leaves the object on screen for the start of its destroy animation.
            Destroy(_hitInfo.collider.gameObject, 0.075f);

            Match3Logic_M.DelayCalculateMatch3();

            // Blocks all input handling here while calculateTime stays true.
            CalculatePauseGame_M.calculateTime = true;
        }
    }

    /// <summary>
    /// Applies one tool hit to the cell stored in hitInfoS at index _i. itemStrenght and itemEquip
    /// are values read at call time; the strength actually lowered is the DATAMine field selected
    /// by kirkaOrShovel, true for pickaxe, false for shovel. idCell 0 to 6 picks the particles, the
    /// resource, the quest and the bonus counter.
    /// </summary>
    private void CalculateTouch(byte _i, int compHelp, int itemStrenght, bool itemEquip, bool kirkaOrShovel, byte idCell, AudioSource audio1, AudioSource audio2, AudioSource audio3)
    {
        // Runs before the tool check, so it is reported even when the hit does nothing.
        controlUI.questionsMenu.ComparisonHelper(compHelp);

        // A tool with no strength left or not equipped does no damage and goes to the broken-tool
        // branch.
        if (itemStrenght > 0 && itemEquip)
        {
            if (kirkaOrShovel)
            { //кирка
                DATAMine.itemKirkaStrenght--;
                // Pickaxe wear in thousandths of numberClick for the current pickaxe level.
                // Example: 40 left of 200 gives 1000 - 200 = 800. itemKirka must be at least 1 for
                // the index.
                controlUI.questionsMenu.AddProgressQuest(51, 1000 - (int)((DATAMine.itemKirkaStrenght * 1f / controlUI.mineKuznica.itemCoreKirka.numberClick[DATAMine.itemKirka - 1]) * 1000));
            }
            else
            { //лопата
                DATAMine.itemLopataStrenght--;
                // Same formula for the shovel, reported as quest 52.
                controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAMine.itemLopataStrenght * 1f / controlUI.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1]) * 1000));
            }

            controlUI.ItemStability();

            // Particles and the click count happen on every working hit, whether or not the cell
            // breaks.
            ParticleFunction(hitInfoS[_i].point, idCell);
            // Each working hit removes exactly one health, so a cell with health 3 needs three
            // hits.
            hitInfoS[_i].collider.gameObject.GetComponent<CellCreature_M>().health--;

            // The cell breaks at zero or below; the steps that follow pay out and then destroy it.
            if (hitInfoS[_i].collider.gameObject.GetComponent<CellCreature_M>().health <= 0)
            {
                // Adds levelCombo of the matching resource and sets IDres for the UI. The IDres
                // numbers differ from idCell for stone and clay, 2 and 1, so the mapping must be
                // kept as is. ID 0 has no case.
                switch (idCell)
                {
                    case 1:
                        DATAMine.resStone += comboLogic.levelCombo;
                        controlUI.IDres = 2;
                        controlUI.questionsMenu.AddProgressQuest(2, comboLogic.levelCombo);
                        break;

                    case 2:
                        DATAMine.resClay += comboLogic.levelCombo;
                        controlUI.IDres = 1;
                        controlUI.questionsMenu.AddProgressQuest(3, comboLogic.levelCombo);
                        break;

                    case 3:
                        DATAMine.resCoal += comboLogic.levelCombo;
                        controlUI.IDres = 3;
                        controlUI.questionsMenu.AddProgressQuest(5, comboLogic.levelCombo);
                        break;

                    case 4:
                        DATAMine.resMetalOre += comboLogic.levelCombo;
                        controlUI.IDres = 4;
                        controlUI.questionsMenu.AddProgressQuest(4, comboLogic.levelCombo);
                        break;

                    case 5:
                        DATAMine.resGoldOre += comboLogic.levelCombo;
                        controlUI.IDres = 5;
                        controlUI.questionsMenu.AddProgressQuest(6, comboLogic.levelCombo);
                        break;

                    case 6:
                        DATAMine.resDiamond += comboLogic.levelCombo;
                        controlUI.IDres = 6;
                        controlUI.questionsMenu.AddProgressQuest(14, comboLogic.levelCombo);
                        break;
                }

                // The collected amount is counted for every broken cell, including a root, which
                // pays out nothing above.
                StatisticGame.AddSobRes(comboLogic.levelCombo);

                // Roots, ID 0, skip the resource display refresh since they add no resource.
                if (idCell != 0)
                {
                    controlUI.CalculateRes(true);
                    controlUI.animationUpdateStart = true;
                }

                if (DiscriptionMine.quest)
                {
                    if (idCell == 1)
                    {
                        // Only stone counts toward this quest; the combo level is cast to byte
                        // before it is added.
                        DiscriptionMine.NeedStone += (byte)comboLogic.levelCombo;
                        discriptionMine.CalculateQuest();
                    }
                }

                // Cell bonus counts any broken cell, roots included; Res passes the resource
                // matching idCell; AllRes asks for an area recalculation and bumps the
                // per-resource counter. ID 0 matches no inner case, so a root does nothing under
                // Res and only sets the recalculation flag under AllRes.
                switch (bonusControl.CurrentBonus)
                {
                    case BonusControl_M.Flag.Cell:
                        BonusFunctionCell(bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
                        break;

                    case BonusControl_M.Flag.Res:
                        switch (idCell)
                        {
                            case 1:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Stone, bonusControl.bonusLogicRes.resStoneNumOst, comboLogic.levelCombo);
                                break;

                            case 2:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, comboLogic.levelCombo);
                                break;

                            case 3:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Coal, bonusControl.bonusLogicRes.resCoalNumOst, comboLogic.levelCombo);
                                break;

                            case 4:
                                BonusFunctionRes(BonusLogicRes_M.Flag.MetalOre, bonusControl.bonusLogicRes.resMetalOreNumOst, comboLogic.levelCombo);
                                break;

                            case 5:
                                BonusFunctionRes(BonusLogicRes_M.Flag.GoldOre, bonusControl.bonusLogicRes.resGoldOreNumOst, comboLogic.levelCombo);
                                break;

                            case 6:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Diamond, bonusControl.bonusLogicRes.resDiamondNumOst, comboLogic.levelCombo);
                                break;
                        }
                        break;

                    case BonusControl_M.Flag.AllRes:
                        BonusLogicAllRes_M.coolDownCalculateArea = true;

                        switch (idCell)
                        {
                            case 1:
                                bonusControl.bonusLogicAllRes.cellNumStone++;
                                break;

                            case 2:
                                bonusControl.bonusLogicAllRes.cellNumClay++;
                                break;

                            case 3:
                                bonusControl.bonusLogicAllRes.cellNumCoal++;
                                break;

                            case 4:
                                bonusControl.bonusLogicAllRes.cellNumMetalOre++;
                                break;

                            case 5:
                                bonusControl.bonusLogicAllRes.cellNumGoldOre++;
                                break;

                            case 6:
                                bonusControl.bonusLogicAllRes.cellNumDiamond++;
                                break;
                        }
                        break;
                }

                // Resources, quests and bonus are updated before the cell is destroyed.
                SoundSystem_Mine.mainCollectSource.Play();

                DestroyFunction(hitInfoS[_i]);
            }
            else
            {
                // The cell survived the hit: its shake animation is restarted from frame zero and
                // one of the three sounds passed for this cell type is played.
                CellCreature_M cellCreatureM = hitInfoS[_i].collider.gameObject.GetComponent<CellCreature_M>();

                cellCreatureM.animationUpdateStart = true;
                cellCreatureM.shakeOrDestroy = true;
                // Resetting numShakeAnim restarts the shake even if one from an earlier hit is
                // still running.
                cellCreatureM.numShakeAnim = 0;



                // Random.Range(0, 3) yields 0, 1 or 2 with equal chance.
                switch (Random.Range(0, 3))
                {
                    case 0:
                        audio1.Play();
                        break;

                    case 1:
                        audio2.Play();
                        break;

                    case 2:
                        audio3.Play();
                        break;
                }
            }
        }
        else
        {
            // Starts the broken-tool animation for the tool this cell needs.
            controlUI.animationUpdateStartItem = true;
            controlUI.kirkaOrShovel = kirkaOrShovel; //согласен, что большая часть здесь не имеет смысла, НО, данная аргументация полезна, если ещё как-то использовать сие

            SoundSystem_Mine.mainBrokenToolSource.Play();
        }
    }

    /// <summary>
    /// CalculateTouch for the mouse path: it takes the RaycastHit itself, a struct passed by value,
    /// rather than an index into hitInfoS; the rest of the logic is the same step for step.
    /// </summary>
    private void CalculateTouchPC(RaycastHit hitInfo, int compHelp, int itemStrenght, bool itemEquip, bool kirkaOrShovel, byte idCell, AudioSource audio1, AudioSource audio2, AudioSource audio3)
    {
        controlUI.questionsMenu.ComparisonHelper(compHelp);

        if (itemStrenght > 0 && itemEquip)
        {
            if (kirkaOrShovel)
            { //кирка
                DATAMine.itemKirkaStrenght--;
                // Pickaxe wear in thousandths, worked the same way as in CalculateTouch.
                controlUI.questionsMenu.AddProgressQuest(51, 1000 - (int)((DATAMine.itemKirkaStrenght * 1f / controlUI.mineKuznica.itemCoreKirka.numberClick[DATAMine.itemKirka - 1]) * 1000));
            }
            else
            { //лопата
                DATAMine.itemLopataStrenght--;
                controlUI.questionsMenu.AddProgressQuest(52, 1000 - (int)((DATAMine.itemLopataStrenght * 1f / controlUI.mineKuznica.itemCoreLopata.numberClick[DATAMine.itemLopata - 1]) * 1000));
            }

            controlUI.ItemStability();

            // Emits particles and counts the click before the health check, as the touch version
            // does.
            ParticleFunction(hitInfo.point, idCell);

            hitInfo.collider.gameObject.GetComponent<CellCreature_M>().health--;

            // Breaks at zero or below; the payout, bonus and destroy steps follow in the same
            // order as in CalculateTouch.
            if (hitInfo.collider.gameObject.GetComponent<CellCreature_M>().health <= 0)
            {
                // Same resource and IDres mapping as CalculateTouch, stone 2 and clay 1, with no
                // case for roots.
                switch (idCell)
                {
                    case 1:
                        DATAMine.resStone += comboLogic.levelCombo;
                        controlUI.IDres = 2;
                        controlUI.questionsMenu.AddProgressQuest(2, comboLogic.levelCombo);
                        break;

                    case 2:
                        DATAMine.resClay += comboLogic.levelCombo;
                        controlUI.IDres = 1;
                        controlUI.questionsMenu.AddProgressQuest(3, comboLogic.levelCombo);
                        break;

                    case 3:
                        DATAMine.resCoal += comboLogic.levelCombo;
                        controlUI.IDres = 3;
                        controlUI.questionsMenu.AddProgressQuest(5, comboLogic.levelCombo);
                        break;

                    case 4:
                        DATAMine.resMetalOre += comboLogic.levelCombo;
                        controlUI.IDres = 4;
                        controlUI.questionsMenu.AddProgressQuest(4, comboLogic.levelCombo);
                        break;

                    case 5:
                        DATAMine.resGoldOre += comboLogic.levelCombo;
                        controlUI.IDres = 5;
                        controlUI.questionsMenu.AddProgressQuest(6, comboLogic.levelCombo);
                        break;

                    case 6:
                        DATAMine.resDiamond += comboLogic.levelCombo;
                        controlUI.IDres = 6;
                        controlUI.questionsMenu.AddProgressQuest(14, comboLogic.levelCombo);
                        break;
                }

                StatisticGame.AddSobRes(comboLogic.levelCombo);

                // Roots skip the resource display refresh.
                if (idCell != 0)
                {
                    controlUI.CalculateRes(true);
                    controlUI.animationUpdateStart = true;
                }

                if (DiscriptionMine.quest)
                {
                    if (idCell == 1)
                    {
                        DiscriptionMine.NeedStone += (byte)comboLogic.levelCombo;
                        discriptionMine.CalculateQuest();
                    }
                }

                // Same bonus routing as CalculateTouch: Cell for any cell, Res and AllRes through
                // idCell.
                switch (bonusControl.CurrentBonus)
                {
                    case BonusControl_M.Flag.Cell:
                        BonusFunctionCell(bonusControl.bonusLogicCell.resCellNumOst, comboLogic.levelCombo);
                        break;

                    case BonusControl_M.Flag.Res:
                        switch (idCell)
                        {
                            case 1:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Stone, bonusControl.bonusLogicRes.resStoneNumOst, comboLogic.levelCombo);
                                break;

                            case 2:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Clay, bonusControl.bonusLogicRes.resClayNumOst, comboLogic.levelCombo);
                                break;

                            case 3:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Coal, bonusControl.bonusLogicRes.resCoalNumOst, comboLogic.levelCombo);
                                break;

                            case 4:
                                BonusFunctionRes(BonusLogicRes_M.Flag.MetalOre, bonusControl.bonusLogicRes.resMetalOreNumOst, comboLogic.levelCombo);
                                break;

                            case 5:
                                BonusFunctionRes(BonusLogicRes_M.Flag.GoldOre, bonusControl.bonusLogicRes.resGoldOreNumOst, comboLogic.levelCombo);
                                break;

                            case 6:
                                BonusFunctionRes(BonusLogicRes_M.Flag.Diamond, bonusControl.bonusLogicRes.resDiamondNumOst, comboLogic.levelCombo);
                                break;
                        }
                        break;

                    case BonusControl_M.Flag.AllRes:
                        BonusLogicAllRes_M.coolDownCalculateArea = true;

                        switch (idCell)
                        {
                            case 1:
                                bonusControl.bonusLogicAllRes.cellNumStone++;
                                break;

                            case 2:
                                bonusControl.bonusLogicAllRes.cellNumClay++;
                                break;

                            case 3:
                                bonusControl.bonusLogicAllRes.cellNumCoal++;
                                break;

                            case 4:
                                bonusControl.bonusLogicAllRes.cellNumMetalOre++;
                                break;

                            case 5:
                                bonusControl.bonusLogicAllRes.cellNumGoldOre++;
                                break;

                            case 6:
                                bonusControl.bonusLogicAllRes.cellNumDiamond++;
                                break;
                        }
                        break;
                }

                SoundSystem_Mine.mainCollectSource.Play();

                // DestroyFunction comes last, after resources, quests, bonus and sound are
                // updated.
                DestroyFunction(hitInfo);
            }
            else
            {
                // Survived the hit: restart the shake from frame zero and play one of the three
                // sounds passed in.
                CellCreature_M cellCreatureM = hitInfo.collider.gameObject.GetComponent<CellCreature_M>();

                cellCreatureM.animationUpdateStart = true;
                cellCreatureM.shakeOrDestroy = true;
                cellCreatureM.numShakeAnim = 0;

                switch (Random.Range(0, 3))
                {
                    case 0:
                        audio1.Play();
                        break;

                    case 1:
                        audio2.Play();
                        break;

                    case 2:
                        audio3.Play();
                        break;
                }
            }
        }
        else
        {
            // Broken or unequipped tool: show the animation for the tool this cell needs and play
            // the broken-tool sound.
            controlUI.animationUpdateStartItem = true;
            controlUI.kirkaOrShovel = kirkaOrShovel; //согласен, что большая часть здесь не имеет смысла, НО, данная аргументация полезна, если ещё как-то использовать сие

            SoundSystem_Mine.mainBrokenToolSource.Play();
        }
    }
}
