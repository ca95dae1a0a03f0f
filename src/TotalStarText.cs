using UnityEngine;

/// <summary>
/// Marker component that lets BallShopManager find the total star text.
/// </summary>
public class TotalStarText : MonoBehaviour {

}
