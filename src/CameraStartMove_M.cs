using UnityEngine;

/// <summary>
/// Drops the camera from y 7.5 to its scene height after the loading picture fades.
/// </summary>
public class CameraStartMove_M : MonoBehaviour
{
	private bool gate = true;															// Только один проход (ворота)

	public float timer;																	// Таймер
	private float timer0;																// Таймер для тёмного слоя

	private Vector3 camEndPos;															// Конечная  позиция
	private Vector3 camStartPos;														// Стартовая позиция

	public float softMoveT;																// Растяжение кривой нормализованного времени
	public AnimationCurve softMove;														// Кривая мягкого перехода

	public SpriteRenderer vualeWindow;													// Темное покрытие	
    public SpriteRenderer picLoading;                                                   // Спрайт заставки

    void Start()
	{
		// The scene position is read before it is overwritten, so the scene must place the camera
		// at its final spot.
		camStartPos = new Vector3 (0, 7.5f, transform.localPosition.z);					// Позиция за пределом экрана по оси y и стартовая позиция по оси z
		camEndPos = new Vector3 (0, transform.localPosition.y, transform.localPosition.z); // Конечная позируй камеры
		transform.localPosition = camStartPos;												// Установка стартового положения камеры
		vualeWindow.color = new Color (0, 0, 0, 1);											// Установка стартового значения прозрачности темного окна
        picLoading.color = new Color (1, 1, 1, 1);                                          // Установка стартового значения прозрачности картинки заставки
    }

	void Update ()
	{
		if (gate)																											// Врата
		{
			timer0 += Time.deltaTime;
			// Fade runs from 1.25 to 1.75 seconds; alpha falls by 2 per second, e.g. 1.5 seconds
			// gives 0.5.
			if (timer0 >= 1.25f && timer0 < 1.75f) 
			{
				vualeWindow.color = new Color (0, 0, 0, 1 - ((timer0 - 1.25f) * 2));										// Уменьшать прозрачность темного слоя
                picLoading.color = new Color (1, 1, 1, 1 - ((timer0 - 1.25f) * 2));                                          // Уменьшать прозрачность заставки

            }
			// Movement starts with the fade and lasts 2 seconds, so the camera settles at 3.25
			// seconds.
			if (timer0 >= 1.25f && timer < 2) 
			{
				timer += Time.deltaTime;																					// Обновление таймера
				if (timer >= 2)																								// Если таймер достиг своего максимума
					timer = 2;																							// Удержание конечного значения таймера
			}

			softMoveT = softMove.Evaluate (timer / 2); 																		// Растяжение кривой нормализованного времени
			transform.localPosition = Vector3.Lerp (camStartPos, camEndPos, softMoveT);										// Двигать камеру

            if (timer >= 2) // Если таймер достиг своего максимума
            {
                // Alpha is forced to zero because the fade window can be skipped past before
                // reaching exactly zero.
                vualeWindow.color = new Color (0, 0, 0, 0);                                                                 // Подтверждение прозрачности темного слоя
                picLoading.color = new Color (1, 1, 1, 0);                                                                  // Подтверждение прозрачности заставки
                gate = false;                                                                                               // Закрыть ворота
            }
		}
	}
}
