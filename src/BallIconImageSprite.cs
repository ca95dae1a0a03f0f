/*
 * Shows the selected ball's sprite in the attached Image. Before that, if no ball from index 1 up
 * is unlocked, it selects and unlocks ball 0, then saves and reloads the game data.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallIconImageSprite : MonoBehaviour {
    public Sprite[] ballSprites;
    private Image ballImage;

  private void Start ()
    {
        ballImage = gameObject.GetComponent<Image>();
        if (NoBallUnlocked())
        {
            GameDataControl.control.selectedBall = 0;
            GameDataControl.control.unlockedBall[0] = true;
            GameDataControl.control.Save();
            GameDataControl.control.Load();
        }
        ballImage.sprite = ballSprites[GameDataControl.control.selectedBall];       
    }

    bool NoBallUnlocked()
    {
        // The loop starts at index 1, so ball 0's own flag is ignored. An array of length 1 or
        // less returns true.
        for (int s = 1; s < GameDataControl.control.unlockedBall.Length; s++) 
        {
            if (GameDataControl.control.unlockedBall[s]) {
                return false;
            }
        }

        return true;
    }
}
