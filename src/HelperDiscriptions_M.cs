using UnityEngine;

public class HelperDiscriptions_M : MonoBehaviour {

	/// Обьект замещаещий ControlUI.Window.DiscriptionMode

	public GameObject		window;			/// окно в котором будет появляться описание
	public SpriteRenderer	windowPanel;	/// Фон окна
	public SpriteRenderer	split;			/// Спрайт разделителя
	public SpriteRenderer	arrow;			/// Спрайт стрелочки обозначающий появление текста

	/// Спрайты кнопки продолжить
	public Sprite			butClick;		/// Нажатая
	public Sprite			butNoClick;		/// Ненажатая
	public SpriteRenderer	butNext;		/// Ссылка на сам спрайт

	/// Поля указывающие на иконки ресурсов
	public GameObject		iconRes1;
	public GameObject		iconRes2;
	
	/// Спрайты которые выводятся вопросом в зависимости от новой шахты
	public SpriteRenderer	resPic11;	/// первая картинка
	public SpriteRenderer	resPic12;	/// первая картинка в вопросе 2	
	public SpriteRenderer	resPic22;	/// вторая картинка в вопросе 2
	
	/// Подсветки под спрайтами
	public SpriteRenderer	glow11;
	public SpriteRenderer	glow12;
	public SpriteRenderer	glow22;
	
	/// Полный списко всех ресурсов
	public Sprite			sand;
	public Sprite			stone;
	public Sprite			clay;
	public Sprite			coal;
	public Sprite			metalOre;
	public Sprite			goldOre;
	public Sprite			diamond;
	
	/// Строка с описание последнего бонуса
	public TextMesh			discr;
	
	/// Строка с именем кнопки
	public TextMesh			butName;
	
	private	bool			showFade;		/// Включает функцию скрытия окна
	private	byte			IDpicFade;		/// Если = 0, то появление без доп изображения, иначе соотв. номер доп.изображения
	private	float			timerFade;
	
	public	static bool		startFadeTime;	/// Сообщает, что пошел процесс исчезновения. Временное изъятие при нажатии кнопки "продолжить"
	public	static bool		accessPressBut;	/// Открытие доступа при нажатии кнопки "Продолжить"
	
	private	bool			blocked		= false;	/// Доступ к нажатию кнопки "Скрыть и продолжить"
	
	/// ССЫЛКИ НА ТЕКСТОВЫЕ ТАБЛИЦЫ
	public	FontMainMap		fontMainMap;
	public	FontMine		fontMine;
	
	/// <summary>
	/// Shows a plain bonus text without changing the pictures or IDpicFade.
	/// </summary>
	public void ShowWindowBonus(string _discr)
	{
		window.SetActive (true);
		discr.text = _discr;
		butName.GetComponent<MeshRenderer> ().materials [0].color = new Color (1.0f, 0.898f, 0.580f, 1f);		
		butName.text = fontMainMap.forMenuDiscriptionTXT [8];
	}
	
