using UnityEngine;

/// <summary>
/// Moves the fog to match the observatory level: on load it is placed at once, and after an upgrade
/// it slides there over 5 seconds.
/// </summary>
public class ObservatoryRangeShow : MonoBehaviour {

		public static bool updateObservatoryRange;

		public Transform fog;		//Туман

		private float timer;

		public AnimationCurve softMove;
		
		private Vector3 pos0 = new Vector3 (1.81f, 0.312f, 1.41f);
		private Vector3 pos1 = new Vector3 (-0.21f, 0.312f, 0.6f);
		private Vector3 pos2 = new Vector3 (-0.21f, 0.312f, -1.09f);


		// Use this for initialization
		void Start () {

				//Сразу установим в нормальное положение "Обсероватории"!
				switch (DATA.build_observatory) {
				case 0:
						fog.transform.localPosition = pos0;
						break;
				case 1:
						fog.transform.localPosition = pos1;
						break;
				case 2:
						fog.transform.localPosition = pos2;
						break;
				}
		}
		
		// Update is called once per frame
		void Update () {

				//Если работает игроком, то
				if (updateObservatoryRange) {

						//Таймер
						timer += Time.deltaTime;
						// The timer is clamped so the curve input ends at exactly 1.
						if (timer >= 5) {
								timer = 5;
						}
						//Переменная для прогресса таймера
						float testFog = timer / 5;

						//Двигам к новому состоянию обсерватории
						switch (DATA.build_observatory) {
						case 1:
								fog.transform.localPosition = Vector3.Lerp (pos0, pos1, softMove.Evaluate(testFog));
								break;
						case 2:
								fog.transform.localPosition = Vector3.Lerp (pos1, pos2, softMove.Evaluate(testFog));
								break;
						}

						//Остановить в конце
						if (timer >= 5) {
								updateObservatoryRange = false;
								timer = 0;
						}
				}
		}
}
