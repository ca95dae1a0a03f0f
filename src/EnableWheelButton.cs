/*
 * Hides the wheel button in Awake, then each frame shows it only while showWheelOfFortuneCount is
 * 0 or 2.
 */
using UnityEngine;

public class EnableWheelButton : MonoBehaviour {

    GameObject wheelButton;

    private void Awake()
    {
        // Passing true lets the lookup find the button even while it is inactive.
        wheelButton = FindObjectOfType<WheelButton>(true).gameObject; 
        wheelButton.SetActive(false);
    }

    private void Update()
    {
        if(GameDataControl.control.showWheelOfFortuneCount == 0 || GameDataControl.control.showWheelOfFortuneCount == 2)
        {
            wheelButton.SetActive(true);
        }
        else
        {
            wheelButton.SetActive(false);
        }
    }
}
