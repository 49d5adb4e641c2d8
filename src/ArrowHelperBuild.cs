/*
 * Shows or hides one helper arrow object and, when it is shown, moves it to one of 26 fixed local
 * positions chosen by a building ID. Start hides the arrow, so it stays hidden until a caller
 * passes an ID to ShowHelperArrow.
 */
using UnityEngine;

public class ArrowHelperBuild : MonoBehaviour {

    /// <summary>
    /// Each method here calls into this object directly, so it has to be assigned before Start
    /// runs.
    /// </summary>
    public GameObject arrow;

    void Start()
    {
        // Hiding it at startup means the arrow only appears once some caller asks for it with an
        // ID.
        HideHelperArrow();
    }

    public void HideHelperArrow()
    {
        arrow.SetActive(false);
    }

    /// <summary>
    /// ID1 is handed unchanged to SetPosition; an ID outside 1 to 26 still activates the arrow but
    /// leaves it wherever it last was.
    /// </summary>
    public void ShowHelperArrow(byte ID1)
    {
        arrow.SetActive(true);
        SetPosition(ID1);
    }

    /// <summary>
    /// Maps IDBuild to a hard-coded position relative to the arrow's parent, and every entry keeps
    /// z at 10, so only x and y differ between buildings. There is no default case, so 0 or any
    /// value above 26 leaves the transform untouched.
    /// </summary>
    void SetPosition(byte IDBuild)
    {
      switch(IDBuild)
        {
            // For example, ID 1 places the arrow at x -1.9, y -1.7 in the parent's space.
            case 1: arrow.transform.localPosition = new Vector3(-1.9f, -1.7f, 10); break;
            case 2: arrow.transform.localPosition = new Vector3(-1.35f, -3.4f, 10); break;
            case 3: arrow.transform.localPosition = new Vector3(0.35f, -1.7f, 10); break;
            case 4: arrow.transform.localPosition = new Vector3(1.25f, -2.45f, 10); break;
            case 5: arrow.transform.localPosition = new Vector3(1.55f, -4.5f, 10); break;
            case 6: arrow.transform.localPosition = new Vector3(0.35f, -4.2f, 10); break;
            case 7: arrow.transform.localPosition = new Vector3(1.9f, -2.2f, 10); break;
            case 8: arrow.transform.localPosition = new Vector3(2.75f, -4.7f, 10); break;
            case 9: arrow.transform.localPosition = new Vector3(-0.2f, -4.85f, 10); break;
            case 10: arrow.transform.localPosition = new Vector3(0.85f, -5.0f, 10); break;
            case 11: arrow.transform.localPosition = new Vector3(0.0f, -2.9f, 10); break;
            case 12: arrow.transform.localPosition = new Vector3(1.8f, -3.5f, 10); break;
            case 13: arrow.transform.localPosition = new Vector3(2.95f, -2.8f, 10); break;
            case 14: arrow.transform.localPosition = new Vector3(-0.4f, -0.7f, 10); break;
            case 15: arrow.transform.localPosition = new Vector3(-1.15f, 0f, 10); break;
            case 16: arrow.transform.localPosition = new Vector3(0.63f, 0.35f, 10); break;
            case 17: arrow.transform.localPosition = new Vector3(2.25f, 0.15f, 10); break;
            case 18: arrow.transform.localPosition = new Vector3(3.25f, 0.1f, 10); break;
            case 19: arrow.transform.localPosition = new Vector3(2.85f, -1.15f, 10); break;
            case 20: arrow.transform.localPosition = new Vector3(1.4f, -0.5f, 10); break;
            case 21: arrow.transform.localPosition = new Vector3(2.95f, 1.15f, 10); break;
            case 22: arrow.transform.localPosition = new Vector3(1.4f, 1.35f, 10); break;
            case 23: arrow.transform.localPosition = new Vector3(-0.25f, 0.9f, 10); break;
            case 24: arrow.transform.localPosition = new Vector3(-2.4f, 0.95f, 10); break;
            case 25: arrow.transform.localPosition = new Vector3(-1.45f, 1.2f, 10); break;
            case 26: arrow.transform.localPosition = new Vector3(0f, 3.3f, 10); break;
        }
    }
}
