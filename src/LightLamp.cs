/*
 * Makes the lamp flicker: every half second a new random target intensity is drawn between the
 * minimum and the maximum, and the light eases toward it from the previous target.
 */
using UnityEngine;

public class LightLamp : MonoBehaviour {

    public Light lamp;
    float timer = 0;
    float lightStrenghtOld = 0.4f;
    float lightStrenghtNew = 0.4f;
    public float minIntensity = 0.15f;
    public float maxIntensity = 0.35f;
	
	void Update () {
        timer += Time.deltaTime;
        if(timer >= 0.5f)
        {
            timer = 0;
            lightStrenghtOld = lightStrenghtNew;
            lightStrenghtNew = Random.Range(minIntensity, maxIntensity);            
        }
        
        // timer·2 maps the 0 to 0.5 s interval onto the 0 to 1 blend range.
        lamp.intensity = Mathf.Lerp(lightStrenghtOld, lightStrenghtNew, timer * 2);	
	}
}
