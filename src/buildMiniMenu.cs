/*
 * Shows a small floating menu next to a building in the game world and keeps it pinned over that
 * building while the camera moves. ShowMiniMenu and ShowMiniMenuBurn take a building id, switch on
 * one of three panels and the child sprites that id needs, and store the building's transform in
 * anchor. Update then calls UpdatePos on each active panel every frame, mapping the anchor from
 * the game camera's screen space into the UI camera's world space. CloseMiniMenu hides every panel
 * and child, resets the upgrade sprites and clears upgradeNextLevel and openWindowMenu; Start
 * calls it so all widgets begin hidden. The show methods never hide a panel that is already open,
 * so CloseMiniMenu is expected between two shows.
 */
using UnityEngine;
using UnityEngine.UI;




/// <summary>
/// Each SpriteRenderer, TextMesh and GameObject field is assigned in the inspector and used without
/// null checks, so every one of them must be set before Start runs CloseMiniMenu.
/// </summary>
public class BuildMiniMenu : MonoBehaviour
{
 /// <summary>
 /// Root of the repair panel: only ShowMiniMenuBurn activates it, and Update repositions it while
 /// activeSelf is true.
 /// </summary>
 public GameObject plane1item;
 /// <summary>
 /// Root of the panel that every id handled by ShowMiniMenu uses except id 9; it carries one
 /// picture slot and the upgrade widgets.
 /// </summary>
 public GameObject plane2item;
 /// <summary>
 /// Root of the panel that only id 9 in ShowMiniMenu uses, with two resource slots instead of one.
 /// </summary>
 public GameObject plane3item;
 /// <summary>
 /// Switched on by both show methods and off by CloseMiniMenu; this class does nothing else with
 /// it.
 /// </summary>
 public GameObject closeCollider;
 /// <summary>
 /// Building transform the open panel follows; UpdatePos reads anchor.position, so a panel may only
 /// be active in Update after a show method has assigned this. CloseMiniMenu does not clear it.
 /// </summary>
 Transform anchor;

 /// <summary>
 /// Activated together with plane1item and plane1itemRepear for every id that ShowMiniMenuBurn
 /// handles.
 /// </summary>
 public SpriteRenderer plane1Anchor;

 //МЕНЮ ПЕРВОГО УРОВНЯ, ОТЖАТЬ ДЛЯ МИНА ПОДЪЕМЩИК
 public SpriteRenderer plane1itemRepear;



 /// <summary>
 /// Activated with plane2item in every plane2 case of ShowMiniMenu.
 /// </summary>
 public SpriteRenderer plane2Anchor;

 /// <summary>
 /// Each plane2 case fills exactly one of these two slots: plane2itemInfo with a building picture
 /// or info, or plane2itemRes with a resource sprite.
 /// </summary>
 public SpriteRenderer plane2itemInfo;
 public SpriteRenderer plane2itemRes;
 /// <summary>
 /// Shown when the upgrade is allowed or the building is at max level; in the max case its sprite
 /// is replaced by upgradePicMax until CloseMiniMenu restores upgradePic.
 /// </summary>
 public SpriteRenderer plane2itemUpgrade; 
 /// <summary>
 /// Shown only when both upgrade flags are false, together with plane2itemUpNotText carrying the
 /// caller's txt.
 /// </summary>
 public SpriteRenderer plane2itemUpgradeNot;
 /// <summary>
 /// Receives txt in that case only; CloseMiniMenu leaves the text as it was, and the next show that
 /// needs it overwrites it.
 /// </summary>
 public TextMesh plane2itemUpNotText;

 //МЕНЮ ТРЕТЬЕГО УРОВНЯ


 public SpriteRenderer plane3Anchor;

 /// <summary>
 /// CloseMiniMenu hides this, and neither show method turns it on.
 /// </summary>
 public SpriteRenderer plane3itemInfo;
 /// <summary>
 /// Both slots are filled for id 9 (metal in the first, gold in the second).
 /// </summary>
 public SpriteRenderer plane3itemRes1;
 public SpriteRenderer plane3itemRes2;

