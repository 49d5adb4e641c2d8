/*
 * Flies a food sprite from a fixed start point to a target position chosen by the buildNow
 * building type, then destroys its own GameObject. Setting startCalculate from outside triggers
 * one setup call that picks the end point and turns on startAnimation. From then on, each frame
 * advances a timer that drives the position along a curved path, the scale, and the alpha of the
 * food and glow sprites.
 */
using UnityEngine;


public class GetFood : MonoBehaviour
{
    //type the building that was last used
    public enum Build
    {
        /// <summary>
        /// Each value selects one end position in StartCalculate, and the switch there has a case
        /// for every value.
        /// </summary>
        Lesopilka,
        KirpZavod,
        Ribak,
        Remeslennaya,
        Liteynaya,
        Melnica,
        Pekarnya,
        Ferma,
        Uvelirnaya,
        MonetniyDvor
    }
    public Build buildNow;
    public SpriteRenderer glow;
    public SpriteRenderer food;
    /// <summary>
    /// posMiddle is the corner at the start's x and the end's y, used as the middle control point
    /// of the curved path.
    /// </summary>
    private Vector3 posStart, posEnd, posMiddle;
    public AnimationCurve scaleFood;
    /// <summary>
    /// Runs from 0 to 1 over the flight; StartCalculate does not reset it, so a second trigger on
    /// the same object carries on from the current value.
    /// </summary>
    private float timer;
    public bool startCalculate;
    bool startAnimation;
    private Vector3 lerp12, lerp23;

    void Update()
    {
        // Setup is checked before animation in the same frame, so the first animated frame already
        // has posEnd and posMiddle.
        if (this.startCalculate)
        {
            this.StartCalculate();
        }

        if (this.startAnimation)
        {
            this.AnimationPlay();
        }
    }

    private void StartCalculate()
    {
        this.startAnimation = true;
        this.startCalculate = false;

        this.posStart = new Vector3(0.34f, 0.37f, 0);

        switch (this.buildNow)
        {
            case Build.Lesopilka:
                this.posEnd = new Vector3(-1.95f, -7.55f, 0);
                break;
            case Build.KirpZavod:
                this.posEnd = new Vector3(-1.36f, -9.3f, 0);
                break;
            case Build.Ribak:
                this.posEnd = new Vector3(1.25f, -8.45f, 0);
                break;
            case Build.Remeslennaya:
                this.posEnd = new Vector3(2.77f, -10.6f, 0);
                break;
            case Build.Liteynaya:
                this.posEnd = new Vector3(-0.25f, -10.8f, 0);
                break;
            case Build.Melnica:
                this.posEnd = new Vector3(3.25f, -5.85f, 0);
                break;
            case Build.Pekarnya:
                this.posEnd = new Vector3(1.35f, -6.4f, 0);
                break;
            case Build.Ferma:
                this.posEnd = new Vector3(2.9f, -4.78f, 0);
                break;
            case Build.Uvelirnaya:
                this.posEnd = new Vector3(1.35f, -4.6f, 0);
                break;
            case Build.MonetniyDvor:
                this.posEnd = new Vector3(-0.3f, -5f, 0);
                break;

        }
        // With the control point at the start's x and the end's y, the path leaves the start
        // moving straight along y and reaches the end moving along x.
        this.posMiddle = new Vector3(this.posStart.x, this.posEnd.y, 0);

    }

    private void AnimationPlay()
    {
        // Adds half of deltaTime each frame, so the flight lasts about two seconds at any frame
        // rate; the clamp makes the last frame land exactly on the end point and the curve's value
        // at 1.
        this.timer += Time.deltaTime *0.5f;
        if(this.timer >= 1)
        {
            this.timer = 1;
        }
        // The glow stays black with its alpha at 0.59 of the curve, while the food keeps a full
        // white tint with the curve as its alpha; the same curve sets the x and y scale.
        glow.color = new Color(0, 0, 0, this.scaleFood.Evaluate(timer)*0.59f);
        food.color = new Color(1, 1, 1, this.scaleFood.Evaluate(timer));
        transform.localScale = new Vector3(this.scaleFood.Evaluate(timer), this.scaleFood.Evaluate(timer), 1);

        // The nested Lerp is a quadratic Bezier from posStart through posMiddle to posEnd. For
        // Lesopilka at timer 0.5, lerp12 is (0.34, -3.59), lerp23 is (-0.805, -7.55) and the
        // position is (-0.2325, -5.57).
        this.lerp12 = Vector3.Lerp(posStart, this.posMiddle, timer);
        this.lerp23 = Vector3.Lerp(this.posMiddle, this.posEnd, timer);
        this.gameObject.transform.localPosition = Vector3.Lerp(lerp12, lerp23, timer);

        // The object removes itself once timer reaches 1, so nothing outside has to stop the
        // animation.
        if(this.timer >= 1)
        {
            Destroy(this.gameObject);
        }


    }
}
