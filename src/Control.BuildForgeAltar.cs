/*
 * Turns a touch position into a pending button command for three panels: the build, production and
 * repair panel, the forge panel and the altar panel. Each handler tests the point against its
 * panel elements' Collider2D in a fixed order. The first element hit gets a pressed look (a click
 * sprite or lowered alpha), a numeric ID in that panel's shared field, and a sound from
 * SoundSystem_Map. The handlers only record which button was pressed and carry out no game action,
 * so the three ID fields are the state that links a press to the code that reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Control : MonoBehaviour {

	/// <summary>
	/// Runs two independent hit-test chains on the same touch: first the mini-menu items (IDs 31 to
	/// 39), then the build, production and repair buttons (IDs 1 to 25). Within a chain the else-if
	/// order means only the first overlapping element counts. Both chains can match one touch, and
	/// since the second assigns later, its ID replaces a mini-menu ID. When nothing is hit,
	/// IDbutBuildUpgrProd keeps its previous value, because no branch here clears it.
	/// </summary>
	void FunctionBuildUpgrProd(Vector2 touchPos){
		//Окно строительства-улучшения-производства
		if( buildUpgradeProduction.buildMiniMenu.plane2itemInfo.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
			// Pressed mini-menu items show feedback only by lowering their image alpha to 0.315;
			// their sprite is not swapped.
			buildUpgradeProduction.buildMiniMenu.plane2itemInfo.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 2, строка 1 пласта 2
			// IDs follow the test order: 31 to 33 for the plane 2 items, 34 to 37 for plane 3, 38
			// for plane1itemRepear and 39 for the close collider.
			IDbutBuildUpgrProd = 31;
			SoundSystem_Map.mainChoiceSource.Play();
		}else
			if( buildUpgradeProduction.buildMiniMenu.plane2itemRes.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
				buildUpgradeProduction.buildMiniMenu.plane2itemRes.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 2, строка 2 пласта 2
				IDbutBuildUpgrProd = 32;
				SoundSystem_Map.mainChoiceSource.Play();
			}else
				if( buildUpgradeProduction.buildMiniMenu.plane2itemUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
					// A hit on the upgrade item ends this chain even when upgradeNextLevel is
					// false. In that case no later mini-menu element is tested, no ID is set and
					// no sound plays.
					if(buildUpgradeProduction.buildMiniMenu.upgradeNextLevel){
						buildUpgradeProduction.buildMiniMenu.plane2itemUpgrade.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 2, строка 3 пласта 2
						IDbutBuildUpgrProd = 33;
						SoundSystem_Map.mainChoiceSource.Play();
					}
				}else
					if( buildUpgradeProduction.buildMiniMenu.plane3itemInfo.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
						buildUpgradeProduction.buildMiniMenu.plane3itemInfo.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 3, строка 1 пласта 3
						IDbutBuildUpgrProd = 34;
						SoundSystem_Map.mainChoiceSource.Play();
					}else
						if( buildUpgradeProduction.buildMiniMenu.plane3itemRes1.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
							buildUpgradeProduction.buildMiniMenu.plane3itemRes1.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 3, строка 2 пласта 3
							IDbutBuildUpgrProd = 35;
							SoundSystem_Map.mainChoiceSource.Play();
						}else
							if( buildUpgradeProduction.buildMiniMenu.plane3itemRes2.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
								buildUpgradeProduction.buildMiniMenu.plane3itemRes2.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 3, строка 3 пласта 3
								IDbutBuildUpgrProd = 36;
								SoundSystem_Map.mainChoiceSource.Play();
							}else
								if( buildUpgradeProduction.buildMiniMenu.plane3itemUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
									buildUpgradeProduction.buildMiniMenu.plane3itemUpgrade.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 3, строка 4 пласта 3
									IDbutBuildUpgrProd = 37;
									SoundSystem_Map.mainChoiceSource.Play();
								}else
									if( buildUpgradeProduction.buildMiniMenu.plane1itemRepear.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
										// plane1itemRepear is tested after every plane 2 and plane
										// 3 item, so if its collider overlaps one of theirs, the
										// earlier item takes the touch.
										buildUpgradeProduction.buildMiniMenu.plane1itemRepear.color = new Color(1f,1f,1f,0.315f);  //чувствительный элемент 4, строка 1 пласта 1
										IDbutBuildUpgrProd = 38;
										SoundSystem_Map.mainChoiceSource.Play();
									}else
										//Кнопка закрытия миникарты
										if(buildUpgradeProduction.buildMiniMenu.closeCollider.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
											// The close collider gets no visual change; only the
											// ID and the sound mark the press.
											IDbutBuildUpgrProd = 39;
											SoundSystem_Map.mainChoiceSource.Play();
										}
		
		//нажатие кнопки строительный сарай
		if( buildCore.butBuildB.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
			// Labelled buttons swap to the click variant of their sprite (green or red, small or
			// big to match the button) and set their label colour to alpha 0.5. Nothing in this
			// method restores the normal look.
			buildCore.butBuildB.sprite = spritePackage.butGreenSmallClick;
			buildCore.butTextBuildB.color = new Color(1f,0.89f,0.58f,0.5f);
			IDbutBuildUpgrProd = 1;
			SoundSystem_Map.mainChoiceSource.Play();
		}else
			//нажатие кнопки отмены строительства сарая
			if(buildCore.butCancelB.GetComponent<Collider2D>().OverlapPoint(touchPos) ){
				buildCore.butCancelB.sprite = spritePackage.butRedSmallClick;
				buildCore.butTextCancelB.color = new Color(1f,0.89f,0.58f,0.5f);
				IDbutBuildUpgrProd = 2;
				SoundSystem_Map.mainChoiceSource.Play();
			}else
				//нажатие кнопки выйти из миникарты по BuildCore
				if(buildCore.butBuyExitNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
					// Exit buttons are plain images, so they are dimmed to alpha 0.5 instead of
					// swapping sprites.
					buildCore.butBuyExitNR.color = new Color(1f,1f,1f,0.5f);
					IDbutBuildUpgrProd = 3;
					SoundSystem_Map.mainChoiceSource.Play();
				}else
					//нажатие кнопки завершить стоительство по BuildCore
					if(buildCore.butBuyNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
						// Buttons that spend coins also dim their coin picture to 0.315 and play
						// mainCoinsSource instead of the choice sound. IDs 5, 12 and 23 repeat
						// these steps.
						buildCore.butBuyNR.sprite = spritePackage.butGreenBigClick;
						buildCore.butTextBuyNR.color = new Color(1f,0.89f,0.58f,0.5f);
						buildCore.coinPicNR.color = new Color(1f,1f,1f,0.315f);
						IDbutBuildUpgrProd = 4;
						SoundSystem_Map.mainCoinsSource.Play();
					}else
						//нажатие кнопки ускорить строительство
						if(buildCore.butSpeedP.GetComponent<Collider2D>().OverlapPoint(touchPos)){
							buildCore.butSpeedP.sprite = spritePackage.butGreenBigClick;
							buildCore.butTextSpeedP.color = new Color(1f,0.89f,0.58f,0.5f);
							buildCore.coinPicP.color = new Color(1f,1f,1f,0.315f);
							IDbutBuildUpgrProd = 5;
							SoundSystem_Map.mainCoinsSource.Play();
						}else
							//нажатие кнопки отменить строительство
							if(buildCore.butCancelP.GetComponent<Collider2D>().OverlapPoint(touchPos)){
								buildCore.butCancelP.sprite = spritePackage.butRedBigClick;
								buildCore.butTextCancelP.color = new Color(1f,0.89f,0.58f,0.5f);
								IDbutBuildUpgrProd = 6;
								SoundSystem_Map.mainChoiceSource.Play();
							}else
								//нажатие кнопки завершить строительство
								if(buildCore.butCompleteC.GetComponent<Collider2D>().OverlapPoint(touchPos)){
									buildCore.butCompleteC.sprite = spritePackage.butGreenBigClick;
									buildCore.butTextCompleteC.color = new Color(1f,0.89f,0.58f,0.5f);
									IDbutBuildUpgrProd = 7;
									SoundSystem_Map.mainChoiceSource.Play();
								}else
									//нажатие кнопки начать производство
									if(productionCore.butProdS.GetComponent<Collider2D>().OverlapPoint(touchPos)){
										productionCore.butProdS.sprite = spritePackage.butGreenBigClick;
										productionCore.butTextProdS.color = new Color(1f,0.89f,0.58f,0.5f);
										IDbutBuildUpgrProd = 8;
										SoundSystem_Map.mainChoiceSource.Play();
									}else
										//нажатие кнопки отменить производство
										if( productionCore.butCancelS.GetComponent<Collider2D>().OverlapPoint(touchPos)){
											productionCore.butCancelS.sprite = spritePackage.butRedBigClick;
											productionCore.butTextCancelS.color = new Color(1f,0.89f,0.58f,0.5f);
											IDbutBuildUpgrProd = 9;
											SoundSystem_Map.mainChoiceSource.Play();
										}else
											//нажатие кнопки выйти из миникарты по ProductionCore
											if(productionCore.butExitNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
												productionCore.butExitNR.color = new Color(1f,1f,1f,0.5f);
												IDbutBuildUpgrProd = 10;
												SoundSystem_Map.mainChoiceSource.Play();
											}else
												//нажатие кнопки начать производство по ProductionCore
												if(productionCore.butProdNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
													productionCore.butProdNR.sprite = spritePackage.butGreenBigClick;
													productionCore.butTextProdNR.color = new Color(1f,0.89f,0.58f,0.5f);
													productionCore.coinPicNR.color = new Color(1f,1f,1f,0.315f);
													IDbutBuildUpgrProd = 11;
													SoundSystem_Map.mainChoiceSource.Play();
												}else
													//нажатие кнопки ускорить производство
													if(productionCore.butSpeedP.GetComponent<Collider2D>().OverlapPoint(touchPos)){
														productionCore.butSpeedP.sprite = spritePackage.butGreenBigClick;
														productionCore.butTextSpeedP.color = new Color(1f,0.89f,0.58f,0.5f);
														productionCore.coinPicP.color = new Color(1f,1f,1f,0.315f);
														IDbutBuildUpgrProd = 12;
														SoundSystem_Map.mainCoinsSource.Play();
													}else
														//нажатие кнопки отменить производство
														if(productionCore.butCancelP.GetComponent<Collider2D>().OverlapPoint(touchPos)){
															productionCore.butCancelP.sprite = spritePackage.butRedBigClick;
															productionCore.butTextCancelP.color = new Color(1f,0.89f,0.58f,0.5f);
															IDbutBuildUpgrProd = 13;
															SoundSystem_Map.mainChoiceSource.Play();
														}else
															//нажатие таймера ожидания производства
															if(productionCore.timeClick.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																IDbutBuildUpgrProd = 14;
																SoundSystem_Map.mainClickSource.Play();
															}else
																//нажатие кнопки собрать производство
																if(productionCore.butCompleteC.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																	productionCore.butCompleteC.sprite = spritePackage.butGreenBigClick;
																	productionCore.butTextCompleteC.color = new Color(1f,0.89f,0.58f,0.5f);
																	IDbutBuildUpgrProd = 15;
																	SoundSystem_Map.mainCollectRes.Play();
																}else
																	//нажатие кнопки отменить показ миникарты по BuildCore
																	if(buildCore.butCancelNB.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																		buildCore.butCancelNB.sprite = spritePackage.butRedBigClick;
																		buildCore.butTextCancelNB.color = new Color(1f, 0.89f, 0.58f,0.5f);
																		IDbutBuildUpgrProd = 16;
																		SoundSystem_Map.mainChoiceSource.Play();
																	}else
																		//нажатие кнопки открыть/скрыть миникарту по BuildCore
																		if(buildCore.butShowNB.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																			buildCore.butShowNB.sprite = spritePackage.butGreenSmallClick;
																			buildCore.butTextShowNB.color = new Color(1f,0.89f,0.58f,0.5f);
																			IDbutBuildUpgrProd = 17;
																			SoundSystem_Map.mainChoiceSource.Play();
																		}else
																			//нажатие кнопки закрыть миникарту по BuildCore
																			if(buildCore.butCancelI.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																				buildCore.butCancelI.sprite = spritePackage.butRedBigClick;
																				buildCore.butTextCancelI.color = new Color(1f,0.89f,0.58f,0.5f);
																				IDbutBuildUpgrProd = 18;
																				SoundSystem_Map.mainChoiceSource.Play();
																			}else
																				//нажатие кнопки отменить отложенное производство
																				if(productionCore.butCancelPA.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																					productionCore.butCancelPA.sprite = spritePackage.butRedBigClick;
																					productionCore.butTextCancelPA.color = new Color(1f,0.89f,0.58f,0.5f);
																					IDbutBuildUpgrProd = 19;
																					SoundSystem_Map.mainChoiceSource.Play();
																				}else
																					//нажатие кнопки завершить отложенное производство
																					if(productionCore.butCompleteCA.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																						productionCore.butCompleteCA.sprite = spritePackage.butGreenBigClick;
																						productionCore.butTextCompleteCA.color = new Color(1f,0.89f,0.58f,0.5f);
																						IDbutBuildUpgrProd = 20;
																						SoundSystem_Map.mainCollectRes.Play();
																					}else
																						//нажатие кнопки ремонта по RepearCore
																						if(repearCore.butRepearR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																							repearCore.butRepearR.sprite = spritePackage.butGreenSmallClick;
																							repearCore.butTextRepearR.color = new Color(1f,0.89f,0.58f,0.5f);
																							IDbutBuildUpgrProd = 21;
																							SoundSystem_Map.mainChoiceSource.Play();
																						}else
																							//нажатие кнопки отмены ремонта по RepearCore
																							if(repearCore.butCancelR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																								repearCore.butCancelR.sprite = spritePackage.butRedSmallClick;
																								repearCore.butTextCancelR.color = new Color(1f,0.89f,0.58f,0.5f);
																								IDbutBuildUpgrProd = 22;
																								SoundSystem_Map.mainChoiceSource.Play();
																							}else
																								//нажатие кнопки завершить ремонт по RepearCore
																								if(repearCore.butBuyNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																									repearCore.butBuyNR.sprite = spritePackage.butGreenBigClick;
																									repearCore.butTextBuyNR.color = new Color(1f,0.89f,0.58f,0.5f);
																									repearCore.coinPicNR.color = new Color(1f,1f,1f,0.315f);
																									IDbutBuildUpgrProd = 23;
																									SoundSystem_Map.mainCoinsSource.Play();
																								}else
																									//нажатие кнопки выйти из миникарты по RepearCore
																									if(repearCore.butBuyExitNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																										repearCore.butBuyExitNR.color = new Color(1f,1f,1f,0.5f);
																										IDbutBuildUpgrProd = 24;
																										SoundSystem_Map.mainChoiceSource.Play();
																									}else
																										//нажатие кнопки отменить ремонт по RepearCore
																										if(repearCore.butCancelP.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																											repearCore.butCancelP.sprite = spritePackage.butRedBigClick;
																											repearCore.butTextCancelP.color = new Color(1f,0.89f,0.58f,0.5f);
																											IDbutBuildUpgrProd = 25;
																											SoundSystem_Map.mainChoiceSource.Play();
																										}
	}

	/// <summary>
	/// Single hit-test chain for the forge panel that writes IDs 1 to 20 into IDbutProdKuz. After
	/// the exit button come the tool rows in the order itemKirka, itemAxe, itemShovel, itemKosa,
	/// each with repair, upgrade and speed buttons. These are followed by the butRepearW and
	/// butCancelW pair, the butUpgradeUpgrade and butCancelUpgrade pair, the no-resource exit and
	/// confirm buttons, and butCancelI. A miss leaves IDbutProdKuz unchanged.
	/// </summary>
	void FunctionKuznica(Vector2 touchPos){
		//нажатие кнопки выхода из миникарты
		if(kuznicaProduction.exitButton.GetComponent<Collider2D>().OverlapPoint(touchPos)){
			kuznicaProduction.exitButton.color = new Color(1f,1f,1f,0.5f);
			IDbutProdKuz = 1;
			SoundSystem_Map.mainChoiceSource.Play();
		}else
			//нажатие кнопки ремонта кирки
			if(kuznicaProduction.itemKirka.butRepear.GetComponent<Collider2D>().OverlapPoint(touchPos)){
				// Repair is accepted only while the matching core reports needRepear. Otherwise
				// the hit still ends the chain, so the press is swallowed with no look, ID or
				// sound.
				if(kuznicaProduction.itemCoreKirka.needRepear){
					kuznicaProduction.itemKirka.butRepear.sprite = spritePackage.butGreenSmallClick;
					kuznicaProduction.itemKirka.repear.color = new Color(1f,0.89f,0.58f,0.5f);
					IDbutProdKuz = 2;
					SoundSystem_Map.mainChoiceSource.Play();
				}
			}else
				//нажатие кнопки улучшения кирки
				if(kuznicaProduction.itemKirka.butUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos)){
					// Kirka upgrade is gated by itemCoreKirka.accessUpdate. The axe, shovel and
					// kosa upgrade buttons below have no such check and record their ID whenever
					// hit.
					if(kuznicaProduction.itemCoreKirka.accessUpdate){
						kuznicaProduction.itemKirka.butUpgrade.sprite = spritePackage.butGreenSmallClick;
						kuznicaProduction.itemKirka.upgrade.color = new Color(1f,0.89f,0.58f,0.5f);
						IDbutProdKuz = 3;
						SoundSystem_Map.mainChoiceSource.Play();
					}
				}else
					//нажатие кнопки ускорить улучшение (слесарный верстак)
					if(kuznicaProduction.itemKirka.butSpeed.GetComponent<Collider2D>().OverlapPoint(touchPos)){
						// Speed buttons use the big click sprite, dim the coin picture to 0.315
						// and play mainCoinsSource; IDs 7, 10 and 13 repeat the same steps for the
						// other tools.
						kuznicaProduction.itemKirka.butSpeed.sprite = spritePackage.butGreenBigClick;
						kuznicaProduction.itemKirka.speed.color = new Color(1f,0.89f,0.58f,0.5f);
						kuznicaProduction.itemKirka.coinPicture.color = new Color(1f,1f,1f,0.315f);
						IDbutProdKuz = 4;
						SoundSystem_Map.mainCoinsSource.Play();
					}else
						//нажатие кнопки ремонта топора
						if(kuznicaProduction.itemAxe.butRepear.GetComponent<Collider2D>().OverlapPoint(touchPos)){
							// Axe repair reads itemCoreTopor while its UI row is itemAxe. The
							// shovel row likewise pairs itemShovel with itemCoreLopata.
							if(kuznicaProduction.itemCoreTopor.needRepear){
								kuznicaProduction.itemAxe.butRepear.sprite = spritePackage.butGreenSmallClick;
								kuznicaProduction.itemAxe.repear.color = new Color(1f,0.89f,0.58f,0.5f);
								IDbutProdKuz = 5;
								SoundSystem_Map.mainChoiceSource.Play();
							}
						}else
							//нажатие кнопки улучшения топора
							if(kuznicaProduction.itemAxe.butUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos)){
								kuznicaProduction.itemAxe.butUpgrade.sprite = spritePackage.butGreenSmallClick;
								kuznicaProduction.itemAxe.upgrade.color = new Color(1f,0.89f,0.58f,0.5f);
								IDbutProdKuz = 6;
								SoundSystem_Map.mainChoiceSource.Play();
							}else
								//нажатие кнопки ускорить улучшение (слесарный верстак)
								if(kuznicaProduction.itemAxe.butSpeed.GetComponent<Collider2D>().OverlapPoint(touchPos)){
									kuznicaProduction.itemAxe.butSpeed.sprite = spritePackage.butGreenBigClick;
									kuznicaProduction.itemAxe.speed.color = new Color(1f,0.89f,0.58f,0.5f);
									kuznicaProduction.itemAxe.coinPicture.color = new Color(1f,1f,1f,0.315f);
									IDbutProdKuz = 7;
									SoundSystem_Map.mainCoinsSource.Play();
								}else
									//нажатие кнопки ремонта лопаты
									if(kuznicaProduction.itemShovel.butRepear.GetComponent<Collider2D>().OverlapPoint(touchPos)){
										if(kuznicaProduction.itemCoreLopata.needRepear){
											kuznicaProduction.itemShovel.butRepear.sprite = spritePackage.butGreenSmallClick;
											kuznicaProduction.itemShovel.repear.color = new Color(1f,0.89f,0.58f,0.5f);
											IDbutProdKuz = 8;
											SoundSystem_Map.mainChoiceSource.Play();
										}
									}else
										//нажатие кнопки улучшения лопаты
										if(kuznicaProduction.itemShovel.butUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos)){
											kuznicaProduction.itemShovel.butUpgrade.sprite = spritePackage.butGreenSmallClick;
											kuznicaProduction.itemShovel.upgrade.color = new Color(1f,0.89f,0.58f,0.5f);
											IDbutProdKuz = 9;
											SoundSystem_Map.mainChoiceSource.Play();
										}else
											//нажатие кнопки ускорить улучшение (слесарный верстак)
											if(kuznicaProduction.itemShovel.butSpeed.GetComponent<Collider2D>().OverlapPoint(touchPos)){
												kuznicaProduction.itemShovel.butSpeed.sprite = spritePackage.butGreenBigClick;
												kuznicaProduction.itemShovel.speed.color = new Color(1f,0.89f,0.58f,0.5f);
												kuznicaProduction.itemShovel.coinPicture.color = new Color(1f,1f,1f,0.315f);
												IDbutProdKuz = 10;
												SoundSystem_Map.mainCoinsSource.Play();
											}else
												//нажатие кнопки ремонта косы
												if(kuznicaProduction.itemKosa.butRepear.GetComponent<Collider2D>().OverlapPoint(touchPos)){
													if(kuznicaProduction.itemCoreKosa.needRepear){
														kuznicaProduction.itemKosa.butRepear.sprite = spritePackage.butGreenSmallClick;
														kuznicaProduction.itemKosa.repear.color = new Color(1f,0.89f,0.58f,0.5f);
														IDbutProdKuz = 11;
														SoundSystem_Map.mainChoiceSource.Play();
													}
												}else
													//нажатие кнопки улучшения косы
													if(kuznicaProduction.itemKosa.butUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos)){
														kuznicaProduction.itemKosa.butUpgrade.sprite = spritePackage.butGreenSmallClick;
														kuznicaProduction.itemKosa.upgrade.color = new Color(1f,0.89f,0.58f,0.5f);
														IDbutProdKuz = 12;
														SoundSystem_Map.mainChoiceSource.Play();
													}else
														//нажатие кнопки ускорить улучшение (слесарный верстак)
														if(kuznicaProduction.itemKosa.butSpeed.GetComponent<Collider2D>().OverlapPoint(touchPos)){
															kuznicaProduction.itemKosa.butSpeed.sprite = spritePackage.butGreenBigClick;
															kuznicaProduction.itemKosa.speed.color = new Color(1f,0.89f,0.58f,0.5f);
															kuznicaProduction.itemKosa.coinPicture.color = new Color(1f,1f,1f,0.315f);
															IDbutProdKuz = 13;
															SoundSystem_Map.mainCoinsSource.Play();
														}else
															//нажатие кнопки ремонта исследовательской станции
															if(kuznicaProduction.butRepearW.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																// This pair, like the butUpgradeUpgrade and
																// butCancelUpgrade pair below, uses small click
																// sprites and tints a separate text object rather
																// than a label stored on the button.
																kuznicaProduction.butRepearW.sprite = spritePackage.butGreenSmallClick;
																kuznicaProduction.repearW.color = new Color(1f,0.89f,0.58f,0.5f);
																IDbutProdKuz = 14;
																SoundSystem_Map.mainChoiceSource.Play();
															}else
																//нажатие кнопки отмены ремонта исследовательской станции
																if(kuznicaProduction.butCancelW.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																	kuznicaProduction.butCancelW.sprite = spritePackage.butRedSmallClick;
																	kuznicaProduction.cancelW.color = new Color(1f,0.89f,0.58f,0.5f);
																	IDbutProdKuz = 15;
																	SoundSystem_Map.mainChoiceSource.Play();
																}else
																	//нажатие кнопки улучшения улучшения
																	if(kuznicaProduction.butUpgradeUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																		kuznicaProduction.butUpgradeUpgrade.sprite = spritePackage.butGreenSmallClick;
																		kuznicaProduction.upgrageUpgrade.color = new Color(1f,0.89f,0.58f,0.5f);
																		IDbutProdKuz = 16;
																		SoundSystem_Map.mainChoiceSource.Play();
																	}else
																		//нажатие кнопки отмены улучшения улучшения
																		if(kuznicaProduction.butCancelUpgrade.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																			kuznicaProduction.butCancelUpgrade.sprite = spritePackage.butRedSmallClick;
																			kuznicaProduction.cancelUpgrade.color = new Color(1f,0.89f,0.58f,0.5f);
																			IDbutProdKuz = 17;
																			SoundSystem_Map.mainChoiceSource.Play();
																		}else
																			//нажатие кнопки выхода из улучшения
																			if(kuznicaProduction.butExitUpgradeNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																				kuznicaProduction.butExitUpgradeNR.color = new Color(1f,1f,1f,0.5f);
																				IDbutProdKuz = 18;
																				SoundSystem_Map.mainChoiceSource.Play();
																			}else
																				//нажатие кнопки улучшения улучшения
																				if(kuznicaProduction.butUpgradeUpgradeNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																					// butUpgradeUpgradeNR dims coinPicNR like a coin
																					// button but plays mainChoiceSource. It records 19,
																					// distinct from butUpgradeUpgrade's 16.
																					kuznicaProduction.butUpgradeUpgradeNR.sprite = spritePackage.butGreenBigClick;
																					kuznicaProduction.upgrageUpgradeNR.color = new Color(1f,0.89f,0.58f,0.5f);
																					kuznicaProduction.coinPicNR.color = new Color(1f,1f,1f,0.315f);
																					IDbutProdKuz = 19;
																					SoundSystem_Map.mainChoiceSource.Play();
																				}else
																					//нажатие кнопки закрыть выбор пресетов
																					if(kuznicaProduction.butCancelI.GetComponent<Collider2D>().OverlapPoint(touchPos)){
																						// Last test of the forge chain; a miss here leaves
																						// IDbutProdKuz at its prior value.
																						kuznicaProduction.butCancelI.sprite = spritePackage.butRedBigClick;
																						kuznicaProduction.cancelI.color = new Color(1f,0.89f,0.58f,0.5f);
																						IDbutProdKuz = 20;
																						SoundSystem_Map.mainChoiceSource.Play();
																					}
	}

	/// <summary>
	/// Hit-test chain for the altar panel, writing IDs 1 to 5 into IDbutAltar with the same
	/// pressed-look conventions as the other handlers. A miss leaves IDbutAltar unchanged. Every
	/// press here plays mainChoiceSource, including the one that dims a coin picture.
	/// </summary>
	void FunctionAltar(Vector2 touchPos){
		//нажатие кнопки начать создание
		if(altarProduction.butStartM.GetComponent<Collider2D>().OverlapPoint(touchPos)){
			altarProduction.butStartM.sprite = spritePackage.butGreenBigClick;
			altarProduction.butTextStartM.color = new Color(1f,0.89f,0.58f,0.5f);
			IDbutAltar = 1;
			SoundSystem_Map.mainChoiceSource.Play();
		}else
			//нажатие кнопки остановить создание
			if(altarProduction.butCancelM.GetComponent<Collider2D>().OverlapPoint(touchPos)){
				altarProduction.butCancelM.sprite = spritePackage.butRedBigClick;
				altarProduction.butTextCancelM.color = new Color(1f,0.89f,0.58f,0.5f);
				IDbutAltar = 2;
				SoundSystem_Map.mainChoiceSource.Play();
			}else
				//нажатие кнопки выхода из миникарты (без улучшений)
				if(altarProduction.butExitMNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
					altarProduction.butExitMNR.color = new Color(1f,1f,1f,0.5f);
					IDbutAltar = 3;
					SoundSystem_Map.mainChoiceSource.Play();
				}else
					//нажатие кнопки запуска создания (без улучшений)
					if(altarProduction.butStartMNR.GetComponent<Collider2D>().OverlapPoint(touchPos)){
						// The no-resource start button also dims coinPic to 0.315, in addition to
						// changing its sprite and label.
						altarProduction.butStartMNR.sprite = spritePackage.butGreenBigClick;
						altarProduction.coinPic.color = new Color (1f, 1f, 1f,0.315f);
						altarProduction.butTextStartMNR.color = new Color(1f,0.89f,0.58f,0.5f);
						IDbutAltar = 4;
						SoundSystem_Map.mainChoiceSource.Play();
					}else
						//нажатие кнопки остановить таймер создания
						if(altarProduction.butCancelS.GetComponent<Collider2D>().OverlapPoint(touchPos)){
							altarProduction.butCancelS.sprite = spritePackage.butRedBigClick;
							altarProduction.butTextCancelS.color = new Color(1f,0.89f,0.58f,0.5f);
							IDbutAltar = 5;
							SoundSystem_Map.mainChoiceSource.Play();
						}
	}
}
