/*
 * Drives one cell of a column: it falls at speedFall until it rests at local height index * 1.4,
 * and it plays a short shake or vanish animation when animationUpdateStart is set. Its curves come
 * from the GlobalCellSystem_F on the parent's parent, so the cell must sit two levels below that
 * object. A cell marked newBorn starts at zero scale and grows while it drops to height 7, then
 * sinks to its slot like any other cell.
 */
using UnityEngine;

public class CellCreature_F : MonoBehaviour
{
    public int IDcell;

    public int health = 1;

    public float index;

    public float speedFall = 10;

    Vector3 currentPos;

    public bool newBorn;

    GlobalCellSystem_F parentSystem;

    float timer;

    public bool animationUpdateStart;
    bool animationUpdate;

    public bool shakeOrDestroy;

    public byte numShakeAnim;

    Vector3 pos;
    Vector3 offsetAngle;

    void Start()
    {
        // The grandparent must carry GlobalCellSystem_F, because every curve lookup in this class
        // goes through parentSystem.
        parentSystem = transform.parent.transform.parent.GetComponent<GlobalCellSystem_F>();
        if (newBorn == true)
        {
            transform.localScale = Vector3.zero;
        }
    }

    void Update()
    {
        if (newBorn == true)
        {
            if (transform.localPosition.y > 7)
            {
                currentPos = transform.localPosition;
                currentPos.y = currentPos.y - Time.deltaTime * speedFall;

                if (currentPos.y <= 7)
                {
                    currentPos.y = 7;
                    newBorn = false;
                }

                // Scale follows the drop over the last 1.4 units: y = 8.4 gives curve input 0, y =
                // 7.7 gives 0.5, and y = 7 gives 1.
                float clampScale = parentSystem.birthAnim.Evaluate(1f - (currentPos.y - 7f) / (1.4f * 1f));
                transform.localScale = new Vector3(clampScale, clampScale, clampScale);

                transform.localPosition = new Vector3(currentPos.x, currentPos.y, 0);
            }
        }
        else
        {
            // After landing at 7 the cell keeps falling to its slot; with index 2 it stops at 2.8,
            // and with index 5 it is already at rest at 7.
            if (transform.localPosition.y > index * 1.4f)
            {
                currentPos = transform.localPosition;
                currentPos.y = currentPos.y - Time.deltaTime * speedFall;

                if (currentPos.y < index * 1.4f)
                {
                    currentPos.y = index * 1.4f;
                }

                transform.localPosition = new Vector3(currentPos.x, currentPos.y, 0);
            }
        }

        if (animationUpdateStart == true)
        {
            animationUpdate = true;
            timer = 0f;
            animationUpdateStart = false;
            // The start position and a random unit direction are captured once, so shake offsets
            // are measured from where the cell stood when the animation was triggered.
            pos = transform.localPosition;

            int offsetRand = Random.Range(0, 360);
            offsetAngle.x = Mathf.Sin(offsetRand * Mathf.Deg2Rad);
            offsetAngle.y = Mathf.Cos(offsetRand * Mathf.Deg2Rad);
        }

        if (animationUpdate == true)
        {
            AnimationCell();
        }
    }

    void AnimationCell()
    {
        // At five times real time, timer goes from 0 to 1 in 0.2 seconds.
        timer = timer + Time.deltaTime * 5;
        if (timer > 1)
        {
            timer = 1;
        }

        float clampScale = 0;

        // When true, one of two shake curves is chosen by numShakeAnim; when false, the cell
        // shrinks with the destroy curve read backwards, input going from 1 down to 0. Other
        // numShakeAnim values leave the transform unchanged.
        if (shakeOrDestroy == true)
        {
            switch (numShakeAnim)
            {
                case 0:
                    clampScale = parentSystem.shakeAnim1.Evaluate(timer);
                    // The offset along the random direction is the curve value minus 1, so a curve
                    // value of 1 leaves the cell exactly at pos.
                    transform.localPosition = new Vector3(pos.x + (clampScale - 1) * offsetAngle.x, pos.y + (clampScale - 1) * offsetAngle.y, pos.z);
                    break;
                case 1:
                    clampScale = parentSystem.shakeAnim2.Evaluate(timer);
                    transform.localScale = new Vector3(clampScale, clampScale, 1f);
                    break;
            }
        }
        else
        {
            // disappears
            clampScale = parentSystem.destroyAnim.Evaluate(1f - timer);
            transform.localScale = new Vector3(clampScale, clampScale, 1f);
        }

        // Only the animation timer stops here; the object itself is not removed by this method.
        if (timer >= 1)
        {
            animationUpdate = false;
        }
    }
}
