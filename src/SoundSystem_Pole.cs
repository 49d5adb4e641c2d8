/*
 * Manages the game's audio. Start reads the saved sound and music options and creates one
 * AudioSource per clip on this object; every source except the theme's is exposed as a static
 * field that other classes play directly. soundOn and soundOff are one-shot requests that Update
 * handles within a frame by writing the configured volumes or zero. The looping theme instead
 * fades along a 3-second timer scaled by speedFade: in while musicOn is set, out while musicOff is
 * set. The static SoundOn, SoundOff, MusicOn and MusicOff methods only set these flags, so each
 * change takes effect on the next Update.
 */
using UnityEngine;

public class SoundSystem_Pole : MonoBehaviour {

	/// <summary>
	/// Kept private, so only this class drives the theme's volume.
	/// </summary>
	private AudioSource mainThemeSource;
	public static AudioSource mainClickSource;
	public static AudioSource mainMatch1Source;
	public static AudioSource mainChoiceSource;
	public static AudioSource mainCollectSource;
	public static AudioSource mainBonusSource;
	public static AudioSource mainBrokenToolSource;
	public static AudioSource mainKosa1Source;
	public static AudioSource mainKosa2Source;
	public static AudioSource mainKosa3Source;
	public static AudioSource mainTrash1Source;
	public static AudioSource mainTrash2Source;
	public static AudioSource mainTrash3Source;
	public static AudioSource mainSand1Source;
	public static AudioSource mainSand2Source;
	public static AudioSource mainSand3Source;
	public static AudioSource mainClay1Source;
	public static AudioSource mainClay2Source;
	public static AudioSource mainClay3Source;

	public AudioClip mainTheme;
	public AudioClip click;
	public AudioClip choice;
	public AudioClip match1;
	public AudioClip collect;
	public AudioClip bonus;
	public AudioClip brokenTool;
	public AudioClip kosa1;
	public AudioClip kosa2;
	public AudioClip kosa3;
	public AudioClip trash1;
	public AudioClip trash2;
	public AudioClip trash3;
	public AudioClip sand1;
	public AudioClip sand2;
	public AudioClip sand3;
	public AudioClip clay1;
	public AudioClip clay2;
	public AudioClip clay3;

	/// <summary>
	/// Target volumes from 0 to 1. Effect volumes are written only when a soundOn request is
	/// handled, so later edits show after the next SoundOn.
	/// </summary>
	[Range (0.0f, 1.0f)]
	public float mainThemeVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float clickVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float choiceVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float match1Volume = 1f;
	[Range (0.0f, 1.0f)]
	public float bonusVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float collectVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float brokenToolVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float kosaVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float trashVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float sandVolume = 1f;
	[Range (0.0f, 1.0f)]
	public float clayVolume = 1f;

	/// <summary>
	/// Fade position in seconds, from 0 (silent) to 3 (full). Fade-in and fade-out share it, so a
	/// reversed fade continues from the current level.
	/// </summary>
	private float timer = 0;
	/// <summary>
	/// The theme's target volume, kept because mainThemeVolume is overwritten during each fade.
	/// </summary>
	private float saveVolume1;
	private float saveVolume2;
	/// <summary>
	/// Multiplies the fade speed: 1 gives a 3-second fade and 2 gives 1.5 seconds.
	/// </summary>
	public static float speedFade = 1;

	/// <summary>
	/// One-shot requests consumed by Update; the On and Off flags can both be set at once.
	/// </summary>
	public static bool soundOff = false;
	public static bool soundOn = false;
	public static bool musicOff = false;
	public static bool musicOn = false;

