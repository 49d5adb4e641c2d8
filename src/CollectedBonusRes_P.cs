/*
 * Floats a collected-bonus popup up from local y 1 at half a unit per second while it fades, then
 * destroys it after 3 seconds.
 */
using UnityEngine;

public class CollectedBonusRes_P : MonoBehaviour {
    public SpriteRenderer icon;
    public SpriteRenderer glow;
    public TextMesh number;
    private float timer;
	
	void Update () {
        timer += Time.deltaTime;
        // Alpha stays above 1 until timer reaches 1, then falls to 0 at 3.
        icon.color = new Color(1, 1, 1, 1.5f-timer/2);
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2)*0.4f);
        number.color = new Color(1, 0.9f, 0.58f, 1.5f - timer / 2);
        gameObject.transform.localPosition = new Vector3(0,1+timer/2,0);
        if (timer >= 3)
        {
            Destroy(gameObject);
        }
	}
}
