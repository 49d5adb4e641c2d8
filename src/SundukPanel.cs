/*
 * Runs the daily chest reward windows. Other code sets the static getPrise flag, and the next
 * Update asks SundukDaily whether the countdown has ended. It then opens either the reward window
 * or a waiting window with a live countdown and a video button, whose state comes from
 * sundukReadyGet. Opening the reward picks three distinct random resources allowed for
 * DATA.evolution and credits them to DATA at once. An icon animation follows, the three reward
 * cards fade in one per second, and the take button is enabled last.
 */
using UnityEngine;

public class SundukPanel : MonoBehaviour {
	[Header("For - Daily Sunduk")]
	public GameObject windows;
	public GameObject butActive;
	public GameObject butNotActive;
	public TextMesh description;
	public TextMesh buttonGetTx;
	public TextMesh buttonGetInvTx;

	public SpriteRenderer sundukIcon;
	public SpriteRenderer	buttonSundukDaily;
	public SpriteRenderer buttonSundukFriend;
	public Sprite sund1;
	public Sprite sund2;
	public Sprite sund3;
	/// <summary>
	/// Drives the opening animation: the icon changes at 0.25 s and 0.3 s, the cards fade in from
	/// 1, 2 and 3 s, and the take button appears at 3.5 s.
	/// </summary>
	public float timer;
	public bool showAnimation;
	public SundukDaily sundukDaily;
	
	
	/// <summary>
	/// The three picked cards, as references into coreSundukDaily, rewritten on each opening;
	/// coreSundukDaily is indexed by resource ID minus one over indices 0 to 16, so it needs at
	/// least 17 entries.
	/// </summary>
	public CoreSundukDaily[] coreSundukDailySelect=new CoreSundukDaily[3];
	public CoreSundukDaily[] coreSundukDaily;

	
	[Header("For - Daily Sunduk")]
	public GameObject windowsMov;
	public GameObject butMovieActive;
	public GameObject butMovieNotActive;
	public SpriteRenderer butExitMov;

	public TextMesh descr1Mov;
	public TextMesh descr2Mov;
	public TextMesh textDelayMov;
	public TextMesh butShowMovieTx;

	
	/// <summary>
	/// True only while the waiting window is open; it makes Update rewrite the countdown text.
	/// </summary>
	private bool activeTimer;	
	
	[Header("For - Add Parameter")]
	public FontMainMap fontMainMap;
	public UpPanelOptions upPanelOptions;

	/// <summary>
	/// One-shot request consumed by Update; Start clears it so a value left in the static field
	/// from before this component started is not acted on.
	/// </summary>
	public static bool getPrise=false;
	/// <summary>
	/// Read only when the waiting window opens, to choose which video button is shown.
	/// </summary>
	public static bool sundukReadyGet;

	
	
	void Start() {
		getPrise=false;
	}
	
	/// <summary>
	/// Hides the newly picked cards with zero alpha and shows the closed icon and the inactive
	/// button; it expects all three slots filled, so it runs after CalculatePrize.
	/// </summary>
	private void SetZero(){
		butActive.SetActive(false);
		butNotActive.SetActive(true);
		sundukIcon.sprite=sund1;
		coreSundukDailySelect[0].res1.color=new Color(1,1,1,0);
		coreSundukDailySelect[0].plane.color=new Color(1,1,1,0);
		coreSundukDailySelect[0].resTx.color=new Color(1,1,1,0);

		coreSundukDailySelect[1].res1.color=new Color(1,1,1,0);
		coreSundukDailySelect[1].plane.color=new Color(1,1,1,0);
		coreSundukDailySelect[1].resTx.color=new Color(1,1,1,0);

		coreSundukDailySelect[2].res1.color=new Color(1,1,1,0);
		coreSundukDailySelect[2].plane.color=new Color(1,1,1,0);
		coreSundukDailySelect[2].resTx.color=new Color(1,1,1,0);
	}
	
	/// <summary>
	/// Deactivates the previous picks before CalculatePrize reassigns the slots, otherwise cards
	/// not picked again would stay visible; empty slots are skipped.
	/// </summary>
	private void SetReset(){
		for(int i=0; i<3; i++){
			if(coreSundukDailySelect[i] !=null){
				coreSundukDailySelect[i].gameObject.SetActive(false);
			}
		}
		timer=0;
	}
	
