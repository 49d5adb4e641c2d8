/*
 * Pulses the object's scale smoothly: timer ping-pongs between 0 and 2, is mapped to -1..1, and a
 * sine of that angle times 90 degrees is remapped to 0..1. Scale therefore swings between 1 and 1
 * + strengthPulse / 5, for example 1.2 at full strength, over a full cycle of 4 / speed seconds.
 */
using UnityEngine;

public class PulseComboX : MonoBehaviour
{
    float timer;
    bool revers;

    [Range(0, 1)]
    public float strengthPulse = 1;
    [Range(1, 5)]
    public float speed = 1;

    void Update()
    {
        if (revers == false)
        {
            timer = timer + Time.deltaTime * speed;
            if (timer >= 2)
            {
                revers = true;
            }
        }
        else
        {
            timer = timer - Time.deltaTime * speed;
            if (timer <= 0)
            {
                revers = false;
            }
        }

        float tempFloat = timer / (2f);
        tempFloat = Mathf.Lerp(-1f, 1f, tempFloat);
        // The sine over -90..90 degrees eases in and out at both ends of the swing.
        float clampScale = Mathf.Sin(tempFloat * 90f * Mathf.Deg2Rad);
        clampScale = clampScale + 1;
        clampScale = clampScale / 2f;
        gameObject.transform.localScale = new Vector3(1 + ((clampScale / 5f) * strengthPulse), 1 + ((clampScale / 5f) * strengthPulse), 1f);
    }
}
