/*
 * Fills the level-requirement labels for map buildings and, once after start, hides the lock
 * overlays whose castle-level threshold DATA.levelCastle has reached. Start writes the labels and
 * raises the static calculateLock flag. The next Update runs CalculateLock and clears the flag, so
 * setting calculateLock from elsewhere re-runs the check on the following frame.
 */
using UnityEngine;

public class LockIcon : MonoBehaviour {



		//Число
		public TextMesh 	most;
		public TextMesh 	magicTower;
		public TextMesh 	fort;
		public TextMesh 	dragonCave;
		public TextMesh 	ferma;
		public TextMesh 	pole;
		public TextMesh 	kamni;
		public TextMesh 	karavan;

		//GameObject
		public GameObject 	mostLock;
		public GameObject 	fermaLock;
		public GameObject 	poleLock;
		public GameObject 	karavanLock;

		public FontMainMap 	fontMainMap;

		public static bool calculateLock;

		void Start () {

				//Открытие при необходимом значении до 1 левел
				most.text = 10 + " " + fontMainMap.forBuildTXT[44];
				magicTower.text = 25 + " " + fontMainMap.forBuildTXT [44];
				fort.text = 28 + " " + fontMainMap.forBuildTXT [44];
				dragonCave.text = 30 + " " + fontMainMap.forBuildTXT [44];
				ferma.text = 20 + " " + fontMainMap.forBuildTXT [44];
				pole.text = 15 + " " + fontMainMap.forBuildTXT [44];
				kamni.text = 25 + " " + fontMainMap.forBuildTXT [44];
				karavan.text = 10 + " " + fontMainMap.forBuildTXT [44];


				calculateLock = true;

		}
		//Просчет при старте
		void Update () {
				if (calculateLock) {
						CalculateLock ();
						calculateLock = false;
				}
		}

		/// <summary>
		/// Only deactivates locks and never reactivates them; e.g. level 15 hides mostLock,
		/// karavanLock and poleLock, while fermaLock stays until level 20.
		/// </summary>
		void CalculateLock(){
				//Мост и караван
				if (DATA.levelCastle >= 10) {
						mostLock.SetActive (false);
						karavanLock.SetActive (false);
				}

				//Поле
				if (DATA.levelCastle >= 15) {
						poleLock.SetActive (false);
				}

				//Ферма
				if (DATA.levelCastle >= 20) {
						fermaLock.SetActive (false);
				}
		}
}
