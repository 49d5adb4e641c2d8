/*
 * Rises and fades like the bonus popup, but anchored at positionRes. It climbs half a unit per
 * second and is destroyed after 3 seconds.
 */
using UnityEngine;

public class CollectedMatch3Res_P : MonoBehaviour {
    public Sprite corn;
    public Sprite clay;
    public SpriteRenderer icon;
    public SpriteRenderer glow;
    public TextMesh number;
    private float timer;
    public Vector2 positionRes;
	
	void Update () {
        timer += Time.deltaTime;
        icon.color = new Color(1, 1, 1, 1.5f - timer / 2);
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2) * 0.4f);
        // The text keeps a fixed RGB; only its alpha fades, reaching 0 at timer 3.
        number.color = new Color(1, 0.9f, 0.58f, 1.5f - timer / 2);
        gameObject.transform.localPosition = new Vector3(positionRes.x, positionRes.y + timer / 2, 0);
        if (timer >= 3){
            Destroy(gameObject);
        }
	}
}
