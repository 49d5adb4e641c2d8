/*
 * A one-shot sprite button: a left press that lands on the button's 2D collider swaps in the
 * pressed sprite. The next release restores the sprite, writes two resource strings to PlayerPrefs
 * and deactivates the object.
 */
using UnityEngine;

public class ResPlus : MonoBehaviour
{
    public Sprite butPlus;
    public Sprite butPlusClick;
    public SpriteRenderer butResPlus;

    public Camera cam;

    private bool butPressed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The mouse position goes to world space through cam, and only x and y are tested
            // against the collider.
            Vector3 worldPosition = cam.ScreenToWorldPoint(Input.mousePosition);
            Vector2 mousePosition2d = new Vector2(worldPosition.x, worldPosition.y);
            if (butResPlus.GetComponent<Collider2D>().OverlapPoint(mousePosition2d))
            {
                butPressed = true;
                butResPlus.sprite = butPlusClick;
            }
        }
        //кнопка отпущена 
        if (Input.GetMouseButtonUp(0))
        {
            // The release itself is not hit-tested; letting go anywhere completes the press.
            if (butPressed)
            {
                butResPlus.sprite = butPlus;
                // 2000 + ":" concatenates as text, giving "2000:2000:…". The first key gets eight
                // values; the second gets nine, the last two being 20000.
                PlayerPrefs.SetString("resourseAAccess", 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000);
                PlayerPrefs.SetString("resoursePAccess", 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 2000 + ":" + 20000 + ":" + 20000);
                this.gameObject.SetActive(false);
            }
        }
    }
}
