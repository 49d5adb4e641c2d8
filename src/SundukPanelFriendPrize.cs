/*
 * Offers three distinct resources picked at random, credits each to the DATAMenu totals and
 * animates them into view. OpenSundukFriendPrize first hides the previous picks and zeroes the
 * timer, then CalculatePrize fills the three slots and grants the rewards at once, and SetZero
 * makes them transparent. Update then plays the reveal from the shared timer and showAnimation
 * flag. It swaps the chest sprite, fades the three cells in one second apart, and finally enables
 * the claim button. The pool of offered resources depends on DATAMenu.evolution, and the amounts
 * are scaled by DATA.build_kazino.
 */
using UnityEngine;

public class SundukPanelFriendPrize : MonoBehaviour
{
    public GameObject windows;
    public GameObject centralButton;
    public GameObject butActive;
    public GameObject butNotActive;
    public TextMesh description;
    public TextMesh buttonGetTx;
    public TextMesh buttonGetInvTx;
    public SpriteRenderer sundukIcon;
    public Sprite sund1;
    public Sprite sund2;
    public Sprite sund3;
    /// <summary>
    /// Seconds since the window opened. SetReset sets it to 0, and Update advances it only while
    /// showAnimation is true.
    /// </summary>
    public float timer;
    public bool showAnimation;
    /// <summary>
    /// Reward cells indexed by resource index. CalculatePrize reads indices up to 16, so this array
    /// needs at least 17 entries.
    /// </summary>
    public CoreSundukDaily[] coreSundukDaily;
    public FontMenu fontMenu;
    /// <summary>
    /// The three cells picked for the current opening. Each slot refers to an entry of
    /// coreSundukDaily, not a copy.
    /// </summary>
    public CoreSundukDaily[] coreSundukDailySelect = new CoreSundukDaily[3];

    void Start()
    {
 
    }

    /// <summary>
    /// Puts the window in its pre-animation state: claim button disabled, first chest frame, and
    /// all three picked cells fully transparent so Update can fade them in. All three slots must
    /// already be filled.
    /// </summary>
    void SetZero()
    {
        butActive.SetActive(false);
        butNotActive.SetActive(true);
        sundukIcon.sprite = sund1;
        coreSundukDailySelect[0].res1.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[0].plane.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[0].resTx.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[1].res1.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[1].plane.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[1].resTx.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[2].res1.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[2].plane.color = new Color(1, 1, 1, 0);
        coreSundukDailySelect[2].resTx.color = new Color(1, 1, 1, 0);
    }

    void SetReset()
    {
        // Hides the cells picked last time so only the new picks show. The slots are null before
        // the first opening, hence the null check.
        for (int n = 0; n < 3; n++)
        {
            if (coreSundukDailySelect[n] != null)
            {
                coreSundukDailySelect[n].gameObject.SetActive(false);
            }
        }
        timer = 0;
    }

	void Update () 
    {
	    if(showAnimation)
        {
            // During the first half second the chest frame becomes sund2 when timer crosses 0.25
            // and sund3 when it crosses 0.3.
            if(timer >= 0 && timer < 0.5f)
            {
                if(timer < 0.25f)
                {
                    timer += Time.deltaTime;
                    if(timer >= 0.25f)
                    {
                        sundukIcon.sprite = sund2;
                    }
                }
                else if (timer >= 0.25f && timer < 0.3f)
                {
                    timer += Time.deltaTime;
                    if(timer >= 0.3f)
                    {
                        sundukIcon.sprite = sund3;
                    }
 
                }
                else
                {
                    timer += Time.deltaTime;
                }
            }
            else
            {
                // Each cell fades in over a quarter second, one second apart. For example, at
                // timer 2.1 cell 0 is opaque and cell 1 has alpha (2.1-2)*4 = 0.4.
                timer += Time.deltaTime;
                if (timer >= 1)
                {
                    float time = Mathf.Clamp((timer - 1) * 4, 0, 1);
                    coreSundukDailySelect[0].res1.color = new Color(1, 1, 1, time);
                    coreSundukDailySelect[0].plane.color = new Color(1, 1, 1, time);
                    coreSundukDailySelect[0].resTx.color = new Color(1, 0.898f, 0.58f, time);
                }
                if (timer >= 2)
                {
                    float time = Mathf.Clamp((timer - 2) * 4, 0, 1);
                    coreSundukDailySelect[1].res1.color = new Color(1, 1, 1, time);
                    coreSundukDailySelect[1].plane.color = new Color(1, 1, 1, time);
                    coreSundukDailySelect[1].resTx.color = new Color(1, 0.898f, 0.58f, time);

                }
                if (timer >= 3)
                {
                    float time = Mathf.Clamp((timer - 3) * 4, 0, 1);
                    coreSundukDailySelect[2].res1.color = new Color(1, 1, 1, time);
                    coreSundukDailySelect[2].plane.color = new Color(1, 1, 1, time);
                    coreSundukDailySelect[2].resTx.color = new Color(1, 0.898f, 0.58f, time);
                }
                // The last fade ends at 3.25, so by 3.5 every cell is visible; the claim button is
                // swapped in and the animation stops.
                if (timer >= 3.5f)
                {
                    showAnimation = false;
                    butActive.SetActive(true);
                    butNotActive.SetActive(false);
                }
            }
            
        }
	}