 /// <summary>
 /// Same three-way upgrade rule as the plane2 widgets, applied to the plane3 panel for id 9.
 /// </summary>
 public SpriteRenderer plane3itemUpgrade; 
 public SpriteRenderer plane3itemUpgradeNot;
 public TextMesh plane3itemUpNotText;


 /// <summary>
 /// upgradePic is the default upgrade button image that CloseMiniMenu restores; upgradePicMax
 /// replaces it when accessUpgradeMaxLevel wins.
 /// </summary>
 public Sprite upgradePic;
 public Sprite upgradePicMax;
 /// <summary>
 /// Resource images placed in the Res slots by the id switch, for example stone for id 2 and food
 /// for ids 4, 20 and 21.
 /// </summary>
 public Sprite stone;
 public Sprite metal;
 public Sprite gold;
 public Sprite doski;
 public Sprite posuda;
 public Sprite ring;
 public Sprite coin;
 public Sprite muka;
 public Sprite food;
 /// <summary>
 /// Generic picture used in the Info slot for every id that has no dedicated building sprite (ids
 /// 6, 7, 11, 13, 14, 17, 24, 25, 26).
 /// </summary>
 public Sprite info;

 /// <summary>
 /// Building pictures placed in plane2itemInfo by the switch: kuznica for id 3, klad for 5, koster
 /// for 10, kazino for 12, rinok for 15, fontan for 16.
 /// </summary>
 public Sprite kuznica;
 public Sprite kazino;
 public Sprite rinok;
 public Sprite koster;
 public Sprite fontan;
 public Sprite klad;
     


 /// <summary>
 /// Set true only when ShowMiniMenu takes the accessUpgrade branch, and reset to false only by
 /// CloseMiniMenu; public but hidden from the inspector so it is driven only by code.
 /// </summary>
 [HideInInspector]
 public bool upgradeNextLevel;
 /// <summary>
 /// True from any show call until CloseMiniMenu, even when the id matched no case and no panel
 /// appeared.
 /// </summary>
 [HideInInspector]
 public bool openWindowMenu;

 /// <summary>
 /// camUI renders the menu and camGame renders the buildings; UpdatePos needs both because the
 /// anchor lives in the game view and the panel in the UI view.
 /// </summary>
 public Camera camUI;
 public Camera camGame;

 /// <summary>
 /// Scratch value for UpdatePos, recomputed on every call, so nothing carries over between frames
 /// or panels.
 /// </summary>
 Vector2 posMin;

    /// <summary>
    /// Calling CloseMiniMenu here makes the start state independent of how the widgets were left in
    /// the scene, and puts upgradePic on both upgrade buttons.
    /// </summary>
    void Start()
    {
        CloseMiniMenu();
       
       
    }
    // Update is called once per frame
   
    void Update()
    {

        
        
        
        // The three panels are checked independently, so if a second show call opened another
        // panel without a close in between, both follow the same anchor.
        if (plane1item.activeSelf)
        {

            // Repositioning every frame keeps the panel glued to the building while the game
            // camera pans or zooms.
            UpdatePos(plane1item);
            //Если фиксировать точно в центре экрана то не нужно высчитывать 
            //такие значения как угол и т.д
           
        }
        // plane2 is the panel most ids open; it follows the same anchor as the others because only
        // one anchor is stored.
        if (plane2item.activeSelf)
        {

            UpdatePos(plane2item);
            
        }
        // Only id 9 reaches this branch through ShowMiniMenu.
        if (plane3item.activeSelf) {

            UpdatePos(plane3item);
        }

    }

    
    
