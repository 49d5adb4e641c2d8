/*
 * Holds the scene's cell prefabs in numbered variants per kind, a link to the chest logic, four
 * shared animation curves, and four byte shares that Start fills in. Keys and chests get prefabs
 * but no share field.
 */
using UnityEngine;

public class GlobalCellSystem_P : MonoBehaviour {

	//Связь с Сундуком
	public SundukLogic_P sundukLogic;

	//Префабы клеток
	////Грязь
	public CellCreature_P cell_dirt_1;
	public CellCreature_P cell_dirt_2;
	public CellCreature_P cell_dirt_3;
	public CellCreature_P cell_dirt_4;
	////Зерно
	public CellCreature_P cell_corn_1;
	public CellCreature_P cell_corn_2;
	public CellCreature_P cell_corn_3;
	public CellCreature_P cell_corn_4;
	////Мусор
	public CellCreature_P cell_trash_1;
	public CellCreature_P cell_trash_2;
	public CellCreature_P cell_trash_3;
	////Глина
	public CellCreature_P cell_clay_1;
	public CellCreature_P cell_clay_2;
	public CellCreature_P cell_clay_3;
	////Ключик
	public CellCreature_P cell_key_1;
	public CellCreature_P cell_key_2;
	public CellCreature_P cell_key_3;
	////Сундук
	public CellCreature_P cell_sunduk_1;
	public CellCreature_P cell_sunduk_2;
	public CellCreature_P cell_sunduk_3;

	//Сколько допустимо ячеек
	[HideInInspector]
	public byte perDirt; //40%
	[HideInInspector]
	public byte perCorn; //35%
	[HideInInspector]
	public byte perTrash; //10%
	[HideInInspector]
	public byte perClay; //15%

	//Анимации
	////Рождение клетки
	public AnimationCurve birthAnim;
	////Тряска клетки 1
	public AnimationCurve shakeAnim1;
	////Тряска клетки 2
	public AnimationCurve shakeAnim2;
	////Уничтожение клетки
	public AnimationCurve destroyAnim;

	//Вызывается при стартовом вызове
	void Start () {
		// The four shares sum to 100 (40 + 35 + 10 + 15). Since they are set here rather than in
		// field initializers, code that reads them before Start sees 0.
		perDirt = 40;
		perCorn = 35;
		perTrash = 10;
		perClay = 15;
	}
}
