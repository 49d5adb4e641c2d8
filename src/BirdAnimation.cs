/*
 * Flies a bird sprite across a fixed span at a random height while cycling sprite-sheet frames,
 * then destroys it. Start picks a direction and both endpoints. Each Update advances index0
 * through SetSpriteAnimation, and index0 serves as both the frame clock and the flight progress
 * fed to the lerp.
 */
using UnityEngine;

public class BirdAnimation : MonoBehaviour
{
    public int xCount = 4;
    public int yCount = 4;
    public int totalCells = 4;
    public int fps = 10;
    public int yNumber;
    public int xNumber;
    public Vector2 offset;
    public Vector2 size;


    public float index0;
    private Vector3 pointA;
    private Vector3 pointB;
    private float speedBird;

    void Start()
    {

        bool leftOrRight = false;// false left, true right
        if (Random.Range(0, 100) < 50)
        {
            leftOrRight = true;
        }
        // Height is stored on local z. The end height stays within 1 of the start and is pushed
        // inward near the -1 and 2.5 edges.
        float randomHeight = Random.Range(-1f, 2.5f);
        float randomHeightRight = 0;
        if (randomHeight < -0.5)
        {
            randomHeightRight = randomHeight + Random.Range(0f, 1f);
        }
        else if (randomHeight > 2f)
        {
            randomHeightRight = randomHeight - Random.Range(0f, 1f);
        }
        else
        {
            randomHeightRight = randomHeight + Random.Range(-1f, 1f);
        }
        // Integer Range excludes the maximum, so the flight lasts 10 to 15 whole seconds.
        speedBird = Random.Range(10, 16);
        if (leftOrRight)
        {
            pointA = new Vector3(-1.5f, 0.65f, randomHeight);
            pointB = new Vector3(1.3f, 0.65f, randomHeightRight);
            transform.localRotation = Quaternion.Euler(new Vector3(90, 180, 0));
            transform.localScale = new Vector3(0.3f, 0.3f, 1);
        }
        else
        {
            pointA = new Vector3(1.3f, 0.65f, randomHeight);
            pointB = new Vector3(-1.5f, 0.65f, randomHeightRight);
            transform.localRotation = Quaternion.Euler(new Vector3(90, 0, 0));
            transform.localScale = new Vector3(0.3f, -0.3f, 1);
        }



    }

    void Update()
    {
        SetSpriteAnimation();
        transform.localPosition = Vector3.Lerp(pointA, pointB, index0 / speedBird);
        // Lerp clamps at pointB, so the bird holds there for the frame before it is destroyed.
        if (index0 > speedBird)
        {
            Destroy(gameObject);
        }
    }
    public void SetSpriteAnimation()
    {
        index0 += Time.deltaTime;
        int index = (int)(index0 * fps);

        // With fps 10 and index0 at 1.25 the frame is 12, and 12 % 4 = 0, so the cycle restarts.
        index = index % totalCells;

        //Size of every cell
        size = new Vector2(1.0f / xCount, 1.0f / yCount);

        //split into horizontal and vertical index
        var uIndex = index % xCount;
        // With xCount 4 and totalCells 4, vIndex stays 0, so only one row, offset by xNumber and
        // yNumber, is used.
        var vIndex = index / xCount;

        //build offset
        //v coordinate is the bottom of the image in opengl so we need to invert.
        offset = new Vector2((uIndex + xNumber) * size.x, (1.0f - size.y) - (vIndex + yNumber) * size.y);

        // Renderer.material gives this renderer its own material instance, so each bird animates
        // independently.
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
        GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);

    }
}
