/*
 * Floats a glowing number upward from pos while fading it out, then destroys itself after three
 * seconds.
 */
using UnityEngine;

public class CollectedExp : MonoBehaviour {
    public SpriteRenderer glow;
    public TextMesh number;
    public Vector2 pos;
    float timer = 0;

    void Update()
    {
        timer += Time.deltaTime;

        // Alpha is 1.5 - timer/2, which falls to 0 at timer 3. The glow uses 0.59 of that alpha.
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2f) * 0.59f);
        number.color = new Color(1, 0.9f, 0.58f, 1.5f - timer / 2f);

        gameObject.transform.localPosition = new Vector3(pos.x, pos.y + timer / 2f, 0);

        if (timer >= 3)
        {
            Destroy(gameObject);
        }
    }
}