    /// <summary>
    /// The order matters: CalculatePrize must fill the slots before SetZero touches them. The
    /// resources are credited here, before any button is pressed.
    /// </summary>
    public void OpenSundukFriendPrize()
    {
        SetReset();
        CalculatePrize();
        SetZero();
        showAnimation = true;
        description.text = fontMenu.forMenuAboutTXT[22];
        buttonGetTx.text = fontMenu.forMenuAboutTXT[23];
        buttonGetInvTx.text = fontMenu.forMenuAboutTXT[23];
        windows.SetActive(true);
    }

    public void CloseWindows()
    {
        windows.SetActive(false);
    }

    void CalculatePrize()
    {
        // One flag per resource index, so the same resource is never offered twice in one opening.
        byte[] resDouble = new byte[17];
        for (byte n = 0; n < 3; n++)
        {
            // Integer Random.Range excludes its maximum, giving 0..16.
            byte IDres = (byte)Random.Range(0, 17);
            //Evolution
            switch (DATAMenu.evolution)
            {
                // Evolution 1 bars nine indices and leaves eight, 2 leaves thirteen, 3 leaves
                // fifteen, and any other value allows all seventeen. Each case leaves more than
                // three, so the retry loop can finish.
                case 1:
                    if (IDres != 2 && IDres != 3 && IDres != 5 && IDres != 6 && IDres != 11 && IDres != 12 && IDres != 13 && IDres != 15 && IDres != 16 && resDouble[IDres] == 0)
                    {
                        coreSundukDailySelect[n] = coreSundukDaily[IDres];
                        // Stored one-based to match the cases 1..17 in SetCostResourse.
                        coreSundukDailySelect[n].IDres = (byte)(IDres + 1);
                        coreSundukDailySelect[n].resTx.text = "" + SetCostResourse(coreSundukDailySelect[n].IDres);
                        coreSundukDailySelect[n].gameObject.SetActive(true);
                        resDouble[IDres] = 1;
                    }
                    else n = (byte)(n - 1);
                    break;
                case 2:
                    if (IDres != 3 && IDres != 5 && IDres != 13 && IDres != 16 && resDouble[IDres] == 0)
                    {
                        coreSundukDailySelect[n] = coreSundukDaily[IDres];
                        coreSundukDailySelect[n].IDres = (byte)(IDres + 1);
                        coreSundukDailySelect[n].resTx.text = "" + SetCostResourse(coreSundukDailySelect[n].IDres);
                        coreSundukDailySelect[n].gameObject.SetActive(true);
                        resDouble[IDres] = 1;
                    }
                    else n = (byte)(n - 1);
                    break;
                case 3:
                    if (IDres != 5 && IDres != 16 && resDouble[IDres] == 0)
                    {
                        coreSundukDailySelect[n] = coreSundukDaily[IDres];
                        coreSundukDailySelect[n].IDres = (byte)(IDres + 1);
                        coreSundukDailySelect[n].resTx.text = "" + SetCostResourse(coreSundukDailySelect[n].IDres);
                        coreSundukDailySelect[n].gameObject.SetActive(true);
                        resDouble[IDres] = 1;
                    }
                    else n = (byte)(n - 1);
                    break;
                default:
                    if (resDouble[IDres] == 0)
                    {
                        coreSundukDailySelect[n] = coreSundukDaily[IDres];
                        coreSundukDailySelect[n].IDres = (byte)(IDres + 1);
                        coreSundukDailySelect[n].resTx.text = "" + SetCostResourse(coreSundukDailySelect[n].IDres);
                        coreSundukDailySelect[n].gameObject.SetActive(true);
                        resDouble[IDres] = 1;
                    }
                    else n = (byte)(n - 1);
                    break;
            }
        }
        
        // Lays the three picked cells out left, centre and right on one row.
        coreSundukDailySelect[0].transform.localPosition = new Vector3(-1.5f, 4, 0);
        coreSundukDailySelect[1].transform.localPosition = new Vector3(0, 4, 0);
        coreSundukDailySelect[2].transform.localPosition = new Vector3(1.5f, 4, 0);
    }

