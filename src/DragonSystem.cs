/*
 * Runs a timed dragon raid that sets buildings on fire, and keeps its clock and the per-building
 * burn marks in PlayerPrefs. Awake reads the burn marks and works out how many buildings may burn.
 * Init then restores the clock, adjusts it by DATA.secondWork or the altar's residueTime, and may
 * burn buildings at once through AttackTimeAgo. Each frame, Update counts a grace period down and
 * then counts attack time up toward one of thirty intervals; when that interval passes it starts a
 * flight, FlyDragonPlay calls FireBallCreate to pick and mark a target, and the fireball's landing
 * shows the fire and shakes the camera. SoundController steps through timed sound cues keyed by
 * IDdragon, and static flags let other code ask for a clock reset or a reload.
 */
using UnityEngine;
using System;

public class DragonSystem : MonoBehaviour
{
	/// <summary>
	/// Seconds left in the grace countdown; Update lets timeForAttack grow only once this reaches
	/// 0.
	/// </summary>
	public static float timeIntegrity = 7200f;
	/// <summary>
	/// Seconds gathered toward the next raid; Update compares it with barabaneAttack[IDbarabane],
	/// and Init divides it by that interval to count elapsed raids.
	/// </summary>
	public static float timeForAttack = 0f;
	/// <summary>
	/// Index into barabaneAttack, saved as the fourth field of "DragonShow"; it must stay below 30
	/// for the array lookups in Update and Init.
	/// </summary>
	public static byte IDbarabane = 0;
	/// <summary>
	/// Stage timer for FlyDragonPlay, set back to 0 at each stage change; because it starts at 1,
	/// the first flight after loading waits 1 s rather than 2 s before its fireball.
	/// </summary>
	private float timerFD = 1f;
	/// <summary>
	/// Grace length in seconds; ResetDragonParameter(true) restores it, and ActivateAttackOpen
	/// writes it times ten.
	/// </summary>
	public float tIntegrity = 7200.0f;
	/// <summary>
	/// One-shot flag set when a flight starts and cleared after FireBallCreate, so stage 0 of the
	/// flight, which runs every frame, throws a single fireball.
	/// </summary>
	private bool fireBallCast = false;
	/// <summary>
	/// Thirty raid intervals in seconds, from 14400 to 21650 in steps of 250; DragonFireBuild moves
	/// to the next one and wraps from the last back to the first.
	/// </summary>
	int[] barabaneAttack = {14400, 14650, 14900, 15150, 15400, 15650, 15900, 16150, 16400, 16650, 16900, 17150, 17400, 17650, 17900, 18150, 18400, 18650, 18900, 19150, 19400, 19650, 19900, 20150, 20400, 20650, 20900, 21150, 21400, 21650};	
	public static bool resetParameterIntegrity = false;
	/// <summary>
	/// Set from outside; Update answers it with ResetDragonParameter(false), which zeroes both
	/// clocks, and then clears it.
	/// </summary>
	public static bool resetParameterNoIntegrity = false;
	/// <summary>
	/// Number of burn marks that are nonzero, counted over all fifteen fields, kirpZavod included;
	/// compared with buildingMaximum.
	/// </summary>
	private byte burningBuild = 0;
	/// <summary>
	/// Burn cap from FireBuildingReadAdd: 1, 2 or 3 by how many of fourteen building types exist.
	/// </summary>
	private byte buildingMaximum = 0;
	/// <summary>
	/// True while burningBuild is below buildingMaximum; it gates attack-time growth in Update and
	/// the catch-up burns in Init.
	/// </summary>
	private bool fireBuildAccess = false;
	/// <summary>
	/// Set from outside to make the next Update rerun Init.
	/// </summary>
	public static bool calculateGet = false;
	
	private void Awake()
	{
		dragonShadow.gameObject.SetActive(false);
		// Must come before Init, because Init's catch-up reads fireBuildAccess, burningBuild and
		// buildingMaximum, which FireBuildingRead and FireBuildingReadAdd compute.
		FireBuildingRead();
		Init();
	}
	
