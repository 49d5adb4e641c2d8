/*
 * Runs a three-level combo meter: each AddProgress call fills the bar by 0.05, a full bar raises
 * the level, and Update drains the bar faster at higher levels, dropping a level each time it
 * empties. SetPicture shows the picture for the current level, switches the star and glow
 * particles on only at level 3, and emits one circle particle on every level change. The bar's
 * position and width are lerped from progressLevel each frame while the combo is active.
 */
using UnityEngine;

public class ComboLogic : MonoBehaviour
{
    public GameObject x1picture;
    public GameObject x2picture;
    public GameObject x3picture;
    public SpriteRenderer barLine;
    public SpriteRenderer barLight;
    public ParticleEmitter particleStars;
    public ParticleEmitter particleGlow;
    public ParticleEmitter particleCircle;

    public int levelCombo = 1;

    float progressLevel = 0;

    void Awake()
    {
        // The bar starts at zero width at its left edge, -1.033, matching progress 0 in Update's
        // lerps.
        barLine.transform.localPosition = new Vector3(-1.033f, 0.0f, 0.0f);
        barLine.transform.localScale = new Vector3(0.0f, 1.35f, 1f);

        barLight.transform.localPosition = new Vector3(-1.033f, 0.0f, 0.0f);
        barLight.transform.localScale = new Vector3(0.0f, 1.35f, 1f);

        levelCombo = 1;
    }

    public void AddProgress()
    {
        progressLevel = progressLevel + 0.05f;

        // A full bar raises the level and carries most of the overflow into the next one: at level
        // 1 with progress 0.98, one call gives 1.03, level 2 and progress 0.13.
        if (progressLevel >= 1)
        {
            levelCombo = levelCombo + 1;
            // At the top level the bar is pinned full; SetPicture still runs and emits another
            // circle particle on each such call.
            if (levelCombo > 3)
            {
                levelCombo = 3;
                progressLevel = 1;
            }
            else
            {
                progressLevel = progressLevel - 0.9f;
            }
            SetPicture();
        }
        activeCombo = true;
    }

    bool activeCombo = false;
    void Update()
    {
        if (activeCombo == true)
        {
            // Drain rates are 0.15, 0.2 and 0.25 per second, so a full bar lasts about 6.7 s at
            // level 1 and 4 s at level 3.
            switch (levelCombo)
            {
                case 1:progressLevel = progressLevel - Time.deltaTime * 0.15f;break;

                case 2:progressLevel = progressLevel - Time.deltaTime * 0.2f;break;

                case 3:progressLevel = progressLevel - Time.deltaTime * 0.25f;break;
            }

            if (progressLevel <= 0)
            {
                // An empty bar above level 1 drops one level and refills to full; at level 1 it
                // stops at zero and the meter goes idle until the next AddProgress.
                if (levelCombo > 1)
                {
                    levelCombo = levelCombo - 1;
                    progressLevel = 1f;
                    SetPicture();
                }
                else
                {
                    progressLevel = 0f;
                    activeCombo = false;
                }
            }

            // At progress 0 the bar sits at x = -1.033 with width 0, at 1 at x = -0.075 with width
            // 0.74 (light 2.61); at 0.5, x = -0.554.
            barLine.transform.localPosition = new Vector3(Mathf.Lerp(-1.033f, -0.075f, progressLevel), 0.0f, 0.0f);
            barLine.transform.localScale = new Vector3(Mathf.Lerp(0f, 0.74f, progressLevel), 1.35f, 1f);

            barLight.transform.localPosition = new Vector3(Mathf.Lerp(-1.033f, -0.075f, progressLevel), 0.0f, 0.0f);
            barLight.transform.localScale = new Vector3(Mathf.Lerp(0f, 2.61f, progressLevel), 1.35f, 1f);
        }
    }

    void SetPicture()
    {
        x1picture.gameObject.SetActive(false);
        x2picture.gameObject.SetActive(false);
        x3picture.gameObject.SetActive(false);
        particleStars.emit = false;
        particleGlow.emit = false;

        switch (levelCombo)
        {
            case 1:
                {
                    x1picture.gameObject.SetActive(true);
                    break;
                }
            case 2:
                {
                    x2picture.gameObject.SetActive(true);
                    break;
                }
            case 3:
                {
                    x3picture.gameObject.SetActive(true);
                    particleStars.emit = true;
                    particleGlow.emit = true;
                    break;
                }
        }

        particleCircle.Emit(1);
    }
}
