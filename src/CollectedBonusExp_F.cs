/*
 * Floats a collected-bonus number upward from local y = 1 at half a unit per second, fading it and
 * its glow, and destroys the object after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectedBonusExp_F : MonoBehaviour
{
    float timer;
    public SpriteRenderer glow;
    public TextMesh number;

    void Update()
    {
        timer = timer + Time.deltaTime;

        glow.color = new Color(0, 0, 0, (1.5f - timer / 2f) * 0.4f);
        // Alpha 1.5 - t / 2 reaches 1 at t = 1 and 0 at t = 3.
        number.color = new Color(1f, 0.9f, 0.58f, 1.5f - timer / 2f);
        gameObject.transform.localPosition = new Vector3(0, 1f + timer / 2, 0);

        if (timer >= 3)
        {
            Destroy(gameObject);
        }
    }
}
