using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A stopwatch (or evil stopwatch) of a flipper set. BallManager hides it and shows its time text
/// when the ball takes it.
/// </summary>
public class StopWatchManager : MonoBehaviour {

    [HideInInspector]
    public SpriteRenderer stopWatchRenderer;
    [HideInInspector]
    public Collider2D stopWatchCollider;
    [HideInInspector]
    public GameObject stopWatchTextObj;
    [HideInInspector]
    public Animator stopWatchAnim;

    void Start()
    {
        stopWatchRenderer = gameObject.GetComponent<SpriteRenderer>();
        stopWatchCollider = gameObject.GetComponent<Collider2D>();
        // The time text starts hidden, so inactive children are searched too.
        stopWatchTextObj = gameObject.GetComponentInChildren<Text>(true).gameObject;
        stopWatchAnim = gameObject.GetComponent<Animator>();
    }
}
