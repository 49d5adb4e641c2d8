/*
 * Plays the map's sound. Start reads the saved sound and music options, adds one AudioSource per
 * clip to this GameObject, and exposes most of them through static fields so other code can play
 * them. Other code changes state only by raising static flags, either directly or through SoundOn,
 * SoundOff, MusicOn and MusicOff, and Update applies each flag on a later frame. Effects switch at
 * once between their inspector volumes and zero, while the two looping music tracks fade over
 * three seconds on an eased curve. A separate dragon mode lowers the main theme under a rising and
 * falling dragon theme.
 */
using UnityEngine;

public class SoundSystem_Map : MonoBehaviour
{
    private AudioSource mainThemeSource;
    private AudioSource mainThemeSourceNature;
    /// <summary>
    /// These are static, so each one refers to the component added by the most recently started
    /// instance, and all are null until Start runs.
    /// </summary>
    public static AudioSource mainClickSource;
    public static AudioSource mainCoinsSource;
    public static AudioSource mainChoiceSource;
    public static AudioSource mainCollectRes;
    public static AudioSource mainCloseWindows;
    public static AudioSource mainBuildSawmill;
    public static AudioSource mainBuildQuarry;
    public static AudioSource mainBuildKuznica;
    public static AudioSource mainBuildFisherman;
    public static AudioSource mainBuildHandCraft;
    public static AudioSource mainBuildSmeltery;
    public static AudioSource mainBuildGeolog;
    public static AudioSource mainBuildAltar;
    public static AudioSource mainBuildTreasureHouse;
    public static AudioSource mainBuildBonfire;
    public static AudioSource mainBuildObservatory;
    public static AudioSource mainBuildBridge;
    public static AudioSource mainBuildFountain;
    public static AudioSource mainBuildWell;
    public static AudioSource mainBuildMill;
    public static AudioSource mainBuildFarm;
    public static AudioSource mainBuildJaweller;
    public static AudioSource mainBuildMonetniy;
    public static AudioSource mainBuildHouse;
    public static AudioSource mainBuildBonus;
    public static AudioSource mainBuildKazinoRecruit;
    public static AudioSource mainBuildConstruction;
    public static AudioSource mainDragon;
    public static AudioSource mainDragonTheme;

    /// <summary>
    /// The inspector volumes are the levels the sound-on branch copies to the sources. The two
    /// music volumes are overwritten during fades, so Start keeps their inspector values in the
    /// saveVolume fields.
    /// </summary>
    public AudioClip mainTheme;
    [Range(0, 1)]
    public float mainThemeVolume = 1;
    public AudioClip mainThemeNature;
    [Range(0, 1)]
    public float mainThemeNatureVolume = 1;
    public AudioClip click;
    [Range(0, 1)]
    public float clickVolume = 1;
    public AudioClip coins;
    [Range(0, 1)]
    public float coinsVolume = 1;
    public AudioClip choice;
    [Range(0, 1)]
    public float choiceVolume = 1;
    public AudioClip collectRes;
    [Range(0, 1)]
    public float collectResVolume = 1;
    public AudioClip close;
    [Range(0, 1)]
    public float closeVolume = 1;
    public AudioClip sawmill;
    [Range(0, 1)]
    public float sawmillVolume = 1;
    public AudioClip quarry;
    [Range(0, 1)]
    public float quarryVolume = 1;
    public AudioClip kuznica;
    [Range(0, 1)]
    public float kuznicaVolume = 1;
    public AudioClip fisherman;
    [Range(0, 1)]
    public float fishermanVolume = 1;
    public AudioClip handCraft;
    [Range(0, 1)]
    public float handCraftVolume = 1;
    public AudioClip smeltery;
    [Range(0, 1)]
    public float smelteryVolume = 1;
    public AudioClip geolog;
    [Range(0, 1)]
    public float geologVolume = 1;
    public AudioClip altar;
    [Range(0, 100)]
    public float altarVolume = 1;
    public AudioClip treasureHouse;
    [Range(0, 1)]
    public float treasureHouseVolume = 1;
    public AudioClip bonfire;
    [Range(0, 1)]
    public float bonfireVolume = 1;
    public AudioClip observatory;
    [Range(0, 1)]
    public float observatoryVolume = 1;
    public AudioClip bridge;
    [Range(0, 1)]
    public float bridgeVolume = 1;
    public AudioClip fountain;
    [Range(0, 1)]
    public float fountainVolume = 1;
    public AudioClip well;
    [Range(0, 1)]
    public float wellVolume = 1;
    public AudioClip mill;
    [Range(0, 1)]
    public float millVolume = 1;
    public AudioClip farm;
    [Range(0, 1)]
    public float farmVolume = 1;
    public AudioClip jaweller;
    [Range(0, 1)]
    public float jawellerVolume = 1;
    public AudioClip monetniy;
    [Range(0, 1)]
    public float monetniyVolume = 1;
    public AudioClip house;
    [Range(0, 1)]
    public float houseVolume = 1;
    public AudioClip bonus;
    [Range(0, 1)]
    public float bonusVolume = 1;
    public AudioClip kazinoRecruit;
    [Range(0, 1)]
    public float kazinoRecruitVolume = 1;
    public AudioClip construction;
    [Range(0, 1)]
    public float constructionVolume = 1;
    public AudioClip dragon;
    public AudioClip dragonTheme;
    [Range(0, 1)]
    public float mainDragonThemeVolume = 1;

