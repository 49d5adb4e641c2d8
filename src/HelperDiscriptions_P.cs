/*
 * Shows a modal hint window for quests and bonuses, then fades it in on a fixed schedule.
 * ShowWindowQuest fills the text and resource sprites for a quest ID, picks a layout through
 * CorrectPictureAndDiscr and stores in IDpicFade which icon set it used; ShowWindowBonus only sets
 * the text and the button label. FadeMenu then makes every part transparent and starts the timer,
 * and Update raises their alpha, reading IDpicFade to know which icons to fade. HideWindow turns
 * the window and both icon groups off. startFadeTime and accessPressBut are static, so every
 * instance and any other class see the same values.
 */
using UnityEngine;

public class HelperDiscriptions_P : MonoBehaviour
{
		public GameObject window;
		public SpriteRenderer windowPanel;
		public SpriteRenderer split;
		public SpriteRenderer arrow;
		public Sprite butClick;
		public Sprite butNoClick;
		public SpriteRenderer butNext;

		public GameObject iconRes1;
		public GameObject iconRes2;

		public SpriteRenderer resPic11;
		public SpriteRenderer resPic12;
		public SpriteRenderer resPic22;

		public SpriteRenderer glow11;
		public SpriteRenderer glow12;
		public SpriteRenderer glow22;

		public Sprite corn;
		public Sprite clay;
		public Sprite dirt;
		public Sprite trash;

		public TextMesh discr;
		public TextMesh butName;

		/// <summary>
		/// Fade state: showFade lets Update run the timer, timerFade counts seconds since FadeMenu,
		/// and IDpicFade picks the icon set to fade (0 none, 1 text only, 2 one icon, 3 two icons).
		/// </summary>
		bool showFade = false;
		byte IDpicFade = 0;
		float timerFade = 0f;
		public static bool startFadeTime = false;
		public static bool accessPressBut = false;
		bool blocked = false;
		public FontMainMap fontMainMap;

		/// <summary>
		/// Opens the window with text from the caller and a label from
		/// fontMainMap.forMenuDiscriptionTXT[8]; it does not pause the game, change the layout or
		/// set IDpicFade, so a later fade uses whatever IDpicFade already holds.
		/// </summary>
		public void ShowWindowBonus (string _discr)
		{
				window.SetActive (true);

				discr.text = _discr; 

				// Gives the label an opaque warm tint of 255/229/148 out of 255, the same colour
				// Update fades the text up to.
				butName.GetComponent<MeshRenderer> ().materials [0].color = new Color (255.0f / 255.0f, 229.0f / 255.0f, 148.0f / 255.0f, 1); //Button_P

				butName.text = fontMainMap.forMenuDiscriptionTXT [8];
		}
	
