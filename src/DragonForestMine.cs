/*
 * Counts the saved dragon timer down to zero each frame, only when the first DragonShow field is
 * nonzero and time remains.
 */
using UnityEngine;

public class DragonForestMine : MonoBehaviour {
	
	public float timer;
	bool playTime;
	
	void Start () {
		if(System.Convert.ToByte(PlayerPrefs.GetString("DragonShow").Split(':')[0])!=0){
			timer = PlayerPrefs.GetInt("TimeDragon");
			playTime=true;
			if(timer<=0){
				timer = 0;
				playTime=false;
			}
		}
	}
	
	void Update () {
		if(playTime){
			timer-=Time.deltaTime;
			if(timer<0)timer=0;
		}
	}
}
