using UnityEngine;

/// <summary>
/// Plays the rise of a newly built building. Other scripts set IDbuild, preStart and createBuild to
/// start it.
/// </summary>
public class MapLogic : MonoBehaviour {

		public static 	bool preStart;
		private float 	timer;

		//Create New Build
		public static bool createBuild;
		public static byte IDbuild;

		public static bool MapCalculate = false;

		//Мертвая зона, Цвет 150 150 130
		public 		GameObject 	landscape;

		//Мат
		public 		Material 	earthNoVillage;
		public 		Material 	earthVillage;
		public 		Material 	earthVillageGround;

		//Каменоломня
		public 		GameObject 	build_kirpZavod;
		//Кузница
		public 		GameObject 	build_liteiniy;
		//Лесопилка
		public 		GameObject 	build_lesopilka;
		//Ремеслинная школа
		public 		GameObject 	build_remeslennaya;
		//Кладоискатель
		public 		GameObject 	build_kladoiskatel;
		//Рынок
		public 		GameObject 	build_rinok;
		//Геолог
		public 		GameObject 	build_geolog;
		//Обсерватория
		public 		GameObject 	build_observatory;
		//Ювелирная
		public 		GameObject 	build_uvelirnaya;
		//MonetniyDvor
		public 		GameObject 	build_monetniyDvor;
		//InstrumentalBuildForResources
		public 		GameObject 	build_instrument;
		//Кузница
		public 		GameObject 	build_kuznica;
		//Мельница
		public 		GameObject 	build_melnica;
		//Пекарня
		public 		GameObject 	build_pekarnya;
		//Ферма
		public 		GameObject 	build_ferma;
		//Колодец
		public 		GameObject 	build_kolodec;
		//Рыбак
		public 		GameObject 	build_ribak;
		//Дом 1
		public 		GameObject 	build_dom1;
		//Дом 2
		public 		GameObject 	build_dom2;
		//Замок
		public 		GameObject 	build_zamok;
		//Лодочная станция
		public 		GameObject 	build_lodka;
		//Мост
		public 		GameObject 	build_mostOld;
		//Мост
		public 		GameObject 	build_mostNew;
		//Фонтан
		public 		GameObject 	build_fontan;
		public 		GameObject 	build_koster;
		//Поле сражения
		public 		GameObject 	build_pole;

		//Последний строением на который произошло нажатие
		private 	Transform 	movedBuild;

		//Строительная пыль! Так красочнее!
		public 		ParticleEmitter 	constructionDust;

		// Use this for initialization
		void Init () {
		}
		void Start () {
				//Строительная пыль
				constructionDust.emit = false;
				Init ();
		}
		
		// Update is called once per frame
		void Update () {
				// Init is empty, so this only clears the flag.
				if (MapCalculate) {
						Init ();
						MapCalculate = false;
				}

				//Если была создана новая постройка!
				if (createBuild) {

						//Метод запускается при первом проходе
						if (preStart) {

								//Новый выбор, в любом случае обнуляется таймер анимации для создания стороения!
								//Также фиксируем все созданные постройки на месте!
								if (timer == 0) {
										//Зафиксируем
								} else {
										//Двигаем обратно
										//Анимация по падданию
										movedBuild.localPosition = Vector3.zero;
										//Обнуление таймера!
										timer = 0;
								}


								// Each ID picks the building to animate and where the dust
								// appears. An ID not listed leaves movedBuild pointing at the
								// previous building, or null on the first build.
								switch (IDbuild) {
								case 1:
										movedBuild = build_lesopilka.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.3f, 0.05f, -0.8f);
										break;
								case 2:
										movedBuild = build_kirpZavod.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;

								case 3:
										movedBuild = build_kuznica.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.22f, 0.11f, -0.95f);
										break;

								case 4:
										movedBuild = build_geolog.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.23f, 0.08f, -1.9f);
										break;

								case 5:
										movedBuild = build_remeslennaya.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.7f, 0.07f, -2.02f);
										break;

								case 6:
										movedBuild = build_instrument.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.46f, 0.06f, -1.95f);
										break;

								case 7:
										movedBuild = build_liteiniy.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.1f, 0.07f, -2.12f);
										break;

								case 8:
										movedBuild = build_koster.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.31f, 0.07f, -2.16f);
										break;

								case 9:
										movedBuild = build_kladoiskatel.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.54f, 0.04f, -1.56f);
										break;	

								case 10:
										movedBuild = build_ribak.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.46f, -0.03f, -1.12f);
										break;	

								case 11:
										movedBuild = build_lodka.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.58f, -0.03f, -0.95f);
										break;	

								case 12:
										movedBuild = build_observatory.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.78f, 0.11f, -1.42f);
										break;	

								case 13:
										// A bridge state other than 1 or 2 leaves movedBuild
										// unchanged.
										if (DATA.build_most == 1) {
												movedBuild = build_mostOld.transform;
										} else if (DATA.build_most == 2) {
												movedBuild = build_mostNew.transform;
										}
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (0.08f, 0.0f, -0.31f);
										break;	

								case 14:
										movedBuild = build_rinok.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 15:
										movedBuild = build_fontan.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 16:
										movedBuild = build_pole.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 17:
										movedBuild = build_kolodec.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 18:
										movedBuild = build_melnica.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 19:
										movedBuild = build_pekarnya.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 20:
										movedBuild = build_ferma.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 21:
										movedBuild = build_uvelirnaya.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 22:
										movedBuild = build_monetniyDvor.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 23:
										movedBuild = build_dom1.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 24:
										movedBuild = build_dom2.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								case 25:
										movedBuild = build_zamok.transform;
										//Эффект пыли при строительстве
										constructionDust.transform.localPosition = new Vector3 (-0.15f, 0.03f, -1.6f);
										break;	

								}

								constructionDust.emit = true;
								preStart = false;

								//Запустить свой эффект!
								SoundSystem_Map.mainBuildConstruction.Play ();
						}


						//Тут анимация

						if (timer < 3) {
								timer += Time.deltaTime;
						}
							
						// The building rises from 0.2 below its place to its rest position over 3
						// seconds.
						movedBuild.localPosition = Vector3.Lerp (new Vector3 (0, -0.2f, 0), Vector3.zero, (timer / 3f));

						if (timer > 3) {
								timer = 0;
								createBuild = false;

								constructionDust.emit = false;
						}
				}
		}
}
