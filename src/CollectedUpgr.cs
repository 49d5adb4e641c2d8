/*
 * Rises a glowing number from pos at half a unit per second while fading it, destroying the object
 * once three seconds pass.
 */
using UnityEngine;

public class CollectedUpgr : MonoBehaviour {
    public SpriteRenderer glow;
    public TextMesh number;
    public Vector2 pos;
    float timer = 0;

    void Update()
    {
        timer += Time.deltaTime;

        // The glow alpha is 0.59 times the number's alpha, and both reach 0 at timer 3.
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2f) * 0.59f);
        number.color = new Color(1, 0.9f, 0.58f, 1.5f - timer / 2f);

        gameObject.transform.localPosition = new Vector3(pos.x, pos.y + timer / 2f, 0);

        if (timer >= 3)
        {
            Destroy(gameObject);
        }
    }
}
