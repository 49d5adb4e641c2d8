/*
 * Animates one cell of a column. New cells drop from above and grow in until y 7. Settled cells
 * slide down to their slot at index times 1.4. A one-shot flag plays a 0.2 second shake or shrink.
 * The curves come from the GlobalCellSystem_P two levels up the hierarchy. The owning column
 * changes index and newBorn, and the cell moves toward them each frame.
 */
using UnityEngine;

public class CellCreature_P : MonoBehaviour {
    public int IDcell;
    public int health = 1;
    public float index;
    private Vector3 currentPos;
    public float speedFall = 10;
    public bool newBorn;
    private GlobalCellSystem_P parentSystem;
    private float timer;
    public bool animationUpdateStart;
    private bool animationUpdate;
    public bool shakeOrDestroy;
    public byte numShakeAnim;
    private Vector3 pos;
    private Vector3 offsetAngle;//x - sin, y - cos
	void Start () {
        // Needs the chain cell, then column, then global system. A cell without a grandparent
        // fails here.
        parentSystem = gameObject.transform.parent.transform.parent.GetComponent<GlobalCellSystem_P>();
       if (newBorn) transform.localScale = Vector3.zero;
	}
	
	void Update () {
        if (newBorn){
            if (transform.localPosition.y > 7){
                currentPos = transform.localPosition;
                currentPos.y -= Time.deltaTime * speedFall;
                if (currentPos.y <= 7)
                {
                    currentPos.y = 7;
                    newBorn = false;
                }
                // Scale tracks height over the 1.4 drop to 7: y 8.4 samples the curve at 0, y 7.7
                // at 0.5 and y 7 at 1.
                float scaleZ = parentSystem.birthAnim.Evaluate(1-(currentPos.y-7)/1.4f);
                transform.localScale = new Vector3(scaleZ, scaleZ, scaleZ);
                transform.localPosition = new Vector3(currentPos.x, currentPos.y, 0);
            }
        }else{
            // The slot height is index times 1.4, e.g. index 3 settles at 4.2. Cells only move
            // down, so a cell above its slot falls and one below it stays put.
            if (transform.localPosition.y > index * 1.4f)
            {
                currentPos = transform.localPosition;
                currentPos.y -= Time.deltaTime * speedFall;
                if (currentPos.y < index * 1.4f)
                {
                    currentPos.y = index * 1.4f;
                }
                transform.localPosition = new Vector3(currentPos.x, currentPos.y, 0);
            }
        }
        // One-shot trigger: it is cleared at once, and pos is frozen as the base the shake offsets
        // from.
        if (animationUpdateStart)
        {
            animationUpdate = true;
            timer = 0;
            animationUpdateStart = false;
            pos = transform.localPosition;
            // The integer Range gives whole degrees from 0 to 359. Sine and cosine turn that into
            // a unit direction for shake type 0.
            float radAngle = Random.Range(0, 360);
            offsetAngle.x = Mathf.Sin(radAngle * Mathf.Deg2Rad);
            offsetAngle.y = Mathf.Cos(radAngle * Mathf.Deg2Rad);
        }
        if (animationUpdate) AnimationCell();
	}
    private void AnimationCell()
    {
        // Scaling time by 5 makes every animation last 0.2 seconds.
        timer += Time.deltaTime * 5;
        if (timer > 1)
        {
            timer = 1;
        }
        float scaleZ;
        if (shakeOrDestroy){
            switch (numShakeAnim){
            case 0:
                scaleZ = parentSystem.shakeAnim1.Evaluate(timer);
                transform.localPosition = new Vector3(pos.x + (scaleZ - 1) * offsetAngle.x, pos.y + (scaleZ - 1) * offsetAngle.y, pos.z);
                break;
            case 1:
                scaleZ = parentSystem.shakeAnim2.Evaluate(timer);
                transform.localScale = new Vector3(scaleZ, scaleZ, 1);
                break;
            }
        }else{
            scaleZ = parentSystem.destroyAnim.Evaluate(1-timer);
            transform.localScale = new Vector3(scaleZ, scaleZ, 1);
        }
        if (timer >= 1)
        {
            animationUpdate = false;
        }
    }
}