	public void ShowWindowQuest(byte IDQuest, byte IDMaterial1, byte IDMaterial2)
	{
		// The window to return to is recorded only when no description window is already open, so
		// a description shown on top is not overwritten as the return target.
		if (ControlUI_M.WindowsNow != ControlUI_M.Window.DiscriptionMode)
		{
			/// Установка окна, которое будет возвращать после закрытия окна описания бонусов
			ControlUI_M.WindowsNow	= ControlUI_M.Window.QuestionsMode;
		}
		
		// Hiding first turns off both icon groups, so an icon left on by an earlier quest does not
		// show alongside the new one.
		HideWindow ();
		
		window.SetActive (true);
		/// Останавливаем работу
		DATAMine.GLOBAL_PAUSE	= true;		
		
		discr.text	= string.Empty;
		
		
		/// Фикс на логику открытия в одном случае вместо двух
		if (IDQuest == 9)
		{
			// The names are historical: findSand means material 1 is a known resource id, and
			// findStone means the same for material 2.
			bool findSand	= false;
			bool findStone	= false;
			if (IDMaterial1 == 2 || IDMaterial1 == 3 || IDMaterial1 == 4 || IDMaterial1 == 5 || IDMaterial1 == 6 || IDMaterial1 == 14 || IDMaterial1 == 20)	findSand	= true;
			if (IDMaterial2 == 2 || IDMaterial2 == 3 || IDMaterial2 == 4 || IDMaterial2 == 5 || IDMaterial2 == 6 || IDMaterial2 == 14 || IDMaterial2 == 20)	findStone	= true;
			
			// When only one of the two ids is recognised, the two-picture quest 9 is downgraded to
			// the single-picture case 5. When only the second is valid, it is moved into
			// IDMaterial1 so case 5 shows it. When both or neither are valid, quest 9 stays as it
			// is.
			if (findSand && !findStone)
			{
				IDQuest	= 5;
			}
			else if (!findSand && findStone)
			{
				IDQuest	= 5;
				IDMaterial1	= IDMaterial2;
			}
		}
		
		switch (IDQuest)
		{
			
			/// Первый или второй вариант
			/// 1 - столкновение новой породы
			/// 5 - столкновение сокровищем
			case 1:
			case 5:
				iconRes1.SetActive (true);
				/// Включение и выключение спрайта с описание и картинкой
				switch (IDMaterial1)
				{
					/// Камень
					case 2:		resPic11.sprite = stone;		discr.text = fontMine.forBonusTXT [43];		break;
					/// Глина
					case 3:		resPic11.sprite = clay;			discr.text = fontMine.forBonusTXT [44];		break;
					/// Железо
					case 4:		resPic11.sprite = metalOre;		discr.text = fontMine.forBonusTXT [45];		break;
					/// Уголь
					case 5:		resPic11.sprite = coal;			discr.text = fontMine.forBonusTXT [46];		break;
					/// Золото
					case 6:		resPic11.sprite = goldOre;		discr.text = fontMine.forBonusTXT [47];		break;
					/// Алмаз
					case 14:	resPic11.sprite = diamond;		discr.text = fontMine.forBonusTXT [48];		break;
					/// Песок
					case 20:	resPic11.sprite = sand;			discr.text = fontMine.forBonusTXT [49];		break;
				}
				/// Корректируем место положение
				CorrectPictureAndDiscr (2);
				// IDpicFade tells FadeMenu and Update which extra pictures to fade. 2 means the
				// single picture and glow.
				IDpicFade = 2;
				break;
				
			/// Два, закончились
			/// 2 - первый вариант
			/// 6 - второй вариант в сокровищем
			case 2:
			case 6:
				discr.text = fontMine.forBonusTXT [50];
				/// Корректируем место положение
				CorrectPictureAndDiscr (4);
				// 1 means there is no extra picture. Cases 4/8 and 14 do not set it, so an earlier
				// value is kept until the fade in Update clears it to 0.
				IDpicFade	= 1;
				break;
				
			/// Четыре, закончились
			/// 4 - первый вариант
			/// 8 - второй вариант в сокровищем
			case 4:
			case 8:
				discr.text = fontMine.forBonusTXT [51];		
				/// Корректируем место положение
				CorrectPictureAndDiscr (4);
				break;
				
			/// Уникальное событие, выводит информацию о двух ресурсах
			/// 9
			/// При срабатывании нового ресурса из циплочки малых ресурсов
			case 9:
				iconRes2.SetActive (true);
				
				string tempStr	= string.Empty;
				/// Включение и выключение спрайта с описание и картинкой
				switch (IDMaterial1)
				{
					/// Камень
					case 2:		resPic12.sprite = stone;		tempStr = fontMine.forBonusTXT [52];		break;
					/// Глина
					case 3:		resPic12.sprite = clay;			tempStr = fontMine.forBonusTXT [53];		break;
					/// Железо
					case 4:		resPic12.sprite = metalOre;		tempStr = fontMine.forBonusTXT [54];		break;
					/// Уголь
					case 5:		resPic12.sprite = coal;			tempStr = fontMine.forBonusTXT [55];		break;
					/// Золото
					case 6:		resPic12.sprite = goldOre;		tempStr = fontMine.forBonusTXT [56];		break;
					/// Алмаз
					case 14:	resPic12.sprite = diamond;		tempStr = fontMine.forBonusTXT [57];		break;
					/// Песок
					case 20:	resPic12.sprite = sand;			tempStr = fontMine.forBonusTXT [58];		break;
				}
				/// Включение и выключение спрайта с описание и картинкой
				switch (IDMaterial2)
				{
					/// Камень
					case 2:		resPic22.sprite = stone;		tempStr += fontMine.forBonusTXT [59];		break;
					/// Глина
					case 3:		resPic22.sprite = clay;			tempStr += fontMine.forBonusTXT [60];		break;
					/// Железо
					case 4:		resPic22.sprite = metalOre;		tempStr += fontMine.forBonusTXT [61];		break;
					/// Уголь
					case 5:		resPic22.sprite = coal;			tempStr += fontMine.forBonusTXT [62];		break;
					/// Золото
					case 6:		resPic22.sprite = goldOre;		tempStr += fontMine.forBonusTXT [63];		break;
					/// Алмаз
					case 14:	resPic22.sprite = diamond;		tempStr += fontMine.forBonusTXT [64];		break;
					/// Песок
					case 20:	resPic22.sprite = sand;			tempStr += fontMine.forBonusTXT [65];		break;
				}
				discr.text = tempStr;
				/// Корректируем место положение
				CorrectPictureAndDiscr (2);
				IDpicFade	= 3;
				break;
				
				
			/// Четырнадцать, если не закончились
			case 14:
				switch (IDMaterial1)
				{
					/// Камень
					case 2:		discr.text = fontMine.forBonusTXT [66];		break;
					/// Глина
					case 3:		discr.text = fontMine.forBonusTXT [67];		break;
				}
				/// Корректируем место положение
				CorrectPictureAndDiscr (4);
				break;
		}
		
		butName.GetComponent<MeshRenderer> ().materials [0].color = new Color (1.0f, 0.898f, 0.580f, 1f);		
		butName.text = fontMainMap.forMenuDiscriptionTXT [8];	
	}		
	
