/*
 * Runs a forge menu for four tools (topor, lopata, kirka, kosa): it fills the main, upgrade,
 * no-resource upgrade, warning and info panels with text from fontMainMap tables, and draws each
 * tool's progress bar while that tool produces or upgrades. OpenWindowsMenu refreshes every tool
 * row through ShortOpenWindows, which raises a per-tool calculateProgressBar flag for busy tools.
 * Update then redraws each flagged bar every frame with ProcessingLine until the tool's static
 * startProduction and startUpgrading both turn false. The choose flags record which tool a dialog
 * was opened for, and the two Substract methods copy the totals computed by the upgrade panels
 * into DATA and save them.
 */
using UnityEngine;
using UnityEngine.UI;

public class KuznicaProduction : MonoBehaviour {

	public QuestionsMenu questionsMenu;

	public GameObject menu;

	public GameObject warningLog;
	public GameObject warningInfo;
	public GameObject upgradeLog;
	public GameObject upgradeLogNoRes;

	public ItemCoreTopor   itemCoreTopor;
	public ItemCoreLopata  itemCoreLopata;
	public ItemCoreKirka   itemCoreKirka;
	public ItemCoreKosa   itemCoreKosa;

	/// <summary>
	/// Raised by ShortOpenWindows while the matching tool is producing or upgrading, and lowered
	/// when it is idle; Update polls only the tools whose flag is up.
	/// </summary>
	private bool calculateProgressBarAxe    = false;
	private bool calculateProgressBarShovel = false;
	private bool calculateProgressBarKirka  = false;
	private bool calculateProgressBarKosa   = false;

	public TextMesh namesM;
	
	public TextMesh kirkaRep;
	public TextMesh kirkaUp;
	public TextMesh lopataRep;
	public TextMesh lopataUp;
	public TextMesh toporRep;
	public TextMesh toporUp;
	public TextMesh kosaRep;
	public TextMesh kosaUp;

	public SpriteRenderer exitButton;

	[Header("Menu item")]
	public ItemKuznica itemAxe;
	public ItemKuznica itemShovel;
	public ItemKuznica itemKirka;
	public ItemKuznica itemKosa;
	
	[Header("Menu Upgrade")]
	public TextMesh namesUpgrade;
	public TextMesh discrUpgrade;
	public TextMesh upgrageUpgrade;
	public TextMesh cancelUpgrade;
	public SpriteRenderer butUpgradeUpgrade;
	public SpriteRenderer butCancelUpgrade;
	public ResourseUpgrade resourseUpgrade;

	[Header("Menu warning")]
	public TextMesh namesW;
	public TextMesh discrW;
	public TextMesh repearW;
	public TextMesh cancelW;
	public SpriteRenderer butRepearW;
	public SpriteRenderer butCancelW;

	/// <summary>
	/// Set by OpenUpgrade, OpenUpgradeNoRes, OpenWarning and OpenWarningInfo for the tool the
	/// dialog is about. Those methods only ever set them, so only CloseWindows clears them.
	/// </summary>
	[HideInInspector]
	public bool chooseAxe;
	[HideInInspector]
	public bool chooseLopata;
	[HideInInspector]
	public bool chooseKirka;
	[HideInInspector]
	public bool chooseKosa;

	[Header("Menu warningInfo")]
	public TextMesh namesI;
	public TextMesh discrI1;
	public TextMesh discrI2;
	public TextMesh cancelI;
	public SpriteRenderer butCancelI;

	[Header("Menu UpgradeNR")]
	public TextMesh namesUpgradeNR;
	public TextMesh discrUpgradeNR;
	public TextMesh upgrageUpgradeNR;
	public SpriteRenderer butUpgradeUpgradeNR;
	public SpriteRenderer coinPicNR;
	public SpriteRenderer butExitUpgradeNR;

	public ResourseUpgradeNoRes resourseUpgradeNoRes;

