/*
 * Plays the forest scene's looping music and its one-shot sound effects through AudioSources that
 * Start adds to this GameObject, one per clip. Other scripts play effects through the public
 * static sources and switch sound or music with the static SoundOn, SoundOff, MusicOn and MusicOff
 * methods, which only raise flags. Update reads those flags: the effect flags apply or zero the
 * effect volumes once and then clear themselves, while the music flags drive a three-second eased
 * fade of both tracks toward or away from the volumes captured at Start. Start reads the saved
 * "OptionsSound" and "OptionsMusic" preferences to set the first flags, so the music always starts
 * silent and only rises through the fade.
 */
using UnityEngine;

public class SoundSystem_Forest : MonoBehaviour {
    /// <summary>
    /// Instance fields for the two looping tracks; after Start, their volume is written only by the
    /// fade code in Update.
    /// </summary>
    AudioSource mainThemeSource;
    AudioSource mainThemeSourceNature;
    /// <summary>
    /// Static so other scripts can call Play on them without a reference to this component. They
    /// are null until Start runs, and a second instance's Start would overwrite them with its own
    /// sources.
    /// </summary>
    public static AudioSource mainClickSource;
    public static AudioSource mainMatch13Source;
    public static AudioSource mainMatch23Source;
    public static AudioSource mainMatch33Source;
    public static AudioSource mainChoiceSource;
    public static AudioSource mainCollectSource;
    public static AudioSource mainBonusResetSource;
    public static AudioSource mainBonusSource;
    public static AudioSource mainBrokenToolSource;
    public static AudioSource mainAxe1Source;
    public static AudioSource mainAxe2Source;
    public static AudioSource mainAxe3Source;
    public static AudioSource mainTrash1Source;
    public static AudioSource mainTrash2Source;
    public static AudioSource mainTrash3Source;
    public static AudioSource mainGrass1Source;
    public static AudioSource mainGrass2Source;
    public static AudioSource mainGrass3Source;
    public static AudioSource mainLeaves1Source;
    public static AudioSource mainLeaves2Source;
    public static AudioSource mainLeaves3Source;
    /// <summary>
    /// Clips are assigned in the inspector; each is copied into its own source in Start, so
    /// swapping a clip here after Start changes nothing.
    /// </summary>
    public AudioClip mainTheme;
    public AudioClip mainThemeNature;
    public AudioClip click;
    public AudioClip match13;
    public AudioClip match23;
    public AudioClip match33;
    public AudioClip choice;
    public AudioClip collect;
    public AudioClip bonusReset;
    public AudioClip bonus;
    public AudioClip brokenTool;
    public AudioClip axe1;
    public AudioClip axe2;
    public AudioClip axe3;
    public AudioClip trash1;
    public AudioClip trash2;
    public AudioClip trash3;
    public AudioClip grass1;
    public AudioClip grass2;
    public AudioClip grass3;
    public AudioClip leaves1;
    public AudioClip leaves2;
    public AudioClip leaves3;
    /// <summary>
    /// Fade position in seconds, from 0 (silent) to 3 (full). It is shared by fade-in and fade-out,
    /// so reversing mid-fade continues from the current level instead of jumping.
    /// </summary>
    float timer;
    /// <summary>
    /// Fade targets captured in Start, because the fade overwrites mainThemeVolume and
    /// mainThemeNatureVolume every frame it runs.
    /// </summary>
    float saveVolume1;
    float saveVolume2;
    [Range(0, 1)]
    public float mainThemeVolume = 1.0f;
    [Range(0, 1)]
    public float mainThemeNatureVolume = 1.0f;
    [Range(0, 1)]
    public float  clickVolume = 1.0f;
    [Range(0, 1)]
    public float match13Volume = 1.0f;
    [Range(0, 1)]
    public float match23Volume = 1.0f;
    [Range(0, 1)]
    public float match33Volume = 1.0f;
    [Range(0, 1)]
    public float choiceVolume = 1.0f;
    [Range(0, 1)]
    public float bonusResetVolume = 1.0f;
    [Range(0, 1)]
    public float bonusVolume = 1.0f;
    [Range(0, 1)]
    public float collectVolume = 1.0f;
    [Range(0, 1)]                           
    public float brokenToolVolume = 1.0f;
    [Range(0, 1)]
    public float axeVolume = 1.0f;
    [Range(0, 1)]
    public float trashVolume = 1.0f;
    [Range(0, 1)]
    public float grassVolume = 1.0f;
    [Range(0, 1)]
    public float leavesVolume = 1.0f;
    /// <summary>
    /// One-shot requests handled and cleared by Update. soundOn and soundOff can both be set at
    /// once, and Update handles soundOn first, so that frame ends with the effects muted.
    /// </summary>
    public static bool soundOff;
    public static bool soundOn;
    public static bool musicOff;
    public static bool musicOn;
    /// <summary>
    /// Multiplies Time.deltaTime in the fade, so a value of 2 shortens the 3-second fade to 1.5
    /// seconds and 0 freezes it. Start resets it to 1.
    /// </summary>
    public static float speedFade = 1f;
    // Start is called before the first frame update