	/// <summary>
	/// Makes everything fully transparent and starts the fade-in in Update. block is stored in both
	/// static flags, and the end of the fade clears accessPressBut again.
	/// </summary>
	public void FadeMenu(bool block)
	{
		windowPanel.color	= new Color (0f, 0f, 0f, 0f);
		split.color			= new Color (0f, 0f, 0f, 0f);
		butNext.color		= new Color (0f, 0f, 0f, 0f);	
		

		discr.GetComponent<MeshRenderer> ().materials [0].color = new Color (0.0f, 0.0f, 0.0f, 0f);
		butName.GetComponent<MeshRenderer> ().materials [0].color =	new Color (0.0f, 0.0f, 0.0f, 0f);
		
		showFade			= true;
		
		/// Если true, то все остается заблокированным
		startFadeTime		= block;
		accessPressBut		= block;
		
		arrow.color = new Color (0f, 0f, 0f, 0f);
		
		// Only the pictures chosen by the last quest are hidden. Pictures that are not selected
		// keep their current colour.
		switch (IDpicFade)
		{
			/// Без картинки
			case 1:						break;
			
			/// Одна картинка
			case 2:
				resPic11.color		= new Color (0f, 0f, 0f, 0f);
				glow11.color		= new Color (0f, 0f, 0f, 0f);
				break;
				
			case 3:
				resPic12.color		= new Color (0f, 0f, 0f, 0f);
				glow12.color		= new Color (0f, 0f, 0f, 0f);
				resPic22.color		= new Color (0f, 0f, 0f, 0f);
				glow22.color		= new Color (0f, 0f, 0f, 0f);
				break;
		}
	}
	
