using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The extra time sign of a flipper set, shown by BallManager when the set is passed in time
/// attack.
/// </summary>
public class TimeAttackExtraTime : MonoBehaviour {

    [HideInInspector]
    public GameObject timeAttackExtraTimeobj;

    void Start()
    {
        // The sign starts hidden, so inactive children are searched too.
        timeAttackExtraTimeobj = gameObject.GetComponentInChildren<Text>(true).gameObject;
    }
}
