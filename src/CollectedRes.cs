/*
 * Rises an icon, glow and number from pos at half a unit per second while fading them, then
 * destroys the object after three seconds.
 */
using UnityEngine;

public class CollectedRes : MonoBehaviour {
    public SpriteRenderer icon;
    public SpriteRenderer glow;
    public TextMesh number;
    public Vector2 pos;
    float timer = 0;

    void Update()
    {
        timer += Time.deltaTime;

        // Alpha starts at 1.5 and drops 0.5 per second, so it is 1.0 at timer 1 and 0 at timer 3,
        // when the object is destroyed.
        icon.color = new Color(1, 1, 1, 1.5f - timer / 2f); 
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2f) * 0.59f);
        number.color = new Color(1, 0.9f, 0.58f, 1.5f - timer / 2f);

        gameObject.transform.localPosition = new Vector3(pos.x, pos.y + timer / 2f, 0);

        if (timer >= 3)
        {
            Destroy(gameObject);
        }
    }
}