	[Header("Smoke")]
	public ParticleEmitter smoke;
	/// <summary>
	/// Starts true so the first Update works out the smoke state once; after that only
	/// OpenWindowsMenu recomputes it.
	/// </summary>
	private bool  calculateSmoke = true;
	private bool  activeSmoke;

	[Header("Language")]
	public FontMainMap fontMainMap;

	/// <summary>
	/// Each tool block runs independently, so several bars can be animated in the same frame. When
	/// a flagged tool is neither producing nor upgrading, its job is treated as finished: the menu
	/// is rebuilt if it is the current panel, and the flag is dropped so this branch runs only
	/// once.
	/// </summary>
	void Update(){
		if(calculateSmoke){
			CalculateSmoke ();
			calculateSmoke = false;
		}

		if (calculateProgressBarAxe) {
			// Production is tested before upgrading, so if both static flags were true the bar
			// would use workTime and show the percent label. DATA.itemTopor is a 1-based level,
			// hence the -1 when indexing the per-level arrays.
			if (ItemCoreTopor.startProduction) {
				ProcessingLine(ItemCoreTopor.timeNow, itemCoreTopor.workTime[DATA.itemTopor-1], itemCoreTopor.coinSpeedFactor, itemAxe, true);
			} else if (ItemCoreTopor.startUpgrading) {
				ProcessingLine(ItemCoreTopor.timeNow, itemCoreTopor.updatingTime[DATA.itemTopor-1], itemCoreTopor.coinSpeedFactor, itemAxe, false);
			} else {
				// Rebuilding the menu here also runs ShortOpenWindows, which switches the row back
				// to its idle look while the panel is on screen. If another panel is showing, only
				// the flag is cleared and the row is restyled the next time the menu opens.
				if(Control.PanelNow == Control.Window.KuznicaMode){
					OpenWindowsMenu();
				}
				calculateProgressBarAxe = false;
			}
		}

		if (calculateProgressBarShovel) {
			if (ItemCoreLopata.startProduction) {
				ProcessingLine(ItemCoreLopata.timeNow, itemCoreLopata.workTime[DATA.itemLopata-1], itemCoreLopata.coinSpeedFactor, itemShovel, true);
			} else if (ItemCoreLopata.startUpgrading) {
				ProcessingLine(ItemCoreLopata.timeNow, itemCoreLopata.updatingTime[DATA.itemLopata-1], itemCoreLopata.coinSpeedFactor, itemShovel, false);
			} else {
				if(Control.PanelNow == Control.Window.KuznicaMode){
					OpenWindowsMenu();
				}
				calculateProgressBarShovel = false;
			}
		}

		if (calculateProgressBarKirka) {
			if (ItemCoreKirka.startProduction) {
				ProcessingLine(ItemCoreKirka.timeNow, itemCoreKirka.workTime[DATA.itemKirka-1], itemCoreKirka.coinSpeedFactor, itemKirka, true);
			} else if (ItemCoreKirka.startUpgrading) {
				ProcessingLine(ItemCoreKirka.timeNow, itemCoreKirka.updatingTime[DATA.itemKirka-1], itemCoreKirka.coinSpeedFactor, itemKirka, false);
			} else {
				if(Control.PanelNow == Control.Window.KuznicaMode){
					OpenWindowsMenu();
				}
				calculateProgressBarKirka = false;
			}
		}

		if (calculateProgressBarKosa) {
			if (ItemCoreKosa.startProduction) {
				ProcessingLine(ItemCoreKosa.timeNow, itemCoreKosa.workTime[DATA.itemKosa-1], itemCoreKosa.coinSpeedFactor, itemKosa, true);
			} else if (ItemCoreKosa.startUpgrading) {
				ProcessingLine(ItemCoreKosa.timeNow, itemCoreKosa.updatingTime[DATA.itemKosa-1], itemCoreKosa.coinSpeedFactor, itemKosa, false);
			} else {
				if(Control.PanelNow == Control.Window.KuznicaMode){
					OpenWindowsMenu();
				}

				// Quest progress is reported only in the kosa finish branch, and only once per
				// finished job, because the flag is cleared in the same pass.
				questionsMenu.AddProgressQuest(53,0);

				calculateProgressBarKosa = false;
			}
		}
	}

