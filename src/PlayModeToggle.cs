using UnityEngine;

/// <summary>
/// Toggles the play mode between classic and time attack; PlayButton starts the chosen one.
/// </summary>
public class PlayModeToggle : MonoBehaviour {

    public void TogglePlayMode() {
        SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode = !SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode;
    }
}
