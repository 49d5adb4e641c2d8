/*
 * Fills a 25-slot table of upgrade prompts for the chosen language. Each prompt introduces the
 * list of buildings that must be built before a given building can be upgraded. Init is the only
 * public entry point, and forUpgradeBuildTXT stays null until Init has run. Calling Init again
 * replaces the table with a new one.
 */
using UnityEngine;

public class FontBuilding : MonoBehaviour 
{
	[HideInInspector]
	public string[] forUpgradeBuildTXT;

	/// <summary>
	/// Passes the key straight to UpgradeBuildTXT: 0 fills the English strings and 1 fills the
	/// Russian ones.
	/// </summary>
	public void Init(byte languageKey)
	{
		UpgradeBuildTXT (languageKey);
	}

	
	void UpgradeBuildTXT (byte languageKey)
	{
		// A new array is allocated on every call, so code still holding the previous array keeps
		// the old strings.
		forUpgradeBuildTXT = new string[25];
		
		// A key other than 0 or 1 matches no case, which leaves all 25 entries null with no error.
		switch (languageKey) 
		{		
		case 1:

			// The Russian strings embed the line break inside the literal, while the English
			// branch builds the same two lines by concatenating "\n".
			forUpgradeBuildTXT[0] = "Для улучшения Лесопилки\nтребуется построить:";

			forUpgradeBuildTXT[1] = "Для улучшения Каменоломни\nтребуется построить:";

			forUpgradeBuildTXT[2] = "Для улучшения Кузницы\nтребуется построить:";

			forUpgradeBuildTXT[3] = "Для улучшения Хижины Рыбака\nтребуется построить:";

			forUpgradeBuildTXT[4] = "Для улучшения Хижины Кладоискателя\nтребуется построить:";

			forUpgradeBuildTXT[5] = "Для улучшения Хижины Геолога\nтребуется построить:";

			forUpgradeBuildTXT[6] = "Для улучшения Лодки Рыбака\nтребуется построить:";
			
			forUpgradeBuildTXT[7] = "Для улучшения Ремесленной\nтребуется построить:";
			
			forUpgradeBuildTXT[8] = "Для улучшения Плавильни\nтребуется построить:";

			forUpgradeBuildTXT[9] = "Для улучшения Костра\nтребуется построить:";

			forUpgradeBuildTXT[10] = "Для улучшения Алтаря\nтребуется построить:";

			forUpgradeBuildTXT[11] = "Для улучшения Казино\nтребуется построить:";

			forUpgradeBuildTXT[12] = "Для улучшения Обсерватории\nтребуется построить:";

			forUpgradeBuildTXT[13] = "Для улучшения Моста\nтребуется построить:";

			forUpgradeBuildTXT[14] = "Для улучшения Рынка\nтребуется построить:";

			forUpgradeBuildTXT[15] = "Для улучшения Колодца\nтребуется построить:";

			forUpgradeBuildTXT[16] = "Для улучшения Дома\nтребуется построить:";

			forUpgradeBuildTXT[17] = "Для улучшения Дома\nтребуется построить:";

		    forUpgradeBuildTXT[18] = "Для улучшения Мельницы\nтребуется построить:";

			forUpgradeBuildTXT[19] = "Для улучшения Пекарни\nтребуется построить:";

			forUpgradeBuildTXT[20] = "Для улучшения Фермы\nтребуется построить:";

			forUpgradeBuildTXT[21] = "Для улучшения Ювелирной\nтребуется построить:";

			forUpgradeBuildTXT[22] = "Для улучшения Монетного Двора\nтребуется построить:";

			forUpgradeBuildTXT[23] = "Для улучшения Фонтана\nтребуется построить:";

			forUpgradeBuildTXT[24] = "Для улучшения Замка\nтребуется построить:";
			break;

		case 0:



			// Each English entry is the building clause, a line break, then the shared closing
			// clause about what must be built.
			forUpgradeBuildTXT [0] = "To improve the Sawmill" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [1] = "To improve the Quarrel" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [2] = "To improve the Forge" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [3] = "To improve the Fisherman's Hut" + "\n" + "it is required to build:";

			// This entry breaks after "Treasure hunter's", which moves "Hut" onto the second line
			// with the closing clause.
			forUpgradeBuildTXT [4] = "To improve the Treasure hunter's" + "\n" + "Hut it is required to build:";

			forUpgradeBuildTXT [5] = "To improve the Geologist's Hut" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [6] = "To improve the Fisherman's Boat" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [7] = "To improve the Handicraft" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [8] = "To improve the Smelter" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [9] = "To improve the Bonfire" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [10] = "To improve the Altar" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [11] = "To improve the Casino" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [12] = "To improve the Observatory" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [13] = "To improve the Bridge" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [14] = "To improve the Market" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [15] = "To improve the Well" + "\n" + "it is required to build:";

			// Entries 16 and 17 are single strings with no line break, unlike the other English
			// entries.
			forUpgradeBuildTXT [16] = "To improve the Hotel it is required to build:";

			forUpgradeBuildTXT [17] = "To improve the House it is required to build:";
			
		    forUpgradeBuildTXT [18] = "To improve the Mill" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [19] = "To improve the Bakery" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [20] = "To improve the Farm" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [21] = "To improve the Jewelery" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [22] = "To improve the Mint" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [23] = "To improve the Fountain" + "\n" + "it is required to build:";

			forUpgradeBuildTXT [24] = "To improve the Castle" + "\n" + "it is required to build:";

			break;



		}//switch
	}//UpgradeBuildTXT
}// class
