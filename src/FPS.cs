/*
 * Displays frames per second on this object's TextMesh, averaged over real-time windows of at
 * least updateInterval seconds; the label shows 0 until the first window closes.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
    public float updateInterval = 0.5f;
    private double lastInterval;
    private int frames = 0;
    private float fps;

    private TextMesh tm;

    // Use this for initialization
    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;

        tm = GetComponent<TextMesh>();
    }

    // Update is called once per frame
    void Update()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            // Divides by the real elapsed span rather than updateInterval: 31 frames over 0.52 s
            // gives 59.6, shown truncated as 59.
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;
        }

        tm.text ="FPS: " + (int)fps;
    }
}