	/// Update is called once per frame
	void Update ()
	{
		if (showFade)
		{
			timerFade	+= Time.deltaTime;
			
			/// Запускаем появление спрайтов через 2.5 секунды
			if (timerFade >= 2.5f)
			{
				/// Включаем панельку и кружочки с анилинием
				float _timeAlpha	= timerFade - 2.5f;
				windowPanel.color	= new Color (1.0f, 1.0f, 1.0f, _timeAlpha);
				split.color			= new Color	(1.0f, 1.0f, 1.0f, _timeAlpha);
				butNext.color		= new Color (1.0f, 1.0f, 1.0f, _timeAlpha);
				
				/// Ставим текста
				discr.GetComponent<MeshRenderer> ().materials [0].color = new Color (1.0f, 0.898f, 0.580f, _timeAlpha);
				butName.GetComponent<MeshRenderer> ().materials [0].color =	new Color (1.0f, 0.898f, 0.580f, _timeAlpha);	
				
				arrow.color = new Color (1f, 1f, 1f, _timeAlpha);
				
				/// Допы
				switch (IDpicFade)
				{
					/// Одна картинка
					case 2:
						resPic11.color		= new Color (1f, 1f, 1f, _timeAlpha);
						// Glows fade in to only 0.235 of full alpha.
						glow11.color		= new Color (1f, 1f, 1f, 0.235f * _timeAlpha);
						break;
						
					case 3:
						resPic12.color		= new Color (1f, 1f, 1f, _timeAlpha);
						glow12.color		= new Color (1f, 1f, 1f, 0.235f * _timeAlpha);
						resPic22.color		= new Color (1f, 1f, 1f, _timeAlpha);
						glow22.color		= new Color (1f, 1f, 1f, 0.235f * _timeAlpha);
						break;
				}
				
				/// Отключаем все
				if (timerFade >= 3.5f)
				{
					timerFade		= 0f;
					showFade		= false;
					/// Отключается только допиолнительное изображение, если таковое уже не заблокировано
					IDpicFade		= 0;
					accessPressBut	= false;
				}
			}
		}
	}
	
	/// <summary>
	/// 2 and 3 give the same layout. 1 is never used by the shown callers. 4 moves only the text
	/// and leaves the icons where they are.
	/// </summary>
	private void CorrectPictureAndDiscr(byte ID)
	{
		switch (ID)
		{
			/// Коректирует на место без картинки
			case 1:
				iconRes1.transform.localPosition	= new Vector3 (0f, 0f, 0f);
				iconRes2.transform.localPosition	= new Vector3 (0f, 0f, 0f);
				discr.transform.localPosition		= new Vector3 (0f, 0f, 0f);
				break;
			
			/// Коректирует на место с картинкой
			case 2:
				iconRes1.transform.localPosition	= new Vector3 (0f, 3.75f, 2f);
				iconRes2.transform.localPosition	= new Vector3 (0f, 3.75f, 2f);
				discr.transform.localPosition		= new Vector3 (0f, 4.8f, 0f);
				break;
			
			/// Коректирует на место для двух картинок
			case 3:
				iconRes1.transform.localPosition	= new Vector3 (0f, 3.75f, 2f);
				iconRes2.transform.localPosition	= new Vector3 (0f, 3.75f, 2f);
				discr.transform.localPosition		= new Vector3 (0f, 4.8f, 0f);
				break;
			
			/// Коректирует на место, когда нету даже иконки результат
			case 4:
				discr.transform.localPosition		= new Vector3 (0f, 4.2f, 0f);
				break;
		}
	}
	/// Спрятать окно
	public void HideWindow()
	{

		window.SetActive (false);
		iconRes1.SetActive (false);
		iconRes2.SetActive (false);
	}

	// Use this for initialization
	void Start ()
	{
		// Static flag, so it carries over between scenes until it is reset here.
		accessPressBut = false;
	}

}