	void Start () 
	{
		// A missing key reads as 0, so sound and music start off unless the option was saved as 1.
		if (PlayerPrefs.GetInt ("OptionsSound") == 1) {
			soundOn = true;

		} else {
			soundOff = true;
		}
		if (PlayerPrefs.GetInt ("OptionsMusic") == 1) {
			musicOn = true;
		} else {
			musicOff = true;
		}

		// The theme loops and starts playing at volume 0; the music fade raises it.
		mainThemeSource = gameObject.AddComponent<AudioSource> ();
		mainThemeSource.minDistance = 30;
		mainThemeSource.maxDistance = 50;
		mainThemeSource.loop = true;
		mainThemeSource.clip = mainTheme;
		mainThemeSource.Play ();
		mainThemeSource.hideFlags = HideFlags.HideInInspector;
		mainThemeSource.volume = 0f;

		mainClickSource = gameObject.AddComponent<AudioSource> ();
		mainClickSource.minDistance = 30;
		mainClickSource.maxDistance = 50;
		mainClickSource.clip = click;
		mainClickSource.hideFlags = HideFlags.HideInInspector;

		mainChoiceSource = gameObject.AddComponent<AudioSource> ();
		mainChoiceSource.minDistance = 30;
		mainChoiceSource.maxDistance = 50;
		mainChoiceSource.clip = choice;
		mainChoiceSource.hideFlags = HideFlags.HideInInspector;

		mainMatch1Source = gameObject.AddComponent<AudioSource> ();
		mainMatch1Source.minDistance = 30;
		mainMatch1Source.maxDistance = 50;
		mainMatch1Source.clip = match1;
		mainMatch1Source.hideFlags = HideFlags.HideInInspector;

		mainCollectSource = gameObject.AddComponent<AudioSource> ();
		mainCollectSource.minDistance = 30;
		mainCollectSource.maxDistance = 50;
		mainCollectSource.clip = collect;
		mainCollectSource.hideFlags = HideFlags.HideInInspector;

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

		mainKosa1Source = gameObject.AddComponent<AudioSource> ();
		mainKosa1Source.minDistance = 30;
		mainKosa1Source.maxDistance = 50;
		mainKosa1Source.clip = kosa1;
		mainKosa1Source.hideFlags = HideFlags.HideInInspector;

		mainKosa2Source = gameObject.AddComponent<AudioSource> ();
		mainKosa2Source.minDistance = 30;
		mainKosa2Source.maxDistance = 50;
		mainKosa2Source.clip = kosa2;
		mainKosa2Source.hideFlags = HideFlags.HideInInspector;

		mainKosa3Source = gameObject.AddComponent<AudioSource> ();
		mainKosa3Source.minDistance = 30;
		mainKosa3Source.maxDistance = 50;
		mainKosa3Source.clip = kosa3;
		mainKosa3Source.hideFlags = HideFlags.HideInInspector;

		mainTrash1Source = gameObject.AddComponent<AudioSource> ();
		mainTrash1Source.minDistance = 30;
		mainTrash1Source.maxDistance = 50;
		mainTrash1Source.clip = trash1;
		mainTrash1Source.hideFlags = HideFlags.HideInInspector;

		mainTrash2Source = gameObject.AddComponent<AudioSource> ();
		mainTrash2Source.minDistance = 30;
		mainTrash2Source.maxDistance = 50;
		mainTrash2Source.clip = trash2;
		mainTrash2Source.hideFlags = HideFlags.HideInInspector;

		mainTrash3Source = gameObject.AddComponent<AudioSource> ();
		mainTrash3Source.minDistance = 30;
		mainTrash3Source.maxDistance = 50;
		mainTrash3Source.clip = trash3;
		mainTrash3Source.hideFlags = HideFlags.HideInInspector;

		mainSand1Source = gameObject.AddComponent<AudioSource> ();
		mainSand1Source.minDistance = 30;
		mainSand1Source.maxDistance = 50;
		mainSand1Source.clip = sand1;
		mainSand1Source.hideFlags = HideFlags.HideInInspector;

		mainSand2Source = gameObject.AddComponent<AudioSource> ();
		mainSand2Source.minDistance = 30;
		mainSand2Source.maxDistance = 50;
		mainSand2Source.clip = sand2;
		mainSand2Source.hideFlags = HideFlags.HideInInspector;

		mainSand3Source = gameObject.AddComponent<AudioSource> ();
		mainSand3Source.minDistance = 30;
		mainSand3Source.maxDistance = 50;
		mainSand3Source.clip = sand3;
		mainSand3Source.hideFlags = HideFlags.HideInInspector;

		mainClay1Source = gameObject.AddComponent<AudioSource> ();
		mainClay1Source.minDistance = 30;
		mainClay1Source.maxDistance = 50;
		mainClay1Source.clip = clay1;
		mainClay1Source.hideFlags = HideFlags.HideInInspector;

		mainClay2Source = gameObject.AddComponent<AudioSource> ();
		mainClay2Source.minDistance = 30;
		mainClay2Source.maxDistance = 50;
		mainClay2Source.clip = clay2;
		mainClay2Source.hideFlags = HideFlags.HideInInspector;

		mainClay3Source = gameObject.AddComponent<AudioSource> ();
		mainClay3Source.minDistance = 30;
		mainClay3Source.maxDistance = 50;
		mainClay3Source.clip = clay3;
		mainClay3Source.hideFlags = HideFlags.HideInInspector;
		// Captured here, before any fade rewrites mainThemeVolume.
		saveVolume1 = mainThemeVolume;
		speedFade = 1f;
	}
	
