/*
 * Button handler that plays the menu click and then loads the scene named by its argument.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {
	
	public void LoadLevel(string levelToLoad){
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);
        SceneManager.LoadScene (levelToLoad);
	}

}
