using UnityEngine;

/// <summary>
/// The trigger under a flipper set that ends the run. ScoreManager sets spawnwerActivated once the
/// first flippers are spawned.
/// </summary>
public class GameOverMarker : MonoBehaviour {

    public bool spawnwerActivated;

}
