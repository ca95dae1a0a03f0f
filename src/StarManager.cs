using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A star. BallManager hides it and shows its value text when the ball takes it.
/// </summary>
public class StarManager : MonoBehaviour {

    [HideInInspector]
    public SpriteRenderer starRenderer;
    [HideInInspector]
    public Collider2D starCollider;
    [HideInInspector]
    public Text starText;
    [HideInInspector]
    public GameObject starTextObj;
    [HideInInspector]
    public Animator starAnim;

    void Start()
    {
        starRenderer = gameObject.GetComponent<SpriteRenderer>();
        starCollider = gameObject.GetComponent<Collider2D>();
        // The value text starts hidden, so inactive children are searched too.
        starText = gameObject.GetComponentInChildren<Text>(true);
        starTextObj = starText.gameObject;
        starAnim = gameObject.GetComponent<Animator>();
    }
}
