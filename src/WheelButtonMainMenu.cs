using UnityEngine;

/// <summary>
/// Marker component used by MainMenuMenusManager to find the main menu's wheel button.
/// </summary>
public class WheelButtonMainMenu : MonoBehaviour {

}
