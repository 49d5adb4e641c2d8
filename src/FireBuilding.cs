/*
 * Shows up to three fire effects on burning buildings and moves each effect's four points to a
 * fixed layout chosen by building ID. FireTransform first hides all three groups, then enables
 * fire1 for one burning building, fire1 and fire2 for two, and all three for three or more,
 * placing each group through TpansformPoint with its building ID. FireReset only hides the three
 * groups and leaves their points where they are.
 */
using UnityEngine;


public class FireBuilding : MonoBehaviour
{
    public GameObject fire1;
    public GameObject fire2;
    public GameObject fire3;

    /// <summary>
    /// Each array must hold at least four transforms, since TpansformPoint writes indices 0 to 3 of
    /// whichever array it gets; FireTransform pairs fire1point with fire1, fire2point with fire2
    /// and fire3point with fire3.
    /// </summary>
    public Transform[] fire1point;
    public Transform[] fire2point;
    public Transform[] fire3point;

    public void FireReset()
    {
        this.fire1.gameObject.SetActive(false);
        this.fire2.gameObject.SetActive(false);
        this.fire3.gameObject.SetActive(false);
    }

    public void FireTransform(byte build1, byte build2, byte build3, byte numBurnBuild)
    {
        // Hiding everything first means that a call with fewer burning buildings than the last one
        // turns the extra groups off; with numBurnBuild 0 the loop does nothing and the result
        // matches FireReset.
        this.fire1.gameObject.SetActive(false);
        this.fire2.gameObject.SetActive(false);
        this.fire3.gameObject.SetActive(false);

        // Each case also re-enables and re-places all earlier groups, so the final state depends
        // only on the last case reached: numBurnBuild 2 runs case 0 and then case 1, placing fire1
        // twice and fire2 once. Values of 4 or more reach no case after 2, so they end the same as
        // 3.
        for (int i = 0; i < numBurnBuild; i++)
        {
            switch (i)
            {
                case 0:
                    this.fire1.gameObject.SetActive(true);
                    this.TpansformPoint(build1, this.fire1point);
                    break;
                case 1:
                    this.fire1.gameObject.SetActive(true);
                    this.fire2.gameObject.SetActive(true);
                    this.TpansformPoint(build1, this.fire1point);
                    this.TpansformPoint(build2, this.fire2point);
                    break;
                case 2:
                    this.fire1.gameObject.SetActive(true);
                    this.fire2.gameObject.SetActive(true);
                    this.fire3.gameObject.SetActive(true);
                    this.TpansformPoint(build1, this.fire1point);
                    this.TpansformPoint(build2, this.fire2point);
                    this.TpansformPoint(build3, this.fire3point);
                    break;
            }
        }
    }

