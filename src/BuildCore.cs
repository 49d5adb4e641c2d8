/*
 * Drives the building menu panels of a city-building map. Each public UpdateInfoBuild method takes
 * a building id from 1 to 26, picks that building's localized titles and current level from the
 * static DATA store, and hands them to a private Short helper that fills one panel's TextMesh
 * fields. The upgrade and no-resources paths also run a resource composer, and SubstractResourse
 * or SubstractResourseForGold later writes that composer's totals into DATA and saves them. The
 * progress path sets calculateTime and IDbuild, after which Update redraws the bar and countdown
 * every frame from the building's static timer. Every other panel path clears calculateTime, which
 * stops the countdown.
 */
using UnityEngine;

/// <summary>
/// Holds inspector-wired references for six panels. The suffix on each field name (NB, I, B, NR, P,
/// C) groups it with one panel, and each panel is written by its own private Short helper below.
/// </summary>
public class BuildCore : MonoBehaviour
{
    /// <summary>
    /// Composer for upgrades paid in resources. ShortUIBU calls Compouse on it and then reads
    /// accessUpgrade, and SubstractResourse copies its newResourse array into DATA.
    /// </summary>
    public ResourseCompouse resourseCompouse;
    /// <summary>
    /// Composer for the no-resources panel. ShortUIBNR calls CompouseNoRes and reads costCoins for
    /// the buy caption, and SubstractResourseForGold commits its newResourse array minus that coin
    /// cost.
    /// </summary>
    public ResourseCompouseNoRes resourseCompouseNoRes;
	/// <summary>
	/// Source of the per-building tables, such as upgradingTime, timeWork and resurseNeed, which
	/// are indexed by the building's current DATA level. It is also the route to the message system
	/// through dragonSystem.
	/// </summary>
	public SystemBuild systemBuild;
    
    /// <summary>
    /// Message panel fields, all written by ShortUIBM.
    /// </summary>
    public TextMesh namesNB, discr1, discr2;
    /// <summary>
    /// Button sprites are held here but never changed by this class; only their captions below are
    /// set.
    /// </summary>
    public SpriteRenderer butCancelNB, butShowNB;
    public TextMesh butTextCancelNB, butTextShowNB;

    /// <summary>
    /// Info panel fields, written by ShortUIBI, which appends the level to the name.
    /// </summary>
    public TextMesh namesI, discrI;
    public SpriteRenderer butCancelI;
    public TextMesh butTextCancelI;

    /// <summary>
    /// Build/upgrade panel fields, written by ShortUIBU; the description in discrB depends on the
    /// building id.
    /// </summary>
    public TextMesh namesB, discrB;
    public SpriteRenderer butBuildB, butCancelB;
    public TextMesh butTextBuildB, butTextCancelB;

    /// <summary>
    /// No-resources panel fields, written by ShortUIBNR. coinPicNR is shifted right by
    /// OffsetPictureCoin as the coin price gains digits.
    /// </summary>
    public TextMesh namesNR, discrNR;
    public SpriteRenderer butBuyNR, butBuyExitNR, coinPicNR;
    public TextMesh butTextBuyNR;


	/// <summary>
	/// Copied from resourseCompouse.accessUpgrade on every ShortUIBU call, so it describes the last
	/// building shown in the upgrade panel. No other method in this class resets it.
	/// </summary>
	[HideInInspector]public bool accessBuild;


    /// <summary>
    /// Progress panel fields. namesP is set once by ShortIBP, while time and the two bars are
    /// redrawn by ProcessingLine on each frame the countdown runs.
    /// </summary>
    public TextMesh namesP, time;
    public SpriteRenderer lineBar, lineBarLight;
    /// <summary>
    /// Gate for the per-frame countdown in Update. Only ShortIBP sets it to true.
    /// UpdateInfoBuildMessage, Info, Update, NoRes and Complete each clear it before drawing their
    /// panel.
    /// </summary>
    public bool calculateTime;
    /// <summary>
    /// Building id from 1 to 26 whose static timer Update reads. It is set together with
    /// calculateTime in ShortIBP. Any id outside that range makes the switch in Update do nothing.
    /// </summary>
    [HideInInspector]public byte IDbuild;
    /// <summary>
    /// Last coin speed factor passed to ProcessingLine. It is refreshed on every frame the timer
    /// runs for a building whose startUpgrading is true.
    /// </summary>
    [HideInInspector]public int coinSpeedFact;
    /// <summary>
    /// Progress panel buttons. ProcessingLine moves coinPicP according to how many digits the speed
    /// factor has, so the icon sits after the number in the caption.
    /// </summary>
    public SpriteRenderer butSpeedP, butCancelP, coinPicP;
    public TextMesh butTextSpeedP, butTextCancelP;

    /// <summary>
    /// Completion panel fields, written by ShortIBC.
    /// </summary>
    public TextMesh namesC;
    public SpriteRenderer butCompleteC;
    public TextMesh butTextCompleteC;

	/// <summary>
	/// Localized string tables, all read by fixed index. forMenuQuestTXT supplies level-0 titles.
	/// forMenuBuildingTXT and forMenuBuildingCoreTXT supply upgrade titles, descriptions, suffixes
	/// and button captions.
	/// </summary>
	public FontMainMap fontMainMap;
	
