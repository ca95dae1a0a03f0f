using UnityEngine;

/// <summary>
/// Marker component on the trigger that scores a point when the ball passes a flipper set.
/// </summary>
public class ScoringMarker : MonoBehaviour {

}
