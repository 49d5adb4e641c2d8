using UnityEngine;

/// <summary>
/// A single cell: newborn cells fall in and grow, others fall to their target height, and any cell
/// can play a shake or destroy animation.
/// </summary>
public class CellCreature_M : MonoBehaviour 
{
	public int IDcell;																	// Уникальный номер в игровом поле системы

	public int health = 1;		                                                        // Текущее здоровье клетки
	public float index;                                                                 // Позиция по y-координате для проваливания клетки

	public float speedFall = 10;                                                        // Скорость проваливания клетки

	private Vector3 currentPos;                                                         // Текущая должна находится клетка 

	public bool newBorn;                                                                // Новая клетка
	private GlobalCellSystem_M parentSystem;											// Ссылка на глобальную систему клеток

	private float timer;																// Таймер для функции анимации

	public bool animationUpdateStart;													// Разрешение на анимацию обновления клетки
	private bool animationUpdate;        												// Клетка не обновляеться

	public bool shakeOrDestroy;															// true тряска, false разрушение			
	public byte numShakeAnim;															// Номер анимации тряски

	private Vector3 pos;																// Рандомное положение по оси x для првой анимации тряски
	private Vector3 offsetAngle;														// Отклонение угла для Sin & Cos

	void Start ()
	{
		// The parent's parent must carry GlobalCellSystem_M, which holds all animation curves.
		parentSystem = transform.parent.transform.parent.GetComponent<GlobalCellSystem_M>(); // Найти глобальную систему у разультирующего объекта
		if (newBorn) 
		{
			// Starts at zero scale so the birth curve grows it while falling.
			transform.localScale = Vector3.zero;										// Рост обьекта
		}
	}

	void Update () 
	{
		if (newBorn) 
		{
			// A newborn placed at or below y 5 never animates and keeps zero scale and newBorn
			// set.
			if (transform.localPosition.y > 5)
			{
				currentPos = transform.localPosition;									// Текущая позиция
				currentPos.y -=  Time.deltaTime * speedFall;							// Двигается вниз
				if (currentPos.y <= 5) 													// Если проваливание клетки достигло своей максимальной точки
				{
					currentPos.y = 5;													// Установка конечного значения по оси y
                    newBorn = false;													// Запрет на повторное срабатывание
				}

				// Curve input rises from 0 to 1 over the last unit above y 5, e.g. y 5.25 gives
				// 0.75; higher spawns give negative input.
				float nacum = parentSystem.birthAnim.Evaluate (1 - (currentPos.y - 5));	// Найти значение на кривой
				transform.localScale = new Vector3 (nacum, nacum, nacum);				// Рост обьекта
				transform.localPosition = new Vector3 (currentPos.x, currentPos.y, 0);	// Двигать обьект
			}
		} 
		else 
		{
			// Cells only move down; a target above the current height is ignored.
			if (transform.localPosition.y > index) 	
			{
				currentPos = transform.localPosition;									// Текущая позиция

				currentPos.y -= Time.deltaTime * speedFall;								// Двигается вниз

				if (currentPos.y < index)												// Если проваливание клетки достигло своей максимальной точки
					currentPos.y = index;												// Установка конечного значения по оси y

				transform.localPosition = new Vector3 (currentPos.x, currentPos.y, 0);	// Двигать обьект
			}
		}

		// One-frame request: it captures the current position as the shake origin and a random
		// direction.
		if (animationUpdateStart)														// Если пришёл запрос на анимацую обновления
		{
			animationUpdate = true;  													// Разрешить анимацию обновления клетки
			timer = 0;  																// Сброс таймера
			animationUpdateStart = false;  												// Сбросить запрос на анимацую обновления

			pos = transform.localPosition; 												// Исходная позиция клетки

			// Integer overload, so the angle is a whole degree from 0 to 359.
			float fI = Random.Range (0, 360) ;											// Отклонение угла

			offsetAngle.x = Mathf.Sin (fI * 1f * Mathf.Deg2Rad);						// Найти точку положения относительно Sin
			offsetAngle.y = Mathf.Cos (fI * 1f * Mathf.Deg2Rad);						// Найти точку положения относительно Cos

		}

		if (animationUpdate)
			AnimationCell ();															// Проиграть анимацию обновления
	}

	// Анимация клетки
	private void AnimationCell()
	{
		// Animation lasts 0.2 seconds at five units per second.
		timer += Time.deltaTime * 5f;                                                   // Прибавить таймеру время
		if (timer > 1)                                                                  // Таймер достиг своей точки конца
		{
			timer = 1;                                                                  // Не выходить за границы таймера
		}

		float nacum = 0;																// Позиция на кривой нормализованной шкале

		if (shakeOrDestroy)																// Если идёт анимация тряски
		{
			switch( numShakeAnim )
			{
			case 0:																		// Первая анимация
				nacum = parentSystem.shakeAnim1.Evaluate (timer);						// Найти значение на кривой
				// Offset is (curve - 1) along the random direction, so a curve ending at 1 returns
				// the cell to its origin.
				transform.localPosition = new Vector3 (pos.x + (nacum - 1) * offsetAngle.x , pos.y + (nacum - 1) * offsetAngle.y, pos.z); // Обновление позиции обьекта
				break;
			case 1:																		// Вторая анимация
				nacum = parentSystem.shakeAnim2.Evaluate (timer);						// Найти значение на кривой
				transform.localScale = new Vector3 (nacum, nacum, 1);					// Обновление масштаба обьекта
				break;
			}
		} 
		else 																			// Анимация разрушения
		{
			// Reversed time plays the destroy curve from its end to its start.
			nacum = parentSystem.destroyAnim.Evaluate (1 - timer);						// Найти значение на кривой
			transform.localScale = new Vector3 (nacum, nacum, 1);						// Обновление масштаба обьекта
		}

		// Exact comparison holds because timer is clamped to exactly 1.
		if (timer == 1)                                                                 // Таймер достиг своей точки конца
		{
			animationUpdate = false;                                                    // Запретить новые позиции клетки
		}
	}
}