    /// <summary>
    /// Runs every frame but does work only after ShortIBP has set calculateTime. For the selected
    /// IDbuild it checks that building's static startUpgrading flag. It then passes the elapsed
    /// time, the upgrade duration for the current DATA level and the coin speed factor to
    /// ProcessingLine. While the flag is false, the bar and countdown keep whatever they last
    /// showed.
    /// </summary>
    void Update()
    {
        if (calculateTime)
        {
            // Each case pairs a static Build_ class with a SystemBuild table. Id 2 reads its timer
            // from Build_kirpZavod but its duration and factor from build_kamenolomnya, which is
            // the same table ids 2 use in the other switches. Ids 24 and 25 index build_house1 and
            // build_house2 with DATA.build_dom1 and DATA.build_dom2.
            switch (IDbuild)
            {
                case (1):
                    // startUpgrading and timeNow are static members, so this class reads a single
                    // timer per building type rather than one per instance.
                    if (Build_lesopilka.startUpgrading)
                        ProcessingLine(Build_lesopilka.timeNow, systemBuild.build_lesopilka.upgradingTime[DATA.build_lesopilka], systemBuild.build_lesopilka.coinSpeedFactor);
                    break;
                case (2):
                    if (Build_kirpZavod.startUpgrading)
                        ProcessingLine(Build_kirpZavod.timeNow, systemBuild.build_kamenolomnya.upgradingTime[DATA.build_kirpZavod], systemBuild.build_kamenolomnya.coinSpeedFactor);
                    break;
                case (3):
                    if (Build_kuznica.startUpgrading)
                        ProcessingLine(Build_kuznica.timeNow, systemBuild.build_Kuznica.upgradingTime[DATA.build_kuznica], systemBuild.build_Kuznica.coinSpeedFactor);
                    break;
                case (4):
                    if (Build_ribak.startUpgrading)
                        ProcessingLine(Build_ribak.timeNow, systemBuild.build_ribak.upgradingTime[DATA.build_ribak], systemBuild.build_ribak.coinSpeedFactor);
                    break;
                case (5):
                    if (Build_kladoiskatel.startUpgrading)
                        ProcessingLine(Build_kladoiskatel.timeNow, systemBuild.build_kladoiskatel.upgradingTime[DATA.build_kladoiskatel], systemBuild.build_kladoiskatel.coinSpeedFactor);
                    break;
                case (6):
                    if (Build_geolog.startUpgrading)
                        ProcessingLine(Build_geolog.timeNow, systemBuild.build_geolog.upgradingTime[DATA.build_geolog], systemBuild.build_geolog.coinSpeedFactor);
                    break;
                case (7):
                    if (Build_lodka.startUpgrading)
                        ProcessingLine(Build_lodka.timeNow, systemBuild.build_lodka.upgradingTime[DATA.build_lodka], systemBuild.build_lodka.coinSpeedFactor);
                    break;
                case (8):
                    if (Build_remeslenaya.startUpgrading)
                        ProcessingLine(Build_remeslenaya.timeNow, systemBuild.build_remeslenaya.upgradingTime[DATA.build_remeslennaya], systemBuild.build_remeslenaya.coinSpeedFactor);
                    break;
                case (9):
                    if (Build_liteiniy.startUpgrading)
                        ProcessingLine(Build_liteiniy.timeNow, systemBuild.build_liteiniy.upgradingTime[DATA.build_liteiniy], systemBuild.build_liteiniy.coinSpeedFactor);
                    break;
                case (10):
                    if (Build_koster.startUpgrading)
                        ProcessingLine(Build_koster.timeNow, systemBuild.build_koster.upgradingTime[DATA.build_koster], systemBuild.build_koster.coinSpeedFactor);
                    break;
                case (11):
                    if (Build_altar.startUpgrading)
                        ProcessingLine(Build_altar.timeNow, systemBuild.build_altar.upgradingTime[DATA.build_altar], systemBuild.build_altar.coinSpeedFactor);
                    break;
                case (12):
                    if (Build_kazino.startUpgrading)
                        ProcessingLine(Build_kazino.timeNow, systemBuild.build_kazino.upgradingTime[DATA.build_kazino], systemBuild.build_kazino.coinSpeedFactor);
                    break;
                case (13):
                    if (Build_observatory.startUpgrading)
                        ProcessingLine(Build_observatory.timeNow, systemBuild.build_observatory.upgradingTime[DATA.build_observatory], systemBuild.build_observatory.coinSpeedFactor);
                    break;
                case (14):
                    if (Build_most.startUpgrading)
                        ProcessingLine(Build_most.timeNow, systemBuild.build_most.upgradingTime[DATA.build_most], systemBuild.build_most.coinSpeedFactor);
                    break;
                case (15):
                    if (Build_rinok.startUpgrading)
                        ProcessingLine(Build_rinok.timeNow, systemBuild.build_rinok.upgradingTime[DATA.build_rinok], systemBuild.build_rinok.coinSpeedFactor);
                    break;
                case (16):
                    if (Build_fontan.startUpgrading)
                        ProcessingLine(Build_fontan.timeNow, systemBuild.build_fontan.upgradingTime[DATA.build_fontan], systemBuild.build_fontan.coinSpeedFactor);
                    break;
                case (17):
                    if (Build_kolodec.startUpgrading)
                        ProcessingLine(Build_kolodec.timeNow, systemBuild.build_kolodec.upgradingTime[DATA.build_kolodec], systemBuild.build_kolodec.coinSpeedFactor);
                    break;
                case (18):
                    if (Build_melnica.startUpgrading)
                        ProcessingLine(Build_melnica.timeNow, systemBuild.build_melnica.upgradingTime[DATA.build_melnica], systemBuild.build_melnica.coinSpeedFactor);
                    break;
                case (19):
                    if (Build_pole.startUpgrading)
                        ProcessingLine(Build_pole.timeNow, systemBuild.build_pole.upgradingTime[DATA.build_pole], systemBuild.build_pole.coinSpeedFactor);
                    break;
                case (20):
                    if (Build_pekarnya.startUpgrading)
                        ProcessingLine(Build_pekarnya.timeNow, systemBuild.build_pekarnya.upgradingTime[DATA.build_pekarnya], systemBuild.build_pekarnya.coinSpeedFactor);
                    break;
                case (21):
                    if (Build_ferma.startUpgrading)
                        ProcessingLine(Build_ferma.timeNow, systemBuild.build_ferma.upgradingTime[DATA.build_ferma], systemBuild.build_ferma.coinSpeedFactor);
                    break;
                case (22):
                    if (Build_uvelirnaya.startUpgrading)
                        ProcessingLine(Build_uvelirnaya.timeNow, systemBuild.build_uvelirnaya.upgradingTime[DATA.build_uvelirnaya], systemBuild.build_uvelirnaya.coinSpeedFactor);
                    break;
                case (23):
                    if (Build_monetniyDvor.startUpgrading)
                        ProcessingLine(Build_monetniyDvor.timeNow, systemBuild.build_monetniyDvor.upgradingTime[DATA.build_monetniyDvor], systemBuild.build_monetniyDvor.coinSpeedFactor);
                    break;
                case (24):
                    if (Build_house1.startUpgrading)
                        ProcessingLine(Build_house1.timeNow, systemBuild.build_house1.upgradingTime[DATA.build_dom1], systemBuild.build_house1.coinSpeedFactor);
                    break;
                case (25):
                    if (Build_house2.startUpgrading)
                        ProcessingLine(Build_house2.timeNow, systemBuild.build_house2.upgradingTime[DATA.build_dom2], systemBuild.build_house2.coinSpeedFactor);
                    break;
                case (26):
                    if (Build_zamok.startUpgrading)
                        ProcessingLine(Build_zamok.timeNow, systemBuild.build_zamok.upgradingTime[DATA.build_zamok], systemBuild.build_zamok.coinSpeedFactor);
                    break;
            }

        }
    }

    /// <summary>
    /// Draws one frame of the progress panel from the elapsed and total seconds. It sets the bar
    /// scale and position, an H:MM:SS remaining-time string, the speed-up caption and the coin icon
    /// offset. Because _timeNow is a float, the fraction below uses float division even though
    /// _workTime is an int.
    /// </summary>
    void ProcessingLine(float _timeNow, int _workTime, int _coinSpeedFactor)
    {
        // Fraction done. For example, 30 s elapsed of 120 gives 0.25.
        float lBa = _timeNow / _workTime;
        // Mathf.Lerp clamps its t to 0..1, so the bar's x runs from -1.28 at the start to 0 at the
        // end; a fraction of 0.25 gives -0.96. The scale set below uses the unclamped lBa.
        float lBa2 = Mathf.Lerp(-1.28f, 0, lBa);
        lineBar.transform.localScale = new Vector3(lBa, 1, 1);
        lineBar.transform.localPosition = new Vector3(lBa2, 0, 0);

        // The highlight strip is scaled 3.5 times wider than the bar at the same fraction, so 0.25
        // gives 0.875. It shares the bar's x position.
        lineBarLight.transform.localScale = new Vector3(lBa * 3.5f, 1, 1);
        lineBarLight.transform.localPosition = new Vector3(lBa2, 0, 0);

		// Remaining seconds, still fractional. The string is built by removing whole hours, then
		// whole minutes, and then truncating what is left.
		float _time = _workTime - _timeNow;
		string _timeString = string.Empty;
		
		// Hours are printed without padding and followed by a colon. For example, 3725 s left
		// gives 1 hour and leaves 125 s; under an hour, the string starts with 0:.
		int _hours = (int)(_time / 3600);
		if(_hours >= 1)
		{
		    _time -=  (3600 * _hours);
		    _timeString = string.Empty + _hours + ":";
        }
        else
        {
            _timeString = "0:";
        }

		// With 125 s left this gives 2 minutes and leaves 5 s. Minutes below ten get a leading
		// zero and zero minutes print as 00, so the field is always two digits.
		int _minutes = (int)(_time / 60);
		if(_minutes >= 1)
		{
		    _time -=  (60 * _minutes);
			if(_minutes < 10)
				_timeString += "0" + _minutes + ":";
			else
				_timeString += string.Empty + _minutes + ":";
		} 
		else
			_timeString += "00:";
		
		// The cast truncates rather than rounds, so 3725.9 s left prints 1:02:05. A remaining time
		// under a minute prints as 0:00:SS.
		int _seconds = (int)_time;
		if(_seconds < 10)
			_timeString += "0" + _seconds;
		else
			_timeString += string.Empty + _seconds;
		
		time.text = _timeString;

		// The caption is a fixed localized prefix followed by the raw factor. The same value is
		// stored in coinSpeedFact on every call.
		butTextSpeedP.text = fontMainMap.forMenuBuildingTXT[66] + _coinSpeedFactor;
        coinSpeedFact = _coinSpeedFactor;

        // Counts decimal digits by repeated float division. For 250 the value goes 25, 2.5, 0.25,
        // so d is 3 and the icon sits at 0.7 + 3 × 0.06 = 0.88.
        float _intF = _coinSpeedFactor;
        byte d = 0;
        while (_intF >= 1)
        {
            _intF /= 10;
            d++;
        }
        // After the loop _intF is below 1, and it equals 0 only when the factor was 0. That case
        // gets 0.76, the same spot as a one-digit factor (0.7 + 0.06). A negative factor skips the
        // loop, is not 0, and lands at 0.7.
        if (_intF == 0)
            coinPicP.transform.localPosition = new Vector3(0.76f, 0, 0);
        else
            coinPicP.transform.localPosition = new Vector3(0.7f + d * 0.06f, 0, 0);
    }





