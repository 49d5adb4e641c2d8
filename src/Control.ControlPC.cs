/*
 * Handles left-mouse input for the map scene in two phases. On press it turns the cursor into a
 * world point and hit-tests sprite colliders: the top and bottom bar buttons while a panel is
 * open, or the page-gated tutorial buttons while the tutorial runs. It darkens the hit button and
 * stores a code in IDMainInterface or IDDiscription, then passes the same point to the handler for
 * the open panel. On release one switch per code field applies the stored action to PanelNow, the
 * static DATA resources and the Build_* flags, and restores button visuals. Every code field is
 * then zeroed, so a release with no matching press does nothing.
 */
using UnityEngine;

public partial class Control : MonoBehaviour
{
	/// <summary>
	/// Called once per frame; press and release are separate frames, so the codes stored in the ID
	/// fields carry a click from the first phase to the second. Each release switch below acts only
	/// when its field is non-zero. This method sets only IDMainInterface and IDDiscription itself;
	/// it reads and clears the other twelve code fields but never gives them a non-zero value.
	/// </summary>
	private void ControlPC()
	{
		// Press phase: nothing here changes resources except the tutorial tap counter, the sawmill
		// timer and the mine and forest exits. Everything else only records which button was hit
		// and shows its pressed look, leaving the real action for the release.
		if (Input.GetMouseButtonDown(0))
		{
			// The screen position goes through this object's Camera into world space; the z
			// component is then dropped so Collider2D.OverlapPoint can test the button sprites in
			// the 2D plane.
			Vector3 vector = base.gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
			Vector2 vector2 = new Vector2(vector.x, vector.y);
			// Page 36 is the page the final tutorial release step jumps to. Any press while the
			// tutorial sits there hides the quest arrow and clears the static showingDiscr flag,
			// whatever was clicked.
			if (discription.stranica == 36)
			{
				discription.arrowObjUIQuest.SetActive(false);
				Discription.showingDiscr = false;
			}
			// The bar buttons are hit-tested only when some real panel or the plain game view is
			// active, never during the tutorial or while PanelNow is None. The later `!= None`
			// checks inside the chain repeat this outer test. Because the chain is else-if, only
			// the first collider that contains the point counts, so the order of the tests is
			// their priority when sprites overlap.
			if (PanelNow != Control.Window.Discription && PanelNow != Control.Window.None)
			{
				// Central top-bar button, code 1; on release it closes every window and opens the
				// resource panel.
				if (this.optionsUpPlane.butCentral.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow != Control.Window.None)
				{
					// Half alpha is the pressed look. The release switch restores alpha 1 for the
					// same code, so press and release colours must be changed together.
					this.optionsUpPlane.butCentral.color = new Color(1f, 1f, 1f, 0.5f);
					this.IDMainInterface = 1;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsUpPlane.panelResourse.butExit.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow != Control.Window.None)
				{
					this.optionsUpPlane.panelResourse.butExit.color = new Color(1f, 1f, 1f, 0.5f);
					this.IDMainInterface = 2;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsUpPlane.levelButton.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow != Control.Window.None)
				{
					this.optionsUpPlane.levelButton.color = new Color(0.88f, 0.88f, 0.88f, 0.88f);
					this.IDMainInterface = 3;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsUpPlane.butAddCoins.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow != Control.Window.None)
				{
					this.IDMainInterface = 4;
					this.optionsUpPlane.butAddCoins.color = new Color(1f, 1f, 1f, 0.5f);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsUpPlane.butExit.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow != Control.Window.None)
				{
					this.IDMainInterface = 5;
					this.optionsUpPlane.butExit.color = new Color(1f, 1f, 1f, 0.5f);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butQuest.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow != Control.Window.None)
				{
					this.IDMainInterface = 6;
					this.optionsDwPlane.butQuest.color = new Color(1f, 1f, 1f, 0.5f);
					this.buildUpgradeProduction.HideBuildMiniMenu();
					this.buildUpgradeProduction.ResetCurrentBuild();
					this.questionsMenu.ComparisonHelper(33, -1);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butExit.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.IDMainInterface = 7;
					this.optionsDwPlane.butExit.color = new Color(1f, 1f, 1f, 0.5f);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butMarket.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.IDMainInterface = 8;
					this.optionsDwPlane.butMarket.color = new Color(1f, 1f, 1f, 0.5f);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butCoinFree.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.IDMainInterface = 9;
					this.optionsDwPlane.butCoinFree.color = new Color(1f, 1f, 1f, 0.5f);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsUpPlane.messageSys.buttonMessage.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow == Control.Window.GameMode)
				{
					this.IDMainInterface = 10;
					this.optionsUpPlane.messageSys.buttonMessage.color = new Color(1f, 1f, 1f, 0.5f);
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butMine.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.optionsDwPlane.butMine.color = new Color(1f, 1f, 1f, 0.5f);
					this.optionsDwPlane.iconMine.color = new Color(1f, 1f, 1f, 0.5f);
					PanelNow = Control.Window.None;
					this.exitFade = true;
					this.IDexit = 1;
					SoundSystem_Map.mainChoiceSource.Play();
					// The quest helper is compared with code 3 first, and the IDcoreHelp it leaves
					// behind is then stored in PlayerPrefs "QuestHelper". Swapping these two lines
					// would save the value from before the comparison.
					this.buildUpgradeProduction.questionsMenu.ComparisonHelper(3, -1);
					PlayerPrefs.SetInt("QuestHelper", (int)this.buildUpgradeProduction.questionsMenu.questHelper.IDcoreHelp);
				}
				else if (this.optionsDwPlane.butForest.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.optionsDwPlane.butForest.color = new Color(1f, 1f, 1f, 0.5f);
					this.optionsDwPlane.iconForest.color = new Color(1f, 1f, 1f, 0.5f);
					PanelNow = Control.Window.None;
					this.exitFade = true;
					this.IDexit = 2;
					SoundSystem_Map.mainChoiceSource.Play();
					this.buildUpgradeProduction.questionsMenu.ComparisonHelper(2, -1);
					PlayerPrefs.SetInt("QuestHelper", (int)this.buildUpgradeProduction.questionsMenu.questHelper.IDcoreHelp);
				}
				else if (this.sundukPanel.buttonSundukDaily.GetComponent<Collider2D>().OverlapPoint(vector2) && PanelNow == Control.Window.GameMode)
				{
					this.sundukPanel.buttonSundukDaily.color = new Color(0.9f, 0.9f, 0.9f, 1f);
					this.IDMainInterface = 11;
				}
			}
			// This switch runs after the bar test, so one press can set a bar code and also reach
			// the open panel's handler with the same point. If the mine or forest branch has just
			// set PanelNow to None, no handler runs.
			switch (PanelNow)
			{
			// No panel handler runs for None and ResourseMode; the resource panel is closed only
			// through the bar's exit button.
			case Control.Window.None:
				break;
			case Control.Window.ResourseMode:
				break;
			case Control.Window.BuildUpgrProdMode:
				this.FunctionBuildUpgrProd(vector2);
				break;
			case Control.Window.KuznicaMode:
				this.FunctionKuznica(vector2);
				break;
			case Control.Window.AltarMode:
				this.FunctionAltar(vector2);
				break;
			case Control.Window.KazinoMode:
				this.FunctionKazino(vector2);
				break;
			case Control.Window.MarketMode:
				this.FunctionMarket(vector2);
				break;
			case Control.Window.KladoiskatelMode:
				this.FunctionKladoiskatel(vector2);
				break;
			case Control.Window.QuestionMode:
				this.FunctionQuestion(vector2);
				break;
			case Control.Window.MessageMode:
				this.FunctionMessage(vector2);
				break;
			case Control.Window.CoinAddMode:
				this.FunctionAddCoin(vector2);
				break;
			case Control.Window.ShowingBuildMode:
				this.FunctionShowingSuperBuild(vector2);
				break;
			case Control.Window.LevelPanelMode:
				this.FunctionLevelPanelMode(vector2);
				break;
			case Control.Window.SundukDailyMode:
				this.FunctionSundukDailyMode(vector2);
				break;
			// Tutorial mode. Each branch is tied to a page number in discription.stranica and
			// stores an IDDiscription code that the release switch turns into the next page. The
			// first matching branch wins, so where branches share a button their order decides
			// which page range each one serves.
			case Control.Window.Discription:
				// Next on pages below 17 only sets code 1; the release sets delayOneFrameDiscr
				// rather than changing the page itself.
				if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica < 17)
				{
					this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
					this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
					this.IDDiscription = 1;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butForest.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 3)
				{
					this.optionsDwPlane.butForest.color = new Color(1f, 1f, 1f, 0.5f);
					this.optionsDwPlane.iconForest.color = new Color(1f, 1f, 1f, 0.5f);
					PanelNow = Control.Window.None;
					this.exitFade = true;
					this.IDexit = 4;
					SoundSystem_Map.mainChoiceSource.Play();
					// Reports the tutorial start step to the analytics manager with the event name
					// and suffix given here.
					Project.Script.Analytics.AnalyticsManager.SendEvent("Tutorial:TutorialStepFinished:Start", "_END");
				}
				else if (this.buildCore.butBuildB.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 18)
				{
					this.buildCore.butBuildB.sprite = this.spritePackage.butGreenSmallClick;
					this.buildCore.butTextBuildB.color = new Color(1f, 0.89f, 0.58f, 0.5f);
					this.IDDiscription = 2;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.buildCore.butSpeedP.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 20)
				{
					this.buildCore.butSpeedP.sprite = this.spritePackage.butGreenBigClick;
					this.buildCore.butTextSpeedP.color = new Color(1f, 0.89f, 0.58f, 0.5f);
					this.buildCore.coinPicP.color = new Color(1f, 1f, 1f, 0.315f);
					this.IDDiscription = 3;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.buildCore.butCompleteC.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.buildCore.butCompleteC.sprite = this.spritePackage.butGreenBigClick;
					this.buildCore.butTextCompleteC.color = new Color(1f, 0.89f, 0.58f, 0.5f);
					this.IDDiscription = 4;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.optionsDwPlane.butQuest.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 23)
				{
					this.optionsDwPlane.butQuest.color = new Color(1f, 1f, 1f, 0.5f);
					this.IDDiscription = 5;
				}
				else if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 23)
				{
					this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
					this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
					this.IDDiscription = 6;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.questionsMenu.questPlane1.butGetPrise.GetComponent<Collider2D>().OverlapPoint(vector2))
				{
					this.questionsMenu.questPlane1.butGetPrise.sprite = this.spritePackage.butGreenSmallClick;
					this.questionsMenu.questPlane1.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 0.5f);
					this.IDDiscription = 7;
					SoundSystem_Map.mainBuildBonus.Play();
				}
				else if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 26)
				{
					this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
					this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
					this.IDDiscription = 8;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.buildUpgradeProduction.buildMiniMenu.plane2itemRes.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 28)
				{
					this.buildUpgradeProduction.buildMiniMenu.plane2itemRes.color = new Color(1f, 1f, 1f, 0.315f);
					this.IDDiscription = 9;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.productionCore.butProdS.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 29)
				{
					this.productionCore.butProdS.sprite = this.spritePackage.butGreenBigClick;
					this.productionCore.butTextProdS.color = new Color(1f, 0.89f, 0.58f, 0.314f);
					this.IDDiscription = 10;
					SoundSystem_Map.mainBuildSawmill.Play();
				}
				else if (this.productionCore.timeClick.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 31)
				{
					Build_lesopilka.timeNow += 3f;
					this.discription.collectClick++;
					// After five taps the page moves straight to 32. Example: collectClick goes 1,
					// 2, 3, 4, 5, and on the fifth tap the timer has received 15 in total and the
					// page is recalculated.
					if (this.discription.collectClick >= 5)
					{
						this.discription.stranica = 32;
						this.discription.CalcDiscription();
					}
					SoundSystem_Map.mainClickSource.Play();
					this.productionCore.ShowMinusTime();
				}
				else if (this.productionCore.butSpeedP.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 32)
				{
					this.productionCore.butSpeedP.sprite = this.spritePackage.butGreenBigClick;
					this.productionCore.butTextSpeedP.color = new Color(1f, 0.89f, 0.58f, 0.5f);
					this.productionCore.coinPicP.color = new Color(1f, 1f, 1f, 0.315f);
					this.IDDiscription = 11;
				}
				else if (this.productionCore.butCompleteC.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 33)
				{
					this.productionCore.butCompleteC.sprite = this.spritePackage.butGreenBigClick;
					this.productionCore.butTextCompleteC.color = new Color(1f, 0.89f, 0.58f, 0.5f);
					this.IDDiscription = 12;
				}
				else if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica < 36)
				{
					this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
					this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
					this.IDDiscription = 13;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 100)
				{
					this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
					this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
					this.IDDiscription = 20;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				else if (this.discription.butNext.GetComponent<Collider2D>().OverlapPoint(vector2) && this.discription.stranica == 101)
				{
					this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
					this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
					this.IDDiscription = 21;
					SoundSystem_Map.mainChoiceSource.Play();
				}
				break;
			}
		}
		// Release phase. The switches run in a fixed order, and every branch restores the pressed
		// sprite or colour of its button before acting.
		if (Input.GetMouseButtonUp(0))
		{
			// Runs on every release before any action, so an arrow shown by the "show needed
			// building" case stays visible only until the next release.
			this.arrowHelperBuild.HideHelperArrow();
			// Building window actions. This method only reads and clears IDbutBuildUpgrProd. Most
			// branches work on buildUpgradeProduction.currentBuild, so that field must still name
			// the building the window was opened for.
			switch (this.IDbutBuildUpgrProd)
			{
			// Confirm build or upgrade with resources. accessBuild has already been computed by
			// buildCore and is not re-checked against DATA here.
			case 1:
				this.buildCore.butBuildB.sprite = this.spritePackage.butGreenSmall;
				this.buildCore.butTextBuildB.color = new Color(1f, 0.89f, 0.58f, 1f);
				if (this.buildCore.accessBuild)
				{
					// Resources are deducted and the top bar refreshed before the building flags
					// change, so the bar never shows a started build that has not yet been paid
					// for.
					this.buildCore.SubstractResourse();
					this.optionsUpPlane.UpdateResourse();
					// Per building: start its construction dust emitter and set the static
					// startUpgrading flag its Build_ class reads. Some buildings also post a
					// numbered message to messageSys. A currentBuild with no case is still charged
					// and the window still closes.
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.lesopilka:
						this.systemBuild.build_lesopilka.constructionDust.emit = true;
						Build_lesopilka.startUpgrading = true;
						break;
					// The kamenolomnya choice drives the Build_kirpZavod class and the
					// build_kamenolomnya scene object; the two names refer to the same building
					// throughout this method.
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						this.systemBuild.build_kamenolomnya.constructionDust.emit = true;
						Build_kirpZavod.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kuznica:
						this.systemBuild.build_Kuznica.constructionDust.emit = true;
						Build_kuznica.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.ribak:
						this.systemBuild.build_ribak.constructionDust.emit = true;
						Build_ribak.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(2);
						break;
					case BuildUpgradeProduction.BuildChoose.kladoiskatel:
						this.systemBuild.build_kladoiskatel.constructionDust.emit = true;
						Build_kladoiskatel.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(10);
						break;
					case BuildUpgradeProduction.BuildChoose.geolog:
						this.systemBuild.build_geolog.constructionDust.emit = true;
						Build_geolog.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(3);
						break;
					case BuildUpgradeProduction.BuildChoose.lodka:
						this.systemBuild.build_lodka.constructionDust.emit = true;
						Build_lodka.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						this.systemBuild.build_remeslenaya.constructionDust.emit = true;
						Build_remeslenaya.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(5);
						break;
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						this.systemBuild.build_liteiniy.constructionDust.emit = true;
						Build_liteiniy.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(8);
						break;
					// The campfire also turns its smoke off while it is built; the fountain does
					// the same with its splash.
					case BuildUpgradeProduction.BuildChoose.koster:
						this.systemBuild.build_koster.constructionDust.emit = true;
						this.systemBuild.build_koster.smoke.emit = false;
						Build_koster.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.altar:
						this.systemBuild.build_altar.constructionDust.emit = true;
						Build_altar.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kazino:
						this.systemBuild.build_kazino.constructionDust.emit = true;
						Build_kazino.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.observatory:
						this.systemBuild.build_observatory.constructionDust.emit = true;
						Build_observatory.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(13);
						break;
					// The bridge and the market have two dust emitters. The bridge also rebuilds
					// its mesh through SetMeshMost in this resource-paid path.
					case BuildUpgradeProduction.BuildChoose.most:
						this.systemBuild.build_most.constructionDust1.emit = true;
						this.systemBuild.build_most.constructionDust2.emit = true;
						Build_most.startUpgrading = true;
						this.systemBuild.build_most.SetMeshMost();
						break;
					case BuildUpgradeProduction.BuildChoose.rinok:
						this.systemBuild.build_rinok.constructionDust1.emit = true;
						this.systemBuild.build_rinok.constructionDust2.emit = true;
						Build_rinok.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kolodec:
						this.systemBuild.build_kolodec.constructionDust.emit = true;
						Build_kolodec.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.pole:
						this.systemBuild.build_pole.constructionDust.emit = true;
						Build_pole.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.dom1:
						this.systemBuild.build_house1.constructionDust.emit = true;
						Build_house1.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.dom2:
						this.systemBuild.build_house2.constructionDust.emit = true;
						Build_house2.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						this.systemBuild.build_melnica.constructionDust.emit = true;
						Build_melnica.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						this.systemBuild.build_pekarnya.constructionDust.emit = true;
						Build_pekarnya.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						this.systemBuild.build_ferma.constructionDust.emit = true;
						Build_ferma.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						this.systemBuild.build_uvelirnaya.constructionDust.emit = true;
						Build_uvelirnaya.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						this.systemBuild.build_monetniyDvor.constructionDust.emit = true;
						Build_monetniyDvor.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.fontan:
						this.systemBuild.build_fontan.constructionDust.emit = true;
						this.systemBuild.build_fontan.splash.emit = false;
						Build_fontan.startUpgrading = true;
						break;
					// The castle starts its own emitters through ConstructionEmitTrue instead of a
					// single dust field.
					case BuildUpgradeProduction.BuildChoose.zamok:
						this.systemBuild.build_zamok.ConstructionEmitTrue();
						Build_zamok.startUpgrading = true;
						break;
					}
					// Asks SystemBuild to recalculate buildings on its next pass, then returns to
					// the game view and closes the window.
					SystemBuild.calculateSystemBuild = true;
					PanelNow = Control.Window.GameMode;
					this.buildUpgradeProduction.CloseWindow(true);
				}
				else
				{
					this.buildUpgradeProduction.CloseWindow(false);
					this.buildUpgradeProduction.ShowBuildNoRes();
					this.buildUpgradeProduction.UpdateInfoWindowBuildNoRes();
				}
				// Each outcome reports its own code to the quest helper; these codes appear only
				// as arguments here.
				this.questionsMenu.ComparisonHelper(42, -1);
				break;
			// Cancel in the build window: close it and return to the game view.
			case 2:
				this.buildCore.butCancelB.sprite = this.spritePackage.butRedSmall;
				this.buildCore.butTextCancelB.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(43, -1);
				break;
			// Exit from the no-resources build window.
			case 3:
				this.buildCore.butBuyExitNR.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(57, -1);
				break;
			// Pay coins for the missing resources. The coin balance is cast to int and compared
			// with costCoins; an equal amount is enough. Example: 120 coins against a cost of 120
			// passes.
			case 4:
				this.buildCore.butBuyNR.sprite = this.spritePackage.butGreenBig;
				this.buildCore.butTextBuyNR.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildCore.coinPicNR.color = new Color(1f, 1f, 1f, 1f);
				if ((int)DATA.resCoins >= this.buildCore.resourseCompouseNoRes.costCoins)
				{
					// SubstractResourseForGold is the coin-paid counterpart of SubstractResourse.
					// The per-building start below repeats the resource-paid path, including its
					// messages.
					this.buildCore.SubstractResourseForGold();
					this.optionsUpPlane.UpdateResourse();
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.lesopilka:
						this.systemBuild.build_lesopilka.constructionDust.emit = true;
						Build_lesopilka.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						this.systemBuild.build_kamenolomnya.constructionDust.emit = true;
						Build_kirpZavod.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kuznica:
						this.systemBuild.build_Kuznica.constructionDust.emit = true;
						Build_kuznica.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.ribak:
						this.systemBuild.build_ribak.constructionDust.emit = true;
						Build_ribak.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(2);
						break;
					case BuildUpgradeProduction.BuildChoose.kladoiskatel:
						this.systemBuild.build_kladoiskatel.constructionDust.emit = true;
						Build_kladoiskatel.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(10);
						break;
					case BuildUpgradeProduction.BuildChoose.geolog:
						this.systemBuild.build_geolog.constructionDust.emit = true;
						Build_geolog.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(3);
						break;
					case BuildUpgradeProduction.BuildChoose.lodka:
						this.systemBuild.build_lodka.constructionDust.emit = true;
						Build_lodka.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						this.systemBuild.build_remeslenaya.constructionDust.emit = true;
						Build_remeslenaya.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(5);
						break;
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						this.systemBuild.build_liteiniy.constructionDust.emit = true;
						Build_liteiniy.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(8);
						break;
					case BuildUpgradeProduction.BuildChoose.koster:
						this.systemBuild.build_koster.constructionDust.emit = true;
						this.systemBuild.build_koster.smoke.emit = false;
						Build_koster.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.altar:
						this.systemBuild.build_altar.constructionDust.emit = true;
						Build_altar.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kazino:
						this.systemBuild.build_kazino.constructionDust.emit = true;
						Build_kazino.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.observatory:
						this.systemBuild.build_observatory.constructionDust.emit = true;
						Build_observatory.startUpgrading = true;
						this.optionsUpPlane.messageSys.AddMessage(13);
						break;
					case BuildUpgradeProduction.BuildChoose.most:
						this.systemBuild.build_most.constructionDust1.emit = true;
						this.systemBuild.build_most.constructionDust2.emit = true;
						Build_most.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.rinok:
						this.systemBuild.build_rinok.constructionDust1.emit = true;
						this.systemBuild.build_rinok.constructionDust2.emit = true;
						Build_rinok.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.kolodec:
						this.systemBuild.build_kolodec.constructionDust.emit = true;
						Build_kolodec.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.pole:
						this.systemBuild.build_pole.constructionDust.emit = true;
						Build_pole.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.dom1:
						this.systemBuild.build_house1.constructionDust.emit = true;
						Build_house1.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.dom2:
						this.systemBuild.build_house2.constructionDust.emit = true;
						Build_house2.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						this.systemBuild.build_melnica.constructionDust.emit = true;
						Build_melnica.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						this.systemBuild.build_pekarnya.constructionDust.emit = true;
						Build_pekarnya.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						this.systemBuild.build_ferma.constructionDust.emit = true;
						Build_ferma.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						this.systemBuild.build_uvelirnaya.constructionDust.emit = true;
						Build_uvelirnaya.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						this.systemBuild.build_monetniyDvor.constructionDust.emit = true;
						Build_monetniyDvor.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.fontan:
						this.systemBuild.build_fontan.constructionDust.emit = true;
						this.systemBuild.build_fontan.splash.emit = false;
						Build_fontan.startUpgrading = true;
						break;
					case BuildUpgradeProduction.BuildChoose.zamok:
						this.systemBuild.build_zamok.ConstructionEmitTrue();
						Build_zamok.startUpgrading = true;
						break;
					}
					SystemBuild.calculateSystemBuild = true;
					PanelNow = Control.Window.GameMode;
					this.questionsMenu.ComparisonHelper(44, -1);
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
					this.questionsMenu.ComparisonHelper(60, -1);
				}
				// The build window closes whether or not the purchase went through.
				this.buildUpgradeProduction.CloseWindow(true);
				break;
			// Speed up a running upgrade with coins. The coins are taken and saved before
			// CompleteUpdate is called on the chosen building, so a failure inside the completion
			// does not refund them.
			case 5:
				this.buildCore.butSpeedP.sprite = this.spritePackage.butGreenBig;
				this.buildCore.butTextSpeedP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildCore.coinPicP.color = new Color(1f, 1f, 1f, 1f);
				if ((int)DATA.resCoins >= this.buildCore.coinSpeedFact)
				{
					DATA.resCoins -= this.buildCore.coinSpeedFact;
					DATA.SaveResources();
					this.optionsUpPlane.UpdateResourse();
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.lesopilka:
						this.systemBuild.build_lesopilka.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						this.systemBuild.build_kamenolomnya.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.kuznica:
						this.systemBuild.build_Kuznica.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.ribak:
						this.systemBuild.build_ribak.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.kladoiskatel:
						this.systemBuild.build_kladoiskatel.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.geolog:
						this.systemBuild.build_geolog.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.lodka:
						this.systemBuild.build_lodka.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						this.systemBuild.build_remeslenaya.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						this.systemBuild.build_liteiniy.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.koster:
						this.systemBuild.build_koster.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.altar:
						this.systemBuild.build_altar.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.kazino:
						this.systemBuild.build_kazino.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.observatory:
						this.systemBuild.build_observatory.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.most:
						this.systemBuild.build_most.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.rinok:
						this.systemBuild.build_rinok.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.kolodec:
						this.systemBuild.build_kolodec.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.pole:
						this.systemBuild.build_pole.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.dom1:
						this.systemBuild.build_house1.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.dom2:
						this.systemBuild.build_house2.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						this.systemBuild.build_melnica.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						this.systemBuild.build_pekarnya.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						this.systemBuild.build_ferma.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						this.systemBuild.build_uvelirnaya.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						this.systemBuild.build_monetniyDvor.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.fontan:
						this.systemBuild.build_fontan.CompleteUpdate();
						break;
					case BuildUpgradeProduction.BuildChoose.zamok:
						this.systemBuild.build_zamok.CompleteUpdate();
						break;
					}
					PanelNow = Control.Window.GameMode;
					this.questionsMenu.ComparisonHelper(45, -1);
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
					this.questionsMenu.ComparisonHelper(60, -1);
				}
				this.buildUpgradeProduction.CloseWindow(true);
				break;
			// Cancel while an upgrade runs: the timer display in buildCore stops and the window
			// closes. The upgrade itself is left running.
			case 6:
				this.buildCore.butCancelP.sprite = this.spritePackage.butRedBig;
				this.buildCore.butTextCancelP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildCore.calculateTime = false;
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(46, -1);
				break;
			// Collect a finished upgrade: award experience, level the building up and reset its
			// static state.
			case 7:
			{
				this.buildCore.butCompleteC.sprite = this.spritePackage.butGreenBig;
				this.buildCore.butTextCompleteC.color = new Color(1f, 0.89f, 0.58f, 1f);
				// The anchor starts as the sawmill's UI point so it is never unassigned if
				// currentBuild matches none of the cases below.
				Transform anchor = this.systemBuild.build_lesopilka.pointForUI.transform;
				int exp = 0;
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.lesopilka:
					// Experience is read at the current level, without the minus one used for
					// production tables, and before LevelUp. Moving this line after LevelUp would
					// read the next level's entry.
					exp = this.systemBuild.build_lesopilka.expBuildingGet[(int)DATA.build_lesopilka];
					anchor = this.systemBuild.build_lesopilka.pointForUI.transform;
					this.systemBuild.build_lesopilka.LevelUp();
					Build_lesopilka.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.kamenolomnya:
					exp = this.systemBuild.build_kamenolomnya.expBuildingGet[(int)DATA.build_kirpZavod];
					anchor = this.systemBuild.build_kamenolomnya.pointForUI.transform;
					this.systemBuild.build_kamenolomnya.LevelUp();
					Build_kirpZavod.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.kuznica:
					exp = this.systemBuild.build_Kuznica.expBuildingGet[(int)DATA.build_kuznica];
					anchor = this.systemBuild.build_Kuznica.pointForUI.transform;
					this.systemBuild.build_Kuznica.LevelUp();
					Build_kuznica.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.ribak:
					exp = this.systemBuild.build_ribak.expBuildingGet[(int)DATA.build_ribak];
					anchor = this.systemBuild.build_ribak.pointForUI.transform;
					this.systemBuild.build_ribak.LevelUp();
					Build_ribak.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.kladoiskatel:
					exp = this.systemBuild.build_kladoiskatel.expBuildingGet[(int)DATA.build_kladoiskatel];
					anchor = this.systemBuild.build_kladoiskatel.pointForUI.transform;
					this.systemBuild.build_kladoiskatel.LevelUp();
					Build_kladoiskatel.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.geolog:
					exp = this.systemBuild.build_geolog.expBuildingGet[(int)DATA.build_geolog];
					anchor = this.systemBuild.build_geolog.pointForUI.transform;
					this.systemBuild.build_geolog.LevelUp();
					Build_geolog.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.lodka:
					exp = this.systemBuild.build_lodka.expBuildingGet[(int)DATA.build_lodka];
					anchor = this.systemBuild.build_lodka.pointForUI.transform;
					this.systemBuild.build_lodka.LevelUp();
					Build_lodka.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.remeslennaya:
					exp = this.systemBuild.build_remeslenaya.expBuildingGet[(int)DATA.build_remeslennaya];
					anchor = this.systemBuild.build_remeslenaya.pointForUI.transform;
					this.systemBuild.build_remeslenaya.LevelUp();
					Build_remeslenaya.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.liteiniy:
					exp = this.systemBuild.build_liteiniy.expBuildingGet[(int)DATA.build_liteiniy];
					anchor = this.systemBuild.build_liteiniy.pointForUI.transform;
					this.systemBuild.build_liteiniy.LevelUp();
					Build_liteiniy.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.koster:
					exp = this.systemBuild.build_koster.expBuildingGet[(int)DATA.build_koster];
					anchor = this.systemBuild.build_koster.pointForUI.transform;
					this.systemBuild.build_koster.LevelUp();
					// The campfire, the altar and the fountain call Reset(true); every other
					// building calls Reset with no argument.
					Build_koster.Reset(true);
					break;
				case BuildUpgradeProduction.BuildChoose.altar:
					exp = this.systemBuild.build_altar.expBuildingGet[(int)DATA.build_altar];
					anchor = this.systemBuild.build_altar.pointForUI.transform;
					this.systemBuild.build_altar.LevelUp();
					Build_altar.Reset(true);
					break;
				case BuildUpgradeProduction.BuildChoose.kazino:
					exp = this.systemBuild.build_kazino.expBuildingGet[(int)DATA.build_kazino];
					anchor = this.systemBuild.build_kazino.pointForUI.transform;
					this.systemBuild.build_kazino.LevelUp();
					Build_kazino.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.observatory:
					exp = this.systemBuild.build_observatory.expBuildingGet[(int)DATA.build_observatory];
					anchor = this.systemBuild.build_observatory.pointForUI.transform;
					this.systemBuild.build_observatory.LevelUp();
					Build_observatory.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.most:
					exp = this.systemBuild.build_most.expBuildingGet[(int)DATA.build_most];
					anchor = this.systemBuild.build_most.pointForUI.transform;
					this.systemBuild.build_most.LevelUp();
					Build_most.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.rinok:
					exp = this.systemBuild.build_rinok.expBuildingGet[(int)DATA.build_rinok];
					anchor = this.systemBuild.build_rinok.pointForUI.transform;
					this.systemBuild.build_rinok.LevelUp();
					Build_rinok.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.kolodec:
					exp = this.systemBuild.build_kolodec.expBuildingGet[(int)DATA.build_kolodec];
					anchor = this.systemBuild.build_kolodec.pointForUI.transform;
					this.systemBuild.build_kolodec.LevelUp();
					Build_kolodec.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.pole:
					exp = this.systemBuild.build_pole.expBuildingGet[(int)DATA.build_pole];
					anchor = this.systemBuild.build_pole.pointForUI.transform;
					this.systemBuild.build_pole.LevelUp();
					Build_pole.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.dom1:
					exp = this.systemBuild.build_house1.expBuildingGet[(int)DATA.build_dom1];
					anchor = this.systemBuild.build_house1.pointForUI.transform;
					this.systemBuild.build_house1.LevelUp();
					Build_house1.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.dom2:
					exp = this.systemBuild.build_house2.expBuildingGet[(int)DATA.build_dom2];
					anchor = this.systemBuild.build_house2.pointForUI.transform;
					this.systemBuild.build_house2.LevelUp();
					Build_house2.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.melnica:
					exp = this.systemBuild.build_melnica.expBuildingGet[(int)DATA.build_melnica];
					anchor = this.systemBuild.build_melnica.pointForUI.transform;
					this.systemBuild.build_melnica.LevelUp();
					Build_melnica.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.pekarnya:
					exp = this.systemBuild.build_pekarnya.expBuildingGet[(int)DATA.build_pekarnya];
					anchor = this.systemBuild.build_pekarnya.pointForUI.transform;
					this.systemBuild.build_pekarnya.LevelUp();
					Build_pekarnya.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.ferma:
					exp = this.systemBuild.build_ferma.expBuildingGet[(int)DATA.build_ferma];
					anchor = this.systemBuild.build_ferma.pointForUI.transform;
					this.systemBuild.build_ferma.LevelUp();
					Build_ferma.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.uvelirnaya:
					exp = this.systemBuild.build_uvelirnaya.expBuildingGet[(int)DATA.build_uvelirnaya];
					anchor = this.systemBuild.build_uvelirnaya.pointForUI.transform;
					this.systemBuild.build_uvelirnaya.LevelUp();
					Build_uvelirnaya.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.monetniyDvor:
					exp = this.systemBuild.build_monetniyDvor.expBuildingGet[(int)DATA.build_monetniyDvor];
					anchor = this.systemBuild.build_monetniyDvor.pointForUI.transform;
					this.systemBuild.build_monetniyDvor.LevelUp();
					Build_monetniyDvor.Reset();
					break;
				case BuildUpgradeProduction.BuildChoose.fontan:
					exp = this.systemBuild.build_fontan.expBuildingGet[(int)DATA.build_fontan];
					anchor = this.systemBuild.build_fontan.pointForUI.transform;
					this.systemBuild.build_fontan.LevelUp();
					Build_fontan.Reset(true);
					break;
				case BuildUpgradeProduction.BuildChoose.zamok:
					exp = this.systemBuild.build_zamok.expBuildingGet[(int)DATA.build_zamok];
					anchor = this.systemBuild.build_zamok.pointForUI.transform;
					this.systemBuild.build_zamok.LevelUp();
					Build_zamok.Reset();
					break;
				}
				// The enum value of currentBuild, cast to byte, is passed as the building id for
				// the collection effect.
				this.complResUpgr.CreateCollectionUpgrAndEXP(anchor, (byte)this.buildUpgradeProduction.currentBuild, exp);
				SystemBuild.calculateSystemBuild = true;
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				// Sets the static showIcon flag of CompleteResourceUpgrade after closing the
				// window.
				CompleteResourceUpgrade.showIcon = true;
				this.questionsMenu.ComparisonHelper(60, -1);
				break;
			}
			// Start production with resources. Input tables are indexed by level minus one, so a
			// building at level 0 would index -1 and throw. Example: sawmill at level 2 reads
			// resurseNeed[1] and foodGet[1].
			case 8:
				this.productionCore.butProdS.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextProdS.color = new Color(1f, 0.89f, 0.58f, 1f);
				// accessProduction is computed by productionCore; the input deduction below does
				// not check it again.
				if (this.productionCore.accessProduction)
				{
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.lesopilka:
						Build_lesopilka.startProduction = true;
						// Logs are deducted with no floor check; the sufficiency test is the
						// accessProduction flag above.
						DATA.resLog -= this.systemBuild.build_lesopilka.resurseNeed[(int)(DATA.build_lesopilka - 1)];
						// Food is optional. If there is enough, it is taken and productionEat is
						// set with eat_lesopilka 1; otherwise food is untouched, productionNoEat
						// is set and eat_lesopilka becomes 0. Example: foodGet 10 and resFood 8
						// takes the no-food branch.
						if ((int)DATA.resFood >= this.systemBuild.build_lesopilka.foodGet[(int)(DATA.build_lesopilka - 1)])
						{
							DATA.resFood -= this.systemBuild.build_lesopilka.foodGet[(int)(DATA.build_lesopilka - 1)];
							this.systemBuild.build_lesopilka.productionEat = true;
							DATA.eat_lesopilka = 1;
						}
						else
						{
							this.systemBuild.build_lesopilka.productionNoEat = true;
							DATA.eat_lesopilka = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						Build_kirpZavod.startProduction = true;
						DATA.resStone -= this.systemBuild.build_kamenolomnya.resurseNeed[(int)(DATA.build_kirpZavod - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_kamenolomnya.foodGet[(int)(DATA.build_kirpZavod - 1)])
						{
							DATA.resFood -= this.systemBuild.build_kamenolomnya.foodGet[(int)(DATA.build_kirpZavod - 1)];
							this.systemBuild.build_kamenolomnya.productionEat = true;
							DATA.eat_kirpZavod = 1;
						}
						else
						{
							this.systemBuild.build_kamenolomnya.productionNoEat = true;
							DATA.eat_kirpZavod = 0;
						}
						break;
					// The fisherman needs no input resource; only the food choice applies.
					case BuildUpgradeProduction.BuildChoose.ribak:
						Build_ribak.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_ribak.foodGet[(int)(DATA.build_ribak - 1)])
						{
							DATA.resFood -= this.systemBuild.build_ribak.foodGet[(int)(DATA.build_ribak - 1)];
							this.systemBuild.build_ribak.productionEat = true;
							DATA.eat_ribak = 1;
						}
						else
						{
							this.systemBuild.build_ribak.productionNoEat = true;
							DATA.eat_ribak = 0;
						}
						break;
					// The workshop also turns on its smoke when production starts.
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						Build_remeslenaya.startProduction = true;
						this.systemBuild.build_remeslenaya.smoke.emit = true;
						DATA.resClay -= this.systemBuild.build_remeslenaya.resurseNeed[(int)(DATA.build_remeslennaya - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_remeslenaya.foodGet[(int)(DATA.build_remeslennaya - 1)])
						{
							DATA.resFood -= this.systemBuild.build_remeslenaya.foodGet[(int)(DATA.build_remeslennaya - 1)];
							this.systemBuild.build_remeslenaya.productionEat = true;
							DATA.eat_remeslennaya = 1;
						}
						else
						{
							this.systemBuild.build_remeslenaya.productionNoEat = true;
							DATA.eat_remeslennaya = 0;
						}
						break;
					// firstRes, set by the two resource items of the mini menu, picks the ore:
					// metal ore when true, gold ore when false. Coal is taken in both cases.
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						Build_liteiniy.startProduction = true;
						if (Build_liteiniy.firstRes)
						{
							DATA.resCoal -= this.systemBuild.build_liteiniy.resurseNeedUgol[(int)(DATA.build_liteiniy - 1)];
							DATA.resMetalOre -= this.systemBuild.build_liteiniy.resurseNeedOre[(int)(DATA.build_liteiniy - 1)];
						}
						else
						{
							DATA.resCoal -= this.systemBuild.build_liteiniy.resurseNeedUgol[(int)(DATA.build_liteiniy - 1)];
							DATA.resGoldOre -= this.systemBuild.build_liteiniy.resurseNeedOre[(int)(DATA.build_liteiniy - 1)];
						}
						if ((int)DATA.resFood >= this.systemBuild.build_liteiniy.foodGet[(int)(DATA.build_liteiniy - 1)])
						{
							DATA.resFood -= this.systemBuild.build_liteiniy.foodGet[(int)(DATA.build_liteiniy - 1)];
							this.systemBuild.build_liteiniy.productionEat = true;
							DATA.eat_liteiniy = 1;
						}
						else
						{
							this.systemBuild.build_liteiniy.productionNoEat = true;
							DATA.eat_liteiniy = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						Build_melnica.startProduction = true;
						DATA.resGrain -= this.systemBuild.build_melnica.resurseNeed[(int)(DATA.build_melnica - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_melnica.foodGet[(int)(DATA.build_melnica - 1)])
						{
							DATA.resFood -= this.systemBuild.build_melnica.foodGet[(int)(DATA.build_melnica - 1)];
							this.systemBuild.build_melnica.productionEat = true;
							DATA.eat_melnica = 1;
						}
						else
						{
							this.systemBuild.build_melnica.productionNoEat = true;
							DATA.eat_melnica = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						Build_pekarnya.startProduction = true;
						DATA.resFlour -= this.systemBuild.build_pekarnya.resurseNeed[(int)(DATA.build_pekarnya - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_pekarnya.foodGet[(int)(DATA.build_pekarnya - 1)])
						{
							DATA.resFood -= this.systemBuild.build_pekarnya.foodGet[(int)(DATA.build_pekarnya - 1)];
							this.systemBuild.build_pekarnya.productionEat = true;
							DATA.eat_pekarnya = 1;
						}
						else
						{
							this.systemBuild.build_pekarnya.productionNoEat = true;
							DATA.eat_pekarnya = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						Build_ferma.startProduction = true;
						DATA.resGrain -= this.systemBuild.build_ferma.resurseNeed[(int)(DATA.build_ferma - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_ferma.foodGet[(int)(DATA.build_ferma - 1)])
						{
							DATA.resFood -= this.systemBuild.build_ferma.foodGet[(int)(DATA.build_ferma - 1)];
							this.systemBuild.build_ferma.productionEat = true;
							DATA.eat_ferma = 1;
						}
						else
						{
							this.systemBuild.build_ferma.productionNoEat = true;
							DATA.eat_ferma = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						Build_uvelirnaya.startProduction = true;
						DATA.resGold -= this.systemBuild.build_uvelirnaya.resurseNeedGold[(int)(DATA.build_uvelirnaya - 1)];
						DATA.resDiamond -= this.systemBuild.build_uvelirnaya.resurseNeedDiam[(int)(DATA.build_uvelirnaya - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_uvelirnaya.foodGet[(int)(DATA.build_uvelirnaya - 1)])
						{
							DATA.resFood -= this.systemBuild.build_uvelirnaya.foodGet[(int)(DATA.build_uvelirnaya - 1)];
							this.systemBuild.build_uvelirnaya.productionEat = true;
							DATA.eat_uvelirnaya = 1;
						}
						else
						{
							this.systemBuild.build_uvelirnaya.productionNoEat = true;
							DATA.eat_uvelirnaya = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						Build_monetniyDvor.startProduction = true;
						DATA.resGold -= this.systemBuild.build_monetniyDvor.resurseNeed[(int)(DATA.build_monetniyDvor - 1)];
						if ((int)DATA.resFood >= this.systemBuild.build_monetniyDvor.foodGet[(int)(DATA.build_monetniyDvor - 1)])
						{
							DATA.resFood -= this.systemBuild.build_monetniyDvor.foodGet[(int)(DATA.build_monetniyDvor - 1)];
							this.systemBuild.build_monetniyDvor.productionEat = true;
							DATA.eat_monetniyDvor = 1;
						}
						else
						{
							this.systemBuild.build_monetniyDvor.productionNoEat = true;
							DATA.eat_monetniyDvor = 0;
						}
						break;
					}
					// All production-start branches share one save and one top-bar refresh after
					// the switch.
					DATA.SaveResources();
					this.optionsUpPlane.UpdateResourse();
					// Asks SystemBuild to recalculate running processes.
					SystemBuild.calculateProcessUpgrading = true;
					PanelNow = Control.Window.GameMode;
					this.buildUpgradeProduction.CloseWindow(true);
				}
				else
				{
					this.buildUpgradeProduction.CloseWindow(false);
					this.buildUpgradeProduction.ShowProdNoRes();
					this.buildUpgradeProduction.UpdateInfoWindowProdNoRes();
				}
				this.questionsMenu.ComparisonHelper(36, -1);
				break;
			case 9:
				this.productionCore.butCancelS.sprite = this.spritePackage.butRedBig;
				this.productionCore.butTextCancelS.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(37, -1);
				break;
			case 10:
				this.productionCore.butExitNR.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(56, -1);
				break;
			// Start production by paying coins for the inputs. The switch sets the start flag and
			// handles food only; it takes no input resource.
			case 11:
				this.productionCore.butProdNR.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextProdNR.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.productionCore.coinPicNR.color = new Color(1f, 1f, 1f, 1f);
				if ((int)DATA.resCoins >= this.productionCore.costCoins)
				{
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.lesopilka:
						Build_lesopilka.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_lesopilka.foodGet[(int)(DATA.build_lesopilka - 1)])
						{
							DATA.resFood -= this.systemBuild.build_lesopilka.foodGet[(int)(DATA.build_lesopilka - 1)];
							this.systemBuild.build_lesopilka.productionEat = true;
							DATA.eat_lesopilka = 1;
						}
						else
						{
							this.systemBuild.build_lesopilka.productionNoEat = true;
							DATA.eat_lesopilka = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						Build_kirpZavod.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_kamenolomnya.foodGet[(int)(DATA.build_kirpZavod - 1)])
						{
							DATA.resFood -= this.systemBuild.build_kamenolomnya.foodGet[(int)(DATA.build_kirpZavod - 1)];
							this.systemBuild.build_kamenolomnya.productionEat = true;
							DATA.eat_kirpZavod = 1;
						}
						else
						{
							this.systemBuild.build_kamenolomnya.productionNoEat = true;
							DATA.eat_kirpZavod = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.ribak:
						Build_ribak.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_ribak.foodGet[(int)(DATA.build_ribak - 1)])
						{
							DATA.resFood -= this.systemBuild.build_ribak.foodGet[(int)(DATA.build_ribak - 1)];
							this.systemBuild.build_ribak.productionEat = true;
							DATA.eat_ribak = 1;
						}
						else
						{
							this.systemBuild.build_ribak.productionNoEat = true;
							DATA.eat_ribak = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						Build_remeslenaya.startProduction = true;
						this.systemBuild.build_remeslenaya.smoke.emit = true;
						if ((int)DATA.resFood >= this.systemBuild.build_remeslenaya.foodGet[(int)(DATA.build_remeslennaya - 1)])
						{
							DATA.resFood -= this.systemBuild.build_remeslenaya.foodGet[(int)(DATA.build_remeslennaya - 1)];
							this.systemBuild.build_remeslenaya.productionEat = true;
							DATA.eat_remeslennaya = 1;
						}
						else
						{
							this.systemBuild.build_remeslenaya.productionNoEat = true;
							DATA.eat_remeslennaya = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						Build_liteiniy.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_liteiniy.foodGet[(int)(DATA.build_liteiniy - 1)])
						{
							DATA.resFood -= this.systemBuild.build_liteiniy.foodGet[(int)(DATA.build_liteiniy - 1)];
							this.systemBuild.build_liteiniy.productionEat = true;
							DATA.eat_liteiniy = 1;
						}
						else
						{
							this.systemBuild.build_liteiniy.productionNoEat = true;
							DATA.eat_liteiniy = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						Build_melnica.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_melnica.foodGet[(int)(DATA.build_melnica - 1)])
						{
							DATA.resFood -= this.systemBuild.build_melnica.foodGet[(int)(DATA.build_melnica - 1)];
							this.systemBuild.build_melnica.productionEat = true;
							DATA.eat_melnica = 1;
						}
						else
						{
							this.systemBuild.build_melnica.productionNoEat = true;
							DATA.eat_melnica = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						Build_pekarnya.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_pekarnya.foodGet[(int)(DATA.build_pekarnya - 1)])
						{
							DATA.resFood -= this.systemBuild.build_pekarnya.foodGet[(int)(DATA.build_pekarnya - 1)];
							this.systemBuild.build_pekarnya.productionEat = true;
							DATA.eat_pekarnya = 1;
						}
						else
						{
							this.systemBuild.build_pekarnya.productionNoEat = true;
							DATA.eat_pekarnya = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						Build_ferma.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_ferma.foodGet[(int)(DATA.build_ferma - 1)])
						{
							DATA.resFood -= this.systemBuild.build_ferma.foodGet[(int)(DATA.build_ferma - 1)];
							this.systemBuild.build_ferma.productionEat = true;
							DATA.eat_ferma = 1;
						}
						else
						{
							this.systemBuild.build_ferma.productionNoEat = true;
							DATA.eat_ferma = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						Build_uvelirnaya.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_uvelirnaya.foodGet[(int)(DATA.build_uvelirnaya - 1)])
						{
							DATA.resFood -= this.systemBuild.build_uvelirnaya.foodGet[(int)(DATA.build_uvelirnaya - 1)];
							this.systemBuild.build_uvelirnaya.productionEat = true;
							DATA.eat_uvelirnaya = 1;
						}
						else
						{
							this.systemBuild.build_uvelirnaya.productionNoEat = true;
							DATA.eat_uvelirnaya = 0;
						}
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						Build_monetniyDvor.startProduction = true;
						if ((int)DATA.resFood >= this.systemBuild.build_monetniyDvor.foodGet[(int)(DATA.build_monetniyDvor - 1)])
						{
							DATA.resFood -= this.systemBuild.build_monetniyDvor.foodGet[(int)(DATA.build_monetniyDvor - 1)];
							this.systemBuild.build_monetniyDvor.productionEat = true;
							DATA.eat_monetniyDvor = 1;
						}
						else
						{
							this.systemBuild.build_monetniyDvor.productionNoEat = true;
							DATA.eat_monetniyDvor = 0;
						}
						break;
					}
					// The coin cost is deducted after the food step inside
					// productionCore.SubstractResourseForGold, followed by the top-bar refresh.
					this.productionCore.SubstractResourseForGold();
					this.optionsUpPlane.UpdateResourse();
					SystemBuild.calculateProcessUpgrading = true;
					PanelNow = Control.Window.GameMode;
					this.questionsMenu.ComparisonHelper(38, -1);
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
					this.questionsMenu.ComparisonHelper(60, -1);
				}
				this.buildUpgradeProduction.CloseWindow(true);
				break;
			// Speed up running production with coins; the coins are taken and saved before
			// CompleteProduction.
			case 12:
				this.productionCore.butSpeedP.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextSpeedP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.productionCore.coinPicP.color = new Color(1f, 1f, 1f, 1f);
				if ((int)DATA.resCoins >= this.productionCore.coinSpeedFact)
				{
					DATA.resCoins -= this.productionCore.coinSpeedFact;
					DATA.SaveResources();
					this.optionsUpPlane.UpdateResourse();
					BuildUpgradeProduction.BuildChoose currentBuild = this.buildUpgradeProduction.currentBuild;
					// The nested switches act as one switch over currentBuild. A building not
					// listed gets no completion, but it has still been charged.
					switch (currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.lesopilka:
						this.systemBuild.build_lesopilka.CompleteProduction();
						break;
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						this.systemBuild.build_kamenolomnya.CompleteProduction();
						break;
					default:
						switch (currentBuild)
						{
						case BuildUpgradeProduction.BuildChoose.ribak:
							this.systemBuild.build_ribak.CompleteProduction();
							break;
						default:
							switch (currentBuild)
							{
							case BuildUpgradeProduction.BuildChoose.remeslennaya:
								this.systemBuild.build_remeslenaya.CompleteProduction();
								break;
							default:
								switch (currentBuild)
								{
								case BuildUpgradeProduction.BuildChoose.liteiniy:
									this.systemBuild.build_liteiniy.CompleteProduction();
									break;
								default:
									switch (currentBuild)
									{
									case BuildUpgradeProduction.BuildChoose.melnica:
										this.systemBuild.build_melnica.CompleteProduction();
										break;
									default:
										switch (currentBuild)
										{
										case BuildUpgradeProduction.BuildChoose.pekarnya:
											this.systemBuild.build_pekarnya.CompleteProduction();
											break;
										default:
											switch (currentBuild)
											{
											case BuildUpgradeProduction.BuildChoose.ferma:
												this.systemBuild.build_ferma.CompleteProduction();
												break;
											default:
												switch (currentBuild)
												{
												case BuildUpgradeProduction.BuildChoose.uvelirnaya:
													this.systemBuild.build_uvelirnaya.CompleteProduction();
													break;
												default:
													switch (currentBuild)
													{
													case BuildUpgradeProduction.BuildChoose.monetniyDvor:
														this.systemBuild.build_monetniyDvor.CompleteProduction();
														break;
													}
													break;
												}
												break;
											}
											break;
										}
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					PanelNow = Control.Window.GameMode;
					this.questionsMenu.ComparisonHelper(39, -1);
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
					this.questionsMenu.ComparisonHelper(60, -1);
				}
				this.buildUpgradeProduction.CloseWindow(true);
				break;
			// Cancel while production runs: the production timer display stops and the window
			// closes. Production keeps going.
			case 13:
				this.productionCore.butCancelP.sprite = this.spritePackage.butRedBig;
				this.productionCore.butTextCancelP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.productionCore.calculateTime = false;
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(40, -1);
				break;
			// Tap on a producing building's timer: the minus-time effect is shown and 3 is added
			// to that building's static timeNow. Buildings outside the nested cases get only the
			// effect.
			case 14:
				this.productionCore.ShowMinusTime();
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.lesopilka:
					Build_lesopilka.timeNow += 3f;
					break;
				default:
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						Build_kirpZavod.timeNow += 3f;
						break;
					default:
						switch (this.buildUpgradeProduction.currentBuild)
						{
						case BuildUpgradeProduction.BuildChoose.ribak:
							Build_ribak.timeNow += 3f;
							break;
						default:
							switch (this.buildUpgradeProduction.currentBuild)
							{
							case BuildUpgradeProduction.BuildChoose.remeslennaya:
								Build_remeslenaya.timeNow += 3f;
								break;
							default:
								switch (this.buildUpgradeProduction.currentBuild)
								{
								case BuildUpgradeProduction.BuildChoose.liteiniy:
									Build_liteiniy.timeNow += 3f;
									break;
								default:
									switch (this.buildUpgradeProduction.currentBuild)
									{
									case BuildUpgradeProduction.BuildChoose.melnica:
										Build_melnica.timeNow += 3f;
										break;
									default:
										switch (this.buildUpgradeProduction.currentBuild)
										{
										case BuildUpgradeProduction.BuildChoose.pekarnya:
											Build_pekarnya.timeNow += 3f;
											break;
										default:
											switch (this.buildUpgradeProduction.currentBuild)
											{
											case BuildUpgradeProduction.BuildChoose.ferma:
												Build_ferma.timeNow += 3f;
												break;
											default:
												switch (this.buildUpgradeProduction.currentBuild)
												{
												case BuildUpgradeProduction.BuildChoose.uvelirnaya:
													Build_uvelirnaya.timeNow += 3f;
													break;
												default:
													switch (this.buildUpgradeProduction.currentBuild)
													{
													case BuildUpgradeProduction.BuildChoose.monetniyDvor:
														Build_monetniyDvor.timeNow += 3f;
														break;
													}
													break;
												}
												break;
											}
											break;
										}
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				this.questionsMenu.ComparisonHelper(58, -1);
				break;
			// Collect finished production. The second argument of CreateCollectionResAndEXP is the
			// resource number, and it matches the numbering of the casino reward switch: 1 block,
			// 2 lumber, 3 metal, 4 gold, 5 clayware, 6 ring, 7 flour, 8 coins, 9 food.
			case 15:
				this.productionCore.butCompleteC.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextCompleteC.color = new Color(1f, 0.89f, 0.58f, 1f);
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.lesopilka:
					this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_lesopilka.pointForUI.transform, 2, this.systemBuild.build_lesopilka.resurseGet[(int)(DATA.build_lesopilka - 1)], this.systemBuild.build_lesopilka.expMaterialGet[(int)(DATA.build_lesopilka - 1)]);
					DATA.resLumber += this.systemBuild.build_lesopilka.resurseGet[(int)(DATA.build_lesopilka - 1)];
					DATA.SaveResources();
					this.optionsUpPlane.UpdateResourse();
					Build_lesopilka.Reset();
					break;
				default:
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_kamenolomnya.pointForUI.transform, 1, this.systemBuild.build_kamenolomnya.resurseGet[(int)(DATA.build_kirpZavod - 1)], this.systemBuild.build_kamenolomnya.expMaterialGet[(int)(DATA.build_kirpZavod - 1)]);
						DATA.resBlock += this.systemBuild.build_kamenolomnya.resurseGet[(int)(DATA.build_kirpZavod - 1)];
						DATA.SaveResources();
						this.optionsUpPlane.UpdateResourse();
						Build_kirpZavod.Reset();
						break;
					default:
						switch (this.buildUpgradeProduction.currentBuild)
						{
						case BuildUpgradeProduction.BuildChoose.ribak:
							// The fisherman's yield goes through the boat's
							// CalculeteAddResourseForRibak with the fisherman's base yield, and
							// the effect is anchored at the boat. The same call is made again for
							// the amount added to food, with the same input.
							this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_lodka.pointForUI.transform, 9, this.systemBuild.build_lodka.CalculeteAddResourseForRibak(this.systemBuild.build_ribak.resurseGet[(int)(DATA.build_ribak - 1)]), this.systemBuild.build_ribak.expMaterialGet[(int)(DATA.build_ribak - 1)]);
							DATA.resFood += this.systemBuild.build_lodka.CalculeteAddResourseForRibak(this.systemBuild.build_ribak.resurseGet[(int)(DATA.build_ribak - 1)]);
							DATA.SaveResources();
							this.optionsUpPlane.UpdateResourse();
							Build_ribak.Reset();
							break;
						default:
							switch (this.buildUpgradeProduction.currentBuild)
							{
							case BuildUpgradeProduction.BuildChoose.remeslennaya:
								this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_remeslenaya.pointForUI.transform, 5, this.systemBuild.build_remeslenaya.resurseGet[(int)(DATA.build_remeslennaya - 1)], this.systemBuild.build_remeslenaya.expMaterialGet[(int)(DATA.build_remeslennaya - 1)]);
								DATA.resClayware += this.systemBuild.build_remeslenaya.resurseGet[(int)(DATA.build_remeslennaya - 1)];
								DATA.SaveResources();
								this.optionsUpPlane.UpdateResourse();
								Build_remeslenaya.Reset();
								break;
							default:
								switch (this.buildUpgradeProduction.currentBuild)
								{
								case BuildUpgradeProduction.BuildChoose.liteiniy:
									// firstRes picks both the output resource and the experience
									// table: metal with expMaterialMetalGet, or gold with
									// expMaterialGoldGet. resurseGet is used for both.
									if (Build_liteiniy.firstRes)
									{
										this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_liteiniy.pointForUI.transform, 3, this.systemBuild.build_liteiniy.resurseGet[(int)(DATA.build_liteiniy - 1)], this.systemBuild.build_liteiniy.expMaterialMetalGet[(int)(DATA.build_liteiniy - 1)]);
										DATA.resMetal += this.systemBuild.build_liteiniy.resurseGet[(int)(DATA.build_liteiniy - 1)];
									}
									else
									{
										this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_liteiniy.pointForUI.transform, 4, this.systemBuild.build_liteiniy.resurseGet[(int)(DATA.build_liteiniy - 1)], this.systemBuild.build_liteiniy.expMaterialGoldGet[(int)(DATA.build_liteiniy - 1)]);
										DATA.resGold += this.systemBuild.build_liteiniy.resurseGet[(int)(DATA.build_liteiniy - 1)];
									}
									DATA.SaveResources();
									this.optionsUpPlane.UpdateResourse();
									Build_liteiniy.Reset();
									break;
								default:
									switch (this.buildUpgradeProduction.currentBuild)
									{
									case BuildUpgradeProduction.BuildChoose.melnica:
										this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_melnica.pointForUI.transform, 7, this.systemBuild.build_melnica.resurseGet[(int)(DATA.build_melnica - 1)], this.systemBuild.build_melnica.expMaterialGet[(int)(DATA.build_melnica - 1)]);
										DATA.resFlour += this.systemBuild.build_melnica.resurseGet[(int)(DATA.build_melnica - 1)];
										DATA.SaveResources();
										this.optionsUpPlane.UpdateResourse();
										Build_melnica.Reset();
										break;
									default:
										switch (this.buildUpgradeProduction.currentBuild)
										{
										case BuildUpgradeProduction.BuildChoose.pekarnya:
											this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_pekarnya.pointForUI.transform, 9, this.systemBuild.build_pekarnya.resurseGet[(int)(DATA.build_pekarnya - 1)], this.systemBuild.build_pekarnya.expMaterialGet[(int)(DATA.build_pekarnya - 1)]);
											DATA.resFood += this.systemBuild.build_pekarnya.resurseGet[(int)(DATA.build_pekarnya - 1)];
											DATA.SaveResources();
											this.optionsUpPlane.UpdateResourse();
											Build_pekarnya.Reset();
											break;
										default:
											switch (this.buildUpgradeProduction.currentBuild)
											{
											case BuildUpgradeProduction.BuildChoose.ferma:
												this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_ferma.pointForUI.transform, 9, this.systemBuild.build_ferma.resurseGet[(int)(DATA.build_ferma - 1)], this.systemBuild.build_ferma.expMaterialGet[(int)(DATA.build_ferma - 1)]);
												DATA.resFood += this.systemBuild.build_ferma.resurseGet[(int)(DATA.build_ferma - 1)];
												DATA.SaveResources();
												this.optionsUpPlane.UpdateResourse();
												Build_ferma.Reset();
												break;
											default:
												switch (this.buildUpgradeProduction.currentBuild)
												{
												case BuildUpgradeProduction.BuildChoose.uvelirnaya:
													this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_uvelirnaya.pointForUI.transform, 6, this.systemBuild.build_uvelirnaya.resurseGet[(int)(DATA.build_uvelirnaya - 1)], this.systemBuild.build_uvelirnaya.expMaterialGet[(int)(DATA.build_uvelirnaya - 1)]);
													DATA.resRing += this.systemBuild.build_uvelirnaya.resurseGet[(int)(DATA.build_uvelirnaya - 1)];
													DATA.SaveResources();
													this.optionsUpPlane.UpdateResourse();
													Build_uvelirnaya.Reset();
													break;
												default:
													switch (this.buildUpgradeProduction.currentBuild)
													{
													case BuildUpgradeProduction.BuildChoose.monetniyDvor:
														this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_monetniyDvor.pointForUI.transform, 8, this.systemBuild.build_monetniyDvor.resurseGet[(int)(DATA.build_monetniyDvor - 1)], this.systemBuild.build_monetniyDvor.expMaterialGet[(int)(DATA.build_monetniyDvor - 1)]);
														DATA.resCoins += this.systemBuild.build_monetniyDvor.resurseGet[(int)(DATA.build_monetniyDvor - 1)];
														DATA.SaveResources();
														this.optionsUpPlane.UpdateResourse();
														Build_monetniyDvor.Reset();
														break;
													}
													break;
												}
												break;
											}
											break;
										}
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				// Every collect branch ends by closing the window, returning to the game view and
				// showing the collection icon.
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				CompleteResourceUpgrade.showIcon = true;
				this.questionsMenu.ComparisonHelper(41, -1);
				break;
			// Cases 16 to 19 close side windows the same way; each one returns to GameMode and
			// reports 100 to the quest helper.
			case 16:
				this.buildCore.butCancelNB.sprite = this.spritePackage.butRedBig;
				this.buildCore.butTextCancelNB.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 17:
				this.buildCore.butShowNB.sprite = this.spritePackage.butGreenSmall;
				this.buildCore.butTextShowNB.color = new Color(1f, 0.89f, 0.58f, 1f);
				// Shows a helper arrow over the building this one needs (IDneedBuild). The window
				// is closed with false, and the arrow lasts until the next release hides it.
				this.arrowHelperBuild.ShowHelperArrow(this.buildUpgradeProduction.IDneedBuild);
				this.buildUpgradeProduction.CloseWindow(false);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 18:
				this.buildCore.butCancelI.sprite = this.spritePackage.butRedBig;
				this.buildCore.butTextCancelI.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 19:
				this.productionCore.butCancelPA.sprite = this.spritePackage.butRedBig;
				this.productionCore.butTextCancelPA.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			// Collect from the continuous producers, the campfire and the fountain. Each one is
			// restarted at once: Reset(true), then startProduction true.
			case 20:
				this.productionCore.butCompleteCA.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextCompleteCA.color = new Color(1f, 0.89f, 0.58f, 1f);
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.koster:
					// The collection effect's anchor field is also set to the campfire's UI point
					// before the call.
					this.complResUpgr.anchor = this.systemBuild.build_koster.pointForUI.transform;
					this.complResUpgr.CreateCollectionResKoster(this.systemBuild.build_koster.pointForUI.transform, (byte)this.systemBuild.build_koster.resourse1, (byte)this.systemBuild.build_koster.resourse2, (byte)this.systemBuild.build_koster.resourse3, this.systemBuild.build_koster.resGet1, this.systemBuild.build_koster.resGet2, this.systemBuild.build_koster.resGet3, this.systemBuild.build_koster.expMaterialGet[(int)(DATA.build_koster - 1)]);
					// The loop with a switch on i is the same as handling the three campfire slots
					// in turn. Each slot names one of seven resource kinds; a kind not listed adds
					// nothing.
					for (int i = 0; i < 3; i++)
					{
						switch (i)
						{
						case 0:
							switch (this.systemBuild.build_koster.resourse1)
							{
							case Build_koster.VariousResourse.Log:
								DATA.resLog += this.systemBuild.build_koster.resGet1;
								break;
							case Build_koster.VariousResourse.Lumber:
								DATA.resLumber += this.systemBuild.build_koster.resGet1;
								break;
							case Build_koster.VariousResourse.Stone:
								DATA.resStone += this.systemBuild.build_koster.resGet1;
								break;
							case Build_koster.VariousResourse.Block:
								DATA.resBlock += this.systemBuild.build_koster.resGet1;
								break;
							case Build_koster.VariousResourse.Coal:
								DATA.resCoal += this.systemBuild.build_koster.resGet1;
								break;
							case Build_koster.VariousResourse.MetalOre:
								DATA.resMetalOre += this.systemBuild.build_koster.resGet1;
								break;
							case Build_koster.VariousResourse.GoldOre:
								DATA.resGoldOre += this.systemBuild.build_koster.resGet1;
								break;
							}
							break;
						case 1:
							switch (this.systemBuild.build_koster.resourse2)
							{
							case Build_koster.VariousResourse.Log:
								DATA.resLog += this.systemBuild.build_koster.resGet2;
								break;
							case Build_koster.VariousResourse.Lumber:
								DATA.resLumber += this.systemBuild.build_koster.resGet2;
								break;
							case Build_koster.VariousResourse.Stone:
								DATA.resStone += this.systemBuild.build_koster.resGet2;
								break;
							case Build_koster.VariousResourse.Block:
								DATA.resBlock += this.systemBuild.build_koster.resGet2;
								break;
							case Build_koster.VariousResourse.Coal:
								DATA.resCoal += this.systemBuild.build_koster.resGet2;
								break;
							case Build_koster.VariousResourse.MetalOre:
								DATA.resMetalOre += this.systemBuild.build_koster.resGet2;
								break;
							case Build_koster.VariousResourse.GoldOre:
								DATA.resGoldOre += this.systemBuild.build_koster.resGet2;
								break;
							}
							break;
						case 2:
							switch (this.systemBuild.build_koster.resourse3)
							{
							case Build_koster.VariousResourse.Log:
								DATA.resLog += this.systemBuild.build_koster.resGet3;
								break;
							case Build_koster.VariousResourse.Lumber:
								DATA.resLumber += this.systemBuild.build_koster.resGet3;
								break;
							case Build_koster.VariousResourse.Stone:
								DATA.resStone += this.systemBuild.build_koster.resGet3;
								break;
							case Build_koster.VariousResourse.Block:
								DATA.resBlock += this.systemBuild.build_koster.resGet3;
								break;
							case Build_koster.VariousResourse.Coal:
								DATA.resCoal += this.systemBuild.build_koster.resGet3;
								break;
							case Build_koster.VariousResourse.MetalOre:
								DATA.resMetalOre += this.systemBuild.build_koster.resGet3;
								break;
							case Build_koster.VariousResourse.GoldOre:
								DATA.resGoldOre += this.systemBuild.build_koster.resGet3;
								break;
							}
							break;
						}
					}
					Build_koster.Reset(true);
					Build_koster.startProduction = true;
					// Statistics count the sum of the three slots. Example: 4 + 6 + 2 records 12
					// collected.
					StatisticGame.AddSobRes(this.systemBuild.build_koster.resGet1 + this.systemBuild.build_koster.resGet2 + this.systemBuild.build_koster.resGet3);
					break;
				// The fountain yields coins, resource number 8, from its resGet.
				case BuildUpgradeProduction.BuildChoose.fontan:
					this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_fontan.pointForUI.transform, 8, this.systemBuild.build_fontan.resGet, this.systemBuild.build_fontan.expMaterialGet[(int)(DATA.build_fontan - 1)]);
					DATA.resCoins += this.systemBuild.build_fontan.resGet;
					Build_fontan.Reset(true);
					Build_fontan.startProduction = true;
					StatisticGame.AddSobRes(this.systemBuild.build_fontan.resGet);
					break;
				}
				// One save and refresh after either continuous producer.
				DATA.SaveResources();
				this.optionsUpPlane.UpdateResourse();
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				CompleteResourceUpgrade.showIcon = true;
				break;
			// Repair a burned building with resources. The burn flag of the building is set to 1
			// and FireBuildingSave is called after each repair start.
			case 21:
				this.repearCore.butRepearR.sprite = this.spritePackage.butGreenSmall;
				this.repearCore.butTextRepearR.color = new Color(1f, 0.89f, 0.58f, 1f);
				if (this.repearCore.accessBuild)
				{
					this.repearCore.SubstractResourse();
					this.optionsUpPlane.UpdateResourse();
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						Build_kirpZavod.startUpgrading = true;
						this.systemBuild.build_kamenolomnya.constructionDust.emit = true;
						DragonSystem.build_burn_kirpZavod = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					// For production buildings the upgrade flag is set only if no production is
					// running or finished. If production has finished, productionEat is set
					// instead; if it is running, only the dust and burn steps follow.
					case BuildUpgradeProduction.BuildChoose.ribak:
						if (Build_ribak.startProduction || Build_ribak.compliteProduction)
						{
							if (Build_ribak.compliteProduction)
							{
								this.systemBuild.build_ribak.productionEat = true;
							}
						}
						else
						{
							Build_ribak.startUpgrading = true;
						}
						this.systemBuild.build_ribak.constructionDust.emit = true;
						DragonSystem.build_burn_ribak = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.kladoiskatel:
						Build_kladoiskatel.startUpgrading = true;
						this.systemBuild.build_kladoiskatel.constructionDust.emit = true;
						DragonSystem.build_burn_kladoiskatel = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.geolog:
						Build_geolog.startUpgrading = true;
						this.systemBuild.build_geolog.constructionDust.emit = true;
						DragonSystem.build_burn_geolog = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.lodka:
						Build_lodka.startUpgrading = true;
						this.systemBuild.build_lodka.constructionDust.emit = true;
						DragonSystem.build_burn_lodka = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						if (Build_remeslenaya.startProduction || Build_remeslenaya.compliteProduction)
						{
							if (Build_remeslenaya.compliteProduction)
							{
								this.systemBuild.build_remeslenaya.productionEat = true;
							}
						}
						else
						{
							Build_remeslenaya.startUpgrading = true;
						}
						this.systemBuild.build_remeslenaya.constructionDust.emit = true;
						DragonSystem.build_burn_remeslennaya = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						if (Build_liteiniy.startProduction || Build_liteiniy.compliteProduction)
						{
							if (Build_liteiniy.compliteProduction)
							{
								this.systemBuild.build_liteiniy.productionEat = true;
							}
						}
						else
						{
							Build_liteiniy.startUpgrading = true;
						}
						this.systemBuild.build_liteiniy.constructionDust.emit = true;
						DragonSystem.build_burn_liteiniy = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.kazino:
						Build_kazino.startUpgrading = true;
						this.systemBuild.build_kazino.constructionDust.emit = true;
						DragonSystem.build_burn_kazino = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.observatory:
						Build_observatory.startUpgrading = true;
						this.systemBuild.build_observatory.constructionDust.emit = true;
						DragonSystem.build_burn_observatory = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.rinok:
						Build_rinok.startUpgrading = true;
						this.systemBuild.build_rinok.constructionDust1.emit = true;
						this.systemBuild.build_rinok.constructionDust2.emit = true;
						DragonSystem.build_burn_rinok = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						if (Build_melnica.startProduction || Build_melnica.compliteProduction)
						{
							if (Build_melnica.compliteProduction)
							{
								this.systemBuild.build_melnica.productionEat = true;
							}
						}
						else
						{
							Build_melnica.startUpgrading = true;
						}
						this.systemBuild.build_melnica.constructionDust.emit = true;
						DragonSystem.build_burn_melnica = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						if (Build_pekarnya.startProduction || Build_pekarnya.compliteProduction)
						{
							if (Build_pekarnya.compliteProduction)
							{
								this.systemBuild.build_pekarnya.productionEat = true;
							}
						}
						else
						{
							Build_pekarnya.startUpgrading = true;
						}
						this.systemBuild.build_pekarnya.constructionDust.emit = true;
						DragonSystem.build_burn_pekarnya = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						if (Build_ferma.startProduction || Build_ferma.compliteProduction)
						{
							if (Build_ferma.compliteProduction)
							{
								this.systemBuild.build_ferma.productionEat = true;
							}
						}
						else
						{
							Build_ferma.startUpgrading = true;
						}
						this.systemBuild.build_ferma.constructionDust.emit = true;
						DragonSystem.build_burn_ferma = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						if (Build_uvelirnaya.startProduction || Build_uvelirnaya.compliteProduction)
						{
							if (Build_uvelirnaya.compliteProduction)
							{
								this.systemBuild.build_uvelirnaya.productionEat = true;
							}
						}
						else
						{
							Build_uvelirnaya.startUpgrading = true;
						}
						this.systemBuild.build_uvelirnaya.constructionDust.emit = true;
						DragonSystem.build_burn_uvelirnaya = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						if (Build_monetniyDvor.startProduction || Build_monetniyDvor.compliteProduction)
						{
							if (Build_monetniyDvor.compliteProduction)
							{
								this.systemBuild.build_monetniyDvor.productionEat = true;
							}
						}
						else
						{
							Build_monetniyDvor.startUpgrading = true;
						}
						this.systemBuild.build_monetniyDvor.constructionDust.emit = true;
						DragonSystem.build_burn_monetniyDvor = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					}
					PanelNow = Control.Window.GameMode;
					this.buildUpgradeProduction.CloseWindow(true);
				}
				else
				{
					this.buildUpgradeProduction.CloseWindow(false);
					this.buildUpgradeProduction.ShowBuildRepearNoRes();
					this.buildUpgradeProduction.UpdateInfoWindowBuildRepearNoRes();
				}
				break;
			// Cases 22, 24 and 25 close repair windows without reporting to the quest helper.
			case 22:
				this.repearCore.butCancelR.sprite = this.spritePackage.butRedSmall;
				this.repearCore.butTextCancelR.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				break;
			// Repair paid with coins. The per-building steps repeat the resource-paid repair; on
			// too few coins the coin shop opens instead.
			case 23:
				this.repearCore.butBuyNR.sprite = this.spritePackage.butGreenBig;
				this.repearCore.butTextBuyNR.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.repearCore.coinPicNR.color = new Color(1f, 1f, 1f, 1f);
				if ((int)DATA.resCoins >= this.repearCore.resourseCompouseNoRes.costCoins)
				{
					this.repearCore.SubstractResourseForGold();
					this.optionsUpPlane.UpdateResourse();
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						Build_kirpZavod.startUpgrading = true;
						this.systemBuild.build_kamenolomnya.constructionDust.emit = true;
						DragonSystem.build_burn_kirpZavod = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.ribak:
						if (Build_ribak.startProduction || Build_ribak.compliteProduction)
						{
							if (Build_ribak.compliteProduction)
							{
								this.systemBuild.build_ribak.productionEat = true;
							}
						}
						else
						{
							Build_ribak.startUpgrading = true;
						}
						this.systemBuild.build_ribak.constructionDust.emit = true;
						DragonSystem.build_burn_ribak = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.kladoiskatel:
						Build_kladoiskatel.startUpgrading = true;
						this.systemBuild.build_kladoiskatel.constructionDust.emit = true;
						DragonSystem.build_burn_kladoiskatel = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.geolog:
						Build_geolog.startUpgrading = true;
						this.systemBuild.build_geolog.constructionDust.emit = true;
						DragonSystem.build_burn_geolog = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.lodka:
						Build_lodka.startUpgrading = true;
						this.systemBuild.build_lodka.constructionDust.emit = true;
						DragonSystem.build_burn_lodka = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.remeslennaya:
						if (Build_remeslenaya.startProduction || Build_remeslenaya.compliteProduction)
						{
							if (Build_remeslenaya.compliteProduction)
							{
								this.systemBuild.build_remeslenaya.productionEat = true;
							}
						}
						else
						{
							Build_remeslenaya.startUpgrading = true;
						}
						this.systemBuild.build_remeslenaya.constructionDust.emit = true;
						DragonSystem.build_burn_remeslennaya = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.liteiniy:
						if (Build_liteiniy.startProduction || Build_liteiniy.compliteProduction)
						{
							if (Build_liteiniy.compliteProduction)
							{
								this.systemBuild.build_liteiniy.productionEat = true;
							}
						}
						else
						{
							Build_liteiniy.startUpgrading = true;
						}
						this.systemBuild.build_liteiniy.constructionDust.emit = true;
						DragonSystem.build_burn_liteiniy = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.kazino:
						Build_kazino.startUpgrading = true;
						this.systemBuild.build_kazino.constructionDust.emit = true;
						DragonSystem.build_burn_kazino = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.observatory:
						Build_observatory.startUpgrading = true;
						this.systemBuild.build_observatory.constructionDust.emit = true;
						DragonSystem.build_burn_observatory = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.rinok:
						Build_rinok.startUpgrading = true;
						this.systemBuild.build_rinok.constructionDust1.emit = true;
						this.systemBuild.build_rinok.constructionDust2.emit = true;
						DragonSystem.build_burn_rinok = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.melnica:
						if (Build_melnica.startProduction || Build_melnica.compliteProduction)
						{
							if (Build_melnica.compliteProduction)
							{
								this.systemBuild.build_melnica.productionEat = true;
							}
						}
						else
						{
							Build_melnica.startUpgrading = true;
						}
						this.systemBuild.build_melnica.constructionDust.emit = true;
						DragonSystem.build_burn_melnica = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.pekarnya:
						if (Build_pekarnya.startProduction || Build_pekarnya.compliteProduction)
						{
							if (Build_pekarnya.compliteProduction)
							{
								this.systemBuild.build_pekarnya.productionEat = true;
							}
						}
						else
						{
							Build_pekarnya.startUpgrading = true;
						}
						this.systemBuild.build_pekarnya.constructionDust.emit = true;
						DragonSystem.build_burn_pekarnya = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.ferma:
						if (Build_ferma.startProduction || Build_ferma.compliteProduction)
						{
							if (Build_ferma.compliteProduction)
							{
								this.systemBuild.build_ferma.productionEat = true;
							}
						}
						else
						{
							Build_ferma.startUpgrading = true;
						}
						this.systemBuild.build_ferma.constructionDust.emit = true;
						DragonSystem.build_burn_ferma = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.uvelirnaya:
						if (Build_uvelirnaya.startProduction || Build_uvelirnaya.compliteProduction)
						{
							if (Build_uvelirnaya.compliteProduction)
							{
								this.systemBuild.build_uvelirnaya.productionEat = true;
							}
						}
						else
						{
							Build_uvelirnaya.startUpgrading = true;
						}
						this.systemBuild.build_uvelirnaya.constructionDust.emit = true;
						DragonSystem.build_burn_uvelirnaya = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					case BuildUpgradeProduction.BuildChoose.monetniyDvor:
						if (Build_monetniyDvor.startProduction || Build_monetniyDvor.compliteProduction)
						{
							if (Build_monetniyDvor.compliteProduction)
							{
								this.systemBuild.build_monetniyDvor.productionEat = true;
							}
						}
						else
						{
							Build_monetniyDvor.startUpgrading = true;
						}
						this.systemBuild.build_monetniyDvor.constructionDust.emit = true;
						DragonSystem.build_burn_monetniyDvor = 1;
						this.systemBuild.dragonSystem.FireBuildingSave();
						break;
					}
					PanelNow = Control.Window.GameMode;
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
				}
				this.buildUpgradeProduction.CloseWindow(true);
				break;
			case 24:
				this.repearCore.butBuyExitNR.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				break;
			case 25:
				this.repearCore.butCancelP.sprite = this.spritePackage.butRedBig;
				this.repearCore.butTextCancelP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildUpgradeProduction.CloseWindow(true);
				PanelNow = Control.Window.GameMode;
				break;
			// Info item of the building mini menu. Buildings with their own panel open it and
			// switch PanelNow: forge, treasure hunter, altar, casino and market. Campfire and
			// fountain show the add-resource production window. The rest of the listed buildings
			// show the info window and keep the current PanelNow.
			case 31:
				this.buildUpgradeProduction.buildMiniMenu.plane2itemInfo.color = new Color(1f, 1f, 1f, 1f);
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.kuznica:
					this.kuznicaProduction.OpenWindowsMenu();
					PanelNow = Control.Window.KuznicaMode;
					break;
				default:
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.kladoiskatel:
						this.kladoiskatelPanel.OpenWindows();
						PanelNow = Control.Window.KladoiskatelMode;
						break;
					default:
						switch (this.buildUpgradeProduction.currentBuild)
						{
						case BuildUpgradeProduction.BuildChoose.geolog:
							this.buildUpgradeProduction.ShowBuildInfo();
							this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
							break;
						default:
							switch (this.buildUpgradeProduction.currentBuild)
							{
							case BuildUpgradeProduction.BuildChoose.lodka:
								this.buildUpgradeProduction.ShowBuildInfo();
								this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
								break;
							default:
								switch (this.buildUpgradeProduction.currentBuild)
								{
								case BuildUpgradeProduction.BuildChoose.koster:
									this.buildUpgradeProduction.ShowProdProcessAddRes();
									this.buildUpgradeProduction.UpdateInfoWindowsProdProcessAddRes();
									break;
								default:
									switch (this.buildUpgradeProduction.currentBuild)
									{
									case BuildUpgradeProduction.BuildChoose.altar:
										this.buildUpgradeProduction.altarProduction.OpenAltar();
										PanelNow = Control.Window.AltarMode;
										break;
									default:
										switch (this.buildUpgradeProduction.currentBuild)
										{
										case BuildUpgradeProduction.BuildChoose.kazino:
											this.kazinoProduction.OpenKazino();
											PanelNow = Control.Window.KazinoMode;
											break;
										default:
											switch (this.buildUpgradeProduction.currentBuild)
											{
											case BuildUpgradeProduction.BuildChoose.observatory:
												this.buildUpgradeProduction.ShowBuildInfo();
												this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
												break;
											default:
												switch (this.buildUpgradeProduction.currentBuild)
												{
												case BuildUpgradeProduction.BuildChoose.most:
													this.buildUpgradeProduction.ShowBuildInfo();
													this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
													break;
												default:
													switch (this.buildUpgradeProduction.currentBuild)
													{
													case BuildUpgradeProduction.BuildChoose.rinok:
														this.marketProduction.OpenMenu();
														PanelNow = Control.Window.MarketMode;
														break;
													default:
														switch (this.buildUpgradeProduction.currentBuild)
														{
														case BuildUpgradeProduction.BuildChoose.kolodec:
															this.buildUpgradeProduction.ShowBuildInfo();
															this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
															break;
														default:
															switch (this.buildUpgradeProduction.currentBuild)
															{
															case BuildUpgradeProduction.BuildChoose.dom1:
																this.buildUpgradeProduction.ShowBuildInfo();
																this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
																break;
															default:
																switch (this.buildUpgradeProduction.currentBuild)
																{
																case BuildUpgradeProduction.BuildChoose.dom2:
																	this.buildUpgradeProduction.ShowBuildInfo();
																	this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
																	break;
																default:
																	switch (this.buildUpgradeProduction.currentBuild)
																	{
																	case BuildUpgradeProduction.BuildChoose.fontan:
																		this.buildUpgradeProduction.ShowProdProcessAddRes();
																		this.buildUpgradeProduction.UpdateInfoWindowsProdProcessAddRes();
																		break;
																	default:
																		switch (this.buildUpgradeProduction.currentBuild)
																		{
																		case BuildUpgradeProduction.BuildChoose.zamok:
																			this.buildUpgradeProduction.ShowBuildInfo();
																			this.buildUpgradeProduction.UpdateInfoWindowsBuildInfo();
																			break;
																		}
																		break;
																	}
																	break;
																}
																break;
															}
															break;
														}
														break;
													}
													break;
												}
												break;
											}
											break;
										}
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				// Writes "Click" to the Unity console on every info click.
				print("Click");
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(54, -1);
				break;
			// Resource item: open the production start window and hide the mini menu.
			case 32:
				this.buildUpgradeProduction.buildMiniMenu.plane2itemRes.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.ShowProdStart();
				this.buildUpgradeProduction.UpdateInfoWindowProdStart();
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(51, -1);
				break;
			// Upgrade item: ShortUpgradeBuild gets the upgrade label at index 0 to 24, in the
			// order of the cases below, plus the building's accessUpgrade and IDNeedBuild.
			case 33:
				this.buildUpgradeProduction.buildMiniMenu.plane2itemUpgrade.color = new Color(1f, 1f, 1f, 1f);
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.lesopilka:
					this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[0], this.systemBuild.build_lesopilka.accessUpgrade, this.systemBuild.build_lesopilka.IDNeedBuild);
					break;
				default:
					switch (this.buildUpgradeProduction.currentBuild)
					{
					case BuildUpgradeProduction.BuildChoose.kamenolomnya:
						this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[1], this.systemBuild.build_kamenolomnya.accessUpgrade, this.systemBuild.build_kamenolomnya.IDNeedBuild);
						break;
					default:
						switch (this.buildUpgradeProduction.currentBuild)
						{
						case BuildUpgradeProduction.BuildChoose.kuznica:
							this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[2], this.systemBuild.build_Kuznica.accessUpgrade, this.systemBuild.build_Kuznica.IDNeedBuild);
							break;
						default:
							switch (this.buildUpgradeProduction.currentBuild)
							{
							case BuildUpgradeProduction.BuildChoose.ribak:
								this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[3], this.systemBuild.build_ribak.accessUpgrade, this.systemBuild.build_ribak.IDNeedBuild);
								break;
							default:
								switch (this.buildUpgradeProduction.currentBuild)
								{
								case BuildUpgradeProduction.BuildChoose.kladoiskatel:
									this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[4], this.systemBuild.build_kladoiskatel.accessUpgrade, this.systemBuild.build_kladoiskatel.IDNeedBuild);
									break;
								default:
									switch (this.buildUpgradeProduction.currentBuild)
									{
									case BuildUpgradeProduction.BuildChoose.geolog:
										this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[5], this.systemBuild.build_geolog.accessUpgrade, this.systemBuild.build_geolog.IDNeedBuild);
										break;
									default:
										switch (this.buildUpgradeProduction.currentBuild)
										{
										case BuildUpgradeProduction.BuildChoose.lodka:
											this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[6], this.systemBuild.build_lodka.accessUpgrade, this.systemBuild.build_lodka.IDNeedBuild);
											break;
										default:
											switch (this.buildUpgradeProduction.currentBuild)
											{
											case BuildUpgradeProduction.BuildChoose.remeslennaya:
												this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[7], this.systemBuild.build_remeslenaya.accessUpgrade, this.systemBuild.build_remeslenaya.IDNeedBuild);
												break;
											default:
												switch (this.buildUpgradeProduction.currentBuild)
												{
												case BuildUpgradeProduction.BuildChoose.liteiniy:
													this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[8], this.systemBuild.build_liteiniy.accessUpgrade, this.systemBuild.build_liteiniy.IDNeedBuild);
													break;
												default:
													switch (this.buildUpgradeProduction.currentBuild)
													{
													case BuildUpgradeProduction.BuildChoose.koster:
														this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[9], this.systemBuild.build_koster.accessUpgrade, this.systemBuild.build_koster.IDNeedBuild);
														break;
													default:
														switch (this.buildUpgradeProduction.currentBuild)
														{
														case BuildUpgradeProduction.BuildChoose.altar:
															this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[10], this.systemBuild.build_altar.accessUpgrade, this.systemBuild.build_altar.IDNeedBuild);
															break;
														default:
															switch (this.buildUpgradeProduction.currentBuild)
															{
															case BuildUpgradeProduction.BuildChoose.kazino:
																this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[11], this.systemBuild.build_kazino.accessUpgrade, this.systemBuild.build_kazino.IDNeedBuild);
																break;
															default:
																switch (this.buildUpgradeProduction.currentBuild)
																{
																case BuildUpgradeProduction.BuildChoose.observatory:
																	this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[12], this.systemBuild.build_observatory.accessUpgrade, this.systemBuild.build_observatory.IDNeedBuild);
																	break;
																default:
																	switch (this.buildUpgradeProduction.currentBuild)
																	{
																	case BuildUpgradeProduction.BuildChoose.most:
																		this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[13], this.systemBuild.build_most.accessUpgrade, this.systemBuild.build_most.IDNeedBuild);
																		break;
																	default:
																		switch (this.buildUpgradeProduction.currentBuild)
																		{
																		case BuildUpgradeProduction.BuildChoose.rinok:
																			this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[14], this.systemBuild.build_rinok.accessUpgrade, this.systemBuild.build_rinok.IDNeedBuild);
																			break;
																		default:
																			switch (this.buildUpgradeProduction.currentBuild)
																			{
																			case BuildUpgradeProduction.BuildChoose.kolodec:
																				this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[15], this.systemBuild.build_kolodec.accessUpgrade, this.systemBuild.build_kolodec.IDNeedBuild);
																				break;
																			default:
																				switch (this.buildUpgradeProduction.currentBuild)
																				{
																				case BuildUpgradeProduction.BuildChoose.dom1:
																					this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[16], this.systemBuild.build_house1.accessUpgrade, this.systemBuild.build_house1.IDNeedBuild);
																					break;
																				default:
																					switch (this.buildUpgradeProduction.currentBuild)
																					{
																					case BuildUpgradeProduction.BuildChoose.dom2:
																						this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[17], this.systemBuild.build_house2.accessUpgrade, this.systemBuild.build_house2.IDNeedBuild);
																						break;
																					default:
																						switch (this.buildUpgradeProduction.currentBuild)
																						{
																						case BuildUpgradeProduction.BuildChoose.melnica:
																							this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[18], this.systemBuild.build_melnica.accessUpgrade, this.systemBuild.build_melnica.IDNeedBuild);
																							break;
																						default:
																							switch (this.buildUpgradeProduction.currentBuild)
																							{
																							case BuildUpgradeProduction.BuildChoose.pekarnya:
																								this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[19], this.systemBuild.build_pekarnya.accessUpgrade, this.systemBuild.build_pekarnya.IDNeedBuild);
																								break;
																							default:
																								switch (this.buildUpgradeProduction.currentBuild)
																								{
																								case BuildUpgradeProduction.BuildChoose.ferma:
																									this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[20], this.systemBuild.build_ferma.accessUpgrade, this.systemBuild.build_ferma.IDNeedBuild);
																									break;
																								default:
																									switch (this.buildUpgradeProduction.currentBuild)
																									{
																									case BuildUpgradeProduction.BuildChoose.uvelirnaya:
																										this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[21], this.systemBuild.build_uvelirnaya.accessUpgrade, this.systemBuild.build_uvelirnaya.IDNeedBuild);
																										break;
																									default:
																										switch (this.buildUpgradeProduction.currentBuild)
																										{
																										case BuildUpgradeProduction.BuildChoose.monetniyDvor:
																											this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[22], this.systemBuild.build_monetniyDvor.accessUpgrade, this.systemBuild.build_monetniyDvor.IDNeedBuild);
																											break;
																										default:
																											switch (this.buildUpgradeProduction.currentBuild)
																											{
																											case BuildUpgradeProduction.BuildChoose.fontan:
																												this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[23], this.systemBuild.build_fontan.accessUpgrade, this.systemBuild.build_fontan.IDNeedBuild);
																												break;
																											default:
																												switch (this.buildUpgradeProduction.currentBuild)
																												{
																												case BuildUpgradeProduction.BuildChoose.zamok:
																													this.ShortUpgradeBuild(this.fontBuild.forUpgradeBuildTXT[24], this.systemBuild.build_zamok.accessUpgrade, this.systemBuild.build_zamok.IDNeedBuild);
																													break;
																												}
																												break;
																											}
																											break;
																										}
																										break;
																									}
																									break;
																								}
																								break;
																							}
																							break;
																						}
																						break;
																					}
																					break;
																				}
																				break;
																			}
																			break;
																		}
																		break;
																	}
																	break;
																}
																break;
															}
															break;
														}
														break;
													}
													break;
												}
												break;
											}
											break;
										}
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(52, -1);
				break;
			// The second info item only restores its colour.
			case 34:
				this.buildUpgradeProduction.buildMiniMenu.plane3itemInfo.color = new Color(1f, 1f, 1f, 1f);
				break;
			// First resource item. For the foundry it sets firstRes true (metal ore) before the
			// production window opens; for other buildings it only opens that window.
			case 35:
				this.buildUpgradeProduction.buildMiniMenu.plane3itemRes1.color = new Color(1f, 1f, 1f, 1f);
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.liteiniy:
					Build_liteiniy.firstRes = true;
					break;
				}
				this.buildUpgradeProduction.ShowProdStart();
				this.buildUpgradeProduction.UpdateInfoWindowProdStart();
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(51, -1);
				break;
			// Second resource item; for the foundry it sets firstRes false (gold ore).
			case 36:
				this.buildUpgradeProduction.buildMiniMenu.plane3itemRes2.color = new Color(1f, 1f, 1f, 1f);
				switch (this.buildUpgradeProduction.currentBuild)
				{
				case BuildUpgradeProduction.BuildChoose.liteiniy:
					Build_liteiniy.firstRes = false;
					break;
				}
				this.buildUpgradeProduction.ShowProdStart();
				this.buildUpgradeProduction.UpdateInfoWindowProdStart();
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(51, -1);
				break;
			// Upgrade item of the three-item menu: the window is closed with false, then the
			// upgrade start window is shown and filled.
			case 37:
				this.buildUpgradeProduction.buildMiniMenu.plane3itemUpgrade.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.CloseWindow(false);
				this.buildUpgradeProduction.ShowBuildUpgrade();
				this.buildUpgradeProduction.UpdateInfoWindowBuildStart();
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(52, -1);
				break;
			// Repair item: the window is closed with false, then the repair start window is shown
			// and filled.
			case 38:
				this.buildUpgradeProduction.buildMiniMenu.plane1itemRepear.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.CloseWindow(false);
				this.buildUpgradeProduction.ShowBuildRepearStart();
				this.buildUpgradeProduction.UpdateInfoWindowBuildRepearStart();
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.questionsMenu.ComparisonHelper(55, -1);
				break;
			// Closing the mini menu also forgets the current building.
			case 39:
				this.buildUpgradeProduction.HideBuildMiniMenu();
				this.buildUpgradeProduction.ResetCurrentBuild();
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(53, -1);
				break;
			}
			// Altar actions, read from IDbutAltar and cleared at the end.
			switch (this.IDbutAltar)
			{
			case 1:
				this.altarProduction.butStartM.sprite = this.spritePackage.butGreenBig;
				this.altarProduction.butTextStartM.color = new Color(1f, 0.89f, 0.58f, 1f);
				if (this.altarProduction.accessDonat)
				{
					// The shield time comes from shieldTimeMax at level minus one. Example: altar
					// level 3 reads index 2. Setting resetParameterNoIntegrity signals the dragon
					// system.
					Build_altar.shieldActive = true;
					Build_altar.timeShield = this.altarProduction.build_altar.shieldTimeMax[(int)(DATA.build_altar - 1)];
					this.systemBuild.build_altar.flashEffect.emit = true;
					this.systemBuild.build_altar.infoNoShield.SetActive(false);
					DragonSystem.resetParameterNoIntegrity = true;
					this.altarProduction.SubstractResourse();
					this.optionsUpPlane.UpdateResourse();
					PanelNow = Control.Window.GameMode;
					this.altarProduction.CloseWindows();
					this.questionsMenu.AddProgressQuest(100, 1);
					this.questionsMenu.ComparisonHelper(75, -1);
				}
				else
				{
					// Without the donation resources the altar swaps to its no-resources menu and
					// stays in AltarMode.
					this.altarProduction.CloseWindows();
					this.altarProduction.OpenWindowsMenuNoRes();
				}
				break;
			case 2:
				this.altarProduction.butCancelM.sprite = this.spritePackage.butRedBig;
				this.altarProduction.butTextCancelM.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.altarProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 3:
				this.altarProduction.butExitMNR.color = new Color(1f, 1f, 1f, 1f);
				this.altarProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			// Coin-paid shield. It repeats the shield steps without reporting to the quest helper,
			// and the altar windows close either way.
			case 4:
				this.altarProduction.butStartMNR.sprite = this.spritePackage.butGreenBig;
				this.altarProduction.coinPic.color = new Color(1f, 1f, 1f, 1f);
				this.altarProduction.butTextStartMNR.color = new Color(1f, 0.89f, 0.58f, 1f);
				if ((int)DATA.resCoins >= this.altarProduction.resourseDonationNoRes.costCoins)
				{
					Build_altar.shieldActive = true;
					Build_altar.timeShield = this.altarProduction.build_altar.shieldTimeMax[(int)(DATA.build_altar - 1)];
					this.systemBuild.build_altar.flashEffect.emit = true;
					this.systemBuild.build_altar.infoNoShield.SetActive(false);
					DragonSystem.resetParameterNoIntegrity = true;
					this.altarProduction.SubstractResourseForGold();
					this.optionsUpPlane.UpdateResourse();
					PanelNow = Control.Window.GameMode;
					this.questionsMenu.AddProgressQuest(100, 1);
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
				}
				this.altarProduction.CloseWindows();
				break;
			case 5:
				this.altarProduction.butCancelS.sprite = this.spritePackage.butRedBig;
				this.altarProduction.butTextCancelS.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.altarProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(75, -1);
				break;
			}
			// Casino actions.
			switch (this.IDbutKazino)
			{
			case 1:
				this.kazinoProduction.exitButtonM.color = new Color(1f, 1f, 1f, 1f);
				this.kazinoProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				CompleteResourceUpgrade.showIcon = true;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 2:
				this.kazinoProduction.butLeftGame.color = new Color(1f, 1f, 1f, 1f);
				this.kazinoProduction.PressLeftArrow();
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 3:
				this.kazinoProduction.butRightGame.color = new Color(1f, 1f, 1f, 1f);
				this.kazinoProduction.PressRightArrow();
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 4:
				this.kazinoProduction.butGamePlayM.sprite = this.spritePackage.butGreenBig;
				this.kazinoProduction.butTextGamePlayM.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kazinoProduction.CloseWindows();
				// Only the chest game opens a window; choosing Roulette closes the menu and does
				// nothing else.
				switch (this.kazinoProduction.currentGame)
				{
				case Kazino.GameCategory.Sunduchki:
					this.kazinoProduction.OpenKazinoGameSunduchki();
					this.questionsMenu.ComparisonHelper(70, -1);
					break;
				case Kazino.GameCategory.Roulette:
					break;
				}
				break;
			// Chest game reward. The resource number chosen by the game decides both the effect
			// and the field that receives costCollectRes.
			case 6:
			{
				this.kazinoProduction.menuGameSunduchki.butStartGameSunduchki.sprite = this.spritePackage.butGreenBig;
				this.kazinoProduction.menuGameSunduchki.butTextStartGameSunduchki.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_kazino.pointForUI.transform, this.kazinoProduction.menuGameSunduchki.IDcollectRes, this.kazinoProduction.menuGameSunduchki.costCollectRes, this.systemBuild.build_kazino.expMaterialGet[(int)(DATA.build_kazino - 1)]);
				// Starts the casino cooldown from gameTimeMax at level minus one and sets
				// accessNoGame true.
				Build_kazino.timeGame = this.systemBuild.build_kazino.gameTimeMax[(int)(DATA.build_kazino - 1)];
				Build_kazino.accessNoGame = true;
				this.kazinoProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				// Numbers 1 to 17 each map to one DATA field; any other number adds nothing, but
				// the statistics and the quest progress below still count the play.
				switch (this.kazinoProduction.menuGameSunduchki.IDcollectRes)
				{
				case 1:
					DATA.resBlock += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 2:
					DATA.resLumber += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 3:
					DATA.resMetal += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 4:
					DATA.resGold += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 5:
					DATA.resClayware += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 6:
					DATA.resRing += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 7:
					DATA.resFlour += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 8:
					DATA.resCoins += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 9:
					DATA.resFood += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 10:
					DATA.resLog += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 11:
					DATA.resStone += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 12:
					DATA.resCoal += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 13:
					DATA.resMetalOre += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 14:
					DATA.resGoldOre += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 15:
					DATA.resClay += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 16:
					DATA.resGrain += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				case 17:
					DATA.resDiamond += this.kazinoProduction.menuGameSunduchki.costCollectRes;
					break;
				}
				StatisticGame.AddSobRes(this.kazinoProduction.menuGameSunduchki.costCollectRes);
				StatisticGame.AddPlayCasino();
				DATA.SaveResources();
				this.optionsUpPlane.UpdateResourse();
				this.questionsMenu.AddProgressQuest(19, 1);
				CompleteResourceUpgrade.showIcon = true;
				break;
			}
			case 7:
				this.kazinoProduction.exitButtonMN.color = new Color(1f, 1f, 1f, 1f);
				this.kazinoProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				break;
			// Paying 175 coins (exactly 175 is enough) clears the cooldown and reopens the casino.
			case 8:
				this.kazinoProduction.butCoinsPlay.sprite = this.spritePackage.butGreenSmall;
				this.kazinoProduction.butTextCoinsPlay.color = new Color(1f, 1f, 1f, 1f);
				this.kazinoProduction.coinPic.color = new Color(1f, 1f, 1f, 1f);
				if ((int)DATA.resCoins >= 175)
				{
					Build_kazino.timeGame = 0f;
					Build_kazino.accessNoGame = false;
					this.kazinoProduction.CloseWindows();
					this.kazinoProduction.OpenKazino();
					DATA.resCoins -= 175;
					DATA.SaveResources();
					this.optionsUpPlane.UpdateResourse();
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
					this.kazinoProduction.CloseWindows();
				}
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			// Rewarded ad with id 2. PanelNow becomes None while the ad plays; other ids are used
			// for the daily chest (1), the treasure hunter (3) and free coins (7).
			case 9:
				this.kazinoProduction.butMoviePlay.sprite = this.spritePackage.butGreenSmall;
				this.kazinoProduction.moviePic.color = new Color(1f, 1f, 1f, 1f);
				this.adsController.ShowVideoRewardedAds(2);
				PanelNow = Control.Window.None;
				break;
			}
			// Coin shop. Cases 1 to 4 pass the pack number 1 to 4 to purchaser.BuyConsumable.
			switch (this.IDAddCoins)
			{
			case 1:
				this.optionsUpPlane.addCoinPanel.buttonC1.sprite = this.spritePackage.butGreenSmall;
				this.optionsUpPlane.addCoinPanel.butText1.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.purchaser.BuyConsumable(1);
				break;
			case 2:
				this.optionsUpPlane.addCoinPanel.buttonC2.sprite = this.spritePackage.butGreenSmall;
				this.optionsUpPlane.addCoinPanel.butText2.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.purchaser.BuyConsumable(2);
				break;
			case 3:
				this.optionsUpPlane.addCoinPanel.buttonC3.sprite = this.spritePackage.butGreenSmall;
				this.optionsUpPlane.addCoinPanel.butText3.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.purchaser.BuyConsumable(3);
				break;
			case 4:
				this.optionsUpPlane.addCoinPanel.buttonC4.sprite = this.spritePackage.butGreenSmall;
				this.optionsUpPlane.addCoinPanel.butText4.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.purchaser.BuyConsumable(4);
				break;
			case 5:
				this.optionsUpPlane.addCoinPanel.textButFC.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.optionsUpPlane.addCoinPanel.butYesFC.sprite = this.spritePackage.butGreenSmall;
				this.optionsUpPlane.addCoinPanel.iconMovie.color = new Color(1f, 1f, 1f, 1f);
				// The ad's finish (ID 7) opens the get-coin window; PanelNow stays CoinAddMode.
				if (this.adsController.AdsRewardedIsReady())
				{
					this.adsController.ShowVideoRewardedAds(7);
				}
				else
				{
					this.optionsUpPlane.addCoinPanel.OpenWindowFail();
				}
				break;
			// Closing the free-coin window plays the choice sound on release, unlike most other
			// releases.
			case 6:
				this.optionsUpPlane.addCoinPanel.butExitFC.color = new Color(1f, 1f, 1f, 1f);
				SoundSystem_Map.mainChoiceSource.Play();
				this.optionsUpPlane.addCoinPanel.CloseWindow();
				PanelNow = Control.Window.GameMode;
				break;
			// Collect the free coins: coinCostFree is added and saved before the window closes.
			case 7:
				this.optionsUpPlane.addCoinPanel.butGet.sprite = this.spritePackage.butGreenSmall;
				this.optionsUpPlane.addCoinPanel.butTextG.color = new Color(1f, 0.89f, 0.58f, 1f);
				DATA.resCoins += this.optionsUpPlane.addCoinPanel.coinCostFree;
				DATA.SaveResources();
				this.optionsUpPlane.UpdateResourse();
				PanelNow = Control.Window.GameMode;
				this.optionsUpPlane.addCoinPanel.CloseWindow();
				break;
			case 8:
				this.optionsUpPlane.addCoinPanel.butCancelF.sprite = this.spritePackage.butRedSmall;
				this.optionsUpPlane.addCoinPanel.butTextF.color = new Color(1f, 0.89f, 0.58f, 1f);
				PanelNow = Control.Window.GameMode;
				this.optionsUpPlane.addCoinPanel.CloseWindow();
				break;
			}
			// Message window: close it, or page left and right.
			switch (this.IDbutMessage)
			{
			case 1:
				this.optionsUpPlane.messageSys.buttonCancel.sprite = this.spritePackage.butGreenBig;
				this.optionsUpPlane.messageSys.cancel.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.optionsUpPlane.messageSys.CloseWindow();
				PanelNow = Control.Window.GameMode;
				break;
			case 2:
				this.optionsUpPlane.messageSys.butLeft.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.messageSys.ClickLeft();
				break;
			case 3:
				this.optionsUpPlane.messageSys.butRight.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.messageSys.ClickRight();
				break;
			}
			// Forge item actions. The four items are the pick (kirka), axe (topor), shovel
			// (lopata) and scythe (kosa).
			switch (this.IDbutProdKuz)
			{
			case 1:
				this.kuznicaProduction.exitButton.color = new Color(1f, 1f, 1f, 1f);
				this.kuznicaProduction.CloseWindows();
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(56, -1);
				break;
			case 2:
				// The four booleans of OpenWarning, OpenUpgrade and OpenWarningInfo are, in order,
				// axe, shovel, pick and scythe; for the pick only the third is true.
				this.kuznicaProduction.itemKirka.butRepear.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemKirka.repear.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWarning(false, false, true, false);
				this.questionsMenu.ComparisonHelper(62, -1);
				break;
			case 3:
			{
				this.kuznicaProduction.itemKirka.butUpgrade.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemKirka.upgrade.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				// CalculateNeedBuild is called before accessUpgrade is read; its text is shown in
				// the warning when the upgrade is blocked.
				string text = this.kuznicaProduction.itemCoreKirka.CalculateNeedBuild();
				if (!this.kuznicaProduction.itemCoreKirka.accessUpgrade)
				{
					this.kuznicaProduction.OpenWarningInfo(false, false, true, false, this.kuznicaProduction.fontMainMap.forMenuBuildingTXT[71], text);
				}
				else
				{
					this.kuznicaProduction.OpenUpgrade(false, false, true, false);
				}
				this.questionsMenu.ComparisonHelper(66, -1);
				break;
			}
			case 4:
				this.kuznicaProduction.itemKirka.butSpeed.sprite = this.spritePackage.butGreenBig;
				this.kuznicaProduction.itemKirka.speed.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.itemKirka.coinPicture.color = new Color(1f, 1f, 1f, 1f);
				// Speeding up a producing item sets its timer to the full workTime; speeding up an
				// upgrading item sets it to updatingTime. If the item is doing neither, nothing is
				// charged. The production branch saves before any refresh, and the refresh after
				// the if runs in every case.
				if (ItemCoreKirka.startProduction)
				{
					if (this.kuznicaProduction.itemCoreKirka.coinSpeedFactor <= DATA.resCoins)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreKirka.coinSpeedFactor;
						ItemCoreKirka.timeNow = (float)this.kuznicaProduction.itemCoreKirka.workTime[(int)(DATA.itemKirka - 1)];
						DATA.SaveResources();
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				else if (ItemCoreKirka.startUpgrading)
				{
					if (DATA.resCoins >= this.kuznicaProduction.itemCoreKirka.coinSpeedFactor)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreKirka.coinSpeedFactor;
						DATA.SaveResources();
						this.optionsUpPlane.UpdateResourse();
						ItemCoreKirka.timeNow = (float)this.kuznicaProduction.itemCoreKirka.updatingTime[(int)(DATA.itemKirka - 1)];
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				this.optionsUpPlane.UpdateResourse();
				break;
			case 5:
				this.kuznicaProduction.itemAxe.butRepear.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemAxe.repear.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWarning(true, false, false, false);
				this.questionsMenu.ComparisonHelper(61, -1);
				break;
			case 6:
			{
				this.kuznicaProduction.itemAxe.butUpgrade.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemAxe.upgrade.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				string text2 = this.kuznicaProduction.itemCoreTopor.CalculateNeedBuild();
				if (!this.kuznicaProduction.itemCoreTopor.accessUpgrade)
				{
					this.kuznicaProduction.OpenWarningInfo(true, false, false, false, this.kuznicaProduction.fontMainMap.forMenuBuildingTXT[72], text2);
				}
				else
				{
					this.kuznicaProduction.OpenUpgrade(true, false, false, false);
				}
				this.questionsMenu.ComparisonHelper(65, -1);
				break;
			}
			case 7:
				this.kuznicaProduction.itemAxe.butSpeed.sprite = this.spritePackage.butGreenBig;
				this.kuznicaProduction.itemAxe.speed.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.itemAxe.coinPicture.color = new Color(1f, 1f, 1f, 1f);
				if (ItemCoreTopor.startProduction)
				{
					if (this.kuznicaProduction.itemCoreTopor.coinSpeedFactor <= DATA.resCoins)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreTopor.coinSpeedFactor;
						ItemCoreTopor.timeNow = (float)this.kuznicaProduction.itemCoreTopor.workTime[(int)(DATA.itemTopor - 1)];
						DATA.SaveResources();
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				else if (ItemCoreTopor.startUpgrading)
				{
					if (DATA.resCoins >= this.kuznicaProduction.itemCoreTopor.coinSpeedFactor)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreTopor.coinSpeedFactor;
						DATA.SaveResources();
						this.optionsUpPlane.UpdateResourse();
						ItemCoreTopor.timeNow = (float)this.kuznicaProduction.itemCoreTopor.updatingTime[(int)(DATA.itemTopor - 1)];
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				this.optionsUpPlane.UpdateResourse();
				break;
			case 8:
				this.kuznicaProduction.itemShovel.butRepear.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemShovel.repear.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWarning(false, true, false, false);
				this.questionsMenu.ComparisonHelper(63, -1);
				break;
			case 9:
			{
				this.kuznicaProduction.itemShovel.butUpgrade.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemShovel.upgrade.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				string text3 = this.kuznicaProduction.itemCoreLopata.CalculateNeedBuild();
				if (!this.kuznicaProduction.itemCoreLopata.accessUpgrade)
				{
					this.kuznicaProduction.OpenWarningInfo(false, true, false, false, this.kuznicaProduction.fontMainMap.forMenuBuildingTXT[73], text3);
				}
				else
				{
					this.kuznicaProduction.OpenUpgrade(false, true, false, false);
				}
				this.questionsMenu.ComparisonHelper(67, -1);
				break;
			}
			case 10:
				this.kuznicaProduction.itemShovel.butSpeed.sprite = this.spritePackage.butGreenBig;
				this.kuznicaProduction.itemShovel.speed.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.itemShovel.coinPicture.color = new Color(1f, 1f, 1f, 1f);
				if (ItemCoreLopata.startProduction)
				{
					if (this.kuznicaProduction.itemCoreLopata.coinSpeedFactor <= DATA.resCoins)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreLopata.coinSpeedFactor;
						ItemCoreLopata.timeNow = (float)this.kuznicaProduction.itemCoreLopata.workTime[(int)(DATA.itemLopata - 1)];
						DATA.SaveResources();
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				else if (ItemCoreLopata.startUpgrading)
				{
					if (DATA.resCoins >= this.kuznicaProduction.itemCoreLopata.coinSpeedFactor)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreLopata.coinSpeedFactor;
						DATA.SaveResources();
						this.optionsUpPlane.UpdateResourse();
						ItemCoreLopata.timeNow = (float)this.kuznicaProduction.itemCoreLopata.updatingTime[(int)(DATA.itemLopata - 1)];
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				this.optionsUpPlane.UpdateResourse();
				break;
			case 11:
				this.kuznicaProduction.itemKosa.butRepear.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemKosa.repear.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWarning(false, false, false, true);
				this.questionsMenu.ComparisonHelper(64, -1);
				break;
			case 12:
			{
				this.kuznicaProduction.itemKosa.butUpgrade.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.itemKosa.upgrade.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				string text4 = this.kuznicaProduction.itemCoreKosa.CalculateNeedBuild();
				if (!this.kuznicaProduction.itemCoreKosa.accessUpgrade)
				{
					this.kuznicaProduction.OpenWarningInfo(false, false, false, true, this.kuznicaProduction.fontMainMap.forMenuBuildingTXT[74], text4);
				}
				else
				{
					this.kuznicaProduction.OpenUpgrade(false, false, false, true);
				}
				this.questionsMenu.ComparisonHelper(68, -1);
				break;
			}
			case 13:
				this.kuznicaProduction.itemKosa.butSpeed.sprite = this.spritePackage.butGreenBig;
				this.kuznicaProduction.itemKosa.speed.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.itemKosa.coinPicture.color = new Color(1f, 1f, 1f, 1f);
				if (ItemCoreKosa.startProduction)
				{
					if (this.kuznicaProduction.itemCoreKosa.coinSpeedFactor <= DATA.resCoins)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreKosa.coinSpeedFactor;
						ItemCoreKosa.timeNow = (float)this.kuznicaProduction.itemCoreKosa.workTime[(int)(DATA.itemKosa - 1)];
						DATA.SaveResources();
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				else if (ItemCoreKosa.startUpgrading)
				{
					if (DATA.resCoins >= this.kuznicaProduction.itemCoreKosa.coinSpeedFactor)
					{
						DATA.resCoins -= this.kuznicaProduction.itemCoreKosa.coinSpeedFactor;
						DATA.SaveResources();
						this.optionsUpPlane.UpdateResourse();
						ItemCoreKosa.timeNow = (float)this.kuznicaProduction.itemCoreKosa.updatingTime[(int)(DATA.itemKosa - 1)];
					}
					else
					{
						this.kuznicaProduction.CloseWindows();
						this.optionsUpPlane.ShowPanelCoinAdd();
						PanelNow = Control.Window.CoinAddMode;
					}
				}
				this.optionsUpPlane.UpdateResourse();
				break;
			// Repair the chosen item. The timer restarts in proportion to the item's remaining
			// strength: strength / numberClick × workTime. Example: strength 5, numberClick 10,
			// workTime 60 gives timeNow 30.
			case 14:
				this.kuznicaProduction.butRepearW.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.repearW.color = new Color(1f, 0.89f, 0.58f, 1f);
				// Only the first chosen item is handled, checked in the order axe, pick, shovel,
				// scythe.
				if (this.kuznicaProduction.chooseAxe)
				{
					ItemCoreTopor.startProduction = true;
					ItemCoreTopor.timeNow = (float)DATA.itemToporStrenght * 1f / (float)this.kuznicaProduction.itemCoreTopor.numberClick[(int)(DATA.itemTopor - 1)] * (float)this.kuznicaProduction.itemCoreTopor.workTime[(int)(DATA.itemTopor - 1)];
				}
				else if (this.kuznicaProduction.chooseKirka)
				{
					ItemCoreKirka.startProduction = true;
					ItemCoreKirka.timeNow = (float)DATA.itemKirkaStrenght * 1f / (float)this.kuznicaProduction.itemCoreKirka.numberClick[(int)(DATA.itemKirka - 1)] * (float)this.kuznicaProduction.itemCoreKirka.workTime[(int)(DATA.itemKirka - 1)];
				}
				else if (this.kuznicaProduction.chooseLopata)
				{
					ItemCoreLopata.startProduction = true;
					ItemCoreLopata.timeNow = (float)DATA.itemLopataStrenght * 1f / (float)this.kuznicaProduction.itemCoreLopata.numberClick[(int)(DATA.itemLopata - 1)] * (float)this.kuznicaProduction.itemCoreLopata.workTime[(int)(DATA.itemLopata - 1)];
				}
				else if (this.kuznicaProduction.chooseKosa)
				{
					ItemCoreKosa.startProduction = true;
					ItemCoreKosa.timeNow = (float)DATA.itemKosaStrenght * 1f / (float)this.kuznicaProduction.itemCoreKosa.numberClick[(int)(DATA.itemKosa - 1)] * (float)this.kuznicaProduction.itemCoreKosa.workTime[(int)(DATA.itemKosa - 1)];
				}
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWindowsMenu();
				break;
			case 15:
				this.kuznicaProduction.butCancelW.sprite = this.spritePackage.butRedSmall;
				this.kuznicaProduction.cancelW.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWindowsMenu();
				break;
			// ShortUpgradeItem takes the same boolean order (axe, shovel, pick, scythe), which is
			// why the pick passes true third.
			case 16:
				this.kuznicaProduction.butUpgradeUpgrade.sprite = this.spritePackage.butGreenSmall;
				this.kuznicaProduction.upgrageUpgrade.color = new Color(1f, 0.89f, 0.58f, 1f);
				if (this.kuznicaProduction.chooseAxe)
				{
					this.ShortUpgradeItem(true, false, false, false);
				}
				else if (this.kuznicaProduction.chooseKirka)
				{
					this.ShortUpgradeItem(false, false, true, false);
				}
				else if (this.kuznicaProduction.chooseLopata)
				{
					this.ShortUpgradeItem(false, true, false, false);
				}
				else if (this.kuznicaProduction.chooseKosa)
				{
					this.ShortUpgradeItem(false, false, false, true);
				}
				break;
			case 17:
				this.kuznicaProduction.butCancelUpgrade.sprite = this.spritePackage.butRedSmall;
				this.kuznicaProduction.cancelUpgrade.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWindowsMenu();
				break;
			case 18:
				this.kuznicaProduction.butExitUpgradeNR.color = new Color(1f, 1f, 1f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWindowsMenu();
				break;
			// Coin-paid item upgrade, using ShortUpgradeItemNoRes with the same boolean order.
			case 19:
				this.kuznicaProduction.butUpgradeUpgradeNR.sprite = this.spritePackage.butGreenBig;
				this.kuznicaProduction.upgrageUpgradeNR.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.coinPicNR.color = new Color(1f, 1f, 1f, 1f);
				if (this.kuznicaProduction.chooseAxe)
				{
					this.ShortUpgradeItemNoRes(true, false, false, false);
				}
				else if (this.kuznicaProduction.chooseKirka)
				{
					this.ShortUpgradeItemNoRes(false, false, true, false);
				}
				else if (this.kuznicaProduction.chooseLopata)
				{
					this.ShortUpgradeItemNoRes(false, true, false, false);
				}
				else if (this.kuznicaProduction.chooseKosa)
				{
					this.ShortUpgradeItemNoRes(false, false, false, true);
				}
				break;
			case 20:
				this.kuznicaProduction.butCancelI.sprite = this.spritePackage.butRedBig;
				this.kuznicaProduction.cancelI.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kuznicaProduction.CloseWindows();
				this.kuznicaProduction.OpenWindowsMenu();
				break;
			}
			// Tutorial release steps. Each one restores its button, does the scripted action for
			// the sawmill and moves stranica to a fixed next page before CalcDiscription redraws.
			switch (this.IDDiscription)
			{
			case 1:
				this.discription.butNext.sprite = this.spritePackage.butGreenBig;
				this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 1f);
				this.delayOneFrameDiscr = true;
				break;
			// The tutorial build charges and starts the sawmill without the accessBuild test of
			// the normal build path; the page gate on the press decides when this step is
			// reachable.
			case 2:
				this.buildCore.butBuildB.sprite = this.spritePackage.butGreenSmall;
				this.buildCore.butTextBuildB.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildCore.SubstractResourse();
				this.optionsUpPlane.UpdateResourse();
				this.systemBuild.build_lesopilka.constructionDust.emit = true;
				Build_lesopilka.startUpgrading = true;
				SystemBuild.calculateSystemBuild = true;
				this.buildUpgradeProduction.CloseWindow(true);
				this.discription.stranica = 19;
				this.discription.CalcDiscription();
				break;
			case 3:
				this.buildCore.butSpeedP.sprite = this.spritePackage.butGreenBig;
				this.buildCore.butTextSpeedP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.buildCore.coinPicP.color = new Color(1f, 1f, 1f, 1f);
				this.systemBuild.build_lesopilka.CompleteUpdate();
				this.buildUpgradeProduction.CloseWindow(true);
				this.discription.stranica = 21;
				this.discription.CalcDiscription();
				break;
			// The tutorial upgrade reward always uses the first experience entry,
			// expBuildingGet[0], then levels the sawmill up.
			case 4:
				this.buildCore.butCompleteC.sprite = this.spritePackage.butGreenBig;
				this.buildCore.butTextCompleteC.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.complResUpgr.CreateCollectionUpgrAndEXP(this.systemBuild.build_lesopilka.pointForUI.transform, (byte)this.buildUpgradeProduction.currentBuild, this.systemBuild.build_lesopilka.expBuildingGet[0]);
				this.systemBuild.build_lesopilka.LevelUp();
				Build_lesopilka.Reset();
				SystemBuild.calculateSystemBuild = true;
				this.buildUpgradeProduction.CloseWindow(true);
				CompleteResourceUpgrade.showIcon = true;
				this.discription.stranica = 23;
				this.discription.CalcDiscription();
				break;
			case 5:
				this.optionsDwPlane.butQuest.color = new Color(1f, 1f, 1f, 1f);
				this.discription.stranica = 24;
				this.discription.CalcDiscription();
				this.questionsMenu.OpenWindows();
				break;
			// On release this step sets the pressed Next sprite and faded text, then opens the
			// quests on page 24.
			case 6:
				this.discription.butNext.sprite = this.spritePackage.butGreenBigClick;
				this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 0.314f);
				this.discription.stranica = 24;
				this.discription.CalcDiscription();
				this.questionsMenu.OpenWindows();
				break;
			case 7:
				this.questionsMenu.questPlane1.butGetPrise.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane1.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.CollectedPrise(1);
				this.discription.stranica = 25;
				this.discription.CalcDiscription();
				break;
			case 8:
				this.discription.butNext.sprite = this.spritePackage.butGreenBig;
				this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 1f);
				this.discription.stranica = 27;
				this.discription.CalcDiscription();
				break;
			case 9:
				this.discription.stranica = 29;
				this.discription.CalcDiscription();
				this.buildUpgradeProduction.buildMiniMenu.plane2itemRes.color = new Color(1f, 1f, 1f, 1f);
				this.buildUpgradeProduction.ShowProdStart();
				this.buildUpgradeProduction.UpdateInfoWindowProdStart();
				this.buildUpgradeProduction.HideBuildMiniMenu();
				break;
			// Repeats the normal sawmill production start: logs, then the food choice, then save
			// and process recalculation.
			case 10:
				this.discription.stranica = 30;
				this.discription.CalcDiscription();
				this.productionCore.butProdS.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextProdS.color = new Color(1f, 0.89f, 0.58f, 1f);
				Build_lesopilka.startProduction = true;
				DATA.resLog -= this.systemBuild.build_lesopilka.resurseNeed[(int)(DATA.build_lesopilka - 1)];
				if ((int)DATA.resFood >= this.systemBuild.build_lesopilka.foodGet[(int)(DATA.build_lesopilka - 1)])
				{
					DATA.resFood -= this.systemBuild.build_lesopilka.foodGet[(int)(DATA.build_lesopilka - 1)];
					this.systemBuild.build_lesopilka.productionEat = true;
					DATA.eat_lesopilka = 1;
				}
				else
				{
					this.systemBuild.build_lesopilka.productionNoEat = true;
					DATA.eat_lesopilka = 0;
				}
				DATA.SaveResources();
				this.optionsUpPlane.UpdateResourse();
				SystemBuild.calculateProcessUpgrading = true;
				this.buildUpgradeProduction.CloseWindow(true);
				break;
			case 11:
				this.productionCore.butSpeedP.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextSpeedP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.productionCore.coinPicP.color = new Color(1f, 1f, 1f, 1f);
				this.systemBuild.build_lesopilka.CompleteProduction();
				this.buildUpgradeProduction.CloseWindow(true);
				this.discription.stranica = 34;
				this.discription.CalcDiscription();
				break;
			// The tutorial collect resets the sawmill first, refreshes the icon state and clears
			// currentBuild to None before adding the lumber.
			case 12:
				this.productionCore.butCompleteC.sprite = this.spritePackage.butGreenBig;
				this.productionCore.butTextCompleteC.color = new Color(1f, 0.89f, 0.58f, 1f);
				Build_lesopilka.Reset();
				this.complResUpgr.VisibleIconCalculate();
				this.complResUpgr.CreateCollectionResAndEXP(this.systemBuild.build_lesopilka.pointForUI.transform, 2, this.systemBuild.build_lesopilka.resurseGet[(int)(DATA.build_lesopilka - 1)], this.systemBuild.build_lesopilka.expMaterialGet[(int)(DATA.build_lesopilka - 1)]);
				this.buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
				DATA.resLumber += this.systemBuild.build_lesopilka.resurseGet[(int)(DATA.build_lesopilka - 1)];
				DATA.SaveResources();
				this.optionsUpPlane.UpdateResourse();
				SoundSystem_Map.mainCollectRes.Play();
				this.buildUpgradeProduction.CloseWindow(true);
				this.discription.stranica = 35;
				this.discription.CalcDiscription();
				break;
			// End of the tutorial: page 36, PlayerPrefs "completeDiscr" set to 40, the
			// calculateGet flag of Build_kirpZavod set, and the return to GameMode.
			case 13:
				this.discription.butNext.sprite = this.spritePackage.butGreenBig;
				this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 1f);
				this.discription.stranica = 36;
				this.discription.CalcDiscription();
				PlayerPrefs.SetInt("completeDiscr", 40);
				Build_kirpZavod.calculateGet = true;
				PanelNow = Control.Window.GameMode;
				break;
			case 20:
				this.discription.butNext.sprite = this.spritePackage.butGreenBig;
				this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 1f);
				this.discription.stranica = 101;
				this.discription.CalcDiscription();
				break;
			case 21:
				this.discription.butNext.sprite = this.spritePackage.butGreenBig;
				this.discription.textButNext.color = new Color(1f, 0.898f, 0.58f, 1f);
				this.discription.stranica = 102;
				this.discription.CalcDiscription();
				break;
			}
			// Top and bottom bar actions recorded at press time.
			switch (this.IDMainInterface)
			{
			case 1:
				this.optionsUpPlane.butCentral.color = new Color(1f, 1f, 1f, 1f);
				this.CloseAllWindow();
				this.optionsUpPlane.panelResourse.OpenWindow();
				PanelNow = Control.Window.ResourseMode;
				break;
			case 2:
				this.optionsUpPlane.panelResourse.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.panelResourse.CloseWindow();
				PanelNow = Control.Window.GameMode;
				break;
			case 3:
				this.optionsUpPlane.levelButton.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.levelPanel.OpenWindowCurLvl();
				PanelNow = Control.Window.LevelPanelMode;
				break;
			case 4:
				this.optionsUpPlane.butAddCoins.color = new Color(1f, 1f, 1f, 1f);
				this.CloseAllWindow();
				this.optionsUpPlane.addCoinPanel.OpenWindow();
				PanelNow = Control.Window.CoinAddMode;
				break;
			case 5:
				this.optionsUpPlane.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.HidePanelCoinAdd();
				PanelNow = Control.Window.GameMode;
				break;
			case 6:
				this.optionsDwPlane.butQuest.color = new Color(1f, 1f, 1f, 1f);
				this.CloseAllWindow();
				this.questionsMenu.OpenWindows();
				PanelNow = Control.Window.QuestionMode;
				break;
			// Leaving the map saves the time, hides the banner and saves statistics before the
			// "Menu" scene is loaded; anything placed after the load may not run in this scene.
			case 7:
				this.optionsDwPlane.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.transitionLevel.SaveTime();
				this.adsController.HideBannerAds();
				StatisticGame.SaveStatistic();
				Application.LoadLevel("Menu");
				break;
			// The market button closes every panel first, then picks the view from the rinok
			// state.
			case 8:
				this.optionsDwPlane.butMarket.color = new Color(1f, 1f, 1f, 1f);
				this.questionsMenu.CloseWindows();
				this.optionsUpPlane.addCoinPanel.CloseWindow();
				this.kuznicaProduction.CloseWindows();
				this.kazinoProduction.CloseWindows();
				this.optionsUpPlane.messageSys.CloseWindow();
				this.kladoiskatelPanel.CloseWindows();
				this.buildUpgradeProduction.CloseWindow(true);
				this.altarProduction.CloseWindows();
				// When the market is unbuilt (level below 1) or burned, its description screen
				// opens; the second argument tells it whether the building is burned.
				if (DATA.build_rinok < 1 || DragonSystem.build_burn_rinok > 0)
				{
					if (DragonSystem.build_burn_rinok > 0)
					{
						this.marketProduction.OpenDiscriptionMenu(true, true);
						PanelNow = Control.Window.MarketMode;
					}
					else
					{
						this.marketProduction.OpenDiscriptionMenu(true, false);
						PanelNow = Control.Window.MarketMode;
					}
				}
				else
				{
					// A built market that is still upgrading shows its progress window in
					// BuildUpgrProdMode.
					this.buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.rinok;
					PanelNow = Control.Window.BuildUpgrProdMode;
					if (Build_rinok.startUpgrading)
					{
						this.buildUpgradeProduction.ShowBuildProgress();
						this.buildUpgradeProduction.UpdateInfoWindowBuildUpgrading();
						SoundSystem_Map.mainBuildKuznica.Play();
					}
					else if (Build_rinok.compliteUpgrading)
					{
						this.systemBuild.build_rinok.LevelUp();
						Build_rinok.Reset();
						this.completeResourceUpgrade.VisibleIconCalculate();
						this.completeResourceUpgrade.CreateCollectionUpgrAndEXP(this.systemBuild.build_rinok.pointForUI.transform, 15, this.systemBuild.build_rinok.expBuildingGet[(int)(DATA.build_rinok - 1)]);
						this.buildUpgradeProduction.currentBuild = BuildUpgradeProduction.BuildChoose.None;
						PanelNow = Control.Window.GameMode;
					}
					else
					{
						this.marketProduction.OpenMenu();
						PanelNow = Control.Window.MarketMode;
					}
				}
				break;
			// Free coins: every panel closes, the free-coin window opens and PanelNow becomes
			// CoinAddMode.
			case 9:
				this.optionsDwPlane.butCoinFree.color = new Color(1f, 1f, 1f, 1f);
				this.questionsMenu.CloseWindows();
				this.optionsUpPlane.addCoinPanel.CloseWindow();
				this.kuznicaProduction.CloseWindows();
				this.kazinoProduction.CloseWindows();
				this.optionsUpPlane.messageSys.CloseWindow();
				this.kladoiskatelPanel.CloseWindows();
				this.buildUpgradeProduction.CloseWindow(true);
				this.altarProduction.CloseWindows();
				this.optionsUpPlane.addCoinPanel.OpenWindowsFreeCoin();
				this.marketProduction.CloseWindows(true);
				PanelNow = Control.Window.CoinAddMode;
				break;
			case 10:
				this.optionsUpPlane.messageSys.buttonMessage.color = new Color(1f, 1f, 1f, 1f);
				PanelNow = Control.Window.MessageMode;
				this.optionsUpPlane.messageSys.OpenWindow();
				break;
			// The daily chest opens its prize when accessPrize is true; otherwise the waiting
			// panel opens and is told whether a rewarded ad is ready.
			case 11:
				this.sundukPanel.buttonSundukDaily.color = new Color(1f, 1f, 1f, 1f);
				if (this.sundukPanel.sundukDaily.accessPrize)
				{
					this.sundukPanel.OpenSundukDaily();
				}
				else
				{
					this.sundukPanel.OpenPanelDelay(this.adsController.AdsRewardedIsReady());
				}
				PanelNow = Control.Window.SundukDailyMode;
				break;
			}
			// Quest window: exit, three go-to-helper buttons (GetHelper with rows 1 to 3) and
			// three prize buttons (CollectedPrise with rows 1 to 3). Only the exit and the go
			// buttons leave the window.
			switch (this.IDQuestion)
			{
			case 1:
				this.questionsMenu.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.questionsMenu.CloseWindows();
				PanelNow = Control.Window.GameMode;
				break;
			case 2:
				this.questionsMenu.questPlane1.butGo.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane1.butTextGo.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.GetHelper(1, false);
				this.questionsMenu.CloseWindows();
				PanelNow = Control.Window.GameMode;
				break;
			case 3:
				this.questionsMenu.questPlane2.butGo.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane2.butTextGo.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.GetHelper(2, false);
				this.questionsMenu.CloseWindows();
				PanelNow = Control.Window.GameMode;
				break;
			case 4:
				this.questionsMenu.questPlane3.butGo.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane3.butTextGo.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.GetHelper(3, false);
				this.questionsMenu.CloseWindows();
				PanelNow = Control.Window.GameMode;
				break;
			case 5:
				this.questionsMenu.questPlane1.butGetPrise.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane1.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.CollectedPrise(1);
				break;
			case 6:
				this.questionsMenu.questPlane2.butGetPrise.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane2.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.CollectedPrise(2);
				break;
			case 7:
				this.questionsMenu.questPlane3.butGetPrise.sprite = this.spritePackage.butGreenSmall;
				this.questionsMenu.questPlane3.butTextGetPrise.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.CollectedPrise(3);
				break;
			}
			// Market window actions. IDsaleOrBuy is 1 for selling and 2 for buying before the
			// resource menu opens.
			switch (this.IDMarket)
			{
			case 1:
				this.marketProduction.textSale.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.IDsaleOrBuy = 1;
				this.marketProduction.OpenResMenu();
				break;
			case 2:
				this.marketProduction.textBuy.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.IDsaleOrBuy = 2;
				this.marketProduction.OpenResMenu();
				break;
			case 3:
				this.marketProduction.resSale.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.IDsaleOrBuy = 1;
				this.marketProduction.OpenResMenu();
				break;
			case 4:
				this.marketProduction.resBuy.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.IDsaleOrBuy = 2;
				this.marketProduction.OpenResMenu();
				break;
			case 5:
				this.marketProduction.butExchange.sprite = this.spritePackage.butGreenSmall;
				this.marketProduction.butTextExchange.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.marketProduction.ResExchange();
				this.optionsUpPlane.UpdateResourse();
				break;
			case 6:
				// The amount to buy is stepped by one, and UpdateResExchange recomputes the deal;
				// no bound is applied here.
				this.marketProduction.butPlus.sprite = this.spritePackage.butPlus;
				this.marketProduction.resForBuy++;
				this.marketProduction.UpdateResExchange();
				break;
			case 7:
				this.marketProduction.butMinus.sprite = this.spritePackage.butMinus;
				this.marketProduction.resForBuy--;
				this.marketProduction.UpdateResExchange();
				break;
			case 8:
				this.marketProduction.butCancel.sprite = this.spritePackage.butRedBig;
				this.marketProduction.butTextCancel.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.marketProduction.CloseWindows(true);
				PanelNow = Control.Window.GameMode;
				break;
			// Cases 9 to 24 are the resource picks. Each restores its own button and reopens the
			// menu; which resource was picked is not stored here.
			case 9:
				this.marketProduction.butWood.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 10:
				this.marketProduction.butStone.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 11:
				this.marketProduction.butGlina.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 12:
				this.marketProduction.butMetalOre.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 13:
				this.marketProduction.butUgol.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 14:
				this.marketProduction.butGoldOre.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 15:
				this.marketProduction.butZerno.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 16:
				this.marketProduction.butMuka.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 17:
				this.marketProduction.butDoski.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 18:
				this.marketProduction.butBlock.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 19:
				this.marketProduction.butPosuda.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 20:
				this.marketProduction.butMetal.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 21:
				this.marketProduction.butGlod.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 22:
				this.marketProduction.butDiamond.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 23:
				this.marketProduction.butRing.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 24:
				this.marketProduction.butEat.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(false);
				this.marketProduction.OpenMenu();
				break;
			case 25:
				this.marketProduction.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.marketProduction.CloseWindows(true);
				PanelNow = Control.Window.GameMode;
				break;
			case 26:
				this.marketProduction.buttonNM.sprite = this.spritePackage.butRedBig;
				this.marketProduction.buttonTextNM.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.marketProduction.CloseWindows(true);
				PanelNow = Control.Window.GameMode;
				break;
			}
			// Treasure hunter actions.
			switch (this.IDbutKladoiskatel)
			{
			case 1:
				this.kladoiskatelPanel.butOpenSundukM.sprite = this.spritePackage.butGreenBig;
				this.kladoiskatelPanel.butTextOpenSundukM.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kladoiskatelPanel.CloseWindows();
				// Opening a chest with a key uses up one key and one chest. Without a key, the
				// no-key window opens and is told whether a rewarded ad is ready.
				if ((int)DATA.totalKey > 0)
				{
					DATA.totalKey -= 1;
					DATA.totalSunduk -= 1;
					this.kladoiskatelPanel.OpenPrise();
				}
				else
				{
					this.kladoiskatelPanel.OpenNoKey(this.adsController.AdsRewardedIsReady());
				}
				this.questionsMenu.ComparisonHelper(71, -1);
				break;
			case 2:
				this.kladoiskatelPanel.butCancelM.sprite = this.spritePackage.butRedBig;
				this.kladoiskatelPanel.butTextCancelM.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kladoiskatelPanel.CloseWindows();
				PanelNow = Control.Window.GameMode;
				this.questionsMenu.ComparisonHelper(100, -1);
				break;
			case 3:
			{
				this.kladoiskatelPanel.butCoinNK.sprite = this.spritePackage.butGreenSmall;
				this.kladoiskatelPanel.coinPic.color = new Color(1f, 1f, 1f, 1f);
				this.kladoiskatelPanel.butTextCoinNK.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.kladoiskatelPanel.CloseWindows();
				// Opening without a key costs 80 + 20 × treasure hunter level. Example: level 3
				// costs 140 coins; with fewer, the coin shop opens and no chest is used up.
				int num2 = 80 + (int)DATA.build_kladoiskatel * 20;
				if ((int)DATA.resCoins >= num2)
				{
					DATA.resCoins -= num2;
					DATA.totalSunduk -= 1;
					this.kladoiskatelPanel.OpenPrise();
					this.optionsUpPlane.UpdateResourse();
				}
				else
				{
					this.optionsUpPlane.ShowPanelCoinAdd();
					PanelNow = Control.Window.CoinAddMode;
				}
				break;
			}
			// Rewarded ad with id 3 for the no-key case; input is paused with PanelNow None.
			case 4:
				this.kladoiskatelPanel.butMovieNK.sprite = this.spritePackage.butGreenSmall;
				this.kladoiskatelPanel.moviePic.color = new Color(1f, 1f, 1f, 1f);
				this.adsController.ShowVideoRewardedAds(3);
				PanelNow = Control.Window.None;
				break;
			case 5:
				this.kladoiskatelPanel.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.kladoiskatelPanel.CloseWindows();
				this.kladoiskatelPanel.OpenWindows();
				break;
			// Taking the treasure counts quest progress, reopens the main window, adds the prize
			// and records an opened chest.
			case 6:
				this.kladoiskatelPanel.butGetTreasureP.sprite = this.spritePackage.butGreenBig;
				this.kladoiskatelPanel.butTextGetTreasureP.color = new Color(1f, 0.89f, 0.58f, 1f);
				this.questionsMenu.AddProgressQuest(99, 1);
				this.kladoiskatelPanel.CloseWindows();
				this.kladoiskatelPanel.OpenWindows();
				this.kladoiskatelPanel.AddResPrise();
				this.optionsUpPlane.UpdateResourse();
				StatisticGame.AddOpenSunduk();
				break;
			}
			// Both OK buttons of the super-building window close it with the same helper code.
			switch (this.IDbutSuperBuild)
			{
			case 1:
				this.showingSuperBuild.buttonOk.sprite = this.spritePackage.butGreenBig;
				this.showingSuperBuild.buttonText.color = new Color(1f, 0.89f, 0.58f, 1f);
				PanelNow = Control.Window.GameMode;
				this.showingSuperBuild.CloseWindow();
				this.questionsMenu.ComparisonHelper(43, -1);
				break;
			case 2:
				this.showingSuperBuild.buttonOkAdd.sprite = this.spritePackage.butGreenBig;
				this.showingSuperBuild.buttonTextAdd.color = new Color(1f, 0.89f, 0.58f, 1f);
				PanelNow = Control.Window.GameMode;
				this.showingSuperBuild.CloseWindow();
				this.questionsMenu.ComparisonHelper(43, -1);
				break;
			}
			// Daily chest actions.
			switch (this.IDbutSundukDaily)
			{
			case 1:
				this.sundukPanel.butActive.GetComponent<SpriteRenderer>().sprite = this.spritePackage.butGreenSmall;
				this.sundukPanel.buttonGetTx.color = new Color(1f, 0.898f, 0.58f, 1f);
				this.sundukPanel.GetResourse();
				this.sundukPanel.CloseWindows();
				// After the prize is taken the chest panel closes, secondDailyPrize is set to
				// 43200 and the chest panel state is reset.
				DATA.secondDailyPrize = 43200f;
				this.sundukPanel.sundukDaily.ResetPanel();
				PanelNow = Control.Window.GameMode;
				break;
			case 2:
				this.sundukPanel.butExitMov.color = new Color(1f, 1f, 1f, 1f);
				this.sundukPanel.CloseWindows();
				PanelNow = Control.Window.GameMode;
				break;
			case 3:
				// correctTimeTransition is cleared before the rewarded ad with id 1 is shown.
				this.sundukPanel.butMovieActive.GetComponent<SpriteRenderer>().sprite = this.spritePackage.butGreenBig;
				DATA.correctTimeTransition = false;
				this.adsController.ShowVideoRewardedAds(1);
				break;
			}
			// Both level panel exits close it and return to GameMode.
			switch (this.IDbutLevel)
			{
			case 1:
				this.optionsUpPlane.levelPanel.butExitNL.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.levelPanel.CloseWindow();
				PanelNow = Control.Window.GameMode;
				break;
			case 2:
				this.optionsUpPlane.levelPanel.butExit.color = new Color(1f, 1f, 1f, 1f);
				this.optionsUpPlane.levelPanel.CloseWindow();
				PanelNow = Control.Window.GameMode;
				break;
			}
			// All fourteen code fields are cleared after every release, so each press acts at most
			// once and a stale code cannot fire on a later release.
			this.IDbutBuildUpgrProd = 0;
			this.IDbutAltar = 0;
			this.IDbutKazino = 0;
			this.IDbutProdKuz = 0;
			this.IDDiscription = 0;
			this.IDMainInterface = 0;
			this.IDQuestion = 0;
			this.IDMarket = 0;
			this.IDbutKladoiskatel = 0;
			this.IDAddCoins = 0;
			this.IDbutMessage = 0;
			this.IDbutSuperBuild = 0;
			this.IDbutLevel = 0;
			this.IDbutSundukDaily = 0;
		}
	}
}