    /// <summary>
    /// Writes the same four local positions for a given building ID whichever group's array is
    /// passed, so two groups given the same ID get identical layouts. Every case sets all four
    /// points, so nothing is left over from the previous building. IDs above 14 match no case and
    /// leave the points unchanged.
    /// </summary>
    private void TpansformPoint(byte IDbuild, Transform[] _firePoint)
    {
        switch (IDbuild)
        {
            // These are localPosition values, so they are relative to each point's parent, not
            // world coordinates.
            case 0:
                _firePoint[0].localPosition = new Vector3(-0.095f, 0.016f, -1.532f);
                _firePoint[1].localPosition = new Vector3(-0.186f, 0.065f, -1.495f);
                _firePoint[2].localPosition = new Vector3(-0.168f, 0.031f, -1.581f);
                _firePoint[3].localPosition = new Vector3(-0.141f, 0.031f, -1.440f);
                break;
            case 1:
                _firePoint[0].localPosition = new Vector3(0.543f, -0.039f, -1.081f);
                _firePoint[1].localPosition = new Vector3(0.394f, -0.018f, -1.155f);
                _firePoint[2].localPosition = new Vector3(0.471f, -0.014f, -1.113f);
                _firePoint[3].localPosition = new Vector3(0.431f, 0.032f, -1.068f);
                break;
            case 2:
                _firePoint[0].localPosition = new Vector3(0.624f, -0.051f, -0.992f);
                _firePoint[1].localPosition = new Vector3(0.576f, -0.047f, -0.96f);
                _firePoint[2].localPosition = new Vector3(0.588f, 0.019f, -0.936f);
                _firePoint[3].localPosition = new Vector3(0.541f, -0.027f, -0.917f);
                break;
            case 3:
                _firePoint[0].localPosition = new Vector3(0.556f, 0.078f, -1.6f);
                _firePoint[1].localPosition = new Vector3(0.61f, 0.016f, -1.579f);
                _firePoint[2].localPosition = new Vector3(0.528f, 0.092f, -1.505f);
                _firePoint[3].localPosition = new Vector3(0.474f, 0.017f, -1.568f);
                break;
            case 4:
                _firePoint[0].localPosition = new Vector3(0.782f, 0.083f, -1.455f);
                _firePoint[1].localPosition = new Vector3(0.829f, 0.109f, -1.415f);
                _firePoint[2].localPosition = new Vector3(0.773f, 0.230f, -1.41f);
                _firePoint[3].localPosition = new Vector3(0.739f, 0.129f, -1.43f);
                break;
            case 5:
                _firePoint[0].localPosition = new Vector3(0.307f, 0.049f, -1.872f);
                _firePoint[1].localPosition = new Vector3(0.202f, 0.084f, -1.912f);
                _firePoint[2].localPosition = new Vector3(0.246f, 0.097f, -1.852f);
                _firePoint[3].localPosition = new Vector3(0.185f, 0.116f, -1.783f);
                break;
            case 6:
                _firePoint[0].localPosition = new Vector3(0.456f, 0.071f, -2.018f);
                _firePoint[1].localPosition = new Vector3(0.407f, 0.086f, -1.973f);
                _firePoint[2].localPosition = new Vector3(0.493f, 0.128f, -1.956f);
                _firePoint[3].localPosition = new Vector3(0.517f, 0.046f, -1.968f);
                break;
            case 7:
                _firePoint[0].localPosition = new Vector3(0.713f, 0.049f, -2.092f);
                _firePoint[1].localPosition = new Vector3(0.65f, 0.073f, -2.048f);
                _firePoint[2].localPosition = new Vector3(0.731f, 0.097f, -2.038f);
                _firePoint[3].localPosition = new Vector3(0.670f, 0.116f, -1.969f);
                break;
            case 8:
                _firePoint[0].localPosition = new Vector3(0.154f, 0.099f, -2.106f);
                _firePoint[1].localPosition = new Vector3(0.057f, 0.046f, -2.175f);
                _firePoint[2].localPosition = new Vector3(0.094f, 0.079f, -2.121f);
                _firePoint[3].localPosition = new Vector3(0.066f, 0.116f, -2.076f);
                break;
            case 9:
                _firePoint[0].localPosition = new Vector3(-0.260f, -0.010f, 0.060f);
                _firePoint[1].localPosition = new Vector3(0, 0, 0);
                _firePoint[2].localPosition = new Vector3(-0.043f, 0.077f, 0.049f);
                _firePoint[3].localPosition = new Vector3(-0.074f, 0.130f, -0.153f);
                break;
            case 10:
                _firePoint[0].localPosition = new Vector3(0.523f, -0.010f, -0.284f);
                _firePoint[1].localPosition = new Vector3(0.405f, 0.000f, -0.314f);
                _firePoint[2].localPosition = new Vector3(0.453f, 0.077f, -0.212f);
                _firePoint[3].localPosition = new Vector3(0.495f, 0.077f, -0.273f);
                break;
            case 11:
                _firePoint[0].localPosition = new Vector3(0.992f, 0.021f, -0.064f);
                _firePoint[1].localPosition = new Vector3(0.884f, 0.015f, -0.055f);
                _firePoint[2].localPosition = new Vector3(0.964f, 0.101f, -0.07f);
                _firePoint[3].localPosition = new Vector3(0.911f, 0.198f, -0.038f);
                break;
            case 12:
                _firePoint[0].localPosition = new Vector3(0.969f, 0.109f, 0.452f);
                _firePoint[1].localPosition = new Vector3(0.795f, 0.032f, 0.503f);
                _firePoint[2].localPosition = new Vector3(0.868f, 0.086f, 0.509f);
                _firePoint[3].localPosition = new Vector3(0.922f, 0.148f, 0.544f);
                break;
            case 13:
                _firePoint[0].localPosition = new Vector3(0.501f, 0.038f, 0.524f);
                _firePoint[1].localPosition = new Vector3(0.447f, 0.135f, 0.539f);
                _firePoint[2].localPosition = new Vector3(0.531f, 0.169f, 0.519f);
                _firePoint[3].localPosition = new Vector3(0.497f, 0.219f, 0.620f);
                break;
            case 14:
                _firePoint[0].localPosition = new Vector3(0.117f, 0.038f, 0.411f);
                _firePoint[1].localPosition = new Vector3(-0.011f, 0.034f, 0.374f);
                _firePoint[2].localPosition = new Vector3(0.059f, 0.061f, 0.377f);
                _firePoint[3].localPosition = new Vector3(0.0377f, 0.129f, 0.439f);
                break;
        }
    }
}
