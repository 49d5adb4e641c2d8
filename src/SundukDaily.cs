/*
 * Shows the daily chest on the map. While DATA.secondDailyPrize is above zero it shows a banner
 * with a countdown and a still chest. Once the countdown reaches zero it turns on the lights and
 * the chest animation. Update redraws the countdown every frame, and CalculateAccess lets other
 * code run the unlock check on demand.
 */
using UnityEngine;

public class SundukDaily : MonoBehaviour {
	public GameObject sunduk;
	public GameObject light1;
	public GameObject light2;
	public GameObject banner;
	public TextMesh timer;
	
	public bool accessPrize;
	
	private bool gateTimer;


	
	// Use this for initialization
	public void Start () {
		ResetPanel();
	}
	
	public void ResetPanel(){
		
		// Only locks; if the countdown is already zero or less, accessPrize keeps its Inspector
		// value until TimeUI unlocks it.
		if(DATA.secondDailyPrize>0){
			accessPrize=false;
			VisiblePanel(accessPrize);
			AnimatedSunduk(accessPrize);
		}
	}
	
	// Update is called once per frame
	public void Update () {
		TimeUI();
	}
	
	public void VisiblePanel(bool access){
		banner.SetActive(!access);
		light1.SetActive(access);
		light2.SetActive(access);
	}
	
	public void AnimatedSunduk(bool anima){
		sunduk.GetComponent<Animator>().enabled=anima;
		
		if(!anima){
			// With the Animator disabled, the chest would stay in its last animated pose, so its
			// transform is reset.
			sunduk.transform.localPosition=Vector3.zero;
			sunduk.transform.localScale=Vector3.one;
		}
	}
	
	public void CalculateAccess(){
		float secPrize=DATA.secondDailyPrize;		
		if(secPrize<=0){
			accessPrize=true;
			VisiblePanel(accessPrize);
			AnimatedSunduk(accessPrize);
		}
	}
	
	
	private void TimeUI(){
		float secPrize=DATA.secondDailyPrize;		
		// The accessPrize guard makes this unlock run once; only ResetPanel sets it back to false.
		if(secPrize<=0 && !accessPrize){
			accessPrize=true;
			VisiblePanel(accessPrize);
			AnimatedSunduk(accessPrize);
		}

		string time=string.Empty;
		// Produces h:mm:ss, m:ss or 0:ss; for example, 3725 gives 1, then 2 minutes padded to 02,
		// then 5 padded to 05, so "1:02:05", while 125 gives "2:05" and 5 gives "0:05".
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
		timer.text=time;
	}
}
