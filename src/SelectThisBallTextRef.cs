using UnityEngine;

/// <summary>
/// Marker component that lets BallShopManager find the select question text.
/// </summary>
public class SelectThisBallTextRef : MonoBehaviour {

}