	void Update(){
		if(getPrise){
			getPrise=false;
			// CalculateAccess runs first so accessPrize reflects the current countdown before the
			// choice of window.
			sundukDaily.CalculateAccess();
			if(sundukDaily.accessPrize){
				CloseWindows();
				OpenSundukDaily();
			}else{
				OpenPanelDelay(sundukReadyGet);
			}
		}
		
		if(showAnimation){
			// Icon phase: closed icon until 0.25 s, sund2 until 0.3 s, sund3 after that, and from
			// 0.5 s the card phase below.
			if(timer>=0 && timer<0.5f){
				if(timer<0.25f){
					timer+=Time.deltaTime;
					if(timer>=0.25f){
						sundukIcon.sprite=sund2;
					}
				}else if(timer>=0.25f && timer<0.3f){
					timer+=Time.deltaTime;
					if(timer>=0.3f){
						sundukIcon.sprite=sund3;
					}
				}else{
					timer+=Time.deltaTime;
				}
			}else{
				timer+=Time.deltaTime;
				if(timer>=1){
					// Each card's alpha rises from 0 to 1 over 0.25 s starting at its own second;
					// at timer 2.1, card 0 is clamped to 1, card 1 is at 0.4 and card 2 has not
					// started.
					float valueApha=Mathf.Clamp((timer-1)*4,0,1);
					coreSundukDailySelect[0].res1.color=new Color(1,1,1,valueApha);
					coreSundukDailySelect[0].plane.color=new Color(1,1,1,valueApha);
					coreSundukDailySelect[0].resTx.color=new Color(1,0.898f,0.58f,valueApha);
				}
				if(timer>=2){
					float valueApha=Mathf.Clamp((timer-2)*4,0,1);
					coreSundukDailySelect[1].res1.color=new Color(1,1,1,valueApha);
					coreSundukDailySelect[1].plane.color=new Color(1,1,1,valueApha);
					coreSundukDailySelect[1].resTx.color=new Color(1,0.898f,0.58f,valueApha);
				}
				if(timer>=3){
					float valueApha=Mathf.Clamp((timer-3)*4,0,1);
					coreSundukDailySelect[2].res1.color=new Color(1,1,1,valueApha);
					coreSundukDailySelect[2].plane.color=new Color(1,1,1,valueApha);
					coreSundukDailySelect[2].resTx.color=new Color(1,0.898f,0.58f,valueApha);
				}
				if(timer>=3.5f){
					showAnimation=false;
					butActive.SetActive(true);
					butNotActive.SetActive(false);	
				}
			}
		}
		
		if(activeTimer){
			// Same countdown format as SundukDaily.TimeUI. At zero it unlocks the map chest and
			// closes the windows, but it does not open the reward window.
			float secPrize=DATA.secondDailyPrize;		
			if(secPrize<=0 && !sundukDaily.accessPrize){
				sundukDaily.accessPrize=true;
				sundukDaily.VisiblePanel(sundukDaily.accessPrize);
				sundukDaily.AnimatedSunduk(sundukDaily.accessPrize);
				CloseWindows();
			}
			
			string time=string.Empty;
			int Hours=(int)(secPrize/3600);
			if(Hours>=1){
				secPrize-=(3600*Hours);
				time+=""+Hours+":";
			}else{
				time+="";
			}
			
			int minut=(int)(secPrize/60);
			if(minut>=1){
				secPrize-=(60*minut);
				if(minut<10){
					if(Hours>=1){
						time+="0"+minut+":";		
					}else{
						time+=""+minut+":";
					}
				}else{
					time+=""+minut+":";
				}
				
			}else{
				if(Hours>=1){
					time+="00"+":";
				}else{
					time+="0"+":";
				}
			}
			
			int sec=(int)(secPrize);
			if(sec<10){
				time+="0"+sec;
			}else{
				time+=""+sec;
			}
			textDelayMov.text=time;
		}
	}
	
	public void OpenSundukDaily(){
		// The order matters: SetReset hides the old cards and zeroes the timer, CalculatePrize
		// picks and credits the rewards, and SetZero makes the new cards invisible for the fade.
		SetReset();
		CalculatePrize();
		SetZero();
		showAnimation=true;	
		description.text=fontMainMap.forSuperBuildTXT[41];
		buttonGetTx.text=fontMainMap.forSuperBuildTXT[42];
		buttonGetInvTx.text=fontMainMap.forSuperBuildTXT[42];
		windows.SetActive(true);
	}

