/*
 * Each time this panel is enabled after a game over, it picks which panel to show. Game-over
 * counts below 2 show the extra-ball panel; a count of 2 or more shows the wheel of fortune and
 * resets the count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExtraBallOrWheel : MonoBehaviour {

    public GameObject extraBallPanel, wheelOfFortunePanel;

    private ScoreManager myScoreManager;

	private void OnEnable ()
    {
		myScoreManager = FindObjectOfType<ScoreManager> ();

		if (GameDataControl.control.gameOverCount < 2 && myScoreManager.gameOver) {			
			extraBallPanel.SetActive (true);
			wheelOfFortunePanel.SetActive (false);				
	    } 
		else if (GameDataControl.control.gameOverCount >= 2 && myScoreManager.gameOver) {
			// Resetting to 0 and saving restarts the cycle. Counts 0 and 1 give the extra ball, 2
			// gives the wheel, and the next game over is back at 0. When gameOver is false,
			// neither panel changes.
			GameDataControl.control.gameOverCount = 0;
			GameDataControl.control.Save();
			extraBallPanel.SetActive (false);
			wheelOfFortunePanel.SetActive (true);
		}

    }

    void Start () {
    }
}
