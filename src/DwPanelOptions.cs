using UnityEngine;

/// <summary>
/// Lower button bar of the map screen, the counterpart of UpPanelOptions. Control hit-tests these
/// buttons and dims them on press (alpha 0.5) and restores them on release.
/// </summary>
public class DwPanelOptions : MonoBehaviour {

		//Кнопка окна квестов
		public SpriteRenderer	butQuest;
		//Кнопка перехода в шахту и её иконка
		public SpriteRenderer	butMine;
		public SpriteRenderer	iconMine;
		//Кнопка перехода в лес и её иконка
		public SpriteRenderer	butForest;
		public SpriteRenderer	iconForest;
		//Кнопка выхода в меню
		public SpriteRenderer	butExit;
		//Кнопка рынка
		public SpriteRenderer	butMarket;
		//Кнопка бесплатных монет за просмотр рекламы
		public SpriteRenderer	butCoinFree;
}
