/*
 * Keeps a saved list of message IDs, shows them one page at a time in a window, and tracks how
 * many have been read. Start loads the read and total counts plus the ID list from PlayerPrefs.
 * AddMessage appends IDs not yet stored, OpenWindow reveals one unread message per opening, and
 * the arrow handlers page through messages already read. CalculateSignal drives the unread badge,
 * calculateWall dims the arrows, and SaveMessage writes the same colon-separated format Start
 * parses.
 */
using UnityEngine;

public class MessageSystem : MonoBehaviour {

		
		//----------------------------------------Все для сообщения--------------------------------------------
		//Иконка для открытия
		public 			GameObject 		message;
		public SpriteRenderer 	buttonMessage;
		public 			GameObject 		signal;
		public TextMesh 		signalText;

		//ОКно сообщения
		public 			GameObject 		window;
		public TextMesh 		discr;
		public TextMesh 		counter;
		public TextMesh 		cancel;
		public SpriteRenderer 	buttonCancel;
		public SpriteRenderer 	butLeft;
		public SpriteRenderer 	butRight;

		//Часть кода для нового окна
		//Папка Code
		public 			GameObject 		newMessage;
		public TextMesh 		newMessageText;

		//Метка!
		public 			ParticleEmitter PE;

		//Хранение информации в файле
		public int messageOpen;
		public int messageAll;
		public int[] massiveMessage;
		public int messageTemp=0;

		//Доступ для нажатия
		public bool accessPressLeft=false;
		public bool accessPressRight=false;

		public FontMainMap 	fontMainMap;

		public 			GameObject 		pivot;

		// Use this for initialization
		void Start () {
				
				// Expects "open:all" text; both counts pass through Convert.ToByte, so a stored
				// value above 255 or a missing part throws here.
				string[] keyMessage = PlayerPrefs.GetString ("keyMessage").Split (':');
				messageOpen = System.Convert.ToByte (keyMessage[0]);
				messageAll= System.Convert.ToByte (keyMessage[1]);
				
				string[] massText =  PlayerPrefs.GetString ("massiveMessage").Split (':');
				// Slot 0 holds the entry shown when no messages exist; real messages live at
				// indexes 1 to messageAll.
				massiveMessage = new int[massText.Length];
				
				for (int i=0; i<massText.Length; i++) {
						
						massiveMessage[i] = System.Convert.ToInt32(massText[i]);
				}

				//Расчитать иконку о сообщениях!
				CalculateSignal ();
		}

		//Окно с сообщениями открылось!
		public void OpenWindow(){

				window.SetActive (true);

				//System
				//Если еще нету сообщений!
				if (messageAll < 1) {
						discr.text = GetMessage (massiveMessage [0]);
						counter.text = "0 / 0";

						CalculateSignalNewMes (false);
				}else if (messageOpen == messageAll) {
						discr.text = GetMessage (massiveMessage [messageOpen]);
						counter.text = messageOpen + " / " + messageAll;
						CalculateSignalNewMes (false);
				} else if (messageOpen < messageAll) {

						messageOpen = messageOpen + 1;
						discr.text = GetMessage (massiveMessage [messageOpen]);
						counter.text = messageOpen + " / " + messageAll;
						CalculateSignalNewMes (true);
						//Перерасчитать иконку сообщений
						CalculateSignal ();
						SaveMessage (true);
				}
				messageTemp = messageOpen;
				calculateWall (messageTemp);
				cancel.text = fontMainMap.forMenuBuildingTXT[31];
		}

		//Oкно с сообщениями закрылось!
		public void CloseWindow(){
				window.SetActive (false);
		}
		//Нажатие на левый путь
		public void ClickLeft(){
				messageTemp = messageTemp - 1;

				if (messageTemp < 1) {
						messageTemp = 1;
				}
				counter.text = messageTemp + " / " + messageAll;
				discr.text = GetMessage (massiveMessage [messageTemp]);
				CalculateSignalNewMes (false);

				calculateWall (messageTemp);
		}
		//Нажатие на правый путь
		public void ClickRight(){
				messageTemp = messageTemp + 1;
				if (messageTemp > messageOpen) {
						CloseWindow ();
						OpenWindow ();
				} else {
						counter.text = messageTemp + " / " + messageAll;
						discr.text = GetMessage (massiveMessage [messageTemp]);
				}

				calculateWall (messageTemp);
		}

