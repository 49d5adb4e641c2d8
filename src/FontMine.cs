/*
 * Fills the mine's text tables in the language chosen by a numeric key: 1 gives Russian, 0 gives
 * English. Init rebuilds both arrays, one holding the tutorial pages and one holding bonus task
 * texts, many of which are fragments with edge spaces or commas for joining with counts and names.
 * Both languages use the same index for the same meaning, so callers index the arrays without
 * checking the language.
 */
using UnityEngine;
using System;

public class FontMine : MonoBehaviour
{
	/// <summary>
	/// DiscriptionMine shows entries 0 to 3 on pages 10 to 13 and entry 4 on page 15.
	/// </summary>
	public string[] forDiscriptionTXT;
	/// <summary>
	/// Sized to 68 entries by BonusTXT.
	/// </summary>
	public string[] forBonusTXT;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Each call replaces both arrays, so a repeated Init switches the language for anything that
    /// reads them afterwards.
    /// </summary>
    public void Init(byte languageKey)
    {
        DiscriptionTXT(languageKey);
        BonusTXT(languageKey);
    }
    private void DiscriptionTXT(Byte languageKey) {
		forDiscriptionTXT = new string[5];
		// Any key other than 0 or 1 matches no case, which leaves five null entries.
		switch(languageKey) {
		case 1:
			forDiscriptionTXT[0] = "Вот мы и на месте!\nСейчас шахта заброшена и почти\nне исследована, поэтому, кроме\nкамня и глины, мы ничего не найдём.";
			forDiscriptionTXT[1] = "Также можно получить\nнебольшой бонус, выполнив\nлокальное задание. Если\nвозникнут вопросы, кликай по\nзнаку «?», и все станет ясно.";
			forDiscriptionTXT[2] = "Ты можешь увеличить количество\nдобываемого материала, если исполь-\nзуешь свою ловкость! Чем быстрее\nкликаешь по ячейкам – тем\nвыше множитель!";
			forDiscriptionTXT[3] = "Пришло время поработать\nДобудь 35 камней, и мы наконец-то\nсможем построить лесопилку\nдля обработки бревен.";
			forDiscriptionTXT[4] = "Отличная работа!\n\nТеперь самое время построить\nлесопилку.\n\nЗа дело!";
		break;
		case 0:
			forDiscriptionTXT[0] = "Finally we are on\nthe spot! Now the mine is\nabandoned and almost unexplored,\nthat is why we will not find\nanything except stone and clay.";
			forDiscriptionTXT[1] = "You can also get a small\nbonus by completing a local job.\nIf you have any questions, click\non the «?» and everything will\nbecome clear.";
			forDiscriptionTXT[2] = "You can increase the amount of\nextracted material, if you use\nyour agility! The faster you\nclick on cells - the higher\nthe multiplier!";
			forDiscriptionTXT[3] = "It's time to work.\nObtain 35 stones, and we will finally\nbe able to build a sawmill\nto process the logs.";
			forDiscriptionTXT[4] = "Well done!\n\nNow is the time to build\na sawmill.\n\nLet s go!";
		break;
		}
	}
	private void BonusTXT(Byte languageKey) {
		// Any key other than 0 or 1 leaves all 68 entries null.
		forBonusTXT = new string[68];
		switch(languageKey) {
		case 1:
			forBonusTXT[0] = "Соберите любые плитки";
			forBonusTXT[1] = "Соберите цепочку ресурсов";
			forBonusTXT[2] = "Уберите плитки ресурсов";
			forBonusTXT[3] = "Соберите линии из одинаковых плиток";
			// Entries 4 and 5 frame a count: 4 ends with a space and 5 begins with one.
			forBonusTXT[4] = "Соберите ";
			forBonusTXT[5] = " любых плиток\nна поле. Песок, камни,\nглина, корни.\nПодойдет все!";
			// Entries 6 to 12 follow the resource order sand, stone, clay, iron ore, gold ore,
			// coal, diamonds; the groups at 13, 20 and 27 keep that same order.
			forBonusTXT[6] = "от песка";
			forBonusTXT[7] = "от камня";
			forBonusTXT[8] = "от глины";
			forBonusTXT[9] = "от железной руды";
			forBonusTXT[10] = "от золотой руды";
			forBonusTXT[11] = "от угля";
			forBonusTXT[12] = "от алмазов";
			
			// Entries 13 to 19 begin with a space so that they can follow a number.
			forBonusTXT[13] = " песка";
			forBonusTXT[14] = " камня";
			forBonusTXT[15] = " глины";
			forBonusTXT[16] = " железной руды";
			forBonusTXT[17] = " золотой руды";
			forBonusTXT[18] = " угля";
			forBonusTXT[19] = " алмазов";
			
			// Entries 20 to 26 hold bare resource names and entries 27 to 33 hold "all" forms,
			// both in the order used from 6 on.
			forBonusTXT[20] = "песок";
			forBonusTXT[21] = "камень";
			forBonusTXT[22] = "глину";
			forBonusTXT[23] = "железную руду";
			forBonusTXT[24] = "золотую руду";
			forBonusTXT[25] = "уголь";
			forBonusTXT[26] = "алмазы";
			
			forBonusTXT[27] = "весь песок";
			forBonusTXT[28] = "весь камень";
			forBonusTXT[29] = "всю глину";
			forBonusTXT[30] = "всю железную руду";
			forBonusTXT[31] = "всю золотую руду";
			forBonusTXT[32] = "весь уголь";
			forBonusTXT[33] = "все алмазы";
			
			// Entries 34 to 36 are the opening and the connectors of a three-step sequence text,
			// with resource names placed between them.
			forBonusTXT[34] = "Соберите ресурсы в данной\nпоследовательности.\nСначала ";
			forBonusTXT[35] = " ,затем ";
			forBonusTXT[36] = ",\nи далее ";
			forBonusTXT[37] = "Очистите поле ";
			
			// Entries 37 to 40 are clear-the-field wording, where 38 to 40 frame names for a
			// three-step version.
			forBonusTXT[38] = "Для начала очистите поле\n";
			forBonusTXT[39] = " затем полностью\nуберите ";
			forBonusTXT[40] = " и далее\n ";
			// Entry 41 ends just before a count, and 42 ends the sentence after it.
			forBonusTXT[41] = "Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.\nПовторите это действие ";
			forBonusTXT[42] = " раз.";
			// Entries 43 to 49 are click prompts in the order stone, clay, iron ore, coal, gold
			// ore, diamonds, with the seventh entry last.
			forBonusTXT[43] = "Кликайте по камням, чтобы\nдобыть их";
			forBonusTXT[44] = "Кликайте по глине,\nчтобы добыть ее";
			forBonusTXT[45] = "Кликайте по железной руде,\nчтобы добыть ее";
			forBonusTXT[46] = "Кликайте по железной углю,\nчтобы добыть его";
			forBonusTXT[47] = "Кликайте по золотой руде,\nчтобы добыть ее";
			forBonusTXT[48] = "Кликайте по алмазам,\nчтобы добыть их";
			forBonusTXT[49] = "Кликайте по земле, чтобы\nубрать ее с поля";
			
			// Entries 50 and 51 are complete task texts that do not need joining.
			forBonusTXT[50] = "Соберите любые плитки\nна поле. Песок, камни,\nглина, руда, корни.\nПодойдет все!";
			forBonusTXT[51] = "Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.";
			// Entries 52 to 58 start a two-resource prompt in the order stone, clay, iron ore,
			// coal, gold ore, diamonds, then a seventh resource.
			forBonusTXT[52] = "Кликайте по камням и ";
			forBonusTXT[53] = "Кликайте по глине и ";
			forBonusTXT[54] = "Кликайте по железной руде и ";
			forBonusTXT[55] = "Кликайте по углю и ";
			forBonusTXT[56] = "Кликайте по золотой руде и ";
			forBonusTXT[57] = "Кликайте по алмазам и";
			forBonusTXT[58] = "Кликайте по земле и";
			// Entries 59 to 65 finish these prompts in the order stone, clay, iron ore, coal, gold
			// ore, diamonds, sand.
			forBonusTXT[59] = "камням,\nчтобы собрать необходимые ресурсы.";
			forBonusTXT[60] = "глине ,\nчтобы собрать необходимые ресурсы.";
			forBonusTXT[61] = "мет. руде,\nчтобы собрать необходимые ресурсы.";
			forBonusTXT[62] = "углю,\nчтобы собрать необходимые ресурсы.";
			forBonusTXT[63] = ",зол. руде\nчтобы собрать необходимые ресурсы.";
			forBonusTXT[64] = "алмазам,\nчтобы собрать необходимые ресурсы.";
			forBonusTXT[65] = "песку,\nчтобы собрать необходимые ресурсы.";
			// Entries 66 and 67 describe the pick and the shovel wearing out as they are used.
			forBonusTXT[66] = "Кирка ломается при добыче\nресурсов. Добывайте камни,\nуголь, железную или золотую руду,\nпока кирка совсем не сломается.";
			forBonusTXT[67] = "Лопата ломается при добыче\nресурсов. Добывайте песок,\nглину, корни, пока лопата\nсовсем не сломается.";
		break;
		case 0:
			// The English block fills the same 68 indices with the same meanings as the Russian
			// block above.
			forBonusTXT[0] = "Collect any tiles";
			forBonusTXT[1] = "Collect the resource chain";
			forBonusTXT[2] = "Remove the resource tiles";
			forBonusTXT[3] = "Collect the lines from the same tiles";
			forBonusTXT[4] = "Collect ";
			forBonusTXT[5] = " of any tiles\non the field. Sand,\nstones, clay, roots.\nEverything will be useful!";
			forBonusTXT[6] = "from sand";
			forBonusTXT[7] = "from stone";
			forBonusTXT[8] = "from clay";
			forBonusTXT[9] = "from iron ore ";
			forBonusTXT[10] = "from golden ore";
			forBonusTXT[11] = "from coal";
			forBonusTXT[12] = "from diamonds";
			
			forBonusTXT[13] = " of sand";
			forBonusTXT[14] = " of stones";
			forBonusTXT[15] = " of clay";
			forBonusTXT[16] = " of iron ore";
			forBonusTXT[17] = " of golden ore";
			forBonusTXT[18] = " of coal";
			forBonusTXT[19] = " of diamonds";
			
			forBonusTXT[20] = "sand";
			forBonusTXT[21] = "stone";
			forBonusTXT[22] = "clay";
			forBonusTXT[23] = "iron ore";
			forBonusTXT[24] = "golden ore";
			forBonusTXT[25] = "coal";
			forBonusTXT[26] = "diamonds";
			
			forBonusTXT[27] = "all sand";
			forBonusTXT[28] = "all stone";
			forBonusTXT[29] = "all clay";
			forBonusTXT[30] = "all iron ore";
			forBonusTXT[31] = "all golden ore";
			forBonusTXT[32] = "all coal";
			forBonusTXT[33] = "all diamonds";
			
			forBonusTXT[34] = "Collect the resources\nin this sequence.\nAt first ";
			forBonusTXT[35] = " ,then ";
			forBonusTXT[36] = ",\nand then ";
			forBonusTXT[37] = "Clear the field ";
			
			forBonusTXT[38] = "At first clear the field\n";
			forBonusTXT[39] = " hhen completely\nremove ";
			forBonusTXT[40] = " and then\n ";
			forBonusTXT[41] = "Make up 3 or more\nidentical tiles in one line.\n + The line will disappear.\nRepeat this action ";
			forBonusTXT[42] = " time.";
			forBonusTXT[43] = "Click on the stones\nto get them";
			forBonusTXT[44] = "Click on the clay\nto get it";
			forBonusTXT[45] = "Click on the iron ore,\nto get it";
			forBonusTXT[46] = "Click on the coal\nto get it";
			forBonusTXT[47] = "Click on the gold ore\nto get it";
			forBonusTXT[48] = "Click on the diamonds\nto get them";
			forBonusTXT[49] = "Click on the ground to\nremove it from the field";
			
			forBonusTXT[50] = "Collect any tiles on\nthe field. Sand, stones,\nclay, ore, roots.\nEverything will do!";
			forBonusTXT[51] = "Make up 3 or more\nidentical tiles in one line.\nThe line will disappear.";
			forBonusTXT[52] = "Click on the stones and ";
			forBonusTXT[53] = "Click on the clay and ";
			forBonusTXT[54] = "Click on the iron ore and ";
			forBonusTXT[55] = "Click on the coal and ";
			forBonusTXT[56] = "Click on the gold ore and ";
			forBonusTXT[57] = "Click on the diamonds and ";
			forBonusTXT[58] = "Click on the sand and ";
			forBonusTXT[59] = "stones\nto collect the necessary resources.";
			forBonusTXT[60] = "clay\nto collect the necessary resources.";
			forBonusTXT[61] = "iron ore\nto collect the necessary resources.";
			forBonusTXT[62] = "coal\nto collect the necessary resources.";
			forBonusTXT[63] = "gold ore\nto collect the necessary resources.";
			forBonusTXT[64] = "diamonds\nto collect the necessary resources.";
			forBonusTXT[65] = "sand\nto collect the necessary resources.";
			forBonusTXT[66] = "Pick breaks down while mining\nresources. Get stones, coal,\niron or gold ore, until the\npick does not break at all.";
			forBonusTXT[67] = "The shovel breaks while extracting\nresources. Get sand, clay,\nroots, until the shovel\ncompletely breaks.";
		break;
		}
	}
}