	public void OpenPanelDelay(bool videoIsReady){
		windowsMov.SetActive(true);
		descr1Mov.text=fontMainMap.forSuperBuildTXT[43];
		descr2Mov.text=fontMainMap.forSuperBuildTXT[44];
		butShowMovieTx.text="-4"+fontMainMap.forMenuQuestTXT[2];
		activeTimer=true;
		
		if(videoIsReady){
			butMovieActive.SetActive(true);
			butMovieNotActive.SetActive(false);
		}else{
			butMovieActive.SetActive(false);
			butMovieNotActive.SetActive(true);
		}

	}
	
	/// <summary>
	/// Also stops the countdown text updates.
	/// </summary>
	public void CloseWindows(){
		windows.SetActive(false);
		windowsMov.SetActive(false);
		activeTimer=false;
	}
	
	private void CalculatePrize(){
		// Rejection sampling: draws an index from 0 to 16 until three distinct allowed ones are
		// found, with valuePrize marking the taken ones. Evolution 1 allows 8 indices, 2 allows
		// 13, 3 allows 15 and any other value allows all 17, so three can always be found and the
		// loop ends.
		byte[] valuePrize=new byte[17];
		byte maxIter=0;
		
		while(maxIter<3){
			byte valuePriseRes=(byte)Random.Range(0,17);
			switch(DATA.evolution){
				case 1:
					if(valuePriseRes !=2
					 && valuePriseRes !=3
					 && valuePriseRes !=5	 
					 && valuePriseRes !=6	 
					 && valuePriseRes !=11	 
					 && valuePriseRes !=12	 
					 && valuePriseRes !=13	 
					 && valuePriseRes !=15	 
					 && valuePriseRes !=16	 
					 
					 && valuePrize[valuePriseRes]==0){

					 	
					 	// The slot becomes the pool object itself, so IDres, text and active state
					 	// are written on the shared card.
					 	coreSundukDailySelect[maxIter]=coreSundukDaily[valuePriseRes];						
						
						// The ID is the index plus one to match SetCostResourse cases 1 to 17; for
						// example, index 7 gives ID 8 and a flat 150 coins. The resource is
						// credited here, at opening, before the take button is pressed.
						coreSundukDailySelect[maxIter].IDres=(byte)(valuePriseRes+1);
						coreSundukDailySelect[maxIter].resTx.text=""+SetCostResourse(coreSundukDailySelect[maxIter].IDres);
						coreSundukDailySelect[maxIter].gameObject.SetActive(true);
					 	
						valuePrize[valuePriseRes]=1;
						maxIter++;	 
					}
					break;
				case 2:
					
					if(valuePriseRes !=3
					 && valuePriseRes !=5		 
					 && valuePriseRes !=13	 	 
					 && valuePriseRes !=16 
					 
					 && valuePrize[valuePriseRes]==0){
					 	coreSundukDailySelect[maxIter]=coreSundukDaily[valuePriseRes];						
						
						coreSundukDailySelect[maxIter].IDres=(byte)(valuePriseRes+1);
						coreSundukDailySelect[maxIter].resTx.text=""+SetCostResourse(coreSundukDailySelect[maxIter].IDres);
						coreSundukDailySelect[maxIter].gameObject.SetActive(true);
					 	
						valuePrize[valuePriseRes]=1;
						maxIter++;
					}					
					break;
					
				case 3:
					
					if(valuePriseRes !=5
					 && valuePriseRes !=16
					 
					 && valuePrize[valuePriseRes]==0){
					 	coreSundukDailySelect[maxIter]=coreSundukDaily[valuePriseRes];						
						
						coreSundukDailySelect[maxIter].IDres=(byte)(valuePriseRes+1);
						coreSundukDailySelect[maxIter].resTx.text=""+SetCostResourse(coreSundukDailySelect[maxIter].IDres);
						coreSundukDailySelect[maxIter].gameObject.SetActive(true);
					 	
						valuePrize[valuePriseRes]=1;
						maxIter++;
					}				
					break;
					
				default:
					
					if(valuePrize[valuePriseRes]==0){
					 	coreSundukDailySelect[maxIter]=coreSundukDaily[valuePriseRes];						
						
						coreSundukDailySelect[maxIter].IDres=(byte)(valuePriseRes+1);
						coreSundukDailySelect[maxIter].resTx.text=""+SetCostResourse(coreSundukDailySelect[maxIter].IDres);
						coreSundukDailySelect[maxIter].gameObject.SetActive(true);
					 	
						valuePrize[valuePriseRes]=1;
						maxIter++;
					 }
					break;
			}
		}
		// Fixed left, centre and right positions for the three slots.
		coreSundukDailySelect[0].transform.localPosition=new Vector3(-1.5f,4.0f,0);
		coreSundukDailySelect[1].transform.localPosition=new Vector3(0.0f,4.0f,0);
		coreSundukDailySelect[2].transform.localPosition=new Vector3(1.5f,4.0f,0);
	}
	
