/*
 * Scrolls this renderer's material texture along U at 0.25 per second, wrapping the offset back
 * above -1.
 */
using UnityEngine;

public class RiverAnimation : MonoBehaviour
{
    private float offset;
	void Update ()
    {
        offset = offset - Time.deltaTime * 0.25f;

        if(offset < -1)
        {
            offset = offset + 1;
        }

        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset, 0);
	}
}
