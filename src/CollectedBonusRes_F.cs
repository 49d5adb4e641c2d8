/*
 * Floats a collected-resource popup of icon, glow and number upward from local y = 1 at half a
 * unit per second, fading all three, and destroys the object once three seconds have passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectedBonusRes_F : MonoBehaviour
{
    float timer;
    public SpriteRenderer icon;
    public SpriteRenderer glow;
    public TextMesh number;

    void Update()
    {
        timer = timer + Time.deltaTime;

        // Alpha 1.5 - t / 2 reaches 1 at t = 1 and 0 at t = 3.
        icon.color = new Color(1, 1, 1, 1.5f - timer / 2f);
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2f) * 0.4f);
        number.color = new Color(1f, 0.9f, 0.58f, 1.5f - timer / 2f);
        gameObject.transform.localPosition = new Vector3(0, 1f + timer / 2, 0);

        if (timer >= 3)
        {
            Destroy(gameObject);
        }
    }
}
