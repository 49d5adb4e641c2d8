using UnityEngine;

/// <summary>
/// Keeps calculateTime set until all six cells have finished recalculating and no cell is waiting
/// on a delay.
/// </summary>
public class CalculatePauseGame_F : MonoBehaviour {

	/// <summary>
	/// такак как в lateUpdate функции запуска сценария происходят ярче, чем всё остальное
	/// то мы делаем паузу в игре по спец флагу, и ждём пока все клетки закончат рассчет
	/// и тогда начинается сюжет в игре, то есть мы ждём пока все клетки отобразятся на экране
	/// когда сюжет закончится, опять все клетки начинают рассчитыватся (сюжет и бонус нужны при нахождении их на разных клетках)
	/// т.е. выносим все элементы интерфейса в Late, а всё остальное в Update, чтоб между ними была пауза, чтоб всё в актуальном состоянии
	/// </summary>

	public static bool calculateTime = true;

	public CellSystem_F[] cellSystem = new CellSystem_F[6];

	void Awake () {
		calculateTime = true;
	}

	void Update () {
		if(calculateTime){
			byte isNotUpdated = 0;

			// Assumes exactly six cells are assigned; a null entry throws here.
			for(int i = 0; i < 6; i++){
				if(!cellSystem[i].recalculateCell && !cellSystem[i].recalculateDelay){
					isNotUpdated++;
				}
			}

			if(isNotUpdated == 6){
					calculateTime = false;
			}
		}
	}
}
