using UnityEngine;

/// <summary>
/// Marker component that lets ScoreManager find the star bonus total text.
/// </summary>
public class StarBonusTextTotalRef : MonoBehaviour {

}
