using UnityEngine;

/// <summary>
/// Holds the Menu scene's texts in the language picked by AboutTXT: the about window, the Google
/// Play cloud-save offer, the VK panels and the friend-invite chest.
/// </summary>
public class FontMenu : MonoBehaviour 
{
	[HideInInspector]
	public string[] forMenuAboutTXT;

	/// <summary>
	/// Always builds a fresh array of 27; key 1 fills Russian text, key 0 English. With any other
	/// key every entry stays null. The index is what the callers read, so both languages must stay
	/// aligned slot by slot.
	/// </summary>
	public void AboutTXT (byte languageKey)
	{
		forMenuAboutTXT = new string[27];

		switch (languageKey) 
		{
		case 1:
			//Русский
			//AboutPanel: заголовок и два описания
			forMenuAboutTXT[0] = "Об игре";
			forMenuAboutTXT[1] = "Обустрой деревню, добывай ресурсы\nв лесу, в шахте и на поле, защищай\nпоселение от дракона и построй\nбольшой замок!";
			forMenuAboutTXT[2] = "Спасибо, что играешь с нами!";

			//TabPlayGamesCloud: предложение загрузить сохранение из облака
			forMenuAboutTXT[3] = "В облаке найдено сохранение\nс большим прогрессом.\nЗагрузить его?";
			// Followed by the number of buildings and the number of upgrades in the cloud save.
			forMenuAboutTXT[4] = "Построено зданий: ";
			forMenuAboutTXT[5] = "Улучшений зданий: ";
			forMenuAboutTXT[6] = "Нет";
			forMenuAboutTXT[7] = "Да";

			//VKpanelControl: окна входа, профиля и приглашения друзей
			forMenuAboutTXT[8] = "ВКонтакте";
			forMenuAboutTXT[9] = "Войди через ВКонтакте\nи получи 200 монет!";
			forMenuAboutTXT[11] = "Отмена";
			forMenuAboutTXT[12] = "Войти";
			forMenuAboutTXT[13] = "Выйти";
			// 14 is shown on a group button while the player is not in the group, 15 once he is.
			forMenuAboutTXT[14] = "Вступить";
			forMenuAboutTXT[15] = "Перейти";
			forMenuAboutTXT[16] = "Группа игры";
			forMenuAboutTXT[17] = "Пригласить друзей";
			forMenuAboutTXT[18] = "Закрыть";
			forMenuAboutTXT[19] = "Пригласить";
			forMenuAboutTXT[20] = "Новости игры в нашей группе";
			forMenuAboutTXT[21] = "Игры ВКонтакте";

			//SundukPanelFriend, SundukPanelFriendPrize: сундук за приглашённых друзей
			forMenuAboutTXT[22] = "Награда за приглашённых друзей!";
			forMenuAboutTXT[23] = "Забрать";
			forMenuAboutTXT[24] = "Приглашай друзей и получай\nсундуки с наградой!";
			// 25 and 26 are followed by "invited / needed".
			forMenuAboutTXT[25] = "Приглашено друзей: ";
			forMenuAboutTXT[26] = "Приглашено: ";
			break;

		case 0:
			//English
			forMenuAboutTXT[0] = "About";
			forMenuAboutTXT[1] = "Build up the village, gather resources\nin the forest, the mine and the field,\nprotect the settlement from the dragon\nand build a big castle!";
			forMenuAboutTXT[2] = "Thank you for playing with us!";

			forMenuAboutTXT[3] = "A save with more progress\nwas found in the cloud.\nLoad it?";
			forMenuAboutTXT[4] = "Buildings built: ";
			forMenuAboutTXT[5] = "Building upgrades: ";
			forMenuAboutTXT[6] = "No";
			forMenuAboutTXT[7] = "Yes";

			forMenuAboutTXT[8] = "VKontakte";
			forMenuAboutTXT[9] = "Log in with VKontakte\nand get 200 coins!";
			forMenuAboutTXT[11] = "Cancel";
			forMenuAboutTXT[12] = "Log in";
			forMenuAboutTXT[13] = "Log out";
			forMenuAboutTXT[14] = "Join";
			forMenuAboutTXT[15] = "Open";
			forMenuAboutTXT[16] = "Game group";
			forMenuAboutTXT[17] = "Invite friends";
			forMenuAboutTXT[18] = "Close";
			forMenuAboutTXT[19] = "Invite";
			forMenuAboutTXT[20] = "Game news in our group";
			forMenuAboutTXT[21] = "VK Games";

			forMenuAboutTXT[22] = "Reward for invited friends!";
			forMenuAboutTXT[23] = "Take";
			forMenuAboutTXT[24] = "Invite friends and get\nchests with rewards!";
			forMenuAboutTXT[25] = "Friends invited: ";
			forMenuAboutTXT[26] = "Invited: ";
			break;
		}
	}
}
