/*
 * Fills ten public string tables with the game's interface text in one of two languages, chosen by
 * a byte key where 1 selects Russian and 0 selects English. Init calls one filler method per
 * table, and each filler allocates a fresh array and writes every slot in a switch on the key. The
 * fillers share no state and each writes only its own field, so their order inside Init does not
 * matter and any one of them can be rerun alone to refresh a single table. Other code reads the
 * strings by fixed index, so the index layout of each table is the contract that callers depend
 * on.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour this component lives on a GameObject. Its public arrays are serialized
/// fields, so until Init runs they hold whatever Unity deserialized for them. Every call to Init,
/// or to a single filler, throws those contents away and assigns a new array to the field.
/// </summary>
public class FontMainMap : MonoBehaviour {
	//TXT / Menu / Quest
		public string[] forMenuDiscriptionTXT;

		/// <summary>
		/// Start is empty, so nothing is filled automatically when the scene starts. The text
		/// tables only become valid once something calls Init or a filler with a language key.
		/// </summary>
		void Start(){

		}



		/// <summary>
		/// The key is a byte, so any value from 0 to 255 is accepted. Only 0 and 1 match a case in
		/// the fillers. Any other value, such as 2, still allocates every array at its full length,
		/// but each slot stays null because no case runs. Code that reads those slots then gets
		/// null strings. Calling Init again with a different key switches the language by
		/// rebuilding all ten arrays.
		/// </summary>
		public void Init(byte languageKey){
			//Подключение функций назначения текста
			DiscriptionTXT(languageKey);
			// Each filler assigns a new array to its field instead of overwriting the old one. Any
			// reference to the previous array that another object kept therefore keeps the old
			// language, so readers should fetch the field again after a language change.
			BuildingTXT(languageKey);
			BuildingCoreTXT(languageKey);
			ChooseBuildingTXT(languageKey);
			MarketTXT(languageKey);
			QuestionTXT(languageKey);
			BuildTXT(languageKey);
			MessageTXT(languageKey);
			SuperBuildTXT(languageKey);
			// This is the last of the ten fillers. Its position in the sequence is arbitrary,
			// because no filler reads another table. A table added later needs its own call here,
			// or it stays empty until something calls its filler directly.
			HelperTXT(languageKey);
		}


		/// <summary>
		/// Holds 4 helper phrases. Index 0 is a form of address, index 1 is a full refusal message,
		/// and indexes 2 and 3 are the two halves of a sentence with a kingdom level placed between
		/// them.
		/// </summary>
		public string[] forHelperTXT;
		//Для помощника
		public void HelperTXT(byte languageKey){
			// Allocating a length of 4 allows indexes 0 to 3. A fifth phrase needs both this
			// length and both cases updated, or writing index 4 throws IndexOutOfRangeException
			// when Init runs.
			forHelperTXT = new string[4];
			// Only cases 1 and 0 exist and there is no default. Any other key leaves all four
			// slots null.
			switch (languageKey) {
				case 1:
					//Русский
					forHelperTXT[0]="Милорд!";
					// In the C# source, "\n" is an escape that becomes a real newline character,
					// so the message is wrapped by hand into fixed lines. Any text edit has to be
					// rewrapped by hand too, or the line lengths on screen change.
					forHelperTXT[1]="В данный момент строительство\nневозможно, так как здание\nпроизводит ресурсы.\n\nСначала закончите производство!";
					// This string ends with a space and has no closing words, and index 3 starts
					// with a space. A number fits between them: with a level of 5, the English
					// pair reads "...it is required - 5 level of the kingdom!".
					forHelperTXT[2]="В данный момент строительство\nневозможно, так как для\nэтой постройки:\n\nтребуется ";
					forHelperTXT[3]=" уровень королевства!";
					break;

				// The English case fills the same four indexes as the Russian one. Each language
				// must fill every index it allocates, or readers in that language get null.
				case 0:
					//English
					forHelperTXT[0]="My Lord!";
					forHelperTXT[1]="At the moment, construction is\nimpossible, because the building\nproduces resources. First,\n\nfinish the production!";
					forHelperTXT[2]="At the moment, construction is\nimpossible, because for this\nconstruction:\n\nit is required - ";
					forHelperTXT[3]=" level of the kingdom!";
					break;
			}
		}



		//For01MenuDiscription
		//Описание меню
		public void DiscriptionTXT(byte languageKey){
			// There are 13 slots. Indexes 0 to 7 are story and ending texts, index 8 is a button
			// caption, and indexes 9 to 12 are four price labels. The length and the highest index
			// written (12) must stay in step.
			forMenuDiscriptionTXT = new string[13];
			// Case 1 is Russian and case 0 is English, as the inline comments mark. Placing case 1
			// before case 0 has no effect, because a switch matches by value and not by order.
			switch (languageKey) {
			case 1:
				//Русский
				forMenuDiscriptionTXT[0]="Вот уже много лет дракон\nнападает на наше небольшое\nпоселение. Для защиты необходимо\nобустроить деревню и построить\nбольшой замок!\nЖителям нужна твоя помощь!";
				// Story texts are pre-wrapped with "\n", and blank lines ("\n\n") separate
				// paragraphs. Widening or narrowing the text area on screen does not rewrap them.
				forMenuDiscriptionTXT[1]="В этих местах полно ресурсов!\nДля начала строительства нам\nпонадобится древесина. Ее можно\nсобрать неподалеку. И нам неплохо бы\nобзавестись собственной лесопилкой!\n\nНе будем терять времени...";
				forMenuDiscriptionTXT[2]="У нас все готово для\nстроительства лесопилки!\nМожно начинать!";
				forMenuDiscriptionTXT[3]="Отлично!\nЛесопилка наконец-то построена!\nТеперь ты сможешь делать из\nбревен доски и использовать\nих для дальнейшего развития\nнашего поселения.\n\nПришло время забрать награду\nза выполненный квест.";
				forMenuDiscriptionTXT[4]="В окне квестов ты сможешь\nполучать задания и выполнять их,\nполучая приятные вознаграждения.\nА теперь нам надо заготовить доски\nдля дальнейшего развития.\n\nЧтобы ускорить процесс производства,\nты можешь помогать рабочим!\nЖми на центральную кнопку в\nменю производства. Давай попробуем!";
				forMenuDiscriptionTXT[5]="Великолепно, доски на складе!\nТеперь ты многое знаешь и сможешь\nзащитить наше поселение. Дракон\nможет атаковать в любую минуту,\nпродолжай добывать ресурсы и\nстроить уникальные здания.\n\nНарод верит в тебя!";
				forMenuDiscriptionTXT[6]="Замок построен!\nТеперь жители могут укрыться за креп-\nкими стенами, жить в счастье и мире\nне боясь ничего!\nНарод очень благодарен тебе!\nТы лучший правитель!";
				forMenuDiscriptionTXT[7]="Игра закончена!\n\nМы очень рады, что ты смог одержать\nэту победу вместе с нами! Мы старались\nсделать эту игру приятной и\nувлекательной.\nТы настоящий герой, раз смог\nпреодолеть все трудности и дойти\nдо конца!\n\nМожно продолжить играть,\nно основной квест - выполнен!";
				// Index 8 is the only short caption among the story entries. It differs between
				// the languages, while the price labels that follow do not.
				forMenuDiscriptionTXT[8]="Продолжить";
				// The four price labels at 9 to 12 are written identically in both cases, so the
				// currency text does not change with the language key.
				forMenuDiscriptionTXT[9]="0.99 $";
				forMenuDiscriptionTXT[10]="3.99 $";
				forMenuDiscriptionTXT[11]="11.99 $";
				forMenuDiscriptionTXT[12]="29.99 $";
				break;

			// The English case mirrors the Russian case slot by slot. A story step kept at the
			// same index in both languages lets one index serve either key.
			case 0:
				//English
				forMenuDiscriptionTXT[0]="For many years the dragon\nis attackting our small settlement.\nTo be protected we have to equip\nthe village and to build\na big castle!\nThe citizens need your help!";
				forMenuDiscriptionTXT[1]="There are many recources in\nthese places! To start the building\nwe need wood. It can be collected\nnearby. And it would be nice we\nhave our own sawmill!\n\nDon't waste the time...";
				forMenuDiscriptionTXT[2]="Everything is ready for\nbuilding the sawmill!\nYou can start!";
				forMenuDiscriptionTXT[3]="Excellent!\nThe sawmill is finally built!\nNow you can make boards\nfrom logs and use them\nfor the further development\nof our settlement.\n\nIt's time to pick up the reward\nfor the completed quest.";
				forMenuDiscriptionTXT[4]="In the quest window you\nwill be able to receive assignments\nand perform them, receiving\npleasant rewards. And now we need\nto prepare boards for further\ndevelopment. To speed up the production\nprocess, you can help the workers!\nPress the center button in the\nproduction menu. Let's try!";
				forMenuDiscriptionTXT[5]="Great, the boards are in stock!\nNow you know a lot and you can\nprotect our settlement. The dragon\ncan attack at any moment, continue\nto mine resources and build\nunique buildings.\n\nPeople believe in you!";
				forMenuDiscriptionTXT[6]="The castle is built!\nNow the citizens can hide behind\nstrong walls, live in happiness and\npeace without fear of anything!\nThe people are very grateful to you!\nYou are the best ruler!";
				forMenuDiscriptionTXT[7]="Game over!\n\nWe are very happy that you could\nwin this victory with us! We tried\nto make this game enjoyable\nand exciting.\nYou are a true hero, because you\ncould overcome all difficulties\nand reach the end!\n\nYou can continue playing,\nbut the main quest is done!";
				forMenuDiscriptionTXT[8]="Continue";
				forMenuDiscriptionTXT[9]="0.99 $";
				forMenuDiscriptionTXT[10]="3.99 $";
				forMenuDiscriptionTXT[11]="11.99 $";
				forMenuDiscriptionTXT[12]="29.99 $";
				break;
		}
		}



		/// <summary>
		/// Holds 91 strings for building menus. Indexes 0 to 25 are building names in a fixed order
		/// starting with the sawmill at 0 and ending with the castle at 25. Later ranges hold
		/// dragon-delay, casino, tool-upgrade, tool-repair, chest and quest captions, grouped by
		/// the inline markers.
		/// </summary>
		public string[] forMenuBuildingTXT;

		//Building Text
		public void BuildingTXT(byte languageKey){
			// A length of 91 covers indexes 0 to 90, and both cases fill all of them. The 26
			// building names at the front share their numbering with forMenuBuildingCoreTXT and
			// forBuildTXT, so a building's index picks its matching entry in all three tables.
			forMenuBuildingTXT = new string[91];
			// A key that is neither 0 nor 1 falls through the switch, leaving the whole 91-slot
			// array null.
			switch (languageKey) {
				case 1:
					// Names here are capitalized titles in the Russian nominative. forBuildTXT
					// holds lowercase forms of the same 26 buildings at the same indexes.
					forMenuBuildingTXT[0]="Лесопилка";
					forMenuBuildingTXT[1]="Каменоломня";
					forMenuBuildingTXT[2]="Кузница";
					forMenuBuildingTXT[3]="Дом рыбака";
					forMenuBuildingTXT[4]="Лодка рыбака";
					forMenuBuildingTXT[5]="Алтарь";
					forMenuBuildingTXT[6]="Дом геолога";
					forMenuBuildingTXT[7]="Литейная";
					forMenuBuildingTXT[8]="Костер";
					forMenuBuildingTXT[9]="Дом кладоискателя";
					forMenuBuildingTXT[10]="Ремесленная";
					forMenuBuildingTXT[11]="Казино";
					forMenuBuildingTXT[12]="Обсерватория";
					forMenuBuildingTXT[13]="Мост";
					forMenuBuildingTXT[14]="Рынок";
					forMenuBuildingTXT[15]="Фонтан";
					forMenuBuildingTXT[16]="Колодец";
					forMenuBuildingTXT[17]="Поле";
					forMenuBuildingTXT[18]="Мельница";
					forMenuBuildingTXT[19]="Пекарня";
					forMenuBuildingTXT[20]="Ферма";
					forMenuBuildingTXT[21]="Ювелирная";
					forMenuBuildingTXT[22]="Монетный двор";
					forMenuBuildingTXT[23]="Дом";
					forMenuBuildingTXT[24]="Гостиница";
					forMenuBuildingTXT[25]="Замок";
					// Index 26 is a short level abbreviation. forMenuBuildingCoreTXT,
					// forMenuQuestTXT and forBuildTXT each keep their own copy, so changing it in
					// one table does not change the others.
					forMenuBuildingTXT[26]="ур.";
					// Index 27 is a standalone line. Indexes 28 and 29 form a sentence around a
					// number: with 6, the English pair reads "Delay the appearance of the\ndragon
					// for 6 hours, donating the\nfollowing resources".
					forMenuBuildingTXT[27]="Дракон может атаковать\nв любую минуту!";
					forMenuBuildingTXT[28]="Оттяни появление дракона\nна ";
					forMenuBuildingTXT[29]=" часов, принеся в жертву\nследующие ресурсы";
					forMenuBuildingTXT[30]="Пожертвовать ресурсы";
					forMenuBuildingTXT[31]="Закрыть";
					forMenuBuildingTXT[32]="Недостаточно следующих ресурсов\nТы можешь купить их за золото";
					// Index 33 ends with a trailing space so that a cost can follow directly, as
					// in "Купить за " followed by 100. Index 66 uses the same shape.
					forMenuBuildingTXT[33]="Купить за ";
					forMenuBuildingTXT[34]="Поселение под защитой\nмагии еще:";
					//Игровой автомат
					forMenuBuildingTXT[35]="Кликни по сундуку!";
					forMenuBuildingTXT[36]="Забери свой приз!";
					forMenuBuildingTXT[37]="Забрать приз!";
					forMenuBuildingTXT[38]="Играй и выигрывай различные\nресурсы и золотые монеты!";
					forMenuBuildingTXT[39]="Играть";
					// Indexes 40 and 41 wrap a number of hours: with 3, the English pair reads
					// "You can play every 3 hours!\nUntil next game left:". Index 41 ends with a
					// colon, so any remaining time goes after it.
					forMenuBuildingTXT[40]="Играть можно каждые ";
					forMenuBuildingTXT[41]=" часов!\nДо следующей игры осталось:";
					forMenuBuildingTXT[42]="Играть прямо сейчас";
					forMenuBuildingTXT[43]="Сундучки";
					forMenuBuildingTXT[44]="Выйграй один из ресурсов";
					forMenuBuildingTXT[45]="Поехали";
					//Итегрированные улучшения
					forMenuBuildingTXT[46]="Топор. (max кликов - ";
					// The four tool labels at 46 to 49 follow the order axe, shovel, pick, scythe.
					// The upgrade titles at 50 to 53, the repair buttons at 58 to 61 and the
					// repair warnings at 62 to 65 use the same order. Each label opens a
					// parenthesis before the click count without closing it, so the text placed
					// after the number has to supply the ")".
					forMenuBuildingTXT[47]="Лопата. (max кликов - ";
					forMenuBuildingTXT[48]="Кирка. (max кликов - ";
					forMenuBuildingTXT[49]="Коса. (max кликов - ";
					forMenuBuildingTXT[50]="Улучшение топора";
					forMenuBuildingTXT[51]="Улучшение лопаты";
					forMenuBuildingTXT[52]="Улучшение кирки";
					forMenuBuildingTXT[53]="Улучшение косы";
					// Index 54 ends with a space and index 55 begins with "\n", so 54 + 10 + 55 +
					// 15 puts the current and future click limits on two lines. Index 86 repeats
					// the wording of 55 without the leading newline, for use on a single line.
					forMenuBuildingTXT[54]="Сейчас max кликов - ";
					forMenuBuildingTXT[55]="\nБудет max кликов - ";
					forMenuBuildingTXT[56]="Улучшить";
					forMenuBuildingTXT[57]="Отменить";
					//Починка всех инструментов
					forMenuBuildingTXT[58]="Починить топор";
					// The repair warnings at 62 to 65 differ only in the tool named and its
					// grammatical gender in Russian, so each tool keeps its own copy rather than
					// building the text from parts.
					forMenuBuildingTXT[59]="Починить лопату";
					forMenuBuildingTXT[60]="Починить кирку";
					forMenuBuildingTXT[61]="Починить косу";
					forMenuBuildingTXT[62]="Топор еще может послужить\nтебе. Если ты его сейчас отправишь\nв кузницу, то придется дождаться,\nпока его полностью не починят.\nТы точно хочешь его починить?";
					forMenuBuildingTXT[63]="Лопата еще может послужить\nтебе. Если ты ее сейчас отправишь\nв кузницу, то придется дождаться,\nпока ее полностью не починят.\nТы точно хочешь ее починить?";
					forMenuBuildingTXT[64]="Кирка еще может послужить\nтебе. Если ты ее сейчас отправишь\nв кузницу, то придется дождаться,\nпока ее полностью не починят.\nТы точно хочешь ее починить?";
					forMenuBuildingTXT[65]="Коса еще может послужить\nтебе. Если ты ее сейчас отправишь\nв кузницу, то придется дождаться,\nпока ее полностью не починят.\nТы точно хочешь ее починить?";
					// Indexes 67 to 70 start with a space and have no subject, so a building name
					// goes first: forMenuBuildingTXT[0] + forMenuBuildingTXT[69] gives "Sawmill
					// built" in English.
					forMenuBuildingTXT[66]="Ускорить за ";
					// Indexes 71 to 74, which follow, list their tools in the order pick, axe,
					// shovel, scythe. That order differs from the tool order used at 46 to 65, so
					// one tool offset cannot serve both ranges.
					forMenuBuildingTXT[67]=" строится";
					forMenuBuildingTXT[68]=" улучшается";
					forMenuBuildingTXT[69]=" построен";
					forMenuBuildingTXT[70]=" улучшен";
					forMenuBuildingTXT[71]="Для улучшения кирки\nтребуется построить:";
					forMenuBuildingTXT[72]="Для улучшения топора\nтребуется построить:";
					forMenuBuildingTXT[73]="Для улучшения лопаты\nтребуется построить:";
					forMenuBuildingTXT[74]="Для улучшения косы\nтребуется построить:";
					//Для сундуков
					forMenuBuildingTXT[75]="Здесь хранятся найденные\nсундуки и ключи!";
					// Indexes 75 to 81 cover the chest store: a heading, open and no-key states, a
					// key offer, the chest title, a contents heading and a take button.
					forMenuBuildingTXT[76]="Открыть сундук";
					forMenuBuildingTXT[77]="Нет ключа";
					forMenuBuildingTXT[78]="Получить ключ прямо сейчас?";
					forMenuBuildingTXT[79]="Сундук";
					forMenuBuildingTXT[80]="Содержимое сундука:";
					forMenuBuildingTXT[81]="Забрать сокровища";
					//Для квестов
					forMenuBuildingTXT[82]="Получить награду";
					// Indexes 82 to 84 are quest reward captions, and index 83 ends with a colon
					// so the reward goes after it. Indexes 85 to 90 are a mix of roulette,
					// click-limit and found-chest captions appended after the quest block.
					forMenuBuildingTXT[83]="Награда:";
					forMenuBuildingTXT[84]="Выполнено!";
					forMenuBuildingTXT[85]="Рулетка";
					// This entry reuses the wording of index 55 without its leading newline, so
					// the two are not interchangeable where line breaks matter.
					forMenuBuildingTXT[86]="Будет max кликов - ";
					forMenuBuildingTXT[87]="В нем должно быть, что-то интересное!";
					forMenuBuildingTXT[88]="Можно забрать с собой!";
					forMenuBuildingTXT[89]="Он будет доступен в Хижине\nКладоискателя. Там его можно\nбудет открыть.";
					forMenuBuildingTXT[90]="Забрать";
					break;

				// The English case fills all 91 indexes in the same order as the Russian case.
				// Keeping the two blocks aligned line for line makes a missing or shifted index
				// easy to spot.
				case 0:
					forMenuBuildingTXT[0]="Sawmill";
					forMenuBuildingTXT[1]="Quarry";
					forMenuBuildingTXT[2]="Forge";
					forMenuBuildingTXT[3]="Fisherman's house";
					forMenuBuildingTXT[4]="Boat of the fisherman";
					forMenuBuildingTXT[5]="Altar";
					forMenuBuildingTXT[6]="Geologist's house";
					forMenuBuildingTXT[7]="Foundry";
					forMenuBuildingTXT[8]="Bonfire";
					forMenuBuildingTXT[9]="The Treasure Hunter's House";
					forMenuBuildingTXT[10]="Handicraft";
					forMenuBuildingTXT[11]="Casino";
					forMenuBuildingTXT[12]="Observatory";
					forMenuBuildingTXT[13]="Bridge";
					forMenuBuildingTXT[14]="Market";
					forMenuBuildingTXT[15]="Fountain";
					forMenuBuildingTXT[16]="Well";
					forMenuBuildingTXT[17]="Field";
					forMenuBuildingTXT[18]="Mill";
					forMenuBuildingTXT[19]="Bakery";
					forMenuBuildingTXT[20]="Farm";
					forMenuBuildingTXT[21]="Jewelery";
					forMenuBuildingTXT[22]="Mint";
					forMenuBuildingTXT[23]="House";
					forMenuBuildingTXT[24]="Hotel";
					forMenuBuildingTXT[25]="Castle";
					// The English abbreviation at 26 ends with a period like the Russian one. Text
					// built by joining it straight after a number needs its own separating space.
					forMenuBuildingTXT[26]="lvl.";
					forMenuBuildingTXT[27]="The dragon can attack at any moment!";
					forMenuBuildingTXT[28]="Delay the appearance of the\ndragon for ";
					forMenuBuildingTXT[29]=" hours, donating the\nfollowing resources";
					forMenuBuildingTXT[30]="To donate resources";
					forMenuBuildingTXT[31]="Сlose";
					forMenuBuildingTXT[32]="Insufficient following resources,\nyou can buy them for gold";
					forMenuBuildingTXT[33]="To buy for ";
					forMenuBuildingTXT[34]="The settlement is still under\nthe protection of magic:";
					//Игровой автомат
					forMenuBuildingTXT[35]="Click on the chest!";
					forMenuBuildingTXT[36]="Take your prize!";
					forMenuBuildingTXT[37]="Take away the prize!";
					forMenuBuildingTXT[38]="Play and win various\nresources and gold coins!";
					forMenuBuildingTXT[39]="Play";
					forMenuBuildingTXT[40]="You can play every ";
					// The English casino wait text at 41 keeps the leading space, so 40 + 3 + 41
					// reads naturally without extra spacing from the caller.
					forMenuBuildingTXT[41]=" hours!\nUntil next game left:";
					forMenuBuildingTXT[42]="Play right now";
					forMenuBuildingTXT[43]="Chests";
					forMenuBuildingTXT[44]="Win one of the resources";
					forMenuBuildingTXT[45]="Let 's go";
					//Итегрированные улучшения
					forMenuBuildingTXT[46]="Ax. (max clicks - ";
					forMenuBuildingTXT[47]="Shovel. (max clicks - ";
					forMenuBuildingTXT[48]="Pick. (max clicks - ";
					forMenuBuildingTXT[49]="Scythe. (max clicks - ";
					forMenuBuildingTXT[50]="Improvement of ax";
					forMenuBuildingTXT[51]="Improvement of shovel";
					forMenuBuildingTXT[52]="Improvement of pick";
					forMenuBuildingTXT[53]="Improvement of scythe";
					forMenuBuildingTXT[54]="Now the max number of clicks - ";
					forMenuBuildingTXT[55]="\nIt will be the max number of clicks - ";
					forMenuBuildingTXT[56]="To improve";
					forMenuBuildingTXT[57]="Cancel";
					//Починка всех инструментов
					forMenuBuildingTXT[58]="To repair the ax";
					forMenuBuildingTXT[59]="To repair the shovel";
					forMenuBuildingTXT[60]="To repair the pick";
					forMenuBuildingTXT[61]="To repair the scythe";
					forMenuBuildingTXT[62]="The ax can still serve you.\nIf you send it to the forge now,\nyou'll have to wait until it is\ncompletely repaired. Are you\nsure you want to repair it?";
					forMenuBuildingTXT[63]="The shovel can still serve\nyou. If you send it to the forge\nnow, you'll have to wait until it\nis completely repaired. Are you\nsure you want to repair it?";
					forMenuBuildingTXT[64]="The pick can still serve you.\nIf you send it to the forge now,\nyou'll have to wait until it is\ncompletely repaired. Are you\nsure you want to repair it?";
					forMenuBuildingTXT[65]="The scyth can still serve you.\nIf you send it to the forge now,\nyou'll have to wait until it is\ncompletely repaired. Are you\nsure you want to repair it?";
					forMenuBuildingTXT[66]="To step up  ";
					forMenuBuildingTXT[67]=" to be under construction";
					forMenuBuildingTXT[68]=" is improving";
					forMenuBuildingTXT[69]=" built";
					forMenuBuildingTXT[70]=" to be improved";
					forMenuBuildingTXT[71]="To improve the pick it\nis required to build:";
					forMenuBuildingTXT[72]="To improve the ax it\nis required to build:";
					forMenuBuildingTXT[73]="To improve the shovel\nit is required to build:";
					forMenuBuildingTXT[74]="To improve the scythe\nit is required to build:";
					//Для сундуков
					forMenuBuildingTXT[75]="The found chests and\nkeys are stored here!";
					forMenuBuildingTXT[76]="To open the chest";
					forMenuBuildingTXT[77]="No key";
					forMenuBuildingTXT[78]="To get the key right now?";
					forMenuBuildingTXT[79]="Chest";
					forMenuBuildingTXT[80]="The content of the chest:";
					forMenuBuildingTXT[81]="To take away treasures";
					//Для квестов
					forMenuBuildingTXT[82]="To get reward";
					forMenuBuildingTXT[83]="Reward:";
					forMenuBuildingTXT[84]="Completed!";
					forMenuBuildingTXT[85]="Roulette";
					forMenuBuildingTXT[86]="It will be the max number of clicks - ";
					forMenuBuildingTXT[87]="There must be something interesting in it!";
					forMenuBuildingTXT[88]="You can take away it with you!";
					forMenuBuildingTXT[89]="It will be available in\nthe Treasure Hunter's Hut.\nThere it can be opened";
					forMenuBuildingTXT[90]="To take away";
					break;
				
			}
		}




		/// <summary>
		/// Holds 91 strings describing buildings. Indexes 0 to 25 are upgrade prompts in the same
		/// building order as forMenuBuildingTXT, and later entries are effect descriptions,
		/// production recipe fragments, time units and construction and production captions.
		/// </summary>
		public string[] forMenuBuildingCoreTXT;

		//Building Core Text 
		public void BuildingCoreTXT(byte languageKey){
			// The length is 91, the same as forMenuBuildingTXT, but the two tables are independent
			// arrays, and index 26 onward means different things in each.
			forMenuBuildingCoreTXT = new string[91];
			switch (languageKey) {

				case 1:
					// Each upgrade prompt ends with "до " or "to " and a trailing space, so the
					// target level follows directly, and the abbreviation at 26 can be added after
					// it.
					forMenuBuildingCoreTXT[0]="Улучшить лесопилку до ";
					forMenuBuildingCoreTXT[1]="Улучшить каменоломню до ";
					forMenuBuildingCoreTXT[2]="Улучшить кузницу до ";
					forMenuBuildingCoreTXT[3]="Улучшить дом рыбака до ";
					forMenuBuildingCoreTXT[4]="Улучшить лодку рыбака до ";
					forMenuBuildingCoreTXT[5]="Улучшить алтарь до ";
					forMenuBuildingCoreTXT[6]="Улучшить дом геолога до ";
					forMenuBuildingCoreTXT[7]="Улучшить литейную до ";
					forMenuBuildingCoreTXT[8]="Улучшить костер до ";
					forMenuBuildingCoreTXT[9]="Улучшить дом кладоискателя до ";
					forMenuBuildingCoreTXT[10]="Улучшить ремесленную до ";
					forMenuBuildingCoreTXT[11]="Улучшить казино до ";
					forMenuBuildingCoreTXT[12]="Улучшить обсерваторию до ";
					forMenuBuildingCoreTXT[13]="Улучшить мост до ";
					forMenuBuildingCoreTXT[14]="Улучшить рынок до ";
					forMenuBuildingCoreTXT[15]="Улучшить фонтан до ";
					forMenuBuildingCoreTXT[16]="Улучшить колодец до ";
					forMenuBuildingCoreTXT[17]="Улучшить поле до ";
					forMenuBuildingCoreTXT[18]="Улучшить мельницу до ";
					forMenuBuildingCoreTXT[19]="Улучшить пекарню до ";
					forMenuBuildingCoreTXT[20]="Улучшить ферму до ";
					forMenuBuildingCoreTXT[21]="Улучшить ювелирную до ";
					forMenuBuildingCoreTXT[22]="Улучшить монетный двор до ";
					forMenuBuildingCoreTXT[23]="Улучшить дом до ";
					forMenuBuildingCoreTXT[24]="Улучшить гостиницу до ";
					forMenuBuildingCoreTXT[25]="Улучшить замок до ";
					// The level abbreviation is repeated here so that this table can form an
					// upgrade line without reading forMenuBuildingTXT.
					forMenuBuildingCoreTXT[26]="ур.";
					// Index 27 ends with a space, ready for a product name or amount. Indexes 28
					// to 47 are effect descriptions for particular buildings, and several of them
					// (29, 38, 39, 43, 47) end mid-sentence so that a number completes them.
					forMenuBuildingCoreTXT[27]="Производит ";
					forMenuBuildingCoreTXT[28]="Ремонтирует и улучшает инструменты";
					forMenuBuildingCoreTXT[29]="В лесу, шахте или на поле\nшанс найти сундук с кладом - ";
					forMenuBuildingCoreTXT[30]="В шахте появится еще больше глины,\nа корней будет меньше";
					forMenuBuildingCoreTXT[31]="В шахте появится уголь,\nа корней почти не останется";
					forMenuBuildingCoreTXT[32]="В шахте появится железо, еще\nбольше угля, а корней не будет";
					forMenuBuildingCoreTXT[33]="В шахте появится еще больше\nжелезной руды и угля";
					forMenuBuildingCoreTXT[34]="В шахте появится золотая руда";
					forMenuBuildingCoreTXT[35]="В шахте появится еще больше\nзолотой руды";
					forMenuBuildingCoreTXT[36]="В шахте появятся алмазы";
					forMenuBuildingCoreTXT[37]="В шахте появится еще больше\nалмазов";
					// Index 38 ends in "на " / "by ", so the amount of the catch increase is
					// appended straight after it.
					forMenuBuildingCoreTXT[38]="Увеличивает улов рыбака на ";
					// Indexes 39 and 40 give a range: 39 + 5 + 40 + 10 reads "Every 2 hours
					// provides 3 random\nresources. In an amount from 5 to 10". Index 47 begins a
					// coin range the same way and reuses 40 for " to ".
					forMenuBuildingCoreTXT[39]="Каждые 2 часа предоставляет 3 случай-\nных ресурса. В количестве от ";
					forMenuBuildingCoreTXT[40]=" до ";
					forMenuBuildingCoreTXT[41]="Оттяни появление дракона на\n";
					forMenuBuildingCoreTXT[42]=" часов, принеся в жертву ресурсы";
					forMenuBuildingCoreTXT[43]="Ожидание слудующей игры\nбудет ";
					forMenuBuildingCoreTXT[44]="Увеличивает границы деревни";
					forMenuBuildingCoreTXT[45]="Улучшение моста";
					forMenuBuildingCoreTXT[46]="Размен товаров по более\nвыгодному курсу";
					forMenuBuildingCoreTXT[47]="Каждые 2 часа предоставляет монеты\nВ количестве от ";
					// Indexes 48 to 66 are recipe fragments that each start with a space and sit
					// between numbers. For a sawmill, 10 + [48] + 20 + [49] + 30 + [69] gives "10
					// boards made of 20 logs\nfor 30 minutes". The foundry recipe at 55 to 57 and
					// the jewelry recipe at 62 to 64 take two inputs, so they need three numbers
					// before the time.
					forMenuBuildingCoreTXT[48]=" досок из ";
					forMenuBuildingCoreTXT[49]=" бревен\nза ";
					forMenuBuildingCoreTXT[50]=" блоков из ";
					forMenuBuildingCoreTXT[51]=" камней\nза ";
					forMenuBuildingCoreTXT[52]=" еды за ";
					forMenuBuildingCoreTXT[53]=" посуды из ";
					forMenuBuildingCoreTXT[54]=" глины\nза ";
					// The foundry fragment at 55 covers both metal and gold output in one phrase,
					// so one recipe line serves either ingot type.
					forMenuBuildingCoreTXT[55]=" слитков металла или золота\nиз ";
					forMenuBuildingCoreTXT[56]=" руды и ";
					forMenuBuildingCoreTXT[57]=" угля за ";
					forMenuBuildingCoreTXT[58]=" муки из ";
					forMenuBuildingCoreTXT[59]=" зерна\nза ";
					forMenuBuildingCoreTXT[60]=" еды из ";
					forMenuBuildingCoreTXT[61]=" муки\nза ";
					forMenuBuildingCoreTXT[62]=" колец\nиз ";
					forMenuBuildingCoreTXT[63]=" алмазов и ";
					forMenuBuildingCoreTXT[64]=" золотых слитков за ";
					forMenuBuildingCoreTXT[65]=" монет из ";
					forMenuBuildingCoreTXT[66]=" золотых слитков\nза ";
					forMenuBuildingCoreTXT[67]="Позволяет улучшать другие здания";
					forMenuBuildingCoreTXT[68]="Возможно надежное укрытие от дракона";
					// Indexes 69 and 70 are time units with a leading space, chosen by whether a
					// duration is shown in minutes or hours. Russian uses a single plural form
					// here regardless of the number.
					forMenuBuildingCoreTXT[69]=" минут";
					forMenuBuildingCoreTXT[70]=" часов";
					//Строительство
					forMenuBuildingCoreTXT[71]="Завершить строительство";
					forMenuBuildingCoreTXT[72]="Построить";
					forMenuBuildingCoreTXT[73]=" за работу";
					//Производство
					forMenuBuildingCoreTXT[74]="Скорость производства упадет на 90%\nесли не предоставить рабочим еду";
					// Indexes 74 to 78 describe the food rule for production: a warning, a start
					// button, a reduced-speed notice, and the two worker states, fed and no food.
					// The 90% figure is part of the text only and is not computed here.
					forMenuBuildingCoreTXT[75]="Начать производство";
					forMenuBuildingCoreTXT[76]="Скорость производства снижена на 90%";
					forMenuBuildingCoreTXT[77]="накормлены";
					forMenuBuildingCoreTXT[78]="нет еды";
					forMenuBuildingCoreTXT[79]="Предоставляет 3 случайных\nресурса из следующих:";
					forMenuBuildingCoreTXT[80]="Бревна, Доски, Камни,\nБлоки, Уголь и Руда";
					forMenuBuildingCoreTXT[81]="Предоставляет золотые монеты";
					forMenuBuildingCoreTXT[82]="Собрать";
					forMenuBuildingCoreTXT[83]="Завершить производство";
					forMenuBuildingCoreTXT[84]="Дает возможность строить на другом берегу";
					forMenuBuildingCoreTXT[85]="Можно обменивать один вид\nресурса на другой";
					forMenuBuildingCoreTXT[86]="Без воды не будет урожая!";
					forMenuBuildingCoreTXT[87]="Будет гостиница! Будут\nновые люди для работы!";
					forMenuBuildingCoreTXT[88]="Город растет, людям\nнадо где-то жить!";
					forMenuBuildingCoreTXT[89]="Жители уверены, что замок должен надежно\nзащитить их от нападения дракона!";
					forMenuBuildingCoreTXT[90]="Показать";
					break;

				// The English case fills the same 91 slots. The recipe fragments keep the same
				// leading and trailing spaces as the Russian ones, so one piece of assembly code
				// can handle either language.
				case 0:
					forMenuBuildingCoreTXT[0]="To improve the sawmill to ";
					forMenuBuildingCoreTXT[1]="To improve the quarry to ";
					forMenuBuildingCoreTXT[2]="To improve the forge to ";
					forMenuBuildingCoreTXT[3]="To improve the Fisherman's house to ";
					forMenuBuildingCoreTXT[4]="To improve the Fisherman's boat  to ";
					forMenuBuildingCoreTXT[5]="To improve the altar to ";
					forMenuBuildingCoreTXT[6]="To improve the Geologist's house to ";
					forMenuBuildingCoreTXT[7]="To improve the foundry to ";
					forMenuBuildingCoreTXT[8]="To improve the bonfire to ";
					forMenuBuildingCoreTXT[9]="To improve the Treasure Hunter's house to ";
					forMenuBuildingCoreTXT[10]="To improve the handicraft to ";
					forMenuBuildingCoreTXT[11]="To improve the casino to ";
					forMenuBuildingCoreTXT[12]="To improve the observatory to ";
					forMenuBuildingCoreTXT[13]="To improve the bridge to ";
					forMenuBuildingCoreTXT[14]="To improve the market to ";
					forMenuBuildingCoreTXT[15]="To improve the fountain to ";
					forMenuBuildingCoreTXT[16]="To improve the well to ";
					forMenuBuildingCoreTXT[17]="To improve the field to ";
					forMenuBuildingCoreTXT[18]="To improve the mill to ";
					forMenuBuildingCoreTXT[19]="To improve the bakery to ";
					forMenuBuildingCoreTXT[20]="To improve the farm to ";
					forMenuBuildingCoreTXT[21]="To improve the jewelery to ";
					forMenuBuildingCoreTXT[22]="To improve the mint house to ";
					forMenuBuildingCoreTXT[23]="To improve the house to ";
					forMenuBuildingCoreTXT[24]="To improve the hotel to ";
					forMenuBuildingCoreTXT[25]="To improve the castle to ";
					forMenuBuildingCoreTXT[26]="lvl.";
					forMenuBuildingCoreTXT[27]="Produces ";
					forMenuBuildingCoreTXT[28]="Repairs and improves tools";
					forMenuBuildingCoreTXT[29]="There is a chance to find a\ntreasure chest in the forest,\nmine or on the field - ";
					forMenuBuildingCoreTXT[30]="There will be even more clay\nin the mine, and the roots\nwill be smaller";
					forMenuBuildingCoreTXT[31]="Coal will appear in the mine,\nbut there will be almost no\nroots left";
					forMenuBuildingCoreTXT[32]="There will be iron, more coal\nin the mine, but there will\nbe no rootsт";
					forMenuBuildingCoreTXT[33]="There will be even more iron\nore and coal in the mine";
					forMenuBuildingCoreTXT[34]="There will be gold ore\nin the mine";
					forMenuBuildingCoreTXT[35]="There will be even more\ngold ore in the mine";
					forMenuBuildingCoreTXT[36]="There will be diamonds\nin the mine";
					forMenuBuildingCoreTXT[37]="There will be even more\ndiamonds in the mine";
					forMenuBuildingCoreTXT[38]="Increases fisherman's catch by ";
					forMenuBuildingCoreTXT[39]="Every 2 hours provides 3 random\nresources. In an amount from ";
					forMenuBuildingCoreTXT[40]=" to ";
					forMenuBuildingCoreTXT[41]="Delay the appearance of the dragon for\n";
					forMenuBuildingCoreTXT[42]=" hours, donating the following resources";
					forMenuBuildingCoreTXT[43]="Waiting for the next game\nwill ";
					forMenuBuildingCoreTXT[44]="Increases the boundaries of the village";
					forMenuBuildingCoreTXT[45]="Improving the bridge";
					forMenuBuildingCoreTXT[46]="Exchange of goods at a\nmore favorable rate";
					forMenuBuildingCoreTXT[47]="Every 2 hours provides\ncoins in the amount of ";
					forMenuBuildingCoreTXT[48]=" boards made of ";
					forMenuBuildingCoreTXT[49]=" logs\nfor ";
					forMenuBuildingCoreTXT[50]=" blocks made of ";
					forMenuBuildingCoreTXT[51]=" stones\nfor ";
					forMenuBuildingCoreTXT[52]=" food for ";
					forMenuBuildingCoreTXT[53]=" dishes made of ";
					forMenuBuildingCoreTXT[54]=" clay\nfor ";
					forMenuBuildingCoreTXT[55]=" metal ingots or gold made\nof  ";
					forMenuBuildingCoreTXT[56]=" ore and ";
					forMenuBuildingCoreTXT[57]=" coal for ";
					forMenuBuildingCoreTXT[58]=" flour made of ";
					forMenuBuildingCoreTXT[59]=" corn\nfor ";
					forMenuBuildingCoreTXT[60]=" food made of ";
					forMenuBuildingCoreTXT[61]=" flour\nfor ";
					forMenuBuildingCoreTXT[62]=" rings\nmade of ";
					forMenuBuildingCoreTXT[63]=" diamonds and ";
					forMenuBuildingCoreTXT[64]=" gold bars for ";
					forMenuBuildingCoreTXT[65]=" coins made of ";
					forMenuBuildingCoreTXT[66]=" golden bars\nfor ";
					forMenuBuildingCoreTXT[67]="Allows to improve other buildings";
					forMenuBuildingCoreTXT[68]="The safe shelter from the dragon is possible";
					forMenuBuildingCoreTXT[69]=" minutes";
					forMenuBuildingCoreTXT[70]=" hours";
					//Building
					forMenuBuildingCoreTXT[71]="To finish the building";
					forMenuBuildingCoreTXT[72]="To build";
					forMenuBuildingCoreTXT[73]=" for work";
					//Production
					forMenuBuildingCoreTXT[74]="The production rate will drop by 90%\nif you do not provide workers with food";
					forMenuBuildingCoreTXT[75]="To start production";
					forMenuBuildingCoreTXT[76]="Production speed is reduced by 90%";
					forMenuBuildingCoreTXT[77]="full-fed";
					forMenuBuildingCoreTXT[78]="no food";
					forMenuBuildingCoreTXT[79]="Provides 3 random resources\nfrom the following:";
					forMenuBuildingCoreTXT[80]="Logs, Boards, Stones,\nBlocks, Coal and Ore";
					forMenuBuildingCoreTXT[81]="Provides golden coins";
					forMenuBuildingCoreTXT[82]="To collect";
					forMenuBuildingCoreTXT[83]="To finish production";
					forMenuBuildingCoreTXT[84]="Allows to build on the other shore";
					forMenuBuildingCoreTXT[85]="You can exchange one type of resource for another";
					forMenuBuildingCoreTXT[86]="Without water there will be no harvest!";
					forMenuBuildingCoreTXT[87]="There will be a hotel!\nThere will be new people for work!";
					forMenuBuildingCoreTXT[88]="The city is growing, people\nneed to live somewhere!";
					forMenuBuildingCoreTXT[89]="Citizens are sure that the castle\nmust protect them reliably from\nthe attack of the dragon!";
					forMenuBuildingCoreTXT[90]="To follow";
					break;
			}
		}






		/// <summary>
		/// Holds 23 construction requirement headings. Their order starts with the fisherman's
		/// house and does not follow the 26-building order of the other tables. The sawmill, quarry
		/// and forge have no entry.
		/// </summary>
		public string[] forMenuChooseBuildingTXT;

		//Choose Building
		public void ChooseBuildingTXT(byte languageKey){
			// The length is 23 and indexes 0 to 22 are written in both cases. Because the order is
			// its own, an index into forMenuBuildingTXT cannot be reused here without a mapping.
			forMenuChooseBuildingTXT = new string[23];
			switch (languageKey) {

				case 1:
					// Each heading ends with "требуется:" after a newline, so the resource list
					// shown beneath it starts on its own line.
					forMenuChooseBuildingTXT[0]="Для строительства Дома Рыбака\nтребуется:";
					forMenuChooseBuildingTXT[1]="Для строительства Дома Геолога\nтребуется:";
					forMenuChooseBuildingTXT[2]="Для строительства Дома Кладоискателя\nтребуется:";
					forMenuChooseBuildingTXT[3]="Для строительства Лодки Рыбака\nтребуется:";
					forMenuChooseBuildingTXT[4]="Для строительства Ремесленной\nтребуется:";
					forMenuChooseBuildingTXT[5]="Для строительства Литейной\nтребуется:";
					forMenuChooseBuildingTXT[6]="Для строительства Костра\nтребуется:";
					forMenuChooseBuildingTXT[7]="Для строительства Алтаря\nтребуется:";
					forMenuChooseBuildingTXT[8]="Для строительства Казино\nтребуется:";
					forMenuChooseBuildingTXT[9]="Для строительства Обсерватории\nтребуется:";
					forMenuChooseBuildingTXT[10]="Для строительства Моста\nтребуется:";
					forMenuChooseBuildingTXT[11]="Для строительства Рынка\nтребуется:";
					forMenuChooseBuildingTXT[12]="Для строительства Колодца\nтребуется:";
					forMenuChooseBuildingTXT[13]="Для строительства Поля\nтребуется:";
					forMenuChooseBuildingTXT[14]="Для строительства Гостиницы\nтребуется:";
					forMenuChooseBuildingTXT[15]="Для строительства Дома\nтребуется:";
					forMenuChooseBuildingTXT[16]="Для строительства Мельницы\nтребуется:";
					forMenuChooseBuildingTXT[17]="Для строительства Пекарни\nтребуется:";
					forMenuChooseBuildingTXT[18]="Для строительства Фермы\nтребуется:";
					forMenuChooseBuildingTXT[19]="Для строительства Ювелирной\nтребуется:";
					forMenuChooseBuildingTXT[20]="Для строительства Монетного Двора\nтребуется:";
					forMenuChooseBuildingTXT[21]="Для строительства Фонтана\nтребуется:";
					forMenuChooseBuildingTXT[22]="Для строительства Замка\nтребуется:";
					break;

				// The English headings keep the same index-to-building order as the Russian ones:
				// for example, 3 is the fisherman's boat and 22 is the castle in both.
				case 0:
					forMenuChooseBuildingTXT[0]="For the construction of the Fisherman's\nHouse it is required:";
					forMenuChooseBuildingTXT[1]="For the construction of the House of\nGeologist it is required:";
					forMenuChooseBuildingTXT[2]="For the construction of the Treasure\nHunter's House it is required:";
					forMenuChooseBuildingTXT[3]="For the construction of the Fisherman\ns boat it is required:";
					forMenuChooseBuildingTXT[4]="For the construction of thе Handicraft\nit is required:";
					forMenuChooseBuildingTXT[5]="For the construction of the Foundry\nit is required:";
					forMenuChooseBuildingTXT[6]="For the construction of the Bonfire\nit is required:";
					forMenuChooseBuildingTXT[7]="For the construction of the Altar\nit is required:";
					forMenuChooseBuildingTXT[8]="For the construction of the Casino\nit is required:";
					forMenuChooseBuildingTXT[9]="For the construction of the Observatory\nit is required:";
					forMenuChooseBuildingTXT[10]="For the construction of the Bridge\nit is required:";
					forMenuChooseBuildingTXT[11]="For the construction of the Market\nit is required:";
					forMenuChooseBuildingTXT[12]="For the construction of the Well\nit is required:";
					forMenuChooseBuildingTXT[13]="For the construction of the Field\nit is required:";
					forMenuChooseBuildingTXT[14]="For the construction of the Hotel\nit is required:";
					forMenuChooseBuildingTXT[15]="For the construction of the House\nit is required:";
					forMenuChooseBuildingTXT[16]="For the construction of the Mill\nit is required:";
					forMenuChooseBuildingTXT[17]="For the construction of the Bakery\nit is required:";
					forMenuChooseBuildingTXT[18]="For the construction of the Farm\nit is required:";
					forMenuChooseBuildingTXT[19]="For the construction of the Jewelry\nit is required:";
					forMenuChooseBuildingTXT[20]="For the construction of the Mint\nit is required:";
					forMenuChooseBuildingTXT[21]="For the construction of the Fountain\nit is required:";
					forMenuChooseBuildingTXT[22]="For the construction of the Castle\nit is required:";
					break;

			}
		}




		/// <summary>
		/// Holds 14 market and bonus-lake strings: the exchange captions at 0 to 7, two
		/// locked-market explanations at 8 and 9, and the lake prompt, its yes button, and success
		/// and error messages at 10 to 13.
		/// </summary>
		public string[] forMenuMarketTXT;	

		//Для рынка
		public void MarketTXT(byte languageKey){
			// The length is 14, so index 13 is the last valid slot, and both cases stop there.
			forMenuMarketTXT = new string[14];
			switch (languageKey) {
				case 1:
					// Index 5 repeats the "close" caption that also sits at
					// forMenuBuildingTXT[31], but the two are separate copies in separate arrays.
					forMenuMarketTXT[0]="Здесь можно поменять один вид\nресурса на другой";
					forMenuMarketTXT[1]="Продать";
					forMenuMarketTXT[2]="Купить";
					// Index 3 puts each word on its own line, which suits a narrow selection slot.
					// Changing the wording means rewrapping it the same way.
					forMenuMarketTXT[3]="Нажмите\nдля\nвыбора";
					forMenuMarketTXT[4]="Обменять";
					forMenuMarketTXT[5]="Закрыть";
					forMenuMarketTXT[6]="Ресурсы для продажи";
					forMenuMarketTXT[7]="Ресурсы для покупки";
					forMenuMarketTXT[8]="На рынке можно поменять один\nвид ресурса на другой.\n\nПродолжай развивать поселение\nи в скором времени рынок\nбудет доступен.";
					forMenuMarketTXT[9]="На рынке можно поменять один\nвид ресурса на другой.\n\nЗдание сейчас почти разрушено.\nДля обмена товарами - его\nнеобходимо отремонтировать.";
					// The lake prompt ends with a trailing newline. Index 11 holds the only answer
					// text in the table, and indexes 12 and 13 report the outcome.
					forMenuMarketTXT[10]= "Есть неподалеку отсюда маленькое,\nволшебное озеро. На дне его постоянно\nпоявляются золотые монеты!\nПосмотрим на дно и поищем монеты,\nсквозь отражение с мелькающими\nкартинками?\n";
					forMenuMarketTXT[11]="Да";
					forMenuMarketTXT[12]="Отлично! Мы славно потрудились!";
					forMenuMarketTXT[13]="Упс! Произошла ошибка!";
					break;

				// The English case fills the same 14 slots, with 8 and 9 again giving the two
				// market-unavailable explanations, which differ in their second paragraph.
				case 0:
					forMenuMarketTXT[0]="Here You can exchange one type\nof resource to another";
					forMenuMarketTXT[1]="To sell";
					forMenuMarketTXT[2]="To buy";
					forMenuMarketTXT[3]="Click\nto\nselect";
					forMenuMarketTXT[4]="To exchange";
					forMenuMarketTXT[5]="To close";
					forMenuMarketTXT[6]="Resources for sale";
					forMenuMarketTXT[7]="Resources for purchase";
					forMenuMarketTXT[8]="It is possible to exchange one\ntype of resource to another.\nin the market.\nContinue to develop the settlement\nand the market will be\navailable soon.";
					forMenuMarketTXT[9]="It is possible to exchange one\ntype of resource to another.\nin the market.\nThe building is almost destroyed now.\nFor the exchange of goods -\nit must be repaired.";
					forMenuMarketTXT[10]= "There is a small magical lake\nnearby. Golden coins spawns\nat its bottom constantly!\nLet's look to it and find\nsome coins through reflections\nwith sparkling pictures.\n";
					forMenuMarketTXT[11]="Yes";
					forMenuMarketTXT[12]="Excellent! We did a good job!";
					forMenuMarketTXT[13]="Oops! An error has occurred!";
					break;
			}
		}



		//Квесты
		public string[] forMenuQuestTXT;

		/// <summary>
		/// Fills forMenuQuestTXT with 77 quest strings: time-remaining parts at 0 to 2, build goals
		/// at 3 to 26 and 70 to 72, action verbs at 28 to 42, nouns and counters at 43 to 69 and
		/// 74, and a heading and a repair goal at 73 and 75.
		/// </summary>
		public void QuestionTXT(byte languageKey){
			// The length 77 covers indexes 0 to 76, and the assignments are not in index order: 70
			// to 72 are written before 28. The order in which slots are written makes no
			// difference, since each index is set once per case.
			forMenuQuestTXT = new string[77];
			switch (languageKey) {
				case 1:
					// Indexes 0 and 1 differ only in starting with a space or a newline, so the
					// remaining time can follow a goal on the same line or below it. 1 + 2 + [2]
					// gives "\nIt remains to wait (2 hours". The opening parenthesis is not closed
					// in these strings.
					forMenuQuestTXT[0]=" Осталось (";
					forMenuQuestTXT[1]="\nОсталось (";
					forMenuQuestTXT[2]=" часа";

					// The build goals at 3 to 26 do not follow the building order of
					// forMenuBuildingTXT. The quarry appears at both 4 and 5, and the treasure
					// hunter's house, bonfire and fountain sit at 70, 71 and 72. A building index
					// therefore cannot be turned into a quest index by adding a fixed offset.
					forMenuQuestTXT[3]="Построить лесопилку";
					forMenuQuestTXT[4]="Построить каменоломню";
					// This entry holds the same text as index 4, so either index shows the same
					// goal.
					forMenuQuestTXT[5]="Построить каменоломню"; 
					forMenuQuestTXT[6]="Построить кузницу";
					forMenuQuestTXT[7]="Построить дом рыбака";
					forMenuQuestTXT[8]="Построить лодку рыбака";
					forMenuQuestTXT[9]="Построить алтарь";
					forMenuQuestTXT[10]="Построить дом геолога";
					forMenuQuestTXT[11]="Построить литейную";
					forMenuQuestTXT[12]="Построить ремесленную";
					forMenuQuestTXT[13]="Построить казино";
					forMenuQuestTXT[14]="Построить обсерваторию";
					forMenuQuestTXT[15]="Построить мост";
					forMenuQuestTXT[16]="Построить рынок";
					forMenuQuestTXT[17]="Построить колодец";
					forMenuQuestTXT[18]="Построить поле";
					forMenuQuestTXT[19]="Построить мельницу";
					forMenuQuestTXT[20]="Построить пекарню";
					forMenuQuestTXT[21]="Построить ферму";
					forMenuQuestTXT[22]="Построить ювелирную";
					forMenuQuestTXT[23]="Построить монетный двор";
					forMenuQuestTXT[24]="Построить дом";
					forMenuQuestTXT[25]="Построить гостиницу";
					forMenuQuestTXT[26]="Построить замок";
					forMenuQuestTXT[27]="ур.";
					// These three goals are placed after the noun block, at 70 to 72. This keeps
					// every earlier index in place while the build goals are set in the same case.
					forMenuQuestTXT[70]="Построить дом кладоискателя";
					forMenuQuestTXT[71]="Построить костер";
					forMenuQuestTXT[72]="Построить фонтан";

					// Indexes 28 to 42 are verbs or verb phrases. All except 42 end with a space
					// so that a count or object follows. Index 42 is a complete goal and takes
					// nothing after it.
					forMenuQuestTXT[28]="Собрать за 1 визит ";
					forMenuQuestTXT[29]="Завершить за 1 визит ";
					forMenuQuestTXT[30]="Сжечь за 1 визит ";
					forMenuQuestTXT[31]="Собрать ";
					forMenuQuestTXT[32]="Завершить ";
					forMenuQuestTXT[33]="Сжечь ";
					forMenuQuestTXT[34]="Произвести ";
					forMenuQuestTXT[35]="Сломать ";
					forMenuQuestTXT[36]="Починить ";
					forMenuQuestTXT[37]="Улучшить ";
					forMenuQuestTXT[38]="Выйграть в казино ";
					forMenuQuestTXT[39]="Купить на рынке ";
					forMenuQuestTXT[40]="Продать на рынке ";
					forMenuQuestTXT[41]="Открыть ";
					forMenuQuestTXT[42]="Сделать пожертвование в храм";
					// The nouns and counter words at 43 to 69 carry no leading or trailing spaces,
					// unlike the verbs before them, so whatever joins a number to one of them has
					// to add the separator itself.
					forMenuQuestTXT[43]="плиток";
					forMenuQuestTXT[44]="бонусов";
					forMenuQuestTXT[45]="линий";
					forMenuQuestTXT[46]="и";
					forMenuQuestTXT[47]="до";
					forMenuQuestTXT[48]="уровня";
					forMenuQuestTXT[49]="раз";
					forMenuQuestTXT[50]="сундуков";
					forMenuQuestTXT[51]="кирку";
					forMenuQuestTXT[52]="лопату";
					forMenuQuestTXT[53]="топор";
					forMenuQuestTXT[54]="косу";
					forMenuQuestTXT[55]="дерева";
					forMenuQuestTXT[56]="камня";
					forMenuQuestTXT[57]="глины";
					forMenuQuestTXT[58]="угля";
					forMenuQuestTXT[59]="железной руды";
					forMenuQuestTXT[60]="золотой руды";
					forMenuQuestTXT[61]="алмазов";
					forMenuQuestTXT[62]="зерна";
					forMenuQuestTXT[63]="досок";
					forMenuQuestTXT[64]="блоков";
					forMenuQuestTXT[65]="посуды";
					forMenuQuestTXT[66]="муки";
					forMenuQuestTXT[67]="железных слитков";
					forMenuQuestTXT[68]="золотых слидков";
					forMenuQuestTXT[69]="колец";
					forMenuQuestTXT[73]="Задания";
					forMenuQuestTXT[74]="еды";
					forMenuQuestTXT[75]="Починить каменоломню";
					forMenuQuestTXT[76]="ур";
					break;

				// The English case fills the same 77 indexes, with the same out-of-order write of
				// 70 to 72 and the same pair of quarry goals at 4 and 5.
				case 0:
					forMenuQuestTXT[0]=" It remains to wait (";
					forMenuQuestTXT[1]="\nIt remains to wait (";
					forMenuQuestTXT[2]=" hours";

					forMenuQuestTXT[3]="To build a sawmill";
					forMenuQuestTXT[4]="To build a quarry";
					forMenuQuestTXT[5]="To build a quarry";
					forMenuQuestTXT[6]="To build a forge";
					forMenuQuestTXT[7]="To build the Fisherman's house";
					forMenuQuestTXT[8]="To build the Fisherman's boat";
					forMenuQuestTXT[9]="To build an altar";
					forMenuQuestTXT[10]="To build the house of the geologist";
					forMenuQuestTXT[11]="To build a foundry";
					forMenuQuestTXT[12]="To build a handicraft";
					forMenuQuestTXT[13]="To build a casino";
					forMenuQuestTXT[14]="To build an observatory";
					forMenuQuestTXT[15]="To build a bridge";
					forMenuQuestTXT[16]="To build a market";
					forMenuQuestTXT[17]="To build a well";
					forMenuQuestTXT[18]="To build a field";
					forMenuQuestTXT[19]="To build a mill";
					forMenuQuestTXT[20]="To build a bakery";
					forMenuQuestTXT[21]="To build a farm";
					forMenuQuestTXT[22]="To build a jewelry";
					forMenuQuestTXT[23]="To build a mint";
					forMenuQuestTXT[24]="To build a house";
					forMenuQuestTXT[25]="To build a hotel";
					forMenuQuestTXT[26]="To build a castle";
					forMenuQuestTXT[27]="lvl.";
					forMenuQuestTXT[70]="To build a treasure hunter's house";
					forMenuQuestTXT[71]="To build a bonfire";
					forMenuQuestTXT[72]="To build a fountain";

					forMenuQuestTXT[28]="To collect for 1 visit ";
					forMenuQuestTXT[29]="To complete within 1 visit ";
					forMenuQuestTXT[30]="To burn for 1 visit ";
					forMenuQuestTXT[31]="To collect ";
					forMenuQuestTXT[32]="To complete ";
					forMenuQuestTXT[33]="To burn ";
					forMenuQuestTXT[34]="To produce ";
					forMenuQuestTXT[35]="To break down ";
					forMenuQuestTXT[36]="To repair ";
					forMenuQuestTXT[37]="To improve ";
					forMenuQuestTXT[38]="To win at the casino ";
					forMenuQuestTXT[39]="To buy in the market ";
					forMenuQuestTXT[40]="To sell in the market ";
					forMenuQuestTXT[41]="To open ";
					forMenuQuestTXT[42]="To make a donation to the temple";
					forMenuQuestTXT[43]="cells";
					forMenuQuestTXT[44]="bonus";
					forMenuQuestTXT[45]="lines";
					forMenuQuestTXT[46]="and";
					forMenuQuestTXT[47]="to";
					forMenuQuestTXT[48]="level";
					forMenuQuestTXT[49]="time";
					forMenuQuestTXT[50]="chests";
					forMenuQuestTXT[51]="pick";
					forMenuQuestTXT[52]="shovel";
					forMenuQuestTXT[53]="ax";
					forMenuQuestTXT[54]="scythe";
					forMenuQuestTXT[55]="wood";
					forMenuQuestTXT[56]="stone";
					forMenuQuestTXT[57]="clay";
					forMenuQuestTXT[58]="coal";
					forMenuQuestTXT[59]="iron ore";
					forMenuQuestTXT[60]="golden ore";
					forMenuQuestTXT[61]="diamonds";
					forMenuQuestTXT[62]="corns";
					forMenuQuestTXT[63]="boards";
					forMenuQuestTXT[64]="blocks";
					forMenuQuestTXT[65]="dishes";
					forMenuQuestTXT[66]="flour";
					forMenuQuestTXT[67]="iron ingots";
					forMenuQuestTXT[68]="golden ingots";
					forMenuQuestTXT[69]="rings";
					forMenuQuestTXT[73]="Tasks";
					forMenuQuestTXT[74]="foods";
					forMenuQuestTXT[75]="To repair a quarry";
					forMenuQuestTXT[76]="lvl";
					break;
			}
		}




		//For07Build
		public string[] forBuildTXT;

		//Building
		public void BuildTXT(byte languageKey){
			// Fills forBuildTXT with 45 strings: the same 26 buildings as forMenuBuildingTXT at
			// indexes 0 to 25, then repair captions at 26 to 35, coin pack names at 36 to 39, and
			// short labels at 40 to 44.
			forBuildTXT = new string[45];
			switch (languageKey) {
				case 1:

					// The Russian names here are lowercase and, where the word changes, in the
					// accusative (for example "лесопилку" rather than "Лесопилка"), so they read
					// correctly after a verb. Their indexes match forMenuBuildingTXT.
					forBuildTXT[0]="лесопилку";
					forBuildTXT[1]="каменоломню";
					forBuildTXT[2]="кузницу";
					forBuildTXT[3]="дом рыбака";
					forBuildTXT[4]="лодку рыбака";
					forBuildTXT[5]="алтарь";
					forBuildTXT[6]="дом геолога";
					forBuildTXT[7]="литейную";
					forBuildTXT[8]="костер";
					forBuildTXT[9]="дом кладоискателя";
					forBuildTXT[10]="ремесленную";
					forBuildTXT[11]="казино";
					forBuildTXT[12]="обсерваторию";
					forBuildTXT[13]="мост";
					forBuildTXT[14]="рынок";
					forBuildTXT[15]="фонтан";
					forBuildTXT[16]="колодец";
					forBuildTXT[17]="поле";
					forBuildTXT[18]="мельницу";
					forBuildTXT[19]="пекарню";
					forBuildTXT[20]="ферму";
					forBuildTXT[21]="ювелирную";
					forBuildTXT[22]="монетный двор";
					forBuildTXT[23]="дом";
					forBuildTXT[24]="гостиницу";
					forBuildTXT[25]="замок";
					// Index 26 starts with a space and has no subject, so a name from 0 to 25 goes
					// first: [1] + [26] gives "quarry is under repair" in English.
					forBuildTXT[26]=" ремонтируется";
					forBuildTXT[27]="Улучшение здания приостановлено.\nПочините здание!";
					forBuildTXT[28]="Производство ресурсов приостанов-\nлено. Почините здание!";
					forBuildTXT[29]="Производство ресурсов или\nулучшение здания невозможно!";
					// Indexes 27 to 34 are the damaged-building flow: two suspension notices, a
					// blocked notice, the repair requirement with its cost heading, the repair
					// button and two prompts. Index 34 has the same wording as
					// forMenuBuildingTXT[32] but is a separate copy.
					forBuildTXT[30]="Необходимо починить здание!";
					forBuildTXT[31]="Для ремонта потребуется:";
					forBuildTXT[32]="Починить";
					forBuildTXT[33]="Чем скорее мы починим это\nздание, тем лучше!";
					forBuildTXT[34]="Недостаточно следующих ресурсов\nТы можешь купить их за золото";
					//Состояние здания
					forBuildTXT[35]="Здание ремонтируется";
					// Indexes 36 to 39 name four coin packs from smallest to largest wording.
					// Index 40 is the word for coins to put after an amount, and 41 and 42 are
					// short tag words.
					forBuildTXT[36]="Куча монет";
					forBuildTXT[37]="Сундуки монет";
					forBuildTXT[38]="Вагон монет";
					forBuildTXT[39]="Сокровища дракона";
					forBuildTXT[40]="монет";
					forBuildTXT[41]="выгодно";
					forBuildTXT[42]="хит";
					forBuildTXT[43]="уровень";
					// Indexes 43 and 44 are a full and a short form of "level". In the English
					// case both hold the same word.
					forBuildTXT[44]="ур.";
					break;

				// The English names are lowercase, to match their use inside sentences, and keep
				// the same 0 to 25 order as the Russian case.
				case 0:
					forBuildTXT[0]="sawmill";
					forBuildTXT[1]="quarry";
					forBuildTXT[2]="forge";
					forBuildTXT[3]="fisherman's house";
					forBuildTXT[4]="fisherman's boat";
					forBuildTXT[5]="altar";
					forBuildTXT[6]="house of the geologist";
					forBuildTXT[7]="foundry";
					forBuildTXT[8]="bonfire";
					forBuildTXT[9]="treasure hunter's house";
					forBuildTXT[10]="handicraft";
					forBuildTXT[11]="casino";
					forBuildTXT[12]="observatory";
					forBuildTXT[13]="bridge";
					forBuildTXT[14]="market";
					forBuildTXT[15]="fountain";
					forBuildTXT[16]="well";
					forBuildTXT[17]="field";
					forBuildTXT[18]="mill";
					forBuildTXT[19]="bakery";
					forBuildTXT[20]="farm";
					forBuildTXT[21]="jewelery";
					forBuildTXT[22]="mint";
					forBuildTXT[23]="house";
					forBuildTXT[24]="hotel";
					forBuildTXT[25]="castle";
					forBuildTXT[26]=" is under repair";
					forBuildTXT[27]="Improvement of the building is\nsuspended. Repair the building!";
					forBuildTXT[28]="Production of resources is\nsuspended. Repair the building!";
					forBuildTXT[29]="Production of resources or improvement\nof the building is impossible!";
					forBuildTXT[30]="It is necessary to repair the building!";
					forBuildTXT[31]="For repair it will be required:";
					forBuildTXT[32]="To repair";
					forBuildTXT[33]="The sooner we repair this\nbuilding, the better!";
					forBuildTXT[34]="Insufficient following resources,\nyou can buy them for gold";
					//Состояние здания
					forBuildTXT[35]="The building is under repair";
					forBuildTXT[36]="Pile of coins";
					forBuildTXT[37]="Chests of coins";
					forBuildTXT[38]="Wagon of coins";
					forBuildTXT[39]="Treasures of the dragon";
					forBuildTXT[40]="of coins";
					forBuildTXT[41]="favorably";
					forBuildTXT[42]="hit";
					forBuildTXT[43]="level";
					// Here the short form in the English case holds the full word, so on English
					// text 43 and 44 give the same result.
					forBuildTXT[44]="level";
					break;
				
			}
		}



		/// <summary>
		/// Holds 21 message texts. Index 0 is shown when there are no messages, and 1 to 20 are
		/// narrative messages tied to stages of building the settlement.
		/// </summary>
		public string[] forMessageTXT;
		//Здесь храняться все сообщения
		public void MessageTXT(byte languageKey){
			// The length of 21 covers indexes 0 to 20. Adding a message means raising this number
			// and adding the entry in both cases at the same index.
			forMessageTXT = new string[21];
			switch (languageKey) {
				case 1:
					// Index 0 is the only short entry, a complete placeholder sentence for an
					// empty message list. No other entry depends on it.
					forMessageTXT[0]="Сообщений пока нет!";
					// The messages are wrapped by hand with "\n" and separated into paragraphs by
					// "\n\n". Each language is wrapped on its own, so the line counts of the two
					// versions of one message can differ.
					forMessageTXT[1]="А ведь собирать ягоды в лесу,\nне такое уж и быстрое занятие.\n\nРазве соберешь еды\nна все поселение?\n\nА между прочим в нашей\nреке довольно много рыбы!\nМожет первым делом займемся\nстроительством дома для рыбака?";
					forMessageTXT[2]="Стук молотков, звуки пилы,\nпыль летит во все стороны!\n\nСтроительство идет полным ходом,\nа это значит, что еще немного\nи поселенцы будут наслаждаться\nвкусной и свежей рыбой!\n\nС таким рационом рабочие\nбудут работать не покладая рук!";
					forMessageTXT[3]="Отличное решение!\n\nГеология очень важная наука!\nОна поможет нам изучить\nнашу старую, заброшенную шахту.\nИ кто знает, может в недрах\nземли мы найдем что-нибудь\nполезное.\n\nКак думаешь?";
					forMessageTXT[4]="Сети, удочки, приманка...\nВсе готово к ловле рыбы!\n\nАх да... С берега ловить конечно\nздорово, но если у рыбака\nбудет лодка, то улов увеличится!\n\nПростая лодка даст +15% к улову,\nа если ее хорошенько усовершен-\nствовать, то все 50%.";
					forMessageTXT[5]="Скоро в нашу ремесленную\nприедут настоящие мастера\nсвоего дела!\n\nИз глины, по древним рецептам\nздесь создадут потрясающую посуду\nвысочайшего качества!\nТакая посуда очень ценится\nна рынках и за нее дадут\nочень хорошую цену.";
					forMessageTXT[6]="Поселение развивается!\nИ ресурсов требуется все больше\nи больше.\n\nА ведь ресурсы можно выиграть\nпроявив только внимательность.\nНеплохо было-бы построить казино!\nТам каждые 3 часа, можно сыграть\nв мини-игру и получить ресурсы!";
					forMessageTXT[7]="Новости из шахты!\n\nРазведка показала, что здесь полно\nценных месторождений.\nУголь, железо, золото, и вроде бы\nлаже алмазы. Но где точно они\nзалегают? Необходимо продолжить\nулучшать здание геологии.\nНам нужно больше геологов\nдля разведки!";
					forMessageTXT[8]="...Оооо..\nСкоро будет очень жарко!\n\nВ этой плавильне мы сможем\nплавить метал и золото.\n\nНо и рабочие там очень прожорливые!\nЕще бы. Чтобы хорошо работать -\nнадо хорошо полопать!";
					forMessageTXT[9]="Далеко в горах, живут монахи.\nНаши разведчики обнаружили их,\nкогда пошли искать средство защиты\nот атак дракона.\n\nИ вот отличная новость! Монахи\nсогласились помочь нам.\nСейчас они направляются к нашему\nпоселению. Нам надо\nпостроить алтарь для них!";
					forMessageTXT[10]="Это будет отличным местом\nдля кладоискателей!\n\nВедь в этих краях раньше пираты\nпрятали свои богатства.\nЧто сейчас с ними не известно, но\nсундуков тут явно не мало.\nЧем больше плиток на локации ты\nсоберешь, тем больше шанс -\nнайти клад!";
					forMessageTXT[11]="Чем выше уровень здания,\nтем больше приходит\nкладоискателей!\n\nА это значит лишь одно!\n\nСундуки с сокровищами находятся\nбыстрее и содержимое их ценнее.";
					forMessageTXT[12]="Выигранные ресурсы, посуда.\nСколько же товаров!\n\nНа том берегу есть торговые пути.\nВот там-то, нам и надо построить рынок,\nи начать торговлю.\n\nРынок даст нам возможность\nобменять лишние товары, на\nнеобходимые!";
					forMessageTXT[13]="Дааа...\nС такой обсерваторией мы\nвсю долину разглядим.\n\nСкоро мы сможем построить наше\nпоселение и на другом берегу реки!\n\nВпереди нас ждет много\nинтересного!";
					forMessageTXT[14]="Костер - место сбора старейшин!\nЗдесь как нигде решаются самые\nсерьезные вопросы поселения!\n\nКонечно на повестке дня - где\nвзять еще больше ресурсов для\nразвития? И старейшины с этим\nсправятся как никто лучше.\n\nКостер - необходим поселению!";
					forMessageTXT[15]="Мост необходим!\nБез него нам на ту сторону\nне перебраться!\n\nА ты ведь помнишь, что там\nторговые пути. Можно выращивать\nпшеницу, печь хлеб, заниматься\nсельским хозяйством.\n\nИ в конце концов построить замок!";
					forMessageTXT[16]="Вот и пришла пора\nпостроить рынок!\n\nНа данный момент это то, над\nчем сейчас стоит задуматься!\n\nРынок откроет новые горизонты.\nМы сможем получить товары,\nкоторых нам не хватает. И продать\nте, которые у нас в избытке!";
					forMessageTXT[17]="Совсем скоро у нас будет колоситься\nзолотая пшеница.\nВ нашем поселении будет вкусный,\nхрустящий хлеб! Каждый житель\nпоселения мечтал об этом, и вот\nэто уже совсем близко!\n\nНичто другое как хлеб, не дает\nтакой сытости!";
					forMessageTXT[18]="А вот и место для поля!\nОсталось его разработать и дела\nпойдут в гору!\n\nЯ уже чувствую запах свежих булочек!\n\nВедь наше поселение становится все\nбольше. Скоро мы станем настоящей\nцитаделью! Нам потребуется много\nпровизии! Без поля - никуда!";
					forMessageTXT[19]="Теперь у нас будет столько\nеды, что накормим всех!\n\nИзлишки всегда можно\nбудет выгодно продать на рынке!\n\nРазумеется, чем выше уровень рынка,\nтем более выгоднее обмен!";
					forMessageTXT[20]="Гостиница сможет вместить\nновых поселенцев.\nНаше поселение растет и вот-вот\nстанет замком!\n\nНам необходимы новые поселенцы.\nРаботы ведь все больше и больше!";
					break;

				// The English case keeps message numbering identical to the Russian case, so one
				// message index picks the same story beat in either language.
				case 0:
					forMessageTXT[0]="Currently there are no messages!";
					forMessageTXT[1]="But picking berries in the forest\nis not such a fast occupation.\n\nDo you gather food for\nthe whole settlement.\n\nAnd by the way there are quite\na lot of fish in our river!\nMaybe the first thing we can do\nis building a house for a fisherman?";
					forMessageTXT[2]="The pounding of hammers, the sound of\nthe saw,dust flying in all directions!\n\nThe construction is in full swing,\nit means that a little more time\nand the settlers will enjoy\ndelicious and fresh fish!\n\nWith this ration\nworkers will work hard!";
					forMessageTXT[3]="Great solution!\n\nGeology is a very important science!\nIt will help us to examine\nour old abandoned mine,\nand who knows, maybe we will find\nsomething useful in the\nbowels of the earth.\n\nWhat do you think?";
					forMessageTXT[4]="Nets, fishing rods, bait...\nEverything is ready to fish!\n\nAh, yes, of course it's great to fish\nfrom the coast, but if the fisherman\nhas a boat, the catch will increase.\n\nEasy boat will give +15%\nto catch and if it\nimprove, all 50 %.";
					forMessageTXT[5]="True masters of their craft\nwill come to our\nartisanal soon!\n\nAmazing dishes of the highest\nquality from clay will be created\nhere according to ancient recipes!\nThis dishes is very appreciated\nin the markets and they will\ngive a very good price for it.";
					forMessageTXT[6]="The settlement is developing!\nAnd more and more resources\nare required.\n\nBut recourses can be won only\nby showing attentiveness.\nIt would be fine to build a casino!\nEvery 3 hours you can play a mini-\n-game and get the recourses there.";
					forMessageTXT[7]="There is some from the mine!\n\nThe intelligence service showed that\nthere are many valuable deposits here.\nCoal, iron, gold and like even\ndiamonds. But where exactly do\nthey lie? We need to continue to\nimprove the building of geology.\nWe need more geologists\nfor the intelligence service!";
					forMessageTXT[8]="..Ooo...\nSoon it will be very hot!\n\nWe will be able to melt metal\nand gold in the foundry.\n\nBut the workers there are very\nvoracious! You bet!\nTo work well - need to eat well!";
					forMessageTXT[9]="The monks live far in the mountains.\nOur scouts found them when they\nwere looking for remedy from\nthe dragon's attacks.\n\nAnd that's a great news! The monks\nagreed to help us. They are on the\nway to our settlement now.\nWe need to build an\naltar for them!";
					forMessageTXT[10]="It will be a great place\nfor treasure hunters!\n\nBecause the pirates hid their\nwealth in these parts before.\nWhat with them now is unknown, but the\nchests there are clearly not enough.\nThe more tiles on the location\nyou collect, the more chance\nto find treasure!";
					forMessageTXT[11]="The higher the building\nlevel, the more treasure\nhunters come!\n\nIt's means only one thing!\n\nTreasure chests are faster to find\nand their content is more valuable.";
					forMessageTXT[12]="The won resources, dishes.\nHow many products!\n\nOn the other side there is the trade\nroute. That's where we need to build\na market and to start trading.\n\nThe market will give us the\nopportunity to exchange excess\ngoods for needed!";
					forMessageTXT[13]="Yeah...\nWith such an observatory,\nwe'll see the whole valley.\n\nSoon we will be able to build our\nsettlement on the other side of the river!\n\nWe are waiting for a lot\nof interesting!";
					forMessageTXT[14]="The fire is the gathering\nplace of the elders. The most serious\nissues of the settlement are\nresolved here as nowhere else!\n\nOf course the question of where\nto get more resources for development\nis on the agenda. And the elders can\ndo it as well as anyone.\nThe fire is necessary for the settlement!";
					forMessageTXT[15]="The bridge is needed!\nYou can't move to the other\nside without it.\n\nAnd you do remember that there\nare trade routes there. You can\ngrow wheat, bake bread, engage in\nagriculture and in the end to\nbuild a castle!";
					forMessageTXT[16]="So it's time\nto build a market!\n\nAt the minimum this is something\nto think about now!\n\nThe market will open up new horizons.\nWe will be able to get the\ngoods we lack and to sell\nthose which we have in excess!";
					forMessageTXT[17]="Very soon we will have\nears of golden wheat.\nThere will be delicious and crusty\nbread in our settlement! Every citizen\nof the settlement dreamed about it\nand it's already absolutely close!\n\nNothing else like bread\nnot satiety!";
					forMessageTXT[18]="And here is the place for the field!\nIt remains only to develop it and\nthe things will get better!\n\nI can already smell the fresh buns!\n\nBecause our settlement is becoming more.\nSoon we will be a real citadel!\nWe will need a lot of provisions!\nYou can't do without the field!";
					forMessageTXT[19]="Now we will have so many food\nthat we will feed everyone!\n\nThe excess can be always profitable,\nto sell on the market!\n\nOf course the higher the level of the\nmarket, the exchange is more profitable.";
					forMessageTXT[20]="The hotel will be able to\naccommodate new settlers.\nOur village is growing and is\nabout to become a castle!\n\nWe need new settlers because\nof more and more work!";
					break;
				
			}
		}




		//For09SuperBuild
		public string[] forSuperBuildTXT;
		/// <summary>
		/// Fills forSuperBuildTXT with 50 strings for special buildings, the level-up stash and the
		/// chest reward screen. Names sit at 0 to 4 and their descriptions at 5 to 9, so a name at
		/// i has its description at i + 5.
		/// </summary>
		public void SuperBuildTXT(byte languageKey){
			
			// The length 50 covers indexes 0 to 49. Unlike the other fillers, this one has a blank
			// line before the allocation, which has no effect.
			forSuperBuildTXT = new string[50];
			switch (languageKey) {
			case 1:
				//Русский
				//Новые здания
				forSuperBuildTXT[0]="Башня Магов";
				// The description that matches each name is five slots later: 1 (the ruined fort)
				// pairs with 6, and 4 (the caravan) pairs with 9. Indexes 13 to 18 then hold three
				// name-and-text pairs for the bridge, the stone hill and the fields, with the
				// bridge title at 13.
				forSuperBuildTXT[1]="Разрушенный Форт";
				forSuperBuildTXT[2]="Пещера";
				forSuperBuildTXT[3]="Забытая Таверна";
				forSuperBuildTXT[4]="Караван";
				forSuperBuildTXT[5]="Великие архимаги - могут стать\nнашими союзниками. Их знания - ключ\nс самым могущественным заклинаниям!";
				forSuperBuildTXT[6]="Форт не выдержал атаки драконов.\nВосстанови его, чтобы открыть новую\nлокацию и дать настоящий отпор.";
				forSuperBuildTXT[7]="Поговаривают, что это путь к\nновым землям. Но тот, кто знает\nнаверняка - живым оттуда не вернулся.";
				forSuperBuildTXT[8]="Гостивших тут однажды богатых\nкупцов - отравили элем. С тех пор они\nни на шаг не отходят от своих сокровищ.";
				forSuperBuildTXT[9]="На этом месте сходятся торговые\nпути. Торговцы всегда рады обменять\nматериалы и артефакты на твои ресурсы";
				// Indexes 10 and 11 surround a level number: 10 + 7 + " " + 11 gives "Available on
				// the 7 level". Index 10 ends with a space but 11 has no leading one, so the
				// caller supplies the space between them.
				forSuperBuildTXT[10]="Доступно на ";
				forSuperBuildTXT[11]="уровне";
				forSuperBuildTXT[12]="Я вернусь!";
				forSuperBuildTXT[13]="Восстановить мост";
				forSuperBuildTXT[14]="На нашем берегу совсем мало места\nпод строительство. Надо задуматься\nо ремонте этого моста. К тому же,\nна том берегу много интересного.";
				forSuperBuildTXT[15]="Каменная Гора";
				forSuperBuildTXT[16]="Удивительно, откуда здесь столько\nкаменных глыб. И почему они, как\nбудто едва шевелятся?\nЗдесь явно что-то не чисто!";
				forSuperBuildTXT[17]="Золотые Поля";
				forSuperBuildTXT[18]="Возделай поля, чтобы открыть\nновую локацию. Собирай урожай и\nищи зарытые сундуки с сокровищами.";
				//Тайник
				forSuperBuildTXT[19]="Уровень поселения: ";
				// Indexes 20 and 21 wrap a level: 20 + 5 + 21 reads "Under the 5 level will
				// receive a reward:". Index 19 ends with a space for the current settlement level,
				// and 22 and 23 are the unlock note and the level-up badge.
				forSuperBuildTXT[20]="Достигший ";
				forSuperBuildTXT[21]=" уровня получит награду:";
				forSuperBuildTXT[22]="Открыты новые здания и улучшения\nдля них.";
				forSuperBuildTXT[23]="Новый Ур.";
				// Indexes 24 to 40 are seventeen short resource labels in one fixed order, ending
				// with coins at 40. Indexes 41 to 49 serve the chest screen, and 47 to 49 wrap two
				// numbers: 47 + 120 + 48 + 30 + 49 reads "Collected 120 resources and 30
				// experience".
				forSuperBuildTXT[24]="Бревна";
				forSuperBuildTXT[25]="Камни";
				forSuperBuildTXT[26]="Глина";
				forSuperBuildTXT[27]="Мет. руда";
				forSuperBuildTXT[28]="Зол. руда";
				forSuperBuildTXT[29]="Уголь";
				forSuperBuildTXT[30]="Зерно";
				forSuperBuildTXT[31]="Еда";
				forSuperBuildTXT[32]="Доски";
				forSuperBuildTXT[33]="Блоки";
				forSuperBuildTXT[34]="Посуда";
				forSuperBuildTXT[35]="Металл";
				forSuperBuildTXT[36]="Золото";
				forSuperBuildTXT[37]="Алмазы";
				forSuperBuildTXT[38]="Кольца";
				forSuperBuildTXT[39]="Мука";
				forSuperBuildTXT[40]="Монеты";
				forSuperBuildTXT[41]="Найденные в сундуке ресурсы";
				forSuperBuildTXT[42]="Забрать";
				forSuperBuildTXT[43]="Следующий сундук - через...";
				forSuperBuildTXT[44]="Посмотри видео - чтобы сократить\nвремя ожидания!";
				forSuperBuildTXT[45]="часа";
				forSuperBuildTXT[46]="Отличная работа!";
				// Index 47 ends with a space while 48 and 49 start with one, so the numbers
				// between them need no padding of their own.
				forSuperBuildTXT[47]="Собрано ";
				forSuperBuildTXT[48]=" ресурсов и ";
				forSuperBuildTXT[49]=" опыта";
				break;

			// The English case fills the same 50 slots with the same pairing of names at 0 to 4
			// and descriptions at 5 to 9.
			case 0:
				//English
				//Новые здания
				forSuperBuildTXT[0]="The mage tower";
				forSuperBuildTXT[1]="The Ruined Fort";
				forSuperBuildTXT[2]="Cave";
				forSuperBuildTXT[3]="Forgotten Tavern";
				forSuperBuildTXT[4]="Caravan";
				forSuperBuildTXT[5]="Great Archmages - can be our\nallies. Their knowledge is the key\nto the most powerful spells!";
				forSuperBuildTXT[6]="The Fort could not withstand the\ndragon attacks. Restore it to open\na new location and to give a real rebuff.";
				forSuperBuildTXT[7]="Rumor has it that this is the way to\nnew land. But who knows\nfor sure live there never returned.";
				forSuperBuildTXT[8]="Stayed here once rich merchants - \nthe poisoned ale. Since then, they\nnot step away from their treasures.";
				forSuperBuildTXT[9]="This place converge shopping ways.\nMerchants are always happy to exchange\nmaterials and artifacts for your resource";
				forSuperBuildTXT[10]="Available on the ";
				forSuperBuildTXT[11]="level";
				forSuperBuildTXT[12]="I'll be back!";
				forSuperBuildTXT[13]="To rebuild the bridge";
				forSuperBuildTXT[14]="On our side of the little space\nunder construction. It is necessary to\nthink about the repair of this bridge.\nBesides, on that beach a lot.";
				forSuperBuildTXT[15]="Stone Hill";
				forSuperBuildTXT[16]="Amazing how there are so many\nstone blocks. And why they\n to be barely moving? There\nis clearly something not clear!";
				forSuperBuildTXT[17]="Fields Of Gold";
				forSuperBuildTXT[18]="Covet fields to open a new\nlocation. Harvest and look for\nburied treasure chests.";
				//Тайник
				forSuperBuildTXT[19]="The level of settlement: ";
				forSuperBuildTXT[20]="Under the ";
				forSuperBuildTXT[21]=" level will receive a reward:";
				forSuperBuildTXT[22]="Opening of new buildings and \nimprovements to them.";
				forSuperBuildTXT[23]="Level Up";
				forSuperBuildTXT[24]="Logs";
				forSuperBuildTXT[25]="Stones";
				forSuperBuildTXT[26]="Clay";
				forSuperBuildTXT[27]="Metal ore";
				forSuperBuildTXT[28]="Gold ore";
				forSuperBuildTXT[29]="Coal";
				forSuperBuildTXT[30]="Grain";
				forSuperBuildTXT[31]="Food";
				forSuperBuildTXT[32]="Boards";
				forSuperBuildTXT[33]="Blocks";
				forSuperBuildTXT[34]="Dishes";
				forSuperBuildTXT[35]="Metal";
				forSuperBuildTXT[36]="Gold";
				forSuperBuildTXT[37]="Diamonds";
				forSuperBuildTXT[38]="Rings";
				forSuperBuildTXT[39]="Flour";
				forSuperBuildTXT[40]="Coins";
				forSuperBuildTXT[41]="Found in chest resources";
				forSuperBuildTXT[42]="Take away";
				forSuperBuildTXT[43]="the next chest - through...";
				forSuperBuildTXT[44]="Watch the video - to shorten\nthe waiting time!";
				forSuperBuildTXT[45]="hours";
				forSuperBuildTXT[46]="Great work!";
				forSuperBuildTXT[47]="Collected ";
				forSuperBuildTXT[48]=" resources and ";
				forSuperBuildTXT[49]=" experience";
				break;
				
			}
		}

}
