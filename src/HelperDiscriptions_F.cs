/*
 * Shows a helper pop-up with either a bonus message or a quest description with resource icons,
 * then fades it in. ShowWindowQuest fills the text and sprites, lays them out through
 * CorrectPictureAndDiscr and stores in IDpicFade which icons FadeMenu and Update must fade, so it
 * has to run before FadeMenu. FadeMenu makes every part transparent and arms the timer. Update
 * then waits 2.5 seconds and raises alpha over one more second, after which it clears IDpicFade
 * and accessPressBut. HideWindow deactivates the window and both icon groups.
 */
using UnityEngine;

public class HelperDiscriptions_F : MonoBehaviour {

	public GameObject window;
	public SpriteRenderer windowPanel, split, arrow;
	public Sprite butClick, butNoClick;
	public SpriteRenderer butNext;
	
	public GameObject iconRes1, iconRes2;
	public SpriteRenderer resPic11, resPic12, resPic22;
	public SpriteRenderer glow11, glow12, glow22;
	public Sprite log, food, grass, trash;
	public TextMesh discr;
	public TextMesh butName;

	private bool showFade;
	/// <summary>
	/// Selects which icons fade: 2 is the single reward icon, 3 the two change-reward icons, 0 or 1
	/// fade none. It is reset to 0 when a fade finishes.
	/// </summary>
	private byte IDpicFade;
	private float timerFade;
	/// <summary>
	/// These flags are static, so every instance and other classes share them. FadeMenu sets both
	/// to its block argument, but only accessPressBut is cleared when the fade ends.
	/// </summary>
	public static bool startFadeTime;
	public static bool accessPressBut;

	private bool blocked;

	public FontForest fontForest;
	public FontMainMap fontMainMap;

	void Start () {
		// A static field keeps its value across scene loads, so it is reset here.
		accessPressBut = false;
	}

