using UnityEngine;

/// <summary>
/// Slides the three UI panels in after 2.5 seconds, then picks the window mode once.
/// </summary>
public class CameraUIStartMove_M : MonoBehaviour
{
	public GameObject collectedResPanel;                                          					// Панель с полученными игроком ресурсами
	public GameObject itemsPanel;                                                            		// Панель с предметами
	public GameObject bonusPanel;                                                          			// Панель с таймерами бонусов

	private bool gate = true;																		// Только один проход (ворота)
	private float timer;																			// Таймер
	private float timer0;           																// Таймер для тёмного слоя

	public AnimationCurve softMove;																	// Кирвая мягкого перехода

	void Start()
	{
		collectedResPanel.transform.localPosition = new Vector3(0, 1.4f, 5);						// Установка стартового положения 
		itemsPanel.transform.localPosition = new Vector3(0, -0.8f, 5);								// Установка стартового положения 
		bonusPanel.transform.localPosition = new Vector3(0, -1f, 5);								// Установка стартового положения 
		// Nothing is shown during the intro so no input reaches the game before the panels arrive.
		ControlUI_M.WindowsNow = ControlUI_M.Window.None;											// Ничего не отображать
	}

	void Update ()
	{
		if (gate)																											// Врата
		{
			timer0 += Time.deltaTime;
			// Starts at 2.5 seconds, after the camera intro ends at 3.25 seconds minus the one
			// second slide overlaps.
			if (timer0 >= 2.5f)
			{	
				if (timer < 1)																								// Если таймер не достиг своего максимума
				{
					timer += Time.deltaTime;																				// Обновление таймера
					if (timer >= 1)																							// Если таймер достиг своего максимума
						timer = 1;
				}

				float nacum = softMove.Evaluate (timer / 1);																// Растяжение кривой нормализованного времени
				collectedResPanel.transform.localPosition = Vector3.Lerp (new Vector3(0, 1.4f, 5), new Vector3(0, -0.6f, 5), nacum);	// Двигать панель с ресурсами
				itemsPanel.transform.localPosition = Vector3.Lerp (new Vector3(0, -0.8f, 5), new Vector3(0, 2.3f, 5), nacum);  		// Двигать панель с предметами
				bonusPanel.transform.localPosition = Vector3.Lerp (new Vector3(0, -1f, 5), new Vector3(0, 3.2f, 5) , nacum);   		// Двигать панель с таймерами бонусов
			}

			// Exact comparison holds because timer is clamped to exactly 1.
			if (timer == 1) 
			{  
				gate = false;        																						// Закрыть ворота
				// Bonus chances are set only once the intro finishes.
				BonusControl_M.setBonus = true;																			// Установить шансы на появление бонуса
				// A tutorial window already open is kept instead of being replaced.
				if (ControlUI_M.WindowsNow != ControlUI_M.Window.DiscriptionMode)											// Если не и в обучении
				{
					if(HelperDiscriptions_M.startFadeTime)																	// Если закончился обучение игровой механике
						ControlUI_M.WindowsNow = ControlUI_M.Window.QuestionsMode;											// Отображать запросы
					else
						ControlUI_M.WindowsNow = ControlUI_M.Window.GameMode;												// Отображать обычную игровую механику
				}
            }

		}
	}
}