	private void Init()
	{
		// The altar is initialised before its residueTime is read further down.
		buildUpgradeProduction.buildCore.systemBuild.build_altar.Init();
		
		// "DragonShow" holds four colon-separated fields: the open flag, grace and attack time in
		// tenths of a second, and the interval index; "1:72000:0:5" gives timeIntegrity 7200,
		// timeForAttack 0 and IDbarabane 5.
		string[] timeRead = PlayerPrefs.GetString("DragonShow").Split(':');
		attackOpen = Convert.ToByte(timeRead[0]);
		timeIntegrity = Convert.ToInt32(timeRead[1])/10f;
		timeForAttack = Convert.ToInt32(timeRead[2])/10f;
		IDbarabane = Convert.ToByte(timeRead[3]);
		
		// Until the raid is opened, the stored values are kept as read, with no adjustment and no
		// catch-up.
		if (attackOpen == 0)
			return;
		
		if (DATA.build_altar < 1)
		{
			// With no altar built, DATA.secondWork is taken off the stored grace.
			timeIntegrity = (Convert.ToInt32(timeRead[1])/10f - DATA.secondWork);
			// A negative grace carries its deficit into attack time, but only while burning is
			// allowed: stored attack 1000 with grace 300 minus 500 gives -200, so timeForAttack
			// becomes 1200.
			if (fireBuildAccess)
			if (timeIntegrity <= 0)
			{
				timeForAttack = (Convert.ToInt32(timeRead[2])/10f - timeIntegrity);
				timeIntegrity = 0;
			}
			// Clamps the grace at zero; when burning is not allowed, the deficit is simply
			// dropped.
			if (timeIntegrity <= 0) timeIntegrity = 0;
		}
		else
		{
			// With an altar, its residueTime is added instead; a negative sum carries over in the
			// same way as above.
			timeIntegrity = Convert.ToInt32(timeRead[1])/10f + buildUpgradeProduction.buildCore.systemBuild.build_altar.residueTime;
			if (fireBuildAccess)
			if (timeIntegrity <= 0)
			{
				timeForAttack = (Convert.ToInt32(timeRead[2])/10f - timeIntegrity);
				timeIntegrity = 0;
			}
			if (timeIntegrity <= 0) timeIntegrity = 0;
		}

        // Catch-up: the number of whole intervals already held in timeForAttack decides how many
        // buildings burn at once.
        if (fireBuildAccess)
        {
            // Remaining burn capacity; it is recomputed before each further burn, because
            // AttackTimeAgo raises burningBuild.
            int buildBurnCOUNTinit = buildingMaximum - burningBuild;
            // Example: timeForAttack 40000 with interval 14400 gives varInt 2, which is the
            // two-interval branch.
            int varInt = (int)(timeForAttack / barabaneAttack[IDbarabane]);

            if (varInt >= 1)
            {
                // Exactly one interval: a 20 percent chance of a single burn, if capacity remains.
                if (varInt < 2)
                {
                    int randomVariable = UnityEngine.Random.Range(1, 101);
                    if (buildBurnCOUNTinit > 0)
                    {
                        if (randomVariable <= 20)
                        {
                            // When AttackTimeAgo reaches the cap, it stops burning and resets the
                            // clock with full grace.
                            AttackTimeAgo();
                        }
                    }
                }
                else if (varInt < 3)
                {
                    // Two intervals: one certain burn, then a 35 percent chance of a second one if
                    // capacity is still left.
                    if (buildBurnCOUNTinit > 0)
                    {
                        AttackTimeAgo();
                    }

                    buildBurnCOUNTinit = buildingMaximum - burningBuild;
                    int randomVariable = UnityEngine.Random.Range(1, 101);
                    if (buildBurnCOUNTinit > 0)
                    {
                        if (randomVariable <= 35)
                        {
                            AttackTimeAgo();
                        }
                    }
                }
                else if (varInt < 10)
                {
                    // Three to nine intervals: two certain burns, then a 50 percent chance of a
                    // third, each only while capacity remains.
                    if (buildBurnCOUNTinit > 0)
                    {
                        AttackTimeAgo();
                    }

                    buildBurnCOUNTinit = buildingMaximum - burningBuild;
                    if (buildBurnCOUNTinit > 0)
                    {
                        AttackTimeAgo();
                    }

                    buildBurnCOUNTinit = buildingMaximum - burningBuild;
                    int randomVariable = UnityEngine.Random.Range(1, 101);
                    if (buildBurnCOUNTinit > 0)
                    {
                        if (randomVariable <= 50)
                        {
                            AttackTimeAgo();
                        }
                    }
                }
                else if (varInt >= 10)
                {
                    // Ten or more intervals: up to three certain burns, limited by capacity.
                    if (buildBurnCOUNTinit > 0)
                    {
                        AttackTimeAgo();
                    }

                    buildBurnCOUNTinit = buildingMaximum - burningBuild;
                    if (buildBurnCOUNTinit > 0)
                    {
                        AttackTimeAgo();
                    }

                    buildBurnCOUNTinit = buildingMaximum - burningBuild;
                    if (buildBurnCOUNTinit > 0)
                    {
                        AttackTimeAgo();
                    }
                }
            }
        }
    }
	
	/// <summary>
	/// Opens the raid once at least two of the six listed building types exist; once it is open,
	/// later calls return at once.
	/// </summary>
	public void ActivateAttackOpen()
	{
		if (attackOpen == 1)	return;
		
		byte buildsMeasure = 0;
		if (DATA.build_kladoiskatel > 0) buildsMeasure++;
		if (DATA.build_geolog > 0)       buildsMeasure++;
		if (DATA.build_liteiniy > 0)     buildsMeasure++;
		if (DATA.build_ribak > 0)        buildsMeasure++;
		if (DATA.build_remeslennaya > 0) buildsMeasure++;
		if (DATA.build_lodka > 0)        buildsMeasure++;
		
		// Example: a geolog and a ribak give buildsMeasure 2, which is enough to open.
		if (buildsMeasure >= 2)
		{
			// The int overload of Random.Range excludes its upper bound, so the result is 0 to 29.
			IDbarabane = (byte)UnityEngine.Random.Range(0, barabaneAttack.Length);
			// tIntegrity 7200 is written as 72000 tenths, with attack time 0 and the random
			// interval index.
			PlayerPrefs.SetString("DragonShow", ("1:" + (tIntegrity * 10) + ":0:"+IDbarabane));
			attackOpen = 1;
			soundDragon = true;
	
			// With timer at 0, the opening sound cue (step 0) plays on the next SoundController
			// pass.
			IDdragon = 0;
			timer = 0f;
		}
	}
	
#region FLY AND ATTACK
	
	/// <summary>
	/// 1 once the raid is open; Update runs the clocks only in that state, and Init stops early
	/// while it is 0.
	/// </summary>
	public static byte attackOpen = 0;
	
	private byte IDdragonFly = 0;     // Стадия полета [0-влетел, 1-вылетел]
	private bool flyDragon = false;   // Символ полета
	private float timerFDshow = 0.0f; // Таймер полета
	public Transform dragonShadow;    // Тень от дракона
	
	public ParticleEmitter fireBallPS; // Частицы огня PS
	public ParticleEmitter fireSplashPS; // Частицы огня PS
	private Vector3 rotateFireBall;    // Направление полета огньешарика
	
	public AnimationCurve dragonArc1; // АнимКрививаЯ
	public AnimationCurve dragonArc2; // АнимКрививаЯ
	public AnimationCurve dragonArc3; // АнимКрививаЯ
	
	private float lenghtWay; // Длина пути летени огненного шарика
	private float timerFlyFireBall = 0.0f; // Таймер полета
	private float timerFlyFireBallMax = 0.0f; // Таймер полета
	private bool calculateFlyFireBall = false; // Вычислий
	/// <summary>
	/// The fireball in flight; Update moves it, and hands its emitter to Destroy when it lands.
	/// </summary>
	private ParticleEmitter newFireBall;
	
	public Camera cam;                 // Главная камера
	public AnimationCurve waveHor;     // Амплитуда по Х
	public AnimationCurve waveVer;     // Амплитуда по Y	
	private float timerCam = 0.0f;     // Начальный таймер
	private bool calculateCamShake = false;   // Вибрация камеры (вычисление)
	private Vector3 camPos;            // Стандантная позиция камеры
	
