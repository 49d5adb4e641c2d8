/*
 * Runs the altar's menu screens. OpenAltar shows a countdown screen while Build_altar.shieldActive
 * is set, and otherwise shows the production menu, whose resource check goes through
 * resourseDonation; the no-resource screen asks resourseDonationNoRes for a coin price instead.
 * The chosen spending method then overwrites the DATA resource fields from the matching donation
 * object's newResourse array and saves. The calculateTime flag ties the screens to the timer:
 * OpenWindowsShield sets it, Update then reformats Build_altar.timeShield every frame, and
 * CloseWindows clears it.
 */
using UnityEngine;

//production altar menu
public class AltarProduction : MonoBehaviour
{
    public GameObject menu;
    public GameObject menuNoRes;
    public GameObject menuShield;
    public Build_altar build_altar;

    public TextMesh namesM;
    public TextMesh discrM1;
    public TextMesh discrM2;
    public SpriteRenderer butStartM;
    public SpriteRenderer butCancelM;
    
    public TextMesh butTextStartM;
    public TextMesh butTextCancelM;

    //дает материалы (ресурсы) для создания щита, возможно отказ поставок материалов(ресурсов) для строительства
    public ResourseDonation resourseDonation;// resources of the room

    //the first screen when there is no resource
    public TextMesh namesMNR;
    public TextMesh discrMNR1;
    public TextMesh discrMNR2;
    /// <summary>
    /// Copied from resourseDonation.accessDonation right after Compouse in OpenWindowsMenu; nothing
    /// else in this class refreshes it.
    /// </summary>
    public bool accessDonat;
    public SpriteRenderer butStartMNR;
    public SpriteRenderer coinPic;
    public SpriteRenderer butExitMNR;
    public TextMesh butTextStartMNR;

    //даёт коины для строительства, возможно отказ поставки коинов (монет)
    public ResourseDonationNoRes resourseDonationNoRes;// resources of the room


    //Screen shield is
    public TextMesh namesS;
    public TextMesh discrS;
    public TextMesh time;
    /// <summary>
    /// OpenWindowsShield sets this and CloseWindows clears it; while it is true, Update refreshes
    /// the timer label.
    /// </summary>
    public bool calculateTime;
    public SpriteRenderer butCancelS;
    public TextMesh butTextCancelS;
    public FontMainMap fontMainMap;

    public ParticleEmitter flashStar;



    // Update is called once per frame
    void Update()
    {
        // Formatting runs every frame while the flag is on, so the label follows
        // Build_altar.timeShield without any event from the altar.
        if (this.calculateTime)
        {
            this.ProcessingLine(Build_altar.timeShield);
        }
    }

    /// <summary>
    /// Formats a count of seconds as H:MM:SS into time.text by taking off whole hours, then whole
    /// minutes, then truncating the rest. Example: 3725.4 gives 1 hour (remainder 125.4), 2 minutes
    /// (remainder 5.4) and 5 seconds, so "1:02:05". Hours are not zero-padded and may run past two
    /// digits, and fractions of a second are dropped, not rounded.
    /// </summary>
    private void ProcessingLine(float _timeNow)
    {
        float record = _timeNow;
        string retString = string.Empty;
        int destexInt = 0;



        //час
        destexInt = (int)(record / 3600);
        if (destexInt >= 1)
        {
            record -= 3600 * destexInt;
            retString = string.Empty + destexInt + ":";
        }
        else
        {
            // Below one hour the hour field is a bare 0, giving for example "0:45:09".
            retString = "0:";
        }

        //минута
        destexInt = (int)(record / 60);
        if (destexInt >= 1)
        {
            record -= 60 * destexInt;

            // Minutes 1 to 9 get a leading zero so the field is always two digits; 0 minutes takes
            // the else branch as "00".
            if (destexInt < 10)
            {
                retString = retString + "0" + destexInt + ":";
            }
            else
            {
                retString = retString + string.Empty + destexInt + ":";
            }
        }
        else
        {
            retString = retString + "00" + ":";
        }

        // The cast truncates whatever is left below 60, so 59.9 shows as 59.
        destexInt = (int)record;
        if (destexInt < 10)
        {
            retString = retString + "0" + destexInt;
        } else
        {
            retString = retString + string.Empty + destexInt;
        }

        this.time.text = retString;
    }


