/*
 * Bobs the object down and back once per second: timer swings between 0 and -1, and its sine sets
 * local position and scale.
 */
using UnityEngine;

public class ArrowMove : MonoBehaviour
{

    private float timer;
    private bool revers = true;

    void Update()
    {
        if (revers)
        {
            timer -= Time.deltaTime * 2;
            if (timer <= -1)
            {
                revers = !revers;
            }
        }
        else
        {
            timer += Time.deltaTime * 2;
            if (timer >= 0)
            {
                revers = !revers;
            }
        }
        // At timer -1 the sine is -1, giving a y offset of -0.25 and a scale of 0.875 by 0.85.
        float sin = Mathf.Sin(timer * 90 * Mathf.Deg2Rad);
        transform.localPosition = new Vector3(0f, sin / 4, 0);
        transform.localScale = new Vector3(1f + sin / 8, 0.75f + -sin / 10, 1);
    }

}