    /// <summary>
    /// Seconds into the music fade, kept between 0 and 3. Fade-in moves it up and fade-out moves it
    /// down, so a reversed fade resumes from the current level. Dragon mode treats 0 as music off.
    /// </summary>
    private float timer;
    /// <summary>
    /// These are the fade targets captured in Start for the main theme, the nature track and the
    /// dragon theme.
    /// </summary>
    private float saveVolume1;
    private float saveVolume2;
    private float saveVolume3;


    /// <summary>
    /// One-shot flag: the next Update re-reads the saved sound option, applies dragonVolume or 0 to
    /// the dragon source, then clears the flag.
    /// </summary>
    public static bool updateDragonVolume;

    /// <summary>
    /// Pending requests read by Update. soundOn and soundOff clear themselves after one frame;
    /// musicOn and musicOff are cleared only by their fade branches or by MusicOn and MusicOff.
    /// </summary>
    public static bool soundOff;
    public static bool soundOn;
    public static bool musicOff;
    public static bool musicOn;
    /// <summary>
    /// Switches on dragon mode; this class reads it but never clears it.
    /// </summary>
    public static bool musicFade;

    /// <summary>
    /// Seconds elapsed in dragon mode, advanced by Update until maxTimeFly; this class resets it
    /// only in Start.
    /// </summary>
    public static float timerDragonMusic;
    /// <summary>
    /// The current dragon level, used both as the dragon theme's gain and as the fraction taken off
    /// the main theme.
    /// </summary>
    private float timerDragonVolume;
    /// <summary>
    /// Both are set by other code: maxDragonVolume is the peak dragon level, and maxTimeFly is the
    /// length of dragon mode in seconds, of which the last two fade out.
    /// </summary>
    public static float maxDragonVolume;
    public static float maxTimeFly;


