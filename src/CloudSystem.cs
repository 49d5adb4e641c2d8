/*
 * Plays the opening transition, either clouds parting or a black veil fading, chosen by the saved
 * "Transition" preference. It then hides itself and hands control to the next panel. Start sets
 * the first frame's visuals. Update waits about a second, animates the chosen transition, and at
 * the end sets Control.PanelNow. While bannerShow is set, Update also checks for a ready
 * interstitial ad.
 */
using Project.Script.Ads.Excemple;
using UnityEngine;

public class CloudSystem : MonoBehaviour
{
	public Transform cloudL1;

	public Transform cloudL2;

	public Transform cloudL3;

	public Transform cloudR1;

	public Transform cloudR2;

	public Camera cam;

	public SpriteRenderer square;

	public SpriteRenderer[] clouds;

	public SpriteRenderer vuale;

	public SpriteRenderer picLoading;

	private float timer;

	private float delay;

	private bool startGame;

	public AnimationCurve fade;

	public AppodealStartAds appodealADS;

	private float timerAds;

	private bool vualeOrCloud;

	public static bool bannerShow = false;

	private void Start()
	{
		// Any nonzero stored value selects the veil fade; 0, which is also the result when the key
		// is missing, selects the clouds.
		int transition = PlayerPrefs.GetInt("Transition");
		if (transition == 0)
		{
			vualeOrCloud = false;
		}
		else
		{
			vualeOrCloud = true;
		}
		if (!vualeOrCloud)
		{
			cam.fieldOfView = 22f;
			cloudL1.gameObject.SetActive(value: true);
			cloudL2.gameObject.SetActive(value: true);
			cloudL3.gameObject.SetActive(value: true);
			cloudR1.gameObject.SetActive(value: true);
			cloudR2.gameObject.SetActive(value: true);
			square.gameObject.SetActive(value: true);
		}
		else
		{
			vuale.color = new Color(0f, 0f, 0f, 1f);
			picLoading.color = new Color(1f, 1f, 1f, 1f);
			cam.fieldOfView = 22f;
		}
		CloudSystem.bannerShow = false;
	}

	private void Update()
	{
		if (CloudSystem.bannerShow)
		{
			timerAds -= Time.deltaTime;
			if (timerAds <= 0f)
			{
				// Readiness is checked every 2.5 seconds rather than every frame, and clearing
				// bannerShow before showing stops a second ad.
				timerAds = 2.5f;
				bool interstitialReady = appodealADS.AdsIntertitialIsReady();
				if (interstitialReady)
				{
					CloudSystem.bannerShow = false;
					appodealADS.ShowIntertitialAds();
				}
			}
		}
		// startGame turns on once delay passes 1 second, and delay stops advancing at 2.
		if (delay < 2f)
		{
			delay += Time.deltaTime;
			if (delay >= 1f)
			{
				startGame = true;
			}
		}
		if (startGame)
		{
			if (!vualeOrCloud)
			{
				timer += Time.deltaTime * 0.5f;
				// timer grows at half speed, so progress runs 0 to 1 over six seconds; it is
				// mapped to -1..1, passed through a sine, and shifted so wave eases from 0 to 1.
				// At timer 1.5, progress is 0.5, the lerp gives 0, and wave is 0.5.
				float progress = timer / 3f;
				progress = Mathf.Lerp(-1f, 1f, progress);
				float wave = Mathf.Sin(progress * 90f * Mathf.Deg2Rad);
				wave += 1f;
				wave /= 2f;
				// Tripling makes the square fully transparent once wave reaches one third.
				float squareFade = wave * 3f;
				squareFade = Mathf.Clamp01(squareFade);
				square.color = new Color(1f, 1f, 1f, 1f - squareFade);
				cloudL1.transform.localPosition = new Vector3(wave * -12f, 0f, 1f);
				cloudL2.transform.localPosition = new Vector3(wave * -8f, 0f, 1f);
				cloudL3.transform.localPosition = new Vector3(wave * -4f, 0f, 1f);
				cloudR1.transform.localPosition = new Vector3(wave * 12f, 0f, 1f);
				cloudR2.transform.localPosition = new Vector3(wave * 8f, 0f, 1f);
				base.transform.localScale = new Vector3(1f + timer / 10f, 1f + timer / 10f, 1f);
				cam.fieldOfView = Mathf.Lerp(22f, 18.8f, wave);
				Color cloudColor = new Color(1f, 1f, 1f, 1f - wave);
				for (int i = 0; i < clouds.Length; i++)
				{
					clouds[i].color = cloudColor;
				}
			}
			else
			{
				timer += Time.deltaTime * 0.5f;
				if (timer >= 1f)
				{
					timer = 1f;
				}
				// timer is capped at 1 to keep the curve sample in 0..1; the veil and picture are
				// fully faded at timer 0.5, one second in.
				cam.fieldOfView = Mathf.Lerp(22f, 18.8f, fade.Evaluate(timer));
				vuale.color = new Color(0f, 0f, 0f, 1f - Mathf.Clamp(timer * 2f, 0f, 1f));
				picLoading.color = new Color(1f, 1f, 1f, 1f - Mathf.Clamp(timer * 2f, 0f, 1f));
				if (timer >= 1f)
				{
					// Setting 3 triggers the shared finish check below.
					timer = 3f;
					vuale.color = new Color(0f, 0f, 0f, 0f);
					picLoading.color = new Color(1f, 1f, 1f, 0f);
				}
			}
			if (timer >= 3f)
			{
				base.gameObject.SetActive(value: false);
				cam.fieldOfView = 18.8f;
				CompleteResourceUpgrade.showIcon = true;
				if (Discription.showingDiscr)
				{
					Control.PanelNow = Control.Window.Discription;
				}
				else
				{
					Control.PanelNow = Control.Window.GameMode;
					CloudSystem.bannerShow = true;
				}
			}
		}
	}
}
