/*
 * Sends an "OnEnteringBallShop" analytics event each time the button handler runs.
 */
using UnityEngine;
using UnityEngine.Analytics;



public class AnalisisBallShop : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void AnalisisBallShopButton()
    {
      Analytics.CustomEvent("OnEnteringBallShop");
    }

}
