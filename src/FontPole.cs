/*
 * Holds the in-game task and hint texts for a match-three field in Russian or English. Init takes
 * a language key and rebuilds forBonusTXT as a 40-entry table. Each index holds the same message
 * in both languages, so callers read the same slot whatever the language. Many entries are
 * fragments with leading or trailing spaces, meant to be joined with counts or with other entries.
 */
using UnityEngine;

public class FontPole : MonoBehaviour {

  public string[] forDiscriptionTXT;
  /// <summary>
  /// Both arrays are public, so Unity serializes them and they can be set in the Inspector. Calling
  /// Init replaces forBonusTXT entirely.
  /// </summary>
  public string[] forBonusTXT;

	void Start () {

	}

  /// <summary>
  /// Start does nothing, so forBonusTXT keeps its Inspector value until some other component calls
  /// Init. Calling Init again with another key swaps the language.
  /// </summary>
  public void Init(byte languageKey)
  {
    BonusTXT(languageKey);
  }

  void BonusTXT(byte languageKey)
  {
    // A new array is allocated on every call, so references to the old array held elsewhere keep
    // the old texts. A key other than 0 or 1 matches no case and leaves all 40 entries null.
    forBonusTXT = new string[40];
    switch (languageKey)
    {
      // Key 1 selects the Russian texts.
      case 1:
        forBonusTXT[0] = "Соберите любые плитки";
        forBonusTXT[1] = "Соберите цепочку ресурсов";
        forBonusTXT[2] = "Уберите плитки ресурсов";
        forBonusTXT[3] = "Соберите линии из одинаковых плиток";
        // Slots 4 to 8 form count messages. For example, slot 4, then 25, then slot 6 gives
        // "Collect 25 sand." in the English layout, and slot 4, then 25, then slot 5 gives the
        // any-tiles version.
        forBonusTXT[4] = "Соберите ";
        forBonusTXT[5] = " любых плиток\nна поле. Песок, зерно,\nглина, завалы.\nПодойдет все!";
        forBonusTXT[6] = " песка.";
        forBonusTXT[7] = " зерна.";
        forBonusTXT[8] = " глины.";
        // Slots 9, 10, 12 and 13 are connectors for a sequence task. Their leading and trailing
        // spaces let counts be placed between them.
        forBonusTXT[9] = "Соберите ресурсы в данной\nпоследовательности.\nСначала ";
        forBonusTXT[10] = " ,затем ";
        forBonusTXT[11] = "";
        forBonusTXT[12] = " песка, затем ";
        forBonusTXT[13] = " дров,\nи далее ";
        forBonusTXT[14] = "Очистите поле от песка.";
        forBonusTXT[15] = "Очистите поле от зерна.";
        forBonusTXT[16] = "Очистите поле от глины.";
        forBonusTXT[17] = "Для начала очистите поле\nот песка,";
        forBonusTXT[18] = "Для начала очистите поле\nот зерна,";
        forBonusTXT[19] = " затем полностью\nуберите зерно.";
        forBonusTXT[20] = " затем полностью\nуберите глину.";
        forBonusTXT[21] = "Для начала очистите поле\nот песка, затем полностью\nуберите зерно и далее\nвсю глину.";
        // Slot 22 ends with a space before the repeat count and slot 23 follows it, for example
        // "Repeat this action 3 time." in English.
        forBonusTXT[22] = "Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.\nПовторите это действие ";
        forBonusTXT[23] = " раз.";
        forBonusTXT[24] = " песка";
        forBonusTXT[25] = " зарна";
        forBonusTXT[26] = "Кликайте по посевам, чтобы\nдобыть зерно";
        forBonusTXT[27] = "Кликайте по глине, чтобы\nдобыть глину";
        forBonusTXT[28] = "Кликайте по песку, чтобы\nубрать его с поля";
        forBonusTXT[29] = "Кликайте по завалам, чтобы\nочистить поле от них";
        forBonusTXT[30] = "Соберите любые плитки\nна поле. Песок, зерно,\nглнна, завалы.\nПодойдет все!";
        forBonusTXT[31] = "Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.";
        // Slots 32 to 35 end with "and ", and slots 36 to 39 begin with a tile name. Pairing one
        // from each group names two tile kinds in one hint.
        forBonusTXT[32] = "Кликайте по посевам и ";
        forBonusTXT[33] = "Кликайте по глине и ";
        forBonusTXT[34] = "Кликайте по песку и ";
        forBonusTXT[35] = "Кликайте по завалам и ";
        forBonusTXT[36] = "посевам,\nчтобы собрать необходимые ресурсы.";
        forBonusTXT[37] = "глине,\nчтобы собрать необходимые ресурсы.";
        forBonusTXT[38] = "песку,\nчтобы собрать необходимые ресурсы.";
        forBonusTXT[39] = "завалам,\nчтобы собрать необходимые ресурсы.";
        break;
      // Key 0 selects the English texts. They use the same index layout as the Russian case, so a
      // change to one slot's meaning must be made in both cases.
      case 0:
        forBonusTXT[0] = "Collect any tiles";
        forBonusTXT[1] = "Collect the resource chain";
        forBonusTXT[2] = "Remove the resource tiles";
        forBonusTXT[3] = "Collect the lines from the same tiles";
        forBonusTXT[4] = "Collect ";
        forBonusTXT[5] = " of any tiles\non the field. Sand, corn,\nclay, blockages.\nEverything will be useful!";
        forBonusTXT[6] = " sand.";
        forBonusTXT[7] = " corn.";
        forBonusTXT[8] = " clay.";
        forBonusTXT[9] = "Collect the resources\nin this sequence.\nAt first, ";
        forBonusTXT[10] = " then ";
        forBonusTXT[11] = "";
        forBonusTXT[12] = " sand, then ";
        forBonusTXT[13] = " wood,\nand then ";
        forBonusTXT[14] = "Clear the field of sand.";
        forBonusTXT[15] = "Clear the field of corns.";
        forBonusTXT[16] = "Clear the field of clay.";
        forBonusTXT[17] = "At first clear the field\nof sand,";
        forBonusTXT[18] = "At first clear the field\nof corns,";
        forBonusTXT[19] = " Then completely\nremove the corn.";
        forBonusTXT[20] = " Then completely\nremove the clay.";
        forBonusTXT[21] = "At first clear the field\nof sand, then completely\nremove the corn and\nall clay.";
        forBonusTXT[22] = "Make up 3 or more\nidentical tiles in one line.\nThe line will disappear.\nRepeat this action ";
        forBonusTXT[23] = " time.";
        forBonusTXT[24] = " sand";
        forBonusTXT[25] = " corns";
        forBonusTXT[26] = "Click on the crops to\nget the grain";
        forBonusTXT[27] = "Click on the clay to\nget the clay";
        forBonusTXT[28] = "Click on the sand to\nremove it from the field";
        forBonusTXT[29] = "Click on the blockages to\nclear the field from them";
        forBonusTXT[30] = "Collect any tiles on\nthe field. Sand, grain,\nclay, blockages.\nEverything will be useful!";
        forBonusTXT[31] = "Make up 3 or more\nidentical tiles in one line.\nThe line will disappear.";
        forBonusTXT[32] = "Click on crops and ";
        forBonusTXT[33] = "Click on clay and ";
        forBonusTXT[34] = "Click on sand and ";
        forBonusTXT[35] = "Click on blockages and ";
        forBonusTXT[36] = "crops to\ncollect the necessary resources.";
        forBonusTXT[37] = "clay to\ncollect the necessary resources.";
        forBonusTXT[38] = "sand to\ncollect the necessary resources.";
        forBonusTXT[39] = "blockages\nto collect the necessary resources.";
        break;
    }
  }
}
