/*
 * Hides the wheel group and the main-menu wheel button in Awake. Each frame it then shows the
 * button once more than 300 seconds of real time have passed since the session's referenceTime.
 */
using UnityEngine;

public class MainMenuMenusManager : MonoBehaviour {

    [HideInInspector]
    public GameObject wheelOfFortuneGroup, wheelButtonMainMenu;

    private float timeNow;

    private void Awake()
    {
        wheelOfFortuneGroup = FindObjectOfType<WheelOfFortuneGroupRef>().gameObject;
        wheelButtonMainMenu = FindObjectOfType<WheelButtonMainMenu>().gameObject;
        wheelOfFortuneGroup.SetActive(false);
        wheelButtonMainMenu.SetActive(false);
    }

    void Update () {
        // realtimeSinceStartup keeps counting while timeScale is 0, and nothing in this class
        // hides the button again.
        timeNow = Time.realtimeSinceStartup;


        float elapsedTime = timeNow - SessionGameData.sessionGameDataInstance.referenceTime;

        if(elapsedTime > 300) {
            wheelButtonMainMenu.SetActive(true);
        }


	}
}