    //------------ UPDATE HEADER INFORMATION -------------------
    public void UpdateInfoBuildMessage(byte idBuild, string _discr1, string _discr2)
    {
        // Clearing calculateTime first stops Update from redrawing the progress panel once this
        // panel takes over. The title index into forMenuQuestTXT does not follow the id: id 5 uses
        // 70, id 10 uses 71, id 16 uses 72, and several neighbours are swapped. An id outside
        // 1..26 changes no text but still stops the countdown.
        calculateTime = false;

        switch(idBuild)
        {
            case(1):
			ShortUIBM(fontMainMap.forMenuQuestTXT[3], _discr1, _discr2);
            break;

            case(2):
			ShortUIBM(fontMainMap.forMenuQuestTXT[5], _discr1, _discr2);
            break;

            case(3):
			ShortUIBM(fontMainMap.forMenuQuestTXT[6], _discr1, _discr2);
            break;

            case(4):
			ShortUIBM(fontMainMap.forMenuQuestTXT[7], _discr1, _discr2);
            break;

            case(5):
			ShortUIBM(fontMainMap.forMenuQuestTXT[70], _discr1, _discr2);
            break;

            case(6):
			ShortUIBM(fontMainMap.forMenuQuestTXT[10], _discr1, _discr2);
            break;

            case(7):
			ShortUIBM(fontMainMap.forMenuQuestTXT[8], _discr1, _discr2);
            break;

            case(8):
			ShortUIBM(fontMainMap.forMenuQuestTXT[12], _discr1, _discr2);
            break;

            case(9):
			ShortUIBM(fontMainMap.forMenuQuestTXT[11], _discr1, _discr2);
            break;

            case(10):
			ShortUIBM(fontMainMap.forMenuQuestTXT[71], _discr1, _discr2);
            break;

            case(11):
			ShortUIBM(fontMainMap.forMenuQuestTXT[9], _discr1, _discr2);
            break;

            case(12):
			ShortUIBM(fontMainMap.forMenuQuestTXT[13], _discr1, _discr2);
            break;

            case(13):
			ShortUIBM(fontMainMap.forMenuQuestTXT[14], _discr1, _discr2);
            break;

            case(14):
			ShortUIBM(fontMainMap.forMenuQuestTXT[15], _discr1, _discr2);
                // Id 14 also queues message 15 in the shared message system. The upgrade path for
                // the same id makes the same call.
                systemBuild.dragonSystem.control.optionsUpPlane.messageSys.AddMessage(15);
            break;

            case(15):
			ShortUIBM(fontMainMap.forMenuQuestTXT[16], _discr1, _discr2);
            break;

            case(16):
			ShortUIBM(fontMainMap.forMenuQuestTXT[72], _discr1, _discr2);
            break;

            case(17):
			ShortUIBM(fontMainMap.forMenuQuestTXT[17], _discr1, _discr2);
            break;

            case(18):
			ShortUIBM(fontMainMap.forMenuQuestTXT[19], _discr1, _discr2);
            break;

            case(19):
			ShortUIBM(fontMainMap.forMenuQuestTXT[18], _discr1, _discr2);
            break;

            case(20):
			ShortUIBM(fontMainMap.forMenuQuestTXT[20], _discr1, _discr2);
            break;

            case(21):
			ShortUIBM(fontMainMap.forMenuQuestTXT[21], _discr1, _discr2);
            break;

            case(22):
			ShortUIBM(fontMainMap.forMenuQuestTXT[22], _discr1, _discr2);
            break;

            case(23):
			ShortUIBM(fontMainMap.forMenuQuestTXT[23], _discr1, _discr2);
            break;

            case(24):
			ShortUIBM(fontMainMap.forMenuQuestTXT[25], _discr1, _discr2);
            break;

            case(25):
			ShortUIBM(fontMainMap.forMenuQuestTXT[24], _discr1, _discr2);
            break;

            case(26):
			ShortUIBM(fontMainMap.forMenuQuestTXT[26], _discr1, _discr2);
            break;
        }
    }
    /// <summary>
    /// Only ids 6, 7, 13, 14, 17, 24, 25 and 26 have an info panel; any other id only clears
    /// calculateTime. The current level from DATA is passed so that ShortUIBI can print it next to
    /// the name.
    /// </summary>
    public void UpdateInfoBuildInfo(byte idBuild, string _discr)
    {
        calculateTime = false;

        switch(idBuild)
        {
            case(6):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[6], _discr, DATA.build_geolog);
            break;

            case(7):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[4], _discr, DATA.build_lodka);
            break;