	/// <summary>
	/// Emission is turned on if at least one of the four tools is producing or upgrading, and off
	/// when all four are idle.
	/// </summary>
	void CalculateSmoke(){
		activeSmoke = false;
		if (ItemCoreKirka.startProduction || ItemCoreKirka.startUpgrading) {
			activeSmoke = true;
		}
		if (ItemCoreTopor.startProduction || ItemCoreTopor.startUpgrading) {
			activeSmoke = true;
		}
		if (ItemCoreLopata.startProduction || ItemCoreLopata.startUpgrading) {
			activeSmoke = true;
		}
		if (ItemCoreKosa.startProduction || ItemCoreKosa.startUpgrading) {
			activeSmoke = true;
		}

		if (activeSmoke) {
			smoke.emit = true;
		} else {
			smoke.emit = false;
		}
	}

	/// <summary>
	/// Rebuilds the whole main panel from current data. It must run after any change to a tool's
	/// level, strength or busy state, because the flags that drive Update are raised or lowered
	/// here.
	/// </summary>
	public void OpenWindowsMenu(){
		namesM.text = fontMainMap.forMenuBuildingTXT [2] + " " + DATA.build_kuznica + fontMainMap.forMenuBuildingTXT [26];

		kirkaRep.text = fontMainMap.forBuildTXT [32];
		lopataRep.text = fontMainMap.forBuildTXT [32];
		toporRep.text = fontMainMap.forBuildTXT [32];
		kosaRep.text = fontMainMap.forBuildTXT [32];

		kirkaUp.text = fontMainMap.forMenuBuildingTXT [56];
		lopataUp.text = fontMainMap.forMenuBuildingTXT [56];
		toporUp.text = fontMainMap.forMenuBuildingTXT [56];
		kosaUp.text = fontMainMap.forMenuBuildingTXT [56];

		menu.SetActive(true);

        // Strength as a percentage of the click count for the current level, truncated to an int.
        // For example, strength 45 with numberClick 60 gives 75%.
        float persent = ((float)DATA.itemToporStrenght / ((float)itemCoreTopor.numberClick[DATA.itemTopor - 1])) * 100.0f;
        int i = (int)persent;
        itemAxe.persent.text = string.Empty + i + "%";
        // The percent is used as a hue in degrees, so 0% comes out red (HSV2RGB gives r=1, g=0.14,
        // b=0.14) and 100% comes out green (r≈0.43, g=1, b=0.14).
        itemAxe.persent.color = HSV2RGB(i, 0.86f, 1f, 1f);

        persent = ((float)DATA.itemLopataStrenght / ((float)itemCoreLopata.numberClick[DATA.itemLopata - 1])) * 100.0f;
        i = (int)persent;
        itemShovel.persent.text = string.Empty + i + "%";
        itemShovel.persent.color = HSV2RGB(i, 0.86f, 1f, 1f);

        persent = ((float)DATA.itemKirkaStrenght / ((float)itemCoreKirka.numberClick[DATA.itemKirka - 1])) * 100.0f;
        i = (int)persent;
        itemKirka.persent.text = string.Empty + i + "%";
        itemKirka.persent.color = HSV2RGB(i, 0.86f, 1f, 1f);

        persent = ((float)DATA.itemKosaStrenght / ((float)itemCoreKosa.numberClick[DATA.itemKosa - 1])) * 100.0f;
        i = (int)persent;
        itemKosa.persent.text = string.Empty + i + "%";
        itemKosa.persent.color = HSV2RGB(i, 0.86f, 1f, 1f);

        // Each description is the localized prefix followed by the click count for the current
        // level and a closing bracket.
        itemAxe.discr.text   = fontMainMap.forMenuBuildingTXT[46] + itemCoreTopor.numberClick[DATA.itemTopor - 1] + ")";
		itemShovel.discr.text = fontMainMap.forMenuBuildingTXT[47] + itemCoreLopata.numberClick[DATA.itemLopata - 1] + ")";
		itemKirka.discr.text = fontMainMap.forMenuBuildingTXT[48] + itemCoreKirka.numberClick[DATA.itemKirka - 1] + ")";
		itemKosa.discr.text  = fontMainMap.forMenuBuildingTXT[49] + itemCoreKosa.numberClick[DATA.itemKosa - 1] + ")";

		// The byte codes 3, 2, 1 and 4 select which calculateProgressBar flag ShortOpenWindows
		// sets. They must match the switch cases there, where 1 is kirka, 2 is shovel, 3 is axe
		// and 4 is kosa.
		ShortOpenWindows (ItemCoreTopor.startProduction,  ItemCoreTopor.startUpgrading,  itemAxe, 3, itemCoreTopor.needRepear,  itemCoreTopor.accessUpdate);
		ShortOpenWindows (ItemCoreLopata.startProduction, ItemCoreLopata.startUpgrading, itemShovel, 2, itemCoreLopata.needRepear, itemCoreLopata.accessUpdate);
		ShortOpenWindows (ItemCoreKirka.startProduction,  ItemCoreKirka.startUpgrading,  itemKirka, 1, itemCoreKirka.needRepear,  itemCoreKirka.accessUpdate);
		ShortOpenWindows (ItemCoreKosa.startProduction,   ItemCoreKosa.startUpgrading,   itemKosa, 4, itemCoreKosa.needRepear,   itemCoreKosa.accessUpdate);

		CalculateSmoke();
	}

