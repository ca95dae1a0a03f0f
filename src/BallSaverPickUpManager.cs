using UnityEngine;

/// <summary>
/// The ball saver pickup, a child of its BallSaverManager. BallManager hides it when it is taken.
/// </summary>
public class BallSaverPickUpManager : MonoBehaviour {

    [HideInInspector]
    public SpriteRenderer ballSaverPickUpRenderer;
    [HideInInspector]
    public Collider2D ballSaverPickUpCollider;

    void Start()
    {
        ballSaverPickUpRenderer = gameObject.GetComponent<SpriteRenderer>();
        ballSaverPickUpCollider = gameObject.GetComponent<Collider2D>();
    }
}