            case(13):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[12], _discr, DATA.build_observatory);
            break;

            case(14):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[13], _discr, DATA.build_most);
            break;

            case(17):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[16], _discr, DATA.build_kolodec);
            break;

            case(24):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[24], _discr, DATA.build_dom1);
            break;

            case(25):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[23], _discr, DATA.build_dom2);
            break;

            case(26):
			ShortUIBI(fontMainMap.forMenuBuildingTXT[25], _discr, DATA.build_zamok);
            break;
        }
    }
    /// <summary>
    /// Prepares the build/upgrade panel. Each case passes the current level, a level-0 title from
    /// forMenuQuestTXT, and an upgrade title built as prefix + (level + 1) + suffix, so level 2
    /// shows 3. It also passes the cost array from GetResourseForUpgrade and up to four numbers
    /// whose meaning depends on the id. ShortUIBU decides how to print those numbers.
    /// </summary>
    public void UpdateInfoBuildUpdate(byte idBuild)
    {
        // Writes the id to the Unity console on every call.
        print("ID = " + idBuild);
        calculateTime = false;

        switch(idBuild)
        {
            case(1):
			// Production buildings pass, in order, an input amount, a second input (0 here), an
			// output amount and the work time. The time is in whole minutes because timeWork / 60
			// must be an integer division to fit the int parameter, so 150 s shows as 2.
			ShortUIBU(idBuild, DATA.build_lesopilka, fontMainMap.forMenuQuestTXT[3], fontMainMap.forMenuBuildingCoreTXT[0] + (DATA.build_lesopilka + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_lesopilka.GetResourseForUpgrade(), systemBuild.build_lesopilka.resurseNeed[DATA.build_lesopilka], 0, systemBuild.build_lesopilka.resurseGet[DATA.build_lesopilka], systemBuild.build_lesopilka.timeWork[DATA.build_lesopilka] / 60);
            break;

            case(2):
			// Id 2 takes its cost array and tables from build_kamenolomnya while indexing them by
			// DATA.build_kirpZavod.
			ShortUIBU(idBuild, DATA.build_kirpZavod, fontMainMap.forMenuQuestTXT[5], fontMainMap.forMenuBuildingCoreTXT[1] + (DATA.build_kirpZavod + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_kamenolomnya.GetResourseForUpgrade(), systemBuild.build_kamenolomnya.resurseNeed[DATA.build_kirpZavod], 0, systemBuild.build_kamenolomnya.resurseGet[DATA.build_kirpZavod], systemBuild.build_kamenolomnya.timeWork[DATA.build_kirpZavod] / 60);
            break;

            case(3):
			// Ids that pass only the cost array rely on the defaults of 0; their descriptions in
			// ShortUIBU use fixed strings or read DATA directly.
			ShortUIBU(idBuild, DATA.build_kuznica, fontMainMap.forMenuQuestTXT[6], fontMainMap.forMenuBuildingCoreTXT[2] + (DATA.build_kuznica + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_Kuznica.GetResourseForUpgrade());
            break;

            case(4):
			// Id 4 has no input, so both need slots are 0. Only its output and minutes appear in
			// the description.
			ShortUIBU(idBuild, DATA.build_ribak, fontMainMap.forMenuQuestTXT[7], fontMainMap.forMenuBuildingCoreTXT[3] + (DATA.build_ribak + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_ribak.GetResourseForUpgrade(), 0, 0, systemBuild.build_ribak.resurseGet[DATA.build_ribak], systemBuild.build_ribak.timeWork[DATA.build_ribak] / 60);
            break;

            case(5):
			ShortUIBU(idBuild, DATA.build_kladoiskatel, fontMainMap.forMenuQuestTXT[70], fontMainMap.forMenuBuildingCoreTXT[9] + (DATA.build_kladoiskatel + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_kladoiskatel.GetResourseForUpgrade());
            break;

            case(6):
			ShortUIBU(idBuild, DATA.build_geolog, fontMainMap.forMenuQuestTXT[10], fontMainMap.forMenuBuildingCoreTXT[6] + (DATA.build_geolog + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_geolog.GetResourseForUpgrade());
            break;

            case(7):
			ShortUIBU(idBuild, DATA.build_lodka, fontMainMap.forMenuQuestTXT[8], fontMainMap.forMenuBuildingCoreTXT[4] + (DATA.build_lodka + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_lodka.GetResourseForUpgrade());
            break;

            case(8):
			ShortUIBU(idBuild, DATA.build_remeslennaya, fontMainMap.forMenuQuestTXT[12], fontMainMap.forMenuBuildingCoreTXT[10] + (DATA.build_remeslennaya + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_remeslenaya.GetResourseForUpgrade(), systemBuild.build_remeslenaya.resurseNeed[DATA.build_remeslennaya], 0, systemBuild.build_remeslenaya.resurseGet[DATA.build_remeslennaya], systemBuild.build_remeslenaya.timeWork[DATA.build_remeslennaya] / 60);
            break;

            case(9):
			// Id 9 fills both need slots, one from each of its two input tables. ShortUIBU prints
			// both.
			ShortUIBU(idBuild, DATA.build_liteiniy, fontMainMap.forMenuQuestTXT[11], fontMainMap.forMenuBuildingCoreTXT[7] + (DATA.build_liteiniy + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_liteiniy.GetResourseForUpgrade(), systemBuild.build_liteiniy.resurseNeedOre[DATA.build_liteiniy], systemBuild.build_liteiniy.resurseNeedUgol[DATA.build_liteiniy], systemBuild.build_liteiniy.resurseGet[DATA.build_liteiniy], systemBuild.build_liteiniy.timeWork[DATA.build_liteiniy] / 60);
            break;

            case(10):
			// Id 10 reuses the two need slots for a minimum and a maximum yield, and ShortUIBU
			// turns the minimum into a rounded 9% figure. Opening this panel also queues message
			// 14.
			ShortUIBU(idBuild, DATA.build_koster, fontMainMap.forMenuQuestTXT[71], fontMainMap.forMenuBuildingCoreTXT[8] + (DATA.build_koster + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_koster.GetResourseForUpgrade(), systemBuild.build_koster.resurseGetMin[DATA.build_koster], systemBuild.build_koster.resurseGetMax[DATA.build_koster]);
                systemBuild.dragonSystem.control.optionsUpPlane.messageSys.AddMessage(14);
            break;

            case(11):
			ShortUIBU(idBuild, DATA.build_altar, fontMainMap.forMenuQuestTXT[9], fontMainMap.forMenuBuildingCoreTXT[5] + (DATA.build_altar + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_altar.GetResourseForUpgrade(), 0, 0, 0, systemBuild.build_altar.shieldTimeMax[DATA.build_altar] / 3600);
            break;

            case(12):
			ShortUIBU(idBuild, DATA.build_kazino, fontMainMap.forMenuQuestTXT[13], fontMainMap.forMenuBuildingCoreTXT[11] + (DATA.build_kazino + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_kazino.GetResourseForUpgrade());
            break;

            case(13):
			ShortUIBU(idBuild, DATA.build_observatory, fontMainMap.forMenuQuestTXT[14], fontMainMap.forMenuBuildingCoreTXT[12] + (DATA.build_observatory + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_observatory.GetResourseForUpgrade());
            break;

            case(14):
			ShortUIBU(idBuild, DATA.build_most, fontMainMap.forMenuQuestTXT[15], fontMainMap.forMenuBuildingCoreTXT[13] + (DATA.build_most + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_most.GetResourseForUpgrade());
                systemBuild.dragonSystem.control.optionsUpPlane.messageSys.AddMessage(15);
            break;

            case(15):
			ShortUIBU(idBuild, DATA.build_rinok, fontMainMap.forMenuQuestTXT[16], fontMainMap.forMenuBuildingCoreTXT[14] + (DATA.build_rinok + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_rinok.GetResourseForUpgrade());
            break;

            case(16):
			// Id 16 passes a minimum and maximum like id 10, but ShortUIBU prints them unchanged.
			ShortUIBU(idBuild, DATA.build_fontan, fontMainMap.forMenuQuestTXT[72], fontMainMap.forMenuBuildingCoreTXT[15] + (DATA.build_fontan + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_fontan.GetResourseForUpgrade(), systemBuild.build_fontan.resurseGetMin[DATA.build_fontan], systemBuild.build_fontan.resurseGetMax[DATA.build_fontan]);
            break;

            case(17):
			ShortUIBU(idBuild, DATA.build_kolodec, fontMainMap.forMenuQuestTXT[17], fontMainMap.forMenuBuildingCoreTXT[16] + (DATA.build_kolodec + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_kolodec.GetResourseForUpgrade());
                // Queues message 17 after the panel is filled.
                systemBuild.dragonSystem.control.optionsUpPlane.messageSys.AddMessage(17);
            break;

            case(18):
			ShortUIBU(idBuild, DATA.build_melnica, fontMainMap.forMenuQuestTXT[19], fontMainMap.forMenuBuildingCoreTXT[18] + (DATA.build_melnica + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_melnica.GetResourseForUpgrade(), systemBuild.build_melnica.resurseNeed[DATA.build_melnica], 0, systemBuild.build_melnica.resurseGet[DATA.build_melnica], systemBuild.build_melnica.timeWork[DATA.build_melnica] / 60);
            break;

            case(19):
			// Id 19 passes an empty upgrade title, so at any level above 0 namesB is blank. The
			// no-resources path uses forMenuBuildingCoreTXT[17] for the same id instead.
			ShortUIBU(idBuild, DATA.build_pole, fontMainMap.forMenuQuestTXT[18], string.Empty,
                systemBuild.build_pole.GetResourseForUpgrade());
                systemBuild.dragonSystem.control.optionsUpPlane.messageSys.AddMessage(18);
            break;

            case(20):
			ShortUIBU(idBuild, DATA.build_pekarnya, fontMainMap.forMenuQuestTXT[20], fontMainMap.forMenuBuildingCoreTXT[19] + (DATA.build_pekarnya + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_pekarnya.GetResourseForUpgrade(), systemBuild.build_pekarnya.resurseNeed[DATA.build_pekarnya], 0, systemBuild.build_pekarnya.resurseGet[DATA.build_pekarnya], systemBuild.build_pekarnya.timeWork[DATA.build_pekarnya] / 60);
            break;

            case(21):
			ShortUIBU(idBuild, DATA.build_ferma, fontMainMap.forMenuQuestTXT[21], fontMainMap.forMenuBuildingCoreTXT[20] + (DATA.build_ferma + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_ferma.GetResourseForUpgrade(), systemBuild.build_ferma.resurseNeed[DATA.build_ferma], 0, systemBuild.build_ferma.resurseGet[DATA.build_ferma], systemBuild.build_ferma.timeWork[DATA.build_ferma] / 60);
            break;

            case(22):
			ShortUIBU(idBuild, DATA.build_uvelirnaya, fontMainMap.forMenuQuestTXT[22], fontMainMap.forMenuBuildingCoreTXT[21] + (DATA.build_uvelirnaya + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_uvelirnaya.GetResourseForUpgrade(), systemBuild.build_uvelirnaya.resurseNeedDiam[DATA.build_uvelirnaya], systemBuild.build_uvelirnaya.resurseNeedGold[DATA.build_uvelirnaya], systemBuild.build_uvelirnaya.resurseGet[DATA.build_uvelirnaya], systemBuild.build_uvelirnaya.timeWork[DATA.build_uvelirnaya] / 60);
            break;

            case(23):
			ShortUIBU(idBuild, DATA.build_monetniyDvor, fontMainMap.forMenuQuestTXT[23], fontMainMap.forMenuBuildingCoreTXT[22] + (DATA.build_monetniyDvor + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_monetniyDvor.GetResourseForUpgrade(), systemBuild.build_monetniyDvor.resurseNeed[DATA.build_monetniyDvor], 0, systemBuild.build_monetniyDvor.resurseGet[DATA.build_monetniyDvor], systemBuild.build_monetniyDvor.timeWork[DATA.build_monetniyDvor] / 60);
            break;

            case(24):
			ShortUIBU(idBuild, DATA.build_dom1, fontMainMap.forMenuQuestTXT[25], fontMainMap.forMenuBuildingCoreTXT[24] + (DATA.build_dom1 + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_house1.GetResourseForUpgrade());
                // Id 24 queues message 20 when its upgrade panel opens.
                systemBuild.dragonSystem.control.optionsUpPlane.messageSys.AddMessage(20);
            break;

            case(25):
			ShortUIBU(idBuild, DATA.build_dom2, fontMainMap.forMenuQuestTXT[24], fontMainMap.forMenuBuildingCoreTXT[23] + (DATA.build_dom2 + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_house2.GetResourseForUpgrade());
            break;

            case(26):
			ShortUIBU(idBuild, DATA.build_zamok, fontMainMap.forMenuQuestTXT[26], fontMainMap.forMenuBuildingCoreTXT[25] + (DATA.build_zamok + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                systemBuild.build_zamok.GetResourseForUpgrade());
            break;
        }
    }
    public void UpdateInfoBuildNoRes(byte idBuild)
    {
        // Prepares the no-resources panel with the same titles and cost arrays as
        // UpdateInfoBuildUpdate, except that id 19 gets a full upgrade title here. ShortUIBNR then
        // shows the coin price that resourseCompouseNoRes computes from that array. Unlike the
        // upgrade path, none of these cases queue messages.
        calculateTime = false;
        switch (idBuild)
        {
            case (1):
			ShortUIBNR(DATA.build_lesopilka, fontMainMap.forMenuQuestTXT[3], fontMainMap.forMenuBuildingCoreTXT[0] + (DATA.build_lesopilka + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_lesopilka.GetResourseForUpgrade());
                break;

            case (2):
			// As in the upgrade path, id 2 reads its costs from build_kamenolomnya.
			ShortUIBNR(DATA.build_kirpZavod, fontMainMap.forMenuQuestTXT[5], fontMainMap.forMenuBuildingCoreTXT[1] + (DATA.build_kirpZavod + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_kamenolomnya.GetResourseForUpgrade());
                break;

            case (3):
			ShortUIBNR(DATA.build_kuznica, fontMainMap.forMenuQuestTXT[6], fontMainMap.forMenuBuildingCoreTXT[2] + (DATA.build_kuznica + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_Kuznica.GetResourseForUpgrade());
                break;

            case (4):
			ShortUIBNR(DATA.build_ribak, fontMainMap.forMenuQuestTXT[7], fontMainMap.forMenuBuildingCoreTXT[3] + (DATA.build_ribak + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_ribak.GetResourseForUpgrade());
                break;

            case (5):
			ShortUIBNR(DATA.build_kladoiskatel, fontMainMap.forMenuQuestTXT[70], fontMainMap.forMenuBuildingCoreTXT[9] + (DATA.build_kladoiskatel + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_kladoiskatel.GetResourseForUpgrade());
                break;

            case (6):
			ShortUIBNR(DATA.build_geolog, fontMainMap.forMenuQuestTXT[10], fontMainMap.forMenuBuildingCoreTXT[6] + (DATA.build_geolog + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_geolog.GetResourseForUpgrade());
                break;

            case (7):
			ShortUIBNR(DATA.build_lodka, fontMainMap.forMenuQuestTXT[8], fontMainMap.forMenuBuildingCoreTXT[4] + (DATA.build_lodka + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_lodka.GetResourseForUpgrade());
                break;

            case (8):
			ShortUIBNR(DATA.build_remeslennaya, fontMainMap.forMenuQuestTXT[12], fontMainMap.forMenuBuildingCoreTXT[10] + (DATA.build_remeslennaya + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_remeslenaya.GetResourseForUpgrade());
                break;

            case (9):
			ShortUIBNR(DATA.build_liteiniy, fontMainMap.forMenuQuestTXT[11], fontMainMap.forMenuBuildingCoreTXT[7] + (DATA.build_liteiniy + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_liteiniy.GetResourseForUpgrade());
                break;

            case (10):
			ShortUIBNR(DATA.build_koster, fontMainMap.forMenuQuestTXT[71], fontMainMap.forMenuBuildingCoreTXT[8] + (DATA.build_koster + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_koster.GetResourseForUpgrade());
                break;

            case (11):
			ShortUIBNR(DATA.build_altar, fontMainMap.forMenuQuestTXT[9], fontMainMap.forMenuBuildingCoreTXT[5] + (DATA.build_altar + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_altar.GetResourseForUpgrade());
                break;

            case (12):
			ShortUIBNR(DATA.build_kazino, fontMainMap.forMenuQuestTXT[13], fontMainMap.forMenuBuildingCoreTXT[11] + (DATA.build_kazino + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_kazino.GetResourseForUpgrade());
                break;

            case (13):
			ShortUIBNR(DATA.build_observatory, fontMainMap.forMenuQuestTXT[14], fontMainMap.forMenuBuildingCoreTXT[12] + (DATA.build_observatory + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_observatory.GetResourseForUpgrade());
                break;

            case (14):
			ShortUIBNR(DATA.build_most, fontMainMap.forMenuQuestTXT[15], fontMainMap.forMenuBuildingCoreTXT[13] + (DATA.build_most + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_most.GetResourseForUpgrade());
                break;

            case (15):
			ShortUIBNR(DATA.build_rinok, fontMainMap.forMenuQuestTXT[16], fontMainMap.forMenuBuildingCoreTXT[14] + (DATA.build_rinok + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_rinok.GetResourseForUpgrade());
                break;

            case (16):
			ShortUIBNR(DATA.build_fontan, fontMainMap.forMenuQuestTXT[72], fontMainMap.forMenuBuildingCoreTXT[15] + (DATA.build_fontan + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_fontan.GetResourseForUpgrade());
                break;

            case (17):
			ShortUIBNR(DATA.build_kolodec, fontMainMap.forMenuQuestTXT[17], fontMainMap.forMenuBuildingCoreTXT[16] + (DATA.build_kolodec + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_kolodec.GetResourseForUpgrade());
                break;

            case (18):
			ShortUIBNR(DATA.build_melnica, fontMainMap.forMenuQuestTXT[19], fontMainMap.forMenuBuildingCoreTXT[18] + (DATA.build_melnica + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_melnica.GetResourseForUpgrade());
                break;

            case (19):
			ShortUIBNR(DATA.build_pole, fontMainMap.forMenuQuestTXT[18], fontMainMap.forMenuBuildingCoreTXT[17] + (DATA.build_pole + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_pole.GetResourseForUpgrade());
                break;

            case (20):
			ShortUIBNR(DATA.build_pekarnya, fontMainMap.forMenuQuestTXT[20], fontMainMap.forMenuBuildingCoreTXT[19] + (DATA.build_pekarnya + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_pekarnya.GetResourseForUpgrade());
                break;

            case (21):
			ShortUIBNR(DATA.build_ferma, fontMainMap.forMenuQuestTXT[21], fontMainMap.forMenuBuildingCoreTXT[20] + (DATA.build_ferma + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_ferma.GetResourseForUpgrade());
                break;

            case (22):
			ShortUIBNR(DATA.build_uvelirnaya, fontMainMap.forMenuQuestTXT[22], fontMainMap.forMenuBuildingCoreTXT[21] + (DATA.build_uvelirnaya + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_uvelirnaya.GetResourseForUpgrade());
                break;

            case (23):
			ShortUIBNR(DATA.build_monetniyDvor, fontMainMap.forMenuQuestTXT[23], fontMainMap.forMenuBuildingCoreTXT[22] + (DATA.build_monetniyDvor + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_monetniyDvor.GetResourseForUpgrade());
                break;

            case (24):
			ShortUIBNR(DATA.build_dom1, fontMainMap.forMenuQuestTXT[25], fontMainMap.forMenuBuildingCoreTXT[24] + (DATA.build_dom1 + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_house1.GetResourseForUpgrade());
                break;

            case (25):
			ShortUIBNR(DATA.build_dom2, fontMainMap.forMenuQuestTXT[24], fontMainMap.forMenuBuildingCoreTXT[23] + (DATA.build_dom2 + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_house2.GetResourseForUpgrade());
                break;

            case (26):
			ShortUIBNR(DATA.build_zamok, fontMainMap.forMenuQuestTXT[26], fontMainMap.forMenuBuildingCoreTXT[25] + (DATA.build_zamok + 1) + fontMainMap.forMenuBuildingCoreTXT[26],
                    systemBuild.build_zamok.GetResourseForUpgrade());
                break;
        }
    }
    public void UpdateInfoBuildProgress(byte idBuild)
    {
        // Unlike the other panel methods, this one leaves calculateTime alone. ShortIBP sets it to
        // true and stores idBuild, so the next Update starts the countdown. The title is the
        // building name plus string 67 at level 0, or plus 68 otherwise.
        switch(idBuild)
        {
            case(1):
			// Name indexes into forMenuBuildingTXT do not follow the id. For example, id 5 uses 9
			// and id 7 uses 4; the completion switch uses the same mapping.
			ShortIBP(DATA.build_lesopilka, fontMainMap.forMenuBuildingTXT[0] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[0] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(2):
			ShortIBP(DATA.build_kirpZavod, fontMainMap.forMenuBuildingTXT[1] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[1] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(3):
			ShortIBP(DATA.build_kuznica, fontMainMap.forMenuBuildingTXT[2] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[2] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(4):
			ShortIBP(DATA.build_ribak, fontMainMap.forMenuBuildingTXT[3] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[3] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(5):
			ShortIBP(DATA.build_kladoiskatel, fontMainMap.forMenuBuildingTXT[9] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[9] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(6):
			ShortIBP(DATA.build_geolog, fontMainMap.forMenuBuildingTXT[6] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[6] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(7):
			ShortIBP(DATA.build_lodka, fontMainMap.forMenuBuildingTXT[4] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[4] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(8):
			ShortIBP(DATA.build_remeslennaya, fontMainMap.forMenuBuildingTXT[10] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[10] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(9):
			ShortIBP(DATA.build_liteiniy, fontMainMap.forMenuBuildingTXT[7] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[7] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(10):
			ShortIBP(DATA.build_koster, fontMainMap.forMenuBuildingTXT[8] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[8] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(11):
			ShortIBP(DATA.build_altar, fontMainMap.forMenuBuildingTXT[5] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[5] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(12):
			ShortIBP(DATA.build_kazino, fontMainMap.forMenuBuildingTXT[11] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[11] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(13):
			ShortIBP(DATA.build_observatory, fontMainMap.forMenuBuildingTXT[12] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[12] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(14):
			ShortIBP(DATA.build_most, fontMainMap.forMenuBuildingTXT[13] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[13] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(15):
			ShortIBP(DATA.build_rinok, fontMainMap.forMenuBuildingTXT[14] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[14] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(16):
			ShortIBP(DATA.build_fontan, fontMainMap.forMenuBuildingTXT[15] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[15] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(17):
			ShortIBP(DATA.build_kolodec, fontMainMap.forMenuBuildingTXT[16] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[16] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(18):
			ShortIBP(DATA.build_melnica, fontMainMap.forMenuBuildingTXT[18] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[18] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(19):
			ShortIBP(DATA.build_pole, fontMainMap.forMenuBuildingTXT[17] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[17] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(20):
			ShortIBP(DATA.build_pekarnya, fontMainMap.forMenuBuildingTXT[19] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[19] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(21):
			ShortIBP(DATA.build_ferma, fontMainMap.forMenuBuildingTXT[20] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[20] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(22):
			ShortIBP(DATA.build_uvelirnaya, fontMainMap.forMenuBuildingTXT[21] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[21] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(23):
			ShortIBP(DATA.build_monetniyDvor, fontMainMap.forMenuBuildingTXT[22] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[22] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(24):
			ShortIBP(DATA.build_dom1, fontMainMap.forMenuBuildingTXT[24] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[24] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(25):
			ShortIBP(DATA.build_dom2, fontMainMap.forMenuBuildingTXT[23] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[23] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
            
            case(26):
			ShortIBP(DATA.build_zamok, fontMainMap.forMenuBuildingTXT[25] + fontMainMap.forMenuBuildingTXT[67], fontMainMap.forMenuBuildingTXT[25] + fontMainMap.forMenuBuildingTXT[68], idBuild);
            break;
        }
    }
    public void UpdateInfoBuildComplete(byte idBuild)
    {
        // Stops the countdown and picks the building name plus string 69 at level 0, or plus 70
        // otherwise.
        calculateTime = false;

        switch(idBuild)
        {
            case(1):
			ShortIBC(DATA.build_lesopilka, fontMainMap.forMenuBuildingTXT[0] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[0] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(2):
			ShortIBC(DATA.build_kirpZavod, fontMainMap.forMenuBuildingTXT[1] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[1] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(3):
			ShortIBC(DATA.build_kuznica, fontMainMap.forMenuBuildingTXT[2] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[2] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(4):
			ShortIBC(DATA.build_ribak, fontMainMap.forMenuBuildingTXT[3] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[3] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(5):
			ShortIBC(DATA.build_kladoiskatel, fontMainMap.forMenuBuildingTXT[9] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[9] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(6):
			ShortIBC(DATA.build_geolog, fontMainMap.forMenuBuildingTXT[6] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[6] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(7):
			ShortIBC(DATA.build_lodka, fontMainMap.forMenuBuildingTXT[4] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[4] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(8):
			ShortIBC(DATA.build_remeslennaya, fontMainMap.forMenuBuildingTXT[10] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[10] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(9):
			ShortIBC(DATA.build_liteiniy, fontMainMap.forMenuBuildingTXT[7] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[7] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(10):
			ShortIBC(DATA.build_koster, fontMainMap.forMenuBuildingTXT[8] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[8] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(11):
			ShortIBC(DATA.build_altar, fontMainMap.forMenuBuildingTXT[5] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[5] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(12):
			ShortIBC(DATA.build_kazino, fontMainMap.forMenuBuildingTXT[11] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[11] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(13):
			ShortIBC(DATA.build_observatory, fontMainMap.forMenuBuildingTXT[12] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[12] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(14):
			ShortIBC(DATA.build_most, fontMainMap.forMenuBuildingTXT[13] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[13] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(15):
			ShortIBC(DATA.build_rinok, fontMainMap.forMenuBuildingTXT[14] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[14] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(16):
			ShortIBC(DATA.build_fontan, fontMainMap.forMenuBuildingTXT[15] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[15] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(17):
			ShortIBC(DATA.build_kolodec, fontMainMap.forMenuBuildingTXT[16] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[16] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(18):
			ShortIBC(DATA.build_melnica, fontMainMap.forMenuBuildingTXT[18] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[18] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(19):
			ShortIBC(DATA.build_pole, fontMainMap.forMenuBuildingTXT[17] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[17] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(20):
			ShortIBC(DATA.build_pekarnya, fontMainMap.forMenuBuildingTXT[19] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[19] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(21):
			ShortIBC(DATA.build_ferma, fontMainMap.forMenuBuildingTXT[20] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[20] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(22):
			ShortIBC(DATA.build_uvelirnaya, fontMainMap.forMenuBuildingTXT[21] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[21] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(23):
			ShortIBC(DATA.build_monetniyDvor, fontMainMap.forMenuBuildingTXT[22] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[22] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(24):
			ShortIBC(DATA.build_dom1, fontMainMap.forMenuBuildingTXT[24] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[24] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(25):
			ShortIBC(DATA.build_dom2, fontMainMap.forMenuBuildingTXT[23] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[23] + fontMainMap.forMenuBuildingTXT[70]);
            break;

            case(26):
			ShortIBC(DATA.build_zamok, fontMainMap.forMenuBuildingTXT[25] + fontMainMap.forMenuBuildingTXT[69], fontMainMap.forMenuBuildingTXT[25] + fontMainMap.forMenuBuildingTXT[70]);
            break;

        }
    }

    private void ShortUIBM(string names, string _discr1, string _discr2)
    {
        // Writes the message panel directly from the arguments. Both button captions are reset on
        // every call from fixed indexes.
        namesNB.text = names;
        discr1.text = _discr1;
        discr2.text = _discr2;

		butTextCancelNB.text = fontMainMap.forMenuBuildingTXT[31];
		butTextShowNB.text = fontMainMap.forMenuBuildingCoreTXT[90];
    }
    private void ShortUIBI(string names, string _discr, byte buildLevel)
    {
        // The title reads name, a space, the current level and a localized suffix, so level 3
        // gives name + " 3" + suffix.
        namesI.text = names + " " + buildLevel + fontMainMap.forMenuBuildingTXT[26];
        discrI.text = _discr;
		butTextCancelI.text = fontMainMap.forMenuBuildingTXT[31];
    }
    /// <summary>
    /// Fills the build/upgrade panel. The optional numbers default to 0, and their meaning varies
    /// by id: input amounts, a min and max yield, or a duration. The title is names1 at level 0 and
    /// names2 otherwise, and the action button caption follows the same split.
    /// </summary>
    private void ShortUIBU(byte idBuild, byte buildLevel, string names1, string names2, int[] massiveRes, int resNeed1 = 0, int resNeed2 = 0, int resGet = 0, int timeWork = 0)
    {
        // Writes a debug trace to the Unity console on every call.
        print("S1");
        if (buildLevel == 0)
            namesB.text = names1;
        else
            namesB.text = names2;

        // Compouse must run before accessUpgrade is read, so that accessBuild reflects this
        // building's cost. SubstractResourse later commits the newResourse values from this same
        // call.
        resourseCompouse.Compouse(massiveRes);
        accessBuild = resourseCompouse.accessUpgrade;

        // Each id builds its own description. Production ids share the pattern core 27 + output +
        // phrase + input + phrase + minutes + core 69, and differ only in the phrase indexes.
        switch (idBuild)
        {
            case (1):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[48] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[49] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (2):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[50] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[51] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (3):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[28];
                break;

            case (4):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[52] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (5):
                // The percentage is 0.75 + 0.25 × (level + 1), so level 0 gives 1 and level 4
                // gives 2. Level 10 prints the literal 3.5, the value the formula also gives,
                // without going through float-to-string formatting.
                if (DATA.build_kladoiskatel == 10)
                    discrB.text = fontMainMap.forMenuBuildingCoreTXT[29] + "3.5%";
                else
                    discrB.text = fontMainMap.forMenuBuildingCoreTXT[29] + (0.75f + 0.25f * (DATA.build_kladoiskatel + 1)) + "%";
                break;

            case (6):
                // Geolog levels 0 to 7 map to strings 30 to 37. Any other level leaves discrB
                // holding the text from the previous call.
                switch (DATA.build_geolog)
                {
                    case (0):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[30];
                        break;
                    case (1):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[31];
                        break;
                    case (2):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[32];
                        break;
                    case (3):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[33];
                        break;
                    case (4):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[34];
                        break;
                    case (5):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[35];
                        break;
                    case (6):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[36];
                        break;
                    case (7):
                        discrB.text = fontMainMap.forMenuBuildingCoreTXT[37];
                        break;
                }
                break;

            case (7):
                // The value is 10 + (level + 1) × 5, so level 0 shows 15% and level 3 shows 30%.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[38] + (10 + (DATA.build_lodka + 1) * 5) + "%";
                break;

            case (8):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[53] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[54] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (9):
                // Id 9 is the only production case with two inputs, so it uses three connecting
                // phrases (55, 56, 57) before the minutes.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[55] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[56] + resNeed2 + fontMainMap.forMenuBuildingCoreTXT[57] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (10):
                // resNeed1 holds the minimum yield here, and 9% of it is rounded to the nearest
                // ten. For example, 1000 gives 90/10 = 9, shown as 90, and 555 gives 4.995, which
                // rounds to 5, shown as 50. resNeed2, the maximum, is appended unchanged.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[39] + (int)(Mathf.Round(resNeed1 * 0.09f / 10f) * 10f) + fontMainMap.forMenuBuildingCoreTXT[40] + resNeed2;
                break;

            case (11):
                // timeWork holds whole hours here, taken from the altar's shieldTimeMax / 3600.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[41] + timeWork + fontMainMap.forMenuBuildingCoreTXT[42];
                break;

            case (12):
                // Id 12 ignores the numeric arguments and reads gameTimeMax for the current level
                // directly, divided by 3600.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[43] + (systemBuild.build_kazino.gameTimeMax[DATA.build_kazino] / 3600) + fontMainMap.forMenuBuildingCoreTXT[70];
                break;

            case (13):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[44];
                break;

            case (14):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[45];
                break;

            case (15):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[46];
                break;

            case (16):
                // Both the minimum and maximum are printed unchanged, joined by the same connector
                // string (40) as id 10.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[47] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[40] + resNeed2;
                break;

            case (17):
                // Ids 17 and 19 show an empty description.
                discrB.text = string.Empty;
                break;

            case (18):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[58] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[59] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (19):
                discrB.text = string.Empty;
                break;

            case (20):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[60] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[61] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (21):
                // Id 21 mixes phrase 60 from id 20 with phrase 59 from id 18.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[60] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[59] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (22):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[62] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[63] + resNeed2 + fontMainMap.forMenuBuildingCoreTXT[64] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (23):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[27] + resGet + fontMainMap.forMenuBuildingCoreTXT[65] + resNeed1 + fontMainMap.forMenuBuildingCoreTXT[66] + timeWork + fontMainMap.forMenuBuildingCoreTXT[69];
                break;

            case (24):
                // Ids 24 and 25 share description 67, and id 26 uses 68.
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[67];
                break;

            case (25):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[67];
                break;

            case (26):
                discrB.text = fontMainMap.forMenuBuildingCoreTXT[68];
                break;
        }

        // At level 0 the action button takes core caption 72; at any higher level it takes
        // building caption 56.
        if (buildLevel == 0)
            butTextBuildB.text = fontMainMap.forMenuBuildingCoreTXT[72];
        else
            butTextBuildB.text = fontMainMap.forMenuBuildingTXT[56];

        // The cancel caption is written on every call, regardless of id or level.
        butTextCancelB.text = fontMainMap.forMenuBuildingTXT[57];
    }
    /// <summary>
    /// Chooses the title by level, as ShortUIBU does. CompouseNoRes must run first because the
    /// caption and coin icon read costCoins from it, and SubstractResourseForGold later relies on
    /// the same result.
    /// </summary>
    private void ShortUIBNR(byte buildLevel, string names1, string names2, int[] massiveRes)
    {
        if (buildLevel == 0)
            namesNR.text = names1;
        else
            namesNR.text = names2;

        resourseCompouseNoRes.CompouseNoRes(massiveRes);
        // The description and the buy prefix are fixed strings. Only the coin amount after the
        // prefix varies with the building.
        discrNR.text = fontMainMap.forMenuBuildingTXT[32];
        butTextBuyNR.text = fontMainMap.forMenuBuildingTXT[33] + resourseCompouseNoRes.costCoins;
        OffsetPictureCoin(resourseCompouseNoRes.costCoins, coinPicNR.transform);
    }
    /// <summary>
    /// The only place that starts the countdown. It sets IDbuild so Update knows which static timer
    /// to read. The bar and time are not drawn here, only on later frames while that building's
    /// startUpgrading is true.
    /// </summary>
    private void ShortIBP(byte buildLevel, string names1, string names2, byte idBuild)
    {
        if (buildLevel == 0)
            namesP.text = names1;
        else
            namesP.text = names2;

        // Set both fields together, since Update reads IDbuild only while calculateTime is true.
        calculateTime = true;
        IDbuild = idBuild;
		butTextCancelP.text = fontMainMap.forMenuBuildingTXT[31];
    }
    /// <summary>
    /// Chooses the title by level and writes one fixed caption for the complete button. This method
    /// does not touch calculateTime; UpdateInfoBuildComplete clears it before calling here.
    /// </summary>
    private void ShortIBC(byte buildLevel, string names1, string names2)
    {
        if (buildLevel == 0)
            namesC.text = names1;
        else
            namesC.text = names2;

        butTextCompleteC.text = fontMainMap.forMenuBuildingCoreTXT[71];
    }


    /// <summary>
    /// Commits a coin-paid upgrade. It copies the twelve totals from the last CompouseNoRes call
    /// into DATA, subtracts costCoins from the coin entry and saves. It must follow ShortUIBNR for
    /// the same building, or values left from an earlier panel are written.
    /// </summary>
    public void SubstractResourseForGold()
    {
        DATA.resLog = resourseCompouseNoRes.newResourse[0];
        DATA.resLumber = resourseCompouseNoRes.newResourse[1];
        DATA.resStone = resourseCompouseNoRes.newResourse[2];
        DATA.resBlock = resourseCompouseNoRes.newResourse[3];
        DATA.resClay = resourseCompouseNoRes.newResourse[4];
        DATA.resClayware = resourseCompouseNoRes.newResourse[5];
        DATA.resMetal = resourseCompouseNoRes.newResourse[6];
        DATA.resGold = resourseCompouseNoRes.newResourse[7];
        DATA.resDiamond = resourseCompouseNoRes.newResourse[8];
        DATA.resRing = resourseCompouseNoRes.newResourse[9];
        DATA.resFood = resourseCompouseNoRes.newResourse[10];
        // Only coins get an extra subtraction; the other eleven entries are copied exactly as the
        // composer left them.
        DATA.resCoins = resourseCompouseNoRes.newResourse[11] - resourseCompouseNoRes.costCoins;
        // Saving comes after all twelve assignments, so the stored set matches one composer
        // result.
        DATA.SaveResources();
    }
    /// <summary>
    /// Commits a resource-paid upgrade from the last Compouse call, copying entry 11 into coins
    /// without any subtraction. accessBuild is not read here, so the caller governs whether the
    /// upgrade was allowed.
    /// </summary>
    public void SubstractResourse()
    {
        DATA.resLog = resourseCompouse.newResourse[0];
        DATA.resLumber = resourseCompouse.newResourse[1];
        DATA.resStone = resourseCompouse.newResourse[2];
        DATA.resBlock = resourseCompouse.newResourse[3];
        DATA.resClay = resourseCompouse.newResourse[4];
        DATA.resClayware = resourseCompouse.newResourse[5];
        DATA.resMetal = resourseCompouse.newResourse[6];
        DATA.resGold = resourseCompouse.newResourse[7];
        DATA.resDiamond = resourseCompouse.newResourse[8];
        DATA.resRing = resourseCompouse.newResourse[9];
        DATA.resFood = resourseCompouse.newResourse[10];
        DATA.resCoins = resourseCompouse.newResourse[11];
        DATA.SaveResources();
    }


    /// <summary>
    /// Moves a coin icon right by 0.06 per decimal digit of cost, using integer division. For
    /// example, 1500 goes 150, 15, 1, 0 for 4 digits, giving x = 0.59 + 0.24 = 0.83. A cost of 0 or
    /// below counts no digits and leaves x at 0.59.
    /// </summary>
    private void OffsetPictureCoin(int cost, Transform obj)
    {
        byte _byte = 0;
        while (cost > 0)
        {
            cost /= 10;
            _byte++;
        }
        // z is fixed at -0.3 and y at 0; only x depends on the digit count.
        obj.localPosition = new Vector3(0.59f + _byte * 0.06f, 0, -0.3f);
    }
}
