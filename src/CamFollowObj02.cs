using UnityEngine;

/// <summary>
/// On the main camera. Follows the ball upward once StartToFollowTriggerManager allows it; it never
/// moves down. ScoreManager turns it off at game over and on again on continue.
/// </summary>
public class CamFollowObj02 : MonoBehaviour {

    Transform ballTrans;
    StartToFollowTriggerManager myStartToFollowTriggerManager;

    void Start()
    {
        ballTrans = FindObjectOfType<BallManager>().transform;
        myStartToFollowTriggerManager = FindObjectOfType<StartToFollowTriggerManager>();
    }

    void Update()
    {
        if (myStartToFollowTriggerManager.canStartFollowing && ballTrans.position.y > transform.position.y)
        {
            transform.position = new Vector3(transform.position.x, ballTrans.position.y, transform.position.z);
        }
    }
}