    private int SetCostResourse(byte IDres)
    {
        int quantity = 0;
        float multiplication = 1;
        // A build_kazino value not listed keeps multiplication at 1.
        switch (DATA.build_kazino)
        {
            case 0:
            case 1: multiplication = 1; break;
            case 2: multiplication = 1.5f; break;
            case 3:
            case 4: multiplication = 2; break;
        }
        switch (IDres)
        {
            // The cast truncates: with multiplication 1.5, a roll of 31 gives 46.5 and 46 is
            // credited.
            case 1:
                quantity = (int)(Random.Range(30, 46) * multiplication);
                DATAMenu.resBlock += quantity;
                break;
            case 2:
                quantity = (int)(Random.Range(35, 56) * multiplication);
                DATAMenu.resLumber += quantity;
                break;
            case 3:
                quantity = (int)(Random.Range(14, 22) * multiplication);
                DATAMenu.resMetal += quantity;
                break;
            case 4:
                quantity = (int)(Random.Range(10, 16) * multiplication);
                DATAMenu.resGold += quantity;
                break;
            case 5:
                quantity = (int)(Random.Range(60, 91) * multiplication);
                DATAMenu.resClayware += quantity;
                break;
            case 6:
                quantity = (int)(Random.Range(2, 4) * multiplication);
                DATAMenu.resRing += quantity;
                break;
            case 7:
                quantity = (int)(Random.Range(20, 31) * multiplication);
                DATAMenu.resFlour += quantity;
                break;
            case 8:
                // Coins are a fixed 150 and ignore multiplication.
                quantity = 150;
                DATAMenu.resCoins += quantity;
                break;
            case 9:
                quantity = (int)(Random.Range(255, 391) * multiplication);
                DATAMenu.resFood += quantity;
                break;
            case 10:
                quantity = (int)(Random.Range(290, 451) * multiplication);
                DATAMenu.resLog += quantity;
                break;
            case 11:
                quantity = (int)(Random.Range(195, 301) * multiplication);
                DATAMenu.resStone += quantity;
                break;
            case 12:
                quantity = (int)(Random.Range(117, 181) * multiplication);
                DATAMenu.resCoal += quantity;
                break;
            case 13:
                quantity = (int)(Random.Range(60, 91) * multiplication);
                DATAMenu.resMetalOre += quantity;
                break;
            case 14:
                quantity = (int)(Random.Range(40, 61) * multiplication);
                DATAMenu.resGoldOre += quantity;
                break;
            case 15:
                quantity = (int)(Random.Range(235, 361) * multiplication);
                DATAMenu.resClay += quantity;
                break;
            case 16:
                quantity = (int)(Random.Range(195, 301) * multiplication);
                DATAMenu.resGrain += quantity;
                break;
            case 17:
                quantity = (int)(Random.Range(10, 16) * multiplication);
                DATAMenu.resDiamond += quantity;
                break;
        }
        // Saved on every call, so one opening saves three times.
        DATAMenu.SaveRes();
        return quantity;
    }
}
