using UnityEngine;

/// <summary>
/// Marker component used by the menus managers to find the wheel of fortune group.
/// </summary>
public class WheelOfFortuneGroupRef : MonoBehaviour {

}
