/*
 * Floats a glowing number up 1.5 units over one second while fading it, then destroys the object.
 */
using UnityEngine;

public class ProductionHelp : MonoBehaviour
{
    public SpriteRenderer glow;
    public TextMesh number;
    private float timer;

    void Update()
    {
        timer += Time.deltaTime * 1f;
        // Glow alpha runs from 0.25 to 0, and text alpha from 1 to 0.
        glow.color = new Color(0, 0, 0, (1 - timer) * 0.25f);
        number.color = new Color(1, 0.9f, 0.58f, (1 - timer));
        gameObject.transform.localPosition = new Vector3(0.25f, timer * 1.5f, 0);
        if (timer >= 1)
        {
            Destroy(gameObject);
        }
    }

}