	/// <summary>
	/// Only the first true argument is handled. If all four are false, the panel opens with only
	/// the button labels refreshed and the title, description and resources left from an earlier
	/// use.
	/// </summary>
	public void OpenUpgrade(bool _chooseAxe, bool _chooseLopata, bool _chooseKirka, bool _chooseKosa){
		upgradeLog.SetActive(true);

		if (_chooseAxe) {
			namesUpgrade.text    = fontMainMap.forMenuBuildingTXT[50];
			// Shows the click count for the current level and the next level. numberClick[level]
			// is the next level's entry, so the array needs an entry past the current level.
			discrUpgrade.text = fontMainMap.forMenuBuildingTXT[54] 
				+ itemCoreTopor.numberClick [DATA.itemTopor - 1] 
					+ fontMainMap.forMenuBuildingTXT [55] + itemCoreTopor.numberClick [DATA.itemTopor];
			resourseUpgrade.Compouse (itemCoreTopor.GetResourseForUpgrade ());
			chooseAxe = _chooseAxe;
		} else if (_chooseLopata) {
			namesUpgrade.text    = fontMainMap.forMenuBuildingTXT[51];
			discrUpgrade.text = fontMainMap.forMenuBuildingTXT[54]
				+ itemCoreLopata.numberClick [DATA.itemLopata - 1] 
					+ fontMainMap.forMenuBuildingTXT [55] + itemCoreLopata.numberClick [DATA.itemLopata];
			resourseUpgrade.Compouse (itemCoreLopata.GetResourseForUpgrade ());
			chooseLopata = _chooseLopata;
		} else if (_chooseKirka) {
			namesUpgrade.text    = fontMainMap.forMenuBuildingTXT[52];
			discrUpgrade.text = fontMainMap.forMenuBuildingTXT[54]
				+ itemCoreKirka.numberClick [DATA.itemKirka - 1] 
					+ fontMainMap.forMenuBuildingTXT [55] + itemCoreKirka.numberClick [DATA.itemKirka];
			resourseUpgrade.Compouse (itemCoreKirka.GetResourseForUpgrade ());
			chooseKirka = _chooseKirka;
		} else if (_chooseKosa) {
			namesUpgrade.text    = fontMainMap.forMenuBuildingTXT[53];
			discrUpgrade.text = fontMainMap.forMenuBuildingTXT[54]
				+ itemCoreKosa.numberClick [DATA.itemKosa - 1] 
					+ fontMainMap.forMenuBuildingTXT [55] + itemCoreKosa.numberClick [DATA.itemKosa];
			resourseUpgrade.Compouse (itemCoreKosa.GetResourseForUpgrade ());
			chooseKosa = _chooseKosa;
		}

		upgrageUpgrade.text  = fontMainMap.forMenuBuildingTXT[56];
		cancelUpgrade.text   = fontMainMap.forMenuBuildingTXT[57];
	}
	
