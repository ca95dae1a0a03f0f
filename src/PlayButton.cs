/*
 * Plays the click sound, then loads NormalMode when the session toggle selects classic mode and
 * TimeAttackMode otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayButton : MonoBehaviour {

    void Start()
    {

    }

    public void PlayGame()
    {
        SoundManager.instance.PlaySound(SoundManager.instance.menuButtonPress, SoundManager.instance.menuButtonPressAS);
        
        if (SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode)
        {

            SceneManager.LoadScene("NormalMode");
        }
        else
        {
           
            SceneManager.LoadScene("TimeAttackMode");
        }

    }
}
