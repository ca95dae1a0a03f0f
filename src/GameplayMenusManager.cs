/*
 * Gathers the gameplay menu objects into public fields for other scripts, such as CloseAdButton,
 * and hides each one in Awake.
 */
using UnityEngine;

public class GameplayMenusManager : MonoBehaviour {

    [HideInInspector]
    public GameObject gameOverPanel, wheelButtonPanel, extraBallPanel, wheelOfFortuneGroup, tapToContinueButton, gameOverBkg;

    private void Awake()
    {
        // Each lookup runs before its object is hidden, because these FindObjectOfType calls skip
        // inactive objects. Only the WheelButton lookup passes true, so it can also find an
        // inactive button.
        gameOverBkg = FindObjectOfType<GameOverBkgColor>().gameObject;
        gameOverBkg.SetActive(false);
        tapToContinueButton = FindObjectOfType<TapToConitueButtonRef>().gameObject;
        tapToContinueButton.SetActive(false);
        wheelButtonPanel = FindObjectOfType<WheelButton>(true).gameObject;
        wheelButtonPanel.SetActive(false);
        extraBallPanel = FindObjectOfType<ExtraBallPanelRef>().gameObject;
        extraBallPanel.SetActive(false);
        gameOverPanel = FindObjectOfType<GameOverPanelRef>().gameObject;
        gameOverPanel.SetActive(false);
        wheelOfFortuneGroup = FindObjectOfType<WheelOfFortuneGroupRef>().gameObject;
        wheelOfFortuneGroup.SetActive(false);
    }



}
