using UnityEngine;

/// <summary>
/// Marker component on the flipper set's saver that BallManager makes solid in god mode.
/// </summary>
public class GodModeBallSaver : MonoBehaviour {

}
