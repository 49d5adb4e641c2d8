/*
 * Turns taps on the main map into building actions, and runs a fade-out that ends in a scene load.
 * Each frame Update calls TouchLogic. On a press, TouchLogic checks that the pointer lies inside
 * one of three screen bands, raycasts, and stores a building code in IDtouchBuild. On the release,
 * that code selects a branch that opens a window, finishes an upgrade, credits production to DATA
 * or toggles the mini menu, and the code is then cleared. While a description page is open, a
 * press acts at once instead, and a setting of exitFade makes Update fade two overlays in and load
 * the scene chosen by IDexit.
 */
using UnityEngine;

/// <summary>
/// Needs a Camera component on its own GameObject, because TouchLogic builds every ray with
/// GetComponent&lt;Camera&gt;(). The band test uses the separately assigned cam field, so the two
/// cameras should show the same view for the band test and the raycast to judge a tap alike.
/// </summary>
public class ChooseBuild : MonoBehaviour
{
    //0-none,1-kirpZavod,2-liteiniy,3-lesopilka,4-remeslennaya,5-uvelirnaya,6-monetniyDvor,7-kuznica,8-melnica,9-pekarnya,10-ferma,11-ribak,12-kazino.
    public static Build BuildChoose = 0;

    /// <summary>
    /// Supplies two parallel sets of objects for each building. One set holds the map pieces whose
    /// ObjCollider the press code compares against, such as lesopilka and liteyniy. The other holds
    /// the build_* objects whose LevelUp, pointForUI and reward arrays the release code reads, such
    /// as build_lesopilka and build_liteiniy. The names do not always match between the two sets.
    /// </summary>
    public SystemBuild systemBuild;
    /// <summary>
    /// Used only when the fade completes with IDexit 1, 2 or 3. In those cases SaveTime is called
    /// after the scene load has been requested.
    /// </summary>
    public TransitionLevel transitionLevel;
    /// <summary>
    /// Shows the reward popups. Every completion branch in this class calls VisibleIconCalculate
    /// first and then one of the CreateCollection methods. Each popup is anchored at the building's
    /// pointForUI transform.
    /// </summary>
    public CompleteResourceUpgrade completeResourceUpgrade;
    /// <summary>
    /// Provides three things. The description branch reads its current page from it. optionsUpPlane
    /// is refreshed after every resource credit. adsController has its banner hidden on the first
    /// frame of the fade.
    /// </summary>
    public Control controlScript;

    /// <summary>
    /// Owns the building windows. Each ordinary-building case sets currentBuild before calling any
    /// Show or Update method, and every completion branch sets it back to None. Its
    /// buildMiniMenu.openWindowMenu flag decides whether an idle tap opens the mini menu or hides
    /// it.
    /// </summary>
    public BuildUpgradeProduction buildUpgradeProduction;
    public Kazino kazinoOptions;
    /// <summary>
    /// The description branch writes a new page number to this object's stranica and then calls its
    /// CalcDiscription. The page the branch switches on is read from controlScript.discription, a
    /// separate reference.
    /// </summary>
    public Discription discription;

    /// <summary>
    /// Rebuilt from the mouse position on every press in game or description mode. Every raycast in
    /// the test chain that follows shares it.
    /// </summary>
    private Ray ray1;
    /// <summary>
    /// Filled again by each Physics.Raycast call. Only its collider is read: by reference in the
    /// press chain, and by GameObject name on description page 10.
    /// </summary>
    RaycastHit hitInfo1 = new RaycastHit();
    /// <summary>
    /// Fade progress from 0 to 1, used directly as the overlay alpha. Its starting value of 0 is
    /// how Update recognises the first frame of a fade and hides the banner exactly then.
    /// </summary>
    private float timerExit;
    /// <summary>
    /// Set to true only by the page-10 description tap, and nothing in this class clears it. Once a
    /// fade starts, Update keeps advancing it every frame.
    /// </summary>
    private bool exitFade = false;
    /// <summary>
    /// Tinted black with alpha timerExit while fading, so it goes from fully clear to opaque black
    /// over the fade.
    /// </summary>
    public SpriteRenderer vualeWindow;
    /// <summary>
    /// Tinted white, leaving its sprite colours as they are, with the same alpha as vualeWindow. It
    /// therefore becomes visible over the black layer at the same rate.
    /// </summary>
    public SpriteRenderer picLoading;
    /// <summary>
    /// Chooses the scene that Update loads once the fade is full. 1 loads Mine, 2 loads Forest and
    /// 3 loads Pole, each also writing CurrentSceneID and calling SaveTime. 4 loads Forest and 5
    /// loads Mine with no other effect. Any other value loads nothing, so the fade would stay on
    /// screen.
    /// </summary>
    private byte IDexit;

    //fixBugs
    public FontMainMap fontMainMap;

    /// <summary>
    /// Every member has an explicit value. Casting between int and Build therefore keeps the same
    /// meaning no matter how the members are ordered or whether new ones are inserted.
    /// </summary>
    public enum Build : int
    {
        /// <summary>
        /// none is 0. That is also the value the static BuildChoose gets from its initialiser,
        /// because C# converts the literal 0 implicitly to any enum type.
        /// </summary>
        none = 0, kirpZavod = 1, liteiniy = 2, lesopilka = 3, remeslennaya = 4, uvelirnaya = 5, monetniyDvor = 6, kuznica = 7, melnica = 8, pekarnya = 9, ferma = 10, ribak = 11, kazino = 12,

    }

    /// <summary>
    /// Colliders of the eight special buildings. The press chain compares the hit against them in
    /// declaration order and gives them codes 1 to 8, from magicTower as 1 to goldPole as 8.
    /// </summary>
    [Header("For Collider SuperBuild")]
    public Collider magicTower;
    /// <summary>
    /// Code 2. On release it opens showingSuperBuild.OpenWindow(2).
    /// </summary>
    public Collider fort;
    /// <summary>
    /// Code 3. On release it opens OpenWindow(3). Codes 1 to 3 keep the same number as their
    /// OpenWindow argument.
    /// </summary>
    public Collider dragonCave;
    /// <summary>
    /// Code 4. On release it goes to OpenWindowAdd(2), not to OpenWindow.
    /// </summary>
    public Collider stoneShield;
    /// <summary>
    /// Code 5. On release it goes to OpenWindowAdd(1), so codes 4 and 5 pass their OpenWindowAdd
    /// arguments in reverse order.
    /// </summary>
    public Collider bridge;
    /// <summary>
    /// Code 6. On release it opens OpenWindow(4). The OpenWindow arguments skip the two buildings
    /// handled by OpenWindowAdd.
    /// </summary>
    public Collider oldTavern;
    /// <summary>
    /// Code 7. On release it opens OpenWindow(5).
    /// </summary>
    public Collider karavan;
    /// <summary>
    /// Code 8, the last special code. On release it opens OpenWindow(6), the highest OpenWindow
    /// argument used here.
    /// </summary>
    public Collider goldPole;
    /// <summary>
    /// Receives the window request for codes 1 to 8. PanelNow is switched to ShowingBuildMode just
    /// before the request, which stops the press branch from raycasting while that window is shown.
    /// </summary>
    public ShowingSuperBuild showingSuperBuild;

    /// <summary>
    /// Upper y limit of the middle band. It applies when the tap's world x is at or past
    /// contourMessageX but still left of contourBonusX.
    /// </summary>
    public Transform contourUpY;

    /// <summary>
    /// x threshold between the left band and the middle band. A tap left of it is accepted only
    /// between contourDwY and contourMessageY.
    /// </summary>
    public Transform contourMessageX;
    /// <summary>
    /// Upper y limit of the leftmost band, which covers every x left of contourMessageX.
    /// </summary>
    public Transform contourMessageY;

    /// <summary>
    /// x threshold of the rightmost band. It is tested first, so the middle band is reachable only
    /// if this lies to the right of contourMessageX; otherwise every x at or past contourMessageX
    /// passes this first test.
    /// </summary>
    public Transform contourBonusX;
    /// <summary>
    /// Upper y limit of the rightmost band.
    /// </summary>
    public Transform contourBonusY;

    /// <summary>
    /// Lower y limit shared by all three bands. A tap below it never reaches the raycast, whatever
    /// its x.
    /// </summary>
    public Transform contourDwY;

    /// <summary>
    /// Converts the pointer to world coordinates for the band test only. The raycast uses the
    /// Camera component on this object instead.
    /// </summary>
    public Camera cam;

    /// <summary>
    /// Carries the hit from press to release: 1 to 8 for special buildings, 10 to 34 for ordinary
    /// ones, 0 for nothing. It is cleared after every release, so a press that hit nothing, or a
    /// release with no press before it, dispatches nothing.
    /// </summary>
    private byte IDtouchBuild;

