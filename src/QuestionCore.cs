/*
 * Drives a quest window: shows or hides its panels, switches its reward area to a claim button,
 * and plays a two-phase reveal. ShowWindows turns the panels on and calls ShowAnimation, which
 * resets the timers and the starting visual state. Update then waits one second and plays a
 * one-second eased transition that Update drives frame by frame. The transition slides the prize
 * plane up, fades the prize art and text out, and fades the Go button in. CloseAllParameter hides
 * every quest logo, item, prize and key/chest marker, so a caller can then enable only the ones a
 * quest needs.
 */
using UnityEngine;

public class QuestionCore : MonoBehaviour {

	public GameObject completeIcon;
    public GameObject attentionIcon;

	public GameObject logoPlane;
	public GameObject prisePlane;

	//Logo
	public GameObject logoRes1;
	public GameObject logoRes2;
	public GameObject logoGetBonus;
	public GameObject logoBuildRepear;
	public GameObject logoBuildUpgr;
	public GameObject logoKazino;
	public GameObject logoItem;
	public GameObject logoOpenSunduk;
	public GameObject logoDragon;

    public SpriteRenderer resourse11;
    public SpriteRenderer resourse12;
    public SpriteRenderer resourse22;
    public SpriteRenderer build;

	public GameObject buildGlow;
	public GameObject buildUpgrade;

	public GameObject itemTopor;
	public GameObject itemKirka;
	public GameObject itemLopata;
	public GameObject itemKosa;
	public GameObject itemPersent;
    public GameObject itemUpgrade;
    public GameObject itemKuznica;

    public TextMesh discrQuest;
    public TextMesh discrPrise;

	public GameObject priseRes;
	public GameObject priseKeys;
	public GameObject priseSunduk;
	public GameObject priseDShield;

	public GameObject resCoin;
	public GameObject res1;
	public GameObject res2;

	public TextMesh resCoinNum;
	public TextMesh res1Num;
	public TextMesh res2Num;
	public TextMesh expNum;

    public SpriteRenderer res1Pic;
    public SpriteRenderer res2Pic;

    public GameObject key1;
    public GameObject key2;
    public GameObject key3;
    public GameObject key4;

    public GameObject sund1;
    public GameObject sund2;
    public GameObject sund3;

    public TextMesh dragonCount;

    public SpriteRenderer butGo; 
    public SpriteRenderer butGetPrise; 
    public TextMesh butTextGo; 
    public TextMesh butTextGetPrise;

	public int numQuest;
	public byte completeQuest = 0;
	public int countProcess1 = 0;
	public int countProcess2 = 0;
	public byte showCompletePanel = 0;

	public GameObject planePrize;
	public GameObject planePrize2;
	public bool getPrize = false;

	public bool showAnimation=false;
	/// <summary>
	/// Counts the idle first phase; it is not clamped because it only has to cross one second.
	/// </summary>
	private float timerAnimation=0.0f;

	private bool showAnimationGo=false;
	/// <summary>
	/// Runs 0 to 1 and is clamped to 1 in Update, so it feeds softAnimation directly as the curve
	/// input.
	/// </summary>
	private float timerAnimationGo=0.0f;

	/// <summary>
	/// Maps linear time to eased progress; its output drives position, alphas and button visibility
	/// together.
	/// </summary>
	public AnimationCurve softAnimation;

	public void CloseAllParameter()
	{
		logoRes1.SetActive(false); logoRes2.SetActive(false);logoGetBonus.SetActive(false);logoBuildRepear.SetActive(false);
		logoBuildUpgr.SetActive(false);logoKazino.SetActive(false);logoItem.SetActive(false);logoOpenSunduk.SetActive(false);logoDragon.SetActive(false);

		buildGlow.SetActive(false);buildUpgrade.SetActive(false);

		itemTopor.SetActive(false);itemKirka.SetActive(false);itemLopata.SetActive(false);
		itemKosa.SetActive(false);itemPersent.SetActive(false);itemUpgrade.SetActive(false); itemKuznica.SetActive(false);

		priseRes.SetActive(false);
		priseKeys.SetActive(false);
		priseSunduk.SetActive(false);
		priseDShield.SetActive(false);

		resCoin.SetActive(false);
		res1.SetActive(false);
		res2.SetActive(false);

		key1.SetActive(false);
		key2.SetActive(false);
		key3.SetActive(false);
		key4.SetActive(false);

		sund1.SetActive(false);
		sund2.SetActive(false);
		sund3.SetActive(false);
	}

