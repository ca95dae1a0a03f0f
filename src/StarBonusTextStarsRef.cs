using UnityEngine;

/// <summary>
/// Marker component that lets ScoreManager find the star bonus stars text.
/// </summary>
public class StarBonusTextStarsRef : MonoBehaviour {

}