    private void Start() {
        // GetInt returns 0 for a missing key, so with no saved preferences both sound and music
        // start off; any stored value other than 1 also counts as off.
        if (PlayerPrefs.GetInt("OptionsSound") == 1) {
            SoundSystem_Forest.soundOn = true;
        } else {
            SoundSystem_Forest.soundOff = true;
        }
        if (PlayerPrefs.GetInt("OptionsMusic") == 1) {
            SoundSystem_Forest.musicOn = true;
        } else {
            SoundSystem_Forest.musicOff = true;
        }

        // The music starts playing at volume 0 and keeps playing silently while music is off, so
        // turning it on only has to raise the volume.
        mainThemeSource = gameObject.AddComponent<AudioSource>();
        mainThemeSource.minDistance = 30;
        mainThemeSource.maxDistance = 50;
        mainThemeSource.loop = true;
        mainThemeSource.clip = mainTheme;
        mainThemeSource.Play();
        // Keeps the 23 generated AudioSource components out of the inspector.
        mainThemeSource.hideFlags = HideFlags.HideInInspector;
        mainThemeSource.volume = 0;

        mainThemeSourceNature = gameObject.AddComponent<AudioSource>();
        mainThemeSourceNature.minDistance = 30;
        mainThemeSourceNature.maxDistance = 50;
        mainThemeSourceNature.loop = true;
        mainThemeSourceNature.clip = mainThemeNature;
        mainThemeSourceNature.Play();
        mainThemeSourceNature.hideFlags = HideFlags.HideInInspector;
        mainThemeSourceNature.volume = 0;

        // Effect sources are neither looped nor played here. Their volume stays at the AudioSource
        // default until the first Update handles the soundOn or soundOff flag that Start just set.
        mainClickSource = gameObject.AddComponent<AudioSource>();
        mainClickSource.minDistance = 30;
        mainClickSource.maxDistance = 50;
        mainClickSource.clip = click;
        mainClickSource.hideFlags = HideFlags.HideInInspector;

        mainMatch13Source = gameObject.AddComponent<AudioSource>();
        mainMatch13Source.minDistance = 30;
        mainMatch13Source.maxDistance = 50;
        mainMatch13Source.clip = match13;
        mainMatch13Source.hideFlags = HideFlags.HideInInspector;

        mainMatch23Source = gameObject.AddComponent<AudioSource>();
        mainMatch23Source.minDistance = 30;
        mainMatch23Source.maxDistance = 50;
        mainMatch23Source.clip = match23;
        mainMatch23Source.hideFlags = HideFlags.HideInInspector;

        mainMatch33Source = gameObject.AddComponent<AudioSource>();
        mainMatch33Source.minDistance = 30;
        mainMatch33Source.maxDistance = 50;
        mainMatch33Source.clip = match33;
        mainMatch33Source.hideFlags = HideFlags.HideInInspector;

        mainChoiceSource = gameObject.AddComponent<AudioSource>();
        mainChoiceSource.minDistance = 30;
        mainChoiceSource.maxDistance = 50;
        mainChoiceSource.clip = choice;
        mainChoiceSource.hideFlags = HideFlags.HideInInspector;

        mainCollectSource = gameObject.AddComponent<AudioSource>();
        mainCollectSource.minDistance = 30;
        mainCollectSource.maxDistance = 50;
        mainCollectSource.clip = collect;
        mainCollectSource.hideFlags = HideFlags.HideInInspector;

        mainBonusResetSource = gameObject.AddComponent<AudioSource>();
        mainBonusResetSource.minDistance = 30;
        mainBonusResetSource.maxDistance = 50;
        mainBonusResetSource.clip = bonusReset;
        mainBonusResetSource.hideFlags = HideFlags.HideInInspector;

        mainBonusSource = gameObject.AddComponent<AudioSource>();
        mainBonusSource.minDistance = 30;
        mainBonusSource.maxDistance = 50;
        mainBonusSource.clip = bonus;
        mainBonusSource.hideFlags = HideFlags.HideInInspector;

        mainBrokenToolSource = gameObject.AddComponent<AudioSource>();
        mainBrokenToolSource.minDistance = 30;
        mainBrokenToolSource.maxDistance = 50;
        mainBrokenToolSource.clip = brokenTool;
        mainBrokenToolSource.hideFlags = HideFlags.HideInInspector;

        mainAxe1Source = gameObject.AddComponent<AudioSource>();
        mainAxe1Source.minDistance = 30;
        mainAxe1Source.maxDistance = 50;
        mainAxe1Source.clip = axe1;
        mainAxe1Source.hideFlags = HideFlags.HideInInspector;

        mainAxe2Source = gameObject.AddComponent<AudioSource>();
        mainAxe2Source.minDistance = 30;
        mainAxe2Source.maxDistance = 50;
        mainAxe2Source.clip = axe2;
        mainAxe2Source.hideFlags = HideFlags.HideInInspector;

        mainAxe3Source = gameObject.AddComponent<AudioSource>();
        mainAxe3Source.minDistance = 30;
        mainAxe3Source.maxDistance = 50;
        mainAxe3Source.clip = axe3;
        mainAxe3Source.hideFlags = HideFlags.HideInInspector;

        mainTrash1Source = gameObject.AddComponent<AudioSource>();
        mainTrash1Source.minDistance = 30;
        mainTrash1Source.maxDistance = 50;
        mainTrash1Source.clip = trash1;
        mainTrash1Source.hideFlags = HideFlags.HideInInspector;

        mainTrash2Source = gameObject.AddComponent<AudioSource>();
        mainTrash2Source.minDistance = 30;
        mainTrash2Source.maxDistance = 50;
        mainTrash2Source.clip = trash2;
        mainTrash2Source.hideFlags = HideFlags.HideInInspector;

        mainTrash3Source = gameObject.AddComponent<AudioSource>();
        mainTrash3Source.minDistance = 30;
        mainTrash3Source.maxDistance = 50;
        mainTrash3Source.clip = trash3;
        mainTrash3Source.hideFlags = HideFlags.HideInInspector;

        mainGrass1Source = gameObject.AddComponent<AudioSource>();
        mainGrass1Source.minDistance = 30;
        mainGrass1Source.maxDistance = 50;
        mainGrass1Source.clip = grass1;
        mainGrass1Source.hideFlags = HideFlags.HideInInspector;

        mainGrass2Source = gameObject.AddComponent<AudioSource>();
        mainGrass2Source.minDistance = 30;
        mainGrass2Source.maxDistance = 50;
        mainGrass2Source.clip = grass2;
        mainGrass2Source.hideFlags = HideFlags.HideInInspector;

        mainGrass3Source = gameObject.AddComponent<AudioSource>();
        mainGrass3Source.minDistance = 30;
        mainGrass3Source.maxDistance = 50;
        mainGrass3Source.clip = grass3;
        mainGrass3Source.hideFlags = HideFlags.HideInInspector;

        mainLeaves1Source = gameObject.AddComponent<AudioSource>();
        mainLeaves1Source.minDistance = 30;
        mainLeaves1Source.maxDistance = 50;
        mainLeaves1Source.clip = leaves1;
        mainLeaves1Source.hideFlags = HideFlags.HideInInspector;

        mainLeaves2Source = gameObject.AddComponent<AudioSource>();
        mainLeaves2Source.minDistance = 30;
        mainLeaves2Source.maxDistance = 50;
        mainLeaves2Source.clip = leaves2;
        mainLeaves2Source.hideFlags = HideFlags.HideInInspector;

        mainLeaves3Source = gameObject.AddComponent<AudioSource>();
        mainLeaves3Source.minDistance = 30;
        mainLeaves3Source.maxDistance = 50;
        mainLeaves3Source.clip = leaves3;
        mainLeaves3Source.hideFlags = HideFlags.HideInInspector;

        // Start runs before the first Update, so the fade targets are the inspector values, not
        // values changed by a fade.
        saveVolume1 = mainThemeVolume;
        saveVolume2 = mainThemeNatureVolume;
        speedFade = 1f;
    }

