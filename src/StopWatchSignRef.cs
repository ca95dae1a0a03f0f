using UnityEngine;

/// <summary>
/// The plus or minus sign of a stopwatch, hidden by BallManager when the stopwatch is taken.
/// </summary>
public class StopWatchSignRef : MonoBehaviour {

    [HideInInspector]
    public SpriteRenderer stopWatchSignRenderer;

    void Start()
    {
        stopWatchSignRenderer = gameObject.GetComponent<SpriteRenderer>();
    }
}
