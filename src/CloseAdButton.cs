/*
 * Closing the ad counts one more game over and saves it. It then hides the game-over panel and
 * background, shows the tap-to-continue button, hides its own button and plays the shoot-again
 * sound.
 */
using UnityEngine;

public class CloseAdButton : MonoBehaviour {

    GameplayMenusManager myGameplayMenusManager;

    private void Start()
    {
        myGameplayMenusManager = FindObjectOfType<GameplayMenusManager>();
    }

    public void CloseAd() {      
        // ExtraBallOrWheel reads this count and shows the wheel instead of the extra ball once the
        // count reaches 2.
        GameDataControl.control.gameOverCount++;
        GameDataControl.control.Save();
        myGameplayMenusManager.gameOverPanel.SetActive(false);
        myGameplayMenusManager.tapToContinueButton.SetActive(true);
        myGameplayMenusManager.gameOverBkg.SetActive(false);
        gameObject.SetActive(false);
        SoundManager.instance.PlaySound(SoundManager.instance.shootAgain, SoundManager.instance.shootAgainAS);
    }
}
