/*
 * Keeps tracking icons and a progress line over this object's on-screen position. Offset checks
 * which of the four optional objects are active and calls UpdatePos only if at least one is.
 * UpdatePos projects this transform through the game camera to screen pixels and turns those into
 * fractions of the screen. It maps the fractions onto the UI camera's visible area, then places
 * each assigned object at that point with its own vertical offset.
 */
using UnityEngine;

public class PointForUI : MonoBehaviour {

    public Camera camUI;
    public Camera camGame;

    /// <summary>
    /// Bottom-left corner of the UI camera's view, with x made relative to the camera; it is
    /// recomputed on every UpdatePos.
    /// </summary>
    Vector2 posMin;

    [Header("Иконки слежения")]
    public GameObject progressLine;
    public GameObject iconComplete;
    public GameObject iconAttention;
    public GameObject iconBlocked;
    public bool alwaysUpdate;

    public void Offset()
    {
        // Null references count as inactive, so unassigned icons never trigger a reposition.
        bool showPL = false;
        bool showIcon = false;
        bool showIconB = false; 
        bool showIconA = false;
        
        if (progressLine != null) 
        {
            showPL = progressLine.activeSelf;
        }
        if (iconComplete != null)
        {            
            showIcon = iconComplete.activeSelf;            
        }
        if (iconBlocked != null)
        {
            showIconB = iconBlocked.activeSelf;
        }
        if (iconAttention != null)
        {
            showIconA = iconAttention.activeSelf;
        }
        
        if (showPL || showIcon || showIconB || showIconA)
        {
            UpdatePos();
        }
        
    }
    
    public void UpdatePos()
    {            
            posMin = camUI.ScreenToWorldPoint(new Vector3(0,0,0));            
            posMin.x = posMin.x - camUI.transform.position.x;

            Vector3 pl1V;
            pl1V = camGame.WorldToScreenPoint(transform.position);

            // Doubling the corner distance gives the full view width and height, which holds only
            // when the corner sits half a view from the centre.
            float length = Mathf.Abs(posMin.x * 2);
            float len = Mathf.Abs(posMin.y * 2);
            float xxx;
            float yyy;

            // Worked example: on a 1000x500 screen, a point at pixel (750, 250) gives 0.75 and
            // 0.5. With posMin at (-5, -3), the result is 0.75*10-5 = 2.5 and 0.5*6-3 = 0.
            xxx = pl1V.x / Screen.width;
            yyy = pl1V.y / Screen.height;

            Vector2 posNow;

            posNow.x = xxx * length + posMin.x;
            posNow.y = yyy * len + posMin.y;

            if (progressLine != null)
            {
                // Local z is fixed at 2. The progress line is raised 0.4, and the complete and
                // attention icons 0.5, above the mapped point, while the blocked icon sits on it.
                progressLine.transform.localPosition = new Vector3(posNow.x, posNow.y + 0.4f, 2f);
            }
            if (iconComplete != null)
            {
                iconComplete.transform.localPosition = new Vector3(posNow.x, posNow.y + 0.5f, 2f);
            }
            if (iconAttention != null)
            {
                iconAttention.transform.localPosition = new Vector3(posNow.x, posNow.y + 0.5f, 2f);
            }
            if (iconBlocked != null)
            {
                iconBlocked.transform.localPosition = new Vector3(posNow.x, posNow.y, 2f);
            
                // Scale follows the game camera's local z: at z = -3 the factor is 1 + (-3)/6 =
                // 0.5, and at z = -6 it reaches 0.
                float lclMS = (1f + camGame.transform.localPosition.z/6f);

                iconBlocked.transform.localScale = new Vector3(lclMS, lclMS, lclMS);
            }            
    }
}
