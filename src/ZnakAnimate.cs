/*
 * Pops an object in from zero size. Start sets its scale to zero. Update then advances timer at
 * three times real time, so scaleAnim is sampled from 0 to 1 over about a third of a second and
 * applied equally to all three axes.
 */
using UnityEngine;

public class ZnakAnimate : MonoBehaviour
{
    private bool calculateScale;
    private float timer;
    public AnimationCurve scaleAnim;

    // Use this for initialization
    void Start()
    {
        transform.localScale = Vector3.zero;
        calculateScale = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (calculateScale)
        {
            timer += Time.deltaTime * 3;
            if (timer >= 1)
            {
                timer = 1;
                calculateScale = false;
            }
            float scale = scaleAnim.Evaluate(timer);
            transform.localScale = new Vector3(scale, scale, scale);
        }
    }
}