    public void OpenAltar()
    {
        if (Build_altar.shieldActive)
        {
            this.OpenWindowsShield();
        } else
        {
            this.OpenWindowsMenu();
        }
    }

    public void OpenWindowsMenu()
    {
        // The title is text 5, a space, the altar level and then text 26 with no separator; the
        // other two screens build the same title.
        this.namesM.text = this.fontMainMap.forMenuBuildingTXT[5] + " " +DATA.build_altar + this.fontMainMap.forMenuBuildingTXT[26];
        this.menu.SetActive(true);
        // The flag on the next line is copied after Compouse has been given this altar's
        // resourseMassive; copying it earlier would take whatever value it had before this call.
        this.resourseDonation.Compouse(this.build_altar.resourseMassive);
        this.accessDonat = this.resourseDonation.accessDonation;
        this.discrM1.text = this.fontMainMap.forMenuBuildingTXT[27];
        // shieldTimeMax is indexed by level minus one, so level 1 reads element 0 and the array
        // needs one entry per level; the value is divided by 3600, the same seconds-per-hour
        // factor ProcessingLine uses, and shown between texts 28 and 29.
        this.discrM2.text = this.fontMainMap.forMenuBuildingTXT[28] + (build_altar.shieldTimeMax[DATA.build_altar-1]/3600) + this.fontMainMap.forMenuBuildingTXT[29];

        this.butTextStartM.text = this.fontMainMap.forMenuBuildingTXT[30];
        this.butTextCancelM.text = this.fontMainMap.forMenuBuildingTXT[31];
    }

    public void OpenWindowsMenuNoRes()
    {
        this.namesMNR.text = this.fontMainMap.forMenuBuildingTXT[5] + " " + DATA.build_altar + this.fontMainMap.forMenuBuildingTXT[26];
        this.menuNoRes.SetActive(true);
        // costCoins is read twice below, so CompouseNoRes has to run first for the button text and
        // the coin icon to use this altar's price.
        this.resourseDonationNoRes.CompouseNoRes(this.build_altar.resourseMassive);

        this.discrMNR1.text = this.fontMainMap.forMenuBuildingTXT[27];
        this.discrMNR2.text = this.fontMainMap.forMenuBuildingTXT[32];


        this.butTextStartMNR.text = this.fontMainMap.forMenuBuildingTXT[33] + this.resourseDonationNoRes.costCoins;
       // Moves the coin icon to the right according to how many digits the price has.
       this.OffsetPictureCoin(this.resourseDonationNoRes.costCoins, this.coinPic.transform);

    }

    public void OpenWindowsShield()
    {
        this.namesS.text = this.fontMainMap.forMenuBuildingTXT[5] + " " + DATA.build_altar + this.fontMainMap.forMenuBuildingTXT[26];
        this.menuShield.SetActive(true);
        this.discrS.text = this.fontMainMap.forMenuBuildingTXT[34];
        // Starts the per-frame countdown in Update.
        this.calculateTime = true;
        this.butTextCancelS.text = this.fontMainMap.forMenuBuildingTXT[31];
    }



    public void CloseWindows()
    {
        this.menu.SetActive(false);
        this.menuNoRes.SetActive(false);
        this.menuShield.SetActive(false);
        this.calculateTime = false;//сбросить в false
    }