	/// <summary>
	/// Окно с текстом поздравления категории "Bonus" при открытии етой категории
	/// </summary>
	public void ShowWindowBonus(string _discr) {
		// Unlike ShowWindowQuest, this neither pauses the game nor changes the window mode.
		window.SetActive(true);
		discr.text = _discr;
		butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 1f);
		butName.text = fontMainMap.forMenuDiscriptionTXT[8];
	}

	/// <summary>
	/// Окно с текстом задания
	/// </summary>
	public void ShowWindowQuest(byte IDQuest, byte IDMaterial1, byte IDMaterial2) {
		// The mode is left as it is when it is already DiscriptionMode; otherwise it becomes
		// QuestionsMode.
		if (ControlUI_F.WindowsNow != ControlUI_F.Window.DiscriptionMode) {ControlUI_F.WindowsNow = ControlUI_F.Window.QuestionsMode;}
		window.SetActive(true);
		DATAForest.GLOBAL_PAUSE = true;
		// The text is cleared first, so an unmatched quest ID or material leaves it empty rather
		// than showing the previous message.
		discr.text = string.Empty;

		// Изменение награды
		if (IDQuest == 9) {
			// When exactly one material is a known resource (1, 16, 19 or 21), quest 9 is shown as
			// the single-reward quest 5 with that material in IDMaterial1. For example, materials
			// 7 and 19 become quest 5 with material 19. If both or neither are known, quest 9 is
			// kept.
			bool B1 = false;
			bool B2 = false;
			if (IDMaterial1 == 1 || IDMaterial1 == 16 || IDMaterial1 == 19 || IDMaterial1 == 21) {B1 = true;}
			if (IDMaterial2 == 1 || IDMaterial2 == 16 || IDMaterial2 == 19 || IDMaterial2 == 21) {B2 = true;}

			if (B1 && !B2) {
				IDQuest = 5;
			} else if (!B1 && B2) {
				IDQuest = 5;
				IDMaterial1 = IDMaterial2;
			}
		} // Изменение награды

		switch (IDQuest) {
		case 1: // Добыть 10 Дерева
		case 5: // Добыть 20 Дерева
			iconRes1.SetActive(true); // Установка иконки на window
			switch (IDMaterial1) {
			case 1:
				resPic11.sprite = log;
				discr.text = fontForest.forBonusTXT[26];
				break;
			case 16:
				resPic11.sprite = food;
				discr.text = fontForest.forBonusTXT[27];
				break;
			case 19:
				resPic11.sprite = grass;
				discr.text = fontForest.forBonusTXT[28];
				break;
			case 21:
				resPic11.sprite = trash;
                discr.text = fontForest.forBonusTXT[29];
				break;
			}
			CorrectPictureAndDiscr(2);
			IDpicFade = 2;
			break;
		case 2: // Увеличить балланс души на 10
		case 6: // Увеличить балланс души на 20
			discr.text = fontForest.forBonusTXT[30];
			CorrectPictureAndDiscr(4);
			// Value 1 matches no icon case, so only the panel, text, button and arrow fade.
			IDpicFade = 1; // Не активный
			break;
		case 4: // Полный баланс на 50 секунд / Можно использовать только "Душа"
		case 8: // Полный баланс на 50 секунд / Можно использовать с "Трава, Еда"
			discr.text = fontForest.forBonusTXT[31];
			CorrectPictureAndDiscr(4);
			break;
		case 9: // Изменение награды
			iconRes2.SetActive(true); // Установка иконки на window
			// The first material's text comes first and the second's is appended, so the
			// description follows material order.
			string txt = string.Empty;
			switch (IDMaterial1) {
			case 1:
				resPic12.sprite = log;
				txt = fontForest.forBonusTXT[32];
				break;
			case 16:
				resPic12.sprite = food;
				txt = fontForest.forBonusTXT[33];
				break;
			case 19:
				resPic12.sprite = grass;
				txt = fontForest.forBonusTXT[34];
				break;
			case 21:
				resPic12.sprite = trash;
				txt = fontForest.forBonusTXT[35];
				break;
			}
			switch (IDMaterial2) {
			case 1:
				resPic22.sprite = log;
				txt += fontForest.forBonusTXT[36];
				break;
			case 16:
				resPic22.sprite = food;
				txt += fontForest.forBonusTXT[37];
				break;
			case 19:
				resPic22.sprite = grass;
				txt += fontForest.forBonusTXT[38];
				break;
			case 21:
				resPic22.sprite = trash;
				txt += fontForest.forBonusTXT[39];
				break;
			}
			discr.text = txt;
			CorrectPictureAndDiscr(2);
			IDpicFade = 3; // Не активный
			break;

		//----------------
		case 14: // Купить Дерево или Топливо
			// Only materials 1 and 3 have text here; any other value keeps the empty text.
			switch (IDMaterial1) {
			case 1:
				discr.text = fontForest.forDiscriptionTXT[5];
				break;
			case 3:
				discr.text = fontForest.forDiscriptionTXT[6];
				break;
			}
			CorrectPictureAndDiscr(4);
			break;
		} // switch

		// The label gets the same warm tint that Update fades in, at full alpha.
		butName.GetComponent<MeshRenderer>().materials[0].color = new Color(1f, 0.898f, 0.58f, 1f);
		butName.text = fontMainMap.forMenuDiscriptionTXT[8];
	}

	/// <summary>
	/// Тьmнение вспомогательного меню
	/// </summary>
	public void FadeMenu(bool block) {
		// Every part starts fully transparent, and Update restores alpha once 2.5 seconds have
		// passed.
		windowPanel.color = new Color (0, 0, 0, 0);
		split.color = new Color (0, 0, 0, 0);
		butNext.color = new Color (0, 0, 0, 0);
		discr.GetComponent<MeshRenderer>().materials[0].color = new Color (0, 0, 0, 0);
		butName.GetComponent<MeshRenderer>().materials[0].color = new Color (0, 0, 0, 0);
		showFade = true;
		startFadeTime = block;
		accessPressBut = block;
		arrow.color = new Color(0, 0, 0, 0);
		switch (IDpicFade) {
		case 1: // Бездействие
			break;
		case 2: // Действует одна награда
			resPic11.color = new Color (0, 0, 0, 0);
			glow11.color = new Color (0, 0, 0, 0);
			break;
		case 3: // Изменнение награды
			resPic12.color = new Color (0, 0, 0, 0);
			glow12.color = new Color (0, 0, 0, 0);
			resPic22.color = new Color (0, 0, 0, 0);
			glow22.color = new Color (0, 0, 0, 0);
			break;
		}
	}

	void Update () {
		if (showFade) {
			timerFade += Time.deltaTime;
			// Nothing is visible for the first 2.5 seconds, then alpha rises linearly. For
			// example, at timerFade 3.0, f is 0.5.
			if (timerFade >= 2.5f) { 
				float f = timerFade - 2.5f;
				windowPanel.color = new Color (1f, 1f, 1f, f);
				split.color = new Color (1f, 1f, 1f, f);
				butNext.color = new Color (1f, 1f, 1f, f);
				discr.GetComponent<MeshRenderer>().materials[0].color = new Color (1f, 0.898f, 0.58f, f);
				butName.GetComponent<MeshRenderer>().materials[0].color = new Color (1f, 0.898f, 0.58f, f);
				arrow.color = new Color(1, 1, 1, f);
				switch (IDpicFade) {
				case 2: // Действует одна награда
					resPic11.color = new Color (1f, 1f, 1f, f);
					// Glows fade to at most about 0.235 alpha. At f 0.5 that gives 0.1175.
					glow11.color = new Color (1f, 1f, 1f, 0.235f * f);
					break;
				case 3: // Изменнение награды
					resPic12.color = new Color (1f, 1f, 1f, f);
					glow12.color = new Color (1f, 1f, 1f, 0.235f * f);
					resPic22.color = new Color (1f, 1f, 1f, f);
					glow22.color = new Color (1f, 1f, 1f, 0.235f * f);
					break;
				}

				// Frame steps can overshoot, so on the last frame f may end slightly above 1, for
				// example 1.02 at 3.52 seconds. The reset then stops updates until the next
				// FadeMenu.
				if (timerFade >= 3.5f) {
					timerFade = 0;
					showFade = false;
					IDpicFade = 0;
					accessPressBut = false;
				}
			}
		}
	}

	/// <summary>
	/// Корректировка иконок награжддения
	/// </summary>
	private void CorrectPictureAndDiscr(byte ID) {
		// Layouts 2 and 3 set identical positions. Layout 4 moves only the text and leaves the
		// icon groups wherever they were.
		switch (ID) {
		case 1: // Иконки нету - Текст по центру
			iconRes1.transform.localPosition = new Vector3(0, 0, 0);
			iconRes2.transform.localPosition = new Vector3(0, 0, 0);
			discr.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case 2: // Одна иконка - текст под ней
			iconRes1.transform.localPosition = new Vector3(0, 3.75f, 2);
			iconRes2.transform.localPosition = new Vector3(0, 3.75f, 2);
			discr.transform.localPosition = new Vector3(0, 4.8f, 0);
			break;
		case 3: // Две иконки - текст под ними
			iconRes1.transform.localPosition = new Vector3(0, 3.75f, 2);
			iconRes2.transform.localPosition = new Vector3(0, 3.75f, 2);
			discr.transform.localPosition = new Vector3(0, 4.8f, 0);
			break;
		case 4: // Иконки нету - Текст ниже центра
			discr.transform.localPosition = new Vector3(0, 4.2f, 0);
			break;
		}
	}

	/// <summary>
	/// Закрыть идкно с вптомогательным меню
	/// </summary>
	public void HideWindow() {
		// Both icon groups are deactivated so the next quest starts with only the one it turns on.
		window.SetActive(false);
		iconRes1.SetActive (false);
		iconRes2.SetActive (false);
	}
}