    /// <summary>
    /// Places go over the anchor by converting the anchor's screen position into a fraction of the
    /// screen and scaling that fraction to the UI camera's visible area. Example with a 1920x1080
    /// screen and a UI view 17.78 by 10 units: an anchor at screen (960, 540) gives fractions 0.5
    /// and 0.5, so objPos is (0.5*17.78-8.89, 0.5*10-5) = (0, 0), and the panel lands at (0, 0.65,
    /// 2).
    /// </summary>
    public void UpdatePos(GameObject go) {

        // Screen point (0,0) is the bottom-left corner, so posMin becomes the UI camera's
        // bottom-left corner in world units.
        posMin = camUI.ScreenToWorldPoint(new Vector3(0, 0, 0));

        // Subtracting the camera's x turns that corner into an offset from the camera, e.g. camera
        // at x 3 and corner at -5.89 gives -8.89; y is used as it is returned.
        posMin.x = posMin.x - camUI.transform.position.x;

        // Screen coordinates of the building as seen by the game camera, in pixels; its z is not
        // used below.
        Vector3 anchorPos = camGame.WorldToScreenPoint(anchor.position);

        // Twice the corner offset is the full visible width and height when the UI camera is
        // centred on its view, e.g. |-8.89*2| = 17.78.
        float partGabX = Mathf.Abs(posMin.x * 2);
        float partGabY = Mathf.Abs(posMin.y * 2);
      
        // Dividing by the screen size gives 0..1 while the building is on screen; values outside
        // that range put the panel past the UI view's edge.
        float savedGameObjPosX = (anchorPos.x / Screen.width);
        float savedGameObjPosY = (anchorPos.y / Screen.height);

        Vector2 objPos;

        // Fraction times full size plus the corner offset maps 0 to the left or bottom edge and 1
        // to the right or top edge.
        objPos.x = savedGameObjPosX * partGabX + posMin.x;
        objPos.y = savedGameObjPosY * partGabY + posMin.y;
       
        // Written as localPosition, so the result is taken in the panel's parent space; 0.65
        // raises the panel above the building and z is fixed at 2.
        go.transform.localPosition = new Vector3(objPos.x, objPos.y + 0.65f, 2);
    }

    //idBuild - id меню - определяет дополнительные параметры меню
    // см. шпоргалку, порядковый номер в строке прототип #37
    

    public void ShowMiniMenu(byte idBuild, bool accessUpgradeMaxLevel, bool accessUpgrade, string txt, Transform _anchor)
    {
        // Set before the switch, so it is true even for ids that show nothing.
        openWindowMenu = true;
        
        closeCollider.SetActive(true);
        switch (idBuild){
            //Лесопилка
            case 1:
                 // Every plane2 case follows the same steps: open the panel and its anchor sprite,
                 // fill one picture slot, pick the upgrade widget, then set a starting position.
                 plane2item.gameObject.SetActive(true);
                 plane2Anchor.gameObject.SetActive(true);
                 plane2itemRes.gameObject.SetActive(true);
                   // Sets the sprite through the SpriteRenderer found on the same GameObject as
                   // plane2itemRes.
                   plane2itemRes.GetComponent<SpriteRenderer>().sprite = doski;
                     // When both flags are true this branch wins, so the button keeps upgradePic
                     // and upgradeNextLevel becomes true.
                     if (accessUpgrade == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                     }
                     else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                     }
                     else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                     }
                    // Starting position only: while the panel is active, the next Update replaces
                    // it through UpdatePos.
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
              break; 
            //Шахта
            case 2:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Same layout as id 1, with stone as the resource.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = stone;
                    if (accessUpgrade == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }

                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //КУЗНИЦА
            case 3:
                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    // First id that uses the Info slot instead of the Res slot; plane2itemRes
                    // stays hidden.
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = kuznica;
                    if (accessUpgrade == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                
                break;
                //Ферма
            case 4:
                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Ids 4, 20 and 21 produce the same menu: Res slot with food.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = food;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                    break;

            //Мельница
            case 5:
                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Uses the Info slot with klad rather than a resource sprite.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = klad;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);


