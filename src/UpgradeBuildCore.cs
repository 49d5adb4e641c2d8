/*
 * Pairs a backing sprite and a line sprite for one building entry.
 */
using UnityEngine;

public class UpgradeBuildCore : MonoBehaviour {

		//Подложка
		public SpriteRenderer 	plane;
		//Линия
		public SpriteRenderer 	line;
}
