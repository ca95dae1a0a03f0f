/*
 * Handles the game-over buttons. LoadLevel goes to a named scene. Reload restarts the active
 * scene, first restarting the current mode's soundtrack if the music has stopped.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverMenu : MonoBehaviour {

    public void LoadLevel(string levelToLoad)
    {
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);
        SceneManager.LoadScene(levelToLoad);
    }

    public void Reload()
    {
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);

        Scene scene = SceneManager.GetActiveScene();
        // The active scene's name is read before loading, so the same scene is reloaded.
        string sceneName = scene.name;

        // Classic mode gets the normal soundtrack, and any other mode gets the time-attack one.
        // Music that is still playing is left alone.
        if (SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode && !MusicManager.musicManagerInstance.myAudioSource.isPlaying) {
            MusicManager.musicManagerInstance.PlayMusic(MusicManager.musicManagerInstance.soundtrackNormalMode);
        }
        else if (!SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode && !MusicManager.musicManagerInstance.myAudioSource.isPlaying) {
			MusicManager.musicManagerInstance.PlayMusic(MusicManager.musicManagerInstance.soundtrackTimeAttack);
		}

        SceneManager.LoadScene(sceneName);
    }

}
