/*
 * Sends an "OnPressingPlay" analytics event that records whether classic mode is toggled in the
 * session data.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;


public class AnalisisPlayMode : MonoBehaviour
{

    static Dictionary<string, object> PlayButtonAnalisisDict;

    // Use this for initialization
    void Start()
    {
       PlayButtonAnalisisDict = new Dictionary<string, object>();
    }

    public void AnalisisPlayButton()
    {
        // Start must run first to create the dictionary; this single key is overwritten on every
        // press.
        PlayButtonAnalisisDict["playing_classic_mode"] = SessionGameData.sessionGameDataInstance.tooglePlayModeClassicMode;

        Analytics.CustomEvent("OnPressingPlay", PlayButtonAnalisisDict);
    }
}
