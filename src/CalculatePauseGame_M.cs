using UnityEngine;

/// <summary>
/// Holds play while any of the six cell columns is still recalculating or in its recalculation
/// delay.
/// </summary>
public class CalculatePauseGame_M : MonoBehaviour
{
	public CellSystem_M[] cellSystem = new CellSystem_M[6];              // Система для каждого столбца (x0-x5)

	public static bool calculateTime = true;							 // true - подсчёт найденных ресурсов происходит в данный момент

	void Awake()
	{
		// Reset in Awake because the static flag outlives a scene reload.
		calculateTime = true;										     // Поставит игру на паузу
	}

	void Update ()
	{
		if (calculateTime) 										         // Если игра на паузе
		{
			byte calulated = 0;                                          // Количество полностью обновлённых столбцов клеток

			// Expects all six slots assigned; an empty slot throws here every frame.
			for (int num = 0; num < 6; num++) 					        
			{
				if (cellSystem[num].recalculateCell == false && cellSystem[num].recalculateDelay == false)
				{
					calulated++;                                         // Если проверки перестали браться в столбце ++
				}
			}

			if (calulated == 6)								             // Если 6 из 6 колонок имеют полностью обновлённые клетки
					calculateTime = false;									// Игра снимиться с паузы
		}
	}
}
