/*
 * Plays the menu's looping theme and nature tracks and its click and choice effects through audio
 * sources it adds to its own GameObject, and applies sound and music on/off requests. The requests
 * are static flags, set from PlayerPrefs in Start or by the static SoundOn, SoundOff, MusicOn and
 * MusicOff methods, and Update acts on them on a later frame. Sound flags set the effect volumes
 * in one step and are then cleared. Music flags move a shared timer between 0 and 3, which fades
 * both theme volumes along an S-curve between silence and the volumes captured in Start.
 */
using UnityEngine;

public class SoundSystem_Menu : MonoBehaviour {
	private AudioSource mainThemeSource;
	private AudioSource mainThemeSourceNature;
	
	/// <summary>
	/// Static so other classes can play effects through them; they stay null until Start assigns
	/// them.
	/// </summary>
	public static AudioSource mainClickSource;
	public static AudioSource mainChoiceSource;

	public AudioClip mainTheme;
	public AudioClip mainThemeNature;
	public AudioClip click;
	public AudioClip choice;

	[Range(0,1)]
	public float mainThemeVolume=1.0f;
	[Range(0,1)]
	public float mainThemeNatureVolume=1.0f;

	[Range(0, 1)]
	public float clickVolume=1.0f;
	[Range(0, 1)]
	public float choiceVolume=1.0f;

	/// <summary>
	/// Scales Time.deltaTime in the fades; at 1 a full fade over the 0 to 3 timer range takes 3
	/// seconds.
	/// </summary>
	public static float speedFade=1;
	float timer=0;
	
	/// <summary>
	/// Inspector theme volumes captured in Start, because mainThemeVolume and mainThemeNatureVolume
	/// are overwritten during every fade.
	/// </summary>
	float saveVolume1=0;
	float saveVolume2=0;

	public static bool soundOff=false;
	public static bool soundOn=false;

	public static bool musicOff=false;
	public static bool musicOn=false;

	void Start(){
		// Any stored value other than 1, including the default 0 returned for a missing key,
		// counts as off.
		if(PlayerPrefs.GetInt("OptionsSound")==1){
			soundOn=true;
		}else{
			soundOff=true;
		}

		if(PlayerPrefs.GetInt("OptionsMusic")==1){
			musicOn=true;
		}else{
			musicOff=true;
		}

		mainThemeSource=gameObject.AddComponent<AudioSource>();
		mainThemeSource.minDistance=30;
		mainThemeSource.maxDistance=50;
		mainThemeSource.loop=true;
		mainThemeSource.clip=mainTheme;
		mainThemeSource.Play();
		mainThemeSource.hideFlags=HideFlags.HideInInspector;
		// Both themes start playing silently, so the musicOn fade can raise them from 0.
		mainThemeSource.volume=0;

		mainThemeSourceNature=gameObject.AddComponent<AudioSource>();
		mainThemeSourceNature.minDistance=30;
		mainThemeSourceNature.maxDistance=50;
		mainThemeSourceNature.loop=true;
		mainThemeSourceNature.clip=mainThemeNature;
		mainThemeSourceNature.Play();
		mainThemeSourceNature.hideFlags=HideFlags.HideInInspector;
		mainThemeSourceNature.volume=0;
		
		mainClickSource=gameObject.AddComponent<AudioSource>();
		mainClickSource.minDistance=30;
		mainClickSource.maxDistance=50;
		mainClickSource.clip=click;
		mainClickSource.hideFlags=HideFlags.HideInInspector;
		
		mainChoiceSource=gameObject.AddComponent<AudioSource>();
		mainChoiceSource.minDistance=30;
		mainChoiceSource.maxDistance=50;
		mainChoiceSource.clip=choice;
		mainChoiceSource.hideFlags=HideFlags.HideInInspector;

		saveVolume1=mainThemeVolume;
		saveVolume2=mainThemeNatureVolume;

		speedFade=1;
	}
	
	void Update(){
		if(soundOn){
			mainClickSource.volume=clickVolume;
			mainChoiceSource.volume=choiceVolume;
			soundOn=false;
		}

		if(soundOff){
			mainClickSource.volume=0;
			mainChoiceSource.volume=0;
			soundOff=false;
		}

		if(musicOn){
			// The timer is shared by fade-in and fade-out, so a reversed fade continues from the
			// current level instead of jumping.
			if(timer<3){
				timer+=Time.deltaTime*speedFade;
				if(timer>=3){
					timer=3;
					musicOn=false;
				}
				// timer/3 gives 0..1, Lerp maps it to -1..1, and sine of that times 90 degrees,
				// shifted and halved, gives a 0..1 S-curve; for example, timer 1.5 gives 0.5, then
				// 0, then sin 0 = 0, then 0.5, so half volume.
				float val2=timer/3;
				val2=Mathf.Lerp(-1,1,val2);				
				float sine2=Mathf.Sin(val2*90*Mathf.Deg2Rad);		
				sine2++;
				sine2/=2;
				mainThemeVolume=Mathf.Lerp(0,saveVolume1,sine2);
				mainThemeNatureVolume=Mathf.Lerp(0,saveVolume2,sine2);
			}
			
			mainThemeSource.volume=mainThemeVolume;
			mainThemeSourceNature.volume=mainThemeNatureVolume;
		}

		if(musicOff){
			if(timer>0){
				timer-=Time.deltaTime*speedFade;
				if(timer<=0){
					timer=0;
				}
				float val2=timer/3;
				val2=Mathf.Lerp(-1,1,val2);				
				float sine2=Mathf.Sin(val2*90*Mathf.Deg2Rad);		
				sine2++;
				sine2/=2;
				mainThemeVolume=Mathf.Lerp(0,saveVolume1,sine2);
				mainThemeSource.volume=mainThemeVolume;
				mainThemeNatureVolume=Mathf.Lerp(0,saveVolume2,sine2);
				mainThemeSourceNature.volume=mainThemeNatureVolume;
			}else{
				mainThemeSource.volume=0;
				mainThemeSourceNature.volume=0;
				musicOff=false;
			}			
		}
	}

	public static void SoundOn(){
		soundOn=true;
	}

	public static void SoundOff(){
		soundOff=true;
	}

	/// <summary>
	/// Clears the opposite flag so only one fade direction runs at a time.
	/// </summary>
	public static void MusicOn(){
		musicOn=true;
		musicOff=false;
	}

	public static void MusicOff(){
		musicOff=true;
		musicOn=false;
	}	
}
