using UnityEngine;

/// <summary>
/// Runs in the editor too, so sortingOrder follows idLayer without entering Play mode.
/// </summary>
[ExecuteInEditMode]
public class Sorting : MonoBehaviour
{
    public int idLayer;

    // Use this for initialization
    void Start()
    {
        GetComponent<Renderer>().sortingOrder = idLayer;
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame, so Inspector edits show at once. This requires a Renderer on the
        // same object.
        GetComponent<Renderer>().sortingOrder = idLayer;
    }
}