	/// <summary>
	/// CompouseNoRes has to run before costCoins is read further down, because the coin label and
	/// the coin icon offset both use the cost it computes.
	/// </summary>
	public void OpenUpgradeNoRes(bool _chooseAxe, bool _chooseLopata, bool _chooseKirka, bool _chooseKosa){
		upgradeLogNoRes.SetActive(true);
		if (_chooseAxe) {
			namesUpgradeNR.text    = fontMainMap.forMenuBuildingTXT [50];
			discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
			resourseUpgradeNoRes.CompouseNoRes (itemCoreTopor.GetResourseForUpgrade ());
			chooseAxe = _chooseAxe;
		} else if (_chooseLopata) {
			namesUpgradeNR.text    = fontMainMap.forMenuBuildingTXT [51];
			discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT[32];
			resourseUpgradeNoRes.CompouseNoRes (itemCoreLopata.GetResourseForUpgrade ());
			chooseLopata = _chooseLopata;
		} else if (_chooseKirka) {
			namesUpgradeNR.text    = fontMainMap.forMenuBuildingTXT [52];
			discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT [32];
			resourseUpgradeNoRes.CompouseNoRes (itemCoreKirka.GetResourseForUpgrade ());
			chooseKirka = _chooseKirka;
		} else if (_chooseKosa) {
			namesUpgradeNR.text    = fontMainMap.forMenuBuildingTXT [53];
			discrUpgradeNR.text = fontMainMap.forMenuBuildingTXT [32];
			resourseUpgradeNoRes.CompouseNoRes (itemCoreKosa.GetResourseForUpgrade ());
			chooseKosa = _chooseKosa;
		}

		upgrageUpgradeNR.text   = fontMainMap.forMenuBuildingTXT [33] + resourseUpgradeNoRes.costCoins;

		// Moves the coin icon right by the number of decimal digits in the cost, so it sits after
		// the price text.
		OffsetPictureCoin (resourseUpgradeNoRes.costCoins, coinPicNR.transform);
	}

	/// <summary>
	/// Uses the same first-true-wins dispatch as OpenUpgrade, with title entries 58–61 and
	/// description entries 62–65 for axe, shovel, kirka and kosa.
	/// </summary>
	public void OpenWarning(bool _chooseAxe, bool _chooseLopata, bool _chooseKirka, bool _chooseKosa){
		warningLog.SetActive(true);

		if (_chooseAxe) {
			namesW.text   = fontMainMap.forMenuBuildingTXT[58];
			discrW.text   = fontMainMap.forMenuBuildingTXT[62];
			chooseAxe     = _chooseAxe;
		} else if (_chooseLopata) {
			namesW.text   = fontMainMap.forMenuBuildingTXT[59];
			discrW.text   = fontMainMap.forMenuBuildingTXT[63];
			chooseLopata  = _chooseLopata;
		} else if (_chooseKirka) {
			namesW.text   = fontMainMap.forMenuBuildingTXT[60];
			discrW.text   = fontMainMap.forMenuBuildingTXT[64];
			chooseKirka   = _chooseKirka;
		} else if (_chooseKosa) {
			namesW.text   = fontMainMap.forMenuBuildingTXT[61];
			discrW.text   = fontMainMap.forMenuBuildingTXT[65];
			chooseKosa    = _chooseKosa;
		}
	}

