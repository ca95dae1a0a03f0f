using UnityEngine;

/// <summary>
/// A trigger above the start. When the ball passes it the camera may start following, and the
/// trigger turns itself off; ScoreManager.ContinueGame arms both again.
/// </summary>
public class StartToFollowTriggerManager : MonoBehaviour {

    [HideInInspector]
    public bool canStartFollowing;
    [HideInInspector]
    public Collider2D startToFollowTriggerCollider;

    void Start()
    {
        canStartFollowing = false;
        startToFollowTriggerCollider = gameObject.GetComponent<Collider2D>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.GetComponent<BallManager>() != null)
        {
            canStartFollowing = true;
            startToFollowTriggerCollider.enabled = false;
        }
    }
}
