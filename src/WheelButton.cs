using UnityEngine;

/// <summary>
/// Marker component used by GameplayMenusManager and EnableWheelButton to find the wheel button.
/// </summary>
public class WheelButton : MonoBehaviour {

}
