/*
 * Holds the forest scene's localized texts in two string arrays, one for tutorial pages and one
 * for bonus-task lines. Init fills both arrays for a language key: case 0 is English and case 1 is
 * Russian. Both languages write the same indices, so a reader can use an index without knowing the
 * language. Start does nothing, so until Init runs the arrays hold only what the inspector
 * serialized.
 */
using UnityEngine;

public class FontForest : MonoBehaviour
{
	/// <summary>
	/// Indices 0 to 4 are the pages that DiscriptionForest shows at steps 3, 4, 5, 6 and 8. Indices
	/// 5 and 6 describe the axe and the shovel wearing out.
	/// </summary>
	public string[] forDiscriptionTXT;
	/// <summary>
	/// Mixes whole sentences with pieces meant to be joined; see BonusTXT.
	/// </summary>
	public string[] forBonusTXT;

	void Start() {
        
    }

    /// <summary>
    /// Each call allocates new arrays, so the previous language is replaced as a whole. Calling
    /// Init again with another key switches every string.
    /// </summary>
    public void Init(byte languageKey) {
        DiscriptionTXT(languageKey);
        BonusTXT(languageKey);
    }

	void DiscriptionTXT(byte languageKey) {
		forDiscriptionTXT = new string[8];

		// A key other than 0 or 1 matches no case, which leaves every slot null.
		switch (languageKey) {
			// Russian
			case 1:
				// TextMesh does not wrap text, so every line break is placed by hand in each
				// string.
				forDiscriptionTXT[0]="Вот мы и на месте!\nВ лесу есть древесина и еда.\nКликай по ним, чтобы собрать их.\nВыкапывай траву и корни – если\nбудут мешаться.";
				forDiscriptionTXT[1]="Также следи за состоянием своих\nинструментов. Они изнашиваются в\nпроцессе работы и могут поломаться!\nВ кузнице их всегда можно будет\nотремонтировать или улучшить.";
				forDiscriptionTXT[2]="Вот это везение! Если на поле 3\nили больше одинаковых ячеек\nвыстраиваются в ряд, они исчезают\nи наполняют наш склад\nсоответствующими ресурсами.\n";
				// This page names the 50-log goal that CalculateQuest in DiscriptionForest checks
				// for.
				forDiscriptionTXT[3]="А теперь пора поработать.\nДобудь 50 бревен для строительства\nлесопилки. А после этого мы\nпроследуем в шахту. Нам\nпотребуется еще немного камня.";
				forDiscriptionTXT[4]="Великолепно!\n\nТы помнишь что нам еще\nнеобходим камень?\n\nНе будем терять\nвремя и отправимся в шахту!";
				forDiscriptionTXT[5]="Топор ломается при добыче\nресурсов. Добывайте древесину,\nпока топор совсем не сломается.";
				forDiscriptionTXT[6]="Лопата ломается при уборке\nненужных плиток. Убирайте\nтраву и завалы, пока лопата\nсовсем не сломается.";
				break;
			// English
			case 0:
				forDiscriptionTXT[0]="Finally we are on the spot!\nThere is wood and food in the forest.\nClick on them to collect.\nDig up the grass and\nroots – if they interfere.";
				forDiscriptionTXT[1]="Also monitor the status\nof your tools. They wear out\nduring work and can break!\nIn the smithy they can always\nbe repaired or improved.";
				forDiscriptionTXT[2]="This is luck! If there are 3\nor more identical cells\nare lined up on the field, they\ndisappear and fill our stock with\nthe appropriate resources.\n";
				forDiscriptionTXT[3]="And now it's time to work.\nObtain 50 logs for the building\nof a sawmill. And after that we\nwill proceed to the mine.\nWe need a little more stone.";
				forDiscriptionTXT[4]="Perfectly well! Do you\nremember that we still need\na stone? Let's not\nwaste the time and\ngo to the mine!";
				forDiscriptionTXT[5]="The ax breaks with the\nextraction of resources. Extract\nthe wood until the ax breaks completely.";
				forDiscriptionTXT[6]="The shovel breaks when cleaning\nunnecessary tiles. Remove\ngrass and blockages until\nthe shovel completely breaks.";
				break;
		}
	}