	public FireBuilding fireBuilding;  // Огонь на зданиях
	
	public enum Stage_Burn : byte { UnBurn = 0, Repearing = 1 }

	/// <summary>
	/// Burn marks, saved in "BurningBuild" in this order; any nonzero value counts as burning, and
	/// the fireball code writes 2.
	/// </summary>
	public static byte build_burn_kirpZavod = 0;
	public static byte build_burn_ribak = 0;
	public static byte build_burn_lodka = 0;
	public static byte build_burn_kazino = 0;
	public static byte build_burn_observatory = 0;
	public static byte build_burn_geolog = 0;
	public static byte build_burn_kladoiskatel = 0;
	public static byte build_burn_remeslennaya = 0;
	public static byte build_burn_liteiniy = 0;
	public static byte build_burn_rinok = 0;
	public static byte build_burn_pekarnya = 0;
	public static byte build_burn_melnica = 0;
	public static byte build_burn_ferma = 0;
	public static byte build_burn_uvelirnaya = 0;
	public static byte build_burn_monetniyDvor = 0;

	
	/// <summary>
	/// Which buildings the random search may hit: FireBuildingReadAdd sets a flag for each type
	/// that is built and unburnt, and it is cleared when that building is set alight; kirpZavod has
	/// no flag, so it is never chosen.
	/// </summary>
	private bool access_burn_ribak = false;
	private bool access_burn_lodka = false;
	private bool access_burn_kazino = false;
	private bool access_burn_observatory = false;
	private bool access_burn_geolog = false;
	private bool access_burn_kladoiskatel = false;
	private bool access_burn_remeslennaya = false;
	private bool access_burn_liteiniy = false;
	private bool access_burn_rinok = false;
	private bool access_burn_pekarnya = false;
	private bool access_burn_melnica = false;
	private bool access_burn_ferma = false;
	private bool access_burn_uvelirnaya = false;
	private bool access_burn_monetniyDvor = false;
	
	public BuildUpgradeProduction buildUpgradeProduction;
	public Control control;

	/// <summary>
	/// Case index of the last target, 0 to 13; values below 8 choose the first fireball start point
	/// and the dragonArc1 path.
	/// </summary>
	private int IDattackBuild; // Атакованная постройка
	
	private Vector3 startPoint = Vector3.zero; // Начальная точка
	private Vector3 endPoint = Vector3.zero;   // Конечная точка
	
	private void Update()
	{
        // Debug readouts are refreshed every frame, before any game logic runs.
        debugTdragonSleep.text = (fireBuildAccess ? "Dragon Sleep: false |" : "Dragon Sleep: true |");
        debugTshieldActive.text = (Build_altar.shieldActive ? "Shield Active: true" : "Shield Active: false");
        debugTcounterImmun.text = TimeString(timeIntegrity);
        debugTcounterAttack.text = TimeString(timeForAttack);
        debugTbuildBurn.text = "" + burningBuild + "/" + buildingMaximum;
        debugTchanseAttack.text = TimeString(barabaneAttack[IDbarabane]);
        debugTcounterShield.text = "" + TimeString(Build_altar.timeShield);

        // Sound cues advance every frame, whatever state the raid is in.
        SoundController();
		
		if (resetParameterNoIntegrity)
		{
			ResetDragonParameter(false);			
			resetParameterNoIntegrity = false;
		}
		
		if (Input.GetKeyUp(KeyCode.I))
        if (fireBuildAccess && AnyBurnAccess())
		{
			AttackTimeAgo();
		}
		
		// The shake lasts 0.5 s, because its timer runs at twice real time; the curves move x by a
		// third and y by a sixth of their value around camPos.
		if (calculateCamShake)
		{
			timerCam += Time.deltaTime * 2.0f;
			if (timerCam >= 1.0f)
			{
				timerCam = 1.0f;
				calculateCamShake = false;
			}

			cam.transform.localPosition = new Vector3(
					camPos.x + waveHor.Evaluate(timerCam) / 3,
					camPos.y + waveVer.Evaluate(timerCam) / 6,
					camPos.z
				);
		}
		
		// Runs while the flight timer is below its maximum; clamping it to the maximum on landing
		// is what stops further updates.
		if (calculateFlyFireBall)
		if (timerFlyFireBall < timerFlyFireBallMax) // Огоньшарик летит
		{
			timerFlyFireBall += Time.deltaTime;
            if (timerFlyFireBall >= timerFlyFireBallMax) // Долетел
			{
				timerFlyFireBall = timerFlyFireBallMax;
				// On landing: emission stops, the emitter is destroyed after 1 s, a splash plays
				// at endPoint for 0.9 s, the fire display updates, and a shake starts from the
				// current camera position.
				newFireBall.emit = false;
				Destroy(newFireBall, 1.0f);
				
				ParticleEmitter fireBallNew = Instantiate(fireSplashPS, Vector3.zero, Quaternion.identity) as ParticleEmitter;
				fireBallNew.gameObject.SetActive(true);
				
				fireBallNew.transform.parent = this.transform;
				fireBallNew.transform.localPosition = endPoint;
				
				Destroy(fireBallNew, 0.9f);
				
				VisualFireBuilding();
				
				// Вибрация камеры
				camPos = cam.transform.localPosition;
				calculateCamShake = true;
				timerCam = 0.0f;
			}
			
			// Straight-line move; at 1 unit per second, a path of 1.5 units takes 1.5 s.
			newFireBall.transform.localPosition = Vector3.Lerp(startPoint, endPoint, timerFlyFireBall / timerFlyFireBallMax);
		}
		
		// Rerunning Init reloads the clock and can also trigger catch-up burns.
		if (calculateGet)
		{
			Init();
			calculateGet = false;
		}
		
		if (flyDragon == true) // Полет
		{
			FlyDragonPlay();
		}
		
		// Both clocks run only while the raid is open and the altar shield is off, so an active
		// shield pauses them.
		if (attackOpen == 1) // Живая постройка
		if (!Build_altar.shieldActive)
		{
			if (timeIntegrity > 0) // Идет отсчет неуязвимости
			{
				timeIntegrity -= UnityEngine.Time.deltaTime;
				if (timeIntegrity <= 0) timeIntegrity = 0;
			}
			else
			if (timeIntegrity <= 0) // Прошла неуязвимость
            if (fireBuildAccess)
            {
                // Attack time grows only while burning is allowed, so once the cap is reached the
                // raid waits.
                timeForAttack += UnityEngine.Time.deltaTime; // Идет отсчет атаки дракона
                // timeForAttack keeps rising past the interval until DragonFireBuild resets it, so
                // the flyDragon check is what stops a second launch in the meantime.
                if (timeForAttack >= barabaneAttack[IDbarabane]) // пришел дракон
                if (Control.PanelNow == Control.Window.GameMode && !flyDragon)
				{
					if (Control.PanelNow == Control.Window.CoinAddMode) return;

                    // Starting state for a flight: entry stage, shadow shown, one fireball
                    // pending, and the attack sound cues starting at step 3.
                    IDdragonFly = 0;
                    flyDragon = true;
                    dragonShadow.gameObject.SetActive(true);
                    fireBallCast = true;
                    IDdragon = 3;
                    timer = 0f;
                    soundDragon = true;
                }
            }
		}
	}	
#endregion
	
#region SOUND
	/// <summary>
	/// Seconds until the next sound cue; it counts down only while music is on.
	/// </summary>
	private float timer = 0f;
	private bool soundDragon = false;
	/// <summary>
	/// Sound step: 0 to 2 belong to the raid opening, 3 to 7 to an attack, and 8 means finished.
	/// </summary>
	private byte IDdragon = 0;
	
