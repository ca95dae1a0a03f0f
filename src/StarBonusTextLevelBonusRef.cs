using UnityEngine;

/// <summary>
/// Marker component that lets ScoreManager find the star bonus level bonus text.
/// </summary>
public class StarBonusTextLevelBonusRef : MonoBehaviour {

}