	/// <summary>
	/// The two description lines come from the caller; only the title is chosen by tool, using the
	/// same title entries as the upgrade panels.
	/// </summary>
	public void OpenWarningInfo(bool _chooseAxe, bool _chooseLopata, bool _chooseKirka, bool _chooseKosa, string _discr1, string _discr2){
		warningInfo.SetActive(true);
		cancelI.text   = fontMainMap.forMenuBuildingTXT[31];

		if (_chooseAxe) {
			namesI.text   = fontMainMap.forMenuBuildingTXT[50];
			discrI1.text  = _discr1;
			discrI2.text  = _discr2;
			chooseAxe     = _chooseAxe;
		} else if (_chooseLopata) {
			namesI.text   = fontMainMap.forMenuBuildingTXT[51];
			discrI1.text  = _discr1;
			discrI2.text  = _discr2;
			chooseLopata  = _chooseLopata;
		} else if (_chooseKirka) {
			namesI.text   = fontMainMap.forMenuBuildingTXT[52];
			discrI1.text  = _discr1;
			discrI2.text  = _discr2;
			chooseKirka   = _chooseKirka;
		} else if (_chooseKosa) {
			namesI.text   = fontMainMap.forMenuBuildingTXT[53];
			discrI1.text  = _discr1;
			discrI2.text  = _discr2;
			chooseKosa    = _chooseKosa;
		}
	}

	/// <summary>
	/// Hides all five panels and clears the choose flags. The calculateProgressBar flags are left
	/// as they are, so Update keeps driving the bars of busy tools while the menu is hidden.
	/// </summary>
	public void CloseWindows(){
		menu.SetActive(false);
		warningLog.SetActive(false);
		warningInfo.SetActive(false);
		upgradeLog.SetActive(false);
		upgradeLogNoRes.SetActive(false);
		chooseAxe    = false;
		chooseLopata = false;
		chooseKirka  = false;
		chooseKosa   = false;
	}

	/// <summary>
	/// Switches one tool row between the busy look (progress bar, with either the percent label for
	/// production or the upgrade text for upgrading) and the idle look (base controls with the
	/// repair button). Any idItem outside 1–4 leaves all progress flags unchanged.
	/// </summary>
	void ShortOpenWindows(bool startProd, bool startUpgr, ItemKuznica item, byte idItem, bool needRepear, bool accessUpgrade){
		if (startProd || startUpgr) {
			item.bases.SetActive(false);
			item.progress.SetActive(true);

			switch(idItem){
				case 1:
					calculateProgressBarKirka = true;
					break;
				case 2:
					calculateProgressBarShovel = true;
					break;
				case 3:
					calculateProgressBarAxe = true;
					break;
				case 4:
					calculateProgressBarKosa = true;
					break;
			}

			if(startProd){
				item.persent.gameObject.SetActive(true);
				item.upgradeText.gameObject.SetActive(false);
			} else {
				item.persent.gameObject.SetActive(false);
				item.upgradeText.gameObject.SetActive(true);
			}

		} else {
			item.bases.SetActive(true);
			item.progress.SetActive(false);

			item.persent.gameObject.SetActive(true);
			item.upgradeText.gameObject.SetActive(false);

			switch(idItem){
				case 1:
					calculateProgressBarKirka = false;
					break;
				case 2:
					calculateProgressBarShovel = false;
					break;
				case 3:
					calculateProgressBarAxe = false;
					break;
				case 4:
					calculateProgressBarKosa = false;
					break;
			}
			// The repair button is fully opaque when the tool needs repair and half transparent
			// otherwise. The upgrade button below uses the same colour with alpha set by
			// accessUpgrade, in both the busy and idle states.
			if (needRepear) {
				item.repear.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
			} else {
				item.repear.color = new Color(1.0f, 0.89f, 0.58f, 0.5f);
			}
		}
		if (!accessUpgrade) {
			item.upgrade.color = new Color(1.0f, 0.89f, 0.58f, 0.5f);
		} else {
			item.upgrade.color = new Color(1.0f, 0.89f, 0.58f, 1.0f);
		}
	}