		public void ShowWindowQuest (byte IDQuest, byte IDMaterial1, byte IDMaterial2)
		{
				// Switches the UI mode to QuestionsMode unless the description mode is active,
				// then pauses gameplay through the global flag.
				if (ControlUI_P.WindowsNow != ControlUI_P.Window.DiscriptionMode) {
						ControlUI_P.WindowsNow = ControlUI_P.Window.QuestionsMode;
				}

				window.SetActive (true);
				DATAPole.GLOBAL_PAUSE = true;

				// The text is cleared first, so a quest ID or material code with no matching case
				// leaves the window empty instead of showing the previous text.
				discr.text = string.Empty;
				switch (IDQuest) {
				// Quests 1 and 5 show one resource icon; material codes 1, 16, 19 and 21 select
				// the corn, clay, dirt and trash sprites, and any other code keeps the old sprite.
				case 1:
				case 5:
						iconRes1.SetActive (true);

						switch (IDMaterial1) {
						//пшеница
						case 1:
								resPic11.sprite = corn;
								discr.text = "Кликайте по посевам, чтобы\nдобыть пшеницу";
								break;
						//глина
						case 16:
								resPic11.sprite = clay;
								discr.text = "Кликайте по ---,\nчтобы добыть глину";
								break;
						//песок
						case 19:
								resPic11.sprite = dirt;
								discr.text = "Кликайте по песку, чтобы\nубрать его с поля";
								break;
						//завал
						case 21:
								resPic11.sprite = trash;
								discr.text = "Кликайте по завалам, чтобы\nочистить поле от них";
								break;
						}

						CorrectPictureAndDiscr (2);
						IDpicFade = 2;
					
						break;
				case 2:
				case 6:
						discr.text = "Соберите любые плитки\nна поле. Песок, пшеница,\nглина, завалы.\nПодойдет все!";
						
						CorrectPictureAndDiscr (4);
						IDpicFade = 1;
					
						break;
				// Quests 4 and 8 use the text-only layout and do not set IDpicFade.
				case 4:
				case 8:
						discr.text = "Составьте 3 или более\nодинаковых плиток в одну\nлинию. Линия исчезнет.";

						CorrectPictureAndDiscr (4);
						break;
				// Quest 9 builds one sentence from two halves: the first material sets the opening
				// phrase and resPic12, and the second appends the ending and sets resPic22. For
				// example, codes 1 and 16 give a sentence naming crops, then clay.
				case 9:     
						iconRes2.SetActive (true);
			
						string changl = string.Empty;
						switch (IDMaterial1) {
						//пшеница
						case 1:
								resPic12.sprite = corn;
								changl = "Кликайте по посевам и ";
								break;
						//глина
						case 16:
								resPic12.sprite = clay;
								changl = "Кликайте по глине и ";
								break;
						//песок
						case 19:
								resPic12.sprite = dirt;
								changl = "Кликайте по песку и ";
								break;
						//завал
						case 21:
								resPic12.sprite = trash;
								changl = "Кликайте по завалам и ";
								break;
						}

						switch (IDMaterial2) {
						//пшеница
						case 1:
								resPic22.sprite = corn;
								changl += "посевам,\nчтобы собрать необходимые ресурсы.";
								break;
						//глина
						case 16:
								resPic22.sprite = clay;
								changl += "глине,\nчтобы собрать необходимые ресурсы.";
								break;
						//песок
						case 19:
								resPic22.sprite = dirt;
								changl += "песку,\nчтобы собрать необходимые ресурсы.";
								break;
						//завал
						case 21:
								resPic22.sprite = trash;
								changl += "завалам,\nчтобы собрать необходимые ресурсы.";
								break;
						}
			
						discr.text = changl;

						CorrectPictureAndDiscr (2);
						IDpicFade = 3;

						break;
				}

				butName.GetComponent<MeshRenderer> ().materials [0].color = new Color (255.0f / 255.0f, 229.0f / 255.0f, 148.0f / 255.0f, 1); //Button_P
		}
	
		/// <summary>
		/// Makes the panel, divider, button, arrow, text and the icons chosen by IDpicFade fully
		/// transparent, then starts the fade timer. block is copied into both static flags, so
		/// passing true holds off button presses until Update clears accessPressBut at the end.
		/// </summary>
		public void FadeMenu (bool block)
		{	
				//запрет нажатия на кнопки на время анимации
				windowPanel.color = new Color (0f, 0f, 0f, 0f);
				split.color = new Color (0f, 0f, 0f, 0f);
				butNext.color = new Color (0f, 0f, 0f, 0f);

				discr.GetComponent<MeshRenderer> ().materials [0].color = new Color (0f, 0f, 0f, 0f);
				butName.GetComponent<MeshRenderer> ().materials [0].color = new Color (0f, 0f, 0f, 0f); //Button_P
				showFade = true;
		
				startFadeTime = block;
				accessPressBut = block;

				arrow.color = new Color (0f, 0f, 0f, 0f);

				// IDpicFade has to be set by ShowWindowQuest before this runs, because it decides
				// which sprites are hidden here and faded in by Update.
				switch (IDpicFade) {
				case 1:
						break;
				case 2:
						resPic11.color = new Color (0f, 0f, 0f, 0f);
						glow11.color = new Color (0f, 0f, 0f, 0f);
						break;
				case 3:
						resPic12.color = new Color (0f, 0f, 0f, 0f);
						glow12.color = new Color (0f, 0f, 0f, 0f);
						resPic22.color = new Color (0f, 0f, 0f, 0f);
						glow22.color = new Color (0f, 0f, 0f, 0f);
						break;
				}
		}
	