    private void Start()
    {
        // GetInt returns 0 for a missing key, so sound starts off until the option is saved as 1.
        // The flag takes effect on the first Update.
        if (PlayerPrefs.GetInt("OptionsSound") == 1)
        {
            soundOn = true;
        }
        else
        {
            soundOff = true;
        }

        if (PlayerPrefs.GetInt("OptionsMusic") == 1)
        {
            musicOn = true;
        }
        else
        {
            musicOff = true;
        }

        // Both music sources loop and start playing silently, so a fade only has to change volume.
        // They keep playing at zero while music is off.
        mainThemeSource = gameObject.AddComponent<AudioSource>();
        mainThemeSource.minDistance = 30;
        mainThemeSource.maxDistance = 50;
        mainThemeSource.loop = true;
        mainThemeSource.clip = mainTheme;
        mainThemeSource.Play();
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

        // Effect sources get a clip but are not started here; other code plays them through the
        // static fields.
        mainClickSource = gameObject.AddComponent<AudioSource>();
        mainClickSource.minDistance = 30;
        mainClickSource.maxDistance = 50;
        mainClickSource.clip = click;
        mainClickSource.hideFlags = HideFlags.HideInInspector;

        mainCoinsSource = gameObject.AddComponent<AudioSource>();
        mainCoinsSource.minDistance = 30;
        mainCoinsSource.maxDistance = 50;
        mainCoinsSource.clip = coins;
        mainCoinsSource.hideFlags = HideFlags.HideInInspector;

        mainChoiceSource = gameObject.AddComponent<AudioSource>();
        mainChoiceSource.minDistance = 30;
        mainChoiceSource.maxDistance = 50;
        mainChoiceSource.clip = choice;
        mainChoiceSource.hideFlags = HideFlags.HideInInspector;

        mainCollectRes = gameObject.AddComponent<AudioSource>();
        mainCollectRes.minDistance = 30;
        mainCollectRes.maxDistance = 50;
        mainCollectRes.clip = collectRes;
        mainCollectRes.hideFlags = HideFlags.HideInInspector;

        mainCloseWindows = gameObject.AddComponent<AudioSource>();
        mainCloseWindows.minDistance = 30;
        mainCloseWindows.maxDistance = 50;
        mainCloseWindows.clip = close;
        mainCloseWindows.hideFlags = HideFlags.HideInInspector;

        mainBuildBonus = gameObject.AddComponent<AudioSource>();
        mainBuildBonus.minDistance = 30;
        mainBuildBonus.maxDistance = 50;
        mainBuildBonus.clip = bonus;
        mainBuildBonus.hideFlags = HideFlags.HideInInspector;

        mainBuildSawmill = gameObject.AddComponent<AudioSource>();
        mainBuildSawmill.minDistance = 30;
        mainBuildSawmill.maxDistance = 50;
        mainBuildSawmill.clip = sawmill;
        mainBuildSawmill.hideFlags = HideFlags.HideInInspector;

        mainBuildQuarry = gameObject.AddComponent<AudioSource>();
        mainBuildQuarry.minDistance = 30;
        mainBuildQuarry.maxDistance = 50;
        mainBuildQuarry.clip = quarry;
        mainBuildQuarry.hideFlags = HideFlags.HideInInspector;

        mainBuildFisherman = gameObject.AddComponent<AudioSource>();
        mainBuildFisherman.minDistance = 30;
        mainBuildFisherman.maxDistance = 50;
        mainBuildFisherman.clip = fisherman;
        mainBuildFisherman.hideFlags = HideFlags.HideInInspector;

        mainBuildHandCraft = gameObject.AddComponent<AudioSource>();
        mainBuildHandCraft.minDistance = 30;
        mainBuildHandCraft.maxDistance = 50;
        mainBuildHandCraft.clip = handCraft;
        mainBuildHandCraft.hideFlags = HideFlags.HideInInspector;

        mainBuildSmeltery = gameObject.AddComponent<AudioSource>();
        mainBuildSmeltery.minDistance = 30;
        mainBuildSmeltery.maxDistance = 50;
        mainBuildSmeltery.clip = smeltery;
        mainBuildSmeltery.hideFlags = HideFlags.HideInInspector;

        mainBuildKuznica = gameObject.AddComponent<AudioSource>();
        mainBuildKuznica.minDistance = 30;
        mainBuildKuznica.maxDistance = 50;
        mainBuildKuznica.clip = kuznica;
        mainBuildKuznica.hideFlags = HideFlags.HideInInspector;

        mainBuildGeolog = gameObject.AddComponent<AudioSource>();
        mainBuildGeolog.minDistance = 30;
        mainBuildGeolog.maxDistance = 50;
        mainBuildGeolog.clip = geolog;
        mainBuildGeolog.hideFlags = HideFlags.HideInInspector;

        mainBuildAltar = gameObject.AddComponent<AudioSource>();
        mainBuildAltar.minDistance = 30;
        mainBuildAltar.maxDistance = 50;
        mainBuildAltar.clip = altar;
        mainBuildAltar.hideFlags = HideFlags.HideInInspector;

        mainBuildTreasureHouse = gameObject.AddComponent<AudioSource>();
        mainBuildTreasureHouse.minDistance = 30;
        mainBuildTreasureHouse.maxDistance = 50;
        mainBuildTreasureHouse.clip = treasureHouse;
        mainBuildTreasureHouse.hideFlags = HideFlags.HideInInspector;

        mainBuildBonfire = gameObject.AddComponent<AudioSource>();
        mainBuildBonfire.minDistance = 30;
        mainBuildBonfire.maxDistance = 50;
        mainBuildBonfire.clip = bonfire;
        mainBuildBonfire.hideFlags = HideFlags.HideInInspector;

        mainBuildObservatory = gameObject.AddComponent<AudioSource>();
        mainBuildObservatory.minDistance = 30;
        mainBuildObservatory.maxDistance = 50;
        mainBuildObservatory.clip = observatory;
        mainBuildObservatory.hideFlags = HideFlags.HideInInspector;

        mainBuildFountain = gameObject.AddComponent<AudioSource>();
        mainBuildFountain.minDistance = 30;
        mainBuildFountain.maxDistance = 50;
        mainBuildFountain.clip = fountain;
        mainBuildFountain.hideFlags = HideFlags.HideInInspector;

        mainBuildWell = gameObject.AddComponent<AudioSource>();
        mainBuildWell.minDistance = 30;
        mainBuildWell.maxDistance = 50;
        mainBuildWell.clip = well;
        mainBuildWell.hideFlags = HideFlags.HideInInspector;

        mainBuildMill = gameObject.AddComponent<AudioSource>();
        mainBuildMill.minDistance = 30;
        mainBuildMill.maxDistance = 50;
        mainBuildMill.clip = mill;
        mainBuildMill.hideFlags = HideFlags.HideInInspector;

        mainBuildFarm = gameObject.AddComponent<AudioSource>();
        mainBuildFarm.minDistance = 30;
        mainBuildFarm.maxDistance = 50;
        mainBuildFarm.clip = farm;
        mainBuildFarm.hideFlags = HideFlags.HideInInspector;

        mainBuildJaweller = gameObject.AddComponent<AudioSource>();
        mainBuildJaweller.minDistance = 30;
        mainBuildJaweller.maxDistance = 50;
        mainBuildJaweller.clip = jaweller;
        mainBuildJaweller.hideFlags = HideFlags.HideInInspector;

        mainBuildMonetniy = gameObject.AddComponent<AudioSource>();
        mainBuildMonetniy.minDistance = 30;
        mainBuildMonetniy.maxDistance = 50;
        mainBuildMonetniy.clip = monetniy;
        mainBuildMonetniy.hideFlags = HideFlags.HideInInspector;

        mainBuildHouse = gameObject.AddComponent<AudioSource>();
        mainBuildHouse.minDistance = 30;
        mainBuildHouse.maxDistance = 50;
        mainBuildHouse.clip = house;
        mainBuildHouse.hideFlags = HideFlags.HideInInspector;

        mainBuildKazinoRecruit = gameObject.AddComponent<AudioSource>();
        mainBuildKazinoRecruit.minDistance = 30;
        mainBuildKazinoRecruit.maxDistance = 50;
        mainBuildKazinoRecruit.clip = kazinoRecruit;
        mainBuildKazinoRecruit.hideFlags = HideFlags.HideInInspector;

        mainBuildConstruction = gameObject.AddComponent<AudioSource>();
        mainBuildConstruction.minDistance = 30;
        mainBuildConstruction.maxDistance = 50;
        mainBuildConstruction.clip = construction;
        mainBuildConstruction.hideFlags = HideFlags.HideInInspector;

        mainDragon = gameObject.AddComponent<AudioSource>();
        mainDragon.minDistance = 30;
        mainDragon.maxDistance = 50;
        mainDragon.clip = dragon;
        mainDragon.hideFlags = HideFlags.HideInInspector;

        mainDragonTheme = gameObject.AddComponent<AudioSource>();
        mainDragonTheme.minDistance = 30;
        mainDragonTheme.maxDistance = 50;
        mainDragonTheme.clip = dragonTheme;
        mainDragonTheme.hideFlags = HideFlags.HideInInspector;

        // These are saved before any fade rewrites mainThemeVolume and mainThemeNatureVolume, so
        // the inspector levels stay available as targets.
        saveVolume1 = mainThemeVolume;
        saveVolume2 = mainThemeNatureVolume;
        saveVolume3 = mainDragonThemeVolume;
        // speedFade is static, so a value left over from before this Start is reset to the
        // three-second fade.
        speedFade = 1;

        timerDragonMusic = 0;
    }

