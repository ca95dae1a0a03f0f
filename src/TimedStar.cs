using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A star that is only there for timeToLive seconds of play: its timer image empties, then the star
/// goes, with a puff while playPuffSound. BallManager clears playPuffSound when it takes the star.
/// </summary>
public class TimedStar : MonoBehaviour {

    public float timeToLive;

    [HideInInspector]
    public SpriteRenderer timedStarRenderer;
    [HideInInspector]
    public Collider2D timedStarCollider;
    [HideInInspector]
    public Image timerImage;
    [HideInInspector]
    public bool playPuffSound;
    [HideInInspector]
    public Text timedStarText;
    [HideInInspector]
    public GameObject timedStarTextObj;
    [HideInInspector]
    public Animator timedStarAnim;

    float timeLeft;

    void Start()
    {
        timedStarRenderer = gameObject.GetComponent<SpriteRenderer>();
        timedStarCollider = gameObject.GetComponent<Collider2D>();
        timerImage = gameObject.GetComponentInChildren<Image>();
        // The value text starts hidden, so inactive children are searched too.
        timedStarText = gameObject.GetComponentInChildren<Text>(true);
        timedStarTextObj = timedStarText.gameObject;
        timedStarAnim = gameObject.GetComponent<Animator>();
        playPuffSound = true;
        timeLeft = timeToLive;
    }

    void Update()
    {
        // Scaled time, so the timer waits while the game is frozen before the first tap.
        if (timeLeft > 0)
        {
            timeLeft -= Time.deltaTime;
            timerImage.fillAmount = timeLeft / timeToLive;

            if (timeLeft <= 0)
            {
                if (playPuffSound)
                {
                    SoundManager.instance.PlaySound(SoundManager.instance.timedStarPuff, SoundManager.instance.timedStarPuffAS);
                    playPuffSound = false;
                }
                timedStarRenderer.enabled = false;
                timedStarCollider.enabled = false;
                timerImage.enabled = false;
            }
        }
    }
}
