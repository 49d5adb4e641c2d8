/*
 * Floats a match-3 resource popup upward from positionRes at half a unit per second while the
 * icon, glow and number fade, then destroys it after three seconds. positionRes is read every
 * frame as the base point, so changing it moves the popup at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectedMatch3Res_F : MonoBehaviour
{
    public Sprite wood;
    public Sprite eat;
    float timer;
    public SpriteRenderer icon;
    public SpriteRenderer glow;
    public TextMesh number;
    public Vector2 positionRes;

    void Update()
    {
        timer = timer + Time.deltaTime;

        icon.color = new Color(1, 1, 1, 1.5f - timer / 2f);
        glow.color = new Color(0, 0, 0, (1.5f - timer / 2f) * 0.4f);
        number.color = new Color(1f, 0.9f, 0.58f, 1.5f - timer / 2f);
        gameObject.transform.localPosition = new Vector3(positionRes.x, positionRes.y + timer / 2, 0);

        if (timer >= 3)
        {
            Destroy(gameObject);
        }
    }
}