    /// <summary>
    /// The dragon effect level, used by both the sound-on branch and the updateDragonVolume branch.
    /// </summary>
    public static float dragonVolume = 1;

    void Update()
    {
        // Reads PlayerPrefs directly rather than the sound flags, because those are cleared once
        // applied.
        if (updateDragonVolume)
        {
            if (PlayerPrefs.GetInt("OptionsSound") == 1)
            {
                mainDragon.volume = dragonVolume;
            }
            else
            {
                mainDragon.volume = 0;
            }
            updateDragonVolume = false;
        }

        // The sound branches run every frame but only act when a flag is pending. soundOff is
        // checked after soundOn, so if both are set in one frame the effects end muted.
        if (soundOn)
        {
            mainClickSource.volume = clickVolume;
            mainCoinsSource.volume = coinsVolume;
            mainChoiceSource.volume = choiceVolume;
            mainCloseWindows.volume = closeVolume;
            mainCollectRes.volume = collectResVolume;

            mainBuildSawmill.volume = sawmillVolume;
            mainBuildQuarry.volume = quarryVolume;
            mainBuildFisherman.volume = fishermanVolume;
            mainBuildHandCraft.volume = handCraftVolume;
            mainBuildSmeltery.volume = smelteryVolume;
            mainBuildGeolog.volume = geologVolume;
            mainBuildAltar.volume = altarVolume;
            mainBuildTreasureHouse.volume = treasureHouseVolume;
            mainBuildBonfire.volume = bonfireVolume;
            mainBuildObservatory.volume = observatoryVolume;
            mainBuildFountain.volume = fountainVolume;
            mainBuildWell.volume = wellVolume;
            mainBuildMill.volume = millVolume;
            mainBuildFarm.volume = farmVolume;
            mainBuildJaweller.volume = jawellerVolume;
            mainBuildMonetniy.volume = monetniyVolume;
            mainBuildHouse.volume = houseVolume;
            mainBuildBonus.volume = bonusVolume;
            mainBuildKazinoRecruit.volume = kazinoRecruitVolume;
            mainBuildConstruction.volume = constructionVolume;
            mainBuildKuznica.volume = kuznicaVolume;
            mainDragon.volume = dragonVolume;
            soundOn = false;
        }

        if (soundOff)
        {
            mainClickSource.volume = 0;
            mainCoinsSource.volume = 0;
            mainChoiceSource.volume = 0;
            mainCloseWindows.volume = 0;
            mainCollectRes.volume = 0;

            mainBuildSawmill.volume = 0;
            mainBuildQuarry.volume = 0;
            mainBuildFisherman.volume = 0;
            mainBuildHandCraft.volume = 0;
            mainBuildSmeltery.volume = 0;
            mainBuildGeolog.volume = 0;
            mainBuildAltar.volume = 0;
            mainBuildTreasureHouse.volume = 0;
            mainBuildBonfire.volume = 0;
            mainBuildObservatory.volume = 0;
            mainBuildFountain.volume = 0;
            mainBuildWell.volume = 0;
            mainBuildMill.volume = 0;
            mainBuildFarm.volume = 0;
            mainBuildJaweller.volume = 0;
            mainBuildMonetniy.volume = 0;
            mainBuildHouse.volume = 0;
            mainBuildBonus.volume = 0;
            mainBuildKazinoRecruit.volume = 0;
            mainBuildConstruction.volume = 0;
            mainBuildKuznica.volume = 0;
            mainDragon.volume = 0;
            soundOff = false;
        }

        // Fade-in: timer grows by deltaTime times speedFade up to 3, so full volume comes after 3
        // / speedFade seconds. If timer is already 3, the fade is skipped and musicOn stays set,
        // re-applying the stored volumes each frame until MusicOff.
        if (musicOn)
        {

            if (timer < 3)
            {
                timer = timer + Time.deltaTime * speedFade;
                if (timer >= 3)
                {
                    timer = 3;
                    musicOn = false;
                }
                // Eased curve: the fraction maps to -1..1, goes through sin of that many right
                // angles, and shifts back to 0..1. For example, timer 0.75 gives 0.25, then -0.5,
                // then sin(-45°) = -0.707, so 0.146 of the target; timer 1.5 gives exactly half.
                float timerNormal = timer / 3;
                timerNormal = Mathf.Lerp(-1, 1, timerNormal);
                float timerSin = Mathf.Sin(timerNormal * 90 * Mathf.Deg2Rad);
                timerSin += 1;
                timerSin = timerSin / 2;
                mainThemeVolume = Mathf.Lerp(0, saveVolume1, timerSin);
                mainThemeNatureVolume = Mathf.Lerp(0, saveVolume2, timerSin);
            }

            mainThemeSource.volume = mainThemeVolume;
            mainThemeSourceNature.volume = mainThemeNatureVolume;
        }

        // Fade-out walks timer back down the same curve from wherever it stands, so cancelling a
        // half-done fade-in starts from its current volume.
        if (musicOff)
        {
            if (timer > 0)
            {
                timer = timer - Time.deltaTime * speedFade;
                if (timer <= 0)
                {
                    timer = 0;
                }
                float timerNormal = timer / 3;
                timerNormal = Mathf.Lerp(-1, 1, timerNormal);
                float timerSin = Mathf.Sin(timerNormal * 90 * Mathf.Deg2Rad);
                timerSin += 1;
                timerSin = timerSin / 2;
                mainThemeVolume = Mathf.Lerp(0, saveVolume1, timerSin);
                mainThemeSource.volume = mainThemeVolume;
                mainThemeNatureVolume = Mathf.Lerp(0, saveVolume2, timerSin);
                mainThemeSourceNature.volume = mainThemeNatureVolume;
            }
            else
            {
                // At zero the volumes are forced to 0 and the flag is cleared; if timer is already
                // 0, this happens on the first frame.
                mainThemeSource.volume = 0;
                mainThemeSourceNature.volume = 0;
                musicOff = false;
            }
        }

        // Dragon timeline in real seconds: the level rises linearly to maxDragonVolume over the
        // first 2 seconds, holds, then falls over the last 2 before maxTimeFly. With maxTimeFly 10
        // and a peak of 0.5, 1 s gives 0.25, 2 s gives 0.5, and 9 s gives Lerp(0.5, 0, 0.5) =
        // 0.25. The final step pushes the fraction to at least 1, and Lerp clamps, so the level
        // ends at exactly 0.
        if (musicFade)
        {
            if (timerDragonMusic < maxTimeFly)
            {
                timerDragonMusic = timerDragonMusic + Time.deltaTime;
                if (timerDragonVolume < maxDragonVolume)
                {
                    timerDragonVolume = Mathf.Lerp(0, maxDragonVolume, timerDragonMusic / 2);
                }
                // This runs after the rise branch, so wherever both apply in one frame the
                // fall-off value wins.
                if (timerDragonMusic > maxTimeFly - 2)
                {
                    timerDragonVolume = Mathf.Lerp(maxDragonVolume, 0, (timerDragonMusic - maxTimeFly + 2) / 2);
                }
            }

            // While musicFade is set, the main theme is ducked by the dragon level and the nature
            // track is left unchanged. At a dragon level of 0.3, the theme plays at 70% of its
            // current music level.
            mainThemeSource.volume = (1 - timerDragonVolume) * (timer > 0 ? mainThemeVolume : 0);
            // The dragon theme's gain is the current level times the volume saved in Start.
            // Because this block runs after the music fades, its main-theme volume replaces theirs
            // for as long as musicFade is set.
            mainDragonTheme.volume = timerDragonVolume * saveVolume3;
        }
    }

    /// <summary>
    /// Fade-speed multiplier: 1 gives three-second fades and 2 gives 1.5 seconds; Start sets it
    /// back to 1.
    /// </summary>
    public static float speedFade = 1;

    /// <summary>
    /// These methods only raise flags; the change takes effect in the next Update of a started
    /// instance.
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
    /// MusicOn and MusicOff cancel each other, so only one fade direction runs at a time.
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