                    break;
            //Цех для обработки
            case 6:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Ids that fall back to the generic info picture differ from each other only
                    // by id; the resulting menu is the same.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Цех для производства бумаги
            case 7:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                 
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Цех для посуды
            case 8:

                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Res slot with posuda; otherwise identical to the other Res cases.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = posuda;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //ЗОЛОТОЙ РУДНИК
            case 9:
                    // Id 9 is the only case that opens plane3, so its upgrade result goes to the
                    // plane3 widgets and plane3itemUpNotText while the plane2 widgets stay hidden.
                    plane3item.gameObject.SetActive(true);
                    plane3Anchor.gameObject.SetActive(true);
                    plane3itemRes1.gameObject.SetActive(true);
                    // Two resource slots are filled here, metal then gold, where plane2 ids fill
                    // one.
                    plane3itemRes1.GetComponent<SpriteRenderer>().sprite = metal;
                    plane3itemRes2.gameObject.SetActive(true);
                    plane3itemRes2.GetComponent<SpriteRenderer>().sprite = gold;
                    if (accessUpgrade == true)
                    {
                        plane3itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane3itemUpgrade.gameObject.SetActive(true);
                        plane3itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane3itemUpgradeNot.gameObject.SetActive(true);
                        plane3itemUpNotText.text = txt;
                    }
                    // Like the plane2 cases, this starting position lasts only until UpdatePos
                    // runs.
                    plane3item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Костер
            case 10:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Info slot with koster.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = koster;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false)
                    {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
             //Аренда фермы
            case 11:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false)
                    {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Казино
            case 12:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Info slot with kazino.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = kazino;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false) {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                    break;
            //Межгородской рынок
            case 13:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Фонтан
            case 14:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true) {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Хранилище сырья
            case 15:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Info slot with rinok.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = rinok;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false)
                    {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Аренда мельницы
            case 16:

                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Info slot with fontan.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = fontan;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true
                        ){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Аренда кузницы
            case 17:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false)
                    {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
                //Пекарня
            case 18:
                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Res slot with muka.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = muka;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //ФЕРМА
            case 20:

                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Same menu as ids 4 and 21.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = food;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //ФЕРМА
            case 21:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = food;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false)
                    {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Даения тьмы
            case 24:
                    // Case order in the switch does not matter; 24 sits before 22 and 23 and is
                    // matched by value.
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Партия наемников
            case 22:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Res slot with ring.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = ring;
                    if (accessUpgrade == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true)
                    {
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Банк
            case 23:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemRes.gameObject.SetActive(true);
                    // Res slot with coin.
                    plane2itemRes.GetComponent<SpriteRenderer>().sprite = coin;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false)
                    {
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Аренда рынка
            case 25:
                     plane2item.gameObject.SetActive(true);
                     plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    // Info slot with the generic picture, like ids 24 and 26.
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Театр
            case 26:
                    plane2item.gameObject.SetActive(true);
                    plane2Anchor.gameObject.SetActive(true);
                    plane2itemInfo.gameObject.SetActive(true);
                    plane2itemInfo.GetComponent<SpriteRenderer>().sprite = info;
                    if (accessUpgrade == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        upgradeNextLevel = true;
                    }
                    else if (accessUpgradeMaxLevel == true){
                        plane2itemUpgrade.gameObject.SetActive(true);
                        plane2itemUpgrade.sprite = upgradePicMax;
                    }
                    else if (accessUpgrade == false){
                        plane2itemUpgradeNot.gameObject.SetActive(true);
                        plane2itemUpNotText.text = txt;
                    }
                    plane2item.transform.localPosition = new Vector3(-7, 0, 0);

                break;
                
        }
        //Необходимо соблюдать порядок, иначе сначала обновится окно
        anchor = _anchor;
       



    }

    /// <summary>
    /// Opens the repair panel for ids 2, 4, 5, 6, 7, 8, 9, 12, 13, 15, 18, 20, 21, 22 and 23, all
    /// with identical steps; any other id sets only the flags, collider and anchor. It never
    /// touches upgradeNextLevel or the plane2 and plane3 widgets.
    /// </summary>
    public void ShowMiniMenuBurn(byte idBuild, Transform _anchor) {

        // Shares openWindowMenu with ShowMiniMenu, so the flag does not tell which kind of menu is
        // open.
        openWindowMenu = true;

        closeCollider.SetActive(true);

        // The id only decides whether the panel appears; every listed case shows the same three
        // objects.
        switch (idBuild)
        {
            //Шахта
            case 2:
                // Root, anchor sprite and repair button are switched on together so the panel
                // never appears half built.
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                // Starting position that UpdatePos overwrites on the next Update, as in
                // ShowMiniMenu.
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Ферма
            case 4:

                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;

            //Мельница
            case 5:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Цех для обработки
            case 6:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Цех для производства бумаги
            case 7:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Цех для посуды
            case 8:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //ЗОЛОТОЙ РУДНИК
            case 9:
                // Id 9 opens the same plane1 repair panel here, not the plane3 layout it gets in
                // ShowMiniMenu.
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Казино
            case 12:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;

            // Listed with no name comment but handled exactly like the neighbouring cases.
            case 13:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;

            case 15:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Пекарня
            case 18:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;

            //ФЕРМА
            case 20:

                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //ФЕРМА
            case 21:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;

            // Same steps as every other listed id; removing a case here only stops the panel from
            // opening for that id.
            case 22:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;
            //Банк
            case 23:
                plane1item.gameObject.SetActive(true);
                plane1Anchor.gameObject.SetActive(true);
                plane1itemRepear.gameObject.SetActive(true);
                plane1item.transform.localPosition = new Vector3(-7, 0, 0);
                break;



        }
            // Needed for the same reason as in ShowMiniMenu: plane1item is now active, and the
            // next Update reads anchor.position.
            anchor = _anchor;

    }
    
    

    /// <summary>
    /// Resets everything either show method can change, so any sequence of show calls can be undone
    /// with a single call; it does not clear anchor or plane2itemUpNotText.
    /// </summary>
    public void CloseMiniMenu(){
        openWindowMenu = false;
        // Hidden together with the panels, so the collider is present only while a menu is open.
        closeCollider.SetActive(false);
        
        // Roots are hidden first; the children below are hidden as well so that the next show
        // starts with only the slots it turns on.
        plane1item.gameObject.SetActive(false);
        plane2item.gameObject.SetActive(false);
        plane3item.gameObject.SetActive(false);
        plane1Anchor.gameObject.SetActive(false);
        plane2Anchor.gameObject.SetActive(false);
        plane3Anchor.gameObject.SetActive(false);       

        plane1itemRepear.gameObject.SetActive(false);

        // Without this reset, an id that uses the Res slot could still show the Info picture left
        // by an earlier id, because show methods only ever switch children on.
        plane2itemInfo.gameObject.SetActive(false);
        plane2itemRes.gameObject.SetActive(false);
        plane2itemUpgrade.gameObject.SetActive(false);
        plane2itemUpgradeNot.gameObject.SetActive(false);
        plane3itemInfo.gameObject.SetActive(false);
        plane3itemRes1.gameObject.SetActive(false);
        plane3itemRes2.gameObject.SetActive(false);
        // Both upgrade buttons and both not-allowed widgets are hidden whichever panel was open.
        plane3itemUpgrade.gameObject.SetActive(false);
        plane3itemUpgradeNot.gameObject.SetActive(false);

        // Needed because the accessUpgrade branch never sets a sprite; without this, the button
        // would keep upgradePicMax after a max-level building was shown.
        plane2itemUpgrade.sprite = upgradePic;
        plane3itemUpgrade.sprite = upgradePic;
        // Cleared here only, so it stays true from the accessUpgrade branch until the menu is
        // closed.
        upgradeNextLevel = false;

       
    }
}
