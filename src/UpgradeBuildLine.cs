/*
 * Holds one UpgradeBuildCore reference per building slot, assigned in the Inspector, so other code
 * can reach each building's plane and line sprites through a named field. The class carries no
 * logic of its own; every field is a plain public reference.
 */
using UnityEngine;

public class UpgradeBuildLine : MonoBehaviour {

		public UpgradeBuildCore 	lesopilka;
		public UpgradeBuildCore 	kamenolomnya;
		public UpgradeBuildCore 	kuznica;
		public UpgradeBuildCore 	ribak;
		public UpgradeBuildCore 	lodka;
		public UpgradeBuildCore 	observatoria;
		public UpgradeBuildCore 	kazino;
		public UpgradeBuildCore 	remeslennaya;
		public UpgradeBuildCore 	kladoiskatel;
		public UpgradeBuildCore 	geolog;
		public UpgradeBuildCore 	plavilnya;
		public UpgradeBuildCore 	koster;
		public UpgradeBuildCore 	altar;
		public UpgradeBuildCore 	most;
		public UpgradeBuildCore 	pekarnya;
		public UpgradeBuildCore 	rinok;
		public UpgradeBuildCore 	fontan;
		public UpgradeBuildCore 	pole;
		public UpgradeBuildCore 	melnica;
		public UpgradeBuildCore 	ferma;
		public UpgradeBuildCore 	kolodec;
		public UpgradeBuildCore 	monetniyDvor;
		public UpgradeBuildCore 	uvelirnaja;
		public UpgradeBuildCore 	house1;
		public UpgradeBuildCore 	house2;
		public UpgradeBuildCore 	zamok;
}
