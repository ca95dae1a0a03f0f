using UnityEngine;

/// <summary>
/// Marker component that lets ScoreManager find the star score text.
/// </summary>
public class StarScoreTextRef : MonoBehaviour {

}
