using UnityEngine;

/// <summary>
/// Marker component that lets ScoreManager find the in-game bonus multiplier text.
/// </summary>
public class StarBonusTextInGameRef : MonoBehaviour {

}