	/// <summary>
	/// Each time timer runs out and soundDragon is set, one cue plays: it sets the dragon volume or
	/// theme settings, plays a clip, and schedules the next step.
	/// </summary>
	private void SoundController()
	{
		if (SoundSystem_Map.musicOn)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
			if (soundDragon)
			{
				switch (IDdragon)
				{
					// Opening cues: volumes 0.2, 0.4 and 0.12, 3.5 s apart, with the theme started
					// at the first.
					case 0:
					SoundSystem_Map.dragonVolume = 0.2f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					SoundSystem_Map.timerDragonMusic = 0f;
					SoundSystem_Map.musicFade = true;
					SoundSystem_Map.maxDragonVolume = 0.5f;
					SoundSystem_Map.maxTimeFly = 13f;
					SoundSystem_Map.mainDragonTheme.Play();
					timer = 3.5f;
					IDdragon = 1;
					break;
					
					case 1:
					SoundSystem_Map.dragonVolume = 0.4f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					timer = 3.5f;
					IDdragon = 2;
					break;	

					case 2:
					SoundSystem_Map.dragonVolume = 0.12f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					soundDragon = false;
					break;	
					
					// АТАКА ДРАКОНА
					case 3:
					// Attack cues: the theme starts, then clips at volumes 1, 0.4, 1 and 0.4
					// follow at gaps of 2.5 to 3.5 s, and step 7 clears soundDragon.
					SoundSystem_Map.musicFade = true;
					SoundSystem_Map.maxDragonVolume = 0.8f;
					SoundSystem_Map.maxTimeFly = 16f;
					SoundSystem_Map.mainDragonTheme.Play();
					SoundSystem_Map.timerDragonMusic = 0f;
					IDdragon = 4;
					timer = 2.5f;
					break;
					
					case 4:
					SoundSystem_Map.dragonVolume = 1f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					timer = 3f;
					IDdragon = 5;
					break;
					
					case 5:
					SoundSystem_Map.dragonVolume = 0.4f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					timer = 3f;
					IDdragon = 6;
					break;
					
					case 6:
					SoundSystem_Map.dragonVolume = 1f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					timer = 3.5f;
					IDdragon = 7;
					break;
					
					case 7:
					SoundSystem_Map.dragonVolume = 0.4f;
					SoundSystem_Map.updateDragonVolume = true;
					SoundSystem_Map.mainDragon.Play();
					timer = 3.5f;
					IDdragon = 8;
					soundDragon = false;
					break;
				}
			}
		}
	}
#endregion
	
#region DRAGON_FLY_INTERPOLATION
	/// <summary>
	/// Two stages: stage 0 waits until timerFD reaches 2 s, throws the fireball, and flies in over
	/// 6 s; stage 1 waits 1 s, flies out over 4 s, then hides the shadow and clears flyDragon.
	/// </summary>
	private void FlyDragonPlay()
	{
		timerFD += UnityEngine.Time.deltaTime;
		switch (IDdragonFly) // Усстановка стадии полета
		{
			case 0: // Влетает
				if (timerFD >= 2f)
				{
					if (fireBallCast)
					{
						FireBallCreate();
						fireBallCast = false;
					}
					
					// timerFDshow / 6 is progress from 0 to 1 along the path: x is interpolated,
					// height stays at 1.7, and the curve value goes into z.
					timerFDshow += UnityEngine.Time.deltaTime;
					if (timerFDshow >= 6f) // Прошло время полета
					{
						// Stage change: both timers go back to 0, so the exit waits its own 1 s
						// delay.
						IDdragonFly = 1;
						timerFDshow = 0;
						timerFD = 0;
					}
					
					// Полет дракона
					if (IDattackBuild < 8)
					{
						// Targets 0 to 7 use this path and heading; the others use dragonArc3 with
						// an opposite yaw sweep.
						float posX = Mathf.Lerp(1.7f, -1.3f, timerFDshow / 6f);
						float posY = dragonArc1.Evaluate(timerFDshow / 6f);
						dragonShadow.localPosition = new Vector3(posX, 1.7f, posY);
						
						dragonShadow.localRotation = Quaternion.Euler(
							Vector3.Lerp(
								new Vector3(63.0f, 120.0f, 270.0f),
								new Vector3(63.0f, 250.0f, 270.0f),
								timerFDshow / 6f
							)
						);
					}
					else
					{
						float posX = Mathf.Lerp(1.9f, -1.5f, timerFDshow / 6f);
						float posY = dragonArc3.Evaluate(timerFDshow / 6f);
						dragonShadow.localPosition = new Vector3(posX, 1.7f, posY);
						
						dragonShadow.localRotation = Quaternion.Euler(
							Vector3.Lerp(
							new Vector3(105.0f, 210.0f, 270.0f),
							new Vector3(105.0f, 160.0f, 270.0f),
							timerFDshow / 6f
							)
						);
					}
				}
				break;
				
			case 1: // Вылетает
				if (timerFD >= 1f)
				{
					timerFDshow += UnityEngine.Time.deltaTime;
					// After 4 s the flight ends and the shadow is hidden, which lets Update start
					// the next raid.
					if (timerFDshow >= 4f) // Прошло время полета
					{
						IDdragonFly = 0;
						timerFDshow = 0f;
						timerFD = 0;
						flyDragon = false;
						dragonShadow.gameObject.SetActive(false);
					}
					
					// Полет дракона
					float posX = Mathf.Lerp(-1.45f, 1.85f, timerFDshow / 4f);
					// Exit path, using dragonArc2 over 4 s.
					float posY = dragonArc2.Evaluate(timerFDshow / 4f);
					dragonShadow.localPosition = new Vector3(posX, 1.7f, posY);
					
					dragonShadow.localRotation = Quaternion.Euler(
					Vector3.Lerp(
						new Vector3(85.0f, 205.0f, 122.0f),
						new Vector3(85.0f, 180.0f, 122.0f),
						timerFDshow / 4f
					));
				}
				break;
		}
	}
	
