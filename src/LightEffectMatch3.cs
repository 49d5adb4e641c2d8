/*
 * Flashes the light up and back down once, then destroys its own game object.
 */
using UnityEngine;

public class LightEffectMatch3 : MonoBehaviour {

    public Light effectLight;
    float timer = 0;
    bool revers = false;

	void Update () {
        if (revers == false)
        {
            // At 7.5 per second the timer reaches 1.5 after 0.2 s, so intensity (timer·2) peaks
            // near 3 and the whole flash lasts about 0.4 s.
            timer += Time.deltaTime * 7.5f;
            if (timer >= 1.5f)
            {
                revers = true;
            }
        }
        else
        {
            timer -= Time.deltaTime * 7.5f;
            if(timer <= 0)
            {
                Destroy(gameObject);
            }
        }
        effectLight.intensity = timer * 2;
	}
}
