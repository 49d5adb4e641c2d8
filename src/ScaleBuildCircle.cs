/*
 * Pulses this object's X and Y scale between 0.12 and 0.16 on a sine curve while timer bounces
 * between 0 and 2. A random starting timer keeps separate instances out of step.
 */
using UnityEngine;

public class ScaleBuildCircle : MonoBehaviour {

	float timer;
	bool revers = true;

	void Start () {
		timer = Random.Range (0f, 1.5f);
	}

	void Update () {
		if (revers) {
			timer += Time.deltaTime * 1.7f;
			if(timer>=2){
				revers = false;
			}
		} else {
			timer -= Time.deltaTime * 1.7f;
			if(timer<=0){
				revers = true;
			}
		}

		float  t = timer/2;
		t = Mathf.Lerp(-1,1,t);            
		float ret = Mathf.Sin (t*90*Mathf.Deg2Rad);
		ret+=1;
		ret/=2;
		this.gameObject.transform.localScale = new Vector3 (0.12f+ret*0.04f,0.12f+ret*0.04f,1);
	}
}