    public void HideWindows()
    {
        completeIcon.SetActive(false);

        logoPlane.SetActive(false);

        discrQuest.gameObject.SetActive(false);

        prisePlane.SetActive(false);

        butGetPrise.gameObject.SetActive(false);
    }

    public void ShowWindows()
    {
        attentionIcon.SetActive(true);

        logoPlane.SetActive(true);

        discrQuest.gameObject.SetActive(true);

        prisePlane.SetActive(true);

        butGo.gameObject.SetActive(true);

        discrPrise.gameObject.SetActive(true);
        planePrize.gameObject.SetActive(true);

        ShowAnimation();
    }

    /// <summary>
    /// Puts the window into its claim state by placing the prize plane at 0.63, which is the same
    /// end height the transition reaches.
    /// </summary>
    public void ShowButPrize()
    {
        discrPrise.gameObject.SetActive(false);
        planePrize.gameObject.SetActive(false);

        prisePlane.transform.localPosition = new Vector3(0.0f, 0.63f, 0.0f);

        butGetPrise.gameObject.SetActive(true);

        getPrize = true;

        butGo.gameObject.SetActive(false);
    }

	/// <summary>
	/// Sets every value the transition reads to its starting point, so a replay begins from the
	/// same state even if a previous run was cut short.
	/// </summary>
	public void ShowAnimation()
	{
        butGo.gameObject.SetActive(true);

        showAnimation = true;
		timerAnimation = 0.0f;
		showAnimationGo = false;
		timerAnimationGo = 0.0f;

		prisePlane.transform.localPosition = new Vector3(0.0f, 0.02f, 0.0f);

		planePrize2.transform.localScale = new Vector3(1.94f,1.6f,1);

        planePrize.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 0.47843f);
        discrPrise.color = new Color(1.0f, 0.89f,0.58f,1.0f);

        // The Go button starts fully transparent while active, so it can be faded in by
        // ColorButton rather than popping in.
        butGo.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        butTextGo.color = new Color(1.0f, 0.89f, 0.58f, 0.0f);
    }

	// Update is called once per frame
	void Update ()
	{
		if(showAnimation)
		{
			timerAnimation+=Time.deltaTime;
			// After one second of the first phase, the second phase starts on the next Update.
			if(timerAnimation>=1)
			{
				showAnimation = false;
				showAnimationGo = true;
			}
		}

		if(showAnimationGo)
		{
			timerAnimationGo+=Time.deltaTime;
			if(timerAnimationGo>=1.0f)
			{
				// Clamping ensures the last frame evaluates the curve at exactly 1, so the end
				// state is always applied before the phase stops.
				timerAnimationGo = 1.0f;
				showAnimationGo = false;
			}
			float eval = softAnimation.Evaluate(timerAnimationGo);

			//Position
			float position = Mathf.Lerp(0.02f,0.63f,eval);
			prisePlane.transform.localPosition = new Vector3(0.0f, position, 0.0f);

			//Scale
			position = Mathf.Lerp(1.6f,1.3f,eval);

			//View
			position = Mathf.Lerp(0.47843f,0.0f,eval);
			planePrize.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, position);
			position = Mathf.Lerp(1.0f,0.0f,eval);
			discrPrise.color = new Color(1.0f, 0.89f,0.58f,position);

			ColorButton(eval);
		}
	}

	/// <summary>
	/// Uses the eased value as alpha for both the button sprite and its label, so the button
	/// appears as the prize text disappears.
	/// </summary>
	void ColorButton(float intensive)
	{
		butGo.color = new Color(1.0f, 1.0f, 1.0f, intensive);
		butTextGo.color = new Color(1.0f, 0.89f,0.58f,intensive);
	}
}
