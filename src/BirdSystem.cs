/*
 * Spawns a clone of the bird template under this object after a random delay of 10 to 119 seconds,
 * then draws a new delay.
 */
using UnityEngine;

public class BirdSystem : MonoBehaviour
{
    public BirdAnimation birdAnimation;
    private int secondStartSpawn;
    private bool spawnComplete;
    private float timer;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // A true spawnComplete means a delay has been drawn. Clearing it after a spawn makes the
        // next frame pick a fresh delay.
        if (!spawnComplete)
        {
            secondStartSpawn = Random.Range(10, 120);
            spawnComplete = true;
        }

        timer += Time.deltaTime;
        if (timer >= secondStartSpawn)
        {
            timer = 0;
            spawnComplete = false;
            BirdAnimation bird = Instantiate(birdAnimation, new Vector3(0f, -0.5f, 0f), Quaternion.identity);
            bird.transform.parent = transform;
            bird.gameObject.SetActive(true);
        }
    }
}
