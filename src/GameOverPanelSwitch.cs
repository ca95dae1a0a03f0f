/*
 * At Start, finds the ExtraBallOrWheel panel while it is still active and hides it.
 */
using UnityEngine;

public class GameOverPanelSwitch : MonoBehaviour {

    GameObject gameOverPanel;

    private void Start()
    {
        gameOverPanel = FindObjectOfType<ExtraBallOrWheel>().gameObject;
        gameOverPanel.SetActive(false);
    }

}