#endregion
	
#region FIRE_SYSTEM
	
	// Создать огнешарик
	private void FireBallCreate()
	{
		// Выбираю здание, кроме тех на которых уже есть огонь
		bool buildSearch = true;
		// Draws again and again until it hits a building whose access flag is set; that case marks
		// it 2, saves the marks, sets endPoint, clears the flag and flags the building for repair.
		while (buildSearch)
		{			
			// The int overload of Random.Range excludes 14, giving cases 0 to 13.
			byte sbA = (byte)UnityEngine.Random.Range(0, 14);
			IDattackBuild = sbA;
			switch (sbA)
			{
			case 0:
				if (access_burn_ribak)
				{
					build_burn_ribak = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.43f, 0.02f, -1.1f);
					buildSearch = false;
					access_burn_ribak = false;
					Build_ribak.createRepearBuild = true;
				}
				break;
			case 1:
				if (access_burn_lodka)
				{
					build_burn_lodka = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.57f, -0.01f, -0.95f);
					buildSearch = false;
					access_burn_lodka = false;
					Build_lodka.createRepearBuild = true;
				}
				break;
			case 2:
				if (access_burn_kazino)
				{
					build_burn_kazino = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.54f, 0.05f, -1.55f);
					buildSearch = false;
					access_burn_kazino = false;
					Build_kazino.createRepearBuild = true;
				}
				break;
			case 3:
				if (access_burn_observatory)
				{
					build_burn_observatory = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.79f, 0.13f, -1.4f);
					buildSearch = false;
					access_burn_observatory = false;
					Build_observatory.createRepearBuild = true;
				}
				break;
			case 4:
				if (access_burn_geolog)
				{
					build_burn_geolog = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.22f, 0.1f, -1.84f);
					buildSearch = false;
					access_burn_geolog = false;
					Build_geolog.createRepearBuild = true;
				}
				break;
			case 5:
				if (access_burn_kladoiskatel)
				{
					build_burn_kladoiskatel = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.46f, 0.11f, -1.94f);
					buildSearch = false;
					access_burn_kladoiskatel = false;
					Build_kladoiskatel.createRepearBuild = true;
				}
				break;
			case 6:
				if (access_burn_remeslennaya)
				{
					build_burn_remeslennaya = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.71f, 0.11f, -2.0f);
					buildSearch = false;
					access_burn_remeslennaya = false;	
					Build_remeslenaya.createRepearBuild = true;
				}
				break;
			case 7:
				if (access_burn_liteiniy)
				{
					build_burn_liteiniy = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.1f, 0.1f, -2.09f);
					buildSearch = false;
					access_burn_liteiniy = false;
					Build_liteiniy.createRepearBuild = true;
				}
				break;
			case 8:
				if (access_burn_rinok)
				{
					build_burn_rinok = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(-0.09f, 0.04f, 0.07f);
					buildSearch = false;
					access_burn_rinok = false;
					Build_rinok.createRepearBuild = true;
				}
				break;
			case 9:
				if (access_burn_pekarnya)
				{
					build_burn_pekarnya = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.46f, 0.06f, -0.26f);
					buildSearch = false;
					access_burn_pekarnya = false;
					Build_pekarnya.createRepearBuild = true;
				}
				break;
			case 10:
				if (access_burn_melnica)
				{
					build_burn_melnica = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.92f, 0.11f, -0.01f);
					buildSearch = false;
					access_burn_melnica = false;
					Build_melnica.createRepearBuild = true;
				}
				break;
			case 11:
				if (access_burn_ferma)
				{
					build_burn_ferma = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.9f, 0.06f, 0.56f);
					buildSearch = false;
					access_burn_ferma = false;
					Build_ferma.createRepearBuild = true;
				}
				break;			
			case 12:				
				if (access_burn_uvelirnaya)
				{					
					build_burn_uvelirnaya = 2;					
					FireBuildingSave();
					
					endPoint = new Vector3(0.49f, 0.12f, 0.55f);
					buildSearch = false;
					access_burn_uvelirnaya = false;
					Build_uvelirnaya.createRepearBuild = true;
				}
				break;			
			case 13:
				if (access_burn_monetniyDvor)
				{
					build_burn_monetniyDvor = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.05f, 0.07f, 0.41f);
					buildSearch = false;
					access_burn_monetniyDvor = false;
					Build_monetniyDvor.createRepearBuild = true;
				}
				break;
			}
		}
		
		// Targets 0 to 7 launch from z -1.05, the rest from z -0.1.
		if (IDattackBuild < 8) 
		{
			startPoint = new Vector3(2.1f, 0.9f, -1.05f); // Начальная точка
		}
		else
		{
			startPoint = new Vector3(2.1f, 0.9f, -0.1f); // Начальная точка
		}
		
		newFireBall = Instantiate(fireBallPS, Vector3.zero, Quaternion.identity) as ParticleEmitter;
		newFireBall.gameObject.SetActive(true);
					
		newFireBall.transform.parent = this.transform;
		newFireBall.transform.localPosition = startPoint;
		
		// Closes every open window and returns control to GameMode, so the fireball is seen in the
		// game view.
		buildUpgradeProduction.CloseWindow(true);
					
		Control.PanelNow = Control.Window.GameMode;
		control.kazinoProduction.CloseWindows();
		control.questionsMenu.CloseWindows();
		control.marketProduction.CloseWindows(false);
		control.altarProduction.CloseWindows();
		control.kuznicaProduction.CloseWindows();
		control.kladoiskatelPanel.CloseWindows();
		
		// The interval advances and the clock resets at launch, not at landing.
		DragonFireBuild();
		
		newFireBall.transform.LookAt(endPoint);
		lenghtWay = Vector3.Distance(startPoint, endPoint);
		// Flight time in seconds equals the path length, which means a speed of 1 unit per second.
		timerFlyFireBallMax = lenghtWay / 1f;
		timerFlyFireBall = 0f;
		calculateFlyFireBall = true;
	}
	
	// Атака дракона, которые улетели недавно
	public void AttackTimeAgo()
	{		
		// Выбираю здание, кроме тех на которых уже есть огонь
		bool buildSearch = true;
		// Burns a building with no flight: same random target search as FireBallCreate, then a
		// display update and a higher count; at the cap, burning stops and the clock resets with
		// full grace, and below it the clock is left untouched.
		while (buildSearch)
		{			
			byte sbA = (byte)UnityEngine.Random.Range(0, 14);
			IDattackBuild = sbA;
			switch (sbA)
			{
			case 0:
				if (access_burn_ribak)
				{
					build_burn_ribak = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.43f, 0.02f, -1.1f);
					buildSearch = false;
					access_burn_ribak = false;
					Build_ribak.createRepearBuild = true;
				}
				break;
			case 1:
				if (access_burn_lodka)
				{
					build_burn_lodka = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.57f, -0.01f, -0.95f);
					buildSearch = false;
					access_burn_lodka = false;
					Build_lodka.createRepearBuild = true;
				}
				break;
			case 2:
				if (access_burn_kazino)
				{
					build_burn_kazino = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.54f, 0.05f, -1.55f);
					buildSearch = false;
					access_burn_kazino = false;
					Build_kazino.createRepearBuild = true;
				}
				break;
			case 3:
				if (access_burn_observatory)
				{
					build_burn_observatory = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.79f, 0.13f, -1.4f);
					buildSearch = false;
					access_burn_observatory = false;
					Build_observatory.createRepearBuild = true;
				}
				break;
			case 4:
				if (access_burn_geolog)
				{
					build_burn_geolog = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.22f, 0.1f, -1.84f);
					buildSearch = false;
					access_burn_geolog = false;
					Build_geolog.createRepearBuild = true;
				}
				break;
			case 5:
				if (access_burn_kladoiskatel)
				{
					build_burn_kladoiskatel = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.46f, 0.11f, -1.94f);
					buildSearch = false;
					access_burn_kladoiskatel = false;
					Build_kladoiskatel.createRepearBuild = true;
				}
				break;
			case 6:
				if (access_burn_remeslennaya)
				{
					build_burn_remeslennaya = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.71f, 0.11f, -2.0f);
					buildSearch = false;
					access_burn_remeslennaya = false;	
					Build_remeslenaya.createRepearBuild = true;
				}
				break;
			case 7:
				if (access_burn_liteiniy)
				{
					build_burn_liteiniy = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.1f, 0.1f, -2.09f);
					buildSearch = false;
					access_burn_liteiniy = false;
					Build_liteiniy.createRepearBuild = true;
				}
				break;
			case 8:
				if (access_burn_rinok)
				{
					build_burn_rinok = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(-0.09f, 0.04f, 0.07f);
					buildSearch = false;
					access_burn_rinok = false;
					Build_rinok.createRepearBuild = true;
				}
				break;
			case 9:
				if (access_burn_pekarnya)
				{
					build_burn_pekarnya = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.46f, 0.06f, -0.26f);
					buildSearch = false;
					access_burn_pekarnya = false;
					Build_pekarnya.createRepearBuild = true;
				}
				break;
			case 10:
				if (access_burn_melnica)
				{
					build_burn_melnica = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.92f, 0.11f, -0.01f);
					buildSearch = false;
					access_burn_melnica = false;
					Build_melnica.createRepearBuild = true;
				}
				break;
			case 11:
				if (access_burn_ferma)
				{
					build_burn_ferma = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.9f, 0.06f, 0.56f);
					buildSearch = false;
					access_burn_ferma = false;
					Build_ferma.createRepearBuild = true;
				}
				break;			
			case 12:				
				if (access_burn_uvelirnaya)
				{					
					build_burn_uvelirnaya = 2;					
					FireBuildingSave();
					
					endPoint = new Vector3(0.49f, 0.12f, 0.55f);
					buildSearch = false;
					access_burn_uvelirnaya = false;
					Build_uvelirnaya.createRepearBuild = true;
				}
				break;			
			case 13:
				if (access_burn_monetniyDvor)
				{
					build_burn_monetniyDvor = 2;
					FireBuildingSave();
					
					endPoint = new Vector3(0.05f, 0.07f, 0.41f);
					buildSearch = false;
					access_burn_monetniyDvor = false;
					Build_monetniyDvor.createRepearBuild = true;
				}
				break;
			}
		}
		
		VisualFireBuilding();
		burningBuild++;
		if (burningBuild < buildingMaximum)
		{
			fireBuildAccess = true;
		}
		else
		{
			fireBuildAccess = false;
			ResetDragonParameter(true);
		}
						
	}
	
	private bool AnyBurnAccess()
	{
		return access_burn_ribak || access_burn_lodka || access_burn_kazino || access_burn_observatory
			|| access_burn_geolog || access_burn_kladoiskatel || access_burn_remeslennaya || access_burn_liteiniy
			|| access_burn_rinok || access_burn_pekarnya || access_burn_melnica || access_burn_ferma
			|| access_burn_uvelirnaya || access_burn_monetniyDvor;
	}
	
	// Визуализация огня на зданиях
	public void VisualFireBuilding()
	{
		// Three slots, the same as the largest cap that FireBuildingReadAdd sets; unused slots
		// stay 0.
		byte[] buildingIDburn = new byte[3];
		byte buildingID = 0;
		
		// Display ids run from kirpZavod 0 to monetniyDvor 14, one above the case index that
		// FireBallCreate uses for the same building.
		if (build_burn_kirpZavod > 0) { buildingIDburn[buildingID] = 0; buildingID++; }
		if (build_burn_ribak > 0) { buildingIDburn[buildingID] = 1; buildingID++; }
		if (build_burn_lodka > 0) { buildingIDburn[buildingID] = 2; buildingID++; }
		if (build_burn_kazino > 0) { buildingIDburn[buildingID] = 3; buildingID++; }
		if (build_burn_observatory > 0) { buildingIDburn[buildingID] = 4; buildingID++; }
		if (build_burn_geolog > 0) { buildingIDburn[buildingID] = 5; buildingID++; }
		if (build_burn_kladoiskatel > 0) { buildingIDburn[buildingID] = 6; buildingID++; }
		if (build_burn_remeslennaya > 0) { buildingIDburn[buildingID] = 7; buildingID++; }
		if (build_burn_liteiniy > 0) { buildingIDburn[buildingID] = 8; buildingID++; }
		if (build_burn_rinok > 0) { buildingIDburn[buildingID] = 9; buildingID++; }
		if (build_burn_pekarnya > 0) { buildingIDburn[buildingID] = 10; buildingID++; }
		if (build_burn_melnica > 0) { buildingIDburn[buildingID] = 11; buildingID++; }
		if (build_burn_ferma > 0) { buildingIDburn[buildingID] = 12; buildingID++; }
		if (build_burn_uvelirnaya > 0) { buildingIDburn[buildingID] = 13; buildingID++; }
		if (build_burn_monetniyDvor > 0) { buildingIDburn[buildingID] = 14; buildingID++; }
        
		// Example: ribak and geolog burning give ids 1 and 5 with count 2, so FireTransform(1, 5,
		// 0, 2) is called.
		switch (buildingID)		
		{
		case 0: // Нет огня
			fireBuilding.FireReset();
			break;
		
		case 1: // 1 огонь				
			fireBuilding.FireTransform(buildingIDburn[0], buildingIDburn[1], buildingIDburn[2], 1);
			break;
			
		case 2: // 2 огня				
			fireBuilding.FireTransform(buildingIDburn[0], buildingIDburn[1], buildingIDburn[2], 2);
			break;
			
		case 3: // 3 огня				
			fireBuilding.FireTransform(buildingIDburn[0], buildingIDburn[1], buildingIDburn[2], 3);
			break;
		}
	}
	
	// Чтение состояния зданий
	public void FireBuildingRead()
	{
		// "BurningBuild" must hold at least fifteen colon-separated byte values, in the order
		// FireBuildingSave writes them.
		string[] allData = PlayerPrefs.GetString("BurningBuild").Split (':');
		build_burn_kirpZavod = Convert.ToByte(allData[0]);
		build_burn_ribak = Convert.ToByte(allData[1]);
		build_burn_lodka = Convert.ToByte(allData[2]);
		build_burn_kazino = Convert.ToByte(allData[3]);
		build_burn_observatory = Convert.ToByte(allData[4]);
		build_burn_geolog = Convert.ToByte(allData[5]);
		build_burn_kladoiskatel = Convert.ToByte(allData[6]);
		build_burn_remeslennaya = Convert.ToByte(allData[7]);
		build_burn_liteiniy = Convert.ToByte(allData[8]);
		build_burn_rinok = Convert.ToByte(allData[9]);
		build_burn_pekarnya = Convert.ToByte(allData[10]);
		build_burn_melnica = Convert.ToByte(allData[11]);
		build_burn_ferma = Convert.ToByte(allData[12]);
		build_burn_uvelirnaya = Convert.ToByte(allData[13]);
		build_burn_monetniyDvor = Convert.ToByte(allData[14]);
		
		// Counts every nonzero field, kirpZavod included.
		burningBuild = 0;
		byte iBurnedBuild = 0;
		for (int i = 0; i < allData.Length; i++)
		{
			iBurnedBuild = Convert.ToByte(allData[i]);
			if (iBurnedBuild > 0)
			{
				burningBuild++;
			}
		}

		VisualFireBuilding();

		// Must come after the count above, because the access decision compares burningBuild with
		// the new cap.
		FireBuildingReadAdd();
	}

	// Чтение состояния дополнение
	public void FireBuildingReadAdd()
	{
		// Counts the fourteen building types that exist, kirpZavod excluded, to size the burn cap.
		byte buildsConqueror = 0;
		if (DATA.build_ribak > 0) buildsConqueror++;
		if (DATA.build_lodka > 0) buildsConqueror++;
		if (DATA.build_kazino > 0) buildsConqueror++;
		if (DATA.build_observatory > 0) buildsConqueror++;
		if (DATA.build_geolog > 0) buildsConqueror++;
		if (DATA.build_kladoiskatel > 0) buildsConqueror++;
		if (DATA.build_remeslennaya > 0) buildsConqueror++;
		if (DATA.build_liteiniy > 0) buildsConqueror++;
		if (DATA.build_rinok > 0) buildsConqueror++;
		if (DATA.build_pekarnya > 0) buildsConqueror++;
		if (DATA.build_melnica > 0) buildsConqueror++;
		if (DATA.build_ferma > 0) buildsConqueror++;
		if (DATA.build_uvelirnaya > 0) buildsConqueror++;
		if (DATA.build_monetniyDvor > 0) buildsConqueror++;
		
		if (DATA.build_ribak > 0) if (build_burn_ribak == 0) access_burn_ribak = true;
		if (DATA.build_lodka > 0) if (build_burn_lodka == 0) access_burn_lodka = true;
		if (DATA.build_kazino > 0) if (build_burn_kazino == 0) access_burn_kazino = true;
		if (DATA.build_observatory > 0) if (build_burn_observatory == 0) access_burn_observatory = true;
		if (DATA.build_geolog > 0) if (build_burn_geolog == 0) access_burn_geolog = true;
		if (DATA.build_kladoiskatel > 0) if (build_burn_kladoiskatel == 0) access_burn_kladoiskatel = true;
		if (DATA.build_remeslennaya > 0) if (build_burn_remeslennaya == 0) access_burn_remeslennaya = true;
		if (DATA.build_liteiniy > 0) if (build_burn_liteiniy == 0) access_burn_liteiniy = true;
		if (DATA.build_rinok > 0) if (build_burn_rinok == 0) access_burn_rinok = true;
		if (DATA.build_pekarnya > 0) if (build_burn_pekarnya == 0) access_burn_pekarnya = true;
		if (DATA.build_melnica > 0) if (build_burn_melnica == 0) access_burn_melnica = true;
		if (DATA.build_ferma > 0) if (build_burn_ferma == 0) access_burn_ferma = true;
		if (DATA.build_uvelirnaya > 0) if (build_burn_uvelirnaya == 0) access_burn_uvelirnaya = true;
		if (DATA.build_monetniyDvor > 0) if (build_burn_monetniyDvor == 0) access_burn_monetniyDvor = true;
		
		// Example: 4 types give cap 1, 7 give 2, 12 give 3.
		buildingMaximum = 0;
		if (buildsConqueror < 5)
		{
			buildingMaximum = 1;
		}
		else
		if (buildsConqueror >= 5 && buildsConqueror < 10)
		{
			buildingMaximum = 2;		
		}
		else
		{
			buildingMaximum = 3;
		}
		
		if (burningBuild < buildingMaximum)
		{
			fireBuildAccess = true;
		}
		else
		fireBuildAccess = false;
	}
	
	// Сохранение состояния зданий
	public void FireBuildingSave()
	{
		// Writes fifteen values in the order that FireBuildingRead expects, with no trailing
		// colon.
		string saveThisStr = string.Empty;
		saveThisStr += ("" + build_burn_kirpZavod + ":");
		saveThisStr += ("" + build_burn_ribak + ":");
		saveThisStr += ("" + build_burn_lodka + ":");
		saveThisStr += ("" + build_burn_kazino + ":");
		saveThisStr += ("" + build_burn_observatory + ":");
		saveThisStr += ("" + build_burn_geolog + ":");
		saveThisStr += ("" + build_burn_kladoiskatel + ":");
		saveThisStr += ("" + build_burn_remeslennaya + ":");
		saveThisStr += ("" + build_burn_liteiniy + ":");
		saveThisStr += ("" + build_burn_rinok + ":");
		saveThisStr += ("" + build_burn_pekarnya + ":");
		saveThisStr += ("" + build_burn_melnica + ":");
		saveThisStr += ("" + build_burn_ferma + ":");
		saveThisStr += ("" + build_burn_uvelirnaya + ":");
		saveThisStr += ("" + build_burn_monetniyDvor);
		
		PlayerPrefs.SetString("BurningBuild", saveThisStr);
	}

	// Событие после зажигания постройки
	private void DragonFireBuild()
	{
		// Moves to the next interval and wraps: index 29 becomes 30, which is reset to 0.
		IDbarabane++;
		if (IDbarabane >= barabaneAttack.Length) IDbarabane = 0;
		ResetDragonParameter(true);
		
		// Same count-and-cap step as AttackTimeAgo, but the clock has already been reset just
		// above.
		burningBuild++;
		if (burningBuild < buildingMaximum)
		{
			fireBuildAccess = true;
		}
		else
		{
			fireBuildAccess = false;
		}
	}
	
	// Сброс парамметр дракона
	private void ResetDragonParameter(bool setIntegrity)
	{
		// true restores the full grace; false leaves no grace, so attack time starts growing at
		// once.
		if (setIntegrity)
		{
			timeIntegrity = tIntegrity;
		}
		else
		{
			timeIntegrity = 0;
		}
		timeForAttack = 0;
		
		// timeForAttack is always 0 here, so it needs no tenths scaling; the open flag is written
		// as 1.
		PlayerPrefs.SetString("DragonShow", ("1:"+(timeIntegrity*10)+":"+timeForAttack+":"+IDbarabane));
	}

    /// <summary>
    /// Formats seconds as H:MM:SS with no padding on hours: 14650 gives 4 hours and 250 left, then
    /// 4 minutes and 10 s, so "4:04:10".
    /// </summary>
    private string TimeString(float _timeNow)
    {
        float timeNew = _timeNow;

        string thisStr = string.Empty;
        int hours = (int)(timeNew / 3600);
        if (hours >= 1)
        {
            timeNew -= (3600 * hours);
            thisStr = string.Empty + hours + ":";
        }
        else
        {
            thisStr = "0:";
        }

        int minutes = (int)(timeNew / 60);
        if (minutes >= 1)
        {
            timeNew -= (60 * minutes);
            if (minutes < 10)
            {
                thisStr += "0" + minutes + ":";
            }
            else
            {
                thisStr += string.Empty + minutes + ":";
            }
        }
        else
        {
            thisStr += "00:";
        }


        // Fractions of a second are cut off, not rounded.
        int seconds = (int)(timeNew);
        if (seconds < 10)
        {
            thisStr += "0" + seconds;
        }
        else
        {
            thisStr += string.Empty + seconds;
        }

        return thisStr;
    }
#endregion

    /// <summary>
    /// Text readouts that Update fills every frame.
    /// </summary>
    public TextMesh debugTdragonSleep;
    public TextMesh debugTshieldActive;
    public TextMesh debugTcounterImmun;
    public TextMesh debugTcounterAttack;
    public TextMesh debugTbuildBurn;
    public TextMesh debugTchanseAttack;
    public TextMesh debugTcounterShield;
}