		//Расчет прозрачности кнопок перелистывания
		private void calculateWall(int numStranica){
				if(numStranica<=1){
						butLeft.color 	= new Color(1, 1, 1, 0.1568f);
						accessPressLeft = false;
				}else{
						butLeft.color 	= new Color(1, 1, 1, 1);
						accessPressLeft = true;

				}
				if (numStranica >= messageAll) {
						butRight.color 		= new Color(1, 1, 1, 0.1568f);
						accessPressRight 	= false;
				}else{
						butRight.color 		= new Color(1, 1, 1, 1);
						accessPressRight 	= true;
				}

		}

		//Добавление сообщения
		//Добавление произойдет только если тема раньше не применялась! Иначе нельзя! Нужен же баланс!
		public void AddMessage(int IDmessage){

				bool access = TestMessage (IDmessage);

				if (access) {
						//Thread Add message
						messageAll = messageAll + 1;

						int[] copyArr = massiveMessage;
						massiveMessage = new int[messageAll + 1];

						for(int i=0;i<copyArr.Length;i++){
								massiveMessage[i] = copyArr[i];
						}

						massiveMessage [messageAll] = IDmessage;

						CalculateSignal ();

						SaveMessage (false);

						PE.Emit(1);
				}


		}
		//Тест сообщения
		private bool TestMessage(int IDmessage){
				bool newMes = true;

				for (int i = 0; i < massiveMessage.Length; i++) {
						if (massiveMessage [i] == IDmessage && newMes) {
								newMes = false;
						}
				}
				return newMes;
		}

		//Получить сообщение
		private string GetMessage(int IDmessage){
				string newMes = "";
				
				switch (IDmessage) {
				case 0:
						newMes = fontMainMap.forMessageTXT[0];
						break;
						
				case 1:
						newMes = fontMainMap.forMessageTXT[1];
						break;
						
				case 2:
						newMes = fontMainMap.forMessageTXT[2];
						break;
						
				case 3:
						newMes = fontMainMap.forMessageTXT[3];
						break;
						
				case 4:
						newMes = fontMainMap.forMessageTXT[4];
						break;
						
				case 5:
						newMes = fontMainMap.forMessageTXT[5];
						break;
						
				case 6:
						newMes = fontMainMap.forMessageTXT[6];
						break;
						
				case 7:
						newMes = fontMainMap.forMessageTXT[7];
						break;
						
				case 8:
						newMes = fontMainMap.forMessageTXT[8];
						break;
						
				case 9:
						newMes = fontMainMap.forMessageTXT[9];
						break;
						
				case 10:
						newMes = fontMainMap.forMessageTXT[10];
						break;
						
				case 11:
						newMes = fontMainMap.forMessageTXT[11];
						break;
						
				case 12:
						newMes = fontMainMap.forMessageTXT[12];
						break;
						
				case 13:
						newMes = fontMainMap.forMessageTXT[13];
						break;
						
				case 14:
						newMes = fontMainMap.forMessageTXT[14];
						break;
						
				case 15:
						newMes = fontMainMap.forMessageTXT[15];
						break;
						
				case 16:
						newMes = fontMainMap.forMessageTXT[16];
						break;
						
				case 17:
						newMes = fontMainMap.forMessageTXT[17];
						break;
						
				case 18:
						newMes = fontMainMap.forMessageTXT[18];
						break;

				case 19:
						newMes = fontMainMap.forMessageTXT[19];
						break;

				case 20:
						newMes = fontMainMap.forMessageTXT[20];
						break;

				}
				return newMes;
		}





		//Код для иконок
		private void CalculateSignal(){
				// Unread count; the badge is visible only while it is positive.
				int signalNum = messageAll - messageOpen;

				if (signalNum > 0) {
						signal.SetActive (true);
						signalText.text = ""+signalNum;
				}else{
						signal.SetActive(false);
				}
		}


		//Код для нового сообщения
		private void CalculateSignalNewMes(bool show){
				if (show) {
						newMessage.SetActive (true);
						newMessageText.text = "new";
				} else {
						newMessage.SetActive(false);
				}
		}

		//Код для сохранения
		private void SaveMessage(bool allKey){
				//Выполнить если allKey
				if (allKey) {
						string newKey = messageOpen + ":" + messageAll;
						PlayerPrefs.SetString ("keyMessage", newKey);
				} else {	
						string newKey = messageOpen + ":" + messageAll;

						//Записать messageOpen:messageALl
						PlayerPrefs.SetString ("keyMessage", newKey);
						
						//Записать massiveMessage
						//First
						newKey = "";
						
						for (int i = 0; i < massiveMessage.Length; i++) {
								
								if (i == massiveMessage.Length - 1) {
										
										newKey = newKey + massiveMessage [i] + "";
										
								} else {
										newKey = newKey + massiveMessage [i] + ":";
								}
						}
						
						PlayerPrefs.SetString ("massiveMessage", newKey);
				}
		}
}
