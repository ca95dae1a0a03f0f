using UnityEngine;

/// <summary>
/// Marker component used by GameplayMenusManager to find the tap-to-continue button.
/// </summary>
public class TapToConitueButtonRef : MonoBehaviour {

}
