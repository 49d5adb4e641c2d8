using UnityEngine;

/// <summary>
/// Data holder for one quest: its ID, logo, description and prize values, set on the component.
/// </summary>
public class LibraryCore : MonoBehaviour {

		public byte IDQuest;		//ID Квеста! Для вычисления
		public byte IDLogo;			//ID Logo! Для вычисления

		//logo!
		public byte logoID1;		//ID!
		public byte logoID2;		//ID!

		//qest! DISCR!
		public string discrQuest;	//Вывод строки! Но она считается система! В целом по ID()
		public string discrQPC;		//Вывод строки! Для КОМПА!!! Но она считается система! В целом по ID()

		//ID of fuction
		//function discr!
		public byte discrID1;		//ID!
		public byte discrID2;		//ID!

		//Fuction discr!!!
		public int	discrNum1;		//Для вычисления еды!!!
		public int	discrNum2;		//Для вычисления еды!!!

		//$$!!!
		public byte IDPrise;		//Призы за выполнение квестов!! ID

		public byte priseID1;	//Значек приза! ID
		public byte priseID2;	//Значек приза! ID
		public byte priseID3;	//Значек приза! ID

		public int priseNum1;		//Значение приза! num
		public int priseNum2;		//Значение приза! num
		public int priseNumExp;		//Количество Exp
}
