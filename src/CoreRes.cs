/*
 * Moves a resource badge between a collapsed look, with the picture centred and nothing else
 * visible, and an expanded look, where the picture shifts left and a plane slides out to its right
 * carrying the counter. ResOpenPanel and ResClosePanel snap to those two end states.
 * ResCollapsePanel and ResCollectedStatus animate between them for a lerp from 0 to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoreRes : MonoBehaviour
{
    public SpriteRenderer picture;
    public SpriteRenderer plane;
    public SpriteRenderer glow;
    public TextMesh counter;
    public byte IDres;
    public int cost;
    
    public void ResClosePanel()
    {    
        // The picture's current y is read and kept, so only its x moves; all four methods do the
        // same.
        float localHeight = picture.transform.localPosition.y;
        picture.transform.localPosition = new Vector3(0, localHeight, 0);
        plane.transform.localPosition = new Vector3(0, -0.035f, 0);
        plane.transform.localScale = new Vector3(0, 1, 1);
        counter.transform.localPosition = new Vector3(0, -0.105f, 0);
        plane.color = new Color(1f, 1f, 1f, 0);
        counter.color = new Color(1f, 0.89f, 0.58f, 0);
        // Only closing and opening set glow alpha. The two animated methods leave glow at whatever
        // the last snap set.
        glow.color = new Color(1f, 1f, 1f, 0f);    
    }
    public void ResOpenPanel()
    {
        float localHeight = picture.transform.localPosition.y;
        picture.transform.localPosition = new Vector3(-0.23f, localHeight, 0);
        picture.transform.localScale = new Vector3(1f, 1f, 1f);
        plane.transform.localPosition = new Vector3(0.22f, -0.035f, 0);
        plane.transform.localScale = new Vector3(1.23f, 1, 1);
        counter.transform.localPosition = new Vector3(0.29f, -0.105f, 0);
        plane.color = new Color(1f, 1f, 1f, 1f);
        counter.color = new Color(1f, 0.89f, 0.58f, 1f);
        glow.color = new Color(1f, 1f, 1f, 0.115f);      
    }
    public void ResCollapsePanel(float lerp)
    {
        float localHeight = picture.transform.localPosition.y;
        // Runs from the open layout at lerp 0 to the closed one at 1. At lerp 0.5 the picture sits
        // at x -0.115, the plane is 0.615 wide, and plane and counter alpha are both 0.5.
        picture.transform.localPosition = new Vector3(Mathf.Lerp(-0.23f, 0, lerp), localHeight, 0);
        plane.transform.localPosition = new Vector3(Mathf.Lerp(0.22f, 0, lerp), -0.035f, 0);
        plane.transform.localScale = new Vector3(Mathf.Lerp(1.23f, 0, lerp), 1, 1);
        counter.transform.localPosition = new Vector3(Mathf.Lerp(0.29f, 0, lerp), -0.105f, 0);
        plane.color = new Color(1f, 1f, 1f, 1f - lerp);
        counter.color = new Color(1f, 0.89f, 0.58f, 1f - lerp);
    }
    public void ResCollectedStatus(float lerp)
    {
        float localHeight = picture.transform.localPosition.y;
        // Mirror of ResCollapsePanel: it grows from the closed layout at lerp 0 to the open one at
        // 1.
        picture.transform.localPosition = new Vector3(Mathf.Lerp(0f, -0.23f, lerp), localHeight, 0);
        plane.transform.localPosition = new Vector3(Mathf.Lerp(0f, 0.22f, lerp), -0.035f, 0);
        plane.transform.localScale = new Vector3(Mathf.Lerp(0f, 1.23f, lerp), 1, 1);
        counter.transform.localPosition = new Vector3(Mathf.Lerp(0f, 0.29f, lerp), -0.105f, 0);
        plane.color = new Color(1f, 1f, 1f, lerp);
        counter.color = new Color(1f, 0.89f, 0.58f, lerp);
    }
}