	/// <summary>
	/// Only refreshes the resource display, since CalculatePrize has already added the rewards to
	/// DATA.
	/// </summary>
	public void GetResourse(){
		upPanelOptions.UpdateResourse();
	}

	
	/// <summary>
	/// Rolls an amount with the integer Random.Range, whose upper bound is exclusive, and scales it
	/// by casino level: 0 or 1 gives ×1, 2 gives ×1.5, 3 or 4 gives ×2, and any other level keeps
	/// 1. For example, case 1 rolls 30 to 45, and at level 2 a roll of 41 gives 61.5, truncated to
	/// 61. Coins are a fixed 150 and are not scaled.
	/// </summary>
	private int SetCostResourse(byte IDres){
		int changeResource=0;
		
		float changeBuild=1;		
		switch(DATA.build_kazino){
			case 0:case 1:
				changeBuild=1;
				break;
			case 2:
				changeBuild=1.5f;
				break;
			case 3:case 4:
				changeBuild=2;
				break;
		}
		
		switch(IDres){
			case 1:
				changeResource=(int)(Random.Range(30,46)*changeBuild);
				DATA.resBlock+=changeResource;
				break;
			case 2:
				changeResource=(int)(Random.Range(35,56)*changeBuild);
				DATA.resLumber+=changeResource;
				break;
			case 3:
				changeResource=(int)(Random.Range(14,22)*changeBuild);
				DATA.resMetal+=changeResource;
				break;
			case 4:
				changeResource=(int)(Random.Range(10,16)*changeBuild);
				DATA.resGold+=changeResource;
				break;
			case 5:
				changeResource=(int)(Random.Range(60,91)*changeBuild);
				DATA.resClayware+=changeResource;
				break;	
			case 6:
				changeResource=(int)(Random.Range(2,4)*changeBuild);
				DATA.resRing+=changeResource;
				break;	
			case 7:
				changeResource=(int)(Random.Range(20,31)*changeBuild);
				DATA.resFlour+=changeResource;
				break;	
			case 8:
				changeResource=150;
				DATA.resCoins+=changeResource;
				break;	
			case 9:
				changeResource=(int)(Random.Range(255,391)*changeBuild);
				DATA.resFood+=changeResource;
				break;	
			case 10:
				changeResource=(int)(Random.Range(290,451)*changeBuild);
				DATA.resLog+=changeResource;
				break;	
			case 11:
				changeResource=(int)(Random.Range(195,301)*changeBuild);
				DATA.resStone+=changeResource;
				break;
			case 12:
				changeResource=(int)(Random.Range(117,181)*changeBuild);
				DATA.resCoal+=changeResource;
				break;
			case 13:
				changeResource=(int)(Random.Range(60,91)*changeBuild);
				DATA.resMetalOre+=changeResource;
				break;
			case 14:
				changeResource=(int)(Random.Range(40,61)*changeBuild);
				DATA.resGoldOre+=changeResource;
				break;
			case 15:
				changeResource=(int)(Random.Range(235,361)*changeBuild);
				DATA.resClay+=changeResource;
				break;
			case 16:
				changeResource=(int)(Random.Range(195,301)*changeBuild);
				DATA.resGrain+=changeResource;
				break;
			case 17:
				changeResource=(int)(Random.Range(10,16)*changeBuild);
				DATA.resDiamond+=changeResource;
				break;
		}
		
		// The granted amount counts toward the collected-resources statistic, and resources are
		// saved on every call, so one opening saves three times.
		StatisticGame.AddSobRes(changeResource);
		
		DATA.SaveResources();
		return changeResource;
	}
}
