/*
 * Sends an "OnPressingExtraBall" analytics event that carries the current score from the
 * ScoreManager instance.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;


public class AnalisisExtraBall : MonoBehaviour
{

    static Dictionary<string, object> ExtraBallAnalisisDict;

    // Use this for initialization
    void Start()
    {
        ExtraBallAnalisisDict = new Dictionary<string, object>();
    }

    public void AnalisisExtraBallButton()
    {
        // Start must run first because it creates the dictionary; this one key is overwritten on
        // every press.
        ExtraBallAnalisisDict["extra_ball_with_score"] = ScoreManager.scoreManagerInstance.score;

        Analytics.CustomEvent("OnPressingExtraBall", ExtraBallAnalisisDict);
    }
}
