using UnityEngine;

/// <summary>
/// Marker component that lets BallShopManager find the unlock question text.
/// </summary>
public class UnlockThisBallTextRef : MonoBehaviour {

}
