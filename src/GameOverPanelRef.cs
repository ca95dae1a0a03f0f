using UnityEngine;

/// <summary>
/// Marker component that GameplayMenusManager finds to reach the game-over panel.
/// </summary>
public class GameOverPanelRef : MonoBehaviour {

    void Start () {
    }
	
}