	void BonusTXT(byte languageKey) {
		// Forty slots, each written by both languages, so indices 0 to 39 line up across them.
		forBonusTXT = new string[40];

		switch(languageKey) {
			// Russian
			case 1:
				// The Russian block gives each of the forty indices the same role as the English
				// block below.
				forBonusTXT[0]="Соберите любые плитки";
				forBonusTXT[1]="Соберите цепочку ресурсов";
				forBonusTXT[2]="Уберите плитки ресурсов";
				forBonusTXT[3]="Соберите линии из одинаковых плиток";
				forBonusTXT[4]="Соберите ";
				forBonusTXT[5]=" любых плиток\nна поле. Трава, деревья,\nкусты с ягодами, завалы.\nПодойдет все!";
				forBonusTXT[6]=" травы.";
				forBonusTXT[7]=" дров.";
				forBonusTXT[8]=" кустов с ягодами.";
				forBonusTXT[9]="Соберите ресурсы в данной\nпоследовательности.\nСначала ";
				forBonusTXT[10]=" ,затем ";
				forBonusTXT[11]=" кустов\nс ягодами.";
				forBonusTXT[12]=" травы, затем ";
				forBonusTXT[13]=" дров,\nи далее ";
				forBonusTXT[14]="Очистите поле от травы.";
				forBonusTXT[15]="Очистите поле от деревьев.";
				forBonusTXT[16]="Очистите поле от кустов с\nягодами.";
				forBonusTXT[17]="Для начала очистите поле\nот травы,";
				forBonusTXT[18]="Для начала очистите поле\nот деревьев,";
				forBonusTXT[19]=" затем полностью\nуберите деревья.";
				forBonusTXT[20]=" затем полностью\nуберите кусты с ягодами.";
				forBonusTXT[21]="Для начала очистите поле\nот травы, затем полностью\nуберите деревья и далее\nвсе кусты с ягодами.";
				forBonusTXT[22]="Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.\nПовторите это действие ";
				forBonusTXT[23]=" раз.";
				forBonusTXT[24]=" травы";
				forBonusTXT[25]=" дров";
				forBonusTXT[26]="Кликайте по деревьям, чтобы\nдобыть древесину";
				forBonusTXT[27]="Кликайте по кустам с ягодами,\nчтобы добыть еду";
				forBonusTXT[28]="Кликайте по траве, чтобы\nубрать ее с поля";
				forBonusTXT[29]="Кликайте по завалам, чтобы\nочистить поле от них";
				forBonusTXT[30]="Соберите любые плитки\nна поле. Трава, деревья,\nкусты с ягодами, завалы.\nПодойдет все!";
				forBonusTXT[31]="Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.";
				forBonusTXT[32]="Кликайте по деревьям и ";
				forBonusTXT[33]="Кликайте по кустам с ягодами и ";
				forBonusTXT[34]="Кликайте по траве и ";
				forBonusTXT[35]="Кликайте по завалам и ";
				forBonusTXT[36]="деревьям,\nчтобы собрать необходимые ресурсы.";
				forBonusTXT[37]="кустам с ягодами,\nчтобы собрать необходимые ресурсы.";
				forBonusTXT[38]="траве,\nчтобы собрать необходимые ресурсы.";
				forBonusTXT[39]="завалам,\nчтобы собрать необходимые ресурсы.";
				break;

			// English
			case 0:
				// Indices 0 to 3 are one-line titles; the rest are multi-line task texts or pieces
				// of them.
				forBonusTXT[0]="Collect any tiles";
				forBonusTXT[1]="Collect the resource chain";
				forBonusTXT[2]="Remove the resource tiles";
				forBonusTXT[3]="Collect the lines from the same tiles";
				// Indices 4 to 13 are pieces that begin or end with a space. For example, 4, then
				// a count such as 30, then 5 reads "Collect 30 any tiles on the field...".
				forBonusTXT[4]="Collect ";
				forBonusTXT[5]=" any tiles\non the field. Grass, trees,\nbushes with berries, blockages.\nEverything is useful!";
				forBonusTXT[6]=" grass.";
				forBonusTXT[7]=" wood.";
				forBonusTXT[8]=" bushes with berries.";
				forBonusTXT[9]="Collect the resources\nin this sequence.\nAt first ";
				forBonusTXT[10]=" ,then ";
				forBonusTXT[11]=" bushes\nwith berries.";
				forBonusTXT[12]=" grass, then ";
				forBonusTXT[13]=" wood,\nand so on ";
				// Indices 14 to 21 are complete clearing tasks. Entries 17 and 18 open a sentence
				// that 19 or 20 can close, and 21 spells out the whole three-step chain.
				forBonusTXT[14]="Clear the field of grass.";
				forBonusTXT[15]="Clear the field of trees.";
				forBonusTXT[16]="Clear the field of bushes\nwith berries.";
				forBonusTXT[17]="At first clear the field\nof grass,";
				forBonusTXT[18]="At first clear the field\nof trees,";
				forBonusTXT[19]=" then completely\nremove the trees.";
				forBonusTXT[20]=" then completely\nremove the bushes with berries.";
				forBonusTXT[21]="At first clear the field\nof grass, then completely\nremove the trees and then\nevery bushes with berries.";
				// Entries 22 and 23 frame a repeat count: 22, then 5, then 23 reads "Repeat this
				// action 5 times."
				forBonusTXT[22]="Make up 3 or more identical\ntiles in one line.\nThe line will disappear.\nRepeat this action ";
				forBonusTXT[23]=" times.";
				forBonusTXT[24]=" grass";
				forBonusTXT[25]=" wood";
				// Indices 26 to 31 are complete hints that need no count.
				forBonusTXT[26]="Click on the trees\nto get wood";
				forBonusTXT[27]="Click on the bushes\nwith berries to get food";
				forBonusTXT[28]="Click on the grass to\nremove it from the field";
				forBonusTXT[29]="Click on the blockages to\nclear the field from them";
				forBonusTXT[30]="Collect any tiles on the\nfield. Grass, trees,\nbushes with berries, blockages.\nEverything is useful!";
				forBonusTXT[31]="Make up 3 or more\nidentical tiles in one line.\nThe line will disappear.";
				// Indices 32 to 35 end in "and " and indices 36 to 39 finish a sentence. So 34
				// followed by 37 reads "Click on the grass and on the bushes with berries" plus
				// the closing line.
				forBonusTXT[32]="Click on the trees and ";
				forBonusTXT[33]="Click on the bushes with berries and ";
				forBonusTXT[34]="Click on the grass and ";
				forBonusTXT[35]="Click on blockages and ";
				forBonusTXT[36]="trees\nto collect the necessary resources.";
				forBonusTXT[37]="on the bushes with berries\nto collect the necessary resources.";
				forBonusTXT[38]="on grass\nto collect the necessary resources.";
				forBonusTXT[39]="on blockages\nto collect the necessary resources.";
				break;
		}
	}
}
