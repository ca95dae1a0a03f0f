/*
 * Sends an "OnPressingWheelOfFortune" analytics event, with no parameters, each time the button
 * handler runs.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class AnalisisWheelOfFortune : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void AnalisisWheelOfFOrtuneButton()
    {
        Analytics.CustomEvent("OnPressingWheelOfFortune");
    }


}