    /// <summary>
    /// Assigns rather than subtracts: each of the 16 newResourse entries replaces the matching DATA
    /// field, so the array must already hold the amounts left after the cost and have at least 16
    /// elements. The slot order, 0 for logs through 15 for the ring, must match the order in which
    /// newResourse is filled. SaveResources runs once, after all fields are set.
    /// </summary>
    public void SubstractResourse()
    {
        DATA.resLog = this.resourseDonation.newResourse[0];//logs
        DATA.resLumber = this.resourseDonation.newResourse[1];//lumber
        DATA.resStone = this.resourseDonation.newResourse[2];//rock
        DATA.resBlock = this.resourseDonation.newResourse[3];//block
        DATA.resFood = this.resourseDonation.newResourse[4];//food
        DATA.resClay = this.resourseDonation.newResourse[5];//clay
        DATA.resClayware = this.resourseDonation.newResourse[6];//clayware
        DATA.resMetalOre = this.resourseDonation.newResourse[7];//metalOre
        DATA.resGoldOre = this.resourseDonation.newResourse[8];//goldOre
        DATA.resCoal = this.resourseDonation.newResourse[9];//coal
        DATA.resMetal = this.resourseDonation.newResourse[10];//metal
        DATA.resGold = this.resourseDonation.newResourse[11];//gold
        DATA.resGrain = this.resourseDonation.newResourse[12];//grain
        DATA.resFlour = this.resourseDonation.newResourse[13];//flour
        DATA.resDiamond = this.resourseDonation.newResourse[14];//diamond
        DATA.resRing = this.resourseDonation.newResourse[15]; //gold ring

        DATA.SaveResources();
    }

    /// <summary>
    /// Assigns the same 16 slots from resourseDonationNoRes and then makes the only real
    /// subtraction in this class, taking costCoins off DATA.resCoins before saving.
    /// </summary>
    public void SubstractResourseForGold()
    {
        DATA.resLog = this.resourseDonationNoRes.newResourse[0];//logs
        DATA.resLumber = this.resourseDonationNoRes.newResourse[1];//lumber
        DATA.resStone = this.resourseDonationNoRes.newResourse[2];//rock
        DATA.resBlock = this.resourseDonationNoRes.newResourse[3];//block
        DATA.resFood = this.resourseDonationNoRes.newResourse[4];//food
        DATA.resClay = this.resourseDonationNoRes.newResourse[5];//clay
        DATA.resClayware = this.resourseDonationNoRes.newResourse[6];//clayware
        DATA.resMetalOre = this.resourseDonationNoRes.newResourse[7];//metalOre
        DATA.resGoldOre = this.resourseDonationNoRes.newResourse[8];//goldOre
        DATA.resCoal = this.resourseDonationNoRes.newResourse[9];//coal
        DATA.resMetal = this.resourseDonationNoRes.newResourse[10];//metal
        DATA.resGold = this.resourseDonationNoRes.newResourse[11];//gold
        DATA.resGrain = this.resourseDonationNoRes.newResourse[12];//grain
        DATA.resFlour = this.resourseDonationNoRes.newResourse[13];//flour
        DATA.resDiamond = this.resourseDonationNoRes.newResourse[14];//diamond
        DATA.resRing = this.resourseDonationNoRes.newResourse[15]; //gold ring
        DATA.resCoins = DATA.resCoins - this.resourseDonationNoRes.costCoins;

        DATA.SaveResources();
    }

    /// <summary>
    /// Counts the decimal digits of cost by dividing by 10 until it reaches 0, then sets x to 0.59
    /// plus 0.06 per digit, with y 0 and z -0.3. Example: 250 goes to 25, 2 and 0, so k is 3 and x
    /// is 0.77. A cost of 0 or below gives k 0 and x 0.59.
    /// </summary>
    private void OffsetPictureCoin(int cost, Transform obj)
    {
        byte k = 0;
        while (cost > 0)
        {
            cost = cost / 10;
            k++;
        }

        obj.localPosition = new Vector3(0.59f + k * 0.06f, 0f, -0.300f);
    }
}
