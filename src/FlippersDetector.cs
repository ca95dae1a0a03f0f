using UnityEngine;

/// <summary>
/// Tells BallManager which flipper set a killer barrier belongs to: the set it sits in.
/// </summary>
public class FlippersDetector : MonoBehaviour {

    [HideInInspector]
    public GameObject currentBarrierFlippers;

    void Start()
    {
        currentBarrierFlippers = transform.parent.gameObject;
    }
}
