/*
 * Adds one AudioSource per assigned clip to its own GameObject in Start, keeping the looping theme
 * source private and putting every effect source in a static field so other code can play them
 * without holding a reference. Sound and music settings are read from PlayerPrefs into static
 * flags, and the static SoundOn, SoundOff, MusicOn and MusicOff methods set those flags. Update
 * consumes the flags: an effect flag applies its volumes in one frame and clears itself, while a
 * music flag drives a fade of roughly three seconds on a shared timer. Start must run before
 * Update, because Update dereferences the sources it creates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundSystem_Mine : MonoBehaviour {

	// static timer
	public static float speedFade = 1f;

	// Main music
	private AudioSource mainThemeSource;

	// Main music SFX source
	public static AudioSource mainClickSource;
	/// <summary>
	/// These stay null until Start runs, and each instance's Start overwrites them with its own new
	/// components.
	/// </summary>
	public static AudioSource mainChoiceSource;
	public static AudioSource mainMatch3Source;
	public static AudioSource mainCollectSource;
	public static AudioSource mainBonusResetSource;
	public static AudioSource mainBonusSource;
	public static AudioSource mainBrokenToolSource;
	public static AudioSource mainStone1Source;
	public static AudioSource mainStone2Source;
	public static AudioSource mainStone3Source;
	public static AudioSource mainGround1Source;
	public static AudioSource mainGround2Source;
	public static AudioSource mainGround3Source;
	public static AudioSource mainGlina1Source;
	public static AudioSource mainGlina2Source;
	public static AudioSource mainGlina3Source;
	public static AudioSource mainUgol1Source;
	public static AudioSource mainUgol2Source;
	public static AudioSource mainUgol3Source;
	public static AudioSource mainMetal1Source;
	public static AudioSource mainMetal2Source;
	public static AudioSource mainMetal3Source;

	// Audio clips main theme 
	public AudioClip mainTheme;

	// Audio clips ui
	public AudioClip click;
	public AudioClip choice;
	public AudioClip match3;
	public AudioClip collect;
	public AudioClip bonusReset;
	public AudioClip bonus;
	public AudioClip brokenTool;

	// Audio clip SFX game
	public AudioClip stone1;
	public AudioClip stone2;
	public AudioClip stone3;
	public AudioClip ground1;
	public AudioClip ground2;
	public AudioClip ground3;
	public AudioClip glina1;
	public AudioClip glina2;
	public AudioClip glina3;
	public AudioClip ugol1;
	public AudioClip ugol2;
	public AudioClip ugol3;
	public AudioClip metal1;
	public AudioClip metal2;
	public AudioClip metal3;

	// volumes THEME
	[Range (0, 1)]
	public float mainThemeVolume = 1f;

	// volumes SFX UI
	[Range (0, 1)]
	public float clickVolume = 1f;
	[Range (0, 1)]
	public float choiceVolume = 1f;
	[Range (0, 1)]
	public float match3Volume = 1f;
	[Range (0, 1)]
	public float bonusResetVolume = 1f;
	[Range (0, 1)]
	public float bonusVolume = 1f;
	[Range (0, 1)]
	public float collectVolume = 1f;
	[Range (0, 1)]
	public float brokenToolVolume = 1f;

	// volumes SFX in game
	[Range (0, 1)]
	public float stoneVolume = 1f;
	[Range (0, 1)]
	public float groundVolume = 1f;
	[Range (0, 1)]
	public float glinaVolume = 1f;
	[Range (0, 1)]
	public float ugolVolume = 1f;
	[Range (0, 1)]
	public float metalVolume = 1f;

	// timer
	float timer;

	// SAVE VOLUMES
	private float saveVolume1;

	// bool
	public static bool soundOff = false;
	/// <summary>
	/// One-shot requests that Update handles and then clears. If soundOn and soundOff are both set
	/// in the same frame, soundOff is applied second, so the effects end muted.
	/// </summary>
	public static bool soundOn = false;
	public static bool musicOff = false;
	public static bool musicOn = false;

	private void Start ()
	{
		// проверяем включен звук или выключен
		if (PlayerPrefs.GetInt ("OptionsSound") == 1) {
			soundOn = true;
		} else {
			soundOff = true;
		}
		// проверяем включена ли музыка или выключена
		if (PlayerPrefs.GetInt ("OptionsMusic") == 1) {
			musicOn = true;
		} else {
			musicOff = true;
		}

		// Main music
		mainThemeSource = gameObject.AddComponent<AudioSource> ();
		// Every source created here gets the same minDistance of 30 and maxDistance of 50.
		mainThemeSource.minDistance = 30;
		mainThemeSource.maxDistance = 50;
		mainThemeSource.loop = true;
		mainThemeSource.clip = mainTheme;
		mainThemeSource.Play ();
		// Hides the added component from the Inspector so the many generated sources do not
		// clutter it.
		mainThemeSource.hideFlags = HideFlags.HideInInspector;
		mainThemeSource.volume = 0;

		// Main music SFX UI
		mainClickSource = gameObject.AddComponent<AudioSource> ();
		mainClickSource.minDistance = 30;
		mainClickSource.maxDistance = 50;
		mainClickSource.clip = click;
		mainClickSource.hideFlags = HideFlags.HideInInspector;

		mainMatch3Source = gameObject.AddComponent<AudioSource> ();
		mainMatch3Source.minDistance = 30;
		mainMatch3Source.maxDistance = 50;
		mainMatch3Source.clip = match3;
		mainMatch3Source.hideFlags = HideFlags.HideInInspector;

		mainCollectSource = gameObject.AddComponent<AudioSource> ();
		mainCollectSource.minDistance = 30;
		mainCollectSource.maxDistance = 50;
		mainCollectSource.clip = collect;
		mainCollectSource.hideFlags = HideFlags.HideInInspector;

		mainBonusResetSource = gameObject.AddComponent<AudioSource> ();
		mainBonusResetSource.minDistance = 30;
		mainBonusResetSource.maxDistance = 50;
		mainBonusResetSource.clip = bonusReset;
		mainBonusResetSource.hideFlags = HideFlags.HideInInspector;

		mainBonusSource = gameObject.AddComponent<AudioSource> ();
		mainBonusSource.minDistance = 30;
		mainBonusSource.maxDistance = 50;
		mainBonusSource.clip = bonus;
		mainBonusSource.hideFlags = HideFlags.HideInInspector;

		mainBrokenToolSource = gameObject.AddComponent<AudioSource> ();
		mainBrokenToolSource.minDistance = 30;
		mainBrokenToolSource.maxDistance = 50;
		mainBrokenToolSource.clip = brokenTool;
		mainBrokenToolSource.hideFlags = HideFlags.HideInInspector;

		mainChoiceSource = gameObject.AddComponent<AudioSource> ();
		mainChoiceSource.minDistance = 30;
		mainChoiceSource.maxDistance = 50;
		mainChoiceSource.clip = choice;
		mainChoiceSource.hideFlags = HideFlags.HideInInspector;

		// Main music stone
		mainStone1Source = gameObject.AddComponent<AudioSource> ();
		mainStone1Source.minDistance = 30;
		mainStone1Source.maxDistance = 50;
		mainStone1Source.clip = stone1;
		mainStone1Source.hideFlags = HideFlags.HideInInspector;

		mainStone2Source = gameObject.AddComponent<AudioSource> ();
		mainStone2Source.minDistance = 30;
		mainStone2Source.maxDistance = 50;
		mainStone2Source.clip = stone2;
		mainStone2Source.hideFlags = HideFlags.HideInInspector;

		mainStone3Source = gameObject.AddComponent<AudioSource> ();
		mainStone3Source.minDistance = 30;
		mainStone3Source.maxDistance = 50;
		mainStone3Source.clip = stone3;
		mainStone3Source.hideFlags = HideFlags.HideInInspector;

		// Main music ground
		mainGround1Source = gameObject.AddComponent<AudioSource> ();
		mainGround1Source.minDistance = 30;
		mainGround1Source.maxDistance = 50;
		mainGround1Source.clip = ground1;
		mainGround1Source.hideFlags = HideFlags.HideInInspector;

		mainGround2Source = gameObject.AddComponent<AudioSource> ();
		mainGround2Source.minDistance = 30;
		mainGround2Source.maxDistance = 50;
		mainGround2Source.clip = ground2;
		mainGround2Source.hideFlags = HideFlags.HideInInspector;

		mainGround3Source = gameObject.AddComponent<AudioSource> ();
		mainGround3Source.minDistance = 30;
		mainGround3Source.maxDistance = 50;
		mainGround3Source.clip = ground3;
		mainGround3Source.hideFlags = HideFlags.HideInInspector;

		// Main music glina
		mainGlina1Source = gameObject.AddComponent<AudioSource> ();
		mainGlina1Source.minDistance = 30;
		mainGlina1Source.maxDistance = 50;
		mainGlina1Source.clip = glina1;
		mainGlina1Source.hideFlags = HideFlags.HideInInspector;

		mainGlina2Source = gameObject.AddComponent<AudioSource> ();
		mainGlina2Source.minDistance = 30;
		mainGlina2Source.maxDistance = 50;
		mainGlina2Source.clip = glina2;
		mainGlina2Source.hideFlags = HideFlags.HideInInspector;

		mainGlina3Source = gameObject.AddComponent<AudioSource> ();
		mainGlina3Source.minDistance = 30;
		mainGlina3Source.maxDistance = 50;
		mainGlina3Source.clip = glina3;
		mainGlina3Source.hideFlags = HideFlags.HideInInspector;

		// Main music ugol
		mainUgol1Source = gameObject.AddComponent<AudioSource> ();
		mainUgol1Source.minDistance = 30;
		mainUgol1Source.maxDistance = 50;
		mainUgol1Source.clip = ugol1;
		mainUgol1Source.hideFlags = HideFlags.HideInInspector;

		mainUgol2Source = gameObject.AddComponent<AudioSource> ();
		mainUgol2Source.minDistance = 30;
		mainUgol2Source.maxDistance = 50;
		mainUgol2Source.clip = ugol2;
		mainUgol2Source.hideFlags = HideFlags.HideInInspector;

		mainUgol3Source = gameObject.AddComponent<AudioSource> ();
		mainUgol3Source.minDistance = 30;
		mainUgol3Source.maxDistance = 50;
		mainUgol3Source.clip = ugol3;
		mainUgol3Source.hideFlags = HideFlags.HideInInspector;

		// Main music metal
		mainMetal1Source = gameObject.AddComponent<AudioSource> ();
		mainMetal1Source.minDistance = 30;
		mainMetal1Source.maxDistance = 50;
		mainMetal1Source.clip = metal1;
		mainMetal1Source.hideFlags = HideFlags.HideInInspector;

		mainMetal2Source = gameObject.AddComponent<AudioSource> ();
		mainMetal2Source.minDistance = 30;
		mainMetal2Source.maxDistance = 50;
		mainMetal2Source.clip = metal2;
		mainMetal2Source.hideFlags = HideFlags.HideInInspector;

		mainMetal3Source = gameObject.AddComponent<AudioSource> ();
		mainMetal3Source.minDistance = 30;
		mainMetal3Source.maxDistance = 50;
		mainMetal3Source.clip = metal3;
		mainMetal3Source.hideFlags = HideFlags.HideInInspector;

		// Snapshot of the target theme volume; both fades interpolate between 0 and this value.
		saveVolume1 = mainThemeVolume;

		//timer SFX = THEME
		speedFade = 1f;

	}

	void Update ()
	{
		// Copies the Inspector volumes once. Changes made to those fields afterwards only take
		// effect the next time SoundOn is requested.
		if (soundOn == true) {
			// screen SFX UI setting
			mainClickSource.volume = clickVolume;
			mainChoiceSource.volume = choiceVolume;
			mainCollectSource.volume = collectVolume;
			mainMatch3Source.volume = match3Volume;
			mainBonusResetSource.volume = bonusResetVolume;
			mainBonusSource.volume = bonusVolume;
			mainBrokenToolSource.volume = brokenToolVolume;
			// SFX game setting
			mainStone1Source.volume = stoneVolume;
			// The three variants of each material share a single volume field.
			mainStone2Source.volume = stoneVolume;
			mainStone3Source.volume = stoneVolume;
			mainGround1Source.volume = groundVolume;
			mainGround2Source.volume = groundVolume;
			mainGround3Source.volume = groundVolume;
			mainGlina1Source.volume = glinaVolume;
			mainGlina2Source.volume = glinaVolume;
			mainGlina3Source.volume = glinaVolume;
			mainUgol1Source.volume = ugolVolume;
			mainUgol2Source.volume = ugolVolume;
			mainUgol3Source.volume = ugolVolume;
			mainMetal1Source.volume = metalVolume;
			mainMetal2Source.volume = metalVolume;
			mainMetal3Source.volume = metalVolume;
			soundOn = false;
		}
		if (soundOff == true) {
			// screen SFX UI turn off
			mainClickSource.volume = 0f;
			mainChoiceSource.volume = 0f;
			mainMatch3Source.volume = 0f;
			mainCollectSource.volume = 0f;
			mainBonusResetSource.volume = 0f;
			mainBonusSource.volume = 0f;
			mainBrokenToolSource.volume = 0f;
			// SFX game turn off
			mainStone1Source.volume = 0f;
			mainStone2Source.volume = 0f;
			mainStone3Source.volume = 0f;
			mainGround1Source.volume = 0f;
			mainGround2Source.volume = 0f;
			mainGround3Source.volume = 0f;
			mainGlina1Source.volume = 0f;
			mainGlina2Source.volume = 0f;
			mainGlina3Source.volume = 0f;
			mainUgol1Source.volume = 0f;
			mainUgol2Source.volume = 0f;
			mainUgol3Source.volume = 0f;
			mainMetal1Source.volume = 0f;
			mainMetal2Source.volume = 0f;
			mainMetal3Source.volume = 0f;
			soundOff = false;
		}

		// Fades in by advancing the timer toward 3 and easing with a sine curve. timer/3 is mapped
		// from 0..1 to -1..1, the sine of that many quarter turns gives -1..1, and adding 1 then
		// halving gives a weight from 0 to 1. For example, timer 0.75 gives 0.25, then -0.5, then
		// sin(-45°) ≈ -0.707, so the weight is about 0.146. Timer 1.5 gives a weight of exactly
		// 0.5.
		if (musicOn) {
			// The timer is not reset, so a fade that reverses mid-way continues from the current
			// level instead of jumping.
			if (timer < 3f) {
				timer += Time.deltaTime * speedFade;
				// Clamping to 3 makes the final weight exactly 1, so the volume lands on
				// saveVolume1. Clearing musicOn stops further fading.
				if (timer >= 3f) {
					timer = 3f;
					musicOn = false;
				}
				float t = timer / 3f;
				t = Mathf.Lerp ((float)-1, (float)1, t);
				float w = Mathf.Sin (t * 90f * Mathf.Deg2Rad);
				w++;
				w /= 2f;
				mainThemeVolume = Mathf.Lerp ((float)0, saveVolume1, w);
			}
			// Runs on every frame where musicOn is set, writing whatever level was last computed.
			mainThemeSource.volume = mainThemeVolume;
		}
		// Mirrors the fade-in, moving the timer back toward 0 along the same curve, so the level
		// falls from saveVolume1 to 0.
		if (musicOff) {
			if (timer > 0) {
				timer -= Time.deltaTime * speedFade;
				// Clamping to 0 makes the weight exactly 0 on the last step. The flag itself is
				// only cleared on the following frame, in the else branch.
				if (timer <= 0) {
					timer = 0;
				}
				float t = timer / 3f;
				t = Mathf.Lerp ((float)-1, (float)1, t);
				float w = Mathf.Sin (t * 90f * Mathf.Deg2Rad);
				w++;
				w /= 2f;
				mainThemeVolume = Mathf.Lerp ((float)0, saveVolume1, w);
				mainThemeSource.volume = mainThemeVolume;
			} else {
				mainThemeSource.volume = 0;
				musicOff = false;
			}
		}
	}

	/// <summary>
	/// Only queues the request for Update; it does not write the OptionsSound preference.
	/// </summary>
	public static void SoundOn()
	{
		soundOn = true;
	}

	public static void SoundOff()
	{
		soundOff = true;
	}

	/// <summary>
	/// Clearing musicOff stops both fades from pulling the shared timer in opposite directions in
	/// the same frame.
	/// </summary>
	public static void MusicOn()
	{
		musicOn = true;
		musicOff = false;
	}
	/// <summary>
	/// Clearing musicOn makes the fade-out take over from any fade-in still running, starting from
	/// the current timer value.
	/// </summary>
	public static void MusicOff()
	{
		musicOff = true;
		musicOn = false;
	}
}