    // Update is called once per frame
    void Update() {

        // Applied once and then cleared, so later changes to the volume fields are not applied
        // until SoundOn is called again.
        if (soundOn == true) {
            mainClickSource.volume = clickVolume;
            mainMatch13Source.volume = match13Volume;
            mainMatch23Source.volume = match23Volume;
            mainMatch33Source.volume = match33Volume;
            mainChoiceSource.volume = choiceVolume;
            mainCollectSource.volume = collectVolume;
            mainBonusResetSource.volume = bonusResetVolume;
            mainBonusSource.volume = bonusVolume;
            mainBrokenToolSource.volume = brokenToolVolume;
            mainAxe1Source.volume = axeVolume;
            mainAxe2Source.volume = axeVolume;
            mainAxe3Source.volume = axeVolume;
            mainTrash1Source.volume = trashVolume;
            mainTrash2Source.volume = trashVolume;
            mainTrash3Source.volume = trashVolume;
            mainGrass1Source.volume = grassVolume;
            mainGrass2Source.volume = grassVolume;
            mainGrass3Source.volume = grassVolume;
            mainLeaves1Source.volume = leavesVolume;
            mainLeaves2Source.volume = leavesVolume;
            mainLeaves3Source.volume = leavesVolume;
            soundOn = false;
        }
        // Handled after soundOn so that, when both are pending, muting wins.
        if (soundOff == true) {
            mainClickSource.volume = 0;
            mainMatch13Source.volume = 0;
            mainMatch23Source.volume = 0;
            mainMatch33Source.volume = 0;
            mainChoiceSource.volume = 0;
            mainCollectSource.volume = 0;
            mainBonusResetSource.volume = 0;
            mainBonusSource.volume = 0;
            mainBrokenToolSource.volume = 0;
            mainAxe1Source.volume = 0;
            mainAxe2Source.volume = 0;
            mainAxe3Source.volume = 0;
            mainTrash1Source.volume = 0;
            mainTrash2Source.volume = 0;
            mainTrash3Source.volume = 0;
            mainGrass1Source.volume = 0;
            mainGrass2Source.volume = 0;
            mainGrass3Source.volume = 0;
            mainLeaves1Source.volume = 0;
            mainLeaves2Source.volume = 0;
            mainLeaves3Source.volume = 0;
            soundOff = false;
        }

        if (musicOn == true) {
            // Eased fade-in. timer/3 is mapped to -1..1, sin of that times 90 degrees runs from -1
            // to 1, and shifting and halving gives 0..1. Example: timer 0.75 gives 0.25, then
            // -0.5, then sin(-45°) = -0.707, then 0.146; with a saved volume of 0.8 the music
            // plays at about 0.117. timer 1.5 gives exactly half volume.
            if (timer < 3) {
                timer += Time.deltaTime * SoundSystem_Forest.speedFade;
                // Clamping at 3 gives exactly the saved volume on the last step. Clearing the flag
                // stops Update writing music volumes after this frame, but the lines below still
                // apply the final value.
                if (timer >= 3) {
                    timer = 3;
                    musicOn = false;
                }

                float t = timer / 3;
                t = Mathf.Lerp(-1.0f, 1.0f, t);
                float value = Mathf.Sin(t * 90 * Mathf.Deg2Rad);
                value += 1;
                value /= 2;

                mainThemeVolume = Mathf.Lerp(0, saveVolume1, value);
                mainThemeNatureVolume = Mathf.Lerp(0, saveVolume2, value);
            }

            // Runs on every frame while musicOn is set. If MusicOn is called when timer is already
            // 3, the fade block is skipped, the flag stays set, and the current volume fields,
            // including inspector edits, are applied each frame until MusicOff.
            mainThemeSource.volume = mainThemeVolume;
            mainThemeSourceNature.volume = mainThemeNatureVolume;
        }
        if (musicOff == true) {
            // Mirrors the fade-in with the same curve, counting timer down from wherever it is.
            // From full volume at speedFade 1, this takes 3 seconds.
            if (timer > 0) {
                timer -= Time.deltaTime * SoundSystem_Forest.speedFade;
                if (timer <= 0) {
                    timer = 0;
                }

                float t = timer / 3;
                t = Mathf.Lerp(-1.0f, 1.0f, t);
                float value = Mathf.Sin(t * 90 * Mathf.Deg2Rad);
                value += 1;
                value /= 2;

                mainThemeVolume = Mathf.Lerp(0, saveVolume1, value);
                mainThemeSource.volume = mainThemeVolume;
                mainThemeNatureVolume = Mathf.Lerp(0, saveVolume2, value);
                mainThemeSourceNature.volume = mainThemeNatureVolume;
            } else {
                // Reached on the frame after timer reaches 0, or at once if the music was already
                // silent. It forces both tracks to 0 and ends the request.
                mainThemeSource.volume = 0;
                mainThemeSourceNature.volume = 0;
                musicOff = false;
            }
        }
    }

    /// <summary>
    /// Only raises the flag; the volumes change on this component's next Update. The saved
    /// preference is not changed.
    /// </summary>
    public static void SoundOn() {
        soundOn = true;
    }

    /// <summary>
    /// Does not clear soundOn, so a pending SoundOn in the same frame is applied and then muted.
    /// </summary>
    public static void SoundOff() {
        soundOff = true;
    }

    /// <summary>
    /// Clearing musicOff stops a running fade-out, so the fade-in continues from the current timer
    /// value instead of both fades moving timer in the same frame.
    /// </summary>
    public static void MusicOn() {
        musicOn = true;
        musicOff = false;
    }

    /// <summary>
    /// Clearing musicOn likewise turns a running fade-in around from its current level.
    /// </summary>
    public static void MusicOff() {
        musicOff = true;
        musicOn = false;
    }
}