    /// <summary>
    /// Polled once per frame by Update. Presses and releases are checked separately: the press
    /// branch records a code, and the release branch, normally on a later frame, acts on it. Both
    /// press branches also require that no swipe is in progress at the moment of the press.
    /// </summary>
    void TouchLogic()
    {
        //клик на здании
        if (Input.GetMouseButtonDown(0) && Control.PanelNow == Control.Window.GameMode && !SwipeControl.swipeScreen)
        {
            // Built from the Camera on this GameObject. The band test just below converts the same
            // mouse position through cam rather than through this camera.
            ray1 = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

            // Stays false unless the pointer falls inside one of the three bands. When it stays
            // false no raycast runs, and IDtouchBuild keeps the 0 left by the previous release.
            bool TouchButtom = false;

            //фиксим контур нажатия 
            if (cam.ScreenToWorldPoint(Input.mousePosition).x + 25f >= contourBonusX.position.x + 25f)
            {
                // Rightmost band: x at or past contourBonusX, and y from contourDwY up to
                // contourBonusY. Adding 25 to both sides of the x test gives the same result as
                // comparing the raw x values, apart from float rounding. For example, x 6 against
                // a threshold of 5 passes as 31 >= 30.
                if (cam.ScreenToWorldPoint(Input.mousePosition).y >= contourDwY.position.y && cam.ScreenToWorldPoint(Input.mousePosition).y <= contourBonusY.position.y)
                {
                    TouchButtom = true;
                }
            }
            else if (cam.ScreenToWorldPoint(Input.mousePosition).x + 25f >= contourMessageX.position.x + 25f)
            {
                // Middle band, reached only when x is left of contourBonusX. It needs x at or past
                // contourMessageX and y from contourDwY up to contourUpY. With thresholds of 2 and
                // 5, a tap at x 3 is judged here and one at x 1 falls to the next test.
                if (cam.ScreenToWorldPoint(Input.mousePosition).y >= contourDwY.position.y && cam.ScreenToWorldPoint(Input.mousePosition).y <= contourUpY.position.y)
                {
                    TouchButtom = true;
                }
            }
            else if (cam.ScreenToWorldPoint(Input.mousePosition).y >= contourDwY.position.y && cam.ScreenToWorldPoint(Input.mousePosition).y <= contourMessageY.position.y)
            {
                // Leftmost band: any x left of contourMessageX, with y from contourDwY up to
                // contourMessageY. The lower limit is the same in all three bands; only the upper
                // limit changes.
                TouchButtom = true;
            }
            ///////

            if (TouchButtom)
            {
                // Physics.Raycast reports the nearest collider along the ray. Each else-if
                // therefore repeats the same cast and changes only the collider it compares with,
                // and the first match fixes the code. If the nearest collider is none of those
                // listed, IDtouchBuild stays 0.
                if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == magicTower)
                {
                    // Code 1. The release switch maps it to showingSuperBuild.OpenWindow(1) after
                    // setting ShowingBuildMode.
                    IDtouchBuild = 1;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == fort)
                {
                    IDtouchBuild = 2;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == dragonCave)
                {
                    IDtouchBuild = 3;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == stoneShield)
                {
                    // Code 4 is the first of the two special buildings that the release switch
                    // sends to OpenWindowAdd rather than to OpenWindow.
                    IDtouchBuild = 4;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == bridge)
                {
                    IDtouchBuild = 5;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == oldTavern)
                {
                    IDtouchBuild = 6;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == karavan)
                {
                    IDtouchBuild = 7;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == goldPole)
                {
                    // Code 8 ends the special range. Ordinary buildings start at 10, and every
                    // code from 10 to 34 has its own case in the release switch.
                    IDtouchBuild = 8;
                }
                //-------------------------------------------
               
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.lesopilka.ObjCollider)
                {
                    // Ordinary buildings. The collider comes from systemBuild.<name>.ObjCollider,
                    // while the release case works on the matching systemBuild.build_<name> object
                    // and its DATA level. The sawmill is code 10.
                    IDtouchBuild = 10;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.kamenolomnya.ObjCollider)
                {
                    // Code 11. Its release case takes its level and state from
                    // DATA.build_kirpZavod and Build_kirpZavod, but its data object is
                    // build_kamenolomnya.
                    IDtouchBuild = 11;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.kuznica.ObjCollider)
                {
                    // Code 12. Its data object is spelled build_Kuznica, with a capital K, and its
                    // level is DATA.build_kuznica.
                    IDtouchBuild = 12;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.ribak.ObjCollider)
                {
                    // Code 13. When its production is collected, the amount is passed through
                    // build_lodka, the object of code 16.
                    IDtouchBuild = 13;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.geolog.ObjCollider)
                {
                    IDtouchBuild = 14;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.kladoiskatel.ObjCollider)
                {
                    IDtouchBuild = 15;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.lodka.ObjCollider)
                {
                    IDtouchBuild = 16;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.remeslennaya.ObjCollider)
                {
                    IDtouchBuild = 17;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.liteyniy.ObjCollider)
                {
                    // Code 18. The collider field is spelled liteyniy, while the data object is
                    // build_liteiniy and the level is DATA.build_liteiniy.
                    IDtouchBuild = 18;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.koster.ObjCollider)
                {
                    // Code 19. This is the only building whose collection credits up to three
                    // resources in one tap.
                    IDtouchBuild = 19;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.altar.ObjCollider)
                {
                    IDtouchBuild = 20;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.kazino.ObjCollider)
                {
                    IDtouchBuild = 21;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.observatoria.ObjCollider)
                {
                    IDtouchBuild = 22;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.most.ObjCollider)
                {
                    IDtouchBuild = 23;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.rinok.ObjCollider)
                {
                    IDtouchBuild = 24;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.kolodec.ObjCollider)
                {
                    IDtouchBuild = 25;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.pole.ObjCollider)
                {  
                    // Code 26. Its release case calls ComparisonHelper twice before anything else
                    // happens.
                    IDtouchBuild = 26;                    
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.house1.ObjCollider)
                {
                    // Codes 27 and 28 use the build_house1 and build_house2 data objects, but
                    // their levels are DATA.build_dom1 and DATA.build_dom2.
                    IDtouchBuild = 27;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.house2.ObjCollider)
                {   
                    IDtouchBuild = 28;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.melnica.ObjCollider)
                {   
                    IDtouchBuild = 29;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.pekarnya.ObjCollider)
                {
                    IDtouchBuild = 30;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.ferma.ObjCollider)
                {
                    IDtouchBuild = 31;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.uvelirnaja.ObjCollider)
                {
                    // Code 32. The collider field is spelled uvelirnaja, while the data object and
                    // BuildChoose member are uvelirnaya.
                    IDtouchBuild = 32;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.monetniyDvor.ObjCollider)
                {
                    IDtouchBuild = 33;
                }
                else if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.fontan.ObjCollider)
                {
                    // Code 34 is the highest code the press chain can produce, and it matches the
                    // last case of the release switch.
                    IDtouchBuild = 34;
                }
            }   
        }
        else if (Input.GetMouseButtonDown(0) && Control.PanelNow == Control.Window.Discription && !SwipeControl.swipeScreen)
        {
            // Description mode skips the band test and acts on the press itself. No code is
            // stored, so the matching release finds IDtouchBuild at 0 and runs no building case.
            ray1 = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

            //на каждой вкладке опесуем, что делает ползователь в зависимости от состояния постройки
            switch (controlScript.discription.stranica)
            {
                // Pages 17, 19, 21, 27, 30 and 34 all accept only a tap on the sawmill. A tap
                // anywhere else on those pages fails the if below and changes nothing.
                case 17:
                case 19:
                case 21:
                case 27:
                case 30:
                case 34:
                    // Mirrors release case 10 for the sawmill, but also moves the description to a
                    // new page on most outcomes. It never sets BuildUpgrProdMode.
                    if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider == systemBuild.lesopilka.ObjCollider)
                    {
                        //присваиваем зачения
                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.lesopilka;

                        //проверка на построено используем переменную "buildLesopilka"
                        if (DATA.build_lesopilka == 0)
                        {
                            // The sawmill has no prerequisite, so an unbuilt one goes straight to
                            // its upgrade flags. They are tested in the order idle, upgrading,
                            // finished, and exactly one branch runs.
                            if (!Build_lesopilka.startUpgrading && !Build_lesopilka.compliteUpgrading)
                            {
                                //показываем соответствующую вкладку
                                discription.stranica = 18;
                                // Page 18 follows a tap on an idle, unbuilt sawmill. Each branch
                                // here assigns stranica before calling CalcDiscription.
                                discription.CalcDiscription();

                                // PanelNow is not changed in this branch, so it stays at
                                // Discription while the build window is shown. The release path,
                                // by contrast, switches to BuildUpgrProdMode.
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_lesopilka.startUpgrading)
                            {
                                //показываем соответствующую вкладку
                                discription.stranica = 20;
                                // Page 20 while the first construction is running. The progress
                                // window and the sawmill sound follow, as on the release path.
                                discription.CalcDiscription();

                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildSawmill.Play();
                            }
                            else if (Build_lesopilka.compliteUpgrading)
                            {
                                //показываем соответствующую вкладку
                                discription.stranica = 23;
                                // Page 23 once the first construction has finished. The page
                                // changes before the level-up and the reward popup below.
                                discription.CalcDiscription();


                                //меняем уровень
                                systemBuild.build_lesopilka.LevelUp();
                                // After LevelUp and Reset, the static
                                // SystemBuild.calculateSystemBuild flag is raised just below. In
                                // this class only the completion of a first build raises that
                                // flag; completions on buildings that are already built do not.
                                Build_lesopilka.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Entered with DATA.build_lesopilka at 0, so the index
                                // DATA.build_lesopilka - 1 is valid only if LevelUp above has
                                // raised the stored level. At level 1 it reads expBuildingGet[0];
                                // with the level still 0 the index would be -1 and throw.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_lesopilka.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.lesopilka, systemBuild.build_lesopilka.expBuildingGet[DATA.build_lesopilka - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                            }
                        }
                        else
                        {
                            // Built sawmill on these pages. The two upgrade branches leave the
                            // page unchanged, while running production, finished production and
                            // opening the mini menu move it to 31, 35 and 28.
                            if (Build_lesopilka.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildSawmill.Play();
                            }
                            else if (Build_lesopilka.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_lesopilka.LevelUp();
                                Build_lesopilka.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // The id argument is the sawmill's BuildChoose value cast to byte,
                                // the same enum value stored in currentBuild when this branch
                                // started.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_lesopilka.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.lesopilka, systemBuild.build_lesopilka.expBuildingGet[DATA.build_lesopilka - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                // This completion leaves description mode by setting GameMode. The
                                // first-build completion that moves to page 23 leaves PanelNow
                                // unchanged.
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_lesopilka.startProduction)
                            {
                                //показываем соответствующую вкладку
                                discription.stranica = 31;
                                // Page 31 while the sawmill's production is running. The
                                // production window is then filled with the current progress.
                                discription.CalcDiscription();

                                //обновляем содержимое инфо окна
                                buildUpgradeProduction.ShowProdProcess();
                                buildUpgradeProduction.UpdateInfoWindowProdProcess();
                            }
                            else if (Build_lesopilka.compliteProduction)
                            {
                                //показываем соответствующую вкладку
                                discription.stranica = 35;
                                // Page 35 when finished production is collected. The collection
                                // itself follows the same order as on the release path.
                                discription.CalcDiscription();

                                // The amounts below are indexed by DATA.build_lesopilka minus 1. A
                                // level 2 sawmill reads resurseGet[1] for both the popup and the
                                // credit, and expMaterialGet[1] for the popup's experience.
                                Build_lesopilka.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 2 pairs with the resLumber credit below. The release
                                // path uses the same id for the sawmill.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_lesopilka.pointForUI.transform, 2, systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1], systemBuild.build_lesopilka.expMaterialGet[DATA.build_lesopilka - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;

                                //выдаем юзеру ресурсы
                                DATA.resLumber += systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1];
                                // Saved right after the credit, so the stored totals include this
                                // collection. optionsUpPlane is refreshed after the save.
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                // An idle built sawmill toggles the mini menu. If a mini menu is
                                // already open, this tap only hides it and the page stays the
                                // same. Otherwise the menu opens at the sawmill and the page moves
                                // to 28.
                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_lesopilka.pointForUI.transform);
                                    //показываем соответствующую вкладку
                                    discription.stranica = 28;
                                    discription.CalcDiscription();
                                }
                            }
                        }
                    }
                    break;

                // On page 10 (saved by the forest's tutorial exit) the only accepted tap is on the
                // object named "Mine". It starts the fade and loads a scene, and does not open a panel.
                case 10:

                    // The match is by GameObject name, so any collider on an object named "Mine"
                    // qualifies, not one particular collider reference.
                    if (Physics.Raycast(ray1, out hitInfo1) && hitInfo1.collider.name == "Mine")
                    {
                        //закрываем диалоговое окно мемниза
                        Control.PanelNow = Control.Window.None;
                        // Update checks exitFade right after TouchLogic returns, so the fade
                        // starts in the same frame as this tap. With PanelNow set to None above,
                        // neither press branch runs while the fade plays.
                        exitFade = true;
                        // IDexit 5 makes the finished fade load the Mine scene. Unlike IDexit 1,
                        // it writes no CurrentSceneID and calls no SaveTime.
                        IDexit = 5;

                        //sound
                        SoundSystem_Map.mainChoiceSource.Play();
                    }

                    break;
            }
        }

        ///Для клика во вне здания закрываем описание
        if (Input.GetMouseButtonUp(0))
        {
            // A release that ends a swipe or a two-finger gesture skips the dispatch. IDtouchBuild
            // is still cleared after this block, so the press is dropped rather than kept for a
            // later release.
            if (!SwipeControl.swipeScreen && !SwipeControl.touch2finger)
            {
                // Dispatches on the code stored at press time. A code without a case, such as 0,
                // leaves every state untouched and only gets cleared.
                switch (IDtouchBuild)
                {
                    case 1:             //MagicTower --> otGori
                        // Leaving GameMode stops the press branch from raycasting again until
                        // other code restores GameMode, because that branch requires GameMode.
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        showingSuperBuild.OpenWindow(1);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 2:             //Fort --> otGori
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        showingSuperBuild.OpenWindow(2);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 3:             //DragonCave --> otDereva
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        showingSuperBuild.OpenWindow(3);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 4:             //StoneShield --> otMosta
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        // Codes 4 and 5 reverse their argument: code 4 (stoneShield) passes 2 to
                        // OpenWindowAdd and code 5 (bridge) passes 1.
                        showingSuperBuild.OpenWindowAdd(2);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 5:             //Bridge --> otTrava
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        showingSuperBuild.OpenWindowAdd(1);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 6:             //OldTavern --> otSchaheti
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        // The OpenWindow arguments continue at 4, 5 and 6 for codes 6, 7 and 8,
                        // two behind the codes.
                        showingSuperBuild.OpenWindow(4);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 7:             //Karavan --> otMosta
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        showingSuperBuild.OpenWindow(5);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    case 8:             //GoldPole --> otGori
                        Control.PanelNow = Control.Window.ShowingBuildMode;
                        showingSuperBuild.OpenWindow(6);
                        SoundSystem_Map.mainChoiceSource.Play();
                        break;
                    // The sawmill is the only ordinary building here with no prerequisite and no
                    // level gate, and none of its branches consults a dragon burn stage.
                    case 10:             //Lesopilka --> otDereva --> lesopilka
                        //debug show message
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(5, -1);

                        // Every ordinary-building case sets currentBuild first, before any window
                        // call. Only a completion branch sets it back to None; progress, offer and
                        // mini-menu branches leave it set.
                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.lesopilka;
                        // BuildUpgrProdMode keeps further presses from raycasting, because the
                        // press branch needs GameMode. Completion branches return to GameMode
                        // themselves; the other branches leave the return to other code.
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildLesopilka"
                        if (DATA.build_lesopilka == 0)
                        {
                            // An unbuilt sawmill is judged by its upgrade flags alone. Idle shows
                            // the build offer, upgrading shows progress, and finished levels it up
                            // and pays the experience reward.
                            if (!Build_lesopilka.startUpgrading && !Build_lesopilka.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_lesopilka.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildSawmill.Play();
                            }
                            else if (Build_lesopilka.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_lesopilka.LevelUp();
                                // The level-up comes before the reward popup because the popup
                                // looks up its experience with the new level. Swapping the two
                                // would read the table with the old level.
                                Build_lesopilka.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // expBuildingGet is indexed with DATA.build_lesopilka - 1.
                                // Entering at level 0, the index becomes 0 only after LevelUp has
                                // raised the level; before that it would be -1.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_lesopilka.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.lesopilka, systemBuild.build_lesopilka.expBuildingGet[DATA.build_lesopilka - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;

                                // The sawmill plays its own sound on this completion. The other
                                // first-build completions in this switch play no sound.
                                SoundSystem_Map.mainBuildSawmill.Play();
                            }
                        }
                        else
                        {
                            // A built sawmill has no burn check. Its upgrading, production and
                            // idle states always open their normal windows.
                            if (Build_lesopilka.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                // A running upgrade of a built sawmill plays the construction
                                // sound, while a running first build plays the sawmill sound.
                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_lesopilka.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_lesopilka.LevelUp();
                                Build_lesopilka.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // SystemBuild.calculateSystemBuild is not raised here. In this
                                // class only the completion of a first build raises that flag.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_lesopilka.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.lesopilka, systemBuild.build_lesopilka.expBuildingGet[DATA.build_lesopilka - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_lesopilka.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                buildUpgradeProduction.ShowProdProcess();
                                buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                SoundSystem_Map.mainBuildSawmill.Play();
                            }
                            else if (Build_lesopilka.compliteProduction)
                            {
                                // Collecting finished production runs Reset, the popup, the panel
                                // close and then the credit. The amounts are indexed by
                                // DATA.build_lesopilka - 1, so a level 3 sawmill reads
                                // resurseGet[2] for both the popup and the credit.
                                Build_lesopilka.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 2 goes with resLumber. Across this switch the ids
                                // pair with credits as follows: 1 block, 2 lumber, 3 metal, 4
                                // gold, 5 clayware, 6 ring, 7 flour, 8 coins and 9 food.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_lesopilka.pointForUI.transform, 2, systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1], systemBuild.build_lesopilka.expMaterialGet[DATA.build_lesopilka - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                //выдаем юзеру ресурсы
                                DATA.resLumber += systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka - 1];
                                // SaveResources runs after the credit, so the saved totals include
                                // this collection. Then the top bar is refreshed and the collect
                                // sound plays.
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                // On an idle built sawmill the sound plays on every tap, whether
                                // the toggle below opens the mini menu or closes it.
                                SoundSystem_Map.mainBuildSawmill.Play();

                                // Every building in this class reads openWindowMenu from the same
                                // buildMiniMenu. A tap on any building while a menu is open
                                // therefore hides that menu rather than opening this building's.
                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_lesopilka.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // The quarry's display object is build_kamenolomnya, while its level and state
                    // come from DATA.build_kirpZavod and Build_kirpZavod.
                    case 11:             //Kamenolomnya --> otMosta --> kamenolomnya
                        //debug show message
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(6, 48);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.kamenolomnya;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildLesopilka"
                        if (DATA.build_kirpZavod == 0)
                        {
                            // The prerequisite is checked before the upgrade flags. While no
                            // sawmill exists (DATA.build_lesopilka is 0), the quarry shows the
                            // requirement message whatever its own state.
                            if (DATA.build_lesopilka == 0)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Both texts are empty for this requirement. The level-gated
                                // buildings further down pass names from fontMainMap instead.
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(string.Empty, string.Empty);

                                // IDneedBuild 1 is stored on the panel for this requirement
                                // message. The smithy's requirement stores 2.
                                buildUpgradeProduction.IDneedBuild = 1;

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_kirpZavod.startUpgrading && !Build_kirpZavod.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_kirpZavod.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                // A running first build of the quarry plays the quarry sound. Most
                                // other buildings play the construction sound in this branch.
                                SoundSystem_Map.mainBuildQuarry.Play();
                            }
                            else if (Build_kirpZavod.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kamenolomnya.LevelUp();
                                Build_kirpZavod.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // expBuildingGet is indexed with DATA.build_kirpZavod - 1. The
                                // index is valid here only after LevelUp has raised the level from
                                // 0.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kamenolomnya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kamenolomnya, systemBuild.build_kamenolomnya.expBuildingGet[DATA.build_kirpZavod - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            // Built quarry with an upgrade running: the dragon burn stage chooses
                            // the window. UnBurn shows the upgrade progress, Repearing shows
                            // repair progress, and every other stage offers to start a repair.
                            if (Build_kirpZavod.startUpgrading)
                            {
                                
                                if (DragonSystem.build_burn_kirpZavod == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if(DragonSystem.build_burn_kirpZavod == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildQuarry.Play();
                                }
                                else
                                {
                                    // Reached by any burn stage that is neither UnBurn nor
                                    // Repearing, so an unrecognised stage value also leads to the
                                    // repair offer.
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildQuarry.Play();
                                }
                                
                            }
                            else if (Build_kirpZavod.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kamenolomnya.LevelUp();
                                // Upgrade finished on a built quarry. Unlike the first build, this
                                // does not raise SystemBuild.calculateSystemBuild.
                                Build_kirpZavod.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kamenolomnya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kamenolomnya, systemBuild.build_kamenolomnya.expBuildingGet[DATA.build_kirpZavod - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_kirpZavod.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                buildUpgradeProduction.ShowProdProcess();
                                // Running production on the quarry opens the production window
                                // without looking at the burn stage, unlike its upgrade and idle
                                // branches.
                                buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                SoundSystem_Map.mainBuildQuarry.Play();
                            }
                            else if (Build_kirpZavod.compliteProduction)
                            {
                                // Collecting: a level 2 quarry reads resurseGet[1] and
                                // expMaterialGet[1] of build_kamenolomnya for both the popup and
                                // the block credit.
                                Build_kirpZavod.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 1 pairs with the resBlock credit below. The quarry
                                // is the only building here that uses id 1.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_kamenolomnya.pointForUI.transform, 1, systemBuild.build_kamenolomnya.resurseGet[DATA.build_kirpZavod - 1], systemBuild.build_kamenolomnya.expMaterialGet[DATA.build_kirpZavod - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;

                                //выдаем юзеру ресурсы
                                DATA.resBlock += systemBuild.build_kamenolomnya.resurseGet[DATA.build_kirpZavod - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                // Idle built quarry. An unburnt one plays its sound and toggles
                                // the normal mini menu. A burnt or repairing one toggles the burn
                                // mini menu without a sound.
                                if (DragonSystem.build_burn_kirpZavod == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildQuarry.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_kamenolomnya.pointForUI.transform);
                                    }    
                                }
                                else
                                {

                                    // Any stage other than UnBurn lands here, so both repair
                                    // stages use the burn mini menu.
                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_kamenolomnya.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The smithy requires a built quarry. This switch gives it no burn stages and
                    // no production branches.
                    case 12:             //Kuznica --> otMosta --> kuznica
                        //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(7, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.kuznica;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildKuznica"
                        if (DATA.build_kuznica == 0)
                        {
                            // While DATA.build_kirpZavod is 0 the quarry is missing. The
                            // requirement message then opens with empty texts and IDneedBuild 2,
                            // ahead of any flag check.
                            if (DATA.build_kirpZavod == 0)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(string.Empty, string.Empty);

                                buildUpgradeProduction.IDneedBuild = 2;

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_kuznica.startUpgrading && !Build_kuznica.compliteUpgrading)
                            {
                                // This build offer plays no sound, unlike the idle unbuilt branch
                                // of the other buildings.
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();
                            }
                            else if (Build_kuznica.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildKuznica.Play();
                            }
                            else if (Build_kuznica.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_Kuznica.LevelUp();
                                Build_kuznica.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // The index DATA.build_kuznica - 1 relies on LevelUp having raised
                                // the level from 0 before this line runs.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_Kuznica.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kuznica, systemBuild.build_Kuznica.expBuildingGet[DATA.build_kuznica - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            // Built smithy: only the two upgrade states are checked. Every other
                            // state, including any production flag, falls through to the mini
                            // menu.
                            if (Build_kuznica.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_kuznica.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_Kuznica.LevelUp();
                                Build_kuznica.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_Kuznica.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kuznica, systemBuild.build_Kuznica.expBuildingGet[DATA.build_kuznica - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                SoundSystem_Map.mainBuildKuznica.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_Kuznica.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // The fisherman is gated by a required level and is burnable. Its food reward
                    // passes through build_lodka before it is shown and credited.
                    case 13:             //Ribak --> otKamney --> ribak
                        //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(8, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.ribak;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildRibak"
                        if (DATA.build_ribak == 0)
                        {
                            // Called on every tap of an unbuilt fisherman, right before
                            // accessUpgrade and needLevel are read on the following lines.
                            systemBuild.build_ribak.CalculateNeedBuildLevel();
                            if (!systemBuild.build_ribak.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();


                                // Name text index 0. For codes 13 to 34 the index is the code
                                // minus 13, so the altar (20) reads forMenuChooseBuildingTXT[7]
                                // and the fountain (34) reads [21]. The second text is
                                // forSuperBuildTXT[19], a space, then needLevel.
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[0],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_ribak.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_ribak.startUpgrading && !Build_ribak.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_ribak.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_ribak.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_ribak.LevelUp();
                                Build_ribak.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // The index DATA.build_ribak - 1 is valid only once LevelUp has
                                // raised the level from 0.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_ribak.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.ribak, systemBuild.build_ribak.expBuildingGet[DATA.build_ribak - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            // Built fisherman: the upgrade, production and idle states all run the
                            // burn-stage check. Only the two completion branches ignore it.
                            if (Build_ribak.startUpgrading)
                            {
                                if (DragonSystem.build_burn_ribak == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_ribak == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }

                                
                            }
                            else if (Build_ribak.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_ribak.LevelUp();
                                Build_ribak.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_ribak.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.ribak, systemBuild.build_ribak.expBuildingGet[DATA.build_ribak - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_ribak.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_ribak == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    // Production is running and unburnt, so the production window
                                    // opens. The Repearing stage and every other stage below show
                                    // the repair windows instead, as in the upgrade branch.
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }
                                else if (DragonSystem.build_burn_ribak == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }
                               
                            }
                            else if (Build_ribak.compliteProduction)
                            {
                                // Collecting: the base amount resurseGet[DATA.build_ribak - 1]
                                // goes through build_lodka.CalculeteAddResourseForRibak, and its
                                // result is what the popup shows.
                                Build_ribak.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 9 pairs with the resFood credit. The bakery and the
                                // farm use the same id.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_ribak.pointForUI.transform, 9, systemBuild.build_lodka.CalculeteAddResourseForRibak(systemBuild.build_ribak.resurseGet[DATA.build_ribak - 1]), systemBuild.build_ribak.expMaterialGet[DATA.build_ribak - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                //выдаем юзеру ресурсы
                                DATA.resFood += systemBuild.build_lodka.CalculeteAddResourseForRibak(systemBuild.build_ribak.resurseGet[DATA.build_ribak - 1]);
                                // The credited food comes from a second
                                // CalculeteAddResourseForRibak call with the same base amount,
                                // separate from the popup's call. The popup and the credit agree
                                // only if that method returns the same value both times.
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_ribak == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildFisherman.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_ribak.pointForUI.transform);
                                    }
                                    
                                }
                                else
                                {
                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_ribak.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The geologist is level-gated and burnable. This switch gives it no
                    // production branches.
                    case 14:             //Geolog --> otGori --> geolog
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(10, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.geolog;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildGeolog"
                        if (DATA.build_geolog == 0)
                        {
                            systemBuild.build_geolog.CalculateNeedBuildLevel();
                            if (!systemBuild.build_geolog.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();


                                // Text index 1 (code 14 minus 13), followed by the required-level
                                // text built from forSuperBuildTXT[19] and needLevel.
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[1],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_geolog.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_geolog.startUpgrading && !Build_geolog.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_geolog.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_geolog.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_geolog.LevelUp();
                                Build_geolog.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // The index DATA.build_geolog - 1 again depends on LevelUp running
                                // first.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_geolog.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.geolog, systemBuild.build_geolog.expBuildingGet[DATA.build_geolog - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            // Built geologist: the burn stage is checked for a running upgrade and
                            // for the idle tap, but not for a finished upgrade.
                            if (Build_geolog.startUpgrading)
                            {
                                if (DragonSystem.build_burn_geolog == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_geolog == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildGeolog.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildGeolog.Play();
                                }
                            }
                            else if (Build_geolog.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_geolog.LevelUp();
                                Build_geolog.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_geolog.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.geolog, systemBuild.build_geolog.expBuildingGet[DATA.build_geolog - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // Every state that is neither upgrading nor finished-upgrading
                                // ends in this mini-menu toggle, including any production flag.
                                if (DragonSystem.build_burn_geolog == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildGeolog.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_geolog.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_geolog.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The treasure seeker has the same shape as the geologist: level-gated,
                    // burnable, and without production branches here.
                    case 15:             //Kladoiskatel --> otKamney --> kladoiskatel
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(9, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.kladoiskatel;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildKladoiskatel"
                        if (DATA.build_kladoiskatel == 0)
                        {
                            systemBuild.build_kladoiskatel.CalculateNeedBuildLevel();
                            if (!systemBuild.build_kladoiskatel.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();


                                // Text index 2 (code 15 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[2],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_kladoiskatel.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_kladoiskatel.startUpgrading && !Build_kladoiskatel.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_kladoiskatel.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_kladoiskatel.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kladoiskatel.LevelUp();
                                Build_kladoiskatel.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kladoiskatel.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kladoiskatel, systemBuild.build_kladoiskatel.expBuildingGet[DATA.build_kladoiskatel - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_kladoiskatel.startUpgrading)
                            {
                                if (DragonSystem.build_burn_kladoiskatel == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_kladoiskatel == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildTreasureHouse.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildTreasureHouse.Play();
                                }
                            }
                            else if (Build_kladoiskatel.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kladoiskatel.LevelUp();
                                Build_kladoiskatel.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Like every completion on an already-built building, this leaves
                                // SystemBuild.calculateSystemBuild alone and returns to GameMode.
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kladoiskatel.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kladoiskatel, systemBuild.build_kladoiskatel.expBuildingGet[DATA.build_kladoiskatel - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // Idle: an unburnt treasure seeker plays the treasure-house sound
                                // before toggling. A burnt or repairing one toggles the burn menu
                                // without a sound.
                                if (DragonSystem.build_burn_kladoiskatel == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildTreasureHouse.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_kladoiskatel.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_kladoiskatel.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The boat is level-gated and burnable, and no production is collected here.
                    // Its CalculeteAddResourseForRibak supplies the fisherman's food amount.
                    case 16:             //Lodka --> otMosta --> lodka
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(11, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.lodka;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено переменную "buildLodka"
                        if (DATA.build_lodka == 0)
                        {
                            systemBuild.build_lodka.CalculateNeedBuildLevel();
                            if (!systemBuild.build_lodka.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();


                                // Text index 3 (code 16 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[3],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_lodka.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_lodka.startUpgrading && !Build_lodka.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_lodka.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_lodka.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_lodka.LevelUp();
                                Build_lodka.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_lodka.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.lodka, systemBuild.build_lodka.expBuildingGet[DATA.build_lodka - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_lodka.startUpgrading)
                            {
                                if (DragonSystem.build_burn_lodka == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_lodka == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    // The boat's repair windows play the fisherman sound, the same
                                    // sound as code 13.
                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildFisherman.Play();
                                }
                                    

                            }
                            else if (Build_lodka.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_lodka.LevelUp();
                                Build_lodka.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_lodka.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.lodka, systemBuild.build_lodka.expBuildingGet[DATA.build_lodka - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                if (DragonSystem.build_burn_lodka == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildFisherman.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_lodka.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_lodka.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The workshop is level-gated and burnable, and its production is collected as
                    // clayware.
                    case 17:             //Remeslen --> otSchaheti --> remeslennaya
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(12, -1);

                        // The BuildChoose member is remeslennaya and the level is
                        // DATA.build_remeslennaya, while the data object is build_remeslenaya with
                        // one n.
                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.remeslennaya;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "buildLesopilka"
                        if (DATA.build_remeslennaya == 0)
                        {
                            systemBuild.build_remeslenaya.CalculateNeedBuildLevel();
                            if (!systemBuild.build_remeslenaya.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();


                                // Text index 4 (code 17 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[4],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_remeslenaya.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_remeslenaya.startUpgrading && !Build_remeslenaya.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_remeslenaya.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_remeslenaya.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_remeslenaya.LevelUp();
                                Build_remeslenaya.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_remeslenaya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.remeslennaya, systemBuild.build_remeslenaya.expBuildingGet[DATA.build_remeslennaya - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_remeslenaya.startUpgrading)
                            {
                                if (DragonSystem.build_burn_remeslennaya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_remeslennaya == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildHandCraft.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildHandCraft.Play();
                                }

                            }
                            else if (Build_remeslenaya.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_remeslenaya.LevelUp();
                                Build_remeslenaya.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_remeslenaya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.remeslennaya, systemBuild.build_remeslenaya.expBuildingGet[DATA.build_remeslennaya - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_remeslenaya.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_remeslennaya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    // Production running on an unburnt workshop opens the
                                    // production window. Burnt or repairing stages show repair
                                    // windows instead.
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                    SoundSystem_Map.mainBuildHandCraft.Play();
                                }
                                else if (DragonSystem.build_burn_remeslennaya == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildHandCraft.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildHandCraft.Play();
                                }
                            }
                            else if (Build_remeslenaya.compliteProduction)
                            {
                                Build_remeslenaya.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 5 pairs with the resClayware credit. A level 3
                                // workshop reads index 2 of resurseGet and expMaterialGet.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_remeslenaya.pointForUI.transform, 5, systemBuild.build_remeslenaya.resurseGet[DATA.build_remeslennaya - 1], systemBuild.build_remeslenaya.expMaterialGet[DATA.build_remeslennaya - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;

                                //выдаем юзеру ресурсы
                                DATA.resClayware += systemBuild.build_remeslenaya.resurseGet[DATA.build_remeslennaya - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_remeslennaya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildHandCraft.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_remeslenaya.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_remeslenaya.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The foundry is level-gated and burnable. It is the only building here whose
                    // collected production is either metal or gold.
                    case 18:             //Liteiniy --> otMosta --> liteiniy
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(13, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.liteiniy;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено переменную "build_liteiniy"
                        if (DATA.build_liteiniy == 0)
                        {
                            systemBuild.build_liteiniy.CalculateNeedBuildLevel();
                            if (!systemBuild.build_liteiniy.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();


                                // Text index 5 (code 18 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[5],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_liteiniy.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_liteiniy.startUpgrading && !Build_liteiniy.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_liteiniy.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_liteiniy.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_liteiniy.LevelUp();
                                Build_liteiniy.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_liteiniy.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.liteiniy, systemBuild.build_liteiniy.expBuildingGet[DATA.build_liteiniy - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_liteiniy.startUpgrading)
                            {
                                if (DragonSystem.build_burn_liteiniy == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_liteiniy == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildSmeltery.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildSmeltery.Play();
                                }
                            }
                            else if (Build_liteiniy.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_liteiniy.LevelUp();
                                Build_liteiniy.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_liteiniy.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.liteiniy, systemBuild.build_liteiniy.expBuildingGet[DATA.build_liteiniy - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_liteiniy.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_liteiniy == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                    SoundSystem_Map.mainBuildSmeltery.Play();
                                }
                                else if (DragonSystem.build_burn_liteiniy == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildSmeltery.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildSmeltery.Play();
                                }
                            }
                            else if (Build_liteiniy.compliteProduction)
                            {
                                // Collecting: the same resurseGet entry is used for metal and for
                                // gold. firstRes decides which resource, which icon id and which
                                // experience table apply.
                                Build_liteiniy.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // firstRes is read after Reset has run. When true: id 3, metal and
                                // expMaterialMetalGet. When false: id 4, gold and
                                // expMaterialGoldGet. A level 2 foundry reads index 1 in either
                                // case.
                                if (Build_liteiniy.firstRes)
                                {
                                    completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_liteiniy.pointForUI.transform, 3, systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1], systemBuild.build_liteiniy.expMaterialMetalGet[DATA.build_liteiniy - 1]);

                                    //выдаем юзеру ресурсы
                                    DATA.resMetal += systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1];
                                }
                                else
                                {
                                    completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_liteiniy.pointForUI.transform, 4, systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1], systemBuild.build_liteiniy.expMaterialGoldGet[DATA.build_liteiniy - 1]);

                                    //выдаем юзеру ресурсы
                                    DATA.resGold += systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy - 1];
                                }

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                
                                // Saved once after whichever of the two credits ran, then the top
                                // bar is refreshed.
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_liteiniy == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildSmeltery.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_liteiniy.pointForUI.transform);
                                    }

                                }
                                else
                                {
                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_liteiniy.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The bonfire is level-gated and has no burn stages here. Its production
                    // restarts itself on collection and pays up to three resources.
                    case 19:             //Koster --> otSherti --> koster
                        //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(14, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.koster;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено переменную "koster"
                        if (DATA.build_koster == 0)
                        {
                            systemBuild.build_koster.CalculateNeedBuildLevel();
                            if (!systemBuild.build_koster.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 6 (code 19 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[6],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_koster.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_koster.startUpgrading && !Build_koster.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_koster.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_koster.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_koster.LevelUp();
                                // The bonfire's Reset takes a bool. Upgrades pass false, and
                                // collection passes true, after which production restarts at once.
                                Build_koster.Reset(false);

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_koster.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.koster, systemBuild.build_koster.expBuildingGet[DATA.build_koster - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            // Built bonfire: running production does not open a progress window.
                            // It toggles the mini menu just as an idle bonfire does.
                            if (Build_koster.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_koster.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_koster.LevelUp();
                                Build_koster.Reset(false);

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_koster.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.koster, systemBuild.build_koster.expBuildingGet[DATA.build_koster - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_koster.startProduction)
                            {
                                SoundSystem_Map.mainBuildBonfire.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_koster.pointForUI.transform);
                                }
                            }
                            else if (Build_koster.compliteProduction)
                            {
                                // Collection passes true to Reset and sets startProduction
                                // straight away. The next tap on the bonfire therefore lands in
                                // the running-production branch above.
                                Build_koster.Reset(true);
                                Build_koster.startProduction = true;

                                completeResourceUpgrade.VisibleIconCalculate();
                                // Only this collection sets completeResourceUpgrade.anchor before
                                // it creates its popup.
                                completeResourceUpgrade.anchor = systemBuild.build_koster.pointForUI.transform;
                                // Each slot's resource enum is cast to byte as its icon id and
                                // paired with its amount, resGet1 to resGet3. Experience comes
                                // from expMaterialGet[DATA.build_koster - 1].
                                completeResourceUpgrade.CreateCollectionResKoster(systemBuild.build_koster.pointForUI.transform, (byte)systemBuild.build_koster.resourse1, (byte)systemBuild.build_koster.resourse2,
                                    (byte)systemBuild.build_koster.resourse3, systemBuild.build_koster.resGet1, systemBuild.build_koster.resGet2, systemBuild.build_koster.resGet3, systemBuild.build_koster.expMaterialGet[DATA.build_koster - 1]);

                                // The loop and the switch on i run the three slot blocks once
                                // each, in order 0, 1, 2, just as three consecutive blocks would.
                                for (byte i = 0; i < 3; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            // Slot 1 adds resGet1 to the DATA total named by
                                            // resourse1. A value not among these seven cases
                                            // credits nothing for this slot.
                                            switch (systemBuild.build_koster.resourse1)
                                            {
                                                case Build_koster.VariousResourse.Log:
                                                    DATA.resLog += systemBuild.build_koster.resGet1;
                                                    break;
                                                case Build_koster.VariousResourse.Lumber:
                                                    DATA.resLumber += systemBuild.build_koster.resGet1;
                                                    break;
                                                case Build_koster.VariousResourse.Stone:
                                                    DATA.resStone += systemBuild.build_koster.resGet1;
                                                    break;
                                                case Build_koster.VariousResourse.Block:
                                                    DATA.resBlock += systemBuild.build_koster.resGet1;
                                                    break;
                                                case Build_koster.VariousResourse.Coal:
                                                    DATA.resCoal += systemBuild.build_koster.resGet1;
                                                    break;
                                                case Build_koster.VariousResourse.MetalOre:
                                                    DATA.resMetalOre += systemBuild.build_koster.resGet1;
                                                    break;
                                                case Build_koster.VariousResourse.GoldOre:
                                                    DATA.resGoldOre += systemBuild.build_koster.resGet1;
                                                    break;
                                            }

                                            break;
                                        case 1:
                                            // Slot 2 uses the same mapping with resourse2 and
                                            // resGet2.
                                            switch (systemBuild.build_koster.resourse2)
                                            {
                                                case Build_koster.VariousResourse.Log:
                                                    DATA.resLog += systemBuild.build_koster.resGet2;
                                                    break;
                                                case Build_koster.VariousResourse.Lumber:
                                                    DATA.resLumber += systemBuild.build_koster.resGet2;
                                                    break;
                                                case Build_koster.VariousResourse.Stone:
                                                    DATA.resStone += systemBuild.build_koster.resGet2;
                                                    break;
                                                case Build_koster.VariousResourse.Block:
                                                    DATA.resBlock += systemBuild.build_koster.resGet2;
                                                    break;
                                                case Build_koster.VariousResourse.Coal:
                                                    DATA.resCoal += systemBuild.build_koster.resGet2;
                                                    break;
                                                case Build_koster.VariousResourse.MetalOre:
                                                    DATA.resMetalOre += systemBuild.build_koster.resGet2;
                                                    break;
                                                case Build_koster.VariousResourse.GoldOre:
                                                    DATA.resGoldOre += systemBuild.build_koster.resGet2;
                                                    break;
                                            }

                                            break;
                                        case 2:
                                            // Slot 3 uses the same mapping with resourse3 and
                                            // resGet3. If two slots name the same resource, both
                                            // amounts are added to that total.
                                            switch (systemBuild.build_koster.resourse3)
                                            {
                                                case Build_koster.VariousResourse.Log:
                                                    DATA.resLog += systemBuild.build_koster.resGet3;
                                                    break;
                                                case Build_koster.VariousResourse.Lumber:
                                                    DATA.resLumber += systemBuild.build_koster.resGet3;
                                                    break;
                                                case Build_koster.VariousResourse.Stone:
                                                    DATA.resStone += systemBuild.build_koster.resGet3;
                                                    break;
                                                case Build_koster.VariousResourse.Block:
                                                    DATA.resBlock += systemBuild.build_koster.resGet3;
                                                    break;
                                                case Build_koster.VariousResourse.Coal:
                                                    DATA.resCoal += systemBuild.build_koster.resGet3;
                                                    break;
                                                case Build_koster.VariousResourse.MetalOre:
                                                    DATA.resMetalOre += systemBuild.build_koster.resGet3;
                                                    break;
                                                case Build_koster.VariousResourse.GoldOre:
                                                    DATA.resGoldOre += systemBuild.build_koster.resGet3;
                                                    break;
                                            }

                                            break;
                                    }
                                }

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;



                                // All three slot credits are saved together after the loop, so a
                                // failure inside the loop would leave none of them saved.
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                SoundSystem_Map.mainBuildBonfire.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_koster.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // The altar is level-gated. This switch gives it no burn stages and no
                    // production branch.
                    case 20:             //Altar --> otSherty --> altar
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(15, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.altar;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено переменную "altar"
                        if (DATA.build_altar == 0)
                        {
                            systemBuild.build_altar.CalculateNeedBuildLevel();
                            if (!systemBuild.build_altar.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 7 (code 20 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[7],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_altar.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_altar.startUpgrading && !Build_altar.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_altar.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_altar.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_altar.LevelUp();
                                // The altar's Reset also takes a bool, and upgrades pass false, as
                                // with the bonfire and the fountain.
                                Build_altar.Reset(false);

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_altar.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.altar, systemBuild.build_altar.expBuildingGet[DATA.build_altar - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            // Built altar: apart from the two upgrade states, every tap toggles
                            // the mini menu with the altar sound.
                            if (Build_altar.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_altar.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_altar.LevelUp();
                                Build_altar.Reset(false);

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_altar.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.altar, systemBuild.build_altar.expBuildingGet[DATA.build_altar - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                SoundSystem_Map.mainBuildAltar.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_altar.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, without production branches in this
                    // switch.
                    case 21:             //Kazino --> otGori --> kazino
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(16, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.kazino;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_kazino"
                        if (DATA.build_kazino == 0)
                        {
                            systemBuild.build_kazino.CalculateNeedBuildLevel();
                            if (!systemBuild.build_kazino.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 8 (code 21 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[8],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_kazino.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_kazino.startUpgrading && !Build_kazino.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_kazino.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_kazino.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kazino.LevelUp();
                                Build_kazino.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kazino.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kazino, systemBuild.build_kazino.expBuildingGet[DATA.build_kazino - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_kazino.startUpgrading)
                            {
                                if (DragonSystem.build_burn_kazino == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_kazino == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    // Its repair windows play the KazinoRecruit sound, which the
                                    // code 24 case also uses.
                                    SoundSystem_Map.mainBuildKazinoRecruit.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildKazinoRecruit.Play();
                                }
                            }
                            else if (Build_kazino.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kazino.LevelUp();
                                Build_kazino.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kazino.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kazino, systemBuild.build_kazino.expBuildingGet[DATA.build_kazino - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                if (DragonSystem.build_burn_kazino == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildKazinoRecruit.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_kazino.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_kazino.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // The observatory is level-gated and burnable, with no production branches.
                    case 22:             //Observatoria --> otGori --> observatoria
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(17, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.observatory;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_observatory"
                        if (DATA.build_observatory == 0)
                        {
                            systemBuild.build_observatory.CalculateNeedBuildLevel();
                            if (!systemBuild.build_observatory.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 9 (code 22 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[9],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_observatory.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_observatory.startUpgrading && !Build_observatory.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_observatory.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_observatory.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_observatory.LevelUp();
                                Build_observatory.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_observatory.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.observatory, systemBuild.build_observatory.expBuildingGet[DATA.build_observatory - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_observatory.startUpgrading)
                            {
                                if (DragonSystem.build_burn_observatory == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_observatory == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildObservatory.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildObservatory.Play();
                                }
                            }
                            else if (Build_observatory.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_observatory.LevelUp();
                                Build_observatory.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_observatory.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.observatory, systemBuild.build_observatory.expBuildingGet[DATA.build_observatory - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // Idle: an unburnt observatory plays its sound before toggling.
                                // Any other burn stage toggles the burn mini menu without a sound.
                                if (DragonSystem.build_burn_observatory == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildObservatory.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_observatory.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_observatory.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated, with no burn stages and no production branches. It
                    // plays no sound for a running first build or for the idle mini menu.
                    case 23:             //Most --> otTrava --> most
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(18, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.most;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_most"
                        if (DATA.build_most == 0)
                        {
                            systemBuild.build_most.CalculateNeedBuildLevel();
                            if (!systemBuild.build_most.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 10 (code 23 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[10],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_most.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_most.startUpgrading && !Build_most.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_most.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
                            }
                            else if (Build_most.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_most.LevelUp();
                                Build_most.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_most.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.most, systemBuild.build_most.expBuildingGet[DATA.build_most - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_most.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_most.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_most.LevelUp();
                                Build_most.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_most.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.most, systemBuild.build_most.expBuildingGet[DATA.build_most - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // An idle built most toggles the mini menu without a sound.
                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_most.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, with no production branches.
                    case 24:             //Rinok --> otSchaheti --> rinok
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(19, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.rinok;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_rinok"
                        if (DATA.build_rinok == 0)
                        {
                            systemBuild.build_rinok.CalculateNeedBuildLevel();
                            if (!systemBuild.build_rinok.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 11 (code 24 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[11],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_rinok.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_rinok.startUpgrading && !Build_rinok.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_rinok.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_rinok.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_rinok.LevelUp();
                                Build_rinok.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_rinok.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.rinok, systemBuild.build_rinok.expBuildingGet[DATA.build_rinok - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_rinok.startUpgrading)
                            {
                                if (DragonSystem.build_burn_rinok == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_rinok == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildKazinoRecruit.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildKazinoRecruit.Play();
                                }
                            }
                            else if (Build_rinok.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_rinok.LevelUp();
                                Build_rinok.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_rinok.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.rinok, systemBuild.build_rinok.expBuildingGet[DATA.build_rinok - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // Idle: unburnt plays the KazinoRecruit sound before toggling.
                                // Burnt or repairing toggles the burn menu without a sound.
                                if (DragonSystem.build_burn_rinok == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildKazinoRecruit.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_rinok.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_rinok.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated, with no burn stages and no production branches.
                    // Idle taps play the well sound.
                    case 25:             //Kolodec --> otKamney --> kolodec
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(21, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.kolodec;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_kolodec"
                        if (DATA.build_kolodec == 0)
                        {
                            systemBuild.build_kolodec.CalculateNeedBuildLevel();
                            if (!systemBuild.build_kolodec.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 12 (code 25 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[12],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_kolodec.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_kolodec.startUpgrading && !Build_kolodec.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_kolodec.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_kolodec.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kolodec.LevelUp();
                                Build_kolodec.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kolodec.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kolodec, systemBuild.build_kolodec.expBuildingGet[DATA.build_kolodec - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_kolodec.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_kolodec.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_kolodec.LevelUp();
                                Build_kolodec.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_kolodec.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.kolodec, systemBuild.build_kolodec.expBuildingGet[DATA.build_kolodec - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                SoundSystem_Map.mainBuildWell.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_kolodec.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // This case is level-gated, with no burn stages or production here. It calls
                    // ComparisonHelper twice, first with 23 and then with 5, before setting
                    // currentBuild.
                    case 26:             //Pole --> otMirs --> pole
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(23, -1);
                        //tyt 2. ispolzuetsya tol'ko otobrajenya moega dopa v etom okne
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(5, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.pole;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_pole"
                        if (DATA.build_pole == 0)
                        {
                            systemBuild.build_pole.CalculateNeedBuildLevel();
                            if (!systemBuild.build_pole.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 13 (code 26 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[13],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_pole.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_pole.startUpgrading && !Build_pole.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_pole.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_pole.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_pole.LevelUp();
                                Build_pole.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_pole.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.pole, systemBuild.build_pole.expBuildingGet[DATA.build_pole - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            // Sits after the whole unbuilt if-chain, so the choice sound follows
                            // whichever branch ran, including the completion branch and branches
                            // that already started a sound.
                            SoundSystem_Map.mainChoiceSource.Play();
                        }
                        else
                        {
                            if (Build_pole.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_pole.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_pole.LevelUp();
                                Build_pole.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_pole.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.pole, systemBuild.build_pole.expBuildingGet[DATA.build_pole - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // An idle built pole toggles the mini menu without a sound.
                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_pole.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // The first house uses build_house1 for data, DATA.build_dom1 for its level
                    // and dom1 in BuildChoose. It is level-gated, with no burn stages or
                    // production.
                    case 27:             //House1 --> otSherti --> doma
                        //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(28, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.dom1;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_house1"
                        if (DATA.build_dom1 == 0)
                        {
                            systemBuild.build_house1.CalculateNeedBuildLevel();
                            if (!systemBuild.build_house1.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 14 (code 27 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[14],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_house1.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_house1.startUpgrading && !Build_house1.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_house1.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_house1.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_house1.LevelUp();
                                Build_house1.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_house1.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.dom1, systemBuild.build_house1.expBuildingGet[DATA.build_dom1 - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_house1.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_house1.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_house1.LevelUp();
                                Build_house1.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_house1.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.dom1, systemBuild.build_house1.expBuildingGet[DATA.build_dom1 - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                // An idle built first house plays the house sound on every tap
                                // before the toggle.
                                SoundSystem_Map.mainBuildHouse.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_house1.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // The second house mirrors the first with build_house2, DATA.build_dom2 and
                    // dom2. It also has a trailing choice sound in its unbuilt branch.
                    case 28:             //House2 --> otSherti --> doma
                        //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(29, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.dom2;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_house2"
                        if (DATA.build_dom2 == 0)
                        {
                            systemBuild.build_house2.CalculateNeedBuildLevel();
                            if (!systemBuild.build_house2.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 15 (code 28 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[15],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_house2.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_house2.startUpgrading && !Build_house2.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_house2.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_house2.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_house2.LevelUp();
                                Build_house2.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_house2.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.dom2, systemBuild.build_house2.expBuildingGet[DATA.build_dom2 - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            // Runs after any unbuilt branch, as in the pole case, so the choice
                            // sound follows every unbuilt tap on the second house.
                            SoundSystem_Map.mainChoiceSource.Play();
                        }
                        else
                        {
                            if (Build_house2.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_house2.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_house2.LevelUp();
                                Build_house2.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_house2.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.dom2, systemBuild.build_house2.expBuildingGet[DATA.build_dom2 - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else
                            {
                                SoundSystem_Map.mainBuildHouse.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_house2.pointForUI.transform);
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, and its production is collected as
                    // flour.
                    case 29:             //Melnica --> otDereva --> melnica
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(22, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.melnica;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_melnica"
                        if (DATA.build_melnica == 0)
                        {
                            systemBuild.build_melnica.CalculateNeedBuildLevel();
                            if (!systemBuild.build_melnica.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 16 (code 29 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[16],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_melnica.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_melnica.startUpgrading && !Build_melnica.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_melnica.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_melnica.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_melnica.LevelUp();
                                Build_melnica.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_melnica.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.melnica, systemBuild.build_melnica.expBuildingGet[DATA.build_melnica - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_melnica.startUpgrading)
                            {
                                if (DragonSystem.build_burn_melnica == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_melnica == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildMill.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildMill.Play();
                                }
                            }
                            else if (Build_melnica.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_melnica.LevelUp();
                                Build_melnica.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_melnica.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.melnica, systemBuild.build_melnica.expBuildingGet[DATA.build_melnica - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_melnica.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_melnica == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                    SoundSystem_Map.mainBuildMill.Play();
                                }
                                else if (DragonSystem.build_burn_melnica == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildMill.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildMill.Play();
                                }

                                
                            }
                            else if (Build_melnica.compliteProduction)
                            {
                                Build_melnica.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 7 pairs with the resFlour credit. A level 2 building
                                // here reads resurseGet[1].
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_melnica.pointForUI.transform, 7, systemBuild.build_melnica.resurseGet[DATA.build_melnica - 1], systemBuild.build_melnica.expMaterialGet[DATA.build_melnica - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;

                                //выдаем юзеру ресурсы
                                DATA.resFlour += systemBuild.build_melnica.resurseGet[DATA.build_melnica - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_melnica == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildMill.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_melnica.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_melnica.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, with food production. Its repair
                    // windows, its production window and its idle toggle play no sound.
                    case 30:             //Pekarnya --> otGoroda --> pekarnya
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(24, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.pekarnya;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_pekarnya"
                        if (DATA.build_pekarnya == 0)
                        {
                            systemBuild.build_pekarnya.CalculateNeedBuildLevel();
                            if (!systemBuild.build_pekarnya.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 17 (code 30 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[17],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_pekarnya.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_pekarnya.startUpgrading && !Build_pekarnya.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_pekarnya.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_pekarnya.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_pekarnya.LevelUp();
                                Build_pekarnya.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_pekarnya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.pekarnya, systemBuild.build_pekarnya.expBuildingGet[DATA.build_pekarnya - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_pekarnya.startUpgrading)
                            {
                                if (DragonSystem.build_burn_pekarnya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_pekarnya == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    // The repair windows of this building play no sound, unlike
                                    // those of the other burnable buildings.
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();
                                }
                            }
                            else if (Build_pekarnya.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_pekarnya.LevelUp();
                                Build_pekarnya.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_pekarnya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.pekarnya, systemBuild.build_pekarnya.expBuildingGet[DATA.build_pekarnya - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_pekarnya.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_pekarnya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();
                                }
                                else if (DragonSystem.build_burn_pekarnya == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();
                                }
                            }
                            else if (Build_pekarnya.compliteProduction)
                            {
                                Build_pekarnya.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 9 pairs with resFood, the same id the fisherman and
                                // the farm use.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_pekarnya.pointForUI.transform, 9, systemBuild.build_pekarnya.resurseGet[DATA.build_pekarnya - 1], systemBuild.build_pekarnya.expMaterialGet[DATA.build_pekarnya - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                //выдаем юзеру ресурсы
                                DATA.resFood += systemBuild.build_pekarnya.resurseGet[DATA.build_pekarnya - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_pekarnya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_pekarnya.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_pekarnya.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, and its production is collected as
                    // food.
                    case 31:             //Ferma --> otGorod --> ferma
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(25, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.ferma;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_ferma"
                        if (DATA.build_ferma == 0)
                        {
                            systemBuild.build_ferma.CalculateNeedBuildLevel();
                            if (!systemBuild.build_ferma.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 18 (code 31 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[18],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_ferma.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_ferma.startUpgrading && !Build_ferma.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_ferma.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_ferma.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_ferma.LevelUp();
                                Build_ferma.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_ferma.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.ferma, systemBuild.build_ferma.expBuildingGet[DATA.build_ferma - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_ferma.startUpgrading)
                            {
                                if (DragonSystem.build_burn_ferma == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_ferma == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildFarm.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildFarm.Play();
                                }
                            }
                            else if (Build_ferma.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_ferma.LevelUp();
                                Build_ferma.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_ferma.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.ferma, systemBuild.build_ferma.expBuildingGet[DATA.build_ferma - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_ferma.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_ferma == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                    SoundSystem_Map.mainBuildFarm.Play();
                                }
                                else if (DragonSystem.build_burn_ferma == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildFarm.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildFarm.Play();
                                }
                            }
                            else if (Build_ferma.compliteProduction)
                            {
                                Build_ferma.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Id 9 again, with resFood. A level 2 farm reads resurseGet[1] for
                                // both the popup and the credit.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_ferma.pointForUI.transform, 9, systemBuild.build_ferma.resurseGet[DATA.build_ferma - 1], systemBuild.build_ferma.expMaterialGet[DATA.build_ferma - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;

                                //выдаем юзеру ресурсы
                                DATA.resFood += systemBuild.build_ferma.resurseGet[DATA.build_ferma - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_ferma == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildFarm.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_ferma.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_ferma.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, and its production is collected as
                    // rings.
                    case 32:             //Uvelirnaja --> otGoroda --> uvelirnaya
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(26, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.uvelirnaya;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено переменную "build_uvelirnaya"
                        if (DATA.build_uvelirnaya == 0)
                        {
                            systemBuild.build_uvelirnaya.CalculateNeedBuildLevel();
                            if (!systemBuild.build_uvelirnaya.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 19 (code 32 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[19],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_uvelirnaya.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_uvelirnaya.startUpgrading && !Build_uvelirnaya.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_uvelirnaya.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_uvelirnaya.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_uvelirnaya.LevelUp();
                                Build_uvelirnaya.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_uvelirnaya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.uvelirnaya, systemBuild.build_uvelirnaya.expBuildingGet[DATA.build_uvelirnaya - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_uvelirnaya.startUpgrading)
                            {
                                if (DragonSystem.build_burn_uvelirnaya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_uvelirnaya == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildJaweller.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildJaweller.Play();
                                }
                            }
                            else if (Build_uvelirnaya.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_uvelirnaya.LevelUp();
                                Build_uvelirnaya.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_uvelirnaya.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.uvelirnaya, systemBuild.build_uvelirnaya.expBuildingGet[DATA.build_uvelirnaya - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_uvelirnaya.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_uvelirnaya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();

                                    SoundSystem_Map.mainBuildJaweller.Play();
                                }
                                else if (DragonSystem.build_burn_uvelirnaya == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();

                                    SoundSystem_Map.mainBuildJaweller.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();

                                    SoundSystem_Map.mainBuildJaweller.Play();
                                }
                                
                            }
                            else if (Build_uvelirnaya.compliteProduction)
                            {
                                Build_uvelirnaya.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 6 pairs with the resRing credit, and only this
                                // building uses it.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_uvelirnaya.pointForUI.transform, 6, systemBuild.build_uvelirnaya.resurseGet[DATA.build_uvelirnaya - 1], systemBuild.build_uvelirnaya.expMaterialGet[DATA.build_uvelirnaya - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                //выдаем юзеру ресурсы
                                DATA.resRing += systemBuild.build_uvelirnaya.resurseGet[DATA.build_uvelirnaya - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_uvelirnaya == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildJaweller.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_uvelirnaya.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_uvelirnaya.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated and burnable, and its production is collected as
                    // coins.
                    case 33:             //MonetniyDvor --> otGoroda --> monetniyDvor
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(27, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.monetniyDvor;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_monetniyDvor"
                        if (DATA.build_monetniyDvor == 0)
                        {
                            systemBuild.build_monetniyDvor.CalculateNeedBuildLevel();
                            if (!systemBuild.build_monetniyDvor.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 20 (code 33 minus 13).
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[20],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_monetniyDvor.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_monetniyDvor.startUpgrading && !Build_monetniyDvor.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_monetniyDvor.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_monetniyDvor.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_monetniyDvor.LevelUp();
                                Build_monetniyDvor.Reset();

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_monetniyDvor.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.monetniyDvor, systemBuild.build_monetniyDvor.expBuildingGet[DATA.build_monetniyDvor - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_monetniyDvor.startUpgrading)
                            {
                                if (DragonSystem.build_burn_monetniyDvor == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowBuildProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                    SoundSystem_Map.mainBuildConstruction.Play();
                                }
                                else if (DragonSystem.build_burn_monetniyDvor == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();
                                    SoundSystem_Map.mainBuildMonetniy.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();
                                    SoundSystem_Map.mainBuildMonetniy.Play();
                                }
                            }
                            else if (Build_monetniyDvor.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_monetniyDvor.LevelUp();
                                Build_monetniyDvor.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_monetniyDvor.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.monetniyDvor, systemBuild.build_monetniyDvor.expBuildingGet[DATA.build_monetniyDvor - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_monetniyDvor.startProduction)
                            {
                                //обновляем содержимое инфо окна
                                if (DragonSystem.build_burn_monetniyDvor == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    buildUpgradeProduction.ShowProdProcess();
                                    buildUpgradeProduction.UpdateInfoWindowProdProcess();
                                    SoundSystem_Map.mainBuildMonetniy.Play();
                                }
                                else if (DragonSystem.build_burn_monetniyDvor == (byte)DragonSystem.Stage_Burn.Repearing)
                                {
                                    buildUpgradeProduction.ShowBuildRepearProgress();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearProgress();
                                    SoundSystem_Map.mainBuildMonetniy.Play();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildRepearStart();
                                    buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();
                                    SoundSystem_Map.mainBuildMonetniy.Play();
                                }
                                
                            }
                            else if (Build_monetniyDvor.compliteProduction)
                            {
                                Build_monetniyDvor.Reset();

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // Resource id 8 pairs with resCoins, the same id the fountain
                                // uses.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_monetniyDvor.pointForUI.transform, 8, systemBuild.build_monetniyDvor.resurseGet[DATA.build_monetniyDvor - 1], systemBuild.build_monetniyDvor.expMaterialGet[DATA.build_monetniyDvor - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                //выдаем юзеру ресурсы
                                DATA.resCoins += systemBuild.build_monetniyDvor.resurseGet[DATA.build_monetniyDvor - 1];
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                if (DragonSystem.build_burn_monetniyDvor == (byte)DragonSystem.Stage_Burn.UnBurn)
                                {
                                    SoundSystem_Map.mainBuildMonetniy.Play();

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_monetniyDvor.pointForUI.transform);
                                    }
                                }
                                else
                                {

                                    if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                    {
                                        buildUpgradeProduction.HideBuildMiniMenu();
                                    }
                                    else
                                    {
                                        buildUpgradeProduction.ShowBuildMiniMenuBurn(systemBuild.build_monetniyDvor.pointForUI.transform);
                                    }
                                }
                            }
                        }
                        break;
                    // This case is level-gated with no burn stages. Like the bonfire, its
                    // production restarts itself on collection.
                    case 34:             //Fontan --> otGori --> fontan
                                         //debug
                        buildUpgradeProduction.questionsMenu.ComparisonHelper(20, -1);

                        buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.fontan;
                        Control.PanelNow = Control.Window.BuildUpgrProdMode;
                        //проверка на построено используем переменную "build_fontan"
                        if (DATA.build_fontan == 0)
                        {
                            systemBuild.build_fontan.CalculateNeedBuildLevel();
                            if (!systemBuild.build_fontan.accessUpgrade)
                            {
                                buildUpgradeProduction.ShowBuildMessage();

                                // Text index 21 (code 34 minus 13), the highest index read here.
                                buildUpgradeProduction.UpdateInfoWindowsBuildNeed(fontMainMap.forMenuChooseBuildingTXT[21],fontMainMap.forSuperBuildTXT[19] + " " + systemBuild.build_fontan.needLevel);

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (!Build_fontan.startUpgrading && !Build_fontan.compliteUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildUpgrade();

                                //обновляем инфу в инфо окне
                                buildUpgradeProduction.UpdateInfoWindowBuildStart();

                                SoundSystem_Map.mainChoiceSource.Play();
                            }
                            else if (Build_fontan.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_fontan.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_fontan.LevelUp();
                                // Upgrades pass false to Reset, as with the bonfire and the altar.
                                Build_fontan.Reset(false);

                                //teh
                                SystemBuild.calculateSystemBuild = true;

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_fontan.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.fontan, systemBuild.build_fontan.expBuildingGet[DATA.build_fontan - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                        }
                        else
                        {
                            if (Build_fontan.startUpgrading)
                            {
                                buildUpgradeProduction.ShowBuildProgress();
                                buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();

                                SoundSystem_Map.mainBuildConstruction.Play();
                            }
                            else if (Build_fontan.compliteUpgrading)
                            {
                                //меняем уровень
                                systemBuild.build_fontan.LevelUp();
                                Build_fontan.Reset(false);

                                //вызываем на пару секунд иконку завершения апгрейда/продакшена
                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                completeResourceUpgrade.CreateCollectionUpgrAndEXP(systemBuild.build_fontan.pointForUI.transform, (byte)BuildUpgradeProduction.BuildChoose.fontan, systemBuild.build_fontan.expBuildingGet[DATA.build_fontan - 1]);

                                //закрываем окно
                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                Control.PanelNow = Control.Window.GameMode;
                            }
                            else if (Build_fontan.startProduction)
                            {
                                // Running production toggles the mini menu with the fountain sound
                                // instead of showing a progress window.
                                SoundSystem_Map.mainBuildFountain.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_fontan.pointForUI.transform);
                                }
                            }
                            else if (Build_fontan.compliteProduction)
                            {
                                // Reset(true) followed by startProduction = true restarts
                                // production at once, so the next tap lands in the
                                // running-production branch above.
                                Build_fontan.Reset(true);
                                Build_fontan.startProduction = true;

                                completeResourceUpgrade.VisibleIconCalculate();//обновляем
                                // The coin amount is the single value resGet, not an entry from a
                                // per-level array. Experience still comes from
                                // expMaterialGet[DATA.build_fontan - 1], and id 8 pairs with
                                // resCoins.
                                completeResourceUpgrade.CreateCollectionResAndEXP(systemBuild.build_fontan.pointForUI.transform, 8, systemBuild.build_fontan.resGet, systemBuild.build_fontan.expMaterialGet[DATA.build_fontan - 1]);

                                buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
                                //возвращаемся к игре
                                Control.PanelNow = Control.Window.GameMode;


                                //выдаем юзеру ресурсы
                                DATA.resCoins += systemBuild.build_fontan.resGet;
                                DATA.SaveResources();
                                controlScript.optionsUpPlane.UpdateResourse();
                                SoundSystem_Map.mainCollectRes.Play();
                            }
                            else
                            {
                                SoundSystem_Map.mainBuildFountain.Play();

                                if (buildUpgradeProduction.buildMiniMenu.openWindowMenu)
                                {
                                    buildUpgradeProduction.HideBuildMiniMenu();
                                }
                                else
                                {
                                    buildUpgradeProduction.ShowBuildMiniMenu(systemBuild.build_fontan.pointForUI.transform);
                                }
                            }
                        }
                        break;
                }
            }
            ///сброс
            IDtouchBuild = 0;
        }
    }

    /// <summary>
    /// Unity calls this once per frame. Input is handled first, so a tap that sets exitFade starts
    /// the fade within the same call.
    /// </summary>
    void Update()
    {
        TouchLogic();

        if (exitFade)
        {
            // timerExit is 0 only before the first increment, so the banner is hidden once per
            // fade. If Time.deltaTime were 0, as under a time scale of 0, it would stay 0 and this
            // call would repeat every frame.
            if (timerExit == 0)
            {
                controlScript.adsController.HideBannerAds();
            }

            // Adding 3.5 per second fills the fade in about 0.29 s. At 60 fps each frame adds
            // about 0.058, so the 18th frame passes 1.
            timerExit += Time.deltaTime * 3.5f;

            // The overshoot is clipped, so alpha never exceeds 1, and the >= 1 test below passes
            // on that same frame.
            if (timerExit > 1f)
            {
                timerExit = 1f;
            }

            // Both layers take timerExit as their alpha: black for vualeWindow and white for
            // picLoading.
            vualeWindow.color = new Color(0, 0, 0, timerExit);
            picLoading.color = new Color(1, 1, 1, timerExit);

            // The scene load is requested only once both layers are fully opaque, so the switch
            // happens behind a covered screen.
            if (timerExit >= 1f)
            {
                switch (IDexit)
                {
                    // Cases 1 to 3 request the load first, then store 0 under CurrentSceneID and
                    // call SaveTime. Those statements still run, since they follow in the same
                    // case before Update returns.
                    case 1:
                        Application.LoadLevel("Mine");
                        PlayerPrefs.SetInt("CurrentSceneID", 0);
                        transitionLevel.SaveTime();
                        break;
                    case 2:
                        Application.LoadLevel("Forest");
                        PlayerPrefs.SetInt("CurrentSceneID", 0);
                        transitionLevel.SaveTime();
                        break;
                    case 3:
                        Application.LoadLevel("Pole");
                        PlayerPrefs.SetInt("CurrentSceneID", 0);
                        transitionLevel.SaveTime();
                        break;
                    // Cases 4 and 5 only load a scene, with no CurrentSceneID write and no
                    // SaveTime call. The page-10 tap sets 5.
                    case 4:
                        Application.LoadLevel("Forest");
                        break;
                    case 5:
                        Application.LoadLevel("Mine");
                        break;
                }
            }
        }
    }
}
