using UnityEngine;

/// <summary>
/// The ball saver of a flipper set. It starts hidden and passable; BallManager shows it and makes
/// it solid when its pickup is taken.
/// </summary>
public class BallSaverManager : MonoBehaviour {

    [HideInInspector]
    public SpriteRenderer ballSaverRenderer;
    [HideInInspector]
    public Collider2D ballSaverCollider;
    [HideInInspector]
    public Animator ballSaverAnim;

    void Start()
    {
        ballSaverRenderer = gameObject.GetComponent<SpriteRenderer>();
        ballSaverCollider = gameObject.GetComponent<Collider2D>();
        ballSaverAnim = gameObject.GetComponent<Animator>();
    }
}