	/// <summary>
	/// _workTime must be positive, because it is the divisor for the elapsed fraction. For example,
	/// timeNow 30 and workTime 120 give 0.25: the bar scales to 0.25, its light to 0.8875, the x
	/// offset is -0.96 and the label shows 25%.
	/// </summary>
	void ProcessingLine(float _timeNow, int _workTime, int _coinSpeedFactor, ItemKuznica _item, bool persentActivate){
		float persent = _timeNow / (float)_workTime;
		// Mathf.Lerp clamps its t value, so the offset stays between -1.28 and 0 even if the
		// elapsed fraction leaves 0..1. The scales set below use the fraction unclamped.
		float offset  = Mathf.Lerp (-1.28f, 0.0f, persent);

		_item.barLine.transform.localScale    = new Vector3(persent, 1.0f, 1.0f);
		_item.barLine.transform.localPosition = new Vector3(offset, 0.0f, 0.0f);

		_item.barLineLight.transform.localScale    = new Vector3(persent * 3.55f, 1.0f, 1.0f);
		_item.barLineLight.transform.localPosition = new Vector3(offset, 0.0f, 0.0f);

		if (persentActivate) {
			int i = (int)(persent * 100.0f);
			_item.persent.text = string.Empty + i + "%";
			_item.persent.color = HSV2RGB(i, 0.86f, 1f, 1f);
		}

		// Remaining seconds are formatted as h:mm:ss, with the hours unpadded and "0:" when under
		// an hour. For example, 3725.4 seconds gives 1 hour, then 125.4 left gives 2 minutes, then
		// 5 seconds, which prints "1:02:05".
		float secondCircle = (float)_workTime - _timeNow;
		string tim = string.Empty;
		int hourCircle = (int)(secondCircle / 3600.0f);
		if (hourCircle >= 1) {
			secondCircle -= 3600*hourCircle;
			tim = string.Empty + hourCircle + ":";
		}else{
			tim = "0:";
		}

		int minuteCircle = (int)(secondCircle / 60.0f);
		if (minuteCircle >= 1) {
			secondCircle -= 60*minuteCircle;
			if (minuteCircle < 10) {
				tim += "0" + minuteCircle + ":";
			}else{
				tim += string.Empty + minuteCircle + ":";
			}
		} else {
			tim += "00:";
		}

		int secondCircle2 = (int)secondCircle;
		if (secondCircle2 < 10) {
			tim += "0" + (secondCircle2);
		}else{
			tim += string.Empty + secondCircle2;
		}

		_item.timeRepair.text = tim;
		_item.speed.text = fontMainMap.forMenuBuildingTXT[66] + _coinSpeedFactor;
		// Counts how many times the factor can be divided by 10 while it is still above 10, and
		// shifts the coin icon by 0.07 per step. 5 gives 0, 25 gives 1, 100 gives 1 (since 10 is
		// not above 10) and 150 gives 2.
		float cost = (float)_coinSpeedFactor;
		byte count = 0;
		while (cost > 10.0f) {
			cost /= 10.0f;
			count++;
		}

		_item.coinPicture.transform.localPosition = new Vector3(0.8f + count * 0.07f, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// Commits a resource-paid upgrade. It copies the totals that resourseUpgrade.Compouse
	/// calculated, eleven entries in the fixed order log, lumber, stone, block, metal ore, gold
	/// ore, coal, metal, gold, food, coins. OpenUpgrade must have composed them first, then the
	/// result is saved.
	/// </summary>
	public void SubstractResourse()
	{
		DATA.resLog    = resourseUpgrade.newResourse[0];
		DATA.resLumber = resourseUpgrade.newResourse[1];
		DATA.resStone  = resourseUpgrade.newResourse[2];
		DATA.resBlock  = resourseUpgrade.newResourse[3];
		DATA.resMetalOre  = resourseUpgrade.newResourse[4];
		DATA.resGoldOre   = resourseUpgrade.newResourse[5];
		DATA.resCoal      = resourseUpgrade.newResourse[6];
		DATA.resMetal     = resourseUpgrade.newResourse[7];
		DATA.resGold      = resourseUpgrade.newResourse[8];
		DATA.resFood      = resourseUpgrade.newResourse[9];
		DATA.resCoins     = resourseUpgrade.newResourse[10];
		DATA.SaveResources();
		
	}
	
	/// <summary>
	/// Same copy as SubstractResourse, but it uses the no-resource panel's totals and also takes
	/// that panel's coin cost off the coin total before saving.
	/// </summary>
	public void SubstractResourseForGold()
	{
		DATA.resLog    = resourseUpgradeNoRes.newResourse[0];
		DATA.resLumber = resourseUpgradeNoRes.newResourse[1];
		DATA.resStone  = resourseUpgradeNoRes.newResourse[2];
		DATA.resBlock  = resourseUpgradeNoRes.newResourse[3];
		DATA.resMetalOre  = resourseUpgradeNoRes.newResourse[4];
		DATA.resGoldOre   = resourseUpgradeNoRes.newResourse[5];
		DATA.resCoal      = resourseUpgradeNoRes.newResourse[6];
		DATA.resMetal     = resourseUpgradeNoRes.newResourse[7];
		DATA.resGold      = resourseUpgradeNoRes.newResourse[8];
		DATA.resFood      = resourseUpgradeNoRes.newResourse[9];
		DATA.resCoins     = resourseUpgradeNoRes.newResourse[10] - resourseUpgradeNoRes.costCoins;
		DATA.SaveResources();
	}

    /// <summary>
    /// Converts a hue in degrees, a saturation, a value and an alpha to a Color. The hue is split
    /// into 60° sectors, and f is the position inside the sector. Sectors 0–4 each have a case;
    /// default covers sector 5 as well as hues of 360 or more and negative sectors.
    /// </summary>
    Color HSV2RGB(float h, float s, float v, float a)
    {
        // Zero saturation gives a grey of brightness v whatever the hue.
        if (s == 0)
        {
            return new Color(v, v, v, a);
        }

        float fh = h / 60.0f;
        int i = (int)fh;
        float f = fh - i;

        float p = v * (1.0f - s);
        float q = v * (1.0f - s * f);
        float t = v * (1.0f - s * (1.0f - f));

        Color result = new Color();
        result.a = a;
        switch (i)
        {
            case 0:
                result.r = v;
                result.g = t;
                result.b = p;
                break;

            case 1:
                result.r = q;
                result.g = v;
                result.b = p;
                break;

            case 2:
                result.r = p;
                result.g = v;
                result.b = t;
                break;

            case 3:
                result.r = p;
                result.g = q;
                result.b = v;
                break;

            case 4:
                result.r = t;
                result.g = p;
                result.b = v;
                break;

            default:
                result.r = v;
                result.g = p;
                result.b = q;
                break;
        }

        return result;
    }

    /// <summary>
    /// Writes a percent with one decimal place using the N1 format of the current culture, and
    /// tints the material with the same hue mapping as the tool percent labels.
    /// </summary>
    void CalculatePersent(TextMesh _text, float _persent, Material _material)
    {
        _text.text = string.Empty + string.Format("{0:N1}", _persent) + "%";
        _material.color = HSV2RGB(_persent, 0.86f, 1f, 1f);
    }
	
	/// <summary>
	/// Counts the decimal digits of cost: 0 or a negative cost gives 0, 5 gives 1 and 250 gives 3.
	/// The icon is then placed at x = 0.59 + 0.06 per digit, with z fixed at -0.3.
	/// </summary>
	void OffsetPictureCoin(int cost, Transform obj) {
		byte count = 0; 
		while (cost > 0) {
			cost /= 10;
			count++;
		}
		obj.localPosition = new Vector3 (0.59f + count * 0.06f, 0.0f, -0.3f );
	}
}