	void Update () 
	{
		// Applies the configured volumes once and clears the request. The three kosa, trash, sand
		// and clay sources each share one volume per group.
		if (soundOn) {
			mainClickSource.volume = clickVolume;
			mainChoiceSource.volume = choiceVolume;

			mainCollectSource.volume = collectVolume;
			mainMatch1Source.volume = match1Volume;
			mainBonusSource.volume = bonusVolume;

			mainBrokenToolSource.volume = brokenToolVolume;

			mainKosa1Source.volume = kosaVolume;
			mainKosa2Source.volume = kosaVolume;
			mainKosa3Source.volume = kosaVolume;

			mainTrash1Source.volume = trashVolume;
			mainTrash2Source.volume = trashVolume;
			mainTrash3Source.volume = trashVolume;

			mainSand1Source.volume = sandVolume;
			mainSand2Source.volume = sandVolume;
			mainSand3Source.volume = sandVolume;

			mainClay1Source.volume = clayVolume;
			mainClay2Source.volume = clayVolume;
			mainClay3Source.volume = clayVolume;
			soundOn = false;

		}
		// Runs after the soundOn branch, so when both flags are set in the same frame the effects
		// end up muted.
		if (soundOff) {
			mainClickSource.volume = 0f;
			mainChoiceSource.volume = 0f;

			mainCollectSource.volume = 0f;
			mainMatch1Source.volume = 0f;
			mainBonusSource.volume = 0f;

			mainBrokenToolSource.volume = 0f;

			mainKosa1Source.volume = 0f;
			mainKosa2Source.volume = 0f;
			mainKosa3Source.volume = 0f;

			mainTrash1Source.volume = 0f;
			mainTrash2Source.volume = 0f;
			mainTrash3Source.volume = 0f;

			mainSand1Source.volume = 0f;
			mainSand2Source.volume = 0f;
			mainSand3Source.volume = 0f;

			mainClay1Source.volume = 0f;
			mainClay2Source.volume = 0f;
			mainClay3Source.volume = 0f;
			soundOff = false;

		}

		// The timer grows by frame time times speedFade and clears the flag at 3. Volume follows
		// an S-curve: timer/3 is mapped to the range -1 to 1, its sine at 90 degrees is taken,
		// then shifted into 0 to 1. Example: timer 0.75 gives 0.25, then -0.5, and sin(-45°) ≈
		// -0.707, so about 0.146 of saveVolume1; timer 1.5 gives exactly half.
		if (musicOn) {
			if (timer < 3f) {
				timer += Time.deltaTime * speedFade;
				if (timer >= 3f) {
					timer = 3f;
					musicOn = false;
				}
				float inverse = timer / 3f;
				inverse = Mathf.Lerp (-1f, 1f, inverse);

				float better = Mathf.Sin (inverse * 90f * Mathf.Deg2Rad);
				better++;
				better /= 2;
				mainThemeVolume = Mathf.Lerp (0f, saveVolume1, better);
			}
			mainThemeSource.volume = mainThemeVolume;
		}

		// Fades down along the same curve until the timer reaches 0. The volume is then forced to
		// 0 and the flag cleared, so the theme keeps playing silently.
		if (musicOff) {
			if (timer > 0f) {
				timer -= Time.deltaTime * speedFade;
				if (timer <= 0f) {
					timer = 0f;
				}
				float inverse = timer / 3f;
				inverse = Mathf.Lerp (-1f, 1f, inverse);

				float better = Mathf.Sin (inverse * 90f * Mathf.Deg2Rad);
				better++;
				better /= 2;
				mainThemeVolume = Mathf.Lerp (0f, saveVolume1, better);
				mainThemeSource.volume = mainThemeVolume;
			} else {
				mainThemeSource.volume = 0f;
				musicOff = false;
			}
		}
	}

	/// <summary>
	/// Only sets the flag; Update applies it on the next frame.
	/// </summary>
	public static void SoundOn(){
		soundOn = true;
	}

	public static void SoundOff(){
		soundOff = true;
	}

	/// <summary>
	/// Clears the opposite flag so only one fade runs at a time.
	/// </summary>
	public static void MusicOn()
	{
		musicOn = true;
		musicOff = false;
	}

	public static void MusicOff()
	{
		musicOff = true;
		musicOn = false;
	}
}
