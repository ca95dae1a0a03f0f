using UnityEngine;

/// <summary>
/// Builds the column of flipper sets. Each set is placed distanceBetweenFlippers above the last
/// one, and the stars are placed in the newest set.
/// </summary>
public class SpawnManager02 : MonoBehaviour {

    public GameObject flippersPrefab;
    public GameObject starPrefab;
    public GameObject timedStarPrefab;

    public float distanceBetweenFlippers;

    // What one star adds to the star score
    public float starValue;

    [HideInInspector]
    public int starCount;

    // True while a set's jackpot pickups are out; BallManager clears it once they are cleared
    [HideInInspector]
    public bool jackpotSpawned;

    // The newest flipper set, the initial flippers until the first set is spawned
    Transform lastFlippersTrans;

    // The sets passed that a new set was spawned for
    float flippersSpawnedForPassed;

    GameOverMarker myGameOverMarker;

    private void Awake()
    {
        // Looked up in Awake, because ScoreManager spawns the first sets in its Start.
        lastFlippersTrans = GameObject.FindGameObjectWithTag("InitialFlippers").transform;
    }

    private void Start()
    {
        // The same marker that ScoreManager finds and switches on once the first sets are spawned.
        myGameOverMarker = FindObjectOfType<GameOverMarker>();
    }

    private void Update()
    {
        // Each set passed spawns one more set above the newest, with a star or a timed star at even
        // odds as in ScoreManager.FirstFlippersSpawn, so the column stays five sets ahead.
        while (myGameOverMarker.spawnwerActivated && flippersSpawnedForPassed < ScoreManager.scoreManagerInstance.flippersPassed)
        {
            flippersSpawnedForPassed++;
            SpawnFirstFlippers();
            if (Random.Range(1, 3) == 1)
            {
                SpawnStars();
            }
            else
            {
                SpawnTimedStars();
            }
        }
    }

    public void SpawnFirstFlippers()
    {
        Vector3 flippersPos = new Vector3(lastFlippersTrans.position.x, lastFlippersTrans.position.y + distanceBetweenFlippers, 0f);
        GameObject flippers = Instantiate(flippersPrefab, flippersPos, Quaternion.identity);
        lastFlippersTrans = flippers.transform;

        // The jackpot pickups of a set start hidden; only the first set spawned while no jackpot is
        // out shows them.
        if (!jackpotSpawned)
        {
            JackpotPickUpManager[] jackpotPickUps = flippers.GetComponentsInChildren<JackpotPickUpManager>();
            for (int i = 0; i < jackpotPickUps.Length; i++)
            {
                jackpotPickUps[i].GetComponent<SpriteRenderer>().enabled = true;
                jackpotPickUps[i].GetComponent<Collider2D>().enabled = true;
            }
            jackpotSpawned = true;
        }
    }

    public void SpawnStars()
    {
        SpawnInLastFlippers(starPrefab);
    }

    public void SpawnTimedStars()
    {
        SpawnInLastFlippers(timedStarPrefab);
    }

    void SpawnInLastFlippers(GameObject prefab)
    {
        // Halfway between the newest set and the next one.
        Vector3 starPos = new Vector3(lastFlippersTrans.position.x, lastFlippersTrans.position.y + distanceBetweenFlippers * 0.5f, 0f);
        GameObject star = Instantiate(prefab, starPos, Quaternion.identity);
        star.transform.parent = lastFlippersTrans;
        starCount++;
    }
}