		void Update ()
		{
				if (showFade) {
						//запрет нажатия на кнопки на время анимации
						timerFade += Time.deltaTime;
						// Nothing changes for the first 2.5 seconds. Over the next second alpha
						// rises linearly: for example, timerFade 3.0 gives alpha 0.5 and glow
						// alpha 0.1175, because the glow sprites only reach 0.235 of the others.
						if (timerFade >= 2.5f) {
								float fadeAmount = timerFade - 2.5f;
				
								windowPanel.color = new Color (1f, 1f, 1f, fadeAmount);
								split.color = new Color (1f, 1f, 1f, fadeAmount);
								butNext.color = new Color (1f, 1f, 1f, fadeAmount);
								arrow.color = new Color (1f, 1f, 1f, fadeAmount);
				
								switch (IDpicFade) {
								case 1:
										
										break;
								case 2:
										resPic11.color = new Color (1f, 1f, 1f, fadeAmount);
										glow11.color = new Color (1f, 1f, 1f, 0.235f * fadeAmount);
										break;
								case 3:
										resPic12.color = new Color (1f, 1f, 1f, fadeAmount);
										glow12.color = new Color (1f, 1f, 1f, 0.235f * fadeAmount);
										resPic22.color = new Color (1f, 1f, 1f, fadeAmount);
										glow22.color = new Color (1f, 1f, 1f, 0.235f * fadeAmount);
										break;
								}
												
								discr.GetComponent<MeshRenderer> ().materials [0].color = new Color (255.0f / 255.0f, 229.0f / 255.0f, 148.0f / 255.0f, fadeAmount);
								butName.GetComponent<MeshRenderer> ().materials [0].color = new Color (255.0f / 255.0f, 229.0f / 255.0f, 148.0f / 255.0f, fadeAmount); //Button_P

								// At 3.5 seconds the fade ends: the timer, flag and IDpicFade
								// reset and button presses are allowed again; startFadeTime is
								// left as it is.
								if (timerFade >= 3.5f) {
										
										timerFade = 0;
										showFade = false;
						
										IDpicFade = 0;

										accessPressBut = false;

										return;
								}
						}
				}
		}

		//0-без иконок и текста по середине
		//1-много текста
		//2-1 иконка и мало текста
		//3-2 иконки и много текста
		//4-мало текста
		void CorrectPictureAndDiscr (byte ID)
		{
				// Layouts 2 and 3 move both icon groups to the same spot and lift the text to 4.8;
				// layout 4 moves only the text. This class only calls layouts 2 and 4.
				switch (ID) {
				case 1:
						iconRes1.transform.localPosition = new Vector3 (0f, 0f, 0f);
						iconRes2.transform.localPosition = new Vector3 (0f, 0f, 0f);
						discr.transform.localPosition = new Vector3 (0f, 0f, 0f);
						break; 
				case 2:
						iconRes1.transform.localPosition = new Vector3 (0f, 3.75f, 2f);
						iconRes2.transform.localPosition = new Vector3 (0f, 3.75f, 2f);
						discr.transform.localPosition = new Vector3 (0f, 4.8f, 0f);
						break;
				case 3:
						iconRes1.transform.localPosition = new Vector3 (0f, 3.75f, 2f);
						iconRes2.transform.localPosition = new Vector3 (0f, 3.75f, 2f);
						discr.transform.localPosition = new Vector3 (0f, 4.8f, 0f);
						break;
				case 4:
						discr.transform.localPosition = new Vector3 (0f, 4.2f, 0f);
						break;
				}
		}
	
		/// <summary>
		/// Hides the window and both icon groups, so the next ShowWindowQuest starts with only the
		/// icon group it enables.
		/// </summary>
		public void HideWindow ()
		{
				window.SetActive (false);

				iconRes1.SetActive (false);
				iconRes2.SetActive (false);
		}

		/// <summary>
		/// The static accessPressBut would otherwise keep its value from an earlier scene, so it is
		/// reset when the object starts.
		/// </summary>
		void Start ()
		{
				accessPressBut = false;
		}
}
